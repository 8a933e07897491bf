/*
 * Holds one call status record as plain properties with a change flag. Every setter raises the
 * flag, and AcceptChanges clears it, so HasChanged reports writes since construction or the last
 * acceptance. Version and NullDateInterpretation return fixed strings and store nothing.
 */
namespace CallCentreManager
{
	using System;

	public class CallStatus
	{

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

		/// <summary>
		/// Set by every setter even when the new value equals the old one, so HasChanged means
		/// written, not necessarily different.
		/// </summary>
		private bool _hasChanged = false;
		private long _ObjectID = 0;
		private string _UserID = string.Empty;
		private bool _Active = false;
		private string _ObjectName = string.Empty;
	}

}
