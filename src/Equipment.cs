/*
 * Holds one equipment record as properties with a change flag: every property setter marks the
 * object as changed, HasChanged reports the flag and AcceptChanges clears it. The flag is set on
 * any assignment, even one that stores the same value again, so it shows that a setter ran rather
 * than that the data differs. Strings start empty, EquipmentType starts at 0, both booleans start
 * false and both service dates start null.
 */
using System;

namespace CallCentreManager
{ 			        	
	/// <summary>
	/// Provide blank instance receive value for Equipment in this class.
	/// and protect access variable only can be operate with its object property.
	/// <2012/7/26 18:3:18/>
	/// </summary>

	public class Equipment
	{
	
		#region Field

    	/// <summary>
    	/// Starts false, so a new object reports no change until a setter runs.
    	/// </summary>
    	private bool 		_hasChanged = false;
        private string		_ObjectID = string.Empty;
        private string		_UserID = string.Empty;
        private bool		_Active = false;
        private string		_ObjectName = string.Empty;
        private string		_EquipmentReferenceNumber = string.Empty;
        private string		_SiteLocation = string.Empty;
        private long		_EquipmentType = 0;
        private string		_EquipmentGCNo = string.Empty;
        private string		_EquipmentMake = string.Empty;
        private string		_EquipmentModel = string.Empty;
        private bool		_Servisable = false;
        /// <summary>
        /// Nullable so that a record with no service date holds null instead of a placeholder date.
        /// </summary>
        private DateTime? 	_LastDateOfService;
        private DateTime? 	_NextDateOfService;
        private string		_Notes = string.Empty;
        private string		_SerialNumber = string.Empty;
        #endregion 

		#region Constructor

		/// <summary>
		/// Leaves every field at its declared initial value.
		/// </summary>
		public Equipment()
		{
		}

		#endregion 

		#region Assembly Attribute Information

		public string Version 
		{
			get
			{
				return "1.0.0.0";
			}
		}

		#endregion 
    	
    	#region Property

		public string ObjectID
        {
            // Assigning "A1" twice still leaves HasChanged true, because the setter does not
            // compare the old value with the new one.
            set { _hasChanged = true; _ObjectID = value; }
            get { return _ObjectID; }
        }


		public string UserID
        {
            set { _hasChanged = true; _UserID = value; }
            get { return _UserID; }
        }


		public bool Active
        {
            set { _hasChanged = true; _Active = value; }
            get { return _Active; }
        }


		public string ObjectName
        {
            set { _hasChanged = true; _ObjectName = value; }
            get { return _ObjectName; }
        }


		public string EquipmentReferenceNumber
        {
            set { _hasChanged = true; _EquipmentReferenceNumber = value; }
            get { return _EquipmentReferenceNumber; }
        }


		public string SiteLocation
        {
            set { _hasChanged = true; _SiteLocation = value; }
            get { return _SiteLocation; }
        }


		public long EquipmentType
        {
            set { _hasChanged = true; _EquipmentType = value; }
            get { return _EquipmentType; }
        }


		public string EquipmentGCNo
        {
            set { _hasChanged = true; _EquipmentGCNo = value; }
            get { return _EquipmentGCNo; }
        }


		public string EquipmentMake
        {
            set { _hasChanged = true; _EquipmentMake = value; }
            get { return _EquipmentMake; }
        }


		public string EquipmentModel
        {
            set { _hasChanged = true; _EquipmentModel = value; }
            get { return _EquipmentModel; }
        }


		public bool Servisable
        {
            set { _hasChanged = true; _Servisable = value; }
            get { return _Servisable; }
        }


		public DateTime? LastDateOfService
        {
            set { _hasChanged = true; _LastDateOfService = value; }
            get { return _LastDateOfService; }
        }


		public DateTime? NextDateOfService
        {
            set { _hasChanged = true; _NextDateOfService = value; }
            get { return _NextDateOfService; }
        }


		public string Notes
        {
            set { _hasChanged = true; _Notes = value; }
            get { return _Notes; }
        }


		public string SerialNumber
        {
            set { _hasChanged = true; _SerialNumber = value; }
            get { return _SerialNumber; }
        }
        
        public bool HasChanged
        {
            get { return _hasChanged; }
        }
        /// <summary>
        /// Clears only the flag; no property value is touched or restored.
        /// </summary>
        public void AcceptChanges()
        {
            _hasChanged = false;        
        }

		/// <summary>
		/// Returns a constant and reads no field.
		/// </summary>
		public string NullDateInterpretation
		{
			get
			{
				 return "";
			}
		}
		

   		#endregion

	}
}
