using System;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Text.RegularExpressions;
using CallCentreManager;

namespace CallCentreManager
{
    /// <summary>
    /// A bindable list of CP12EventType objects that also carries the static data access for the
    /// CP12EventType table. Each method opens the connection only if it arrives closed and closes
    /// only what it opened, so a caller's open connection, and any transaction on it, stays open.
    /// </summary>
    public class CP12EventTypeDAL : System.ComponentModel.BindingList<CP12EventType>
    {
        public string Version { get { return "1.0.0.0"; } }
        /// <summary>
		/// Delete Data By Filed
		/// </summary>
		/// <param name="connectionDB">The IDbConnection to use for accessing the database data</param>
		/// <param name="transactionDB">The IDbTransaction to use for this operation</param>
		/// <param name="filedName">The field to be used to delete the data</param>
		/// <param name="fieldValue">The field value to be used to delete the data</param>
		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter dataParameter = null;
			bool isOpenFromHere = false;
			// The field name goes into the SQL text twice, as the column and as the parameter
			// name, so it must pass CheckFieldName before the command runs; only fieldValue
			// travels as a parameter. For "UserID" the text is "DELETE FROM CP12EventType WHERE
			// UserID = @UserID ". Every row whose column equals the value is deleted, not just
			// one.
			string queryString = string.Format("DELETE FROM CP12EventType WHERE {0} = @{1} ",filedName,filedName);
			// A null connection throws an ArgumentException with no message or parameter name.
			if (connectionDB == null) { throw new ArgumentException(); }
			CheckFieldName(filedName);
			try
			{
				// transactionDB may be null; when given it has to belong to connectionDB.
				cmd.Transaction = transactionDB;
				cmd.Connection = connectionDB;
				cmd.CommandText = queryString;

				dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
				dataParameter.ParameterName = filedName;
				dataParameter.Value = fieldValue;
				cmd.Parameters.Add(dataParameter);
		
				// open it only if it was closed
				if (connectionDB.State == ConnectionState.Open)
				{ isOpenFromHere = false; }
				else { connectionDB.Open(); isOpenFromHere = true; }
	
				// The affected row count is discarded, so a value that matches no row finishes
				// without error.
				cmd.ExecuteNonQuery();

				// close it since it was succesful
			    if (isOpenFromHere) connectionDB.Close();
			}
            catch (System.Exception) { throw; }
            finally 
			{
				// close it since there was an exception
				if (isOpenFromHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				cmd.Dispose();
				cmd = null;
				
			} // end of try/catch
		} // end of DeleteDataByFiled

