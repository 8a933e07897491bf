/*
 * Holds one event-log record as plain properties. Each property setter stores its value and raises
 * one shared change flag. HasChanged reports that flag and AcceptChanges clears it, so a loader
 * can fill the properties and then call AcceptChanges to start from an unmodified state.
 */
using System;

namespace CallCentreManager

{
    public class CP12EventLog
    {
        /// <summary>
        /// Set by every property setter, even when the new value equals the old one. Only
        /// AcceptChanges clears it.
        /// </summary>
        private bool _hasChanged = false;
        private string _ObjectID = string.Empty;
        private string _UserID = string.Empty;
        private bool _Active = false;
        private string _ObjectName = string.Empty;
        private string _CP12Master = string.Empty;
        private Int64 _CP12State = 0;
        /// <summary>
        /// Nullable, so a record with no event date keeps null rather than a default DateTime.
        /// </summary>
        private DateTime? _EventDate = null;
        private Int64 _CP12EventType = 0;
        private string _Notes = string.Empty;


        public string ObjectID
        {
            get { return _ObjectID; }
            set { _ObjectID = value; _hasChanged = true; }
        }

        public string UserID
        {
            get { return _UserID; }
            set { _UserID = value; _hasChanged = true; }
        }

        public bool Active
        {
            get { return _Active; }
            set { _Active = value; _hasChanged = true; }
        }

        public string ObjectName
        {
            get { return _ObjectName; }
            set { _ObjectName = value; _hasChanged = true; }
        }

        public string CP12Master
        {
            get { return _CP12Master; }
            set { _CP12Master = value; _hasChanged = true; }
        }

        public Int64 CP12State
        {
            get { return _CP12State; }
            set { _CP12State = value; _hasChanged = true; }
        }

        public DateTime? EventDate
        {
            get { return _EventDate; }
            set { _EventDate = value; _hasChanged = true; }
        }

        public Int64 CP12EventType
        {
            get { return _CP12EventType; }
            set { _CP12EventType = value; _hasChanged = true; }
        }

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; _hasChanged = true; }
        }
        /// <summary>
        /// Return CallCentreManager version infomation
        /// </summary>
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
        /// Clears only the flag and leaves every stored value as it is.
        /// </summary>
        public void AcceptChanges()
        {
            _hasChanged = false;
        }

        /// <summary>
        /// Returns a constant and reads no field, so it does not reflect EventDate.
        /// </summary>
        public string NullDateInterpretation
        {
            get { return "";}
        }

    }
}
