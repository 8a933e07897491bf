/*
 * Reads, deletes, inserts and updates rows of the JobTimeBand table through provider-neutral
 * ADO.NET interfaces, taking its commands, adapters and parameters from DALDBEngineClassFactory.
 * The class is itself a BindingList of JobTimeBand. The object-list loaders return it filled from
 * the four columns ObjectID, UserID, Active and ObjectName, and the insert and update methods take
 * it back as input. Every database method opens the supplied connection only when it is not
 * already open and closes only a connection it opened itself, so a caller can keep one open
 * connection and transaction across several calls. Column names passed in as text are checked by
 * CheckFieldName before any command runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

using CallCentreManager;

namespace CallCentreManager
{
	/// <summary>
	/// Class: JobTimeBandDAL
	/// Version: 1.0.0.0
	/// </summary>
	public class JobTimeBandDAL : System.ComponentModel.BindingList<JobTimeBand>
	{
		#region Variables Declaration

		/// <summary>
		/// Fixed version text for this data-access class; it reads no instance state.
		/// </summary>
		public string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		#endregion

		#region My Constructor

		public JobTimeBandDAL()
		{
		}

		#endregion

		#region StaticMethod

		/// <summary>
		/// Throws ArgumentException when any character is not a letter, digit or underscore, since
		/// the name is spliced into SQL text rather than bound as a value. Null or empty names
		/// return without error. For example, "Active" and "User_ID" pass, while "UserID; --"
		/// throws.
		/// </summary>
		private static void CheckFieldName(string fieldName)
		{
			if (string.IsNullOrEmpty(fieldName))
				return;

			foreach (char c in fieldName)
			{
				if (!char.IsLetterOrDigit(c) && c != '_')
					throw new ArgumentException("Invalid field name.");
			}
		}

		/// <summary>
		/// Deletes every JobTimeBand row whose named column equals fieldValue, running under
		/// transactionDB. The command text is formatted before validation, but nothing executes
		/// until CheckFieldName has passed inside the try block.
		/// </summary>
		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
		{
			IDbCommand objCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter objPara = null;
			bool connectionOpenned = false;
  
			// The field name fills both the column and the placeholder, e.g. "Active" gives
			// "DELETE FROM JobTimeBand WHERE Active = @Active".
			string strSQL = string.Format("DELETE FROM JobTimeBand WHERE {0} = @{1} ",filedName ,filedName);

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				CheckFieldName(filedName);

				objCommand.Transaction = transactionDB;
				objCommand.Connection = connectionDB;
				objCommand.CommandText = strSQL;
				
				objPara = DALDBEngineClassFactory.getIDbDataParameter();
				objPara.ParameterName = filedName;
				objPara.Value = fieldValue;
				objCommand.Parameters.Add(objPara);

				// connectionOpenned records whether this call did the opening; a connection the
				// caller already opened, such as one carrying transactionDB, is left open
				// afterwards.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpenned = true;
				}
				else 
				{
					connectionOpenned = false;
				}

				objCommand.ExecuteNonQuery();
			
				// Closed here on success; the finally block repeats the check so an exception from
				// ExecuteNonQuery still closes a connection opened by this call.
				if (connectionOpenned)
					connectionDB.Close();
			}
			catch (Exception)
			{
				// Rethrows unchanged, keeping the original stack trace; all cleanup happens in the
				// finally block.
				throw;
			}
			finally
			{
				if (connectionOpenned && connectionDB.State == ConnectionState.Open)
					connectionDB.Close(); 

				// The command is disposed on every path that reaches the try block; the connection
				// is not, since it belongs to the caller.
				objCommand.Dispose();
				objCommand = null;
			}
		}

		/// <summary>
		/// Runs a parameterised SELECT on one column and maps each returned row to a new
		/// JobTimeBand in a fresh list. If no row matches, an empty list is returned.
		/// </summary>
		public static JobTimeBandDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
			JobTimeBandDAL list = new JobTimeBandDAL();
			IDbCommand objCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter objIDbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter objPara = null;
			DataSet objDataSet = new DataSet();
			bool connectionOpenned = false;
  
			string strSQL = string.Format("SELECT * FROM JobTimeBand WHERE {0} = @{1} ",filedName ,filedName);

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				CheckFieldName(filedName);

				objCommand.Connection = connectionDB;
				objCommand.CommandText = strSQL;
				
				objPara = DALDBEngineClassFactory.getIDbDataParameter();
				objPara.ParameterName = filedName;
				objPara.Value = fieldValue;
				objCommand.Parameters.Add(objPara);

				objIDbDataAdapter.SelectCommand = objCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpenned = true;
				}
				else 
				{
					connectionOpenned = false;
				}

				// Fill loads the whole result into memory, so the connection can be closed before
				// the rows are mapped.
				objIDbDataAdapter.Fill(objDataSet);
			
				if (connectionOpenned)
					connectionDB.Close();

				// Tables[0] holds the single result set of the SELECT.
				foreach (DataRow objRow in objDataSet.Tables[0].Rows)
				{
					JobTimeBand t = new JobTimeBand();
					// Each column is copied only when it is not DBNull; a null column leaves the
					// property as a new JobTimeBand has it. Conversions use the current thread
					// culture.
					if (!objRow.IsNull("ObjectID")) t.ObjectID = Convert.ToInt32(objRow["ObjectID"], Thread.CurrentThread.CurrentCulture);
					if (!objRow.IsNull("UserID")) t.UserID = Convert.ToString(objRow["UserID"], Thread.CurrentThread.CurrentCulture);
					if (!objRow.IsNull("Active")) t.Active = Convert.ToBoolean(objRow["Active"], Thread.CurrentThread.CurrentCulture);
					if (!objRow.IsNull("ObjectName")) t.ObjectName = Convert.ToString(objRow["ObjectName"], Thread.CurrentThread.CurrentCulture);
	
					// Called after every assignment above, so those assignments are the ones it
					// accepts.
					t.AcceptChanges();

					list.Add(t);
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpenned && connectionDB.State == ConnectionState.Open)
					connectionDB.Close(); 

				// The DataSet is only an intermediate here and is disposed once its rows are
				// copied; the adapter is just released.
				objDataSet.Dispose();
				objDataSet = null;
				objIDbDataAdapter = null;
				objCommand.Dispose();
				objCommand = null;

			}

			return list;
		}

		/// <summary>
		/// Runs the same query as LoadDataToObjectListByField but returns the filled DataSet
		/// itself. The caller then owns it, which is why it is not disposed here.
		/// </summary>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
			IDbCommand objCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter objIDbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter objPara = null;
			DataSet objDataSet = new DataSet();
			bool connectionOpenned = false;
  
			string strSQL = string.Format("SELECT * FROM JobTimeBand WHERE {0} = @{1} ",filedName ,filedName);

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				CheckFieldName(filedName);

				objCommand.Connection = connectionDB;
				objCommand.CommandText = strSQL;
				
				objPara = DALDBEngineClassFactory.getIDbDataParameter();
				objPara.ParameterName = filedName;
				objPara.Value = fieldValue;
				objCommand.Parameters.Add(objPara);

				objIDbDataAdapter.SelectCommand = objCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpenned = true;
				}
				else 
				{
					connectionOpenned = false;
				}

				objIDbDataAdapter.Fill(objDataSet);
			
				if (connectionOpenned)
					connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpenned && connectionDB.State == ConnectionState.Open)
					connectionDB.Close(); 

				objIDbDataAdapter = null;
				objCommand.Dispose();
				objCommand = null;
			}

			return objDataSet;
		}

		/// <summary>
		/// Loads every JobTimeBand row with no filter and maps the columns as the by-field loader
		/// does. No CheckFieldName call is needed because no name comes from input.
		/// </summary>
		public static JobTimeBandDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{

			JobTimeBandDAL list = new JobTimeBandDAL();
			IDbCommand objCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter objIDbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet objDataSet = new DataSet();
			bool connectionOpenned = false;
  
			string strSQL = "SELECT * FROM JobTimeBand ";

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				objCommand.Connection = connectionDB;
				objCommand.CommandText = strSQL;
				
				objIDbDataAdapter.SelectCommand = objCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpenned = true;
				}
				else 
				{
					connectionOpenned = false;
				}

				objIDbDataAdapter.Fill(objDataSet);
			
				if (connectionOpenned)
					connectionDB.Close();

				foreach (DataRow objRow in objDataSet.Tables[0].Rows)
				{
					JobTimeBand t = new JobTimeBand();
					if (!objRow.IsNull("ObjectID")) t.ObjectID = Convert.ToInt32(objRow["ObjectID"], Thread.CurrentThread.CurrentCulture);
					if (!objRow.IsNull("UserID")) t.UserID = Convert.ToString(objRow["UserID"], Thread.CurrentThread.CurrentCulture);
					if (!objRow.IsNull("Active")) t.Active = Convert.ToBoolean(objRow["Active"], Thread.CurrentThread.CurrentCulture);
					if (!objRow.IsNull("ObjectName")) t.ObjectName = Convert.ToString(objRow["ObjectName"], Thread.CurrentThread.CurrentCulture);
	
					t.AcceptChanges();

					list.Add(t);
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpenned && connectionDB.State == ConnectionState.Open)
					connectionDB.Close(); 

				objDataSet.Dispose();
				objDataSet = null;
				objIDbDataAdapter = null;
				objCommand.Dispose();
				objCommand = null;

			}

			return list;
		}

		/// <summary>
		/// Returns every JobTimeBand row as a DataSet that the caller owns and must dispose.
		/// </summary>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
			IDbCommand objCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter objIDbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet objDataSet = new DataSet();
			bool connectionOpenned = false;
  
			string strSQL = "SELECT * FROM JobTimeBand ";

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				objCommand.Connection = connectionDB;
				objCommand.CommandText = strSQL;
				
				objIDbDataAdapter.SelectCommand = objCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpenned = true;
				}
				else 
				{
					connectionOpenned = false;
				}

				objIDbDataAdapter.Fill(objDataSet);
			
				if (connectionOpenned)
					connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpenned && connectionDB.State == ConnectionState.Open)
					connectionDB.Close(); 

				objIDbDataAdapter = null;
				objCommand.Dispose();
				objCommand = null;
			}

			return objDataSet;
		}

		/// <summary>
		/// Inserts one row per item of dataList, executing the same command once per item under
		/// transactionDB. If an execute fails, rows already sent stay unless the caller rolls back
		/// its transaction. An empty list executes nothing, and a null list throws from the
		/// foreach.
		/// </summary>
		public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, JobTimeBandDAL dataList)
		{
			IDbCommand objCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter objPara = null;
			bool connectionOpenned = false;
			string strSQL = string.Empty;

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				// Column names are fixed text here, so no CheckFieldName call is needed.
				strSQL = "INSERT INTO JobTimeBand ( ObjectID , UserID , Active , ObjectName ) " 
						+ "VALUES( @ObjectID , @UserID , @Active , @ObjectName ) ";

				objCommand.Transaction = transactionDB;
				objCommand.CommandText = strSQL;
				objCommand.Connection = connectionDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpenned = true;
				}
				else 
				{
					connectionOpenned = false;
				}

				foreach(JobTimeBand t in dataList)
				{
					// Parameters are cleared and rebuilt for each item so the previous item's
					// values never carry over.
					objCommand.Parameters.Clear();
					objPara = DALDBEngineClassFactory.getIDbDataParameter();
					objPara.DbType = DbType.Int64;
					objPara.ParameterName = "@ObjectID";
					objPara.Value = t.ObjectID;
					objCommand.Parameters.Add(objPara);
					objPara = DALDBEngineClassFactory.getIDbDataParameter();
					objPara.DbType = DbType.String;
					objPara.ParameterName = "@UserID";
					objPara.Value = t.UserID;
					objCommand.Parameters.Add(objPara);
					objPara = DALDBEngineClassFactory.getIDbDataParameter();
					objPara.DbType = DbType.Boolean;
					objPara.ParameterName = "@Active";
					objPara.Value = t.Active;
					objCommand.Parameters.Add(objPara);
					objPara = DALDBEngineClassFactory.getIDbDataParameter();
					objPara.DbType = DbType.String;
					objPara.ParameterName = "@ObjectName";
					objPara.Value = t.ObjectName;
					objCommand.Parameters.Add(objPara);
					objCommand.ExecuteNonQuery();
				}
			
				if (connectionOpenned)
					connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpenned && connectionDB.State == ConnectionState.Open)
					connectionDB.Close(); 
				
				objCommand.Dispose();
				objCommand = null;
			}
		}

		/// <summary>
		/// Updates each item of dataList by the key column named in primaryKeyName, writing all
		/// four columns every time. The key value comes from the item's own value of that column:
		/// with "ObjectID", an item whose ObjectID is 7 updates the row WHERE ObjectID = 7.
		/// primaryKeyName must therefore name one of the four columns bound below for the lookup to
		/// find a parameter.
		/// </summary>
		public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, JobTimeBandDAL dataList, string primaryKeyName)
		{
			IDbCommand objCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter objPara = null;
			bool connectionOpenned = false;
			string strSQL = string.Empty;

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				CheckFieldName(primaryKeyName);

				// With "ObjectID" the tail reads "WHERE ObjectID=@PrimaryKeyObjectID", a
				// placeholder distinct from @ObjectID, so the SET and WHERE values are bound
				// separately.
				strSQL = "UPDATE JobTimeBand SET "
						+ "ObjectID = @ObjectID ,"
						+ "UserID = @UserID ,"
						+ "Active = @Active ,"
						+ "ObjectName = @ObjectName " 
						+ "  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;

				objCommand.Transaction = transactionDB;
				objCommand.CommandText = strSQL;
				objCommand.Connection = connectionDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpenned = true;
				}
				else 
				{
					connectionOpenned = false;
				}

				foreach(JobTimeBand t in dataList)
				{
					objCommand.Parameters.Clear();
					objPara = DALDBEngineClassFactory.getIDbDataParameter();
					objPara.DbType = DbType.Int64;
					objPara.ParameterName = "@ObjectID";
					objPara.Value = t.ObjectID;
					objCommand.Parameters.Add(objPara);
					objPara = DALDBEngineClassFactory.getIDbDataParameter();
					objPara.DbType = DbType.String;
					objPara.ParameterName = "@UserID";
					objPara.Value = t.UserID;
					objCommand.Parameters.Add(objPara);
					objPara = DALDBEngineClassFactory.getIDbDataParameter();
					objPara.DbType = DbType.Boolean;
					objPara.ParameterName = "@Active";
					objPara.Value = t.Active;
					objCommand.Parameters.Add(objPara);
					objPara = DALDBEngineClassFactory.getIDbDataParameter();
					objPara.DbType = DbType.String;
					objPara.ParameterName = "@ObjectName";
					objPara.Value = t.ObjectName;
					objCommand.Parameters.Add(objPara);
					// The key parameter copies its type and value from the matching column
					// parameter just added, which is why it is built last.
					objPara = DALDBEngineClassFactory.getIDbDataParameter();
					objPara.DbType = ((IDbDataParameter)objCommand.Parameters["@"+ primaryKeyName]).DbType;
					objPara.ParameterName = "PrimaryKey" + primaryKeyName;
					objPara.Value = ((IDbDataParameter)objCommand.Parameters["@"+ primaryKeyName]).Value;
					objCommand.Parameters.Add(objPara);

					objCommand.ExecuteNonQuery();
				}
			
				if (connectionOpenned)
					connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpenned && connectionDB.State == ConnectionState.Open)
					connectionDB.Close(); 

				objCommand.Dispose();
				objCommand = null;
			}
		}

		/// <summary>
		/// Serialises any object with BinaryFormatter into a byte array. A SerializationException,
		/// such as for a type not marked serialisable, yields null instead, while other exceptions
		/// propagate. The stream is closed on every path.
		/// </summary>
		public static byte[] ObjectToByteArray(Object obj)
		{
			MemoryStream ms = new MemoryStream();
			BinaryFormatter bf = new BinaryFormatter();

			try
			{
				bf.Serialize(ms, obj);
				return ms.ToArray();
			}
			catch(System.Runtime.Serialization.SerializationException)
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
