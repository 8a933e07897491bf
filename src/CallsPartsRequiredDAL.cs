namespace CallCentreManager
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Threading;
	
		/// <summary>
	/// Summary description for CallsPartsRequiredDAL
	/// </summary>
	public class CallsPartsRequiredDAL : BindingList<CallsPartsRequired>
	{
		/// <summary>
		/// get the version number
		/// </summary>
		public string Version
		{
			// This is a fixed constant, the same as the one on the record class. It is not read
			// from the assembly.
			get
			{
				return "1.0.0.0";
			}
		}

		/// <summary>
		/// the column names of the CallsPartsRequired table
		/// </summary>
		private static readonly string[] ColumnNames = new string[] { "ObjectID", "UserID", "Active", "ObjectName", "Call", "JobReferenceNumber", "PartRferenceNumber", "Qty" };

		/// <summary>
		/// check if the given field name is a column of the CallsPartsRequired table
		/// </summary>
		/// <param name="filedName">the filed name in the data source</param>
		private static void CheckFieldName(string filedName)
		{
			// The loaders, delete and update splice the field name into the SQL text as a column
			// identifier, so only names in ColumnNames may get through. Matching ignores case, so
			// "qty" passes for "Qty".
			foreach (string columnName in ColumnNames)
			{
				if (string.Equals(columnName, filedName, StringComparison.OrdinalIgnoreCase))
					return;
			}
			// No message is given. A null name also ends here, because string.Equals with a null
			// argument returns false.
			throw new ArgumentException();
		}

		/// <summary>
		/// this is the common method to delete the data in the data store according to the given file name and fiedl value
		/// </summary>
		/// <param name="connectionDB">The connection instance which connected to the data source</param>
		/// <param name="transactionDB">The transation instance which for doing transation work</param>
		/// <param name="filedName">the filed name in the data source</param>
		/// <param name="fieldValue">the filed value</param>
		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
		{

			/*
			 check if the parameters are valid
			 */
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameterDB = null;
			bool wasClosed = false;
			// The field name is used as both the column and the parameter name. Every row whose
			// column equals the value is deleted, not just the first one.
			string strSqlDB = string.Format("DELETE FROM CallsPartsRequired WHERE {0} = @{1} ", filedName, filedName);
			if (connectionDB == null)
				throw new ArgumentException();
			// This check must pass before the command executes. An unknown name throws before the
			// connection is opened.
			CheckFieldName(filedName);


			try
			{
				// The caller's transaction is attached as given. This method never commits or
				// rolls back, so that stays with the caller.
				commandDB.Transaction = transactionDB;
				commandDB.Connection = connectionDB;

				commandDB.CommandText = strSqlDB;

				parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
				parameterDB.ParameterName = filedName;
				parameterDB.Value = fieldValue;
				commandDB.Parameters.Add(parameterDB);

				// wasClosed is true only when this method opened the connection. A connection the
				// caller opened stays open afterwards, and one opened here is closed again.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
					wasClosed = false;

				commandDB.ExecuteNonQuery();

				if (wasClosed)
					connectionDB.Close();
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				// This repeats the close for the case where an exception skipped the one in the
				// try. It only affects a connection this method opened.
				if (wasClosed)
					if (connectionDB.State == ConnectionState.Open)
						connectionDB.Close();

				commandDB.Dispose();
				commandDB = null;
			}
		}

		/// <summary>
		/// this is a common method which get data list from the data store to CallsPartsRequired list by the given field name and field value
		/// please note, this method return a new CallsPartsRequiredDAL object instead of to assgin value to an existing CallsPartsRequiredDAL object
		/// </summary>
		/// <param name="connectionDB">The connection instance which connected to the data source</param>
		/// <param name="filedName">the filedname in the data source</param>
		/// <param name="fieldValue">the field value</param>
		/// <returns>a new CallsPartsRequiredDAL object</returns>
		public static CallsPartsRequiredDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
			/*
			create a new CallsPartsRequiredDAL instance
			 */
			CallsPartsRequiredDAL dataObjectList = new CallsPartsRequiredDAL();
			/*
			 check if the parameters are valid
			 */
			if (connectionDB == null)
				throw new ArgumentException();
			// filedName is spliced into the SELECT text, so it must be a known column before the
			// query runs.
			CheckFieldName(filedName);

			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameterDB = null;

			//create a data set instance
			DataSet setDB = new DataSet();
			/*
			 check if the database is close, if it is closed,
			 open it for need          
			 */
			bool wasClosed = false;

			string strSqlDB = string.Format("SELECT * FROM CallsPartsRequired WHERE {0} = @{1} ", filedName, filedName);

			try
			{

				commandDB.Connection = connectionDB;

				commandDB.CommandText = strSqlDB;

				parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
				parameterDB.ParameterName = filedName;
				parameterDB.Value = fieldValue;
				commandDB.Parameters.Add(parameterDB);


				dataAdapterDB.SelectCommand = commandDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
					wasClosed = false;


				// Fill creates the result table even when nothing matches. Tables[0] therefore
				// exists, and the method returns an empty list.
				dataAdapterDB.Fill(setDB);

				// The connection can be closed before mapping, because all rows are already held
				// in the data set.
				if (wasClosed)
					connectionDB.Close();



				foreach (DataRow rowDB in setDB.Tables[0].Rows)
				{
					CallsPartsRequired dataObjectDB = new CallsPartsRequired();
					// A NULL column is skipped, so the field keeps its default: an empty string,
					// false or 0. All conversions use the current thread's culture.
					if (!rowDB.IsNull("ObjectID"))
						dataObjectDB.ObjectID = Convert.ToString(rowDB["ObjectID"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("UserID"))
						dataObjectDB.UserID = Convert.ToString(rowDB["UserID"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("Active"))
						dataObjectDB.Active = Convert.ToBoolean(rowDB["Active"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("ObjectName"))
						dataObjectDB.ObjectName = Convert.ToString(rowDB["ObjectName"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("Call"))
						dataObjectDB.Call = Convert.ToString(rowDB["Call"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("JobReferenceNumber"))
						dataObjectDB.JobReferenceNumber = Convert.ToString(rowDB["JobReferenceNumber"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("PartRferenceNumber"))
						dataObjectDB.PartRferenceNumber = Convert.ToString(rowDB["PartRferenceNumber"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("Qty"))
						dataObjectDB.Qty = Convert.ToDecimal(rowDB["Qty"], Thread.CurrentThread.CurrentCulture);


					// The setters above marked the record changed. Clearing the flag here makes
					// each loaded record start out unchanged.
					dataObjectDB.AcceptChanges();
					//add the new CallsPartsRequired object to the object list
					dataObjectList.Add(dataObjectDB);
				}
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if (wasClosed)
					if (connectionDB.State == ConnectionState.Open)
						connectionDB.Close();

				// Only the mapped objects are returned, so the data set can be disposed here.
				setDB.Dispose();
				setDB = null;
				dataAdapterDB = null;
				commandDB.Dispose();
				commandDB = null;
			}

			return dataObjectList;

		}

		/// <summary>
		/// this is a common method which get data list from the data store to data set by the given field name and field value
		/// please note, this method return a new data set object instead of to assgin value to an existing data set object
		/// </summary>
		/// <param name="connectionDB">The connection instance which connected to the data source</param>
		/// <param name="filedName">the filedname in the data source</param>
		/// <param name="fieldValue">the field value</param>
		/// <returns>a new data set object</returns>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{

			/*
			 check if the parameters are valid
			 */
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameterDB = null;

			//create a data set instance
			DataSet setDB = new DataSet();
			/*
			 check if the database is close, if it is closed,
			 open it for need          
			 */
			bool wasClosed = false;

			// This is the same filtered SELECT as LoadDataToObjectListByField, but the raw rows
			// are returned without mapping.
			string strSqlDB = string.Format("SELECT * FROM CallsPartsRequired WHERE {0} = @{1} ", filedName, filedName);
			if (connectionDB == null)
				throw new ArgumentException();
			// This check runs before the try, so an unknown name throws without opening the
			// connection.
			CheckFieldName(filedName);

			try
			{

				commandDB.Connection = connectionDB;

				commandDB.CommandText = strSqlDB;

				parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
				parameterDB.ParameterName = filedName;
				parameterDB.Value = fieldValue;
				commandDB.Parameters.Add(parameterDB);


				dataAdapterDB.SelectCommand = commandDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
					wasClosed = false;

				dataAdapterDB.Fill(setDB);

				if (wasClosed)
					connectionDB.Close();
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if (wasClosed)
					if (connectionDB.State == ConnectionState.Open)
						connectionDB.Close();

				dataAdapterDB = null;
				commandDB.Dispose();
				commandDB = null;
			}

			// The data set is returned undisposed, and the caller owns it from here on.
			return setDB;
		}



		/// <summary>
		/// this is the common method which get all data from the data store and return as CallsPartsRequired object list
		/// please note, this method return a new CallsPartsRequiredDAL object instead of to assgin value to an existing CallsPartsRequiredDAL object
		/// </summary>
		/// <param name="connectionDB">The connection instance which connected to the data source</param>
		/// <returns>a new CallsPartsRequiredDAL object</returns>
		public static CallsPartsRequiredDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
			/*
			create a new CallsPartsRequiredDAL instance
			 */
			CallsPartsRequiredDAL dataObjectList = new CallsPartsRequiredDAL();
			/*
			 check if the parameters are valid
			 */
			if (connectionDB == null)
				throw new ArgumentException();

			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();

			//create a data set instance
			DataSet setDB = new DataSet();

			/*
			 check if the database is close, if it is closed,
			 open it for need          
			 */
			bool wasClosed = false;

			// This reads every row with no filter. An empty table gives an empty list.
			string strSqlDB = "SELECT * FROM CallsPartsRequired " ;

			try
			{

				commandDB.Connection = connectionDB;

				commandDB.CommandText = strSqlDB;

				dataAdapterDB.SelectCommand = commandDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
					wasClosed = false;


				dataAdapterDB.Fill(setDB);

				if (wasClosed)
					connectionDB.Close();


				// This mapping must stay in step with the one in LoadDataToObjectListByField. A
				// column added to one needs adding to the other as well.
				foreach (DataRow rowDB in setDB.Tables[0].Rows)
				{
					CallsPartsRequired dataObjectDB = new CallsPartsRequired();
					if (!rowDB.IsNull("ObjectID"))
						dataObjectDB.ObjectID = Convert.ToString(rowDB["ObjectID"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("UserID"))
						dataObjectDB.UserID = Convert.ToString(rowDB["UserID"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("Active"))
						dataObjectDB.Active = Convert.ToBoolean(rowDB["Active"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("ObjectName"))
						dataObjectDB.ObjectName = Convert.ToString(rowDB["ObjectName"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("Call"))
						dataObjectDB.Call = Convert.ToString(rowDB["Call"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("JobReferenceNumber"))
						dataObjectDB.JobReferenceNumber = Convert.ToString(rowDB["JobReferenceNumber"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("PartRferenceNumber"))
						dataObjectDB.PartRferenceNumber = Convert.ToString(rowDB["PartRferenceNumber"], Thread.CurrentThread.CurrentCulture);

					if (!rowDB.IsNull("Qty"))
						dataObjectDB.Qty = Convert.ToDecimal(rowDB["Qty"], Thread.CurrentThread.CurrentCulture);


					dataObjectDB.AcceptChanges();
					//add the new CallsPartsRequired object to the object list
					dataObjectList.Add(dataObjectDB);
				}
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if (wasClosed)
					if (connectionDB.State == ConnectionState.Open)
						connectionDB.Close();

				setDB.Dispose();
				setDB = null;
				dataAdapterDB = null;
				commandDB.Dispose();
				commandDB = null;
			}

			return dataObjectList;
		}


		/// <summary>
		///this is the common method which get all data from the data store and return as data set object
		/// please note, this method return a new data set object instead of to assgin value to an existing data set object
		/// </summary>
		/// <param name="connectionDB">The connection instance which connected to the data source</param>
		/// <returns>return a new data set object</returns>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
			/*
			 check if the parameters are valid
			 */
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			//create a data set instance
			DataSet setDB = new DataSet();

			/*
			 check if the database is close, if it is closed,
			 open it for need          
			 */
			bool wasClosed = false;

			// This reads every row with no filter and returns the raw data set.
			string strSqlDB = "SELECT * FROM CallsPartsRequired " ;

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{

				commandDB.Connection = connectionDB;

				commandDB.CommandText = strSqlDB;

				dataAdapterDB.SelectCommand = commandDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
					wasClosed = false;

				dataAdapterDB.Fill(setDB);

				if (wasClosed)
					connectionDB.Close();
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if (wasClosed)
					if (connectionDB.State == ConnectionState.Open)
						connectionDB.Close();

				dataAdapterDB = null;
				commandDB.Dispose();
				commandDB = null;
			}

			// The data set is returned undisposed, and the caller owns it from here on.
			return setDB;
		}



		/// <summary>
		/// this method adds a new CallsPartsRequired object to data source
		/// </summary>
		/// <param name="connectionDB">The connection instance which connected to the data source</param>
		/// <param name="transactionDB">The transation instance which for doing transation work</param>
		/// <param name="dataList">The CallsPartsRequired object list that need add to the data source</param>
		public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, CallsPartsRequiredDAL dataList)
		{
			//a parameter instance which in the database operation
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameterDB = null;

			/*
			 check if the database is close, if it is closed,
			 open it for need          
			 */
			bool wasClosed = false;

			/*
			 the sqlstatement which will operate the database
			 */
			string strSqlDB = string.Empty;

			/*
			 check if the parameters are valid
			 */
			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				//make sqlstatement
				strSqlDB = "INSERT INTO CallsPartsRequired ( ObjectID , UserID , Active , ObjectName , Call , JobReferenceNumber , PartRferenceNumber , Qty ) "
						+ "VALUES( @ObjectID , @UserID , @Active , @ObjectName , @Call , @JobReferenceNumber , @PartRferenceNumber , @Qty ) ";

				// The caller's transaction is used as given. This method never commits or rolls
				// back.
				commandDB.Transaction = transactionDB;
				commandDB.CommandText = strSqlDB;
				commandDB.Connection = connectionDB;



				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
					wasClosed = false;
				// Every object in the list is inserted, whatever its HasChanged flag says. An
				// empty list opens and closes the connection and runs nothing.
				foreach (CallsPartsRequired dataObject in dataList)
				{
					// One command is reused for all objects. Clearing the parameters per object
					// stops the previous row's values from piling up under the same names.
					commandDB.Parameters.Clear();

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@ObjectID";
					parameterDB.Value = dataObject.ObjectID;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@UserID";
					parameterDB.Value = dataObject.UserID;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.Boolean;
					parameterDB.ParameterName = "@Active";
					parameterDB.Value = dataObject.Active;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@ObjectName";
					parameterDB.Value = dataObject.ObjectName;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@Call";
					parameterDB.Value = dataObject.Call;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@JobReferenceNumber";
					parameterDB.Value = dataObject.JobReferenceNumber;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@PartRferenceNumber";
					parameterDB.Value = dataObject.PartRferenceNumber;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.Decimal;
					parameterDB.ParameterName = "@Qty";
					parameterDB.Value = dataObject.Qty;
					commandDB.Parameters.Add(parameterDB);

					// Each object is one INSERT. If a later row fails, earlier rows stay written
					// unless the caller rolls back its transaction. The HasChanged flags are never
					// cleared here.
					commandDB.ExecuteNonQuery();
				}

				if (wasClosed)
					connectionDB.Close();
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if (wasClosed)
					if (connectionDB.State == ConnectionState.Open)
						connectionDB.Close();

				commandDB.Dispose();
				commandDB = null;
			}
		}


		/// <summary>
		/// this method updates the data in the data source
		/// </summary>
		/// <param name="connectionDB">The connection instance which connected to the data source</param>
		/// <param name="transactionDB">The transation instance which for doing transation work</param>
		/// <param name="dataList">The CallsPartsRequired object list that need add to the data source</param>
		/// <param name="primaryKeyName">the primary key, which will be used by the where condition</param>
		public static void UpdateToDataStore(IDbConnection connectionDB,
												IDbTransaction transactionDB,
												CallsPartsRequiredDAL dataList, string primaryKeyName)
		{
			//a parameter instance which in the database operation
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameterDB = null;


			/*
			 check if the database is close, if it is closed,
			 open it for need          
			 */
			bool wasClosed = false;

			/*
			 the sqlstatement which will operate the database
			 */
			string strSqlDB = string.Empty;

			/*
			 check if the parameters are valid
			 */
			if (connectionDB == null)
				throw new ArgumentException();
			// primaryKeyName is spliced into the WHERE text, so it must be one of the known
			// columns.
			CheckFieldName(primaryKeyName);

			try
			{
				//update sqlstatement
				strSqlDB = "UPDATE CallsPartsRequired SET ObjectID = @ObjectID "
						+ ",UserID = @UserID "
						+ ",Active = @Active "
						+ ",ObjectName = @ObjectName "
						+ ",Call = @Call "
						+ ",JobReferenceNumber = @JobReferenceNumber "
						+ ",PartRferenceNumber = @PartRferenceNumber "
						+ ",Qty = @Qty "
						+ "  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;

				commandDB.Transaction = transactionDB;
				commandDB.CommandText = strSqlDB;
				commandDB.Connection = connectionDB;


				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
					wasClosed = false;


				// Every object is written, changed or not, and its HasChanged flag is left as it
				// was.
				foreach (CallsPartsRequired dataObject in dataList)
				{
					// Clearing per object stops the parameters from the previous row, including
					// its key copy, from carrying over.
					commandDB.Parameters.Clear();

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@ObjectID";
					parameterDB.Value = dataObject.ObjectID;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@UserID";
					parameterDB.Value = dataObject.UserID;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.Boolean;
					parameterDB.ParameterName = "@Active";
					parameterDB.Value = dataObject.Active;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@ObjectName";
					parameterDB.Value = dataObject.ObjectName;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@Call";
					parameterDB.Value = dataObject.Call;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@JobReferenceNumber";
					parameterDB.Value = dataObject.JobReferenceNumber;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@PartRferenceNumber";
					parameterDB.Value = dataObject.PartRferenceNumber;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.Decimal;
					parameterDB.ParameterName = "@Qty";
					parameterDB.Value = dataObject.Qty;
					commandDB.Parameters.Add(parameterDB);

					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					// The key parameter copies its type and value from the object's own parameter
					// for that column. The row is found by the value the object holds now. For
					// example, with "ObjectID", an object whose ObjectID was set to a new value
					// matches rows with that new value, not the row it was loaded from.
					parameterDB.DbType = ((IDbDataParameter)commandDB.Parameters["@" + primaryKeyName]).DbType;
					parameterDB.ParameterName = "PrimaryKey" + primaryKeyName;
					parameterDB.Value = ((IDbDataParameter)commandDB.Parameters["@" + primaryKeyName]).Value;
					commandDB.Parameters.Add(parameterDB);


					// If a row fails part way through, earlier updates stay unless the caller
					// rolls back its transaction.
					commandDB.ExecuteNonQuery();
				}

				if (wasClosed)
					connectionDB.Close();
			}
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if (wasClosed)
					if (connectionDB.State == ConnectionState.Open)
						connectionDB.Close();
				commandDB.Dispose();
				commandDB = null;
			}
		}

		/// <summary>
		/// this method convert an object to byte array
		/// </summary>
		/// <param name="obj">an object need to convert</param>
		/// <returns>byte array</returns>
		public static byte[] ObjectToByteArray(Object obj)
		{
			MemoryStream ms = new MemoryStream();
			
			BinaryFormatter formatter = new BinaryFormatter();
			
			try
			{
				// If the object graph cannot be serialized, this returns null instead of throwing.
				// Other exceptions still propagate.
				formatter.Serialize(ms, obj);
				return ms.ToArray();
			}
			catch (System.Runtime.Serialization.SerializationException)
			{
				return null;
			}
			finally
			{
				// The stream is closed whether serialization succeeds or fails.
				ms.Close();
			}
		}

	}
}
