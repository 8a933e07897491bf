/*
 * Reads and writes rows of the EngineerType table through the provider-neutral ADO.NET interfaces,
 * getting commands, adapters and parameters from DALDBEngineClassFactory. The class is itself a
 * BindingList of EngineerType objects. The list loaders fill one by copying the columns ObjectID,
 * UserID, Active and ObjectName into each object, and the insert and update methods take such a
 * list and run one statement per item. Each database method opens the caller's connection only
 * when it is not already open, and closes it only in that case, so a connection the caller keeps
 * open (for example under a transaction) stays open. Column names spliced into SQL text first pass
 * CheckFieldName, while values always travel as parameters.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Threading;

using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace CallCentreManager 
{
	/// <summary>
	/// Provide DataAccess(DAL)  Method for single table : EngineerType to following Database.
	/// <2012/7/23 17:52:57/>
	/// </summary>
    public class EngineerTypeDAL : BindingList<EngineerType>
    {
	    /// <summary>
	    /// A fixed string that does not depend on the database or on the list contents.
	    /// </summary>
	    public string Version 
		{
			get
			{
				return "1.0.0.0";
			}
		}
        #region DAL Method
		/// <summary>
		/// <para>Method DeleteDataByFiled for table :EngineerType file name :EngineerTypeDAL </para>
		/// </summary>
		/// <param name="connectionDB">Database Connection</param>
		/// <param name="transactionDB">Transaction Object that can notify  when have change data.</param>
		/// <param name="filedName">Name of Field.</param>
		/// <param name="fieldValue">Value of specified Field.</param>
		/// <remarks>									
		/// <para> Version          : 1.0.0.0                             </para>			
		/// <para> CreatedDate      : 2012/7/23 17:52:57                      </para>
		/// </remarks>
        public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
        {         
            IDbCommand  cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter para = null;
            Boolean isOpenConnection = false;
            
            // The column name goes into the SQL text twice, as the column and as the placeholder,
            // so filedName "UserID" gives DELETE FROM EngineerType WHERE UserID = @UserID. Every
            // row whose column equals fieldValue is removed, not just one.
            String sqlString = String.Format(@"DELETE FROM EngineerType WHERE {0} = @{1} ", filedName, filedName);
            // A null connection is rejected with ArgumentException before the command is
            // configured or anything is sent.
            if (connectionDB == null)
                throw new ArgumentException();
            // Runs after the text is formatted but before it is executed, so a name containing
            // anything other than letters, digits or underscores never reaches the database.
            CheckFieldName(filedName);
            try
            {
	            cmd.Transaction = transactionDB;
	            cmd.Connection = connectionDB;
	            cmd.CommandText = sqlString;
	            para = DALDBEngineClassFactory.getIDbDataParameter();
	        	// The parameter carries the bare column name, and fieldValue is bound as a string
	        	// with no DbType set, so the provider decides how it compares with the column's
	        	// real type.
	        	para.ParameterName = filedName;
			    para.Value = fieldValue;
	            cmd.Parameters.Add(para);
	            // Ownership rule shared by every method here: if the caller passed a closed
	            // connection, this method opens it and must close it; if it was already open (say,
	            // for transactionDB), isOpenConnection stays false and the connection is left
	            // open.
	            if (connectionDB.State != ConnectionState.Open)
	            {
	                connectionDB.Open();
	                isOpenConnection = true;
	            }
	            else
	                isOpenConnection = false;
	            
	            // The affected-row count is discarded, so deleting zero rows completes without
	            // error.
	            cmd.ExecuteNonQuery();
	            
                // On success the connection is closed here. The finally block covers the exception
                // path, and its State check keeps a connection from being closed a second time.
                if(isOpenConnection)
	                connectionDB.Close();
            }
            catch (System.Exception)
            {
                // A bare throw rethrows the original exception with its stack trace; the catch
                // adds nothing, and the finally block still runs.
                throw;
            }
            finally
            {	
                if(isOpenConnection && (connectionDB.State == System.Data.ConnectionState.Open))
                    connectionDB.Close();
                    
                // The command is disposed on every path, success or failure.
                cmd.Dispose();
                cmd = null;
            }	
        }
		/// <summary>
		/// <para>Method LoadDataToObjectListByField for table :EngineerType file name :EngineerTypeDAL </para>
		/// </summary>
		/// <param name="connectionDB">Database Connection</param>
		/// <param name="filedName">Name of Field.</param>
		/// <param name="fieldValue">Value of specified Field.</param>
		/// <remarks>									
		/// <para> Version          : 1.0.0.0                             </para>			
		/// <para> CreatedDate      : 2012/7/23 17:52:57                      </para>
		/// </remarks>
        public static EngineerTypeDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
        {
            // Created before the query runs and returned as is, so a query that matches no rows
            // yields an empty list rather than null.
            EngineerTypeDAL sqlObjectClassList = new EngineerTypeDAL();
            
            
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter para = null;
            
            DataSet sqlDataSetResult = new DataSet();
            Boolean isOpenConnection = false;
            
            // SELECT * returns every column, and the loop below looks the four columns up by name,
            // so the table must contain at least ObjectID, UserID, Active and ObjectName.
            String sqlString = String.Format(@"SELECT * FROM EngineerType WHERE {0} = @{1} ", filedName, filedName);
            if (connectionDB == null)
                throw new ArgumentException();
            CheckFieldName(filedName);
            try
            {
	            cmd.Connection = connectionDB;
	
	            cmd.CommandText = sqlString;
			    para = DALDBEngineClassFactory.getIDbDataParameter();
	        	para.ParameterName = filedName;
			    para.Value = fieldValue;
	
			    cmd.Parameters.Add(para);
			
	            // The adapter runs this command when Fill is called, using the connection and
	            // parameter set above.
	            dataAdapter.SelectCommand = cmd;
	
	
	            if (connectionDB.State != ConnectionState.Open)
	            {
	                connectionDB.Open();
	                isOpenConnection = true;
	            }
	            else
	                isOpenConnection = false;
	            
		        // Fill copies all matching rows into the DataSet, which is why the connection can
		        // be closed before any EngineerType object is built.
		        dataAdapter.Fill(sqlDataSetResult);
		        if(isOpenConnection)
	                connectionDB.Close();
	                
	            // Only the first result table is read, which is the one this single SELECT
	            // produces.
	            foreach (DataRow row in sqlDataSetResult.Tables[0].Rows)
	            {
	                EngineerType sqlObjectClass = new EngineerType();
					
                    // Columns holding DBNull are skipped, so that property keeps whatever default
                    // EngineerType gives it.
                    if (!row.IsNull("ObjectID"))
						sqlObjectClass.ObjectID = Convert.ToInt32(row["ObjectID"], Thread.CurrentThread.CurrentCulture);
                    
                    
                    if (!row.IsNull("UserID"))
						sqlObjectClass.UserID = Convert.ToInt32(row["UserID"], Thread.CurrentThread.CurrentCulture);
                    
                    
                    if (!row.IsNull("Active"))
						sqlObjectClass.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture);
                    
                    
                    if (!row.IsNull("ObjectName"))
						sqlObjectClass.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture);
                    
	                // Called only after all four columns are copied, so any change tracking the
	                // setters triggered is reset before the object is added to the list.
	                sqlObjectClass.AcceptChanges();
	                sqlObjectClassList.Add(sqlObjectClass);
	            }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {	
	            if(isOpenConnection && (connectionDB.State == System.Data.ConnectionState.Open))
	                connectionDB.Close();
                
                // The DataSet is only an intermediate here; its rows have been copied into
                // objects, so it is disposed.
                sqlDataSetResult.Dispose();
                sqlDataSetResult = null;
                dataAdapter  = null;
                cmd.Dispose();
                cmd = null;
            }	
	        return sqlObjectClassList;
            	
        }
		/// <summary>
		/// <para>Method LoadDataToDataSetByField for table :EngineerType file name :EngineerTypeDAL </para>
		/// </summary>
		/// <param name="connectionDB">Database Connection</param>
		/// <param name="filedName">Name of Field.</param>
		/// <param name="fieldValue">Value of specified Field.</param>
		/// <remarks>									
		/// <para> Version          : 1.0.0.0                             </para>			
		/// <para> CreatedDate      : 2012/7/23 17:52:57                      </para>
		/// </remarks>
        public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
        {                        
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter para = null;
            
            // Unlike in the list loaders, this DataSet is returned and not disposed in finally, so
            // the caller owns it.
            DataSet sqlDataSetResult = new DataSet();
            Boolean isOpenConnection = false;
            String sqlString = String.Format(@"SELECT * FROM EngineerType WHERE {0} = @{1} ", filedName, filedName);
            if (connectionDB == null)
                throw new ArgumentException();
            // Same check as in the other field-based methods, done before any SQL is sent.
            CheckFieldName(filedName);
            try
            {
	            cmd.Connection = connectionDB;
	
	            cmd.CommandText = sqlString;
			    para = DALDBEngineClassFactory.getIDbDataParameter();
	        	para.ParameterName = filedName;
			    para.Value = fieldValue;
	
			    cmd.Parameters.Add(para);
			
	            dataAdapter.SelectCommand = cmd;
	
	
	            if (connectionDB.State != ConnectionState.Open)
	            {
	                connectionDB.Open();
	                isOpenConnection = true;
	            }
	            else
	                isOpenConnection = false;
	            
		        // The filled DataSet is the whole result. No conversion to EngineerType objects
		        // happens in this method.
		        dataAdapter.Fill(sqlDataSetResult);
                
		        if(isOpenConnection)
	                connectionDB.Close();
	
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {	
	            if(isOpenConnection && (connectionDB.State == System.Data.ConnectionState.Open))
	                connectionDB.Close();
                
                dataAdapter  = null;
                cmd.Dispose();
                cmd = null;
            }	
	        // Reached only when Fill succeeded; any exception has already propagated from the
	        // catch block.
	        return  sqlDataSetResult;
        }
		/// <summary>
		/// <para>Method LoadDataToObjectListAll for table :EngineerType file name :EngineerTypeDAL </para>
		/// </summary>
		/// <param name="connectionDB">Database Connection</param>
		/// <remarks>									
		/// <para> Version          : 1.0.0.0                             </para>			
		/// <para> CreatedDate      : 2012/7/23 17:52:57                      </para>
		/// </remarks>
        public static EngineerTypeDAL LoadDataToObjectListAll(IDbConnection connectionDB)
        {
            EngineerTypeDAL sqlObjectClassList = new EngineerTypeDAL();
            
            
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet sqlDataSetResult = new DataSet();
            Boolean isOpenConnection = false;
            // String.Format with no placeholders returns the text unchanged, and without a WHERE
            // clause every row is loaded, so no field name needs checking.
            String sqlString = String.Format(@"SELECT * FROM EngineerType ");
            if (connectionDB == null)
                throw new ArgumentException();
            try
            {
	            cmd.Connection = connectionDB;
	
	            cmd.CommandText = sqlString;
			
	            dataAdapter.SelectCommand = cmd;
	
	
	            if (connectionDB.State != ConnectionState.Open)
	            {
	                connectionDB.Open();
	                isOpenConnection = true;
	            }
	            else
	                isOpenConnection = false;
	            
		        // Loads the whole table into memory at once before any object is created.
		        dataAdapter.Fill(sqlDataSetResult);
		        if(isOpenConnection)
	                connectionDB.Close();
	                
	            // Same column-by-column copy as LoadDataToObjectListByField, so a change to the
	            // column set must be made in both loops.
	            foreach (DataRow row in sqlDataSetResult.Tables[0].Rows)
	            {
	                EngineerType sqlObjectClass = new EngineerType();
					
                    if (!row.IsNull("ObjectID"))
						sqlObjectClass.ObjectID = Convert.ToInt32(row["ObjectID"], Thread.CurrentThread.CurrentCulture);
                    
                    
                    if (!row.IsNull("UserID"))
						sqlObjectClass.UserID = Convert.ToInt32(row["UserID"], Thread.CurrentThread.CurrentCulture);
                    
                    
                    if (!row.IsNull("Active"))
						sqlObjectClass.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture);
                    
                    
                    if (!row.IsNull("ObjectName"))
						sqlObjectClass.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture);
                    
	                // Resets change tracking after loading, as in the field-based loader.
	                sqlObjectClass.AcceptChanges();
	                sqlObjectClassList.Add(sqlObjectClass);
	            }
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {	
	            if(isOpenConnection && (connectionDB.State == System.Data.ConnectionState.Open))
	                connectionDB.Close();
                
                // Only the list leaves this method, so the intermediate DataSet is disposed.
                sqlDataSetResult.Dispose();
                sqlDataSetResult = null;
                dataAdapter  = null;
                cmd.Dispose();
                cmd = null;
            }	
	        return sqlObjectClassList;
        }
		/// <summary>
		/// <para>Method LoadDataToDataSetAll for table :EngineerType file name :EngineerTypeDAL </para>
		/// </summary>
		/// <param name="connectionDB">Database Connection</param>
		/// <remarks>									
		/// <para> Version          : 1.0.0.0                             </para>			
		/// <para> CreatedDate      : 2012/7/23 17:52:57                      </para>
		/// </remarks>
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
        {                        
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet sqlDataSetResult = new DataSet();
            Boolean isOpenConnection = false;
            // Fixed text with no parameters, returning all rows of the table.
            String sqlString = String.Format(@"SELECT * FROM EngineerType ");
            if (connectionDB == null)
                throw new ArgumentException();
            try
            {
	            cmd.Connection = connectionDB;
	
	            cmd.CommandText = sqlString;
			
	            dataAdapter.SelectCommand = cmd;
	
	
	            if (connectionDB.State != ConnectionState.Open)
	            {
	                connectionDB.Open();
	                isOpenConnection = true;
	            }
	            else
	                isOpenConnection = false;
	            
		        // The whole table is copied into the DataSet, which the caller receives and must
		        // dispose.
		        dataAdapter.Fill(sqlDataSetResult);
                
		        if(isOpenConnection)
	                connectionDB.Close();
	
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {	
	            if(isOpenConnection && (connectionDB.State == System.Data.ConnectionState.Open))
	                connectionDB.Close();
                
                dataAdapter  = null;
                cmd.Dispose();
                cmd = null;
            }	
	        return  sqlDataSetResult;
        }
		/// <summary>
		/// <para>Method InsertToDataStore for table :EngineerType file name :EngineerTypeDAL </para>
		/// </summary>
		/// <param name="connectionDB">Database Connection</param>
		/// <param name="transactionDB">Transaction Object that can notify  when have change data.</param>
		/// <param name="dataList">Bonding Datasource for provider this method.</param>
		/// <remarks>									
		/// <para> Version          : 1.0.0.0                             </para>			
		/// <para> CreatedDate      : 2012/7/23 17:52:57                      </para>
		/// </remarks>
        public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, EngineerTypeDAL dataList)
        {
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter para = null;
            
            Boolean isOpenConnection = false;
            String sqlString = string.Empty;
            if (connectionDB == null)
                throw new ArgumentException();            
            
            try
            {
	            // ObjectID is written explicitly, so identifiers come from the objects in dataList
	            // and are not generated in this method.
	            sqlString = @"INSERT INTO EngineerType ( ObjectID , UserID , Active , ObjectName ) VALUES( @ObjectID , @UserID , @Active , @ObjectName ) ";
	            // A null transactionDB is allowed; the command then runs outside any transaction.
	            cmd.Transaction = transactionDB;
	            cmd.CommandText = sqlString;
	            cmd.Connection = connectionDB;
	            // The connection is opened once and reused for every row in the loop below.
	            if (connectionDB.State != ConnectionState.Open)
	            {
	                connectionDB.Open();
	                isOpenConnection = true;
	            }
	            else
	                isOpenConnection = false;
	                
	            // One INSERT runs per list item, so an empty list sends nothing. If one row fails,
	            // the rows before it have already been executed, and only a surrounding
	            // transaction lets the caller undo them.
	            foreach (EngineerType classObj in dataList)
	            {
	                // The same command object is reused for every row, so the previous row's four
	                // parameters must be removed before the new ones are added.
	                cmd.Parameters.Clear();
                     para = DALDBEngineClassFactory.getIDbDataParameter();
			    	    // ObjectID is bound as Int64 here, although the loaders read the column
			    	    // with Convert.ToInt32.
			    	    para.DbType = DbType.Int64;    		           
			        	para.ParameterName = "@ObjectID";
					    para.Value = classObj.ObjectID;
					    cmd.Parameters.Add(para);
					    para = DALDBEngineClassFactory.getIDbDataParameter();
			    	    para.DbType = DbType.Int32;    		           
			        	para.ParameterName = "@UserID";
					    para.Value = classObj.UserID;
					    cmd.Parameters.Add(para);
					    para = DALDBEngineClassFactory.getIDbDataParameter();
			    	    para.DbType = DbType.Boolean;    		           
			        	para.ParameterName = "@Active";
					    para.Value = classObj.Active;
					    cmd.Parameters.Add(para);
					    para = DALDBEngineClassFactory.getIDbDataParameter();
			    	    para.DbType = DbType.String;    		           
			        	para.ParameterName = "@ObjectName";
					    para.Value = classObj.ObjectName;
					    cmd.Parameters.Add(para);
	                // Executes with this item's four values. The affected-row count is not
	                // checked.
	                cmd.ExecuteNonQuery();
	            }
	            if(isOpenConnection)
	                connectionDB.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {	
                if(isOpenConnection && (connectionDB.State == System.Data.ConnectionState.Open))
                    connectionDB.Close();
                    
                cmd.Dispose();
                cmd = null;
            }	
        }
		/// <summary>
		/// <para>Method UpdateToDataStore for table :EngineerType file name :EngineerTypeDAL </para>
		/// </summary>
		/// <param name="connectionDB">Database Connection</param>
		/// <param name="transactionDB">Transaction Object that can notify  when have change data.</param>
		/// <param name="dataList">Bonding Datasource for provider this method.</param>
		/// <param name="primaryKeyName">Name of the primary key field.</param>
		/// <remarks>									
		/// <para> Version          : 1.0.0.0                             </para>			
		/// <para> CreatedDate      : 2012/7/23 17:52:57                      </para>
		/// </remarks>
        public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, EngineerTypeDAL dataList, string primaryKeyName)
        {
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter para = null;
            
            Boolean isOpenConnection = false;
            String sqlString = string.Empty;
            if (connectionDB == null)
                throw new ArgumentException();
            // Only the key name is spliced into the SQL, so it is the only input checked here.
            CheckFieldName(primaryKeyName);
            try
            {
	            // For primaryKeyName "ObjectID" the text becomes UPDATE EngineerType SET ObjectID
	            // = @ObjectID ,UserID = @UserID ,Active = @Active ,ObjectName = @ObjectName  WHERE
	            // ObjectID=@PrimaryKeyObjectID. The trailing spaces keep the concatenated pieces
	            // apart.
	            sqlString = @"UPDATE EngineerType SET ObjectID = @ObjectID ," +
                "UserID = @UserID ," +
                "Active = @Active ," +
                "ObjectName = @ObjectName  " + 
				" WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
	            cmd.Transaction = transactionDB;
	            cmd.CommandText = sqlString;
	            cmd.Connection = connectionDB;
	            if (connectionDB.State != ConnectionState.Open)
	            {
	                connectionDB.Open();
	                isOpenConnection = true;
	            }
	            else
	                isOpenConnection = false;
	
	            // One UPDATE runs per list item, with the same rollback consideration as the
	            // insert loop.
	            foreach (EngineerType classObj in dataList)
	            {
	                // The previous item's five parameters are cleared before this item's are
	                // added.
	                cmd.Parameters.Clear();
	                    para = DALDBEngineClassFactory.getIDbDataParameter();
			    	    para.DbType = DbType.Int64;    		           
			        	para.ParameterName = "@ObjectID";
					    para.Value = classObj.ObjectID;
					    cmd.Parameters.Add(para);
					    para = DALDBEngineClassFactory.getIDbDataParameter();
			    	    para.DbType = DbType.Int32;    		           
			        	para.ParameterName = "@UserID";
					    para.Value = classObj.UserID;
					    cmd.Parameters.Add(para);
					    para = DALDBEngineClassFactory.getIDbDataParameter();
			    	    para.DbType = DbType.Boolean;    		           
			        	para.ParameterName = "@Active";
					    para.Value = classObj.Active;
					    cmd.Parameters.Add(para);
					    para = DALDBEngineClassFactory.getIDbDataParameter();
			    	    para.DbType = DbType.String;    		           
			        	para.ParameterName = "@ObjectName";
					    para.Value = classObj.ObjectName;
					    cmd.Parameters.Add(para);
					// Add PrimaryKey parameter.
					para = DALDBEngineClassFactory.getIDbDataParameter();
					// The key parameter copies its type from the SET parameter named "@" +
					// primaryKeyName. It therefore has to come after the four Adds above, and
					// primaryKeyName must be one of ObjectID, UserID, Active or ObjectName.
					para.DbType = ( (IDbDataParameter) cmd.Parameters[ "@" + primaryKeyName ] ).DbType;            
					// The name matches the SQL placeholder for the key, "PrimaryKey" plus the
					// column name, without the @ prefix.
					para.ParameterName = "PrimaryKey" + primaryKeyName;
                    // The WHERE value is the object's current value of the key column, so a row is
                    // found by the key the object already has. The key column is then set to that
                    // same value.
                    para.Value = ( (IDbDataParameter) cmd.Parameters[ "@" + primaryKeyName ] ).Value;
					cmd.Parameters.Add( para );
    		           
	                // Every row whose key equals that value is updated; a key with no matching row
	                // changes nothing and raises no error.
	                cmd.ExecuteNonQuery();
	            }
	
	            if(isOpenConnection)
	                connectionDB.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {	
                if(isOpenConnection && (connectionDB.State == System.Data.ConnectionState.Open))
                    connectionDB.Close();
                    
                cmd.Dispose();
                cmd = null;
            }	
        }

	    #endregion

		/// <summary>
		/// Rejects a field name that is not a plain identifier, so it cannot alter the SQL text.
		/// </summary>
		/// <param name="fieldName">Name of Field.</param>
		private static void CheckFieldName(string fieldName)
		{
			// Null or empty names pass without an exception.
			if (string.IsNullOrEmpty(fieldName))
				return;
			// Char.IsLetterOrDigit accepts any Unicode letter or digit, not only ASCII, plus
			// underscore. "User_ID" passes, while "User ID" throws at the space and "UserID;"
			// throws at the semicolon.
			foreach (char ch in fieldName)
			{
				if (!(Char.IsLetterOrDigit(ch) || ch == '_'))
					throw new ArgumentException("Invalid field name.", "fieldName");
			}
		}
		
		/// <summary>
		/// Serialize any object to array of bytes.
		/// </summary>
		/// <param name="obj">Any Object.</param>
		/// <remarks>									
		/// <para> Version          : 1.0.0.0                                </para>			
		/// <para> CreatedDate      : 2012/7/23 17:52:57                         </para>
		/// </remarks>
		public static byte[] ObjectToByteArray(Object obj)
		{
			// The stream collects the serialized bytes and is closed in finally on every path.
			MemoryStream ms = new MemoryStream();
			BinaryFormatter formatter = new BinaryFormatter();
			try
			{
				// Serializes obj together with the objects it references, using BinaryFormatter.
				formatter.Serialize(ms, obj);
				// ToArray copies the stream contents before finally closes the stream, so the
				// returned array stays valid.
				return ms.ToArray();
			}
			catch (System.Runtime.Serialization.SerializationException)            
			{
			  // Only SerializationException, such as for a type not marked serializable, becomes a
			  // null result. Any other exception reaches the caller.
			  return null;
			}
			finally
			{
			  ms.Close();
			}
		}
		
   }
}
