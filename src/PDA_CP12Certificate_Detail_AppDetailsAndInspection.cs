/*
 * Holds the fields of one appliance details-and-inspection record as plain properties, with a
 * single flag that tracks whether anything has been set since the last AcceptChanges. Every setter
 * stores its value and raises the flag, even when the value is unchanged. AcceptChanges is the
 * only way to lower the flag, so code that fills an instance from stored data must call it
 * afterwards for HasChanged to read false. Strings start empty rather than null, booleans false
 * and longs zero.
 */
using System;
using System.Data.Common;

namespace CallCentreManager
{
	/// <summary>
	/// Class: PDA_CP12Certificate_Detail_AppDetailsAndInspection
	/// Version: 1.0.0.0
	/// </summary>
	public class PDA_CP12Certificate_Detail_AppDetailsAndInspection
	{
		#region Variables Declaration

		/// <summary>
		/// Starts false, so a new instance reports no change until a setter runs; every property
		/// setter shares it.
		/// </summary>
		private bool _hasChanged = false;

		#endregion

		#region Properties

		/// <summary>
		/// Strings default to string.Empty, so a property read before any assignment is never null
		/// unless null is assigned.
		/// </summary>
		private string _ObjectID = string.Empty;
		public string ObjectID
		{
			get{ return _ObjectID;}
			set
			{
				_ObjectID = value;
				// Set on every assignment with no comparison to the old value, so assigning the
				// same ID again still marks the record changed.
				_hasChanged = true;
			}
		}
		private string _UserID = string.Empty;
		public string UserID
		{
			get{ return _UserID;}
			set
			{
				_UserID = value;
				_hasChanged = true;
			}
		}
		/// <summary>
		/// Booleans start false; like every declared default, this is not counted as a change.
		/// </summary>
		private bool _Active = false;
		public bool Active
		{
			get{ return _Active;}
			set
			{
				_Active = value;
				_hasChanged = true;
			}
		}
		private string _ObjectName = string.Empty;
		public string ObjectName
		{
			get{ return _ObjectName;}
			set
			{
				_ObjectName = value;
				_hasChanged = true;
			}
		}
		private string _PDA_CP12Certificate_Master = string.Empty;
		public string PDA_CP12Certificate_Master
		{
			get{ return _PDA_CP12Certificate_Master;}
			set
			{
				_PDA_CP12Certificate_Master = value;
				_hasChanged = true;
			}
		}
		private string _Equipment = string.Empty;
		public string Equipment
		{
			get{ return _Equipment;}
			set
			{
				_Equipment = value;
				_hasChanged = true;
			}
		}
		/// <summary>
		/// Numeric fields start at 0, which cannot be told apart from an assigned 0.
		/// </summary>
		private long _EquipmentTypeObjectID = 0;
		public long EquipmentTypeObjectID
		{
			get{ return _EquipmentTypeObjectID;}
			set
			{
				_EquipmentTypeObjectID = value;
				_hasChanged = true;
			}
		}
		private string _EquipmentType = string.Empty;
		public string EquipmentType
		{
			get{ return _EquipmentType;}
			set
			{
				_EquipmentType = value;
				_hasChanged = true;
			}
		}
		private bool _LandLordsAppliance = false;
		public bool LandLordsAppliance
		{
			get{ return _LandLordsAppliance;}
			set
			{
				_LandLordsAppliance = value;
				_hasChanged = true;
			}
		}
		private string _Location = string.Empty;
		public string Location
		{
			get{ return _Location;}
			set
			{
				_Location = value;
				_hasChanged = true;
			}
		}
		private string _EquipmentMake = string.Empty;
		public string EquipmentMake
		{
			get{ return _EquipmentMake;}
			set
			{
				_EquipmentMake = value;
				_hasChanged = true;
			}
		}
		private string _EquipmentModel = string.Empty;
		public string EquipmentModel
		{
			get{ return _EquipmentModel;}
			set
			{
				_EquipmentModel = value;
				_hasChanged = true;
			}
		}
		private string _FlueType = string.Empty;
		public string FlueType
		{
			get{ return _FlueType;}
			set
			{
				_FlueType = value;
				_hasChanged = true;
			}
		}
		private string _OperatingPessure = string.Empty;
		public string OperatingPessure
		{
			get{ return _OperatingPessure;}
			set
			{
				_OperatingPessure = value;
				_hasChanged = true;
			}
		}
		private string _SaftyDevicesCorrectOperation = string.Empty;
		public string SaftyDevicesCorrectOperation
		{
			get{ return _SaftyDevicesCorrectOperation;}
			set
			{
				_SaftyDevicesCorrectOperation = value;
				_hasChanged = true;
			}
		}
		private bool _VentilationProvisionSatisfactory = false;
		public bool VentilationProvisionSatisfactory
		{
			get{ return _VentilationProvisionSatisfactory;}
			set
			{
				_VentilationProvisionSatisfactory = value;
				_hasChanged = true;
			}
		}
		private string _CombustionAnalyserReading = string.Empty;
		public string CombustionAnalyserReading
		{
			get{ return _CombustionAnalyserReading;}
			set
			{
				_CombustionAnalyserReading = value;
				_hasChanged = true;
			}
		}
		private string _VisualConditionOfFlue = string.Empty;
		public string VisualConditionOfFlue
		{
			get{ return _VisualConditionOfFlue;}
			set
			{
				_VisualConditionOfFlue = value;
				_hasChanged = true;
			}
		}
		private string _FluePerformanceChecks = string.Empty;
		public string FluePerformanceChecks
		{
			get{ return _FluePerformanceChecks;}
			set
			{
				_FluePerformanceChecks = value;
				_hasChanged = true;
			}
		}
		private string _SpillageTest = string.Empty;
		public string SpillageTest
		{
			get{ return _SpillageTest;}
			set
			{
				_SpillageTest = value;
				_hasChanged = true;
			}
		}
		private string _FlueTerminationSatisfactory = string.Empty;
		public string FlueTerminationSatisfactory
		{
			get{ return _FlueTerminationSatisfactory;}
			set
			{
				_FlueTerminationSatisfactory = value;
				_hasChanged = true;
			}
		}
		private string _ApplianceServicedInspected = string.Empty;
		public string ApplianceServicedInspected
		{
			get{ return _ApplianceServicedInspected;}
			set
			{
				_ApplianceServicedInspected = value;
				_hasChanged = true;
			}
		}
		private bool _ApplianceSafeToUse = false;
		public bool ApplianceSafeToUse
		{
			get{ return _ApplianceSafeToUse;}
			set
			{
				_ApplianceSafeToUse = value;
				_hasChanged = true;
			}
		}
		private long _Sequence = 0;
		public long Sequence
		{
			get{ return _Sequence;}
			set
			{
				_Sequence = value;
				_hasChanged = true;
			}
		}

		#endregion

		#region Version

		/// <summary>
		/// Constant version text, independent of instance state.
		/// </summary>
		public string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		#endregion

		#region HasChanged

		/// <summary>
		/// Read-only: only setters raise it and only AcceptChanges lowers it.
		/// </summary>
		public bool HasChanged
		{
			get {return _hasChanged;}
		}

		#endregion

		#region AcceptChanges

		/// <summary>
		/// Clears the flag without touching any value. For example, after setting Location and
		/// calling AcceptChanges, HasChanged is false while Location keeps the new value.
		/// </summary>
		public void AcceptChanges()
		{
			_hasChanged = false;
		}

		#endregion



		#region NullDateInterpretation

		/// <summary>
		/// Always the empty string; the class itself has no date fields.
		/// </summary>
		public string NullDateInterpretation
		{
			get
			{ 
				return "";
			}
		}

		#endregion

		#region My Constructor

		/// <summary>
		/// Leaves every field at its declared default and HasChanged false.
		/// </summary>
		public PDA_CP12Certificate_Detail_AppDetailsAndInspection()
		{
		}

		#endregion

	}
}
