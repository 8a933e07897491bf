/*
 * Reads, inserts, updates and deletes rows of the CP12EventLog table through provider-neutral
 * ADO.NET interfaces, taking every command, adapter and parameter from DALDBEngineClassFactory.
 * The class is itself a bindable list of CP12EventLog items: the object-list loaders build a new
 * instance row by row, while insert and update walk a list passed in and run one statement per
 * item. Each data method opens the supplied connection only if it is not already open, and closes
 * it only in that case. A caller that opens the connection itself, for instance around a
 * transaction, therefore keeps control of its lifetime. Column names that are spliced into SQL
 * text are checked against a fixed list before any command runs.
 */
using System;
using System.Linq;
using System.Data;
using System.Threading;
using System.Xml.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.ComponentModel;


namespace CallCentreManager
{
	#region DAL Class
	public class CP12EventLogDAL : BindingList<CP12EventLog>
	{
		/// <summary>
		/// The columns of CP12EventLog that IsColumnName accepts. The loaders read the same nine
		/// columns and the insert and update statements write them, so a new column has to be added
		/// here and in each of those places.
		/// </summary>
		private static readonly string[] ColumnNames = { "ObjectID", "UserID", "Active", "ObjectName", "CP12Master", "CP12State", "EventDate", "CP12EventType", "Notes" };

		public  string Version
		{
			get { return "1.0.0.0"; }
		}


		#region Constructor method

		public CP12EventLogDAL()
		{
		}
		
		#endregion




		#region Methods processed from stored procedures.

		/// <summary>
		/// Matching is ordinal and ignores case, so "objectid" passes for "ObjectID". A null name
		/// returns false instead of throwing. The caller's spelling, not the listed one, is what
		/// later goes into the SQL text.
		/// </summary>
		private static bool IsColumnName(string name)
		{
			return name != null && ColumnNames.Contains(name, StringComparer.OrdinalIgnoreCase);
		}

		public static void DeleteDataByFiled (IDbConnection connectionDB,IDbTransaction transactionDB,string filedName,string fieldValue)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter param = null;
			bool isOpen = false;
			// The text is formatted before the checks below, but it only executes after they pass.
			string SQLString = string.Format("DELETE FROM CP12EventLog WHERE {0} = @{1} ", filedName,  filedName);
			
			if(connectionDB == null)
				throw new ArgumentException();			
			// Only a listed column name can reach the SQL text; anything else stops here before a
			// command is configured.
			if(!IsColumnName(filedName))
				throw new ArgumentException("DataAccessFrameworkError : Unknown field name !");
			
			try
			{
				// A null transaction runs the delete on its own; a non-null one must belong to
				// connectionDB.
				cmd.Transaction = transactionDB;
				cmd.Connection = connectionDB;
				cmd.CommandText = SQLString;  
				
				param = DALDBEngineClassFactory.getIDbDataParameter();
				param.ParameterName = filedName;
				param.Value = fieldValue;
				cmd.Parameters.Add (param);                

				// isOpen records whether this method opened the connection, so that only a
				// connection opened here is closed again.
				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					isOpen = true;
				}
				else
					isOpen = false;
				
				cmd.ExecuteNonQuery();

				// Closes right after success; the finally block repeats the close for the failure
				// path, and its State check keeps a connection that is already closed from being
				// closed twice.
				if(isOpen)
					connectionDB.Close();                
			}
			catch (Exception)
			{
				// A bare throw passes the exception on with its original stack trace, after the
				// finally block has cleaned up.
				throw;
			}
			finally
			{
				if(isOpen && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				cmd.Dispose();
				cmd = null;
			}
		}

