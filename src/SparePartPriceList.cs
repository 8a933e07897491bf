/*
 * Holds one priced spare part, with a code, a description and a unit price, beside the ID, user,
 * active and name fields the other records share. Assigning any property, even to its current
 * value, marks the record changed.
 */
namespace CallCentreManager
{
	using System;

	/// <summary>
	/// One spare part and its unit price. Every setter sets the changed flag;
	/// only AcceptChanges clears it.
	/// </summary>
	public class SparePartPriceList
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
		/// ItemCode is kept apart from ObjectID; nothing here keeps them equal or unique.
		/// </summary>
		public string ItemCode
		{
			get
			{
				return _ItemCode;
			}
			set
			{
				_ItemCode = value;
				_hasChanged = true;
			}
		}

		public string ItemDescription
		{
			get
			{
				return _ItemDescription;
			}
			set
			{
				_ItemDescription = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// The unit price is decimal so prices stay exact; it starts at 0, and any value is
		/// accepted, negative ones included.
		/// </summary>
		public decimal UnitPrice
		{
			get
			{
				return _UnitPrice;
			}
			set
			{
				_UnitPrice = value;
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
		private string _ItemCode = string.Empty;
		private string _ItemDescription = string.Empty;
		private decimal _UnitPrice = 0;
	}

}
