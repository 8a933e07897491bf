using System;

namespace CallCentreManager
{
	/// <summary>
	/// Holds one engineer record with the same change tracking as CustomerType. Any setter, even
	/// one assigning the current value, sets HasChanged until AcceptChanges clears it.
	/// </summary>
	public class Engineer
	{
		#region "Attribute"

		/// <summary>
		/// A new object starts unchanged, and the field defaults do not count as changes.
		/// </summary>
		private bool _hasChanged = false;

		/// <summary>
		/// Here the key and UserID are strings, unlike CustomerType's long keys. The default is an
		/// empty string.
		/// </summary>
		private string _ObjectID = string.Empty;
		/// <summary>
		/// This is the primary key, and id to the engineer
		/// </summary>
		public string ObjectID
		{
			get { return _ObjectID; }
			set
			{
				// A null is accepted, and the getter then returns null instead of the empty-string
				// default. The same holds for every string property here.
				_ObjectID = value;
				_hasChanged = true;
			}
		}

		private string _UserID = string.Empty;
		/// <summary>
		/// Link to the user
		/// </summary>
		public string UserID
		{
			get { return _UserID; }
			set
			{
				_UserID = value;
				_hasChanged = true;
			}
		}

		private bool _Active = false;
		/// <summary>
		/// Indicates wether the engineer record is active or not.
		/// </summary>
		public bool Active
		{
			get { return _Active; }
			set
			{
				_Active = value;
				_hasChanged = true;
			}
		}

		private string _ObjectName = string.Empty;
		/// <summary>
		/// The name of the item
		/// </summary>
		public string ObjectName
		{
			get { return _ObjectName; }
			set
			{
				_ObjectName = value;
				_hasChanged = true;
			}
		}

		private string _EngineerReferenceNumber = string.Empty;
		/// <summary>
		/// The reference number of the engineer
		/// </summary>
		public string EngineerReferenceNumber
		{
			get { return _EngineerReferenceNumber; }
			set
			{
				_EngineerReferenceNumber = value;
				_hasChanged = true;
			}
		}

		private string _FirstName = string.Empty;
		/// <summary>
		/// The first name of the engineer
		/// </summary>
		public string FirstName
		{
			get { return _FirstName; }
			set
			{
				_FirstName = value;
				_hasChanged = true;
			}
		}

		private string _LastName = string.Empty;
		/// <summary>
		/// The last name of the engineer
		/// </summary>
		public string LastName
		{
			get { return _LastName; }
			set
			{
				_LastName = value;
				_hasChanged = true;
			}
		}

		private long _EngineerType = 0;
		/// <summary>
		/// the constants type of engineer
		/// </summary>
		public long EngineerType
		{
			// Any long is accepted. Nothing here checks it against a known set of types.
			get { return _EngineerType; }
			set
			{
				_EngineerType = value;
				_hasChanged = true;
			}
		}

		private long _EngineerSpeciality = 0;
		/// <summary>
		/// THe constants link to the engineers area of expertise
		/// </summary>
		public long EngineerSpeciality
		{
			get { return _EngineerSpeciality; }
			set
			{
				_EngineerSpeciality = value;
				_hasChanged = true;
			}
		}

		private string _PostalAddressLine01 = string.Empty;
		/// <summary>
		/// The postal address fields.
		/// </summary>
		public string PostalAddressLine01
		{
			get { return _PostalAddressLine01; }
			set
			{
				_PostalAddressLine01 = value;
				_hasChanged = true;
			}
		}

		private string _PostalAddressLine02 = string.Empty;
		/// <summary>
		/// see PostalAddressLine01
		/// </summary>
		public string PostalAddressLine02
		{
			get { return _PostalAddressLine02; }
			set
			{
				_PostalAddressLine02 = value;
				_hasChanged = true;
			}
		}

		private string _PostalAddressLine03 = string.Empty;
		/// <summary>
		/// see PostalAddressLine01
		/// </summary>
		public string PostalAddressLine03
		{
			get { return _PostalAddressLine03; }
			set
			{
				_PostalAddressLine03 = value;
				_hasChanged = true;
			}
		}

		private string _PostalAddressLine04 = string.Empty;
		/// <summary>
		/// see PostalAddressLine01
		/// </summary>
		public string PostalAddressLine04
		{
			get { return _PostalAddressLine04; }
			set
			{
				_PostalAddressLine04 = value;
				_hasChanged = true;
			}
		}

