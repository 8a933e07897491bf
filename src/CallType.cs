/*
 * Holds one CallType record with four settable fields and a dirty flag. Every property setter
 * raises the flag, and AcceptChanges lowers it.
 */
using System;
namespace CallCentreManager
{
    #region CallType
    
	public class CallType
	{
#region Variable Declaration
        /// <summary>
        /// Dirty flag; a fresh instance starts clean even though its fields hold defaults.
        /// </summary>
        bool _hasChanged = false;
        private long _ObjectID= 0;
        private long _UserID= 0;
        private bool _Active= false;
        private string _ObjectName= string.Empty;

#endregion
		#region Public Properties
        public long ObjectID
		{
			get{ return _ObjectID; }
			// Any assignment marks the object changed, even one that stores the value the field
			// already held.
			set
			{
				_ObjectID = value;
				_hasChanged=true;
			}
		}

        public long UserID
		{
			get{ return _UserID; }
			set
			{
				_UserID = value;
				_hasChanged=true;
			}
		}

        public bool Active
		{
			get{ return _Active; }
			set
			{
				_Active = value;
				_hasChanged=true;
			}
		}

        public string ObjectName
		{
			get{ return _ObjectName; }
			set
			{
				_ObjectName = value;
				_hasChanged=true;
			}
		}



		#endregion

        #region Version
        public string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }
        #endregion

        #region "Public Routine"
        #region HasChanged

        public bool HasChanged
        {
            get
            {
                return  _hasChanged;
            }
        }
        #endregion

        #region AcceptChanges()

        /// <summary>
        /// Clears the dirty flag without touching the field values, so later edits are the only
        /// ones HasChanged reports.
        /// </summary>
        public void AcceptChanges()
        {
            _hasChanged = false;
        }
        #endregion
        #region NullDateInterpretation
        public string NullDateInterpretation
        {
            get
            {
                return "";
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