		/// <summary>
		/// Returns a new list holding one CP12EventLog per row whose named column equals
		/// fieldValue. No match gives an empty list, not null. The query and validation are the
		/// same as in the delete.
		/// </summary>
		public static CP12EventLogDAL LoadDataToObjectListByField (IDbConnection connectionDB, string filedName, string fieldValue)
		{
			CP12EventLogDAL returnValue = new CP12EventLogDAL();
			
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter da = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter param = null;
			DataSet ds = new DataSet();
			bool isOpen = false;
			string SQLString = string.Format("SELECT * FROM CP12EventLog WHERE {0} = @{1} ",  filedName, filedName);
			
			if(connectionDB == null)
				throw new ArgumentException();			
			if(!IsColumnName(filedName))
				throw new ArgumentException("DataAccessFrameworkError : Unknown field name !");
			
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = SQLString;  
				
				param = DALDBEngineClassFactory.getIDbDataParameter();
				param.ParameterName = filedName;
				param.Value = fieldValue;
				cmd.Parameters.Add (param);                
				
				da.SelectCommand = cmd;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					isOpen = true;
				}
				else
					isOpen = false;
				
				// Fill runs the select and puts its result in ds.Tables[0], which the loop below
				// reads.
				da.Fill(ds);

				if(isOpen)
					connectionDB.Close();
				
