/*
 * Reads, inserts, updates and deletes rows of the CP12DocumentType table, using commands, adapters
 * and parameters obtained from DALDBEngineClassFactory, and holds loaded rows as a bindable list
 * of CP12DocumentType objects. Every data method takes the caller's connection and opens it only
 * when it is not already open. It closes the connection again only in that case, so a connection
 * the caller opened, for example one carrying a transaction, is left open. Filtered methods put a
 * column name into the SQL text, and that name goes through CheckFieldName. Values are always
 * bound as parameters. Load methods either map rows to objects or return the filled DataSet
 * itself.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CallCentreManager
{
    /// <summary>
    /// Because the class is a BindingList, the lists built by the object loaders can be bound to
    /// controls and passed straight back to InsertToDataStore or UpdateToDataStore.
    /// </summary>
    public class CP12DocumentTypeDAL : BindingList<CP12DocumentType>
    {
        /// <summary>
        /// Return CallCentreManager version infomation
        /// </summary>
        public string Version
        {
            get
            {
                // A constant that is not read from the assembly, so it changes only when this
                // literal is edited.
                return "1.0.0.0";
            }
        }

        /// <summary>
        /// Accepts only letters, digits and underscores, since the name is spliced into SQL text
        /// rather than bound. "UserID" passes, but "User ID" throws ArgumentException because of
        /// the space. A null or empty name returns without any check.
        /// </summary>
        private static void CheckFieldName(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return;
            foreach (char ch in fieldName)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_')
                    throw new ArgumentException("Invalid field name.", "fieldName");
            }
        }

        public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
        {
            IDbCommand idbCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter dataParameter = null;
            bool isOpenedConnection = false;
            // The text is formatted here, but it is assigned to the command only after
            // CheckFieldName has accepted the name.
            string strCmmText = string.Format("DELETE FROM CP12DocumentType WHERE {0} = @{1} ", filedName, filedName);

            // A null connection is rejected before anything touches the database. The
            // ArgumentException carries no parameter name.
            if (connectionDB == null)
                throw new ArgumentException();
            CheckFieldName(filedName);

            try
            {
                idbCommand.Transaction = transactionDB;
                idbCommand.Connection = connectionDB;
                idbCommand.CommandText = strCmmText;

                dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                dataParameter.ParameterName = filedName;
                dataParameter.Value = fieldValue;
                idbCommand.Parameters.Add(dataParameter);


                // Remembering whether this method did the opening is what lets both close points
                // below leave a caller's already-open connection untouched.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isOpenedConnection = true;
                }
                else
                    isOpenedConnection = false;

                // The affected-row count is discarded, so a value that matches no row completes
                // without any error.
                idbCommand.ExecuteNonQuery();
                if (isOpenedConnection == true)
                    connectionDB.Close();
            }
            catch (System.Exception)
            {
                // The exception is rethrown unchanged; closing and disposal are left to the
                // finally block.
                throw;
            }
            finally
            {
                // This guard covers the failure path: if Open succeeded but the command threw, a
                // connection opened here is still closed. The State check avoids a second Close
                // after the success path has already closed it.
                if (isOpenedConnection == true && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                idbCommand.Dispose();
                idbCommand = null;
            }
        }

        /// <summary>
        /// Loads the rows whose named column equals fieldValue into a new list, without a
        /// transaction. When nothing matches, Tables[0] has no rows and an empty list is returned.
        /// </summary>
        public static CP12DocumentTypeDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
        {
            CP12DocumentTypeDAL dataList = new CP12DocumentTypeDAL();
            IDbCommand idbCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter idbDataAdp = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter dataParameter = null;
            DataSet dataSet = new System.Data.DataSet();
            bool isOpenedConnection = false;
            string strCmdText = string.Format("SELECT * FROM CP12DocumentType WHERE {0} = @{1} ", filedName, filedName);

            if (connectionDB == null)
                throw new ArgumentException();
            CheckFieldName(filedName);

            try
            {
                idbCommand.Connection = connectionDB;
                idbCommand.CommandText = strCmdText;

                dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                dataParameter.ParameterName = filedName;
                dataParameter.Value = fieldValue;
                idbCommand.Parameters.Add(dataParameter);

                // The adapter runs the parameterised command as its select, so Fill opens no
                // second query of its own.
                idbDataAdp.SelectCommand = idbCommand;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isOpenedConnection = true;
                }
                else
                    isOpenedConnection = false;
                // Fill puts the result into the first table of the new DataSet, which is why the
                // loop reads Tables[0].
                idbDataAdp.Fill(dataSet);
                if (isOpenedConnection == true)
                    connectionDB.Close();
                // Rows are mapped after the connection has been closed, because the DataSet
                // already holds them in memory.
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    CP12DocumentType dataObject = new CP12DocumentType();

                    // A NULL column is skipped, leaving that property at the object's default.
                    // Conversions use the current thread culture, which matters only when a
                    // column's stored value is text.
                    if (!dataRow.IsNull("ObjectID")) dataObject.ObjectID = Convert.ToInt32(dataRow["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("UserID")) dataObject.UserID = Convert.ToString(dataRow["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("Active")) dataObject.Active = Convert.ToBoolean(dataRow["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("ObjectName")) dataObject.ObjectName = Convert.ToString(dataRow["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    // Marks the object as accepted after its fields are copied in, so it enters
                    // the list without pending changes.
                    dataObject.AcceptChanges();
                    dataList.Add(dataObject);
                }

            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (isOpenedConnection == true && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                // Only the mapped objects leave this method, so the DataSet is disposed here.
                dataSet.Dispose();
                dataSet = null;
                idbDataAdp = null;
                idbCommand.Dispose();
                idbCommand = null;

            }
            return dataList;

        }


        /// <summary>
        /// Runs the same filtered SELECT as LoadDataToObjectListByField but returns the filled
        /// DataSet itself. The caller owns that DataSet, which is why it is not disposed here.
        /// </summary>
        public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
        {
            IDbCommand idbCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter idbDataAdp = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter dataParameter = null;
            DataSet dataSet = new System.Data.DataSet();
            bool isOpenedConnection = false;
            string strCmdText = string.Format("SELECT * FROM CP12DocumentType WHERE {0} = @{1} ", filedName, filedName);

            if (connectionDB == null)
                throw new ArgumentException();
            CheckFieldName(filedName);

            try
            {
                idbCommand.Connection = connectionDB;
                idbCommand.CommandText = strCmdText;

                dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                dataParameter.ParameterName = filedName;
                dataParameter.Value = fieldValue;
                idbCommand.Parameters.Add(dataParameter);

                idbDataAdp.SelectCommand = idbCommand;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isOpenedConnection = true;
                }
                else
                    isOpenedConnection = false;
                idbDataAdp.Fill(dataSet);
                if (isOpenedConnection == true)
                    connectionDB.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (isOpenedConnection == true && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                idbDataAdp = null;
                idbCommand.Dispose();
                idbCommand = null;
            }
            // The table the caller wants is Tables[0].
            return dataSet;
        }

        /// <summary>
        /// Loads every row of the table into a new list, mapping columns exactly as the filtered
        /// loader does. No column name enters the SQL, so there is nothing for CheckFieldName to
        /// check.
        /// </summary>
        public static CP12DocumentTypeDAL LoadDataToObjectListAll(IDbConnection connectionDB)
        {
            CP12DocumentTypeDAL dataList = new CP12DocumentTypeDAL();
            IDbCommand idbCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter idbDataAdp = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet dataSet = new System.Data.DataSet();
            bool isOpenedConnection = false;
            string strCmdText = "SELECT * FROM CP12DocumentType " ;

            if (connectionDB == null)
                throw new ArgumentException();

            try
            {
                idbCommand.Connection = connectionDB;
                idbCommand.CommandText = strCmdText;


                idbDataAdp.SelectCommand = idbCommand;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isOpenedConnection = true;
                }
                else
                    isOpenedConnection = false;
                idbDataAdp.Fill(dataSet);
                if (isOpenedConnection == true)
                    connectionDB.Close();
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    CP12DocumentType dataObject = new CP12DocumentType();

                    if (!dataRow.IsNull("ObjectID")) dataObject.ObjectID = Convert.ToInt32(dataRow["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("UserID")) dataObject.UserID = Convert.ToString(dataRow["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("Active")) dataObject.Active = Convert.ToBoolean(dataRow["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("ObjectName")) dataObject.ObjectName = Convert.ToString(dataRow["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    dataObject.AcceptChanges();
                    dataList.Add(dataObject);
                }

            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (isOpenedConnection == true && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                dataSet.Dispose();
                dataSet = null;
                idbDataAdp = null;
                idbCommand.Dispose();
                idbCommand = null;

            }
            return dataList;

        }


        /// <summary>
        /// Returns every row of the table as a filled DataSet that the caller owns; an empty table
        /// yields a DataSet whose Tables[0] has no rows.
        /// </summary>
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
        {
            IDbCommand idbCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter idbDataAdp = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet dataSet = new System.Data.DataSet();
            bool isOpenedConnection = false;
            string strCmdText = "SELECT * FROM CP12DocumentType ";

            if (connectionDB == null)
                throw new ArgumentException();

            try
            {
                idbCommand.Connection = connectionDB;
                idbCommand.CommandText = strCmdText;


                idbDataAdp.SelectCommand = idbCommand;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isOpenedConnection = true;
                }
                else
                    isOpenedConnection = false;
                idbDataAdp.Fill(dataSet);

                if (isOpenedConnection == true)
                    connectionDB.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (isOpenedConnection == true && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();

                idbDataAdp = null;
                idbCommand.Dispose();
                idbCommand = null;

            }
            return dataSet;

        }

        /// <summary>
        /// Inset data  to CP12DocumentType
        /// </summary>
        public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, CP12DocumentTypeDAL dataList)
        {
            // Inserts one row per object in dataList with a single reused command. The command is
            // enlisted in transactionDB when one is given, so committing or rolling back is left
            // to the caller.
            IDbCommand idbCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter dataParameter = null;
            bool isOpenedConnection = false;
            string sqlText = string.Empty;

            if (connectionDB == null)
                throw new ArgumentException();

            try
            {

                // The column list and the parameter names must stay in step with the four
                // parameters built for each object below.
                sqlText = @"INSERT INTO CP12DocumentType ( ObjectID , UserID , Active , ObjectName ) VALUES( @ObjectID , @UserID , @Active , @ObjectName ) ";
                idbCommand.Transaction = transactionDB;
                idbCommand.CommandText = sqlText;
                idbCommand.Connection = connectionDB;

                // The connection is opened once before the loop, so every insert in the batch
                // shares it.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isOpenedConnection = true;
                }
                else
                    isOpenedConnection = false;

                // An empty list runs no command. A null list throws as the loop starts, and the
                // finally block still closes a connection opened here.
                foreach (CP12DocumentType dataObject in dataList)
                {
                    // Clearing the parameters for each object rebuilds them; without this, the
                    // second row would add a second "@ObjectID" and so on.
                    idbCommand.Parameters.Clear();
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    dataParameter.DbType = DbType.Int64;
                    dataParameter.ParameterName = "@ObjectID";
                    dataParameter.Value = dataObject.ObjectID;
                    idbCommand.Parameters.Add(dataParameter);
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    dataParameter.DbType = DbType.String;
                    dataParameter.ParameterName = "@UserID";
                    dataParameter.Value = dataObject.UserID;
                    idbCommand.Parameters.Add(dataParameter);
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    dataParameter.DbType = DbType.Boolean;
                    dataParameter.ParameterName = "@Active";
                    dataParameter.Value = dataObject.Active;
                    idbCommand.Parameters.Add(dataParameter);
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    dataParameter.DbType = DbType.String;
                    dataParameter.ParameterName = "@ObjectName";
                    dataParameter.Value = dataObject.ObjectName;
                    idbCommand.Parameters.Add(dataParameter);
                    // Each row executes on its own. If a later row fails, earlier rows have
                    // already been sent and are undone only if the caller rolls back
                    // transactionDB.
                    idbCommand.ExecuteNonQuery();
                }
                if (isOpenedConnection == true)
                    connectionDB.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (isOpenedConnection == true && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                idbCommand.Dispose();
                idbCommand = null;
            }
        }
        /// <summary>
        /// Update data  for a given table
        /// </summary>
        /// <param name="connectionDB">database connection and data update will execute inside</param>
        /// <param name="dataList">the dataList that want to update</param>
        /// <param name="primaryKeyName">primary key column name string</param>
        public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, CP12DocumentTypeDAL dataList, string primaryKeyName)
        {
            // Updates the row for each object in dataList, matched on the column named by
            // primaryKeyName. The command is reused across objects, and the caller's transaction
            // holds the whole batch.
            IDbCommand idbCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter dataParameter = null;
            bool isOpenedConnection = false;
            string sqlText = string.Empty;

            if (connectionDB == null)
                throw new ArgumentException();
            CheckFieldName(primaryKeyName);

            try
            {

                // For primaryKeyName "ObjectID" the text ends "WHERE
                // ObjectID=@PrimaryKeyObjectID". The SET clause writes all four columns, including
                // the key column itself.
                sqlText = "UPDATE CP12DocumentType SET ObjectID = @ObjectID ," +
                                                             "UserID = @UserID ," +
                                                             "Active = @Active ," +
                                                             "ObjectName = @ObjectName " +
                       "  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
                idbCommand.Transaction = transactionDB;
                idbCommand.CommandText = sqlText;
                idbCommand.Connection = connectionDB;

                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isOpenedConnection = true;
                }
                else
                    isOpenedConnection = false;

                foreach (CP12DocumentType dataObject in dataList)
                {
                    // The parameter set is rebuilt for each object, including the extra key
                    // parameter added after the four column parameters.
                    idbCommand.Parameters.Clear();
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    dataParameter.DbType = DbType.Int64;
                    dataParameter.ParameterName = "@ObjectID";
                    dataParameter.Value = dataObject.ObjectID;
                    idbCommand.Parameters.Add(dataParameter);
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    dataParameter.DbType = DbType.String;
                    dataParameter.ParameterName = "@UserID";
                    dataParameter.Value = dataObject.UserID;
                    idbCommand.Parameters.Add(dataParameter);
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    dataParameter.DbType = DbType.Boolean;
                    dataParameter.ParameterName = "@Active";
                    dataParameter.Value = dataObject.Active;
                    idbCommand.Parameters.Add(dataParameter);
                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();
                    dataParameter.DbType = DbType.String;
                    dataParameter.ParameterName = "@ObjectName";
                    dataParameter.Value = dataObject.ObjectName;
                    idbCommand.Parameters.Add(dataParameter);

                    dataParameter = DALDBEngineClassFactory.getIDbDataParameter();

                    // The key parameter copies its DbType and Value from the column parameter of
                    // the same name added just above. So primaryKeyName must be one of ObjectID,
                    // UserID, Active or ObjectName. With "ObjectID" and an object whose ObjectID
                    // is 7, the row whose ObjectID is 7 is updated.
                    dataParameter.DbType = ((IDataParameter)idbCommand.Parameters["@" + primaryKeyName]).DbType;
                    dataParameter.ParameterName = "PrimaryKey" + primaryKeyName;
                    dataParameter.Value = ((IDataParameter)idbCommand.Parameters["@" + primaryKeyName]).Value;
                    idbCommand.Parameters.Add(dataParameter);
                    // A key that matches no row updates nothing and raises no error, because the
                    // affected-row count is not read.
                    idbCommand.ExecuteNonQuery();
                }
                if (isOpenedConnection == true)
                    connectionDB.Close();
            }
            catch (System.Exception)
            {
                throw;
            }
            finally
            {
                if (isOpenedConnection == true && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                idbCommand.Dispose();
                idbCommand = null;
            }
        }

        /// <summary>
        /// Serializes an object graph with BinaryFormatter into a byte array. Returns null when a
        /// SerializationException is raised, such as for a type not marked serializable; other
        /// exceptions propagate. The stream is closed in every case, after ToArray has already
        /// copied its bytes.
        /// </summary>
        public static byte[] ObjectToByteArray(Object obj)
        {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                formatter.Serialize(stream, obj);
                return stream.ToArray();
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                return null;
            }
            finally
            {
                stream.Close();
            }
        }

    }
}