		private string _PostalAddressLine05 = string.Empty;
		/// <summary>
		/// see PostalAddressLine01
		/// </summary>
		public string PostalAddressLine05
		{
			get { return _PostalAddressLine05; }
			set
			{
				_PostalAddressLine05 = value;
				_hasChanged = true;
			}
		}

		private string _PostalAddressLine06 = string.Empty;
		/// <summary>
		/// see PostalAddressLine01
		/// </summary>
		public string PostalAddressLine06
		{
			get { return _PostalAddressLine06; }
			set
			{
				_PostalAddressLine06 = value;
				_hasChanged = true;
			}
		}

		private string _PostalAddressLine07 = string.Empty;
		/// <summary>
		/// see PostalAddressLine01
		/// </summary>
		public string PostalAddressLine07
		{
			get { return _PostalAddressLine07; }
			set
			{
				_PostalAddressLine07 = value;
				_hasChanged = true;
			}
		}

		private string _PostalAddressLine08 = string.Empty;
		/// <summary>
		/// see PostalAddressLine01
		/// </summary>
		public string PostalAddressLine08
		{
			get { return _PostalAddressLine08; }
			set
			{
				_PostalAddressLine08 = value;
				_hasChanged = true;
			}
		}

		private string _PostalAddressLine09 = string.Empty;
		/// <summary>
		/// see PostalAddressLine01
		/// </summary>
		public string PostalAddressLine09
		{
			get { return _PostalAddressLine09; }
			set
			{
				_PostalAddressLine09 = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// Stored on its own and never built from PostalAddressLine01 to 09. Changing those lines
		/// leaves this value as it was, so both must be kept in step by whoever sets them.
		/// </summary>
		private string _PostalAddressForDisplay = string.Empty;
		/// <summary>
		/// A Formatted address for the postal address of the engineer.
		/// </summary>
		public string PostalAddressForDisplay
		{
			get { return _PostalAddressForDisplay; }
			set
			{
				_PostalAddressForDisplay = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// One string holds every number, and no separator or format is enforced here.
		/// </summary>
		private string _PhoneNumbers = string.Empty;
		/// <summary>
		/// A list of phone numbers for the engineer
		/// </summary>
		public string PhoneNumbers
		{
			get { return _PhoneNumbers; }
			set
			{
				_PhoneNumbers = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// A decimal keeps money exact. For example, 0.1 + 0.2 gives 0.3 exactly, which double
		/// would not.
		/// </summary>
		private decimal _CostPerHour = new decimal(0);
		/// <summary>
		/// The cost per hour of the engineers services
		/// </summary>
		public decimal CostPerHour
		{
			get { return _CostPerHour; }
			set
			{
				_CostPerHour = value;
				_hasChanged = true;
			}
		}

		private string _VehicleRegistration = string.Empty;
		/// <summary>
		/// The vehicle registration of the engineer
		/// </summary>
		public string VehicleRegistration
		{
			get { return _VehicleRegistration; }
			set
			{
				_VehicleRegistration = value;
				_hasChanged = true;
			}
		}

		private string _PDALoginID = string.Empty;
		/// <summary>
		/// The pda login id of the engineer
		/// </summary>
		public string PDALoginID
		{
			get { return _PDALoginID; }
			set
			{
				_PDALoginID = value;
				_hasChanged = true;
			}
		}

		private string _GasCertRegistrationNumber = string.Empty;
		/// <summary>
		/// The gas cert registration number of the engineer
		/// </summary>
		public string GasCertRegistrationNumber
		{
			get { return _GasCertRegistrationNumber; }
			set
			{
				_GasCertRegistrationNumber = value;
				_hasChanged = true;
			}
		}

		#endregion
		#region "Init"

		/// <summary>
		/// Constructor
		/// </summary>
		public Engineer()
		{
		}

		#endregion
		#region "Version"

		/// <summary>
		/// Returns the version of this library
		/// </summary>
		public string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		#endregion
		#region "Tracking"

		/// <summary>
		/// Returns true/false to indicate weather any changed have been made to values in this object
		/// </summary>
		public bool HasChanged
		{
			get { return _hasChanged; }
		}

		/// <summary>
		/// Used to set HasChanged to false, indicateing that all changes to the object
		/// have been accepted/saved
		/// </summary>
		public void AcceptChanges()
		{
			// Nothing in this class calls it. The caller clears the flag after the record has been
			// saved.
			_hasChanged = false;
		}

		#endregion
		#region "Nulls"

		/// <summary>
		/// Returns how a null date is interpreted; always an empty string
		/// </summary>
		public string NullDateInterpretation
		{
			get { return ""; }
		}

		#endregion
	}
}
