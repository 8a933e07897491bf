using System;

namespace CallCentreManager
{
	///<summary>
	///Description of SystemsSettings.
	///</summary>
	public class SystemsSettings
	{
		
		
		/// <summary>
		/// Becomes true on any property set, even if the value assigned equals the old one.
		/// </summary>
		private bool _hasChanged = false;
        private string _ObjectKEY = string.Empty;
        private string _ObjectTEXT = string.Empty;
		
	    
		public string ObjectKEY 
		{
		    get { return this._ObjectKEY; }
		    set {
		    	 	this._ObjectKEY = value;
		            this._hasChanged = true;
		        }
		}
		
		public string ObjectTEXT 
		{
		    get { return this._ObjectTEXT; }
		    set {
		    	 	this._ObjectTEXT = value;
		            this._hasChanged = true;
		        }
		}
		        
		public string Version { get { return "1.0.0.0"; } }
        public bool HasChanged { get { return _hasChanged; } }
        /// <summary>
        /// Clears the changed flag without touching the values. Loaders call this so that freshly
        /// read data does not count as changed.
        /// </summary>
        public void AcceptChanges() { this._hasChanged = false; }
		public string NullDateInterpretation { get { return (string)""; } }
		
	}
}
