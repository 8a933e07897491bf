using System;

namespace CallCentreManager
{
	///<summary>
	///Description of SystemsSettings.
	///One settings row: a key and its text, with a change flag like TimeBand.
	///</summary>
	public class SystemsSettings
	{
		
		
		/// <summary>
		/// Becomes true on any property set, even if the value assigned equals the old one.
		/// </summary>
		private bool _hasChanged = false;
        private string _ObjectKEY = string.Empty;
        private string _ObjectTEXT = string.Empty;
		
	    
		///<summary>
		///Property: ObjectKEY
		///Type: String
		///Constraints:Max String Length=26
		///</summary>
		public string ObjectKEY 
		{
		    get { return this._ObjectKEY; }
		    set {
		    	 	this._ObjectKEY = value;
		            this._hasChanged = true;
		        }
		}
		
		///<summary>
		///Property: ObjectTEXT
		///Type: String
		///Constraints:Max String Length=255
		///</summary>
		public string ObjectTEXT 
		{
		    get { return this._ObjectTEXT; }
		    set {
		    	 	this._ObjectTEXT = value;
		            this._hasChanged = true;
		        }
		}
		        
		public string Version { get { return "1.0.0.0"; } }
        /// <summary>
        /// HasChanged Read Only Property
        /// </summary>
        /// <returns>True if any field has been changed</returns>
        public bool HasChanged { get { return _hasChanged; } }
        /// <summary>
        /// Clears the changed flag without touching the values. Loaders call this so that freshly
        /// read data does not count as changed.
        /// </summary>
        /// <remarks>Sets _HasChanges to False</remarks>
        public void AcceptChanges() { this._hasChanged = false; }
		/// <summary>
		/// Null date string: always an empty string.
		/// </summary>
		public string NullDateInterpretation { get { return ""; } }
		
	}
}
