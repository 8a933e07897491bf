/*
 * Holds one call record as plain settable values with a single change flag. Every setter sets
 * HasChanged even when the value does not change, and AcceptChanges clears it. Unlike in
 * CallPriority, ObjectID and UserID are strings here. CallType, CallPriority and CallStatus are
 * long numbers, and the three dates are nullable.
 */
using System;

namespace CallCentreManager
{
	public class Calls
	{
		#region Attribute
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

		public string CallReferenceNumber
		{
			get
			{
				return _CallReferenceNumber;
			}
			set
			{
				_CallReferenceNumber = value;
				_hasChanged = true;
			}
		}

		public string SiteLocation
		{
			get
			{
				return _SiteLocation;
			}
			set
			{
				_SiteLocation = value;
				_hasChanged = true;
			}
		}

		public string Equipment
		{
			get
			{
				return _Equipment;
			}
			set
			{
				_Equipment = value;
				_hasChanged = true;
			}
		}

		public bool CallBoundToSiteLocationOnly
		{
			get
			{
				return _CallBoundToSiteLocationOnly;
			}
			set
			{
				_CallBoundToSiteLocationOnly = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// Nullable and null by default, so a date that was never set stays distinct from any real
		/// DateTime, including MinValue.
		/// </summary>
		public DateTime? CallLoggedOn
		{
			get
			{
				return _CallLoggedOn;
			}
			set
			{
				_CallLoggedOn = value;
				_hasChanged = true;
			}
		}

		public string CallLoggedBy
		{
			get
			{
				return _CallLoggedBy;
			}
			set
			{
				_CallLoggedBy = value;
				_hasChanged = true;
			}
		}

		public DateTime? CallClosedOn
		{
			get
			{
				return _CallClosedOn;
			}
			set
			{
				_CallClosedOn = value;
				_hasChanged = true;
			}
		}

		public DateTime? CallEditedOn
		{
			get
			{
				return _CallEditedOn;
			}
			set
			{
				_CallEditedOn = value;
				_hasChanged = true;
			}
		}

		public string CallEditedBy
		{
			get
			{
				return _CallEditedBy;
			}
			set
			{
				_CallEditedBy = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// Nothing here checks the range of CallType, CallPriority or CallStatus; each starts at 0.
		/// </summary>
		public long CallType
		{
			get
			{
				return _CallType;
			}
			set
			{
				_CallType = value;
				_hasChanged = true;
			}
		}

		public long CallPriority
		{
			get
			{
				return _CallPriority;
			}
			set
			{
				_CallPriority = value;
				_hasChanged = true;
			}
		}

		public long CallStatus
		{
			get
			{
				return _CallStatus;
			}
			set
			{
				_CallStatus = value;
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

		public bool CanInvoice
		{
			get
			{
				return _CanInvoice;
			}
			set
			{
				_CanInvoice = value;
				_hasChanged = true;
			}
		}

		public string InvoiceNumber
		{
			get
			{
				return _InvoiceNumber;
			}
			set
			{
				_InvoiceNumber = value;
				_hasChanged = true;
			}
		}

		public string PONumber
		{
			get
			{
				return _PONumber;
			}
			set
			{
				_PONumber = value;
				_hasChanged = true;
			}
		}

		public string SpecialFlagCP12LogRef
		{
			get
			{
				return _SpecialFlagCP12LogRef;
			}
			set
			{
				_SpecialFlagCP12LogRef = value;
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

		/// <summary>
		/// A fixed string, not tied to any field and the same as in CallPriority and
		/// CallPriorityDAL.
		/// </summary>
		public string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		#endregion
		#region Basic Method
		/// <summary>
		/// True after any setter call since construction or the last AcceptChanges. A new object
		/// reports false, because field initializers do not go through the setters.
		/// </summary>
		public Boolean HasChanged
		{
			get { return _hasChanged; }
		}
		#endregion
		#region Advanced Method
		/// <summary>
		/// Clears only the flag and keeps every value.
		/// </summary>
		public void AcceptChanges()
		{
			_hasChanged = false;
		}
		
		/// <summary>
		/// Always the empty string; it does not depend on any of the date values.
		/// </summary>
		public string NullDateInterpretation
		{
			get
			{
				return "";
			}
		}
		#endregion
		#region Defined Variable
		/// <summary>
		/// A new Calls starts with empty strings, false, 0 and null dates, and with the change flag
		/// cleared.
		/// </summary>
		private bool _hasChanged = false;
		private string _ObjectID = string.Empty;
		private string _UserID = string.Empty;
		private bool _Active = false;
		private string _ObjectName = string.Empty;
		private string _CallReferenceNumber = string.Empty;
		private string _SiteLocation = string.Empty;
		private string _Equipment = string.Empty;
		private bool _CallBoundToSiteLocationOnly = false;
		private DateTime? _CallLoggedOn = null;
		private string _CallLoggedBy = string.Empty;
		private DateTime? _CallClosedOn = null;
		private DateTime? _CallEditedOn = null;
		private string _CallEditedBy = string.Empty;
		private long _CallType = 0;
		private long _CallPriority = 0;
		private long _CallStatus = 0;
		private string _FaultReported = string.Empty;
		private string _SpecialInstructions = string.Empty;
		private string _WorkRequired = string.Empty;
		private string _WorkCompleted = string.Empty;
		private bool _CanInvoice = false;
		private string _InvoiceNumber = string.Empty;
		private string _PONumber = string.Empty;
		private string _SpecialFlagCP12LogRef = string.Empty;
		private string _OriginatedAt = string.Empty;
		#endregion
	}
}
