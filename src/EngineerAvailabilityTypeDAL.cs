/*
 * Reads, deletes, inserts and updates rows of the EngineerAvailabilityType table through
 * provider-neutral ADO.NET interfaces, getting every command, adapter and parameter from
 * DALDBEngineClassFactory. The class is itself a BindingList of EngineerAvailabilityType, so the
 * object-list loaders return an instance of it and the insert and update methods take one in. Each
 * data method opens the passed connection only when it is not already open, and closes it again
 * only in that case, so a caller's open connection and transaction are left as they were. Column
 * names that are spliced into SQL text first pass through CheckFieldName. ObjectToByteArray stands
 * apart and serializes any object with BinaryFormatter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Threading;

namespace CallCentreManager		//DAL
{
	/// <summary>
	/// EngineerAvailabilityType
	/// DAL class for the table: EngineerAvailabilityType
	/// </summary>
	/// <remarks>
	/// This file is generated from generation tool, please don't modify this file manually.
	/// </remarks>
	public class EngineerAvailabilityTypeDAL : BindingList<EngineerAvailabilityType>
	{
		#region Properties
		/// <summary>
		/// Constant string; no other code in this class reads it.
		/// </summary>
		public string Version
		{
			get{return "1.0.0.0";}
		}
		#endregion	//Properties
		
		/// <summary>
		/// Makes sure a field name that goes into the SQL text is a plain identifier.
		/// </summary>
		private static void CheckFieldName(string fieldName)
		{
			// A null or empty name returns without an error, so only non-empty names are checked
			// character by character.
			if (String.IsNullOrEmpty(fieldName))
				return;
			
			// Unicode letters, digits and underscore pass and anything else throws, so "Active" is
			// accepted while "dbo.Active" fails at the dot.
			foreach (char ch in fieldName)
			{
				if (!Char.IsLetterOrDigit(ch) && ch != '_')
					throw new ArgumentException("Invalid field name.", "fieldName");
			}
		}
		
		/// <summary>
		/// Delete data according to the condition 
		/// </summary>
		/// <remarks>
		/// for example:
		/// 
		/// 		//Delete the data where ID = 2
		/// 		EngineerAvailabilityTypeDAL.DeleteDataByFiled(connectionDB,transactionDB,"ID","2");
		/// 		 
		/// </remarks>
		public static void DeleteDataByFiled(IDbConnection connectionDB,
									  	  	 IDbTransaction transactionDB,
		                                  	 string filedName,
		                                  	 string fieldValue)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameterDB = null;
			
			
			// Records whether this call opened the connection, so both the normal path and the
			// finally block close only a connection this method opened.
			bool isNeedReleaseConnection = false;
			
			// Validation runs before the null-connection check, so a bad field name raises its
			// ArgumentException even when the connection is also null.
			CheckFieldName(filedName);
			// The name is used twice, as column and as placeholder: "ID" gives "DELETE FROM
			// EngineerAvailabilityType WHERE ID = @ID ". The value itself never enters the SQL
			// text.
			string strSQL = String.Format("DELETE FROM EngineerAvailabilityType WHERE {0} = @{1} ", filedName,filedName);
				

			
			if (null == connectionDB)
				throw new ArgumentException();
		
			try
			{
				
				// The transaction is assigned as given; when the caller passes one, the delete
				// runs inside it and committing or rolling back stays with the caller.
				commandDB.Transaction = transactionDB;
	            commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
			
				parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
				parameterDB.ParameterName = filedName;
				// The value goes in as the given string, for example "2" for the row with ID 2.
				parameterDB.Value = fieldValue;
				commandDB.Parameters.Add(parameterDB);
			
				
				// Opening only a closed connection lets this method run on a connection the caller
				// already holds open.
				if (connectionDB.State != ConnectionState.Open)
				{	
					connectionDB.Open();
					isNeedReleaseConnection = true;
				}
				else
					isNeedReleaseConnection = false;

				
				// Removes every matching row; zero matches is not an error, and the affected-row
				// count is discarded.
				commandDB.ExecuteNonQuery();
				
				
				// Closes early on success; the finally block repeats the check for the exception
				// path, and its State test keeps the connection from being closed twice.
				if (isNeedReleaseConnection == true) 
					connectionDB.Close();

			}
			catch (Exception)
			{
				// Rethrows the original exception unchanged, after which the finally block still
				// runs its cleanup.
				throw;
			}
			finally
			{
				if (isNeedReleaseConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				
				// The command is disposed on every path; the connection is never disposed here,
				// only closed when this call opened it.
				commandDB.Dispose();
				commandDB = null;
			}
		}
		
		/// <summary>
		/// Load data from data store to objectlist according to the field 
		/// </summary>
		/// <remarks>
		/// for example:
		/// 
		/// 		//Load the objects where ID = 1
		/// 		EngineerAvailabilityTypeDAL.LoadDataToObjectListByField(connectionDB,"ID","1")
		/// 
		/// </remarks>
		public static EngineerAvailabilityTypeDAL LoadDataToObjectListByField(IDbConnection connectionDB,
									  	  	 string filedName,
		                                  	 string fieldValue)
		{
			

			
			// Built up row by row; a query with no matching rows returns an empty list, not null.
			EngineerAvailabilityTypeDAL engAvailTypDall = new EngineerAvailabilityTypeDAL();			

			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameterDB = null;
			
			DataSet dataSetDB = new DataSet();
			
			bool isNeedReleaseConnection = false;
			
			CheckFieldName(filedName);
			// Same WHERE construction as DeleteDataByFiled, with the value bound as a parameter.
			string strSQL = String.Format("SELECT * FROM EngineerAvailabilityType WHERE {0} = @{1} ", filedName,filedName);
				
						
			if (null == connectionDB)
				throw new ArgumentException();
		
			try
			{
				commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
			
				parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
				parameterDB.ParameterName = filedName;
				parameterDB.Value = fieldValue;
				commandDB.Parameters.Add(parameterDB);
			
				// The adapter executes this command during Fill.
				dataAdapterDB.SelectCommand = commandDB;
			
				if (connectionDB.State != ConnectionState.Open)
				{	
					connectionDB.Open();
					isNeedReleaseConnection = true;
				}
				else
					isNeedReleaseConnection = false;

				

				// Fill places the result in the first table of the DataSet, which the loop below
				// reads as Tables[0].
				dataAdapterDB.Fill(dataSetDB);
				
				// The connection is released before mapping, because the loop below works only on
				// the in-memory DataSet.
				if (isNeedReleaseConnection == true) 
					connectionDB.Close();
				
				foreach (DataRow dataRowDB in dataSetDB.Tables[0].Rows)
				{

					EngineerAvailabilityType engAvailTyp = new EngineerAvailabilityType();

					// Each column is copied only when it is not DBNull, so a null column leaves
					// that property as the new object had it; conversions use the current thread
					// culture.
					if (!dataRowDB.IsNull("ObjectID"))
						engAvailTyp.ObjectID = Convert.ToInt32(dataRowDB["ObjectID"],Thread.CurrentThread.CurrentCulture);					
					if (!dataRowDB.IsNull("UserID"))
						engAvailTyp.UserID = Convert.ToString(dataRowDB["UserID"],Thread.CurrentThread.CurrentCulture);					
					if (!dataRowDB.IsNull("Active"))
						engAvailTyp.Active = Convert.ToBoolean(dataRowDB["Active"],Thread.CurrentThread.CurrentCulture);					
					if (!dataRowDB.IsNull("ObjectName"))
						engAvailTyp.ObjectName = Convert.ToString(dataRowDB["ObjectName"],Thread.CurrentThread.CurrentCulture);					
					// Runs after every column is copied, so the object enters the list in its
					// accepted state rather than as edited.
					engAvailTyp.AcceptChanges();
					engAvailTypDall.Add(engAvailTyp);

				}	// 	foreach
				
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (isNeedReleaseConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				
				// The DataSet is only a staging buffer here and is disposed; only the mapped list
				// leaves the method.
				dataSetDB.Dispose();
				dataSetDB = null;
				dataAdapterDB = null;
				commandDB.Dispose();
				commandDB = null;
			}
		
			return engAvailTypDall;			
		}
		
		/// <summary>
		/// Load data from data store to dataset according to the field 
		/// </summary>
		/// <remarks>
		/// for example:
		/// 
		/// 		//Load the objects where ID = 1
		/// 		EngineerAvailabilityTypeDAL.LoadDataToDataSetByField(connectionDB,"ID","1")
		/// 
		/// </remarks>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB,
									  	  	 string filedName,
		                                  	 string fieldValue)
		{
			
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameterDB = null;
			
			DataSet dataSetDB = new DataSet();
			
			bool isNeedReleaseConnection = false;
			
			CheckFieldName(filedName);
			// Same WHERE construction as the other by-field methods.
			string strSQL = String.Format("SELECT * FROM EngineerAvailabilityType WHERE {0} = @{1} ", filedName,filedName);
				
						
			if (null == connectionDB)
				throw new ArgumentException();
		
			try
			{
				commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
			
				parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
				parameterDB.ParameterName = filedName;
				parameterDB.Value = fieldValue;
				commandDB.Parameters.Add(parameterDB);
			
				dataAdapterDB.SelectCommand = commandDB;
			
				if (connectionDB.State != ConnectionState.Open)
				{	
					connectionDB.Open();
					isNeedReleaseConnection = true;
				}
				else
					isNeedReleaseConnection = false;

				

				// Unlike LoadDataToObjectListByField, the DataSet is not disposed here because it
				// is the return value.
				dataAdapterDB.Fill(dataSetDB);
				
				if (isNeedReleaseConnection == true) 
					connectionDB.Close();
				
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (isNeedReleaseConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				
				dataAdapterDB = null;
				commandDB.Dispose();
				commandDB = null;
			}
		
			// The caller owns the returned DataSet and its single result table.
			return dataSetDB;			
		}
		
		/// <summary>
		/// Load the all data from data store to Object dataSet 
		/// </summary>
		/// <remarks>
		/// for example:
		/// 
		/// 		//Load all the objects
		/// 		EngineerAvailabilityTypeDAL.LoadDataToObjectListAll(connectionDB)
		/// 
		/// </remarks>
		public static EngineerAvailabilityTypeDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
			

			
			// Same mapping as LoadDataToObjectListByField, but the query has no WHERE clause, so
			// every row of the table becomes an object.
			EngineerAvailabilityTypeDAL engAvailTypDall = new EngineerAvailabilityTypeDAL();			

			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			
			DataSet dataSetDB = new DataSet();
			
			bool isNeedReleaseConnection = false;
			
			// Fixed text with no caller input, so no CheckFieldName call is needed.
			string strSQL = "SELECT * FROM EngineerAvailabilityType ";
				
						
			if (null == connectionDB)
				throw new ArgumentException();
		
			try
			{
				commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
			
				dataAdapterDB.SelectCommand = commandDB;
			
				if (connectionDB.State != ConnectionState.Open)
				{	
					connectionDB.Open();
					isNeedReleaseConnection = true;
				}
				else
					isNeedReleaseConnection = false;

				

				dataAdapterDB.Fill(dataSetDB);
				
				if (isNeedReleaseConnection == true) 
					connectionDB.Close();
				
				foreach (DataRow dataRowDB in dataSetDB.Tables[0].Rows)
				{

					EngineerAvailabilityType engAvailTyp = new EngineerAvailabilityType();

					if (!dataRowDB.IsNull("ObjectID"))
						engAvailTyp.ObjectID = Convert.ToInt32(dataRowDB["ObjectID"],Thread.CurrentThread.CurrentCulture);					
					if (!dataRowDB.IsNull("UserID"))
						engAvailTyp.UserID = Convert.ToString(dataRowDB["UserID"],Thread.CurrentThread.CurrentCulture);					
					if (!dataRowDB.IsNull("Active"))
						engAvailTyp.Active = Convert.ToBoolean(dataRowDB["Active"],Thread.CurrentThread.CurrentCulture);					
					if (!dataRowDB.IsNull("ObjectName"))
						engAvailTyp.ObjectName = Convert.ToString(dataRowDB["ObjectName"],Thread.CurrentThread.CurrentCulture);					
					engAvailTyp.AcceptChanges();
					engAvailTypDall.Add(engAvailTyp);

				}	// 	foreach
				
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (isNeedReleaseConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				
				dataSetDB.Dispose();
				dataSetDB = null;
				dataAdapterDB = null;
				commandDB.Dispose();
				commandDB = null;
			}
		
			return engAvailTypDall;			
		}
		
		/// <summary>
		/// Load the all data from data store to dataset 
		/// </summary>
		/// <remarks>
		/// for example:
		/// 
		/// 		//Load all the data
		/// 		EngineerAvailabilityTypeDAL.LoadDataToDataSetAll(connectionDB)
		/// 
		/// </remarks>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
			
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			
			DataSet dataSetDB = new DataSet();
			
			bool isNeedReleaseConnection = false;
			
			// Fixed text with no caller input, so no CheckFieldName call is needed.
			string strSQL = "SELECT * FROM EngineerAvailabilityType ";
				
						
			if (null == connectionDB)
				throw new ArgumentException();
		
			try
			{
				commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
			
				dataAdapterDB.SelectCommand = commandDB;
			
				if (connectionDB.State != ConnectionState.Open)
				{	
					connectionDB.Open();
					isNeedReleaseConnection = true;
				}
				else
					isNeedReleaseConnection = false;

				

				dataAdapterDB.Fill(dataSetDB);
				
				if (isNeedReleaseConnection == true) 
					connectionDB.Close();
				
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (isNeedReleaseConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				
				dataAdapterDB = null;
				commandDB.Dispose();
				commandDB = null;
			}
		
			// Returned undisposed; the caller owns it.
			return dataSetDB;			
		}

		/// <summary>
		/// Insert data to data store method.
		/// </summary>
		/// <remarks>
		/// for example:
		/// 
		/// 		//Insert the data of the list
		/// 		EngineerAvailabilityTypeDAL.InsertToDataStore(connectionDB,transactionDB,engAvailTypDAL);
		/// 		 
		/// </remarks>
		public static void InsertToDataStore(IDbConnection connectionDB,
									  	  	 IDbTransaction transactionDB,
		                                  	 EngineerAvailabilityTypeDAL dataList)
		{
			
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameterDB = null;
			bool isNeedReleaseConnection = false;
			
			string strSQL = string.Empty;
			

			if (null == connectionDB)
				throw new ArgumentException();
		
			try
			{
				
				// The four column names and placeholders here must match the four parameters added
				// per row below; ObjectID is supplied from the object rather than left to the
				// table.
				strSQL = "INSERT INTO EngineerAvailabilityType ( " 														
							+ " ObjectID , " 									
							+ " UserID , " 									
							+ " Active , " 									
							+ " ObjectName " 									
							+ " ) VALUES(" 									
							+ " @ObjectID , " 								
							+ " @UserID , " 								
							+ " @Active , " 								
							+ " @ObjectName " 								
							+ " ) ";
				
				// An optional caller transaction lets all rows of the list commit or roll back
				// together.
				commandDB.Transaction = transactionDB;
				commandDB.CommandText = strSQL;
	            commandDB.Connection = connectionDB;
				
				// The connection is opened once for the whole list, not once per row.
				if (connectionDB.State != ConnectionState.Open)
				{	
					connectionDB.Open();
					isNeedReleaseConnection = true;
				}
				else
					isNeedReleaseConnection = false;
			

				// One INSERT per item in list order; an empty list executes nothing. If a row
				// fails, rows already inserted are not undone by this method.
				foreach (EngineerAvailabilityType engAvailTyp in dataList)
				{
					
					// The one command is reused for every row, so the previous row's parameters
					// are cleared before this row's four are added; without this, each name would
					// be added again.
					commandDB.Parameters.Clear();
					
					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					// ObjectID is sent as Int64, UserID and ObjectName as String, Active as
					// Boolean.
					parameterDB.DbType = DbType.Int64;
					parameterDB.ParameterName = "@ObjectID";
					parameterDB.Value = engAvailTyp.ObjectID;
					commandDB.Parameters.Add(parameterDB);				
					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@UserID";
					parameterDB.Value = engAvailTyp.UserID;
					commandDB.Parameters.Add(parameterDB);				
					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.Boolean;
					parameterDB.ParameterName = "@Active";
					parameterDB.Value = engAvailTyp.Active;
					commandDB.Parameters.Add(parameterDB);				
					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@ObjectName";
					parameterDB.Value = engAvailTyp.ObjectName;
					commandDB.Parameters.Add(parameterDB);
				

					commandDB.ExecuteNonQuery();
				}	//foreach

				
				if (isNeedReleaseConnection == true) 
					connectionDB.Close();

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (isNeedReleaseConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				
				commandDB.Dispose();
				commandDB = null;
			}	
		}
	
		/// <summary>
		/// Update data to the data store method.
		/// </summary>
		/// <remarks>
		/// for example:
		/// 
		/// 		//Update the data of the list by its ID
		/// 		EngineerAvailabilityTypeDAL.UpdateToDataStore(connectionDB,transactionDB,dataList,"ID");
		/// 		 
		/// </remarks>
		public static void UpdateToDataStore(IDbConnection connectionDB,
										    IDbTransaction transactionDB,
		                                    EngineerAvailabilityTypeDAL dataList,
		                                    string primaryKeyName)
		{
			
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameterDB = null;
			bool isNeedReleaseConnection = false;
			
			string strSQL = string.Empty;
			
			// primaryKeyName is spliced into the WHERE clause and the parameter name, so it is
			// checked before any SQL is built.
			CheckFieldName(primaryKeyName);

			if (null == connectionDB)
				throw new ArgumentException();
		
			try
			{
				
				// Example: primaryKeyName "ObjectID" yields "... ObjectName = @ObjectName  WHERE
				// ObjectID=@PrimaryKeyObjectID"; every column, the key included, is set from the
				// object.
				strSQL = "UPDATE EngineerAvailabilityType SET "
							+ " ObjectID = @ObjectID ," 
							+ "UserID = @UserID ," 
							+ "Active = @Active ," 
							+ "ObjectName = @ObjectName " 
						+ "  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
			
				commandDB.Transaction = transactionDB;
				commandDB.CommandText = strSQL;
	            commandDB.Connection = connectionDB;
				
				if (connectionDB.State != ConnectionState.Open)
				{	
					connectionDB.Open();
					isNeedReleaseConnection = true;
				}
				else
					isNeedReleaseConnection = false;
			

				// Each list item runs one UPDATE, with its parameters rebuilt from scratch on
				// every pass.
				foreach (EngineerAvailabilityType engAvailTyp in dataList)
				{
					
					commandDB.Parameters.Clear();
					
					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.Int64;
					parameterDB.ParameterName = "@ObjectID";
					parameterDB.Value = engAvailTyp.ObjectID;
					commandDB.Parameters.Add(parameterDB);				
					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@UserID";
					parameterDB.Value = engAvailTyp.UserID;
					commandDB.Parameters.Add(parameterDB);				
					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.Boolean;
					parameterDB.ParameterName = "@Active";
					parameterDB.Value = engAvailTyp.Active;
					commandDB.Parameters.Add(parameterDB);				
					parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
					parameterDB.DbType = DbType.String;
					parameterDB.ParameterName = "@ObjectName";
					parameterDB.Value = engAvailTyp.ObjectName;
					commandDB.Parameters.Add(parameterDB);
				
					
// using the primarykey to modify.
parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
// The key parameter copies DbType and Value from the column parameter of the same name added just
// above, so primaryKeyName must name one of ObjectID, UserID, Active or ObjectName. The matched
// row is the one whose key equals the object's current value, e.g. ObjectID 5 updates the row with
// ObjectID 5.
parameterDB.DbType = ((IDbDataParameter) commandDB.Parameters["@" + primaryKeyName]).DbType;
parameterDB.ParameterName = "PrimaryKey" + primaryKeyName; 
parameterDB.Value = ((IDbDataParameter) commandDB.Parameters["@" + primaryKeyName]).Value; 
commandDB.Parameters.Add(parameterDB);

					// A row whose key matches nothing updates zero rows, and this is not reported.
					commandDB.ExecuteNonQuery();
				}	//foreach

				
				if (isNeedReleaseConnection == true) 
					connectionDB.Close();

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (isNeedReleaseConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				
				commandDB.Dispose();
				commandDB = null;
			}	
		}	// 	UpdateToDataStore
        
		/// <summary>
		/// Serializes obj with BinaryFormatter into an in-memory stream and returns its bytes. A
		/// SerializationException, such as for a type not marked serializable, yields null instead;
		/// any other exception propagates.
		/// </summary>
		public static byte[] ObjectToByteArray(Object obj)
        {
            MemoryStream ms = new MemoryStream();
 
            BinaryFormatter bf = new BinaryFormatter();
            try
            {
                bf.Serialize(ms, obj);
                // ToArray copies the buffer before the finally block closes the stream, so the
                // returned array stays valid.
                return ms.ToArray();
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                return null;
            }
            finally
            {
                ms.Close();
            }
        }  
		
	}		//	class
}		// namespace
