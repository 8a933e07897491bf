/*
 * Holds one archived document record as plain fields, each exposed through a property whose setter
 * also raises a shared change flag. HasChanged reports that flag. It stays true after any
 * assignment until AcceptChanges clears it, so a caller can load values, edit them, persist them,
 * then call AcceptChanges to mark the record clean. The flag tracks assignments only, so setting a
 * property to the value it already holds still counts as a change.
 */
using System;

namespace CallCentreManager
{
		/// <summary>
		/// Version 1.0
		/// </summary>
		public class CP12DocumentArchive
		{
				#region Member Variables
				//Internal properties backing the values of the Public Exposed properties
				private bool _hasChanged = false;
				/// <summary>
				/// String fields start as empty strings and numeric ones as zero, so a new record's
				/// getters return those values, not null, until they are set.
				/// </summary>
				private string _ObjectID = string.Empty;
				private string _UserID = string.Empty;
				private bool _Active = false;
				private string _ObjectName = string.Empty;
				private string _DocumentReferenceNo = string.Empty;
				private string _CP12Master = string.Empty;
				/// <summary>
				/// Stays null until a date is assigned; NullDateInterpretation gives the string
				/// form for that case.
				/// </summary>
				private DateTime? _DateCreated = null;
				private long _CP12DocumentType = 0;
				private long _CP12Status = 0;
				private string _Notes = string.Empty;
				private string _FileName = string.Empty;
				/// <summary>
				/// No data is held until BinaryDate is assigned, so readers must handle null.
				/// </summary>
				private byte[] _BinaryDate = null;
                private string _EngineerName = string.Empty;
                private string _DocumentRefNo = string.Empty;
				#endregion

				#region Exposed Values

				public string ObjectID
				{
						get { return _ObjectID; }
						set 
						{
								// The flag is raised on every assignment, without comparing the
								// new value against the old one.
								_ObjectID = value;
								_hasChanged = true;
						}
				}

		
				public string UserID
				{
						get { return _UserID; }
						set 
						{
								_UserID = value;
								_hasChanged = true;
						}
				}

		
				public bool Active
				{
						get { return _Active; }
						set 
						{
								_Active = value;
								_hasChanged = true;
						}
				}

		
				public string ObjectName
				{
						get { return _ObjectName; }
						set 
						{
								_ObjectName = value;
								_hasChanged = true;
						}
				}

		
				public string DocumentReferenceNo
				{
						get { return _DocumentReferenceNo; }
						set 
						{
								_DocumentReferenceNo = value;
								_hasChanged = true;
						}
				}

		
				public string CP12Master
				{
						get { return _CP12Master; }
						set 
						{
								_CP12Master = value;
								_hasChanged = true;
						}
				}

				public DateTime? DateCreated
				{
						get { return _DateCreated; }
						set 
						{
								_DateCreated = value;
								_hasChanged = true;
						}
				}

		
				public long CP12DocumentType
				{
						get { return _CP12DocumentType; }
						set 
						{
								_CP12DocumentType = value;
								_hasChanged = true;
						}
				}

		
				public long CP12Status
				{
						get { return _CP12Status; }
						set 
						{
								_CP12Status = value;
								_hasChanged = true;
						}
				}

		
				public string Notes
				{
						get { return _Notes; }
						set 
						{
								_Notes = value;
								_hasChanged = true;
						}
				}

		
				public string FileName
				{
						get { return _FileName; }
						set 
						{
								_FileName = value;
								_hasChanged = true;
						}
				}

		
				/// <summary>
				/// The getter hands back the stored array itself, so changing its elements in place
				/// does not go through this setter and leaves HasChanged untouched.
				/// </summary>
				public byte[]BinaryDate
				{
						get { return _BinaryDate; }
						set 
						{
								_BinaryDate = value;
								_hasChanged = true;
						}
				}
                public string EngineerName
                {
                    get { return _EngineerName; }
                    set
                    {
                        _EngineerName = value;
                        _hasChanged = true;
                    }
                }
                /// <summary>
                /// Kept in its own field, separate from DocumentReferenceNo; setting one does not
                /// change the other.
                /// </summary>
                public string DocumentRefNo
                {
                    get { return _DocumentRefNo; }
                    set
                    {
                        _DocumentRefNo = value;
                        _hasChanged = true;
                    }
                }
		
				/// <summary>
				/// Object version number
				/// </summary>
				public string Version
				{
						// Fixed text that does not depend on any field.
						get {return "1.0.0.0";}
				}

				/// <summary>
				/// Identifies that the object has changes that have not been saved
				/// </summary>
				public bool HasChanged
				{
						get {return _hasChanged;}
				}

				/// <summary>
				/// Use to indicate that an objects changes have now been saved and are no longer outstanding
				/// </summary>
				public void AcceptChanges()
				{
						// Only the flag is reset; every stored value is kept as it is.
						_hasChanged = false;
				}

				/// <summary>
				/// Indicates how a null date time is represented when loaded into a string 
				/// </summary>
				public string NullDateInterpretation
				{
						// Always the empty string, so a null DateCreated turned into text by this
						// rule shows as blank.
						get {return "";}
				}
				#endregion
				#region Constructors
		
				/// <summary>
				/// The constructor sets nothing through the properties, so a fresh record reports
				/// HasChanged as false.
				/// </summary>
				public CP12DocumentArchive()
				{
				}
		#endregion

			
	}
}