		//---------------------------------------------------------------------
        /// <summary>
        /// Loads Data to a CP12EventTypeDAL given a DB field
        /// </summary> 
        /// <param name="connectionDB">The IDbConnection to use for accessing the database data</param>
		/// <param name="filedName">The field to be used to retrieve the data</param>
		/// <param name="fieldValue">The field value to be used to retrieve the data</param>
        public static CP12EventTypeDAL LoadDataToObjectListByField(IDbConnection connectionDB, 
               string filedName, string fieldValue)
		{
            CP12EventTypeDAL eventList = new CP12EventTypeDAL();
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter dataParameter = null;
			DataSet dsData = new DataSet();
			bool isOpenFromHere = false;
			// As in DeleteDataByFiled, the name is placed into the SQL text and must pass
			// CheckFieldName; only fieldValue is a parameter.
			string queryString = string.Format("SELECT * FROM CP12EventType WHERE {0} = @{1} ",
					filedName,filedName);
			if (connectionDB == null) { throw new ArgumentException(); }
			CheckFieldName(filedName);
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = queryString;

				dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
				dataParameter.ParameterName = filedName;
				dataParameter.Value = fieldValue;
				cmd.Parameters.Add(dataParameter);
		
				dataAdapter.SelectCommand = cmd;
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (connectionDB.State == ConnectionState.Open)
				{ isOpenFromHere = false; }
				else { connectionDB.Open(); isOpenFromHere = true; }
				dataAdapter.Fill(dsData);
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (isOpenFromHere) connectionDB.Close();
				// Fill with a SELECT creates the table even when no rows match, so Tables[0]
				// exists and the method then returns an empty list. The rows are read after the
				// connection is closed because the DataSet holds its own copy of the data.
				foreach( DataRow dr in dsData.Tables[0].Rows)
				{
                    CP12EventType  eventData = new CP12EventType ();
                    // A NULL column leaves the property at whatever default CP12EventType gives
                    // it. Values are converted with the current thread culture.
                    if (!dr.IsNull("ObjectID")) eventData.ObjectID = Convert.ToInt32(dr["ObjectID"],System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dr.IsNull("UserID")) eventData.UserID = Convert.ToString(dr["UserID"],System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dr.IsNull("Active")) eventData.Active = Convert.ToBoolean(dr["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dr.IsNull("ObjectName")) eventData.ObjectName = Convert.ToString(dr["ObjectName"],System.Threading.Thread.CurrentThread.CurrentCulture);
					// Called last, after every field is assigned, so the accepted state includes
					// the loaded values.
					eventData.AcceptChanges();
                    eventList.Add(eventData);
				} // end of foreach
			}
            catch (System.Exception) { throw; }
            finally 
			{
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (isOpenFromHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				// Dispose of all local objects and free memory
				dsData.Dispose();     dsData = null;  dataAdapter = null;			cmd.Dispose();     cmd = null;
			} // end of try/catch
			// The list is returned only when every row converted; a conversion error propagates
			// and no partial list comes back.
			return eventList;
		} // End of LoadDataToObjectListByField
		
		//---------------------------------------------------------------------
        /// <summary>
        /// Loads Data to a dataset given a db field
        /// </summary>
        /// <param name="connectionDB">The IDbConnection to use for accessing the database data</param>
		/// <param name="filedName">The field to be used to retrieve the data</param>
		/// <param name="fieldValue">The field value to be used to retrieve the data</param>
        public static System.Data.DataSet LoadDataToDataSetByField(IDbConnection connectionDB, 
               string filedName, string fieldValue)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter dataParameter = null;
			DataSet dsData = new DataSet();
			bool isOpenFromHere = false;
			// The name is placed into the SQL text and must pass CheckFieldName; only fieldValue
			// is a parameter.
			string queryString = string.Format("SELECT * FROM CP12EventType WHERE {0} = @{1} ",
					filedName,filedName);
			if (connectionDB == null) { throw new ArgumentException(); }
			CheckFieldName(filedName);
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = queryString;

				dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
				dataParameter.ParameterName = filedName;
				dataParameter.Value = fieldValue;
				cmd.Parameters.Add(dataParameter);
		
				dataAdapter.SelectCommand = cmd;
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (connectionDB.State == ConnectionState.Open)
				{ isOpenFromHere = false; }
				else { connectionDB.Open(); isOpenFromHere = true; }
				dataAdapter.Fill(dsData);
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (isOpenFromHere) connectionDB.Close();
			}
            catch (System.Exception) { throw; }
            finally 
			{
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (isOpenFromHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				// Dispose of all local objects and free memory
				dataAdapter = null;			cmd.Dispose();     cmd = null;
			} // end of try/catch
			// The DataSet is not disposed here; ownership passes to the caller.
			return dsData;
		} // End of LoadDataToDataSetByField


		//---------------------------------------------------------------------
        /// <summary>
        /// Loads Data to a CallCentreManager.CP12EventTypeDAL
        /// </summary>
        /// <param name="connectionDB">The IDbConnection to use for accessing the database data</param>
        public static CallCentreManager.CP12EventTypeDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
            CallCentreManager.CP12EventTypeDAL eventList = new CallCentreManager.CP12EventTypeDAL();
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet dsData = new DataSet();
			bool isOpenFromHere = false;
			// No WHERE clause, so every row is returned, including rows where Active is false.
			string queryString = "SELECT * FROM CP12EventType ";
			if (connectionDB == null) { throw new ArgumentException(); }
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = queryString;

				dataAdapter.SelectCommand = cmd;
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (connectionDB.State == ConnectionState.Open)
				{ isOpenFromHere = false; }
				else { connectionDB.Open(); isOpenFromHere = true; }
				dataAdapter.Fill(dsData);
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (isOpenFromHere) connectionDB.Close(); 
				foreach( DataRow dr in dsData.Tables[0].Rows)
				{
                    CallCentreManager.CP12EventType eventData = new CallCentreManager.CP12EventType();
                    if (!dr.IsNull("ObjectID")) eventData.ObjectID = Convert.ToInt32(dr["ObjectID"],System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dr.IsNull("UserID")) eventData.UserID = Convert.ToString(dr["UserID"],System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("Active")) eventData.Active = Convert.ToBoolean(dr["Active"],System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!dr.IsNull("ObjectName")) eventData.ObjectName = Convert.ToString(dr["ObjectName"],System.Threading.Thread.CurrentThread.CurrentCulture);
					eventData.AcceptChanges();
                    eventList.Add(eventData);
				} // end of foreach
			}
            catch (System.Exception) { throw; }
            finally 
			{
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (isOpenFromHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				// Dispose of all local objects and free memory
				dsData.Dispose();     dsData = null;  dataAdapter = null;			cmd.Dispose();     cmd = null;
			} // end of try/catch
			return eventList;
		}

