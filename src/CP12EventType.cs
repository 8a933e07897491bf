/*
 * A lookup record with a 64-bit ID, a user, an active flag and a name, change-tracked like the
 * other records. Its XML attributes fix the element order when it is serialized, and Version
 * always reports the same fixed string.
 */
namespace CallCentreManager
{
	#region Database Entity class

	public class CP12EventType
	{		
 		#region Private fields

		private bool _hasChanged = false;
		private long _ObjectID = 0;
		private string _UserID = string.Empty;
		private bool _Active = false;
		private string _ObjectName = string.Empty;

		#endregion

		#region Public properties

		/// <summary>
		/// Once one member carries an Order, XmlSerializer requires one on every serialized member,
		/// so a new property here needs the next number.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Order=0)]
		public long ObjectID
		{
			get {return _ObjectID;}
			set {_ObjectID = value;			_hasChanged = true;			
			}
		}
		/// <summary>
		/// IsNullable=false makes a null string be left out of the XML rather than written as a nil
		/// element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=false)]
		public string UserID
		{
			get {return _UserID;}
			set {_UserID = value;			_hasChanged = true;			
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Order=2)]
		public bool Active
		{
			get {return _Active;}
			set {_Active = value;			_hasChanged = true;			
			}
		}
		[System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=false)]
		public string ObjectName
		{
			get {return _ObjectName;}
			set {_ObjectName = value;			_hasChanged = true;			
			}
		}

		#endregion

		#region Utility Method to the Database model 

 		//Ver number is	1.0.0.0
		public string Version
		{
			get { return "1.0.0.0"; }
		}

		public bool HasChanged
		{
			get { return _hasChanged; }
		}

		public void AcceptChanges()
		{
			_hasChanged = false;
		}
		
		public string NullDateInterpretation
		{
			get { return ""; }
		}

		#endregion


	}
	#endregion
}
