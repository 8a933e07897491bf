using System;

namespace CallCentreManager
{
	/// <summary>
	/// Holds one customer-type row. Every setter marks the object changed, even when it assigns the
	/// value already held. Only AcceptChanges clears the flag.
	/// </summary>
	public class CustomerType
	{
		#region "Attribute"

		/// <summary>
		/// Starts false, so a new object reports no changes until one of its properties is
		/// assigned.
		/// </summary>
		private bool _hasChanged = false;

		private long _ObjectID = 0;
		/// <summary>
		/// This is the primary key, and id to the customer type
		/// </summary>
		public long ObjectID
		{
			get { return _ObjectID; }
			set
			{
				_ObjectID = value;
				_hasChanged = true;
			}
		}

		private long _UserID = 0;
		/// <summary>
		/// Link to the user
		/// </summary>
		public long UserID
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
		/// Indicates wether the customer type record is active or not.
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

		private long _DisplayOrder = 0;
		/// <summary>
		/// Used to place item in a selection slist
		/// </summary>
		public long DisplayOrder
		{
			get { return _DisplayOrder; }
			set
			{
				_DisplayOrder = value;
				_hasChanged = true;
			}
		}

		#endregion
		#region "Init"

		/// <summary>
		/// Constructor
		/// </summary>
		public CustomerType()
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
			// The loaders call this after copying a row in, so freshly read items report no
			// changes. Call it after a successful save too.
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