		//---------------------------------------------------------------------
        /// <summary>
        /// Loads Data to a dataset
        /// </summary>
        /// <param name="connectionDB">The IDbConnection to use for accessing the database data</param>
        public static System.Data.DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet dsData = new DataSet();
			bool isOpenFromHere = false;
			string queryString = "SELECT * FROM CP12EventType ";
			if (connectionDB == null) { throw new ArgumentException(); }
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = queryString;

				dataAdapter.SelectCommand = cmd;
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (connectionDB.State == ConnectionState.Open)
				{ isOpenFromHere = false; }
				else { connectionDB.Open(); isOpenFromHere = true; }
				dataAdapter.Fill(dsData);
                // issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (isOpenFromHere) connectionDB.Close();
			}
            catch (System.Exception) { throw; }
            finally 
			{
				// issue with data adapter closing connectionDB dtaabase on error. Only close if it was opened in this call. 
				if (isOpenFromHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				// Dispose of all local objects and free memory
				dataAdapter = null;			cmd.Dispose();     cmd = null;
			} // end of try/catch
			// The DataSet is not disposed here; ownership passes to the caller.
			return dsData;
		}


        //---------------------------------------------------------------------
		/// <summary>
		/// This methods persists all CP12EventTypeDAL object values to the data store
		/// </summary>
		/// <param name="transactionDB">The DB Transaction</param>
		/// <param name="dataList">The CP12EventTypeDAL list holding the data</param>
		/// <param name="connectionDB">The IDbConnection to use for accessing the database data</param>
		public static void InsertToDataStore(IDbConnection connectionDB, 
				IDbTransaction transactionDB, 
				CallCentreManager.CP12EventTypeDAL dataList)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter dataParameter = null;
			bool isOpenFromHere = false;
			string queryString = string.Empty;
			if (connectionDB == null) { throw new ArgumentException(); }
			try
			{
				 queryString = "INSERT INTO CP12EventType ( ObjectID , UserID , Active , ObjectName ) VALUES( @ObjectID , @UserID , @Active , @ObjectName ) ";
				
				// transactionDB may be null; when given it has to belong to connectionDB.
				cmd.Transaction = transactionDB;
		
				cmd.CommandText = queryString;
				cmd.Connection = connectionDB;
			
				// open it only if it was closed		
				if (connectionDB.State == ConnectionState.Open)
				{ isOpenFromHere = false; }
				else { connectionDB.Open(); isOpenFromHere = true; }

                // One command serves all rows, with its parameters cleared and rebuilt for each
                // object. Each object runs as its own statement, so if one fails the earlier rows
                // stay written unless the caller rolls back transactionDB. An empty list opens and
                // closes the connection without running anything.
                foreach (CP12EventType dataObject in dataList)
                {
                    // load the data
                    cmd.Parameters.Clear();
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Set the properties of the data parameter
                    dataParameter.DbType = DbType.Int64;
                    dataParameter.ParameterName = "@ObjectID";
                    dataParameter.Value = dataObject.ObjectID;
                    // Add the data parameter to the insert command
                    cmd.Parameters.Add(dataParameter);
                    // Create a new data parameter
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Set the properties of the data parameter
                    dataParameter.DbType = DbType.String;
                    dataParameter.ParameterName = "@UserID";
                    dataParameter.Value = dataObject.UserID;
                    // Add the data parameter to the insert command
                    cmd.Parameters.Add(dataParameter);
                    // Create a new data parameter
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Set the properties of the data parameter
                    dataParameter.DbType = DbType.Boolean;
                    dataParameter.ParameterName = "@Active";
                    dataParameter.Value = dataObject.Active;
                    // Add the data parameter to the insert command
                    cmd.Parameters.Add(dataParameter);
                    // Create a new data parameter
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Set the properties of the data parameter
                    dataParameter.DbType = DbType.String;
                    dataParameter.ParameterName = "@ObjectName";
                    dataParameter.Value = dataObject.ObjectName;
                    // Add the data parameter to the insert command
                    cmd.Parameters.Add(dataParameter);

                    cmd.ExecuteNonQuery();
                } // end of load data

				// if it was opened in this method but no exception then close it
                if (isOpenFromHere) connectionDB.Close(); 
			}
            catch (System.Exception) { throw; }
            finally 
			{
				// if it was opened in this method and we have an exception then close it and Dispose objects
				if (isOpenFromHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				// Dispose of all local objects and free memory
				cmd.Dispose();     cmd = null;
				// No need for an error message as the exception gets rethrown
			} // end of try/catch
		} // End of InsertToDataStore

