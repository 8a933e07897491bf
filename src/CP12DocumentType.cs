/*
 * Holds four values (ObjectID, UserID, Active, ObjectName) with a change flag. Each setter raises
 * the flag, even when the value is unchanged. AcceptChanges lowers it again.
 */
using System;

namespace CallCentreManager
{
    // ==========================================================================================
    /// <summary>
    /// <para>This is data object of CP12 Document.</para>
    /// </summary>
    public class CP12DocumentType
    {
        public string Version
        {
            get
            {
                return "1.0.0.0" ;
            }
        }
        // ================================================================
        private bool _hasChanged = false;

        public bool HasChanged
        {
            get { return _hasChanged; }
        }

        // ================================================================
        public void AcceptChanges()
        {
            // Clears the flag without undoing any value set before.
            _hasChanged =false;
        }
        // ================================================================
        public string NullDateInterpretation
        {
            // Returns a fixed string.
            get { return "1899.1.1"; }
        }

        private long _ObjectID = 0; 
        
        /// <summary>
        /// ObjectID is held as a long and defaults to 0.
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

        private string _UserID = string.Empty; 
        
        public string UserID
        {
          get { return _UserID; }
          set
          {
            _UserID = value;
            _hasChanged = true;
          }
        } 

        private bool _Active = false; 
        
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
        
        public string ObjectName
        {
          get { return _ObjectName; }
          set
          {
            _ObjectName = value;
            _hasChanged = true;
          }
        } 
        //===================================================================

    }
}
