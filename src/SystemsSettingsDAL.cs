/*
 * Reads and writes rows of the SystemsSettings table, whose two columns ObjectKEY and ObjectTEXT
 * are handled as strings. Each data method takes a caller-supplied IDbConnection and builds its
 * command, parameters and adapter through DALDBEngineClassFactory. Each one opens the connection
 * only if it is not already open, and closes only a connection it opened itself. Loads return
 * either a SystemsSettingsDAL list of SystemsSettings items or the raw DataSet; insert and update
 * walk such a list and run one statement per item. Column names passed in are spliced into SQL
 * text after an identifier pattern test, while values travel as parameters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Threading;
 // DALDBEngineClassFactory.dll 

namespace CallCentreManager {
	/// <summary>
	/// Derives from BindingList&lt;SystemsSettings&gt;, so a loaded set can be bound or handed back
	/// to InsertToDataStore and UpdateToDataStore. The static methods hold no state and work only
	/// on the list they build or receive.
	/// </summary>
	public class SystemsSettingsDAL : BindingList<SystemsSettings>{
	
 		#region[Property Members]
		#endregion
		#region[SystemsSettingsDAL Data Access Layer Class Version]
		/// <summary>
		/// Fixed literal version string for this data access class.
		/// </summary>
		public string Version {
		
			get  {
				return "1.0.0.0";
			}
		}
		#endregion
		#region[SystemsSettingsDAL Data Access Layer Delete Entities By Field Method]
		public static void DeleteDataByFiled(IDbConnection connectionDB , IDbTransaction transactionDB,string filedName,string fieldValue) {
			
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameter = null;
			bool wasClosed = false;
			const string commandTextForDelete="DELETE FROM SystemsSettings WHERE {0} = @{1} ";
			// The column name fills both placeholders: once as the column and once after the "@"
			// of the parameter marker.
			string commandText=String.Format(commandTextForDelete,filedName,filedName);
			if(connectionDB == null) throw new System.ArgumentException();
			// The name is spliced into SQL, so it must be a letter or underscore followed by
			// letters, digits or underscores; "Object KEY" or "Object-KEY" throws
			// ArgumentException. A null or empty name skips this test.
			if(!String.IsNullOrEmpty(filedName) && !Regex.IsMatch(filedName,"^[A-Za-z_][A-Za-z0-9_]*$")) throw new System.ArgumentException();
			try {
				command.Transaction=transactionDB;
				command.Connection = connectionDB;
				command.CommandText = commandText;
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.ParameterName = filedName;
				parameter.Value =  fieldValue;
				command.Parameters.Add(parameter);
				// Opens the connection only when the caller has not. wasClosed then records that
				// this method owns the open and must close it, so a connection the caller already
				// opened stays open afterwards.
				if (connectionDB.State == ConnectionState.Open) {
					wasClosed = false;
				}else {
					connectionDB.Open();
					wasClosed = true;
				}
				command.ExecuteNonQuery();
				// Normal-path close. The finally block repeats it only when an exception skipped
				// this line and the connection is still open.
				if (wasClosed) connectionDB.Close();
			}
			catch (Exception ) {
				// Rethrows the same exception with its original stack trace; cleanup is left to
				// finally.
				throw;                 
			}
			finally {
				if ((wasClosed) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				// The command is disposed on every path. The connection is only closed, never
				// disposed, because the caller owns it.
				command.Dispose(); 
				command=null; 
			}
		}
		#endregion
		#region[SystemsSettingsDAL Data Access Layer Load Data to Object By Field Method]
		/// <summary>
		/// Runs the same filtered SELECT as LoadDataToDataSetByField but maps each row into a new
		/// SystemsSettings item. It returns them in a new list; no matching row gives an empty
		/// list, not null.
		/// </summary>
		public static SystemsSettingsDAL LoadDataToObjectListByField(IDbConnection connectionDB,string filedName,string fieldValue){
		
			SystemsSettingsDAL dataList = new SystemsSettingsDAL();
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter	= DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameter = null;
			DataSet ds = new DataSet();
			DataRow row;
			bool wasClosed = false;
			SystemsSettings dataClass;
			const string commandTextForSelect="SELECT * FROM SystemsSettings WHERE {0} = @{1} ";
			string commandText=String.Format(commandTextForSelect,filedName,filedName);
			if(connectionDB == null) throw new System.ArgumentException();
			if(!String.IsNullOrEmpty(filedName) && !Regex.IsMatch(filedName,"^[A-Za-z_][A-Za-z0-9_]*$")) throw new System.ArgumentException();
			try {
				command.Connection = connectionDB;
				command.CommandText = commandText;
				parameter = DALDBEngineClassFactory.getIDbDataParameter();
				parameter.ParameterName = filedName;
				parameter.Value =  fieldValue;
				command.Parameters.Add(parameter);
				dataAdapter.SelectCommand = command;
				if (connectionDB.State == ConnectionState.Open) {
					wasClosed = false;
				}else {
					connectionDB.Open();
					wasClosed = true;
				}
				// Fill copies all matching rows into an in-memory table, which is why the
				// connection can be closed before the rows are read below.
				dataAdapter.Fill(ds);
				if (wasClosed) connectionDB.Close();
				// Only the first result table is read, and each of its rows becomes one item.
				foreach ( DataRow tempLoopVar_row in ds.Tables[0].Rows) {
					row = tempLoopVar_row;
					dataClass = new SystemsSettings();
					// A NULL column leaves the property as a new SystemsSettings holds it; other
					// values are turned into text using the current thread culture.
					if (!row.IsNull("ObjectKEY")) dataClass.ObjectKEY = Convert.ToString(row["ObjectKEY"],Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("ObjectTEXT")) dataClass.ObjectTEXT = Convert.ToString(row["ObjectTEXT"],Thread.CurrentThread.CurrentCulture);
					// Called after both columns are copied, so any change tracking done by the
					// setters is reset before the item joins the list.
					dataClass.AcceptChanges();
					dataList.Add(dataClass);
				}
			}
			catch (Exception ) {
				throw;                 
			}
			finally {
				if ((wasClosed) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				// The DataSet only stages the rows here and is disposed; the caller receives the
				// list instead.
				ds.Dispose(); 
				ds=null; 
				dataAdapter = null;
				command.Dispose(); 
				command=null; 
			}
			return dataList;
		}
		#endregion
		#region[SystemsSettingsDAL Data Access Layer Load Data to DataSet By Field Method]
		/// <summary>
		/// Returns the filled DataSet rather than objects, with the rows in Tables[0]. Unlike the
		/// list loaders, this method does not dispose it, so the caller owns it.
		/// </summary>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB,string filedName,string fieldValue){
		
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter	= DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameter = null;
			DataSet ds = new DataSet();
			bool wasClosed = false;
			const string commandTextForSelect="SELECT * FROM SystemsSettings WHERE {0} = @{1} ";
			string commandText=String.Format(commandTextForSelect,filedName,filedName);
			if(connectionDB == null) throw new System.ArgumentException();
			if(!String.IsNullOrEmpty(filedName) && !Regex.IsMatch(filedName,"^[A-Za-z_][A-Za-z0-9_]*$")) throw new System.ArgumentException();
			try {
				command.Connection = connectionDB;
				command.CommandText = commandText;
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.ParameterName = filedName;
				parameter.Value =  fieldValue;
				command.Parameters.Add(parameter);
				dataAdapter.SelectCommand = command;
				if (connectionDB.State == ConnectionState.Open) {
					wasClosed = false;
				}else {
					connectionDB.Open();
					wasClosed = true;
				}
				dataAdapter.Fill(ds);
				if (wasClosed) connectionDB.Close();
			}
			catch (Exception ) {
				throw;                 
			}
			finally {
				if ((wasClosed) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				dataAdapter = null;
				command.Dispose(); 
				command=null; 
			}
			return ds;
		}
		#endregion
		#region[SystemsSettingsDAL Data Access Layer Load Data to Object All Method]
		/// <summary>
		/// Loads the whole SystemsSettings table with no filter and no parameters, mapping rows
		/// exactly as LoadDataToObjectListByField does.
		/// </summary>
		public static SystemsSettingsDAL LoadDataToObjectListAll(IDbConnection connectionDB){
		
			SystemsSettingsDAL dataList = new SystemsSettingsDAL();
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter	= DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			DataRow row;
			bool wasClosed = false;
			SystemsSettings dataClass;
			const string commandTextForSelect="SELECT * FROM SystemsSettings ";
			string commandText=commandTextForSelect;
			if(connectionDB == null) throw new System.ArgumentException();
			try {
				command.Connection = connectionDB;
				command.CommandText = commandText;
dataAdapter.SelectCommand = command;
				if (connectionDB.State == ConnectionState.Open) {
					wasClosed = false;
				}else {
					connectionDB.Open();
					wasClosed = true;
				}
				dataAdapter.Fill(ds);
				if (wasClosed) connectionDB.Close();
				foreach ( DataRow tempLoopVar_row in ds.Tables[0].Rows) {
					row = tempLoopVar_row;
					dataClass = new SystemsSettings();
					if (!row.IsNull("ObjectKEY")) dataClass.ObjectKEY = Convert.ToString(row["ObjectKEY"],Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("ObjectTEXT")) dataClass.ObjectTEXT = Convert.ToString(row["ObjectTEXT"],Thread.CurrentThread.CurrentCulture);
					dataClass.AcceptChanges();
					dataList.Add(dataClass);
				}
			}
			catch (Exception ) {
				throw;                 
			}
			finally {
				if ((wasClosed) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				ds.Dispose(); 
				ds=null; 
				dataAdapter = null;
				command.Dispose(); 
				command=null; 
			}
			return dataList;
		}
		#endregion
		#region[SystemsSettingsDAL Data Access Layer Load Data to DataSet All Method]
		/// <summary>
		/// Unfiltered counterpart of LoadDataToDataSetByField; the returned DataSet belongs to the
		/// caller.
		/// </summary>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB){
		
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter	= DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool wasClosed = false;
			const string commandTextForSelect="SELECT * FROM SystemsSettings ";
			string commandText=commandTextForSelect;
			if(connectionDB == null) throw new System.ArgumentException();
			try {
				command.Connection = connectionDB;
				command.CommandText = commandText;
dataAdapter.SelectCommand = command;
				if (connectionDB.State == ConnectionState.Open) {
					wasClosed = false;
				}else {
					connectionDB.Open();
					wasClosed = true;
				}
				dataAdapter.Fill(ds);
				if (wasClosed) connectionDB.Close();
			}
			catch (Exception ) {
				throw;                 
			}
			finally {
				if ((wasClosed) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				dataAdapter = null;
				command.Dispose(); 
				command=null; 
			}
			return ds;
		}
		#endregion
		#region[SystemsSettingsDAL Data Access Layer Insert Method]
		/// <summary>
		/// Inserts each item of dataList as one row, with one ExecuteNonQuery per item on the same
		/// command and transaction. An empty list runs no statement, though a closed connection is
		/// still opened and closed. A failure stops the loop partway; rows already sent are undone
		/// only if the caller rolls back transactionDB.
		/// </summary>
		public static void InsertToDataStore(IDbConnection connectionDB , IDbTransaction transactionDB, SystemsSettingsDAL dataList){
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameter = null;
			bool wasClosed = false;
			string commandText=string.Empty;
			if(connectionDB == null) throw new System.ArgumentException();
			try {
				commandText="INSERT INTO SystemsSettings ("+
					" ObjectKEY "+
					", ObjectTEXT"+
					" ) VALUES( "+
					 "@ObjectKEY "+
					", @ObjectTEXT"+
						" ) ";
				command.Transaction = transactionDB;
			command.CommandText =commandText;
				command.Connection = connectionDB;
				if (connectionDB.State == ConnectionState.Open) {
					wasClosed = false;
				}else {
					connectionDB.Open();
					wasClosed = true;
				}
				foreach (SystemsSettings dataClass in dataList) {
				// Parameters are cleared and rebuilt for every item, so each statement carries
				// only that item's two values.
				command.Parameters.Clear();
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				// Both columns are bound with DbType.String, matching the string properties of the
				// item.
				parameter.DbType = DbType.String  ;
				parameter.ParameterName = "@ObjectKEY";
				parameter.Value =  dataClass.ObjectKEY;
				command.Parameters.Add(parameter);
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.String  ;
				parameter.ParameterName = "@ObjectTEXT";
				parameter.Value =  dataClass.ObjectTEXT;
				command.Parameters.Add(parameter);
 					command.ExecuteNonQuery();
				}
				if (wasClosed) connectionDB.Close();
			}
			catch (Exception ) {
				throw;                 
			}
			finally {
				if ((wasClosed) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				command.Dispose(); 
				command=null; 
			}
		}
		#endregion
		#region[SystemsSettingsDAL Data Access Layer Update Method]
		public static void UpdateToDataStore(IDbConnection connectionDB , IDbTransaction transactionDB,SystemsSettingsDAL dataList,string primaryKeyName){
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameter = null;
			bool wasClosed = false;
			string commandText=string.Empty;
			if(connectionDB == null) throw new System.ArgumentException();
			if(!String.IsNullOrEmpty(primaryKeyName) && !Regex.IsMatch(primaryKeyName,"^[A-Za-z_][A-Za-z0-9_]*$")) throw new System.ArgumentException();
			try {
				// The key name is spliced into the WHERE clause twice, which is why it must pass
				// the identifier pattern test first.
				commandText="UPDATE SystemsSettings SET "+
					"ObjectKEY = @ObjectKEY "+
					",ObjectTEXT = @ObjectTEXT "+
					 "  WHERE "+ primaryKeyName +"=@PrimaryKey"+ primaryKeyName  ;
				command.Transaction = transactionDB;
			command.CommandText =commandText;
				command.Connection = connectionDB;
				if (connectionDB.State == ConnectionState.Open) {
					wasClosed = false;
				}else {
					connectionDB.Open();
					wasClosed = true;
				}
				foreach (SystemsSettings dataClass in dataList) {
					// Cleared for each item because the key parameter below is looked up by name
					// among the parameters just added for that item.
					command.Parameters.Clear();
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.String  ;
				parameter.ParameterName = "@ObjectKEY";
				parameter.Value =  dataClass.ObjectKEY;
				command.Parameters.Add(parameter);
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.String  ;
				parameter.ParameterName = "@ObjectTEXT";
				parameter.Value =  dataClass.ObjectTEXT;
				command.Parameters.Add(parameter);
						parameter =  DALDBEngineClassFactory.getIDbDataParameter();
						// The key parameter borrows DbType and Value from the column parameter
						// already bound for this item. The WHERE clause therefore compares against
						// the item's current value of that column.
						parameter.DbType = ((IDbDataParameter)command.Parameters["@"+primaryKeyName]).DbType;
						parameter.ParameterName = "PrimaryKey" + primaryKeyName;
						parameter.Value =  ((IDbDataParameter)command.Parameters["@"+primaryKeyName]).Value;
						command.Parameters.Add(parameter);
					command.ExecuteNonQuery();
				}
				if (wasClosed) connectionDB.Close();
			}
			catch (Exception ) {
				throw;                 
			}
			finally {
				if ((wasClosed) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				command.Dispose(); 
				command=null; 
			}
		}
		#endregion
		#region[SystemsSettingsDAL Data Access Layer Serialization Helpers Method]
		/// <summary>
		/// Serializes obj with BinaryFormatter and returns the bytes. A SerializationException
		/// yields null instead of throwing, other exceptions pass through, and the memory stream is
		/// closed on every path.
		/// </summary>
		public static byte[] ObjectToByteArray(object obj) {
			MemoryStream stream = new MemoryStream();
			BinaryFormatter formatter = new BinaryFormatter();
			try {
				formatter.Serialize(stream, obj);
				return stream.ToArray();
			}
			catch (SerializationException ) {
				return null;
			}
			finally {
				stream.Close();
			}
		}
		#endregion
	}
}
