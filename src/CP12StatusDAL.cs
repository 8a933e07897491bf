/*
 * Reads, inserts, updates and deletes rows of the CP12Status table through the ADO.NET interfaces.
 * Commands, adapters and parameters come from DALDBEngineClassFactory. The class is itself a
 * bindable list of CP12Status items: the object-list loaders return a filled instance, and the
 * insert and update methods take one as input. Every database method follows one connection rule:
 * a connection that arrives closed is opened, used and closed again by the method, while one that
 * arrives open is left open. Values always travel as parameters, and field names written into SQL
 * text are checked by CheckFieldName before any command runs.
 */
using System;
using System.Data;
using System.Threading;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace CallCentreManager
{
	/// <summary>
	/// Inheriting BindingList lets a loaded result be bound directly to list controls and raise
	/// list-change notifications as items are added; the class declares no instance fields of its
	/// own.
	/// </summary>
	public class CP12StatusDAL : BindingList<CP12Status>
	{
	    
		/// <summary>
		/// Returns a fixed string; nothing else in this class reads it.
		/// </summary>
		public String Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		/// <summary>
		/// field names are written into the SQL text, so only plain identifiers are accepted
		/// </summary>
		private static void CheckFieldName(string fieldName)
		{
			// Null and empty names pass without error. Any other name must start with a letter or
			// underscore, followed only by letters, digits or underscores, so "UserID" passes
			// while "User ID" or "a;b" throws ArgumentException.
			if (!String.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
				throw new ArgumentException();
		}
        
		/// <summary>
		/// delete high level data to data store by given filed name and field value
		/// </summary>
		/// <param name="connectionDB"></param>
		/// <param name="transactionDB"></param>
		/// <param name="filedName"></param>
		/// <param name="fieldValue"></param>
		public static void DeleteDataByFiled(IDbConnection connectionDB,IDbTransaction transactionDB,string filedName,string fieldValue)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter sqlparam = null;
			// itsmineconn records whether this call opened the connection; only then does the
			// method close it again.
			bool itsmineconn = false;
		    // For filedName "UserID" this yields "DELETE FROM CP12Status WHERE UserID = @UserID ";
		    // the value itself is bound through the parameter below and never written into the
		    // text.
		    string strSQL = String.Format("DELETE FROM CP12Status WHERE {0} = @{1} ", filedName,filedName);
            
			// A null connection fails with ArgumentException before the field name is checked or
			// anything is opened.
			if (connectionDB == null)    
				throw new ArgumentException();
			CheckFieldName(filedName);
			
			try
			{
				// transaction must passing to the command object
				commandDB.Transaction = transactionDB;
                
				commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
				sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
				// The parameter takes the bare field name as its name, so for "UserID" the value
				// is bound under "UserID".
				sqlparam.ParameterName=filedName;
				sqlparam.Value=fieldValue;
				commandDB.Parameters.Add(sqlparam);
					
				// Opening only when the caller's connection is closed means a caller working
				// inside a transaction, which needs the connection kept open, still has it open
				// after the call.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					itsmineconn = true;
				}
				else 
					itsmineconn = false;
                
				// Every row matching the value is deleted; zero matches is not an error, and the
				// affected-row count is discarded.
				commandDB.ExecuteNonQuery();
		        
				// Close connection
				if (itsmineconn)
					connectionDB.Close();
			}
			catch(Exception)
			{
				// A bare throw rethrows with the original stack trace; cleanup is left to the
				// finally block.
				throw;
			}
			finally
			{
				// Runs on success and failure alike. After a successful run the connection is
				// already closed, so the state check skips a second close; after an exception this
				// is the only close.
				if (itsmineconn)
					if (connectionDB.State == ConnectionState.Open) connectionDB.Close();
				// The command is disposed on every path; the caller's connection and transaction
				// are not.
				commandDB.Dispose();
				commandDB = null;
			}
		}
        
        
		/// <summary>
		/// load data to object list by using field name and field value
		/// </summary>
		public static CP12StatusDAL LoadDataToObjectListByField(IDbConnection connectionDB,string filedName,string fieldValue)
		{
			// The result list starts empty, so when no row matches the caller gets an empty list
			// rather than null.
			CP12StatusDAL dataList = new CP12StatusDAL();
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB=DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter sqlparam=null;

			DataSet ds = new DataSet();
			bool itsmineconn = false;
			string strSQL = String.Format("SELECT * FROM CP12Status WHERE {0} = @{1} ", filedName,filedName);
            
			if (connectionDB == null)    
				throw new ArgumentException();
			CheckFieldName(filedName);
			
			try
			{
				commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
				sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
				sqlparam.ParameterName=filedName;
				sqlparam.Value=fieldValue;
				commandDB.Parameters.Add(sqlparam);
				// Fill runs this command, so the filter parameter must already be attached to it.
				adapterDB.SelectCommand = commandDB;
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					itsmineconn = true;
				}
				else 
					itsmineconn = false;
                
				//Fill the dataset
				adapterDB.Fill(ds);

				// The connection is released as soon as Fill has buffered the rows into the
				// DataSet; the mapping loop below works only on memory.
				if (itsmineconn)
					connectionDB.Close();
                
				//Iterate through datatable
				foreach (System.Data.DataRow row in ds.Tables[0].Rows)
				{
					CP12Status dataitem = new CP12Status();
					
					// A column is copied only when it is not DBNull, so a null column leaves the
					// item's default value. Conversions use the current thread's culture as format
					// provider. IsNull throws if the result lacks one of these four columns.
					if (row.IsNull("ObjectID") == false)
						dataitem.ObjectID = Convert.ToInt32(row["ObjectID"], Thread.CurrentThread.CurrentCulture);
					if (row.IsNull("UserID") == false)
						dataitem.UserID = Convert.ToString(row["UserID"], Thread.CurrentThread.CurrentCulture);
					if (row.IsNull("Active") == false)
						dataitem.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture);
					if (row.IsNull("ObjectName") == false)
						dataitem.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture);
 
					// AcceptChanges comes after every assignment from the row, so whatever change
					// tracking it resets covers the loaded values too.
					dataitem.AcceptChanges();
					// add loaded data item to collection
					dataList.Add(dataitem);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if ((itsmineconn) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				// The DataSet can be disposed here because its rows have already been copied into
				// CP12Status objects and the returned list holds no reference to it.
				ds.Dispose();                                               
				ds=null;
				adapterDB=null;
				commandDB.Dispose();
				commandDB=null;
			}
			return dataList;
		}
		
		/// <summary>
		/// load data to data set by using field name and field value
		/// </summary>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB,string filedName,string fieldValue)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB=DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter sqlparam=null;
			// Unlike in the object-list loader, this DataSet is handed to the caller and is not
			// disposed here.
			DataSet ds = new DataSet();
			bool itsmineconn = false;
			string strSQL = String.Format("SELECT * FROM CP12Status WHERE {0} = @{1} ", filedName,filedName);
            
			if (connectionDB == null)    
				throw new ArgumentException();
			CheckFieldName(filedName);

			try
			{
				commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
				sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
				sqlparam.ParameterName=filedName;
				sqlparam.Value=fieldValue;
				commandDB.Parameters.Add(sqlparam);
				adapterDB.SelectCommand = commandDB;
				
				//Fill the dataset
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					itsmineconn = true;
				}
				else 
					itsmineconn = false;
                
				// Rows are returned as the provider delivers them, with no type conversion or null
				// handling.
				adapterDB.Fill(ds);
				if (itsmineconn)
					connectionDB.Close();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if ((itsmineconn) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				adapterDB=null;
				commandDB.Dispose();
				commandDB=null;
			}
			return ds;
		}
		/// <summary>
		/// Same as LoadDataToObjectListByField but with no filter and no field-name check: every
		/// row in CP12Status becomes one CP12Status item, and an empty table gives an empty list.
		/// </summary>
		public static CP12StatusDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
			CP12StatusDAL dataList = new CP12StatusDAL();
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB=DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool itsmineconn = false;
			string strSQL = "SELECT * FROM CP12Status ";
             
			if (connectionDB == null)    
				throw new ArgumentException();

			try
			{
				commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
				adapterDB.SelectCommand = commandDB;
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					itsmineconn = true;
				}
				else 
					itsmineconn = false;
                
				//Fill the dataset
				adapterDB.Fill(ds);

				if (itsmineconn)
					connectionDB.Close();

				//Iterate through datatable
				foreach (System.Data.DataRow row in ds.Tables[0].Rows)
				{
					CP12Status dataitem = new CP12Status();
					
					if (row.IsNull("ObjectID") == false)
						dataitem.ObjectID = Convert.ToInt32(row["ObjectID"], Thread.CurrentThread.CurrentCulture);
					if (row.IsNull("UserID") == false)
						dataitem.UserID = Convert.ToString(row["UserID"], Thread.CurrentThread.CurrentCulture);
					if (row.IsNull("Active") == false)
						dataitem.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture);
					if (row.IsNull("ObjectName") == false)
						dataitem.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture);
 
					dataitem.AcceptChanges();
					// add loaded data item to collection
					dataList.Add(dataitem);
				}
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if ((itsmineconn) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				ds.Dispose();                                               
				ds=null;
				adapterDB=null;
				commandDB.Dispose();
				commandDB=null;
			}
			return dataList;
		}
		
		/// <summary>
		/// Returns every row of CP12Status in a new DataSet that the caller owns; the command is
		/// disposed here but the DataSet is not.
		/// </summary>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB=DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool itsmineconn = false;
			string strSQL = "SELECT * FROM CP12Status ";
            
			if (connectionDB == null)    
				throw new ArgumentException();

			try
			{
				commandDB.Connection = connectionDB;
				commandDB.CommandText = strSQL;
				adapterDB.SelectCommand = commandDB;
				//Fill the dataset
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					itsmineconn = true;
				}
				else 
					itsmineconn = false;
                
				adapterDB.Fill(ds);
				if (itsmineconn)
					connectionDB.Close();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if ((itsmineconn) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				adapterDB=null;
				commandDB.Dispose();
				commandDB=null;
			}
			return ds;
		}
		/// <summary>
		/// Insert object data to data store
		/// </summary>
		public static void InsertToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB,CP12StatusDAL dataList)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter sqlparam = null;
			bool itsmineconn = false;
			string strSQL = String.Empty;
            
			if (connectionDB == null)    
				throw new ArgumentException();
			
			try
			{
				// Setup insert command
				strSQL = "INSERT INTO CP12Status ( ObjectID , UserID , Active , ObjectName ) VALUES( @ObjectID , @UserID , @Active , @ObjectName ) ";
                
				// transaction must passing to the command object
				commandDB.Transaction = transactionDB;
                
				commandDB.CommandText = strSQL ;
				commandDB.Connection = connectionDB ;
                
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					itsmineconn = true;
				}
				else 
					itsmineconn = false;
                
				// Iterate through each row and insert into datastore
				foreach(CP12Status dataitem in dataList)
				{
					// Clearing first stops the previous item's parameters from piling up alongside
					// the new ones.
					commandDB.Parameters.Clear();
				
					sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
					// ObjectID is sent as Int64, UserID and ObjectName as strings and Active as
					// Boolean. Each matches a placeholder in the INSERT text by name.
					sqlparam.DbType = DbType.Int64;
					sqlparam.ParameterName= "@ObjectID";
					sqlparam.Value=dataitem.ObjectID;
					commandDB.Parameters.Add(sqlparam);
					sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
					sqlparam.DbType = DbType.String;
					sqlparam.ParameterName= "@UserID";
					sqlparam.Value=dataitem.UserID;
					commandDB.Parameters.Add(sqlparam);
					sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
					sqlparam.DbType = DbType.Boolean;
					sqlparam.ParameterName= "@Active";
					sqlparam.Value=dataitem.Active;
					commandDB.Parameters.Add(sqlparam);
					sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
					sqlparam.DbType = DbType.String;
					sqlparam.ParameterName= "@ObjectName";
					sqlparam.Value=dataitem.ObjectName;
					commandDB.Parameters.Add(sqlparam);

					// Each item is its own statement, so a failure stops the loop with earlier
					// rows already inserted unless the caller rolls back a transaction it
					// supplied.
					commandDB.ExecuteNonQuery();
				}
                
				// Close connection
				if (itsmineconn)
					connectionDB.Close();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if ((itsmineconn) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				commandDB.Dispose();
				commandDB=null;
			}
		}
        
		/// <summary>
		/// Update high level data to data store
		/// </summary>
		public static void UpdateToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB,CP12StatusDAL dataList,string primaryKeyName)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter sqlparam = null;
			bool itsmineconn = false;
			string strSQL = String.Empty;
            
			if (connectionDB == null)    
				throw new ArgumentException();
			// primaryKeyName is concatenated into the SQL below, so it is checked before the
			// statement is built.
			CheckFieldName(primaryKeyName);
            
			try
			{
				// For primaryKeyName "ObjectID" the statement ends "WHERE
				// ObjectID=@PrimaryKeyObjectID", giving the key its own placeholder apart from the
				// SET values.
				strSQL = "UPDATE CP12Status SET ObjectID = @ObjectID " +
				",UserID = @UserID " +
				",Active = @Active " +
				",ObjectName = @ObjectName " +
				"  WHERE " + primaryKeyName+ "=@PrimaryKey"+ primaryKeyName ;

				// transaction must passing to the command object
				commandDB.Transaction = transactionDB;
                
				commandDB.CommandText = strSQL ;
				commandDB.Connection = connectionDB ;
                
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					itsmineconn = true;
				}
				else 
					itsmineconn = false;
                
				foreach(CP12Status dataitem in dataList)
				{
					// Parameters are rebuilt for each item so that every statement carries only
					// that item's values.
					commandDB.Parameters.Clear();
				
					sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
					sqlparam.DbType = DbType.Int64;
					sqlparam.ParameterName= "@ObjectID" ;
					sqlparam.Value=dataitem.ObjectID;
					commandDB.Parameters.Add(sqlparam);
					sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
					sqlparam.DbType = DbType.String;
					sqlparam.ParameterName= "@UserID" ;
					sqlparam.Value=dataitem.UserID;
					commandDB.Parameters.Add(sqlparam);
					sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
					sqlparam.DbType = DbType.Boolean;
					sqlparam.ParameterName= "@Active" ;
					sqlparam.Value=dataitem.Active;
					commandDB.Parameters.Add(sqlparam);
					sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
					sqlparam.DbType = DbType.String;
					sqlparam.ParameterName= "@ObjectName" ;
					sqlparam.Value=dataitem.ObjectName;
					commandDB.Parameters.Add(sqlparam);
					
					sqlparam = DALDBEngineClassFactory.getIDbDataParameter();
					// The key parameter copies type and value from the already added parameter
					// named "@" plus primaryKeyName, so the key must be ObjectID, UserID, Active
					// or ObjectName. With "ObjectID" it takes Int64 and the item's ObjectID.
					// Because that same value is also written in SET, the row matched is the one
					// already holding the item's key.
					sqlparam.DbType = ((IDbDataParameter)commandDB.Parameters["@"+ primaryKeyName]).DbType;
					sqlparam.ParameterName= "PrimaryKey"+ primaryKeyName;
					sqlparam.Value=((IDbDataParameter)commandDB.Parameters["@"+ primaryKeyName]).Value;
					commandDB.Parameters.Add(sqlparam);

					// The affected-row count is discarded, so an item whose key matches no row
					// passes without error.
					commandDB.ExecuteNonQuery();
				}
                
				// Close connection
				if (itsmineconn)
					connectionDB.Close();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if ((itsmineconn) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				commandDB.Dispose();
				commandDB=null;
			}
		}
		/// <summary>
		/// Serializes obj with BinaryFormatter into a memory buffer and returns the bytes. A
		/// SerializationException, such as one raised for a type not marked serializable, yields
		/// null instead of throwing; other exceptions propagate.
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
				// The stream is closed on every path; on success ToArray has already copied its
				// contents out.
				ms.Close();
			}
		} 
	}
}
