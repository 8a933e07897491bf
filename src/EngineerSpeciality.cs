/*
 * Holds one EngineerSpeciality record with four column values and a change flag. Every property
 * setter raises the flag, even when the new value equals the old one, and AcceptChanges clears it,
 * so HasChanged tells whether any setter ran since creation or the last AcceptChanges.
 */
using System;

namespace CallCentreManager		//Object
{
	/// <summary>
	/// EngineerSpeciality
	/// </summary>
	/// <remarks>
	/// This file is generated from generation tool, please don't modify this file manually.
	/// </remarks>
	public class EngineerSpeciality
	{
		#region Properties
			
		public Int64 ObjectID
		{
			set
			{
				_ObjectID = value;
				_hasChanged = true;
			}
			
			get{return _ObjectID;}
		}
		
		public String UserID
		{
			set
			{
				_UserID = value;
				_hasChanged = true;
			}
			
			get{return _UserID;}
		}
		
		public Boolean Active
		{
			set
			{
				_Active = value;
				_hasChanged = true;
			}
			
			get{return _Active;}
		}
		
		public String ObjectName
		{
			set
			{
				_ObjectName = value;
				_hasChanged = true;
			}
			
			get{return _ObjectName;}
		}
		
		
		public string Version
		{
			get{return "1.0.0.0";}
		}

		public bool HasChanged
		{
			get{return _hasChanged;}
		}
		public void AcceptChanges()
		{
			_hasChanged = false;
		}
		
		public string NullDateInterpretation
		{
			get {return "";}
		}
		
		
		#endregion	//Properties
		
		#region Fields
		/// <summary>
		/// Starts false, so a new object reports no change until a setter runs.
		/// </summary>
		private bool _hasChanged	= false;
		private Int64 _ObjectID = 0;
		private String _UserID = string.Empty;
		private Boolean _Active = false;
		private String _ObjectName = string.Empty;
		#endregion	//Fields
	}		// Class
}		// Namespace
