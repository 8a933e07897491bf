/*
 * Static helpers that read and write the SparePartPriceList table, plus a helper that serializes
 * any object to bytes; the class itself is a BindingList of SparePartPriceList and serves as both
 * the result and the input list for these helpers. Reads run a SELECT over all rows or over rows
 * where one column equals a value, fill a DataSet through the factory's adapter, and then either
 * return that DataSet or copy each row into SparePartPriceList objects. Inserts and updates loop
 * over a list and run one parameterised statement per item on the caller's connection and optional
 * transaction. Commands, adapters and parameters all come from DALDBEngineClassFactory, so the
 * database provider is chosen there. Each method opens the connection only if it is not already
 * open, and closes it only in that case.
 */
#region Using directives

using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using System.Threading;

using CallCentreManager;

#endregion

namespace CallCentreManager
{
	///<summary>
	///Description of SparePartPriceListDAL
	///</summary>
	public class SparePartPriceListDAL : BindingList<SparePartPriceList>
	{

        /// <summary>
        /// Fixed text; nothing in this class reads it.
        /// </summary>
        public string Version
        {
            get { return @"1.0.0.0"; }
        }

		/// <summary>
		/// These are the only column names allowed to reach the SQL text. Callers' field names are
		/// spliced into statements verbatim, so this list is what keeps them to known columns.
		/// </summary>
		private static readonly string[] columnNames = { "ObjectID", "UserID", "Active", "ObjectName", "ItemCode", "ItemDescription", "UnitPrice" };

