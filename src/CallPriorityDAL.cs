/*
 * Reads and writes the CallPriority table, and as a BindingList of CallPriority it is also the
 * collection type that the loaders return and that the insert and update methods take. Every
 * database method takes a connection from the caller and throws ArgumentException when it is null.
 * It opens the connection only if it is not already open, and closes it only if it opened it, so a
 * connection the caller left open stays open. Commands, adapters and parameters come from
 * DALDBEngineClassFactory. Column names from callers are spliced into the SQL text, so
 * CheckFieldName limits them to identifier form, while values always travel as command parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
namespace CallCentreManager
{
	public class CallPriorityDAL : BindingList<CallPriority>
	{
		#region Version
		public string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}
		#endregion
		#region Method
		/// <summary>
		/// A null or empty name passes, and so does any name made of a letter or underscore
		/// followed only by letters, digits and underscores; anything else throws
		/// ArgumentException. For example UserID passes, while User ID fails on the space and
		/// 1Active fails on the leading digit.
		/// </summary>
		private static void CheckFieldName(string filedName)
		{
			if (!string.IsNullOrEmpty(filedName) && !Regex.IsMatch(filedName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
			{
				throw new System.ArgumentException();
			}
		}

		public static void DeleteDataByFiled(System.Data.IDbConnection connectionDB, System.Data.IDbTransaction transactionDB, string filedName, string fieldValue)
		{

			System.Data.IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			System.Data.IDbDataParameter dbParameter = null;
			bool openState = false;


			string strSql = string.Format("DELETE FROM CallPriority WHERE {0} = @{1} ",filedName,filedName);
			
			if (connectionDB == null)
			{
				throw new System.ArgumentException();
			}
			CheckFieldName(filedName);

			try
			{
				dbCommand.Transaction = transactionDB;
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = strSql;
				
				dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
				// No DbType is set here, unlike in the insert and update methods, so the provider
				// infers the parameter type from the string value.
				dbParameter.ParameterName = filedName;
				dbParameter.Value = fieldValue;
				dbCommand.Parameters.Add(dbParameter);

				// Records whether this call opened the connection, so only a connection opened
				// here is closed again. The second close in finally checks State, which covers the
				// path where execution throws without closing twice.
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openState = true;
				}
				else
				{
					openState = false;
				}

				dbCommand.ExecuteNonQuery();

				if (openState == true)
				{
					connectionDB.Close();
				}
			}
			catch (Exception)
			{
				// Rethrows the original exception with its stack trace; the finally block still
				// runs.
				throw;
			}
			finally
			{
				if (openState == true && connectionDB.State == System.Data.ConnectionState.Open)
				{
					connectionDB.Close();
				}
				
				// The command is disposed on every path; the connection is only closed, because
				// the caller owns it.
				dbCommand.Dispose();
				dbCommand = null;
			}
    	}
   
		/// <summary>
		/// Returns a new list with one CallPriority per row whose named column equals fieldValue;
		/// no match gives an empty list, not null.
		/// </summary>
		public static CallPriorityDAL LoadDataToObjectListByField(System.Data.IDbConnection connectionDB, string filedName, string fieldValue)
		{
			CallPriorityDAL dataList = new CallPriorityDAL();
			System.Data.IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			System.Data.IDbDataAdapter dbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			System.Data.IDbDataParameter dbParameter = null;
			System.Data.DataSet dataSet = new System.Data.DataSet();
			bool openState = false;
			string strSql = string.Format("SELECT * FROM CallPriority WHERE {0} = @{1} ",filedName,filedName);

			if (connectionDB == null)
			{
				throw new System.ArgumentException();
			}
			CheckFieldName(filedName);
		
			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = strSql;
				
				dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
				dbParameter.ParameterName = filedName;
				dbParameter.Value = fieldValue;
				dbCommand.Parameters.Add(dbParameter);
				
				dbDataAdapter.SelectCommand = dbCommand;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openState = true;
				}
				else
				{
					openState = false;
				}

				dbDataAdapter.Fill(dataSet);
				// Closing before mapping works because Fill has already copied every row into
				// dataSet.
				if (openState == true )
				{
					connectionDB.Close();
				}

				// Only the first table is read. A null column leaves the property at its field
				// default (0, false or an empty string), and conversions use the current thread's
				// culture.
				foreach (DataRow row in dataSet.Tables[0].Rows)
				{
					CallPriority CallPriority = new CallPriority();
					if (!row.IsNull("ObjectID"))
					{
					CallPriority.ObjectID = Convert.ToInt32(row["ObjectID"], Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("UserID"))
					{
					CallPriority.UserID = Convert.ToInt32(row["UserID"], Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("Active"))
					{
					CallPriority.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("ObjectName"))
					{
					CallPriority.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture);
					}

					// The setters above marked the object changed; clearing the flag makes a
					// freshly loaded object report HasChanged false until it is edited.
					CallPriority.AcceptChanges();
					dataList.Add(CallPriority);
				}
  			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (openState == true && connectionDB.State == System.Data.ConnectionState.Open)
				{
					connectionDB.Close();
				}
				// The DataSet can be disposed here because its rows now live in the CallPriority
				// objects.
				dataSet.Dispose();
				dataSet = null;
				dbDataAdapter = null;
				dbCommand.Dispose();
				dbCommand = null;
			}
			return dataList;
    	}
    	
		/// <summary>
		/// Runs the same query as LoadDataToObjectListByField but returns the raw DataSet with
		/// every column of the table. The caller owns the DataSet and must dispose it, which is why
		/// the finally block leaves it alone.
		/// </summary>
		public static System.Data.DataSet LoadDataToDataSetByField(System.Data.IDbConnection connectionDB, string filedName, string fieldValue)
		{
			System.Data.IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			System.Data.IDbDataAdapter dbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			System.Data.IDbDataParameter dbParameter = null;
			System.Data.DataSet dataSet = new System.Data.DataSet();
			bool openState = false;
			string strSql = string.Format("SELECT * FROM CallPriority WHERE {0} = @{1} ", filedName, filedName);

			if (connectionDB == null)
			{
				throw new System.ArgumentException();
			}
			CheckFieldName(filedName);

			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = strSql;
				
				dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
				dbParameter.ParameterName = filedName;
				dbParameter.Value = fieldValue;
				dbCommand.Parameters.Add(dbParameter);

				dbDataAdapter.SelectCommand = dbCommand;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openState = true;
				}
				else
				{
					openState = false;
				}

				dbDataAdapter.Fill(dataSet);

				if (openState == true)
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
				if (openState == true && connectionDB.State == System.Data.ConnectionState.Open)
				{
					connectionDB.Close();
				}
				dbDataAdapter = null;
				dbCommand.Dispose();
				dbCommand = null;
					
			}

			return dataSet;

		}

	 	/// <summary>
	 	/// Loads every row, mapped the same way as in LoadDataToObjectListByField; an empty table
	 	/// gives an empty list. No name reaches the SQL, so there is no CheckFieldName call.
	 	/// </summary>
	 	public static CallPriorityDAL LoadDataToObjectListAll(System.Data.IDbConnection connectionDB)
		{
			CallPriorityDAL dataList = new CallPriorityDAL();
			System.Data.IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			System.Data.IDbDataAdapter dbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			System.Data.DataSet dataSet = new System.Data.DataSet();
			bool openState = false;
			string strSql = "SELECT * FROM CallPriority ";

			if (connectionDB == null)
			{
				throw new System.ArgumentException();
			}
		
			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = strSql;
				dbDataAdapter.SelectCommand = dbCommand;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openState = true;
				}
				else
				{
					openState = false;
				}

				dbDataAdapter.Fill(dataSet);
				if (openState == true )
				{
					connectionDB.Close();
				}

				foreach (DataRow row in dataSet.Tables[0].Rows)
				{
					CallPriority CallPriority = new CallPriority();
					if (!row.IsNull("ObjectID"))
					{
					CallPriority.ObjectID = Convert.ToInt32(row["ObjectID"], Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("UserID"))
					{
					CallPriority.UserID = Convert.ToInt32(row["UserID"], Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("Active"))
					{
					CallPriority.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("ObjectName"))
					{
					CallPriority.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture);
					}

					CallPriority.AcceptChanges();
					dataList.Add(CallPriority);
				}
  			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (openState == true && connectionDB.State == System.Data.ConnectionState.Open)
				{
					connectionDB.Close();
				}
				dataSet.Dispose();
				dataSet = null;
				dbDataAdapter = null;
				dbCommand.Dispose();
				dbCommand = null;
			}
			return dataList;
    	} 
    	
		/// <summary>
		/// Returns all rows unmapped in the first table of a DataSet that the caller must dispose.
		/// </summary>
		public static System.Data.DataSet LoadDataToDataSetAll(System.Data.IDbConnection connectionDB)
		{
			System.Data.IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			System.Data.IDbDataAdapter dbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			System.Data.DataSet dataSet = new System.Data.DataSet();
			bool openState = false;
			string strSql = "SELECT * FROM CallPriority ";

			if (connectionDB == null)
			{
				throw new System.ArgumentException();
			}
		
			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = strSql;
				dbDataAdapter.SelectCommand = dbCommand;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openState = true;
				}
				else
				{
					openState = false;
				}

				dbDataAdapter.Fill(dataSet);
				if (openState == true )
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
				if (openState == true && connectionDB.State == System.Data.ConnectionState.Open)
				{
					connectionDB.Close();
				}
				dbDataAdapter = null;
				dbCommand.Dispose();
				dbCommand = null;

			}
			return dataSet;
    	}
    	
    	/// <summary>
    	/// Inserts every item as a new row, whatever its HasChanged value, with one ExecuteNonQuery
    	/// per item on a single reused command, and leaves the items' flags as they were. An empty
    	/// list still opens and closes the connection but runs no insert.
    	/// </summary>
    	public static void InsertToDataStore(System.Data.IDbConnection connectionDB, System.Data.IDbTransaction transactionDB, CallPriorityDAL dataList)
		{
			System.Data.IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			System.Data.IDbDataParameter dbParameter = null;
			bool openState = false;
			string strSql = string.Empty;

			if (connectionDB == null)
			{
				throw new System.ArgumentException();
			}

			try
			{
				strSql = "INSERT INTO CallPriority ( " + "ObjectID" + " , " + "UserID" + " , " + "Active" + " , " + "ObjectName" +" ) " + "VALUES( " + "@ObjectID" + " , " + "@UserID" + " , " + "@Active" + " , " + "@ObjectName" +" ) ";
				dbCommand.Transaction = transactionDB;
				dbCommand.CommandText = strSql;
				dbCommand.Connection = connectionDB;
				
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openState = true;
				}
				else
				{
					openState = false;
				}

				// The loop stops at the first failing item; rows already sent stay unless the
				// caller rolls back transactionDB.
				foreach (CallPriority _CallPriority in dataList)
				{
					// Clearing is needed because the command is reused; without it the second item
					// would add a second @ObjectID, @UserID, @Active and @ObjectName.
					dbCommand.Parameters.Clear();
					dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbParameter.DbType = DbType.Int64;
				
							
					dbParameter.ParameterName = "@" + "ObjectID" + "";
					dbParameter.Value = _CallPriority.ObjectID;
					dbCommand.Parameters.Add(dbParameter);
					dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbParameter.DbType = DbType.Int32;
				
							
					dbParameter.ParameterName = "@" + "UserID" + "";
					dbParameter.Value = _CallPriority.UserID;
					dbCommand.Parameters.Add(dbParameter);
					dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbParameter.DbType = DbType.Boolean;
				
							
					dbParameter.ParameterName = "@" + "Active" + "";
					dbParameter.Value = _CallPriority.Active;
					dbCommand.Parameters.Add(dbParameter);
					dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbParameter.DbType = DbType.String;
				
							
					dbParameter.ParameterName = "@" + "ObjectName" + "";
					dbParameter.Value = _CallPriority.ObjectName;
					dbCommand.Parameters.Add(dbParameter);

					dbCommand.ExecuteNonQuery();
				}

				if (openState == true)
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
				if (openState == true && connectionDB.State == System.Data.ConnectionState.Open)
				{
					connectionDB.Close();
				}
				dbCommand.Dispose();
				dbCommand = null;
			}
		}
    	
		/// <summary>
		/// Updates each item's row, matching on the column named by primaryKeyName, and writes all
		/// four columns, the key column included, regardless of HasChanged. primaryKeyName must
		/// name ObjectID, UserID, Active or ObjectName, because the key parameter copies its type
		/// and value from that column's parameter.
		/// </summary>
		public static void UpdateToDataStore(System.Data.IDbConnection connectionDB, System.Data.IDbTransaction transactionDB, CallPriorityDAL dataList, string primaryKeyName)
		{
			System.Data.IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			System.Data.IDbDataParameter dbParameter = null;
			bool openState = false;
			string strSql = string.Empty;

			if (connectionDB == null)
			{
				throw new System.ArgumentException();
			}
			CheckFieldName(primaryKeyName);

			try
			{
				// For key ObjectID the tail reads WHERE ObjectID=@PrimaryKeyObjectID, a name
				// distinct from @ObjectID, so both can be bound at once.
				strSql = "UPDATE CallPriority SET " + "ObjectID" + " = " + "@ObjectID" +  " ," + "UserID" + " = " + "@UserID" +  " ," + "Active" + " = " + "@Active" +  " ," + "ObjectName" + " = " + "@ObjectName" + "  " + " WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
				dbCommand.Transaction = transactionDB;
				dbCommand.CommandText = strSql;
				dbCommand.Connection = connectionDB;
				
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openState = true;
				}
				else
				{
					openState = false;
				}

				foreach (CallPriority _CallPriority in dataList)
				{
					dbCommand.Parameters.Clear();
					dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbParameter.DbType = DbType.Int64;
				
						
					dbParameter.ParameterName = "@" + "ObjectID" + "";
					dbParameter.Value = _CallPriority.ObjectID;
					dbCommand.Parameters.Add(dbParameter);
					dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbParameter.DbType = DbType.Int32;
				
						
					dbParameter.ParameterName = "@" + "UserID" + "";
					dbParameter.Value = _CallPriority.UserID;
					dbCommand.Parameters.Add(dbParameter);
					dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbParameter.DbType = DbType.Boolean;
				
						
					dbParameter.ParameterName = "@" + "Active" + "";
					dbParameter.Value = _CallPriority.Active;
					dbCommand.Parameters.Add(dbParameter);
					dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbParameter.DbType = DbType.String;
				
						
					dbParameter.ParameterName = "@" + "ObjectName" + "";
					dbParameter.Value = _CallPriority.ObjectName;
					dbCommand.Parameters.Add(dbParameter);
					dbParameter = DALDBEngineClassFactory.getIDbDataParameter();
					// Copies from the same item's column parameter. With key ObjectID and an item
					// whose ObjectID is 7, PrimaryKeyObjectID becomes an Int64 parameter holding
					// 7. Because the key comes from the item's current value, changing the key
					// property makes the update target the row with the new key.
					dbParameter.DbType = ((System.Data.IDbDataParameter)(dbCommand.Parameters["@"+primaryKeyName])).DbType;
					dbParameter.ParameterName = "PrimaryKey" + primaryKeyName;
					dbParameter.Value = ((System.Data.IDbDataParameter)(dbCommand.Parameters["@"+primaryKeyName])).Value;
					dbCommand.Parameters.Add(dbParameter);

					dbCommand.ExecuteNonQuery();
				}

				if (openState == true)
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
				if (openState == true && connectionDB.State == System.Data.ConnectionState.Open)
				{
					connectionDB.Close();
				}
				dbCommand.Dispose();
				dbCommand = null;
			}
		}
		
		/// <summary>
		/// Serializes obj with BinaryFormatter into a byte array. A SerializationException, such as
		/// for a type not marked serializable, yields null, while other exceptions propagate; the
		/// stream is closed on every path.
		/// </summary>
		public static byte[] ObjectToByteArray(Object obj)
        {
            MemoryStream ms = new MemoryStream();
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
                ms.Close();
            }
        }
        #endregion
	}
}
