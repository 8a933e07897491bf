/*
 * Holds one CallPriority row as four settable values plus a change flag. Every setter marks the
 * object changed, even when the new value equals the old one, and AcceptChanges clears it;
 * CallPriorityDAL's loaders call AcceptChanges right after filling each object.
 */
using System;

namespace CallCentreManager
{
	public class CallPriority
	{
		#region Attribute
		public long ObjectID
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

		public long UserID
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

		public string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		#endregion
		#region Basic Method
		public Boolean HasChanged
		{
			get { return _hasChanged; }
		}
		#endregion
		#region Advanced Method
		/// <summary>
		/// Resets only the flag and keeps the values, so the next setter call marks the object
		/// changed again.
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
		#endregion
		#region Defined Variable
		private bool _hasChanged = false;
		private long _ObjectID = 0;
		private long _UserID = 0;
		private bool _Active = false;
		private string _ObjectName = string.Empty;
		#endregion
	}
}
