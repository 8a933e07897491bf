using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.SqlClient;
namespace CallCentreManager
{
/// <summary>
/// One availability entry, mirroring a row of the EngineerAvailability table. Every setter raises
/// HasChanged, even when the new value equals the old one. Only AcceptChanges clears it.
/// </summary>
public class EngineerAvailability
{
		#region  Properties

		public String ObjectID
		{
			get { return _ObjectID; }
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

		public String Engineer
		{
			get { return _Engineer; }
			set { _Engineer = value; _hasChanged = true; }
		}

		/// <summary>
		/// Null means no date. The DAL writes it as DBNull, and leaves it null when the column is
		/// NULL.
		/// </summary>
		public DateTime? CalendarDate
		{
			get { return _CalendarDate; }
			set { _CalendarDate = value; _hasChanged = true; }
		}

		/// <summary>
		/// Held as Int64, but the DAL reads it with Convert.ToInt32 and sends it as DbType.Int32.
		/// </summary>
		public Int64 TimeBand
		{
			get { return _TimeBand; }
			set { _TimeBand = value; _hasChanged = true; }
		}

		public Int64 EngineerAvailabilityType
		{
			get { return _EngineerAvailabilityType; }
			set { _EngineerAvailabilityType = value; _hasChanged = true; }
		}

		public String Notes
		{
			get { return _Notes; }
			set { _Notes = value; _hasChanged = true; }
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

			get { return _hasChanged; }
		}

		/// <summary>
		/// 是否对象属性字段的修改有效
		/// </summary>
		public void AcceptChanges()
		{

			// The DAL loaders call this after filling the properties, so a freshly loaded entry
			// reports no changes.
			_hasChanged = false;
		}

		//用于标识属性字段是否已经修改过,true:已经修改过
		private bool _hasChanged = false;
				//列名：ObjectID, 类型：string, 空：False, 缺省：
		private String _ObjectID = string.Empty;
		
				//列名：UserID, 类型：string, 空：True, 缺省：
		private String _UserID = string.Empty;
		
				//列名：Active, 类型：bool, 空：False, 缺省：
		private Boolean _Active = false;
		
				//列名：ObjectName, 类型：string, 空：False, 缺省：
		private String _ObjectName = string.Empty;
		
				//列名：Engineer, 类型：string, 空：False, 缺省：
		private String _Engineer = string.Empty;
		
				//列名：CalendarDate, 类型：DateTime, 空：True, 缺省：
		private DateTime? _CalendarDate = null;
		
				//列名：TimeBand, 类型：long, 空：False, 缺省：
		private Int64 _TimeBand = 0;
		
				//列名：EngineerAvailabilityType, 类型：long, 空：False, 缺省：
		private Int64 _EngineerAvailabilityType = 0;
		
				//列名：Notes, 类型：string, 空：True, 缺省：
		private String _Notes = string.Empty;
		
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
