/*
 * Holds one equipment-type record in plain fields behind properties, along with a single changed
 * flag. Every setter raises the flag, even when the new value equals the old one, and
 * AcceptChanges lowers it.
 */
using System;

namespace CallCentreManager
{
    public class EquipmentType
    {
        #region FIELDS

        /// <summary>
        /// Shared by all five setters and cleared only by AcceptChanges, so HasChanged tells
        /// whether any setter ran since the last call, not whether a value differs.
        /// </summary>
        private bool _hasChanged=false;
        private long _ObjectID=0;
        private long _UserID=0;
        private bool _Active=false;
        private string _ObjectName=string.Empty;
        private long _DisplayOrder=0;

        #endregion
        #region PROPERTIES

		public long ObjectID
		{
			get { return _ObjectID; }

		    set {_ObjectID=value;
                _hasChanged=true;
            }
		}

		public long UserID
		{
			get { return _UserID; }

		    set {_UserID=value;
                _hasChanged=true;
            }
		}

		public bool Active
		{
			get { return _Active; }

		    set {_Active=value;
                _hasChanged=true;
            }
		}

		public string ObjectName
		{
			get { return _ObjectName; }

		    set {_ObjectName=value;
                _hasChanged=true;
             }
		}

		public long DisplayOrder
		{
			get { return _DisplayOrder; }

		    set {_DisplayOrder=value;
                _hasChanged=true;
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


        #region CONSTRUCTOR(S)

        #endregion

        #region METHODS

        /// <summary>
        /// Read-only; only a property setter can raise the flag.
        /// </summary>
        public bool HasChanged
        {
            get { return _hasChanged;}
        }

        public void AcceptChanges()
        {
            _hasChanged=false;
        }

        #endregion

        #region GET/SET NULL (DB)

        public string NullDateInterpretation
        {
            get
            {
                return "";
            }
        }
        #endregion
    }
}
