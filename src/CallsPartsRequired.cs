/*
 * Holds one row of the CallsPartsRequired table as properties. CallsPartsRequiredDAL copies each
 * non-null column into the property of the same name, so null columns keep the defaults below. It
 * then calls AcceptChanges, so loaded objects start with HasChanged false. Its insert and update
 * send every property, whatever HasChanged says.
 */
namespace CallCentreManager
{
	using System;

	public class CallsPartsRequired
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

		public string PartRferenceNumber
		{
			get
			{
				return _PartRferenceNumber;
			}
			set
			{
				_PartRferenceNumber = value;
				_hasChanged = true;
			}
		}

		public decimal Qty
		{
			get
			{
				return _Qty;
			}
			set
			{
				_Qty = value;
				_hasChanged = true;
			}
		}

		public string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		public bool HasChanged
		{
			get
			{
				return _hasChanged;
			}
		}


		/// <summary>
		/// Only resets the flag; no earlier values are kept, so there is nothing to roll back to.
		/// </summary>
		public void AcceptChanges()
		{
			_hasChanged = false;
		}

		public string NullDateInterpretation
		{
			get
			{
				return "";
			}
		}

		private bool _hasChanged = false;
		/// <summary>
		/// A string here, not the long used in CallStatus; the DAL binds it as DbType.String.
		/// </summary>
		private string _ObjectID = string.Empty;
		private string _UserID = string.Empty;
		private bool _Active = false;
		private string _ObjectName = string.Empty;
		private string _Call = string.Empty;
		private string _JobReferenceNumber = string.Empty;
		private string _PartRferenceNumber = string.Empty;
		private decimal _Qty = 0;
	}

}
