/*
 * Holds one queue entry tying a call to a CP12 master record, with a creation time and a numeric
 * status, alongside the ID, user, active and name fields the other records also carry. Setters
 * flag a change even when given the value already held, so HasChanged means "assigned since the
 * last AcceptChanges", not "different".
 */
namespace CallCentreManager
{
	using System;

	/// <summary>
	/// One queued CP12 certificate of a service call, with its status. Every setter sets the changed flag;
	/// only AcceptChanges clears it.
	/// </summary>
	public class CP12CallMonitorQueue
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

		public string CP12Master
		{
			get
			{
				return _CP12Master;
			}
			set
			{
				_CP12Master = value;
				_hasChanged = true;
			}
		}

		public DateTime? DateCreated
		{
			get
			{
				return _DateCreated;
			}
			set
			{
				_DateCreated = value;
				_hasChanged = true;
			}
		}

		/// <summary>
		/// A bare int starting at 0; this class gives its values no meaning and checks no range.
		/// </summary>
		public int CP12Status
		{
			get
			{
				return _CP12Status;
			}
			set
			{
				_CP12Status = value;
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
		/// Starts false, so a record built with an object initializer is already flagged once any
		/// property is set.
		/// </summary>
		private bool _hasChanged = false;
		private string _ObjectID = string.Empty;
		private string _UserID = string.Empty;
		private bool _Active = false;
		private string _ObjectName = string.Empty;
		private string _Call = string.Empty;
		private string _CP12Master = string.Empty;
		/// <summary>
		/// The creation time stays null until set, while the strings start empty rather than null.
		/// </summary>
		private DateTime? _DateCreated = null;
		private int _CP12Status = 0;
	}

}
