/*
 * Holds one record's values in private fields behind public properties, with a single shared
 * change flag. Every setter stores its value and marks the object as changed, HasChanged reports
 * the flag, and AcceptChanges clears it. Nothing compares old and new values, so assigning the
 * same value still counts as a change. Callers that fill a fresh instance should call
 * AcceptChanges afterwards if the flag is to mean edits made since loading.
 */
using System;

namespace CallCentreManager
{
    public class CP12Master
    {
        #region CP12Master Attibutes
        /// <summary>
        /// Starts false and is shared by all setters, so it shows only that some property was
        /// assigned since the last AcceptChanges, not which one. The class never sets it back to
        /// false anywhere else.
        /// </summary>
        private bool _hasChanged = false;
        /// <summary>
        /// The defaults are empty strings, zero for longs, false for bools and null for the
        /// nullable dates. A new instance therefore has no null strings until a caller assigns
        /// null.
        /// </summary>
        private string _ObjectID = string.Empty;
        private string _UserID = string.Empty;
        private bool _Active = false;
        private string _ObjectName = string.Empty;
        private string _SiteLocation = string.Empty;
        /// <summary>
        /// Status and template values are plain longs with no range check. Any value, including
        /// negative ones, is stored as given.
        /// </summary>
        private long _CP12Status = 0;
        /// <summary>
        /// The nullable DateTime fields let "no date" be null rather than a sentinel date. A value
        /// read back is either null or exactly what was assigned.
        /// </summary>
        private DateTime? _LastStateChange = null;
        private string _CurrentCP12ReferenceNo = string.Empty;
        private DateTime? _CurrentCP12IssuedOn = null;
        private long _CurrentCP12IssueCP12State = 0;
        private DateTime? _NextCP12Activity = null;
        private DateTime? _CurrentCP12ExpiryDate = null;
        private long _ServiceLetter01Template = 0;
        private long _ServiceLetter02Template = 0;
        private long _ServiceLetter03Template = 0;
        private long _ServiceLetter04Template = 0;
        private long _CP12CriticalStopLetterTemplate = 0;
        private bool _HoldProcessingLoop = false;
        private string _Notes = string.Empty;
        private string _EngineerName = string.Empty;
        private string _DocumentRefNo = string.Empty;
        #endregion
        #region CP12Master Attribute's Public Properties Getter's and Setter's
        public string ObjectID
        {
            get
            {
                return this._ObjectID;
            }
            set
            {
                // Stored without a null check or trimming. For example, setting ObjectID to null
                // makes the getter return null, despite the empty-string default.
                this._ObjectID = value;
                // Set even if the new value equals the old one. Assigning "A" twice after
                // AcceptChanges still leaves HasChanged true.
                this._hasChanged = true;
            }
        }

