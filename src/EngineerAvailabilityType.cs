/*
 * Holds four record values, each property setter raising a shared change flag that only
 * AcceptChanges clears, so callers can tell whether anything was assigned since the last accept.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.SqlClient;
namespace CallCentreManager
{
public class EngineerAvailabilityType
{
		#region  Properties

		/// <summary>
		/// This ObjectID is a long defaulting to 0, unlike the string ObjectID in
		/// EngineerAvailability.
		/// </summary>
		public Int64 ObjectID
		{
			get { return _ObjectID; }
			// Any assignment marks the object changed, even when the new value equals the old one.
			set { _ObjectID = value; _hasChanged = true; }
		}

		public String UserID
		{
			get { return _UserID; }
			set { _UserID = value; _hasChanged = true; }
		}

		public Boolean Active
		{
			get { return _Active; }
			set { _Active = value; _hasChanged = true; }
		}

		public String ObjectName
		{
			get { return _ObjectName; }
			set { _ObjectName = value; _hasChanged = true; }
		}

		/// <summary>
		/// 版本
		/// </summary>
		
		public String Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		/// <summary>
		/// 只用于判断对象属性字段是否已经修改过。当用其读取数据或者更新数据后属性值就未修改过。
		/// </summary>
		public bool HasChanged
		{

			// Starts false on a new object and stays true after any setter until AcceptChanges
			// runs.
			get { return _hasChanged; }
		}

		/// <summary>
		/// 是否对象属性字段的修改有效
		/// </summary>
		public void AcceptChanges()
		{

			// Resets only the flag; the property values are kept as they are.
			_hasChanged = false;
		}

		//用于标识属性字段是否已经修改过,true:已经修改过
		private bool _hasChanged = false;
				//列名：ObjectID, 类型：long, 空：False, 缺省：
		private Int64 _ObjectID = 0;
		
				//列名：UserID, 类型：string, 空：False, 缺省：
		private String _UserID = string.Empty;
		
				//列名：Active, 类型：bool, 空：False, 缺省：
		private Boolean _Active = false;
		
				//列名：ObjectName, 类型：string, 空：False, 缺省：
		private String _ObjectName = string.Empty;
		
		#endregion
		#region Public defined


		/// <summary>
		/// 空的日期表示，返回数据库中表示空的日期的值。
		/// </summary>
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
