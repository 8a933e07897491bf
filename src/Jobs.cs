/*
 * Holds one engineer's visit for a call: planned and actual times, time counts, free-text notes
 * and work descriptions, parts, completion and gas-safety check flags, a certificate number and
 * two signatures as byte arrays. Every property is a stored value, with no derived fields or
 * cross-checks between them. Any assignment, even of the value already held, raises the change
 * flag that HasChanged reports until AcceptChanges. The tests expect a record loaded through the
 * DAL to come back with the flag down.
 */
namespace CallCentreManager
{
	using System;

	/// <summary>
	/// One job: an engineer's visit for a service call, with its times, checks and signatures. Every setter sets the changed flag;
	/// only AcceptChanges clears it.
	/// </summary>
	public class Jobs
	{

		public string ObjectID
		{
			get
			{
				return _ObjectID;
			}
			set
			{
				_ObjectID = value;
				_hasChanged = true;
			}
		}

		public string UserID
		{
			get
			{
				return _UserID;
			}
			set
			{
				_UserID = value;
				_hasChanged = true;
			}
		}

		public bool Active
		{
			get
			{
				return _Active;
			}
			set
			{
				_Active = value;
				_hasChanged = true;
			}
		}

		public string ObjectName
		{
			get
			{
				return _ObjectName;
			}
			set
			{
				_ObjectName = value;
				_hasChanged = true;
			}
		}