        public string UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                this._UserID = value;
                this._hasChanged = true;
            }
        }

        public bool Active
        {
            get
            {
                return this._Active;
            }
            set
            {
                this._Active = value;
                this._hasChanged = true;
            }
        }

        public string ObjectName
        {
            get
            {
                return this._ObjectName;
            }
            set
            {
                this._ObjectName = value;
                this._hasChanged = true;
            }
        }

        public string SiteLocation
        {
            get
            {
                return this._SiteLocation;
            }
            set
            {
                this._SiteLocation = value;
                this._hasChanged = true;
            }
        }

        public long CP12Status
        {
            get
            {
                return this._CP12Status;
            }
            set
            {
                this._CP12Status = value;
                this._hasChanged = true;
            }
        }

        public DateTime? LastStateChange
        {
            get
            {
                return this._LastStateChange;
            }
            set
            {
                // Assigning null here also marks the object changed, so clearing a date counts as
                // an edit.
                this._LastStateChange = value;
                this._hasChanged = true;
            }
        }

        public string CurrentCP12ReferenceNo
        {
            get
            {
                return this._CurrentCP12ReferenceNo;
            }
            set
            {
                this._CurrentCP12ReferenceNo = value;
                this._hasChanged = true;
            }
        }

        public DateTime? CurrentCP12IssuedOn
        {
            get
            {
                return this._CurrentCP12IssuedOn;
            }
            set
            {
                this._CurrentCP12IssuedOn = value;
                this._hasChanged = true;
            }
        }

        public long CurrentCP12IssueCP12State
        {
            get
            {
                return this._CurrentCP12IssueCP12State;
            }
            set
            {
                this._CurrentCP12IssueCP12State = value;
                this._hasChanged = true;
            }
        }

        public DateTime? NextCP12Activity
        {
            get
            {
                return this._NextCP12Activity;
            }
            set
            {
                this._NextCP12Activity = value;
                this._hasChanged = true;
            }
        }

        public DateTime? CurrentCP12ExpiryDate
        {
            get
            {
                return this._CurrentCP12ExpiryDate;
            }
            set
            {
                this._CurrentCP12ExpiryDate = value;
                this._hasChanged = true;
            }
        }

        public long ServiceLetter01Template
        {
            get
            {
                return this._ServiceLetter01Template;
            }
            set
            {
                this._ServiceLetter01Template = value;
                this._hasChanged = true;
            }
        }

        public long ServiceLetter02Template
        {
            get
            {
                return this._ServiceLetter02Template;
            }
            set
            {
                this._ServiceLetter02Template = value;
                this._hasChanged = true;
            }
        }

        public long ServiceLetter03Template
        {
            get
            {
                return this._ServiceLetter03Template;
            }
            set
            {
                this._ServiceLetter03Template = value;
                this._hasChanged = true;
            }
        }

        public long ServiceLetter04Template
        {
            get
            {
                return this._ServiceLetter04Template;
            }
            set
            {
                this._ServiceLetter04Template = value;
                this._hasChanged = true;
            }
        }

        public long CP12CriticalStopLetterTemplate
        {
            get
            {
                return this._CP12CriticalStopLetterTemplate;
            }
            set
            {
                this._CP12CriticalStopLetterTemplate = value;
                this._hasChanged = true;
            }
        }

        public bool HoldProcessingLoop
        {
            get
            {
                return this._HoldProcessingLoop;
            }
            set
            {
                // Same pattern as the other setters: the bool is stored and the shared flag is
                // raised, and nothing else in the class reacts to it.
                this._HoldProcessingLoop = value;
                this._hasChanged = true;
            }
        }

        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                this._Notes = value;
                this._hasChanged = true;
            }
        }

        public string EngineerName
        {
            get
            {
                return this._EngineerName;
            }
            set
            {
                this._EngineerName = value;
                this._hasChanged = true;
            }
        }

        public string DocumentRefNo
        {
            get
            {
                return this._DocumentRefNo;
            }
            set
            {
                this._DocumentRefNo = value;
                this._hasChanged = true;
            }
        }
        #endregion

        #region CP12Master Contructors
        /// <summary>
        /// Does no work; all state comes from the field initializers, so HasChanged is false on a
        /// new instance.
        /// </summary>
        public CP12Master()
        {
        }
        #endregion
       
        #region CP12Master Methods
        #region Version
        /// <summary>
        /// Gets the version number
        /// </summary>
        public string Version
        {
            get
            {
                // A fixed string that does not depend on any field or on the change flag.
                return "1.0.0.0";
            }
        }
        #endregion

        #region HasChanged
        /// <summary>
        /// Check if the object data has been changed since the last acceptchanges
        /// was called
        /// </summary>
        /// <returns>True if hasChanged is true else returns false</returns>
        public bool HasChanged
        {
            get
            {
                // Reads the flag without resetting it. Repeated checks keep returning true until
                // AcceptChanges runs.
                return this._hasChanged;
            }
        }
        #endregion

        #region AcceptChanges
         /// <summary>
        /// Set the hasChanged flag to false
        /// </summary>
        public void AcceptChanges()
        {
            // Only the flag is cleared; the field values stay as they are, so this marks the
            // current values as accepted rather than undoing edits.
            this._hasChanged = false;
        }
        #endregion

        #region NullDateInterpretation
        /// <summary>
        /// Gets the format for null dates
        /// </summary>
        public string NullDateInterpretation
        {
            get
            {
                // Always returns an empty string. The nullable date properties never read it, so a
                // null date stays null and is not replaced by this value.
                return "";
            }
        }
        #endregion
        #endregion
    }
}
