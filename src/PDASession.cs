/*
 * Holds one row of the PDASession table as two strings, UserName and SessionID, which start as
 * empty strings and are filled by PDASessionDAL. Each setter raises a dirty flag that only
 * AcceptChanges clears, so an object that is loaded and then accepted reports HasChanged as false
 * until a property is assigned again.
 */
using System;
using System.Data.SqlClient;

namespace CallCentreManager
{
        public class PDASession
        {
              #region PDASession
              public PDASession()
              {
              }
              #endregion
              /// <summary>
              /// Set by any assignment to UserName or SessionID, even when the new value equals the
              /// old one.
              /// </summary>
              bool _hasChanged = false;
              #region UserName
              private string _UserName = string.Empty;
              public string UserName
              {
                get { return _UserName; }
                set 
                { 
                  _UserName = value;
                  _hasChanged = true;
                }
              }
              #endregion

              #region SessionID
              private string _SessionID = string.Empty;
              public string SessionID
              {
                get { return _SessionID; }
                set 
                { 
                  _SessionID = value;
                  _hasChanged = true;
                }
              }
              #endregion

              #region Version
              public string Version
              {
                get { return "1.0.0.0"; }
              }
              #endregion

              #region HasChanged
              public bool HasChanged
              {
                get { return _hasChanged; }
              }
              #endregion
              /// <summary>
              /// The loaders call this after mapping a row, so values read from the store do not
              /// count as edits.
              /// </summary>
              public void AcceptChanges()
              {
                _hasChanged = false;
              }

              #region NullDateInterpretation
              public string NullDateInterpretation
              {
                get { return ""; }
              }
              #endregion
        }
}
