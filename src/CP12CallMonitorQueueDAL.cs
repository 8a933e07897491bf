/*
 * Reads, inserts, updates and deletes rows of the CP12CallMonitorQueue table through
 * provider-neutral ADO.NET interfaces, turning each row into a CP12CallMonitorQueue model held in
 * a bindable list. Every database method gets its command, adapter and parameters from
 * DALDBEngineClassFactory. It opens the passed connection only if it is not already open, and
 * closes it again only in that case, so a caller that opened the connection keeps it open, for
 * instance to share one transaction across calls. Column names from callers are checked by
 * CheckColumnName before they are written into SQL text, while values always travel as parameters.
 * A separate helper turns any object into bytes with BinaryFormatter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace CallCentreManager
{
/// <summary>
/// A BindingList of CP12CallMonitorQueue models that also carries the static data-access methods.
/// The loaders return this type and the insert and update methods take it, so a loaded list can be
/// edited through binding and written back.
/// </summary>
public class CP12CallMonitorQueueDAL : BindingList<CP12CallMonitorQueue>
 {
    #region Property

        /// <summary>
        /// Returns a fixed string; nothing in this class reads it.
        /// </summary>
        public string Version
        {
            get { return "1.0.0.0"; }
        }

 #endregion

 #region Method

 /// <summary>
 /// Guards every place where a column name is formatted straight into SQL text, since that part
 /// cannot be a parameter. The name must start with a letter or underscore and continue with
 /// letters, digits or underscores only: "CP12Status" passes, while "UserID = 1" fails on its
 /// spaces and throws ArgumentException. A null or empty name skips the check and returns without
 /// error.
 /// </summary>
 private static void CheckColumnName(string columnName)
    {
        if (!string.IsNullOrEmpty(columnName) && !Regex.IsMatch(columnName, "^[A-Za-z_][A-Za-z0-9_]*$"))
            throw new ArgumentException("Invalid column name.", "columnName");
    }

 /// <summary>
 /// Deletes every row whose filedName column equals fieldValue, inside transactionDB when one is
 /// given. The value always goes as a string parameter, so any conversion to the column's type
 /// happens in the database.
 /// </summary>
 public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
    {
        CheckColumnName(filedName);
        IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
        IDbDataParameter parameter = null;
        bool closeConnection = false;
        // The column name appears twice, as the column and after @ as the placeholder: filedName
        // "UserID" gives "DELETE FROM CP12CallMonitorQueue WHERE UserID = @UserID".
        string strCommand = string.Format("DELETE FROM CP12CallMonitorQueue WHERE {0} = @{1} ", filedName, filedName);

            // A null connection is rejected before anything is sent to the database.
            if (connectionDB == null)
                throw new ArgumentException();
        try
        {
            // Attaching the caller's transaction lets the delete commit or roll back together with
            // other statements on the same connection; null leaves it outside any transaction.
            command.Transaction = transactionDB;
            command.Connection = connectionDB;
            command.CommandText = strCommand;
            parameter = DALDBEngineClassFactory.getIDbDataParameter();
            parameter.ParameterName = filedName;
            parameter.Value = fieldValue;
            command.Parameters.Add(parameter);
            
            // closeConnection records who opened the connection. It is true only when this method
            // opened it, so only then is it closed here, and a connection the caller had already
            // opened is left as it was.
            if (connectionDB.State != ConnectionState.Open)
            {
                  connectionDB.Open();                
                closeConnection = true;
            }
            else
            {
                closeConnection = false;
            }
            
            // The affected-row count is discarded, so deleting zero rows is not an error.
            command.ExecuteNonQuery();
            
            if (closeConnection)
                connectionDB.Close();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            // On success the connection was already closed above, so this check does nothing. It
            // matters when ExecuteNonQuery threw: a connection this method opened is still closed.
            // The catch above rethrows unchanged, so the caller sees the original exception.
            if (closeConnection == true && connectionDB.State == ConnectionState.Open)
                connectionDB.Close();
            
            command.Dispose();
            command = null;
            
        }
    }

/// <summary>
/// Runs the same filtered SELECT as LoadDataToDataSetByField but copies each row into a new model
/// and returns the models as a list. No matching rows yields an empty list.
/// </summary>
public static CP12CallMonitorQueueDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
    {
        CheckColumnName(filedName);
        CP12CallMonitorQueueDAL dataList = new CP12CallMonitorQueueDAL();
        
        IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
        IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
        IDbDataParameter wh_parameter = null;
        // The DataSet is only a staging area here. Rows are copied out of it and it is disposed in
        // finally, so the caller never receives it.
        DataSet data = new DataSet();
        bool closeConnection = false;        
        // Same name-in-SQL pattern as DeleteDataByFiled; CheckColumnName has already vetted
        // filedName.
        string strCommand = string.Format("SELECT * FROM CP12CallMonitorQueue WHERE {0} = @{1} ", filedName,filedName);

            if (connectionDB == null)
                throw new ArgumentException();
        try
        {
            command.Connection = connectionDB;
            command.CommandText = strCommand;
            wh_parameter = DALDBEngineClassFactory.getIDbDataParameter();
            wh_parameter.ParameterName = filedName;
            wh_parameter.Value = fieldValue;   
            command.Parameters.Add(wh_parameter);

            adapter.SelectCommand = command;
            
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();               
                closeConnection = true;
            }
            else
            {
                closeConnection = false;
            }
            
            // Fill creates the first table from the result. The connection is closed right after,
            // so the row-to-model loop below runs without holding it open.
            adapter.Fill(data);
            
            if (closeConnection)
                connectionDB.Close();

            // Columns are read by name, so the query must return all eight columns used here. A
            // column holding DBNull is skipped and the model keeps whatever value its constructor
            // gave it. Conversions use the current thread culture, so a date stored as text is
            // parsed by that culture's rules.
            foreach (DataRow dataRow in data.Tables[0].Rows)
            {
                CP12CallMonitorQueue databasemodel = new CP12CallMonitorQueue();
                if (!dataRow.IsNull("ObjectID"))
                    databasemodel.ObjectID = Convert.ToString(dataRow["ObjectID"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("UserID"))
                    databasemodel.UserID = Convert.ToString(dataRow["UserID"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("Active"))
                    databasemodel.Active = Convert.ToBoolean(dataRow["Active"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("ObjectName"))
                    databasemodel.ObjectName = Convert.ToString(dataRow["ObjectName"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("Call"))
                    databasemodel.Call = Convert.ToString(dataRow["Call"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("CP12Master"))
                    databasemodel.CP12Master = Convert.ToString(dataRow["CP12Master"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("DateCreated"))
                    databasemodel.DateCreated = Convert.ToDateTime(dataRow["DateCreated"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("CP12Status"))
                    databasemodel.CP12Status = Convert.ToInt32(dataRow["CP12Status"], Thread.CurrentThread.CurrentCulture);
                	
                // AcceptChanges is called only after all eight fields are set, and then the model
                // is added to the list that is returned.
                databasemodel.AcceptChanges();
                dataList.Add(databasemodel);
            }
            
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (closeConnection == true && connectionDB.State ==ConnectionState.Open)
                connectionDB.Close();
            // IDbDataAdapter is not IDisposable, so the adapter is only dropped, while the DataSet
            // and the command are disposed.
            data.Dispose();
            data= null;
            adapter= null;
            command.Dispose();
            command = null;            
           
        }
        
        return dataList;
    }

/// <summary>
/// Uses the same query and connection handling as LoadDataToObjectListByField, but returns the
/// filled DataSet itself. It is not disposed here, so the caller owns it and should dispose it.
/// </summary>
public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, String filedName, String fieldValue)
    {
        CheckColumnName(filedName);
        IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
        IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
        IDbDataParameter wh_parameter = null;
        DataSet data = new DataSet();
        bool closeConnection = false;

        string strCommand = string.Format("SELECT * FROM CP12CallMonitorQueue WHERE {0} = @{1} ", filedName, filedName);

		    	
            if (connectionDB == null)
                throw new ArgumentException();
        try
        {
            command.Connection = connectionDB;
            command.CommandText = strCommand;
            wh_parameter = DALDBEngineClassFactory.getIDbDataParameter();
            wh_parameter.ParameterName = filedName;
            wh_parameter.Value = fieldValue;      
            command.Parameters.Add(wh_parameter);
            
            adapter.SelectCommand = command;
            
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();               
                closeConnection = true;
            }
            else
            {
                closeConnection = false;
            }
            
            // Rows are returned as the provider typed them, with no per-column conversion and no
            // null handling.
            adapter.Fill(data);
            
            if (closeConnection)
                connectionDB.Close();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (closeConnection == true &&
                connectionDB.State == ConnectionState.Open)
                connectionDB.Close();            
            adapter= null;
            command.Dispose();
            command = null;
        }

        return data;
    }

/// <summary>
/// Loads every row of the table with no filter and maps each one to a model exactly as
/// LoadDataToObjectListByField does. An empty table gives an empty list.
/// </summary>
public static CP12CallMonitorQueueDAL LoadDataToObjectListAll(IDbConnection connectionDB)
    {
        CP12CallMonitorQueueDAL dataList = new CP12CallMonitorQueueDAL();
        
        IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
        IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
        DataSet data = new DataSet();
        bool closeConnection = false;
        // No caller text reaches this statement, so no column-name check is needed.
        string strCommand = "SELECT * FROM CP12CallMonitorQueue ";
            if (connectionDB == null)
                throw new ArgumentException();
        try
        {
            command.Connection = connectionDB;
            command.CommandText = strCommand;
            adapter.SelectCommand = command;
            
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();               
                closeConnection = true;
            }
            else
            {
                closeConnection = false;
            }
            
            adapter.Fill(data);
            
            if (closeConnection)
                connectionDB.Close();

            foreach (DataRow dataRow in data.Tables[0].Rows)
            {
                CP12CallMonitorQueue databasemodel = new CP12CallMonitorQueue();
                // Same column mapping as in LoadDataToObjectListByField; if the table's columns
                // change, both mappings must change together.
                if (!dataRow.IsNull("ObjectID"))
                    databasemodel.ObjectID = Convert.ToString(dataRow["ObjectID"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("UserID"))
                    databasemodel.UserID = Convert.ToString(dataRow["UserID"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("Active"))
                    databasemodel.Active = Convert.ToBoolean(dataRow["Active"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("ObjectName"))
                    databasemodel.ObjectName = Convert.ToString(dataRow["ObjectName"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("Call"))
                    databasemodel.Call = Convert.ToString(dataRow["Call"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("CP12Master"))
                    databasemodel.CP12Master = Convert.ToString(dataRow["CP12Master"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("DateCreated"))
                    databasemodel.DateCreated = Convert.ToDateTime(dataRow["DateCreated"], Thread.CurrentThread.CurrentCulture);
                if (!dataRow.IsNull("CP12Status"))
                    databasemodel.CP12Status = Convert.ToInt32(dataRow["CP12Status"], Thread.CurrentThread.CurrentCulture);
                
                databasemodel.AcceptChanges();
                dataList.Add(databasemodel);
            }
            
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (closeConnection == true &&
                connectionDB.State == ConnectionState.Open)
                connectionDB.Close();
            // The rows are already copied into models at this point, so the DataSet can be
            // disposed.
            data.Dispose();
            data= null;
            
            adapter= null;
            command.Dispose();
            command = null;
        }
        
        return dataList;
    }

/// <summary>
/// Returns an unfiltered DataSet of the whole table; as with LoadDataToDataSetByField, the caller
/// owns it and disposes it.
/// </summary>
public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
    {
        IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
        IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
        DataSet data = new DataSet();
        bool closeConnection = false;        
        string strCommand = "SELECT * FROM CP12CallMonitorQueue ";
		 
            if (connectionDB == null)
                throw new ArgumentException();
        try
        {
            command.Connection = connectionDB;
            command.CommandText = strCommand;
            adapter.SelectCommand = command;
            
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();               
                closeConnection = true;
            }
            else
            {
                closeConnection = false;
            }
            
            adapter.Fill(data);
            
            if (closeConnection)
                connectionDB.Close();

        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (closeConnection == true &&
                connectionDB.State == ConnectionState.Open)
                connectionDB.Close();            
            adapter= null;
            command.Dispose();
            command = null;
        }
        
        return data;
    }

/// <summary>
/// Inserts one row per model in dataList, in list order, reusing one command. With a transaction,
/// the caller can commit or roll back the whole batch. An exception stops the loop at the failing
/// row, and rows already sent are not undone here. An empty list executes nothing, but still opens
/// and closes the connection when it arrived closed.
/// </summary>
public static void InsertToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB, CP12CallMonitorQueueDAL dataList)
    {
        IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
        IDbDataParameter parameter  = null;
        bool closeConnection = false;        
        string strCommand = string.Empty;

        if (connectionDB == null)
                throw new ArgumentException();
        
        try
        {
            // Each of the eight placeholders here needs a parameter of the same name added in the
            // loop; adding a column means changing both places.
            strCommand =
            "INSERT INTO CP12CallMonitorQueue ( ObjectID , UserID , Active , ObjectName , Call , CP12Master , DateCreated , CP12Status ) " +
            "VALUES( @ObjectID , @UserID , @Active , @ObjectName , @Call , @CP12Master , @DateCreated , @CP12Status ) ";
            
            command.Transaction = transactionDB;                
            command.CommandText = strCommand;
            command.Connection = connectionDB;
            
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();               
                closeConnection = true;
            }
            else
            {
                closeConnection = false;
            }
            
            // A null dataList throws at this foreach after the connection has been opened; finally
            // still closes it.
            foreach (CP12CallMonitorQueue CP12CallMonitorQueue in dataList)
            {                
                // Clearing is required because the command is reused. Without it, each pass would
                // add another set of eight parameters with duplicate names.
                command.Parameters.Clear();                
                
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@ObjectID";
                parameter.Value = CP12CallMonitorQueue.ObjectID;
                command.Parameters.Add(parameter);            
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@UserID";
                parameter.Value = CP12CallMonitorQueue.UserID;
                command.Parameters.Add(parameter);            
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.Boolean;
                parameter.ParameterName = "@Active";
                parameter.Value = CP12CallMonitorQueue.Active;
                command.Parameters.Add(parameter);            
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@ObjectName";
                parameter.Value = CP12CallMonitorQueue.ObjectName;
                command.Parameters.Add(parameter);            
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@Call";
                parameter.Value = CP12CallMonitorQueue.Call;
                command.Parameters.Add(parameter);            
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@CP12Master";
                parameter.Value = CP12CallMonitorQueue.CP12Master;
                command.Parameters.Add(parameter);            
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.DateTime;
                parameter.ParameterName = "@DateCreated";
                // A null DateCreated is sent as DBNull.Value, so the column is stored as SQL NULL;
                // otherwise the value goes as DbType.DateTime.
                if (CP12CallMonitorQueue.DateCreated==null)
                   parameter.Value = DBNull.Value;
                else
                    parameter.Value = CP12CallMonitorQueue.DateCreated;
                command.Parameters.Add(parameter);            
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.Int32;
                parameter.ParameterName = "@CP12Status";
                parameter.Value = CP12CallMonitorQueue.CP12Status;
                command.Parameters.Add(parameter);            
                
                // One round trip per model: a list of 3 models runs 3 INSERTs on the same command.
                command.ExecuteNonQuery();
            }
            
            if (closeConnection)
                connectionDB.Close();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (closeConnection == true &&
                connectionDB.State == ConnectionState.Open)
                connectionDB.Close();

            command.Dispose();
            command = null;
        }

    }

/// <summary>
/// Writes each model's eight fields back to the table, matching the row by the column named
/// primaryKeyName. primaryKeyName must be one of the eight column names, because the key value is
/// taken from the parameter already built for that column. A name outside them makes that lookup at
/// the end of each pass find nothing.
/// </summary>
public static void UpdateToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB, CP12CallMonitorQueueDAL dataList,string primaryKeyName)
    {
        CheckColumnName(primaryKeyName);
        IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
        IDbDataParameter parameter  = null;
        bool closeConnection = false;        
        string strCommand = string.Empty;

        if (connectionDB == null)
                throw new ArgumentException();
        try
        {
            // The WHERE clause is built from primaryKeyName: "ObjectID" gives "WHERE
            // ObjectID=@PrimaryKeyObjectID". Every column, the key included, appears in SET, so
            // the key column is rewritten with the same value it is matched on.
            strCommand =
            "UPDATE CP12CallMonitorQueue SET ObjectID = @ObjectID ,UserID = @UserID ,Active = @Active ,ObjectName = @ObjectName ,Call = @Call ,CP12Master = @CP12Master ,DateCreated = @DateCreated ,CP12Status = @CP12Status " + 
            " " +
            " WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
            
            command.Transaction = transactionDB;
            command.CommandText = strCommand;
            command.Connection = connectionDB;
            
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();               
                closeConnection = true;
            }
            else
            {
                closeConnection = false;
            }
            
            foreach (CP12CallMonitorQueue CP12CallMonitorQueue in dataList)
            {                
                // Cleared on each pass for the same reason as in InsertToDataStore; this also
                // drops the key parameter added at the end of the previous pass.
                command.Parameters.Clear();
                
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@ObjectID";
                parameter.Value = CP12CallMonitorQueue.ObjectID;
                command.Parameters.Add(parameter);
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@UserID";
                parameter.Value = CP12CallMonitorQueue.UserID;
                command.Parameters.Add(parameter);
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.Boolean;
                parameter.ParameterName = "@Active";
                parameter.Value = CP12CallMonitorQueue.Active;
                command.Parameters.Add(parameter);
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@ObjectName";
                parameter.Value = CP12CallMonitorQueue.ObjectName;
                command.Parameters.Add(parameter);
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@Call";
                parameter.Value = CP12CallMonitorQueue.Call;
                command.Parameters.Add(parameter);
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.String;
                parameter.ParameterName = "@CP12Master";
                parameter.Value = CP12CallMonitorQueue.CP12Master;
                command.Parameters.Add(parameter);
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.DateTime;
                parameter.ParameterName = "@DateCreated";
                if (CP12CallMonitorQueue.DateCreated==null)
                   parameter.Value = DBNull.Value;
                else
                    parameter.Value = CP12CallMonitorQueue.DateCreated;
                command.Parameters.Add(parameter);
                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.DbType = DbType.Int32;
                parameter.ParameterName = "@CP12Status";
                parameter.Value = CP12CallMonitorQueue.CP12Status;
                command.Parameters.Add(parameter);

                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                // Copies type and value from the parameter already built for the key column, such
                // as "@ObjectID", so the WHERE compares each row against this model's own current
                // key. A model whose key was changed in memory therefore matches the row with the
                // new key, not the old one.
                parameter.DbType = ((IDbDataParameter)command.Parameters["@" + primaryKeyName]).DbType;
                parameter.ParameterName = "PrimaryKey" + primaryKeyName;
                parameter.Value = ((IDbDataParameter)command.Parameters["@" + primaryKeyName]).Value;
                command.Parameters.Add(parameter);            
                
                    // An update that matches no row affects zero rows and raises no error, because
                    // the count is discarded.
                    command.ExecuteNonQuery();
            }
            
            if (closeConnection)
                connectionDB.Close();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            if (closeConnection == true &&
                connectionDB.State == ConnectionState.Open)
                connectionDB.Close();
            
            command.Dispose();
            command = null;
        }
    }

/// <summary>
/// Serializes obj and its whole object graph with BinaryFormatter into a byte array. A
/// SerializationException, such as one raised for a type not marked serializable, yields null
/// instead; any other exception propagates to the caller.
/// </summary>
public static byte[] ObjectToByteArray(Object obj)
    {
        MemoryStream ms = new MemoryStream();
        BinaryFormatter formatter = new BinaryFormatter();
        try
        {
            formatter.Serialize(ms, obj);
            // ToArray is evaluated before finally closes the stream, so the returned array holds
            // the full serialized data.
            return ms.ToArray();
        }
        catch (SerializationException)
        {
            return null;
        }
        finally
        {
            // Runs on both the normal return and the null return, so the stream is closed either
            // way.
            ms.Close();
        }
    }

#endregion
 }
}
