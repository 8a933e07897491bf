using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis; 

namespace CallCentreManager
{
	/// <summary>
	///EngineerType is a data transfer object and intermediate object in the filtering and sorting process. The data retrieved
	///from database is represented by EngineerType. It's also passed to GUI client.	 
	///
	///Version:  1.0.0.0     
	/// 
	/// </summary>
	public class EngineerType 
	{
		#region Field Definitions
		bool _hasChanged = false;
		private long _ObjectID = 0;
		private long _UserID = 0;
		private bool _Active = false;
		private string _ObjectName = String.Empty;
		#endregion Field Definitions

		#region properties

		/// <summary>
		/// Every setter raises the change flag even if the new value equals the old one.
		/// </summary>
		public long ObjectID
		{
			get {return _ObjectID;}
			set 
			{
				_ObjectID = value;
				_hasChanged = true;
			}
		}

		public long UserID
		{
			get {return _UserID;}
			set 
			{
				_UserID = value;
				_hasChanged = true;
			}
		}

		public bool Active
		{
			get {return _Active;}
			set 
			{
				_Active = value;
				_hasChanged = true;
			}
		}

		public string ObjectName
		{
			get {return _ObjectName;}
			set 
			{
				_ObjectName = value;
				_hasChanged = true;
			}
		}

		public string Version {	get {return "1.0.0.0";}	}

		#endregion properties


		#region constructor and destructor

		public EngineerType()
		{
		} // ************end class constructor with no argument

		#endregion constructor and destructor

		#region public methods

		/// <summary>
		/// True after any property set since construction or since the last AcceptChanges.
		/// </summary>
		public bool HasChanged {
			get { return _hasChanged; }
		}
		
		/// <summary>
		/// Call after saving or loading, so only later edits mark the object changed.
		/// </summary>
		public void AcceptChanges() {
			_hasChanged = false;
		}

		public string NullDateInterpretation 
		{
			get 
			{
				return "";
			}
		}

		#endregion public methods

	} //***********End class EngineerType
} //*** End namespace