		/// <summary>
		/// Throws ArgumentException (parameter name "fieldName") unless the name matches an entry
		/// in columnNames, ignoring case. For example, "itemcode" passes and "Price" throws.
		/// </summary>
		private static void CheckFieldName(string fieldName)
		{
			if (!Array.Exists(columnNames, name => string.Equals(name, fieldName, StringComparison.OrdinalIgnoreCase)))
				throw new ArgumentException("Unknown field name.", "fieldName");
		}

		
		/// <summary>
		/// Deletes every row whose given column equals fieldValue. It runs as a single statement on
		/// the caller's connection and, if one is given, inside transactionDB.
		/// </summary>
		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
		{
			IDbCommand sqlCommandToDo = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter paraField;
			
			// Records whether this call opened the connection. Only then may the call close it, so
			// a connection the caller already had open stays open afterwards.
			bool islocalConnectionDB = false;
			CheckFieldName(filedName);
			// For "ItemCode" this builds "DELETE FROM SparePartPriceList WHERE ItemCode =
			// @ItemCode ". The name check must come first because the name is pasted in twice.
			string strSql = string.Format("DELETE FROM SparePartPriceList WHERE {0} = @{1} ", filedName , filedName);
			// A null connection fails here, before any command state is touched. The command from
			// the factory is still disposed only in the finally block, and that block is not
			// reached from this point.
			if (connectionDB == null) throw new ArgumentException();
			try
			{
		       	sqlCommandToDo.Transaction = transactionDB;
		        sqlCommandToDo.Connection = connectionDB;
				sqlCommandToDo.CommandText = strSql;
                paraField = DALDBEngineClassFactory.getIDbDataParameter();
				// The parameter takes the bare column name while the SQL refers to @name. How the
				// two are matched depends on the provider the factory returns.
				paraField.ParameterName = filedName;
				paraField.Value = fieldValue;
		        sqlCommandToDo.Parameters.Add(paraField);
		        // Same pattern as every method here: open only a closed connection and remember
		        // having done so.
		        if (connectionDB.State != ConnectionState.Open)
		        {
		        	connectionDB.Open();
		        	islocalConnectionDB = true;
		        }else islocalConnectionDB = false;
		        sqlCommandToDo.ExecuteNonQuery();
				// Closes early on success; the finally block repeats the check with the state, so
				// the connection is closed only once.
				if (islocalConnectionDB ) connectionDB.Close();
			}
			catch (Exception)
			{
				// Rethrows the original exception unchanged, so the finally cleanup runs and the
				// caller sees the provider's error.
				throw;
			}
			finally
			{
				// Runs on both success and failure. A connection the caller supplied already open
				// is left open either way.
				if ((islocalConnectionDB) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
                sqlCommandToDo.Dispose();
				sqlCommandToDo = null;
			}
		}
			
		
		/// <summary>
		/// Returns a new list holding one SparePartPriceList per matching row. If no row matches,
		/// the list is empty rather than null.
		/// </summary>
		public static SparePartPriceListDAL LoadDataToObjectListByField(IDbConnection connectionDB,string filedName, string fieldValue)
		{
			SparePartPriceListDAL sparePartPriceListDALLocal = new SparePartPriceListDAL();
            IDbCommand sqlCommandToDo = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter paraField;
			DataSet sqlDataSet  = new DataSet();
			DataRow rowSqlDataRow ;
			SparePartPriceList sparePartPriceListLocal ;
			
			
			bool islocalConnectionDB = false;
			// The column name is validated before the null-connection check. An unknown name
			// therefore throws even when connectionDB is null.
			CheckFieldName(filedName);
			// Same shape as the delete: the column name appears both as the compared column and as
			// the parameter name.
			string strSql = string.Format("SELECT * FROM SparePartPriceList WHERE {0} = @{1} ", filedName , filedName);
			if (connectionDB == null) throw new ArgumentException();
			try
			{
		        sqlCommandToDo.Connection = connectionDB;
				sqlCommandToDo.CommandText = strSql;
                paraField = DALDBEngineClassFactory.getIDbDataParameter();
				paraField.ParameterName = filedName;
				paraField.Value = fieldValue;
		        sqlCommandToDo.Parameters.Add(paraField);
				adapter.SelectCommand = sqlCommandToDo;
		        if (connectionDB.State != ConnectionState.Open)
		        {
		        	connectionDB.Open();
		        	islocalConnectionDB = true;
		        }else islocalConnectionDB = false;
				// Fill creates the first table for this single SELECT, and that is the table read
				// below as Tables[0].
				adapter.Fill(sqlDataSet);
				if (islocalConnectionDB ) connectionDB.Close();
				// The connection is already closed at this point when this call opened it; the
				// rows are read from the in-memory DataSet.
				foreach (DataRow rowTmpSqlDataRow in sqlDataSet.Tables[0].Rows)
				{
					rowSqlDataRow = rowTmpSqlDataRow;
					sparePartPriceListLocal = new SparePartPriceList();
					// Each column is copied only when it is not DBNull; a null column leaves that
					// property at the value a new SparePartPriceList starts with.
					if (!rowSqlDataRow.IsNull("ObjectID"))
						sparePartPriceListLocal.ObjectID = System.Convert.ToString(rowSqlDataRow["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("UserID"))
						sparePartPriceListLocal.UserID = System.Convert.ToString(rowSqlDataRow["UserID"],Thread.CurrentThread.CurrentCulture);
					// Convert.ToBoolean accepts a bool, a number (non-zero is true) or the text
					// "True"/"False"; any other text throws FormatException.
					if (!rowSqlDataRow.IsNull("Active"))
						sparePartPriceListLocal.Active = System.Convert.ToBoolean(rowSqlDataRow["Active"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("ObjectName"))
						sparePartPriceListLocal.ObjectName = System.Convert.ToString(rowSqlDataRow["ObjectName"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("ItemCode"))
						sparePartPriceListLocal.ItemCode = System.Convert.ToString(rowSqlDataRow["ItemCode"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("ItemDescription"))
						sparePartPriceListLocal.ItemDescription = System.Convert.ToString(rowSqlDataRow["ItemDescription"],Thread.CurrentThread.CurrentCulture);
					// The current thread's culture is used when the value arrives as text, so
					// "12,50" reads as 12.5 under a culture whose decimal separator is a comma.
					if (!rowSqlDataRow.IsNull("UnitPrice"))
						sparePartPriceListLocal.UnitPrice = System.Convert.ToDecimal(rowSqlDataRow["UnitPrice"],Thread.CurrentThread.CurrentCulture);
					// Called only after all seven columns are copied, so the reset covers every
					// assignment made for this row.
					sparePartPriceListLocal.AcceptChanges();
					sparePartPriceListDALLocal.Add(sparePartPriceListLocal);
				}
				// The DataSet is disposed in finally after this return. That does not affect the
				// list, because its objects hold copied values.
				return sparePartPriceListDALLocal;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if ((islocalConnectionDB) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				// Only the object-list loaders dispose the DataSet; the DataSet loaders hand
				// theirs to the caller.
				sqlDataSet.Dispose();
				sqlDataSet = null;
				adapter = null;
				sqlCommandToDo.Dispose();
				sqlCommandToDo = null;
			}
		}
		
		/// <summary>
		/// Same query as LoadDataToObjectListByField, but returns the filled DataSet itself, which
		/// the caller then owns and should dispose.
		/// </summary>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB,string filedName, string fieldValue)
		{
            IDbCommand sqlCommandToDo = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter paraField;
			DataSet sqlDataSet  = new DataSet();
			CheckFieldName(filedName);
			string strSql = string.Format("SELECT * FROM SparePartPriceList WHERE {0} = @{1} ", filedName , filedName);

			bool islocalConnectionDB = false;
			if (connectionDB == null) throw new ArgumentException();
			try
			{
		        sqlCommandToDo.Connection = connectionDB;
				sqlCommandToDo.CommandText = strSql;
                paraField = DALDBEngineClassFactory.getIDbDataParameter();
				paraField.ParameterName = filedName;
				paraField.Value = fieldValue;
		        sqlCommandToDo.Parameters.Add(paraField);
				adapter.SelectCommand = sqlCommandToDo;
		        if (connectionDB.State != ConnectionState.Open)
		        {
		        	connectionDB.Open();
		        	islocalConnectionDB = true;
		        }else islocalConnectionDB = false;
				adapter.Fill(sqlDataSet);
				if (islocalConnectionDB ) connectionDB.Close();

				// The DataSet is not disposed in finally, because it is the return value.
				return sqlDataSet;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if ((islocalConnectionDB) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				adapter = null;
				sqlCommandToDo.Dispose();
				sqlCommandToDo = null;
			}
		}
			
		
		public static SparePartPriceListDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
			SparePartPriceListDAL sparePartPriceListDALLocal = new SparePartPriceListDAL();
            IDbCommand sqlCommandToDo = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet sqlDataSet  = new DataSet();
			DataRow rowSqlDataRow ;
			SparePartPriceList sparePartPriceListLocal ;
			
			
			bool islocalConnectionDB = false;
			// Takes no caller input, so there is no column-name check here.
			string strSql = "SELECT * FROM SparePartPriceList ";
			if (connectionDB == null) throw new ArgumentException();
			try
			{
		        sqlCommandToDo.Connection = connectionDB;
				sqlCommandToDo.CommandText = strSql;
				adapter.SelectCommand = sqlCommandToDo;
		        if (connectionDB.State != ConnectionState.Open)
		        {
		        	connectionDB.Open();
		        	islocalConnectionDB = true;
		        }else islocalConnectionDB = false;
				adapter.Fill(sqlDataSet);
				if (islocalConnectionDB ) connectionDB.Close();
				// An empty table yields an empty list.
				foreach (DataRow rowTmpSqlDataRow in sqlDataSet.Tables[0].Rows)
				{
					rowSqlDataRow = rowTmpSqlDataRow;
					sparePartPriceListLocal = new SparePartPriceList();
					if (!rowSqlDataRow.IsNull("ObjectID"))
						sparePartPriceListLocal.ObjectID = System.Convert.ToString(rowSqlDataRow["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("UserID"))
						sparePartPriceListLocal.UserID = System.Convert.ToString(rowSqlDataRow["UserID"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("Active"))
						sparePartPriceListLocal.Active = System.Convert.ToBoolean(rowSqlDataRow["Active"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("ObjectName"))
						sparePartPriceListLocal.ObjectName = System.Convert.ToString(rowSqlDataRow["ObjectName"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("ItemCode"))
						sparePartPriceListLocal.ItemCode = System.Convert.ToString(rowSqlDataRow["ItemCode"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("ItemDescription"))
						sparePartPriceListLocal.ItemDescription = System.Convert.ToString(rowSqlDataRow["ItemDescription"],Thread.CurrentThread.CurrentCulture);
					if (!rowSqlDataRow.IsNull("UnitPrice"))
						sparePartPriceListLocal.UnitPrice = System.Convert.ToDecimal(rowSqlDataRow["UnitPrice"],Thread.CurrentThread.CurrentCulture);
					sparePartPriceListLocal.AcceptChanges();
					sparePartPriceListDALLocal.Add(sparePartPriceListLocal);
				}
				return sparePartPriceListDALLocal;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if ((islocalConnectionDB) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				sqlDataSet.Dispose();
				sqlDataSet = null;
				adapter = null;
				sqlCommandToDo.Dispose();
				sqlCommandToDo = null;
			}
		}
		
		/// <summary>
		/// Returns every row as a DataSet owned by the caller.
		/// </summary>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
            IDbCommand sqlCommandToDo = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet sqlDataSet  = new DataSet();
			string strSql = "SELECT * FROM SparePartPriceList ";

			bool islocalConnectionDB = false;
			if (connectionDB == null) throw new ArgumentException();
			try
			{
		        sqlCommandToDo.Connection = connectionDB;
				sqlCommandToDo.CommandText = strSql;
				adapter.SelectCommand = sqlCommandToDo;
		        if (connectionDB.State != ConnectionState.Open)
		        {
		        	connectionDB.Open();
		        	islocalConnectionDB = true;
		        }else islocalConnectionDB = false;
				adapter.Fill(sqlDataSet);
				if (islocalConnectionDB ) connectionDB.Close();

				return sqlDataSet;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if ((islocalConnectionDB) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				adapter = null;
				sqlCommandToDo.Dispose();
				sqlCommandToDo = null;
			}
		}
			
		
		/// <summary>
		/// Inserts each item in dataList as its own INSERT, reusing one command. An empty list runs
		/// no statement, but the connection is still opened and closed if it was closed.
		/// </summary>
		public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, SparePartPriceListDAL dataList)
		{
            IDbCommand sqlCommandToDo = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter paraField = null;

			bool islocalConnectionDB = false;
			string qString = string.Empty;
			if (connectionDB == null) throw new ArgumentException();
			try
			{
				
				// The seven parameter names here must match those added in the loop below. A
				// column added to the table needs an entry in both places and in columnNames.
				qString = @"INSERT INTO SparePartPriceList ( ObjectID , UserID , Active , ObjectName , ItemCode , ItemDescription , UnitPrice ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @ItemCode , @ItemDescription , @UnitPrice ) ";
				sqlCommandToDo.Transaction = transactionDB;
				sqlCommandToDo.CommandText = qString;
                sqlCommandToDo.Connection  = connectionDB;
                if (connectionDB.State != ConnectionState.Open)
		        {
		        	connectionDB.Open();
		        	islocalConnectionDB = true;
		        }else islocalConnectionDB = false;
                // If one item fails, the statements for the earlier items have already run.
                // Whether they stay depends on the caller's transactionDB.
                foreach (SparePartPriceList rowsparePartPriceList in dataList)
                {
                	// Cleared on each pass so the command carries exactly this item's seven values
                	// and not a growing list from earlier items.
                	sqlCommandToDo.Parameters.Clear();
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@ObjectID";
					paraField.Value = rowsparePartPriceList.ObjectID;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@UserID";
					paraField.Value = rowsparePartPriceList.UserID;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.Boolean;
					paraField.ParameterName = "@Active";
					paraField.Value = rowsparePartPriceList.Active;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@ObjectName";
					paraField.Value = rowsparePartPriceList.ObjectName;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@ItemCode";
					paraField.Value = rowsparePartPriceList.ItemCode;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@ItemDescription";
					paraField.Value = rowsparePartPriceList.ItemDescription;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.Decimal;
					paraField.ParameterName = "@UnitPrice";
					paraField.Value = rowsparePartPriceList.UnitPrice;;
					sqlCommandToDo.Parameters.Add(paraField);;

	                // One round trip per item; a list of 100 items runs 100 INSERTs.
	                sqlCommandToDo.ExecuteNonQuery();
                }

				// Closed only when this call opened it; the finally block does not close it a
				// second time.
				if (islocalConnectionDB ) connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{

                if ((islocalConnectionDB) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
                sqlCommandToDo.Dispose();
                sqlCommandToDo = null;
			}
		}
		
		
		/// <summary>
		/// Updates all seven columns of each item, matching rows on the column named by
		/// primaryKeyName, one UPDATE per item inside the caller's optional transaction.
		/// </summary>
		public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, SparePartPriceListDAL dataList , string primaryKeyName)
		{
            IDbCommand sqlCommandToDo = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter paraField  = null;
			
			bool islocalConnectionDB = false;
			string qString = string.Empty;
			if (connectionDB == null) throw new ArgumentException();
			// Here the check runs after the null-connection check, unlike the loaders, and it must
			// stay ahead of the splice into qString.
			CheckFieldName(primaryKeyName);
			try
			{
				// With "ObjectID" this ends in "WHERE ObjectID=@PrimaryKeyObjectID", so the key
				// column gets its own parameter alongside the SET parameter of the same column.
				qString = "UPDATE SparePartPriceList SET ObjectID = @ObjectID ,UserID = @UserID ,Active = @Active ,ObjectName = @ObjectName ,ItemCode = @ItemCode ,ItemDescription = @ItemDescription ,UnitPrice = @UnitPrice   WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName ;
				sqlCommandToDo.Transaction = transactionDB;
				sqlCommandToDo.CommandText = qString;
                sqlCommandToDo.Connection  = connectionDB;
                if (connectionDB.State != ConnectionState.Open)
		        {
		        	connectionDB.Open();
		        	islocalConnectionDB = true;
		        }else islocalConnectionDB = false;
                foreach (SparePartPriceList rowsparePartPriceList in dataList)
                {
                	// Cleared so that each item gets a fresh set of eight parameters: seven SET
                	// values plus the key.
                	sqlCommandToDo.Parameters.Clear();
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@ObjectID";
					paraField.Value = rowsparePartPriceList.ObjectID;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@UserID";
					paraField.Value = rowsparePartPriceList.UserID;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.Boolean;
					paraField.ParameterName = "@Active";
					paraField.Value = rowsparePartPriceList.Active;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@ObjectName";
					paraField.Value = rowsparePartPriceList.ObjectName;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@ItemCode";
					paraField.Value = rowsparePartPriceList.ItemCode;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.String;
					paraField.ParameterName = "@ItemDescription";
					paraField.Value = rowsparePartPriceList.ItemDescription;;
					sqlCommandToDo.Parameters.Add(paraField);
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
					paraField.DbType = DbType.Decimal;
					paraField.ParameterName = "@UnitPrice";
					paraField.Value = rowsparePartPriceList.UnitPrice;;
					sqlCommandToDo.Parameters.Add(paraField);;


					// The key parameter is built from the item's own value for that column. The
					// row is therefore found by the same value the SET writes, and the key column
					// keeps its stored value through this method.
					paraField = DALDBEngineClassFactory.getIDbDataParameter();
                    // Looked up as "@" plus primaryKeyName, so this finds a parameter only if that
                    // string matches a name added above, such as "@ItemCode".
                    paraField.DbType = ((IDbDataParameter)sqlCommandToDo.Parameters["@" + primaryKeyName]).DbType;
					paraField.ParameterName = "PrimaryKey" + primaryKeyName;
					// Copies both type and value from the SET parameter. For "UnitPrice", an item
					// with price 9.99 updates the rows whose UnitPrice is already 9.99.
					paraField.Value = ((IDbDataParameter)sqlCommandToDo.Parameters["@" + primaryKeyName]).Value;
					sqlCommandToDo.Parameters.Add(paraField);
					
	                // No affected-row count is checked, so an item that matches no row passes
	                // silently.
	                sqlCommandToDo.ExecuteNonQuery();
                }

				if (islocalConnectionDB ) connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{

                if ((islocalConnectionDB) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
                sqlCommandToDo.Dispose();
                sqlCommandToDo = null;
			}
		}
		
	    
        /// <summary>
        /// Takes an object and converts it to a stream of bytes
        /// </summary>
        /// <param name="obj">object to be converted</param>
        /// <returns>byte array</returns>
        public static byte[] ObjectToByteArray(object obj)
        {
            // Holds the stream of bytes
            MemoryStream ms = new MemoryStream();

            // Use the binary formatter to serialize 
            // the object to the stream
            BinaryFormatter formatter = new BinaryFormatter();
            // Serializes the whole object graph into the memory stream; every object reached must
            // be serializable.
            try
            {
                formatter.Serialize(ms, obj);

                // Return the byte array
                return ms.ToArray();
            }
            catch (SerializationException)
            {
                // A SerializationException, such as one for a type not marked serializable, yields
                // null instead of an exception. Callers must check for null; other exception types
                // still propagate.
                return null;
            }
            finally
            {
                // ToArray has already copied the bytes out, so closing the stream here does not
                // affect the returned array.
                ms.Close();
            }
        }
		
		
	}
}
