/*
 * Reads and writes TimeBand rows, mapping the columns ObjectID, UserID, Active and ObjectName to
 * and from TimeBand objects. Each data method uses a caller-supplied IDbConnection and gets its
 * command, parameters and adapter from DALDBEngineClassFactory. It opens that connection only when
 * it is not already open and closes only what it opened. The loaders return a TimeBandDAL list or
 * a raw DataSet. InsertToDataStore and UpdateToDataStore send one statement per list item on the
 * caller's transaction, and a column name given by the caller reaches the SQL text only after an
 * identifier pattern test.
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
	/// Time band is a management option within each call centres configuration to help manage manpower as account information about call rates evolves. The aim is that a call centre will define one or more bands of time during the day / week to make reporting easier. Most call centres have peak times as well as quieter times.
	/// </summary>
	public class TimeBandDAL : BindingList<TimeBand>{
	
 		#region[Property Members]
		#endregion
		#region[TimeBandDAL Data Access Layer Class Version]
		/// <summary>
		/// Constant version literal; it does not change with the data or the connection.
		/// </summary>
		public string Version {
		
			get  {
				return "1.0.0.0";
			}
		}
		#endregion
		#region[TimeBandDAL Data Access Layer Delete Entities By Field Method]
		public static void DeleteDataByFiled(IDbConnection connectionDB , IDbTransaction transactionDB,string filedName,string fieldValue) {
			
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameter = null;
			bool wasClosed = false;
			const string commandTextForDelete="DELETE FROM TimeBand WHERE {0} = @{1} ";
			string commandText=String.Format(commandTextForDelete,filedName,filedName);
			if(connectionDB == null) throw new System.ArgumentException();
			// Checked before the try block, so a bad name throws ArgumentException without
			// touching the connection. Accepted names start with a letter or underscore and
			// continue with letters, digits or underscores; null or empty skips the test.
			if(!String.IsNullOrEmpty(filedName) && !Regex.IsMatch(filedName,"^[A-Za-z_][A-Za-z0-9_]*$")) throw new System.ArgumentException();
			try {
				command.Transaction=transactionDB;
				command.Connection = connectionDB;
				command.CommandText = commandText;
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.ParameterName = filedName;
				parameter.Value =  fieldValue;
				command.Parameters.Add(parameter);
				// If the caller already opened the connection it is left open at the end.
				// Otherwise this method opens it and wasClosed marks that it must close it again.
				if (connectionDB.State == ConnectionState.Open) {
					wasClosed = false;
				}else {
					connectionDB.Open();
					wasClosed = true;
				}
				command.ExecuteNonQuery();
				if (wasClosed) connectionDB.Close();
			}
			catch (Exception ) {
				// Rethrows the original exception unchanged after the finally block below runs.
				throw;                 
			}
			finally {
				// Closes only a connection this method opened and that an exception left open; the
				// normal path has already closed it.
				if ((wasClosed) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				command.Dispose(); 
				command=null; 
			}
		}
		#endregion
		#region[TimeBandDAL Data Access Layer Load Data to Object By Field Method]
		/// <summary>
		/// Selects TimeBand rows whose named column equals fieldValue and turns each into a
		/// TimeBand in a new list. With no match the list is empty.
		/// </summary>
		public static TimeBandDAL LoadDataToObjectListByField(IDbConnection connectionDB,string filedName,string fieldValue){
		
			TimeBandDAL dataList = new TimeBandDAL();
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter	= DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameter = null;
			DataSet ds = new DataSet();
			DataRow row;
			bool wasClosed = false;
			TimeBand dataClass;
			const string commandTextForSelect="SELECT * FROM TimeBand WHERE {0} = @{1} ";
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
				// Fill buffers every row in memory first, so the connection is closed before the
				// mapping loop starts.
				dataAdapter.Fill(ds);
				if (wasClosed) connectionDB.Close();
				foreach ( DataRow tempLoopVar_row in ds.Tables[0].Rows) {
					row = tempLoopVar_row;
					dataClass = new TimeBand();
					// ObjectID is read through Convert.ToInt32 before being stored in the long
					// property, so a stored value outside the Int32 range throws OverflowException
					// and the load fails.
					if (!row.IsNull("ObjectID")) dataClass.ObjectID = Convert.ToInt32(row["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("UserID")) dataClass.UserID = Convert.ToString(row["UserID"],Thread.CurrentThread.CurrentCulture);
					// Convert.ToBoolean accepts a bool, a number where nonzero means true, or the
					// text "True" or "False". A NULL column leaves Active false.
					if (!row.IsNull("Active")) dataClass.Active = Convert.ToBoolean(row["Active"],Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("ObjectName")) dataClass.ObjectName = Convert.ToString(row["ObjectName"],Thread.CurrentThread.CurrentCulture);
					// The setters above each set the change flag to true; AcceptChanges clears it,
					// so a freshly loaded TimeBand reports HasChanged false.
					dataClass.AcceptChanges();
					dataList.Add(dataClass);
				}
			}
			catch (Exception ) {
				throw;                 
			}
			finally {
				if ((wasClosed) && (connectionDB.State == ConnectionState.Open)) connectionDB.Close();
				// Only the list is returned, so the staging DataSet is disposed here.
				ds.Dispose(); 
				ds=null; 
				dataAdapter = null;
				command.Dispose(); 
				command=null; 
			}
			return dataList;
		}
		#endregion
		#region[TimeBandDAL Data Access Layer Load Data to DataSet By Field Method]
		/// <summary>
		/// Same filtered SELECT, but the filled DataSet is returned as is, with the rows in
		/// Tables[0]. It is not disposed, and the caller must dispose it.
		/// </summary>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB,string filedName,string fieldValue){
		
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter	= DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameter = null;
			DataSet ds = new DataSet();
			bool wasClosed = false;
			const string commandTextForSelect="SELECT * FROM TimeBand WHERE {0} = @{1} ";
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
		#region[TimeBandDAL Data Access Layer Load Data to Object All Method]
		/// <summary>
		/// Loads every TimeBand row with no filter, converting each row exactly as
		/// LoadDataToObjectListByField does.
		/// </summary>
		public static TimeBandDAL LoadDataToObjectListAll(IDbConnection connectionDB){
		
			TimeBandDAL dataList = new TimeBandDAL();
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter	= DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			DataRow row;
			bool wasClosed = false;
			TimeBand dataClass;
			const string commandTextForSelect="SELECT * FROM TimeBand ";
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
					dataClass = new TimeBand();
					if (!row.IsNull("ObjectID")) dataClass.ObjectID = Convert.ToInt32(row["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("UserID")) dataClass.UserID = Convert.ToString(row["UserID"],Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("Active")) dataClass.Active = Convert.ToBoolean(row["Active"],Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("ObjectName")) dataClass.ObjectName = Convert.ToString(row["ObjectName"],Thread.CurrentThread.CurrentCulture);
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
		#region[TimeBandDAL Data Access Layer Load Data to DataSet All Method]
		/// <summary>
		/// Returns the whole table as a DataSet owned by the caller.
		/// </summary>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB){
		
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter	= DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool wasClosed = false;
			const string commandTextForSelect="SELECT * FROM TimeBand ";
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
		#region[TimeBandDAL Data Access Layer Insert Method]
		/// <summary>
		/// Inserts each TimeBand in dataList as a new row, including its ObjectID value, running
		/// one ExecuteNonQuery per item on one command. An exception stops at the failing item.
		/// Earlier rows are undone only if the caller rolls back transactionDB.
		/// </summary>
		public static void InsertToDataStore(IDbConnection connectionDB , IDbTransaction transactionDB, TimeBandDAL dataList){
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameter = null;
			bool wasClosed = false;
			string commandText=string.Empty;
			if(connectionDB == null) throw new System.ArgumentException();
			try {
				commandText="INSERT INTO TimeBand ("+
					" ObjectID "+
					", UserID "+
					", Active "+
					", ObjectName"+
					" ) VALUES( "+
					 "@ObjectID "+
					", @UserID "+
					", @Active "+
					", @ObjectName"+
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
				foreach (TimeBand dataClass in dataList) {
				// Rebuilt per item so the command never carries parameters from the previous
				// TimeBand.
				command.Parameters.Clear();
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				// Types follow the properties: Int64 for ObjectID, String for UserID and
				// ObjectName, Boolean for Active.
				parameter.DbType = DbType.Int64  ;
				parameter.ParameterName = "@ObjectID";
				parameter.Value =  dataClass.ObjectID;
				command.Parameters.Add(parameter);
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.String  ;
				parameter.ParameterName = "@UserID";
				parameter.Value =  dataClass.UserID;
				command.Parameters.Add(parameter);
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.Boolean  ;
				parameter.ParameterName = "@Active";
				parameter.Value =  dataClass.Active;
				command.Parameters.Add(parameter);
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.String  ;
				parameter.ParameterName = "@ObjectName";
				parameter.Value =  dataClass.ObjectName;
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
		#region[TimeBandDAL Data Access Layer Update Method]
		public static void UpdateToDataStore(IDbConnection connectionDB , IDbTransaction transactionDB,TimeBandDAL dataList,string primaryKeyName){
			IDbCommand command	= DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameter = null;
			bool wasClosed = false;
			string commandText=string.Empty;
			if(connectionDB == null) throw new System.ArgumentException();
			// The key name goes into the SQL text, so it must pass the same identifier pattern
			// test as the field names in the loaders.
			if(!String.IsNullOrEmpty(primaryKeyName) && !Regex.IsMatch(primaryKeyName,"^[A-Za-z_][A-Za-z0-9_]*$")) throw new System.ArgumentException();
			try {
				commandText="UPDATE TimeBand SET "+
					"ObjectID = @ObjectID "+
					",UserID = @UserID "+
					",Active = @Active "+
					",ObjectName = @ObjectName "+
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
				foreach (TimeBand dataClass in dataList) {
					// Clearing first keeps the name lookup below limited to the four parameters
					// bound for this item.
					command.Parameters.Clear();
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.Int64  ;
				parameter.ParameterName = "@ObjectID";
				parameter.Value =  dataClass.ObjectID;
				command.Parameters.Add(parameter);
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.String  ;
				parameter.ParameterName = "@UserID";
				parameter.Value =  dataClass.UserID;
				command.Parameters.Add(parameter);
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.Boolean  ;
				parameter.ParameterName = "@Active";
				parameter.Value =  dataClass.Active;
				command.Parameters.Add(parameter);
				parameter =  DALDBEngineClassFactory.getIDbDataParameter();
				parameter.DbType = DbType.String  ;
				parameter.ParameterName = "@ObjectName";
				parameter.Value =  dataClass.ObjectName;
				command.Parameters.Add(parameter);
						parameter =  DALDBEngineClassFactory.getIDbDataParameter();
						// Looks up the already-bound column parameter "@"+primaryKeyName and
						// copies its DbType and Value into the key parameter, so no separate key
						// value has to be passed in.
						parameter.DbType = ((IDbDataParameter)command.Parameters["@"+primaryKeyName]).DbType;
						parameter.ParameterName = "PrimaryKey" + primaryKeyName;
						parameter.Value =  ((IDbDataParameter)command.Parameters["@"+primaryKeyName]).Value;
						command.Parameters.Add(parameter);
					// One statement per item; the rows-affected count is ignored, so an item whose
					// key matches nothing raises no error.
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
		#region[TimeBandDAL Data Access Layer Serialization Helpers Method]
		/// <summary>
		/// Turns obj into bytes with BinaryFormatter and returns null on SerializationException.
		/// The MemoryStream is closed in finally whether serialization succeeds or not.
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
