using System;

namespace CallCentreManager { 
	/// <summary>
	/// One settings row: a key and its text, with a change flag like TimeBand.
	/// </summary>
	public  class SystemsSettings {
		#region[Variables Member]
		/// <summary>
		/// Any setter call marks the item changed, even with an unchanged value.
		/// </summary>
		private bool _hasChanged = false;

		private string _ObjectKEY=String.Empty;

		private string _ObjectTEXT=String.Empty;
		#endregion

		#region[Property Members]
		///<summary>
		///Property: ObjectKEY
		///Type: String
		///Constraints:Max String Length=26
		///</summary>
		public string ObjectKEY { 
			get  {
return _ObjectKEY;
			}
			set { 
_ObjectKEY=value;
_hasChanged=true;
			}
		}
		///<summary>
		///Property: ObjectTEXT
		///Type: String
		///Constraints:Max String Length=255
		///</summary>
		public string ObjectTEXT { 
			get  {
return _ObjectTEXT;
			}
			set { 
_ObjectTEXT=value;
_hasChanged=true;
			}
		}

		#endregion

		#region[SystemsSettings Data Access Layer Class Version]
		public string Version {
		
			get  {
				return "1.0.0.0";
			}
		}
		#endregion

		#region[HasChanged utility method]
		/// <summary>
		/// HasChanged Read Only Property
		/// </summary>
		/// <returns>True if any field has been changed</returns>
		/// <remarks>Return True if any field has been changed. Oherwise return false</remarks>
		public bool HasChanged {

			get {return _hasChanged;}
		}

		/// <summary>
		/// Accept all changes of the properties.
		/// </summary>
		/// <remarks>Sets _HasChanges to False</remarks>
		public void AcceptChanges(){
			
			_hasChanged = false;
		}

		#endregion
		#region[NullDateInterpretation]
		/// <summary>
	    ///Null date string 
        ///<param>null/nothing</param>
        /// </summary>
		public string NullDateInterpretation {
			
			// Always returns an empty string.
			get{ return "";}
		}
		#endregion
	}
}
