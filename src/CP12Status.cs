/*
 * Holds one status record in four properties, each of whose setters raises a change flag.
 * HasChanged reports the flag and AcceptChanges clears it, so a loader can fill the fields and
 * then reset the flag.
 */
using System;


namespace CallCentreManager
{
	#region CP12Status Class Code
	public class CP12Status
	{
		private bool _hasChanged = false;
		
		//properties
		private long _ObjectID = 0L;
		public long ObjectID
		{
			get	{ return _ObjectID; }
        		set { _ObjectID = value; _hasChanged = true; }
		}
		private string _UserID = string.Empty;
		public string UserID
		{
			get	{ return _UserID; }
        		set { _UserID = value; _hasChanged = true; }
		}
		private bool _Active = false;
		/// <summary>
		/// Active is a bool here, unlike the long Active of the service letter template record.
		/// </summary>
		public bool Active
		{
			get	{ return _Active; }
        		set { _Active = value; _hasChanged = true; }
		}
		private string _ObjectName = string.Empty;
		public string ObjectName
		{
			get	{ return _ObjectName; }
        		set { _ObjectName = value; _hasChanged = true; }
		}
		public string Version { get { return "1.0.0.0"; } }
		public bool HasChanged { get { return _hasChanged; } }
		public void AcceptChanges() { _hasChanged = false; }
		public string NullDateInterpretation { get { return ""; } }
	}
	#endregion	
}