				// A NULL column is skipped, so that property keeps whatever value a new
				// CP12EventLog has. The current thread culture only matters when a column holds
				// text that must be parsed, for example a date stored as a string. A column
				// missing from the result makes IsNull throw.
				foreach(DataRow row in ds.Tables[0].Rows)
				{
					CP12EventLog item = new CP12EventLog();
					
					if(!row.IsNull("ObjectID"))
						item.ObjectID = Convert.ToString(row["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("UserID"))
						item.UserID = Convert.ToString(row["UserID"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("Active"))
						item.Active = Convert.ToBoolean(row["Active"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("ObjectName"))
						item.ObjectName = Convert.ToString(row["ObjectName"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CP12Master"))
						item.CP12Master = Convert.ToString(row["CP12Master"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CP12State"))
						item.CP12State = Convert.ToInt32(row["CP12State"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("EventDate"))
						item.EventDate = Convert.ToDateTime(row["EventDate"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CP12EventType"))
						item.CP12EventType = Convert.ToInt32(row["CP12EventType"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("Notes"))
						item.Notes = Convert.ToString(row["Notes"],Thread.CurrentThread.CurrentCulture);
					
					// Runs after every property is assigned and before the item joins the list, so
					// it sees the complete loaded row.
					item.AcceptChanges();
					returnValue.Add(item);
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(isOpen && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				// The items already hold their own converted values, so the DataSet can be
				// disposed before the list is returned.
				ds.Dispose();
				ds = null;
				
				da = null;

				cmd.Dispose();
				cmd = null;
			}
			return returnValue;
		}

		/// <summary>
		/// Same filtered query as LoadDataToObjectListByField, but the DataSet itself is returned
		/// without conversion. It is not disposed here, so the caller owns it.
		/// </summary>
		public static DataSet LoadDataToDataSetByField (IDbConnection connectionDB, string filedName, string fieldValue)
		{		
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter da = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter param = null;
			DataSet ds = new DataSet();
			bool isOpen = false;
			string SQLString = string.Format("SELECT * FROM CP12EventLog WHERE {0} = @{1} ",  filedName, filedName);
			
			if(connectionDB == null)
				throw new ArgumentException();			
			if(!IsColumnName(filedName))
				throw new ArgumentException("DataAccessFrameworkError : Unknown field name !");
			
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = SQLString;  
				
				param = DALDBEngineClassFactory.getIDbDataParameter();
				param.ParameterName = filedName;
				param.Value = fieldValue;
				cmd.Parameters.Add (param);                
				
				da.SelectCommand = cmd;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					isOpen = true;
				}
				else
					isOpen = false;
				
				da.Fill(ds);

				if(isOpen)
					connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(isOpen && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				// IDbDataAdapter does not extend IDisposable, so the adapter is only dropped while
				// the command is disposed.
				da = null;

				cmd.Dispose();
				cmd = null;
			}
			return ds;			
		}

		/// <summary>
		/// Loads the whole table into a new list with the same row-to-item mapping as the filtered
		/// loader. No caller text enters the SQL, so no column check is needed; an empty table
		/// gives an empty list.
		/// </summary>
		public static CP12EventLogDAL LoadDataToObjectListAll (IDbConnection connectionDB)
		{
			CP12EventLogDAL returnValue = new CP12EventLogDAL();
			
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter da = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool isOpen = false;
			string SQLString = "SELECT * FROM CP12EventLog ";
			
			if(connectionDB == null)
				throw new ArgumentException();			
			
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = SQLString;  
				
				da.SelectCommand = cmd;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					isOpen = true;
				}
				else
					isOpen = false;
				
				da.Fill(ds);

				if(isOpen)
					connectionDB.Close();
				
				foreach(DataRow row in ds.Tables[0].Rows)
				{
					CP12EventLog item = new CP12EventLog();
					
					if(!row.IsNull("ObjectID"))
						item.ObjectID = Convert.ToString(row["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("UserID"))
						item.UserID = Convert.ToString(row["UserID"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("Active"))
						item.Active = Convert.ToBoolean(row["Active"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("ObjectName"))
						item.ObjectName = Convert.ToString(row["ObjectName"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CP12Master"))
						item.CP12Master = Convert.ToString(row["CP12Master"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CP12State"))
						item.CP12State = Convert.ToInt32(row["CP12State"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("EventDate"))
						item.EventDate = Convert.ToDateTime(row["EventDate"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CP12EventType"))
						item.CP12EventType = Convert.ToInt32(row["CP12EventType"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("Notes"))
						item.Notes = Convert.ToString(row["Notes"],Thread.CurrentThread.CurrentCulture);
					
					item.AcceptChanges();
					returnValue.Add(item);
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(isOpen && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				ds.Dispose();
				ds = null;
				
				da = null;

				cmd.Dispose();
				cmd = null;
			}
			return returnValue;
		}

		/// <summary>
		/// Unfiltered counterpart of LoadDataToDataSetByField; the returned DataSet belongs to the
		/// caller.
		/// </summary>
		public static DataSet LoadDataToDataSetAll (IDbConnection connectionDB)
		{		
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter da = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool isOpen = false;
			string SQLString = "SELECT * FROM CP12EventLog ";
			
			if(connectionDB == null)
				throw new ArgumentException();			
			
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = SQLString;  
				
				da.SelectCommand = cmd;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					isOpen = true;
				}
				else
					isOpen = false;
				
				da.Fill(ds);

				if(isOpen)
					connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(isOpen && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				da = null;

				cmd.Dispose();
				cmd = null;
			}
			return ds;			
		}

		/// <summary>
		/// Inserts each item of dataList with one reused INSERT command, in list order. An empty
		/// list opens and closes the connection without running a statement. If one insert fails,
		/// the rows written before it stay unless the caller rolls back transactionDB.
		/// </summary>
		public static void InsertToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB, CP12EventLogDAL dataList)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter param = null;
			bool isOpen = false;
			string SQLString = string.Empty;
			
			if(connectionDB == null)
				throw new ArgumentException();			
			
			try
			{                            
				SQLString = "INSERT INTO CP12EventLog ( ObjectID , UserID , Active , ObjectName , CP12Master , CP12State , EventDate , CP12EventType , Notes ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @CP12Master , @CP12State , @EventDate , @CP12EventType , @Notes ) ";				
            
				cmd.Transaction = transactionDB;
				cmd.CommandText = SQLString;
				cmd.Connection = connectionDB;
				
				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					isOpen = true;
				}
				else
					isOpen = false;
				
				// The connection is opened before the loop, so every item's insert runs on the
				// same open connection.
				foreach(CP12EventLog item in dataList)
				{
					// The command is reused, so the previous item's nine parameters must be
					// removed; otherwise a second set of placeholders with the same names would be
					// added.
					cmd.Parameters.Clear();
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@ObjectID";
					param.Value = item.ObjectID;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@UserID";
					param.Value = item.UserID;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Boolean;
					param.ParameterName = "@Active";
					param.Value = item.Active;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@ObjectName";
					param.Value = item.ObjectName;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@CP12Master";
					param.Value = item.CP12Master;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Int32;
					param.ParameterName = "@CP12State";
					param.Value = item.CP12State;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.DateTime;
					param.ParameterName = "@EventDate";
					// A SQL NULL must be sent as DBNull.Value, because ADO.NET does not treat a
					// null parameter Value as NULL. The other properties are bound without this
					// substitution.
					if (item.EventDate==null)
						param.Value = DBNull.Value;
					else
						param.Value = item.EventDate;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Int32;
					param.ParameterName = "@CP12EventType";
					param.Value = item.CP12EventType;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@Notes";
					param.Value = item.Notes;
					cmd.Parameters.Add(param);

					cmd.ExecuteNonQuery();
				}
				
				if(isOpen)
					connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(isOpen && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				cmd.Dispose();
				cmd = null;
			}
		}
		
		public static void UpdateToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB, CP12EventLogDAL dataList, string primaryKeyName)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter param = null;
			bool isOpen = false;
			string SQLString = string.Empty;
			
			if(connectionDB == null)
				throw new ArgumentException();			
			// primaryKeyName is concatenated into the SQL, so it must be one of the listed
			// columns.
			if(!IsColumnName(primaryKeyName))
				throw new ArgumentException("DataAccessFrameworkError : Unknown field name !");
			
			try
			{                            
				// The key column is also in the SET list, so it is rewritten with the same value
				// it is matched on.
				SQLString = "UPDATE CP12EventLog SET " +
								"ObjectID = @ObjectID ," +
								"UserID = @UserID ," +
								"Active = @Active ," +
								"ObjectName = @ObjectName ," +
								"CP12Master = @CP12Master ," +
								"CP12State = @CP12State ," +
								"EventDate = @EventDate ," +
								"CP12EventType = @CP12EventType ," +
								"Notes = @Notes  " +
							  " WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
				
				cmd.Transaction = transactionDB;
				cmd.CommandText = SQLString;
				cmd.Connection = connectionDB;
				
				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					isOpen = true;
				}
				else
					isOpen = false;
				
				foreach(CP12EventLog item in dataList)
				{
					// Clearing drops the previous item's parameters, including its key parameter,
					// before this item's ten are added.
					cmd.Parameters.Clear();
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@ObjectID";
					param.Value = item.ObjectID;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@UserID";
					param.Value = item.UserID;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Boolean;
					param.ParameterName = "@Active";
					param.Value = item.Active;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@ObjectName";
					param.Value = item.ObjectName;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@CP12Master";
					param.Value = item.CP12Master;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Int32;
					param.ParameterName = "@CP12State";
					param.Value = item.CP12State;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.DateTime;
					param.ParameterName = "@EventDate";
					if (item.EventDate==null)
						param.Value = DBNull.Value;
					else
						param.Value = item.EventDate;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Int32;
					param.ParameterName = "@CP12EventType";
					param.Value = item.CP12EventType;
					cmd.Parameters.Add(param);
					
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@Notes";
					param.Value = item.Notes;
					cmd.Parameters.Add(param);

					// The key parameter copies its type and value from the column parameter added
					// above. The WHERE clause therefore compares against the same value that is
					// written to that column, so a key column must not also be renamed through
					// this method.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = ((IDataParameter)cmd.Parameters["@" + primaryKeyName]).DbType;
					param.ParameterName = "PrimaryKey" + primaryKeyName;
					param.Value = ((IDataParameter)cmd.Parameters["@" + primaryKeyName]).Value;
					cmd.Parameters.Add(param);

					// Each item gets its own UPDATE; the items are not batched, and the
					// affected-row count is not checked.
					cmd.ExecuteNonQuery();
				}
				
				if(isOpen)
					connectionDB.Close();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if(isOpen && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				cmd.Dispose();
				cmd = null;
			}
		}
		#endregion		


		#region Utility Method
		
		/// <summary>
		/// Serializes obj with BinaryFormatter into memory and returns the bytes. A
		/// SerializationException, such as for a type not marked serializable, gives null instead.
		/// Any other exception propagates.
		/// </summary>
		public static byte[] ObjectToByteArray(Object obj)
		{
		    MemoryStream ms = new MemoryStream();
		    BinaryFormatter formatter = new BinaryFormatter();
		    try
		    {
		        formatter.Serialize(ms, obj);
		        // ToArray copies the buffer, so the returned bytes stay valid after the stream is
		        // closed in the finally block.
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
	#endregion

}//namespace
