/*
 * Holds one invoice for a call: its reference, date, work text and four money amounts, with the
 * ID, user, active and name fields the other records share. The amounts are stored exactly as set;
 * nothing here works GrandTotal out of SubTotal and Tax or checks the discounted figure against
 * them. Any assignment, even of the current value, marks the record changed until AcceptChanges.
 */
namespace CallCentreManager
{
	using System;

	/// <summary>
	/// One invoice for a service call, with its totals. Every setter sets the changed flag;
	/// only AcceptChanges clears it.
	/// </summary>
	public class InvoiceMaster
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

		/// <summary>
		/// Call is a plain string; nothing here checks that a call with that ID exists.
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

		public string InvoiceReferenceNumber
		{
			get
			{
				return _InvoiceReferenceNumber;
			}
			set
			{
				_InvoiceReferenceNumber = value;
				_hasChanged = true;
			}
		}

		public DateTime? InvoiceDate
		{
			get
			{
				return _InvoiceDate;
			}
			set
			{
				_InvoiceDate = value;
				_hasChanged = true;
			}
		}

		public string WorkDetails
		{
			get
			{
				return _WorkDetails;
			}
			set
			{
				_WorkDetails = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// Money is held as decimal, so a sum such as 0.10 + 0.20 stays exactly 0.30 instead of
		/// picking up binary rounding.
		/// </summary>
		public decimal SubTotal
		{
			get
			{
				return _SubTotal;
			}
			set
			{
				_SubTotal = value;
				_hasChanged = true;
			}
		}

		public decimal Tax
		{
			get
			{
				return _Tax;
			}
			set
			{
				_Tax = value;
				_hasChanged = true;
			}
		}

		public decimal GrandTotal
		{
			get
			{
				return _GrandTotal;
			}
			set
			{
				_GrandTotal = value;
				_hasChanged = true;
			}
		}

		public decimal DiscountedSubTotal
		{
			get
			{
				return _DiscountedSubTotal;
			}
			set
			{
				_DiscountedSubTotal = value;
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

		private bool _hasChanged = false;
		private string _ObjectID = string.Empty;
		private string _UserID = string.Empty;
		private bool _Active = false;
		private string _ObjectName = string.Empty;
		private string _Call = string.Empty;
		private string _InvoiceReferenceNumber = string.Empty;
		/// <summary>
		/// The invoice date is null until set, and the amounts start at zero.
		/// </summary>
		private DateTime? _InvoiceDate = null;
		private string _WorkDetails = string.Empty;
		private decimal _SubTotal = 0;
		private decimal _Tax = 0;
		private decimal _GrandTotal = 0;
		private decimal _DiscountedSubTotal = 0;
	}

}