		//---------------------------------------------------------------------
		/// <summary>
		/// This methods updates all CP12EventTypeDAL values to the data store
		/// </summary>
		/// <param name="transactionDB">The DB Transaction</param>
		/// <param name="dataList">The CP12EventTypeDAL list holding the data</param>
		/// <param name="connectionDB">The IDbConnection to use for accessing the database data</param>
		/// <param name="primaryKeyName">The primary keys name of the table</param>
        public static void UpdateToDataStore(IDbConnection connectionDB, 
				IDbTransaction transactionDB, 
				CallCentreManager.CP12EventTypeDAL dataList, 
				string primaryKeyName)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter dataParameter = null;
			bool isOpenFromHere = false;
			string queryString = string.Empty;
			if (connectionDB == null) { throw new ArgumentException(); }
			// primaryKeyName is placed into the SQL text, so it must pass this check before the
			// command runs.
			CheckFieldName(primaryKeyName);
			try
			{
                // For primaryKeyName "ObjectID" the text ends "WHERE
                // ObjectID=@PrimaryKeyObjectID". The key gets its own parameter so the same column
                // can appear in both SET and WHERE.
                queryString = "UPDATE CP12EventType SET ObjectID = @ObjectID ,UserID = @UserID ,Active = @Active ,ObjectName = @ObjectName " + " " 
						+ " WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
                	
				cmd.Transaction = transactionDB;
		
				cmd.CommandText = queryString;
				cmd.Connection = connectionDB;
			
				// open it only if it was closed		
				if (connectionDB.State == ConnectionState.Open)
				{ isOpenFromHere = false; }
				else { connectionDB.Open(); isOpenFromHere = true; }

                // Each object is updated by its own statement; an empty list opens and closes the
                // connection without running anything.
                foreach (CP12EventType dataObject in dataList)
                {
                    // load the data
                    cmd.Parameters.Clear();
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Set the properties of the data parameter
                    dataParameter.DbType = DbType.Int64;
                    dataParameter.ParameterName = "@ObjectID";
                    dataParameter.Value = dataObject.ObjectID;
                    // Add the data parameter to the insert command
                    cmd.Parameters.Add(dataParameter);
                    // Create a new data parameter
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Set the properties of the data parameter
                    dataParameter.DbType = DbType.String;
                    dataParameter.ParameterName = "@UserID";
                    dataParameter.Value = dataObject.UserID;
                    // Add the data parameter to the insert command
                    cmd.Parameters.Add(dataParameter);
                    // Create a new data parameter
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Set the properties of the data parameter
                    dataParameter.DbType = DbType.Boolean;
                    dataParameter.ParameterName = "@Active";
                    dataParameter.Value = dataObject.Active;
                    // Add the data parameter to the insert command
                    cmd.Parameters.Add(dataParameter);
                    // Create a new data parameter
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Set the properties of the data parameter
                    dataParameter.DbType = DbType.String;
                    dataParameter.ParameterName = "@ObjectName";
                    dataParameter.Value = dataObject.ObjectName;
                    // Add the data parameter to the insert command
                    cmd.Parameters.Add(dataParameter);

                    // Create a new data parameter
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Set the properties of the data parameter
                    dataParameter.DbType = ((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).DbType;
                    dataParameter.ParameterName = "PrimaryKey" + primaryKeyName;
                    dataParameter.Value = ((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).Value;
                    // Add the data parameter to the insert command
                    cmd.Parameters.Add(dataParameter);
                    
                    // The affected row count is discarded, so an object with no matching row is
                    // passed over without error.
                    cmd.ExecuteNonQuery();
                } // end of load data
                // if it was opened in this method but no exception then close it
                if (isOpenFromHere) connectionDB.Close(); 
			}
            catch (System.Exception) { throw; }
            finally 
			{
				// if it was opened in this method and we have an exception then close it and Dispose objects
				if (isOpenFromHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				// Dispose of all local objects and free memory
				cmd.Dispose();     cmd = null;
				// No need for an error message as the exception gets rethrown
			} // end of try/catch
		} // End of UpdateToDataStore
        #region Utility Functions
        /// <summary>
        /// This function serialises an object and returns it as an array
        /// of bytes
        /// </summary>
        /// <param name="obj">The object to serialise</param>
        /// <returns>An array of bytes representing the object</returns>
        public static byte[] ObjectToByteArray(Object obj)
        {
	        MemoryStream mStream = new MemoryStream();
	        BinaryFormatter bFormatter = new BinaryFormatter();
	        try 
	        { 
		        // Types not marked as serializable raise SerializationException, which is turned
		        // into a null return; any other exception propagates.
		        bFormatter.Serialize(mStream, obj);
		        // ToArray copies the bytes out before the finally block closes the stream.
		        return mStream.ToArray();
	        }
            catch (SerializationException) { return null; } // end of catch 
	        finally 
	        { 
		        mStream.Close();
	        } // end of catch 
        } // end of ObjectToByteArray

        /// <summary>
        /// Checks that a field name is a plain column identifier before it is put into a query
        /// </summary>
        /// <param name="fieldName">The field name to check</param>
        private static void CheckFieldName(string fieldName)
        {
            // A letter or underscore followed by letters, digits or underscores: "ObjectName" and
            // "_x1" pass, while "Object Name" and "1ID" throw. Null or empty names are not tested
            // here.
            if (!string.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
            { throw new ArgumentException("Invalid field name", "fieldName"); }
        } // end of CheckFieldName
        #endregion
    }
}
