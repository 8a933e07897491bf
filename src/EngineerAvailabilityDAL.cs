using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace CallCentreManager
{
	/// <summary>
	/// A bindable list of EngineerAvailability entries. All the static methods follow one
	/// connection rule: a closed connection is opened and closed again by the method, and an open
	/// one is left open. Callers who pass a transaction need the connection left open.
	/// </summary>
	public class EngineerAvailabilityDAL : BindingList<EngineerAvailability>
	{
		#region DAL to Data Access Tier Descripton
		/// <summary>
		/// ----------------------------------------------------
		/// 关于DAL到数据层的说明
		/// ----------------------------------------------------
		/// Remark:
		///		Class DAL to Data Access Tier Class
		///		please use Inherits BindingList![System.ComponentModel.BindingList]
		/// </summary>
		#endregion
		
		#region  Properties

		public string Version
		{
			get
			{
				return "1.0.0.0";
			}

		}
		#endregion
		#region Function defined

		/// <summary>
		///  Remove from the specified condition data
		/// </summary>
		/// <param name="connectionDB">Connection Object</param>
		/// <param name="transactionDB">Transaction Object(null if that does not exist transaction)</param>
		/// <param name="filedName">Remove from the filter field conditions</param>
		/// <param name="fieldValue">Filter field filter condition value</param>
		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
		{
			IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter p;
			bool openByMe = false;
			// The field name is spliced into the SQL text and also used as the parameter name. For
			// example, "Engineer" gives "DELETE FROM EngineerAvailability WHERE Engineer =
			// @Engineer". The name is only checked below, so this text is built but never run if
			// the check fails.
			string mySql = string.Format("DELETE FROM EngineerAvailability WHERE {0} = @{1} ", filedName, filedName);

			if (connectionDB == null)
			{
				// A null connection raises ArgumentException with no message, as in every method
				// here.
				throw new ArgumentException();
			}
			// Required because the name becomes part of the SQL text, not a parameter value.
			if (!IsValidFieldName(filedName))
			{
				throw new ArgumentException();
			}
			try
			{
				// A null transaction runs the delete on its own. A transaction passed here must
				// belong to this connection.
				myCommand.Transaction = transactionDB;
				myCommand.Connection = connectionDB;
				myCommand.CommandText = mySql;

				p = DALDBEngineClassFactory.getIDbDataParameter();
				p.ParameterName = filedName;
				p.Value = fieldValue;
				myCommand.Parameters.Add(p);

				// Remembers whether this call opened the connection, so it closes only what it
				// opened.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					openByMe = true;
				}
				else
				{
					openByMe = false;
				}

				//Execute myCommand
				myCommand.ExecuteNonQuery();

				//Close the connection
				if (openByMe)
					connectionDB.Close();
			}
			catch (Exception)
			{

				// Rethrown unchanged. The finally block still releases the connection and the
				// command.
				throw;
			}
			finally
			{
				// Covers the failure path. After a normal run the connection is already closed, so
				// the State check avoids a second Close.
				if ( (openByMe) && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();
				myCommand.Dispose();
				myCommand = null;
			}
		}
		

		/// <summary>
		///  Loading data from the specified condition for the EngineerAvailability
		///  class object data.
		/// </summary>
		/// <param name="connectionDB">Connection Object</param>
		/// <param name="filedName">Remove from the filter field conditions</param>
		/// <param name="fieldValue">Filter field filter condition value</param>
		/// <returns>EngineerAvailabilityDAL Object Instance</returns>
		public static EngineerAvailabilityDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{

			EngineerAvailabilityDAL dataList = new EngineerAvailabilityDAL();
			//Processing the flow as well as maintain ease Dispose()
			IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter myAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter p;
			DataSet ds = new DataSet();
			bool openByMe = false;

			// Same splicing as the delete: "Notes" gives "... WHERE Notes = @Notes". Every
			// matching row is returned, and no match gives an empty list.
			string mySql = string.Format("SELECT * FROM EngineerAvailability WHERE {0} = @{1} ", filedName, filedName);

			if (connectionDB == null)
			{
				throw new ArgumentException();
			}
			if (!IsValidFieldName(filedName))
			{
				throw new ArgumentException();
			}

			try
			{
				myCommand.Connection = connectionDB;
				myCommand.CommandText = mySql;

				p = DALDBEngineClassFactory.getIDbDataParameter();
				p.ParameterName = filedName;
				p.Value = fieldValue;
				myCommand.Parameters.Add(p);


				myAdapter.SelectCommand = myCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					openByMe = true;
				}
				else
				{
					openByMe = false;
				}

				//--Provides a method of accessing a child class of objects
				EngineerAvailability data ;

				// The DataSet is disconnected once filled, so the connection is released before
				// the rows are parsed.
				myAdapter.Fill(ds);//--Fill ds dataset object data tables

				//Display the results for the traversal
				//--Parse Data:
				if (openByMe)
					connectionDB.Close();
				// A single SELECT fills exactly one table.
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					data = new EngineerAvailability();
					// A NULL column leaves the property at its default: empty string, null date, 0
					// or false.
					if (!dr.IsNull("ObjectID"))//100	chars
		                data.ObjectID = Convert.ToString(dr["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("UserID"))//100	chars
		                data.UserID = Convert.ToString(dr["UserID"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("Active"))//bit
		                data.Active = Convert.ToBoolean(dr["Active"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("ObjectName"))//100	chars
		                data.ObjectName = Convert.ToString(dr["ObjectName"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("Engineer"))//100	chars
		                data.Engineer = Convert.ToString(dr["Engineer"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("CalendarDate"))//datetime
		                data.CalendarDate = Convert.ToDateTime(dr["CalendarDate"],Thread.CurrentThread.CurrentCulture);
					// Convert.ToInt32 throws OverflowException for a stored value outside the
					// Int32 range.
					if (!dr.IsNull("TimeBand"))//int
		                data.TimeBand = Convert.ToInt32(dr["TimeBand"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("EngineerAvailabilityType"))//int
		                data.EngineerAvailabilityType = Convert.ToInt32(dr["EngineerAvailabilityType"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("Notes"))//100	chars
		                data.Notes = Convert.ToString(dr["Notes"],Thread.CurrentThread.CurrentCulture);

					//Clear change tag property implements AcceptChanges method.
					data.AcceptChanges();


					dataList.Add(data);
				}

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if ((openByMe) && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();
				// Only the parsed objects are returned, so the DataSet can be disposed here.
				ds.Dispose();
				ds = null;
				myAdapter = null;
				myCommand.Dispose();
				myCommand = null;
			}

			//Returns the data list
			return dataList;
		}

		/// <summary>
		/// Loading data from the specified condition for the EngineerAvailability
		///  object dataset.
		/// </summary>
		/// <param name="connectionDB">Connection Object</param>
		/// <param name="filedName">Remove from the filter field conditions</param>
		/// <param name="fieldValue">Filter field filter condition value</param>
		/// <returns>EngineerAvailability Object DataSet Instance</returns>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{

			//Processing the flow as well as maintain ease Dispose()
			IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter myAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter p;
			// This DataSet is returned to the caller, who owns and disposes it. Unlike the list
			// loaders, it is not disposed below.
			DataSet ds = new DataSet();
			bool openByMe = false;

			string mySql = string.Format("SELECT * FROM EngineerAvailability WHERE {0} = @{1} ", filedName, filedName);

			if (connectionDB == null)
			{
				throw new ArgumentException();
			}
			if (!IsValidFieldName(filedName))
			{
				throw new ArgumentException();
			}

			try
			{
				myCommand.Connection = connectionDB;
				myCommand.CommandText = mySql;

				p = DALDBEngineClassFactory.getIDbDataParameter();
				p.ParameterName = filedName;
				p.Value = fieldValue;
				myCommand.Parameters.Add(p);

				myAdapter.SelectCommand = myCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					openByMe = true;
				}
				else
				{
					openByMe = false;
				}

				// Rows come back as stored, NULLs included, with no conversion.
				myAdapter.Fill(ds);//--Fill ds dataset object data tables

				//Close the connection
				if (openByMe)
					connectionDB.Close();
			}
			catch (Exception)
			{
                throw;
			}
			finally
			{
				if ((openByMe) && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();
				myAdapter = null;
				myCommand.Dispose();
				myCommand = null;
			}

			//Returns the data list
			return ds;
		}

		/// <summary>
		/// Loading all data to the table EngineerAvailability
		///  class object list.
		/// </summary>
		/// <param name="connectionDB">Connection Object</param>
		/// <returns>EngineerAvailabilityDAL Object Instance</returns>
		public static EngineerAvailabilityDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{

			EngineerAvailabilityDAL dataList = new EngineerAvailabilityDAL();
			//Processing the flow as well as maintain ease Dispose()
			IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter myAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool openByMe = false;

			// No filter and no field name, so there is nothing to validate.
			string mySql = "SELECT * FROM EngineerAvailability ";

			if (connectionDB == null)
			{
				throw new ArgumentException();
			}

			try
			{
				myCommand.Connection = connectionDB;
				myCommand.CommandText = mySql;

				myAdapter.SelectCommand = myCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					openByMe = true;
				}
				else
				{
					openByMe = false;
				}

				//--Provides a method of accessing a child class of objects
				EngineerAvailability data ;

				myAdapter.Fill(ds);//--Fill ds dataset object data tables

				//Display the results for the traversal
				//--Parse Data:
				if (openByMe)
					connectionDB.Close();
				// Parsed exactly as in LoadDataToObjectListByField, with the same NULL defaults
				// and Int32 conversion.
				foreach (DataRow dr in ds.Tables[0].Rows)
				{
					data = new EngineerAvailability();
					if (!dr.IsNull("ObjectID"))//100	chars
		                data.ObjectID = Convert.ToString(dr["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("UserID"))//100	chars
		                data.UserID = Convert.ToString(dr["UserID"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("Active"))//bit
		                data.Active = Convert.ToBoolean(dr["Active"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("ObjectName"))//100	chars
		                data.ObjectName = Convert.ToString(dr["ObjectName"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("Engineer"))//100	chars
		                data.Engineer = Convert.ToString(dr["Engineer"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("CalendarDate"))//datetime
		                data.CalendarDate = Convert.ToDateTime(dr["CalendarDate"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("TimeBand"))//int
		                data.TimeBand = Convert.ToInt32(dr["TimeBand"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("EngineerAvailabilityType"))//int
		                data.EngineerAvailabilityType = Convert.ToInt32(dr["EngineerAvailabilityType"],Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("Notes"))//100	chars
		                data.Notes = Convert.ToString(dr["Notes"],Thread.CurrentThread.CurrentCulture);

					//Clear change tag property implements AcceptChanges method.
					data.AcceptChanges();


					dataList.Add(data);
				}

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if ((openByMe) && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();
				ds.Dispose();
				ds = null;
				myAdapter = null;
				myCommand.Dispose();
				myCommand = null;
			}

			//Returns the data list
			return dataList;
		}


		/// <summary>
		/// Loading all data to the table EngineerAvailability
		/// object dataset.
		/// </summary>
		/// <param name="connectionDB">Connection Object</param>
		/// <returns>EngineerAvailability Object DataSet Instance</returns>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{

			//Processing the flow as well as maintain ease Dispose()
			IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter myAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool openByMe = false;

			string mySql = "SELECT * FROM EngineerAvailability ";

			if (connectionDB == null)
			{
				throw new ArgumentException();
			}

			try
			{
				myCommand.Connection = connectionDB;
				myCommand.CommandText = mySql;


				myAdapter.SelectCommand = myCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					openByMe = true;
				}
				else
				{
					openByMe = false;
				}

				myAdapter.Fill(ds);//--Fill ds dataset object data tables

				//Close the connection
				if (openByMe)
					connectionDB.Close();
			}
			catch (Exception)
			{

				throw;
			}
			finally
			{
				if ((openByMe) && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();
				myAdapter = null;
				myCommand.Dispose();
				myCommand = null;
			}

			//Returns the data list
			return ds;
		}

		

		/// <summary>
		/// Insert to the database for EngineerAvailabilityDAL object
		/// </summary>
		/// <param name="connectionDB">Connection Object</param>
		/// <param name="transactionDB">Transaction Object(null if that does not exist transaction)</param>
		/// <param name="dataList">EngineerAvailabilityDAL object</param>
		public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, EngineerAvailabilityDAL dataList)
		{
			IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter p;
			bool openByMe = false;
			// The column list and the VALUES list must stay in the same order, and must match the
			// parameter names added for each entry.
			string myInsertSQL = string.Empty;

			#region Check The Connection Object.
			if (connectionDB == null)
			{
				throw new ArgumentException();
			}
			#endregion

			#region you can do Construct Of The SQL statement
			//you can do Construct Of The SQL statement
			myInsertSQL = "INSERT INTO EngineerAvailability (" +
				"ObjectID," +
				"UserID," +
				"Active," +
				"ObjectName," +
				"Engineer," +
				"CalendarDate," +
				"TimeBand," +
				"EngineerAvailabilityType," +
				"Notes" +
				")" +

				" VALUES(" +
				"@ObjectID," +
				"@UserID," +
				"@Active," +
				"@ObjectName," +
				"@Engineer," +
				"@CalendarDate," +
				"@TimeBand," +
				"@EngineerAvailabilityType," +
				"@Notes" +
				") ";
			#endregion

			try
			{
				myCommand.Transaction = transactionDB;
				myCommand.CommandText = myInsertSQL;
				myCommand.Connection = connectionDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					openByMe = true;
				}
				else
				{
					openByMe = false;
				}

				// One INSERT per entry, all on the same command. A failure stops the loop with
				// earlier rows already written, and only a caller-supplied transaction can undo
				// them. A null list throws here, after the connection was opened. An empty list
				// executes nothing.
				foreach (EngineerAvailability data in dataList)
				{
					// Cleared on each pass, otherwise the previous entry's parameters would remain
					// and every name would appear twice.
					myCommand.Parameters.Clear();

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@ObjectID";
					p.Value = data.ObjectID;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@UserID";
					p.Value = data.UserID;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.Boolean;
					p.ParameterName = "@Active";
					p.Value = data.Active;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@ObjectName";
					p.Value = data.ObjectName;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@Engineer";
					p.Value = data.Engineer;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.DateTime;
					p.ParameterName = "@CalendarDate";
					// ADO.NET treats a null parameter Value as no value at all, not as SQL NULL,
					// so a missing date is passed as DBNull.
					if (!data.CalendarDate.HasValue)
						p.Value = System.DBNull.Value;
					else
						p.Value = data.CalendarDate;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.Int32;
					p.ParameterName = "@TimeBand";
					p.Value = data.TimeBand;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.Int32;
					p.ParameterName = "@EngineerAvailabilityType";
					p.Value = data.EngineerAvailabilityType;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@Notes";
					p.Value = data.Notes;
					myCommand.Parameters.Add(p);


					//Execute myCommand
					myCommand.ExecuteNonQuery();
				}

				if (openByMe)
				{
					connectionDB.Close();
				}
			}
			catch (Exception)
			{
			throw;
			}
			finally
			{
				if ( (openByMe) && (connectionDB.State == ConnectionState.Open))
				{
					connectionDB.Close();
				}
				myCommand.Dispose();
				myCommand = null;
			}
		}

		/// <summary>
		/// Update to the database for EngineerAvailabilityDAL object
		/// </summary>
		/// <param name="connectionDB">Connection Object</param>
		/// <param name="transactionDB">Transaction Object(null if that does not exist transaction)</param>
		/// <param name="dataList">EngineerAvailabilityDAL object</param>
		/// <param name="primaryKeyName">Primary key which is used to be confirmed according to the update which data is needed [such as ID=@ID].</param>
		public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, EngineerAvailabilityDAL dataList, string primaryKeyName)
		{
			IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter p;
			bool openByMe = false;
			string updateSql = string.Empty;

			#region Check The Connection Object
			if (connectionDB == null)
			{
				throw new ArgumentException();
			}
			// Checked because the key name is spliced into the WHERE clause.
			if (!IsValidFieldName(primaryKeyName))
			{
				throw new ArgumentException();
			}
			#endregion

			#region you can do Update The SQL statement
			//you can do Update The SQL statement
			updateSql = "UPDATE EngineerAvailability SET " + 
			"ObjectID = @ObjectID ," +
			"UserID = @UserID ," +
			"Active = @Active ," +
			"ObjectName = @ObjectName ," +
			"Engineer = @Engineer ," +
			"CalendarDate = @CalendarDate ," +
			"TimeBand = @TimeBand ," +
			"EngineerAvailabilityType = @EngineerAvailabilityType ," +
			"Notes = @Notes " + 

			 " WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
			#endregion

			try
			{
				myCommand.Transaction = transactionDB;
				myCommand.CommandText = updateSql;
				myCommand.Connection = connectionDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					openByMe = true;
				}
				else
				{
					openByMe = false;
				}

				// One UPDATE per entry, whether or not HasChanged is set. A failure has the same
				// partial effect as in the insert. An entry with no matching row updates nothing,
				// and no error is raised.
				foreach (EngineerAvailability data in dataList)
				{
					myCommand.Parameters.Clear();

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@ObjectID";
					p.Value = data.ObjectID;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@UserID";
					p.Value = data.UserID;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.Boolean;
					p.ParameterName = "@Active";
					p.Value = data.Active;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@ObjectName";
					p.Value = data.ObjectName;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@Engineer";
					p.Value = data.Engineer;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.DateTime;
					p.ParameterName = "@CalendarDate";
					if (!data.CalendarDate.HasValue)
						p.Value = System.DBNull.Value;
					else
						p.Value = data.CalendarDate;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.Int32;
					p.ParameterName = "@TimeBand";
					p.Value = data.TimeBand;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.Int32;
					p.ParameterName = "@EngineerAvailabilityType";
					p.Value = data.EngineerAvailabilityType;
					myCommand.Parameters.Add(p);

					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = DbType.String;
					p.ParameterName = "@Notes";
					p.Value = data.Notes;
					myCommand.Parameters.Add(p);

					// Built last because it copies type and value from the parameter already added
					// for the key column. The WHERE therefore matches the entry's current key
					// value. An entry whose key property was changed updates the row holding the
					// new value, not the old one.
					p = DALDBEngineClassFactory.getIDbDataParameter();
					p.DbType = ((IDbDataParameter)myCommand.Parameters["@" + primaryKeyName]).DbType;
					p.ParameterName = "PrimaryKey" + primaryKeyName;
					p.Value = ((IDbDataParameter)myCommand.Parameters["@" + primaryKeyName]).Value;
					myCommand.Parameters.Add(p);

					//Execute myCommand

					myCommand.ExecuteNonQuery();
				}

				if (openByMe)
				{
					connectionDB.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if ((openByMe) && (connectionDB.State == ConnectionState.Open))
				{
					connectionDB.Close();
				}
				myCommand.Dispose();
				myCommand = null;
			}
		}

		#endregion

		#region Private defined

		/// <summary>
		/// This function converts a object to an byte array
		/// </summary>
		public static byte[] ObjectToByteArray(Object obj)
		{

			// Serializes with BinaryFormatter. Returns null when the object cannot be serialized,
			// such as a type not marked Serializable. Other exceptions propagate.
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			BinaryFormatter formatter = new BinaryFormatter();

			try
			{
				formatter.Serialize(ms, obj);
				return ms.ToArray();
			}
			catch (SerializationException)
			{
				return null;
			}
			finally
			{
				// ToArray has already copied the bytes, so closing the stream here does not affect
				// the result.
				ms.Close();
			}

		}

		/// <summary>
		/// Checks that a field name holds only letters, digits and underscores
		/// </summary>
		private static bool IsValidFieldName(string fieldName)
		{
			// Null or empty names are rejected. char.IsLetterOrDigit accepts any Unicode letter or
			// digit, so "Engineer" and "Time_Band" pass while "Notes;--", "dbo.Notes" and
			// "[Notes]" fail.
			if (string.IsNullOrEmpty(fieldName))
				return false;
			foreach (char ch in fieldName)
			{
				if (!char.IsLetterOrDigit(ch) && ch != '_')
					return false;
			}
			return true;
		}
		#endregion
	}
}
