using System;

namespace CallCentreManager { 
	/// <summary>
	/// Time band is a management option within each call centres configuration to help manage manpower as account information about call rates evolves. The aim is that a call centre will define one or more bands of time during the day / week to make reporting easier. Most call centres have peak times as well as quieter times.
	/// </summary>
	public  class TimeBand {
		#region[Variables Member]
		/// <summary>
		/// Set by any property setter, even when the new value equals the old one.
		/// </summary>
		private bool _hasChanged = false;

		/// <summary>
		/// Zero until loaded or assigned.
		/// </summary>
		private long _ObjectID=0;

		/// <summary>
		/// Starts empty, not null; the loader keeps it empty when the column is NULL.
		/// </summary>
		private string _UserID=String.Empty;

		private bool _Active=false;

		private string _ObjectName=String.Empty;
		#endregion

		#region[Property Members]
		///<summary>
		///Property: ObjectID
		///Type: Int64
		///Constraints:None
		///</summary>
		public long ObjectID { 
			get  {
return _ObjectID;
			}
			set { 
_ObjectID=value;
_hasChanged=true;
			}
		}
		///<summary>
		///Property: UserID
		///Type: String
		///Constraints:Max String Length=10
		///</summary>
		public string UserID { 
			get  {
return _UserID;
			}
			set { 
_UserID=value;
_hasChanged=true;
			}
		}
		///<summary>
		///Property: Active
		///Type: Boolean
		///Constraints:None
		///</summary>
		public bool Active { 
			get  {
return _Active;
			}
			set { 
_Active=value;
_hasChanged=true;
			}
		}
		///<summary>
		///Property: ObjectName
		///Type: String
		///Constraints:Max String Length=50
		///</summary>
		public string ObjectName { 
			get  {
return _ObjectName;
			}
			set { 
_ObjectName=value;
_hasChanged=true;
			}
		}

		#endregion

		#region[TimeBand Data Access Layer Class Version]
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
			
			// Always empty; no date property uses it.
			get{ return "";}
		}
		#endregion
	}
}