		public string JobReferenceNumber
		{
			get
			{
				return _JobReferenceNumber;
			}
			set
			{
				_JobReferenceNumber = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// Holds the ObjectID of the call this job belongs to; the example stores a job with Call
		/// "CALL-001" and loads it back by this field.
		/// </summary>
		public string Call
		{
			get
			{
				return _Call;
			}
			set
			{
				_Call = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// Engineer is only a string ID; nothing here checks that an engineer with it exists.
		/// </summary>
		public string Engineer
		{
			get
			{
				return _Engineer;
			}
			set
			{
				_Engineer = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// JobStatus is a bare int that starts at 0; this class gives its values no meaning and
		/// enforces no range.
		/// </summary>
		public int JobStatus
		{
			get
			{
				return _JobStatus;
			}
			set
			{
				_JobStatus = value;
				_hasChanged = true;
			}
		}

		public DateTime? PredictedStartTime
		{
			get
			{
				return _PredictedStartTime;
			}
			set
			{
				_PredictedStartTime = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// Nothing stops the predicted end from coming before the predicted start, or either from
		/// being null while the other is set.
		/// </summary>
		public DateTime? PredictedEndTime
		{
			get
			{
				return _PredictedEndTime;
			}
			set
			{
				_PredictedEndTime = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// AllocatedTime and SpendTime carry no unit here, and SpendTime is not worked out from
		/// StartTime and EndTime; each holds whatever was set.
		/// </summary>
		public int AllocatedTime
		{
			get
			{
				return _AllocatedTime;
			}
			set
			{
				_AllocatedTime = value;
				_hasChanged = true;
			}
		}

		public DateTime? StartTime
		{
			get
			{
				return _StartTime;
			}
			set
			{
				_StartTime = value;
				_hasChanged = true;
			}
		}

		public DateTime? EndTime
		{
			get
			{
				return _EndTime;
			}
			set
			{
				_EndTime = value;
				_hasChanged = true;
			}
		}

		public int SpendTime
		{
			get
			{
				return _SpendTime;
			}
			set
			{
				_SpendTime = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// JobTimeBand is an int starting at 0; nothing here ties it to AllocatedTime or to the
		/// times.
		/// </summary>
		public int JobTimeBand
		{
			get
			{
				return _JobTimeBand;
			}
			set
			{
				_JobTimeBand = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// IsFirstCall and IsLastCall are set independently, so both may be true at once.
		/// </summary>
		public bool IsFirstCall
		{
			get
			{
				return _IsFirstCall;
			}
			set
			{
				_IsFirstCall = value;
				_hasChanged = true;
			}
		}

		public bool IsLastCall
		{
			get
			{
				return _IsLastCall;
			}
			set
			{
				_IsLastCall = value;
				_hasChanged = true;
			}
		}

		public string Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				_Notes = value;
				_hasChanged = true;
			}
		}

		public string OriginatedAt
		{
			get
			{
				return _OriginatedAt;
			}
			set
			{
				_OriginatedAt = value;
				_hasChanged = true;
			}
		}

		public DateTime? JobLoggedOn
		{
			get
			{
				return _JobLoggedOn;
			}
			set
			{
				_JobLoggedOn = value;
				_hasChanged = true;
			}
		}

		public string JoblLoggedBy
		{
			get
			{
				return _JoblLoggedBy;
			}
			set
			{
				_JoblLoggedBy = value;
				_hasChanged = true;
			}
		}

		public string FaultReported
		{
			get
			{
				return _FaultReported;
			}
			set
			{
				_FaultReported = value;
				_hasChanged = true;
			}
		}

		public string SpecialInstructions
		{
			get
			{
				return _SpecialInstructions;
			}
			set
			{
				_SpecialInstructions = value;
				_hasChanged = true;
			}
		}

		public string WorkRequired
		{
			get
			{
				return _WorkRequired;
			}
			set
			{
				_WorkRequired = value;
				_hasChanged = true;
			}
		}

		public string WorkCompleted
		{
			get
			{
				return _WorkCompleted;
			}
			set
			{
				_WorkCompleted = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// IsSynced is an int, not a bool like the other flags, and starts at 0.
		/// </summary>
		public int IsSynced
		{
			get
			{
				return _IsSynced;
			}
			set
			{
				_IsSynced = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// JobCompleted is not tied to EndTime or WorkCompleted; setting one leaves the others as
		/// they were.
		/// </summary>
		public bool JobCompleted
		{
			get
			{
				return _JobCompleted;
			}
			set
			{
				_JobCompleted = value;
				_hasChanged = true;
			}
		}

		public bool EstimateAttached
		{
			get
			{
				return _EstimateAttached;
			}
			set
			{
				_EstimateAttached = value;
				_hasChanged = true;
			}
		}

		public bool MaterialChecklist
		{
			get
			{
				return _MaterialChecklist;
			}
			set
			{
				_MaterialChecklist = value;
				_hasChanged = true;
			}
		}

		public string CertificateNumber
		{
			get
			{
				return _CertificateNumber;
			}
			set
			{
				_CertificateNumber = value;
				_hasChanged = true;
			}
		}

		public string PartsUserd
		{
			get
			{
				return _PartsUserd;
			}
			set
			{
				_PartsUserd = value;
				_hasChanged = true;
			}
		}

		public bool UnusedPartsReturned
		{
			get
			{
				return _UnusedPartsReturned;
			}
			set
			{
				_UnusedPartsReturned = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// The setter keeps the array reference it is given, so changing bytes inside that array
		/// later does not raise the change flag.
		/// </summary>
		public byte[] TenantSignature
		{
			get
			{
				return _TenantSignature;
			}
			set
			{
				_TenantSignature = value;
				_hasChanged = true;
			}
		}

		public byte[] EngineerSignature
		{
			get
			{
				return _EngineerSignature;
			}
			set
			{
				_EngineerSignature = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// The check flags all start false, so a job whose checks were never recorded reads the
		/// same as one where each check was answered no.
		/// </summary>
		public bool FlueChecked
		{
			get
			{
				return _FlueChecked;
			}
			set
			{
				_FlueChecked = value;
				_hasChanged = true;
			}
		}

		public bool VentilationChecked
		{
			get
			{
				return _VentilationChecked;
			}
			set
			{
				_VentilationChecked = value;
				_hasChanged = true;
			}
		}

		public string BurnerPressureGasRate
		{
			get
			{
				return _BurnerPressureGasRate;
			}
			set
			{
				_BurnerPressureGasRate = value;
				_hasChanged = true;
			}
		}

		public bool GasSupplySoundnessCheck
		{
			get
			{
				return _GasSupplySoundnessCheck;
			}
			set
			{
				_GasSupplySoundnessCheck = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// ApplienceSafeForUse and WarningNoticeIssued are independent flags; neither is set from
		/// the other or from the checks above.
		/// </summary>
		public bool ApplienceSafeForUse
		{
			get
			{
				return _ApplienceSafeForUse;
			}
			set
			{
				_ApplienceSafeForUse = value;
				_hasChanged = true;
			}
		}

		public bool WarningNoticeIssued
		{
			get
			{
				return _WarningNoticeIssued;
			}
			set
			{
				_WarningNoticeIssued = value;
				_hasChanged = true;
			}
		}

		public bool TempHeatingIssued
		{
			get
			{
				return _TempHeatingIssued;
			}
			set
			{
				_TempHeatingIssued = value;
				_hasChanged = true;
			}
		}

		public bool HasChanged
		{
			get
			{
				return _hasChanged;
			}
		}

		public void AcceptChanges()
		{
			_hasChanged = false;
		}

		/// <summary>
		/// False at construction, so a new Jobs reads as unchanged until its first assignment; the
		/// object initializer in the example leaves it set.
		/// </summary>
		private bool _hasChanged = false;
		private string _ObjectID = string.Empty;
		private string _UserID = string.Empty;
		private bool _Active = false;
		private string _ObjectName = string.Empty;
		private string _JobReferenceNumber = string.Empty;
		private string _Call = string.Empty;
		private string _Engineer = string.Empty;
		/// <summary>
		/// The int and bool fields start at 0 and false, and the times at null.
		/// </summary>
		private int _JobStatus = 0;
		private DateTime? _PredictedStartTime = null;
		private DateTime? _PredictedEndTime = null;
		private int _AllocatedTime = 0;
		private DateTime? _StartTime = null;
		private DateTime? _EndTime = null;
		private int _SpendTime = 0;
		private int _JobTimeBand = 0;
		private bool _IsFirstCall = false;
		private bool _IsLastCall = false;
		private string _Notes = string.Empty;
		private string _OriginatedAt = string.Empty;
		private DateTime? _JobLoggedOn = null;
		private string _JoblLoggedBy = string.Empty;
		private string _FaultReported = string.Empty;
		private string _SpecialInstructions = string.Empty;
		private string _WorkRequired = string.Empty;
		private string _WorkCompleted = string.Empty;
		private int _IsSynced = 0;
		private bool _JobCompleted = false;
		private bool _EstimateAttached = false;
		private bool _MaterialChecklist = false;
		private string _CertificateNumber = string.Empty;
		private string _PartsUserd = string.Empty;
		private bool _UnusedPartsReturned = false;
		/// <summary>
		/// The signatures start null rather than empty, so a job without signatures returns null
		/// for both.
		/// </summary>
		private byte[] _TenantSignature = null;
		private byte[] _EngineerSignature = null;
		private bool _FlueChecked = false;
		private bool _VentilationChecked = false;
		private string _BurnerPressureGasRate = string.Empty;
		private bool _GasSupplySoundnessCheck = false;
		private bool _ApplienceSafeForUse = false;
		private bool _WarningNoticeIssued = false;
		private bool _TempHeatingIssued = false;
	}

}
