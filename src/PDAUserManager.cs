/*
 * Maps the PDAUserManager table twice: as PDAUserManager, one row held as the strings UserName and
 * ObjectID with a dirty flag, and as PDAUserManagerDAL, a bindable list of those rows with static
 * methods that delete, load, insert and update through DALDBEngineClassFactory objects. Loaders
 * fill a DataSet, copy each non-NULL column into a new PDAUserManager, call AcceptChanges so the
 * item starts unchanged, and add it to the list. Writers take such a list, bind UserName and
 * ObjectID as string parameters, and run one statement per item. Every database method opens the
 * caller's connection only when it is closed and closes only what it opened.
 */
using System.ComponentModel;
namespace CallCentreManager {
    /// <summary>
    /// One PDAUserManager row. Both properties default to string.Empty when a column is NULL or
    /// never set.
    /// </summary>
    public class PDAUserManager {
        #region Properties


        public string UserName {
            get { return _UserName; }
            // Any assignment, even of the same value, marks the object as changed until
            // AcceptChanges is called.
            set { _UserName = value; _hasChanged = true; }
        }
        public string ObjectID {
            get { return _ObjectID; }
            set { _ObjectID = value; _hasChanged = true; }
        }
        #endregion
        #region Variables
        /// <summary>
        /// The dirty flag shared by both setters, read through HasChanged.
        /// </summary>
        private bool _hasChanged = false;
        private string _UserName = string.Empty;
        private string _ObjectID = string.Empty;
        #endregion
        #region Methods
        public string Version { get { return "1.0.0.0"; } }
        public bool HasChanged { get { return _hasChanged; } }
        /// <summary>
        /// Clears the flag. The loaders call it after filling both properties from a row.
        /// </summary>
        public void AcceptChanges() { _hasChanged = false; }

        public string NullDateInterpretation {
            get { return ""; }

        }


        #endregion
    }

/// <summary>
/// Bindable list of PDAUserManager objects. Its static members run the table's SQL through
/// provider-neutral interfaces, so the provider is set by DALDBEngineClassFactory.
/// </summary>
public class PDAUserManagerDAL : System.ComponentModel.BindingList<PDAUserManager> {
    public string Version { get { return "1.0.0.0"; } }
    #region Class DB Data Access Layer methods
    public static void DeleteDataByFiled(System.Data.IDbConnection connectionDB,
                                                                  System.Data.IDbTransaction transactionDB,
                                                                  string filedName,
                                                                  string fieldValue) {
            // Get a fresh command object
            System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            System.Data.IDbDataParameter parameter = null;
            bool openConnection = false;
            // The column name becomes part of the SQL text, so IsValidFieldName has to approve it
            // before the command executes.
            string commandText = string.Format("DELETE FROM PDAUserManager WHERE {0} = @{1} ", filedName, filedName);
            if (connectionDB == null) throw new System.ArgumentException();
            if (!IsValidFieldName(filedName)) throw new System.ArgumentException();
            try {
                // The delete joins the caller's transaction, so the caller decides whether it is
                // kept.
                command.Transaction = transactionDB;
                command.Connection = connectionDB;
                command.CommandText = commandText;

                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.ParameterName = filedName;
                parameter.Value = fieldValue;
                command.Parameters.Add(parameter);

                // Opening only a closed connection keeps a caller's already-open connection, and
                // its transaction, usable after this call.
                if (connectionDB.State != System.Data.ConnectionState.Open) {
                    connectionDB.Open();
                    openConnection = true;
                } else {
                    openConnection = false;
                }

                // How many rows were removed is not checked, so a value that matches nothing
                // completes silently.
                command.ExecuteNonQuery();

                if (openConnection)
                    connectionDB.Close();
            } catch (System.Exception) {
                throw;
            } finally {
                // Covers the exception path: it closes a connection this method opened if it is
                // still open, then disposes the command.
                if (openConnection && connectionDB.State == System.Data.ConnectionState.Open)
                    connectionDB.Close();
                command.Dispose();
                command = null;
            }
        }

        /// <summary>
        /// Filtered load into objects: select, fill, close, then map each row into a new
        /// PDAUserManager.
        /// </summary>
        public static PDAUserManagerDAL LoadDataToObjectListByField(System.Data.IDbConnection connectionDB,
                                                                                            string filedName,
                                                                                            string fieldValue) {
            // Create a new BindindList object
            PDAUserManagerDAL dataList = new PDAUserManagerDAL();
            // Get a Command object from the Provider Factiry
            System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            // Get a data adapater from the Provider Factiry
            System.Data.IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
            System.Data.IDbDataParameter parameter = null;
            System.Data.DataSet ds = new System.Data.DataSet();
            bool openConnection = false;
            string commandText = string.Format("SELECT * FROM PDAUserManager WHERE {0} = @{1} ", filedName, filedName);
            if (connectionDB == null) throw new System.ArgumentException();
            if (!IsValidFieldName(filedName)) throw new System.ArgumentException();
            try {
                command.Connection = connectionDB;
                command.CommandText = commandText;

                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.ParameterName = filedName;
                parameter.Value = fieldValue;
                command.Parameters.Add(parameter);

                adapter.SelectCommand = command;
                if (connectionDB.State != System.Data.ConnectionState.Open) {
                    connectionDB.Open();
                    openConnection = true;
                } else {
                    openConnection = false;
                }
                // The whole result is buffered by Fill, so the connection can be closed before the
                // rows are mapped.
                adapter.Fill(ds);
                if (openConnection)
                    connectionDB.Close();
                // Mapping DataStore data to class value
                foreach (System.Data.DataRow row in ds.Tables[0].Rows) {
                    // Columns that are NULL are not assigned. For example, ObjectID NULL with
                    // UserName "u1" yields ObjectID "" and UserName "u1".
                    PDAUserManager data = new PDAUserManager();
                    if (!row.IsNull("UserName"))
                        data.UserName = System.Convert.ToString(row["UserName"],
System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!row.IsNull("ObjectID"))
                        data.ObjectID = System.Convert.ToString(row["ObjectID"],
System.Threading.Thread.CurrentThread.CurrentCulture);
                    // Undoes the dirty flag raised by the two setters, so loaded items report
                    // HasChanged false.
                    data.AcceptChanges();
                    dataList.Add(data);
                }
            } catch (System.Exception) {
                throw;
            } finally {
                if (openConnection && connectionDB.State == System.Data.ConnectionState.Open)
                    connectionDB.Close();
                // Only the mapped objects are returned, so the DataSet can be disposed here.
                ds.Dispose();
                ds = null;
                adapter = null;
                command.Dispose();
                command = null;
            }
            return dataList;
        }

        /// <summary>
        /// Same select as the filtered object loader, but the caller receives the DataSet itself
        /// and is responsible for disposing it.
        /// </summary>
        public static System.Data.DataSet LoadDataToDataSetByField(System.Data.IDbConnection connectionDB,
                                                                                            string filedName,
                                                                                            string fieldValue) {
            // Get a Command object from the Provider Factiry
            System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            // Get a data adapater from the Provider Factiry
            System.Data.IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
            System.Data.IDbDataParameter parameter = null;
            System.Data.DataSet ds = new System.Data.DataSet();
            bool openConnection = false;
            string commandText = string.Format("SELECT * FROM PDAUserManager WHERE {0} = @{1} ", filedName, filedName);
            if (connectionDB == null) throw new System.ArgumentException();
            if (!IsValidFieldName(filedName)) throw new System.ArgumentException();
            try {
                command.Connection = connectionDB;
                command.CommandText = commandText;

                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.ParameterName = filedName;
                parameter.Value = fieldValue;
                command.Parameters.Add(parameter);
                adapter.SelectCommand = command;
                if (connectionDB.State != System.Data.ConnectionState.Open) {
                    connectionDB.Open();
                    openConnection = true;
                } else {
                    openConnection = false;
                }
                adapter.Fill(ds);
                if (openConnection)
                    connectionDB.Close();
            } catch (System.Exception) {
                throw;
            } finally {
                if (openConnection && connectionDB.State == System.Data.ConnectionState.Open)
                    connectionDB.Close();
                adapter = null;
                command.Dispose();
                command = null;
            }
            return ds;
        }

        /// <summary>
        /// Unfiltered load of every PDAUserManager row into a new list. Only the connection needs
        /// checking because no column name is used.
        /// </summary>
        public static PDAUserManagerDAL LoadDataToObjectListAll(System.Data.IDbConnection connectionDB) {
            // Create a new BindindList object
            PDAUserManagerDAL dataList = new PDAUserManagerDAL();
            // Get a Command object from the Provider Factiry
            System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            // Get a data adapater from the Provider Factiry
            System.Data.IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
            System.Data.DataSet ds = new System.Data.DataSet();
            bool openConnection = false;
            string commandText = "SELECT * FROM PDAUserManager ";
            if (connectionDB == null) throw new System.ArgumentException();
            try {
                // Prepare command object for dataadapter
                command.Connection = connectionDB;
                command.CommandText = commandText;
                adapter.SelectCommand = command;
                if (connectionDB.State != System.Data.ConnectionState.Open) {
                    connectionDB.Open();
                    openConnection = true;
                } else {
                    openConnection = false;
                }

                adapter.Fill(ds);

                if (openConnection)
                    connectionDB.Close();
                // Same row mapping as the filtered loader: skip NULLs, accept, add.
                foreach (System.Data.DataRow row in ds.Tables[0].Rows) {
                    PDAUserManager data = new PDAUserManager();
                    if (!row.IsNull("UserName"))
                        data.UserName = System.Convert.ToString(row["UserName"],
System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!row.IsNull("ObjectID"))
                        data.ObjectID = System.Convert.ToString(row["ObjectID"],
System.Threading.Thread.CurrentThread.CurrentCulture);
                    data.AcceptChanges();
                    dataList.Add(data);
                }
            } catch (System.Exception) {
                throw;
            } finally {
                if (openConnection && connectionDB.State == System.Data.ConnectionState.Open)
                    connectionDB.Close();
                ds.Dispose();
                ds = null;
                adapter = null;
                command.Dispose();
                command = null;
            }
            return dataList;
        }

        /// <summary>
        /// Returns every row of PDAUserManager as a DataSet without mapping it into objects.
        /// </summary>
        public static System.Data.DataSet LoadDataToDataSetAll(System.Data.IDbConnection connectionDB) {
            // Get a Command object from the Provider Factiry
            System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            // Get a data adapater from the Provider Factiry
            System.Data.IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
            System.Data.DataSet ds = new System.Data.DataSet();
            bool openConnection = false;
            string commandText = "SELECT * FROM PDAUserManager ";
            if (connectionDB == null) throw new System.ArgumentException();
            try {
                // Prepare command object for dataadapter
                command.Connection = connectionDB;
                command.CommandText = commandText;
                adapter.SelectCommand = command;
                if (connectionDB.State != System.Data.ConnectionState.Open) {
                    connectionDB.Open();
                    openConnection = true;
                } else {
                    openConnection = false;
                }
                adapter.Fill(ds);
                if (openConnection)
                    connectionDB.Close();
            } catch (System.Exception) {
                throw;
            } finally {
                if (openConnection && connectionDB.State == System.Data.ConnectionState.Open)
                    connectionDB.Close();
                adapter = null;
                command.Dispose();
                command = null;
            }
            return ds;
        }

        /// <summary>
        /// Inserts each list item as a new row with one reused command. HasChanged is neither read
        /// nor reset, and an empty list executes nothing.
        /// </summary>
        public static void InsertToDataStore(System.Data.IDbConnection connectionDB,
                                                                  System.Data.IDbTransaction transactionDB,
                                                                  PDAUserManagerDAL dataList) {
            // Get a fresh command object
            System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            System.Data.IDbDataParameter parameter = null;
            bool openConnection = false;
            // prepare the update statement
            string updateCmd = string.Empty;

            if (connectionDB == null) throw new System.ArgumentException();
            try {
                // Placeholder names here must match the parameter names bound in the loop.
                updateCmd = "INSERT INTO PDAUserManager ( UserName , ObjectID ) VALUES( @UserName , @ObjectID ) ";
                // Begin to prepare command object
                command.Transaction = transactionDB;
                command.CommandText = updateCmd;
                command.Connection = connectionDB;
                if (connectionDB.State != System.Data.ConnectionState.Open) {
                    connectionDB.Open();
                    openConnection = true;
                } else {
                    openConnection = false;
                }

                foreach (PDAUserManager data in dataList) {
                    // clear all existing parameter
                    command.Parameters.Clear();
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = System.Data.DbType.String;
                    parameter.ParameterName = "@UserName";
                    parameter.Value = data.UserName;
                    command.Parameters.Add(parameter);

                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = System.Data.DbType.String;
                    parameter.ParameterName = "@ObjectID";
                    parameter.Value = data.ObjectID;
                    command.Parameters.Add(parameter);

                    // Executed once per item. A failure midway leaves earlier rows inserted unless
                    // the caller's transaction is rolled back.
                    command.ExecuteNonQuery();
                }
                if (openConnection)
                    connectionDB.Close();
            } catch (System.Exception) {
                throw;
            } finally {
                if (openConnection && connectionDB.State == System.Data.ConnectionState.Open)
                    connectionDB.Close();
                command.Dispose();
                command = null;
            }
        }


        /// <param name="connectionDB">Database Connection Object</param>
        /// <param name="dataList">A List of Class PDAUserManager</param>
        /// <param name="primaryKeyName">The primary key field name</param>
        public static void UpdateToDataStore(System.Data.IDbConnection connectionDB,
                                                                  System.Data.IDbTransaction transactionDB,
                                                                  PDAUserManagerDAL dataList,
                                                                  string primaryKeyName) {
            // Get a fresh command object
            System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            System.Data.IDbDataParameter parameter = null;
            bool openConnection = false;
            // prepare the update statement
            string updateCmd = string.Empty;

            // UpdateToDataStore rewrites UserName and ObjectID for each list item and locates the
            // row by the column named in primaryKeyName.
            if (connectionDB == null) throw new System.ArgumentException();
            if (!IsValidFieldName(primaryKeyName)) throw new System.ArgumentException();
            try {
                // With primaryKeyName "ObjectID" the text becomes "UPDATE PDAUserManager SET
                // UserName = @UserName ,ObjectID = @ObjectID   WHERE
                // ObjectID=@PrimaryKeyObjectID".
                updateCmd =
                    "UPDATE PDAUserManager SET UserName = @UserName ,ObjectID = @ObjectID  " +
                    " WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
                // Begin to prepare command object
                command.Transaction = transactionDB;
                command.CommandText = updateCmd;
                command.Connection = connectionDB;
                if (connectionDB.State != System.Data.ConnectionState.Open) {
                    connectionDB.Open();
                    openConnection = true;
                } else {
                    openConnection = false;
                }

                // Every item is written, changed or not, as its own UPDATE on the shared command.
                foreach (PDAUserManager data in dataList) {
                    // clear all existing parameter
                    command.Parameters.Clear();

                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = System.Data.DbType.String;
                    parameter.ParameterName = "@UserName";
                    parameter.Value = data.UserName;
                    command.Parameters.Add(parameter);

                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = System.Data.DbType.String;
                    parameter.ParameterName = "@ObjectID";
                    parameter.Value = data.ObjectID;
                    command.Parameters.Add(parameter);

                    // The key value is taken from the parameter bound as "@" + primaryKeyName a
                    // few lines up, so primaryKeyName must be UserName or ObjectID. For "ObjectID"
                    // the WHERE value is data.ObjectID, the same value the SET writes.
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = ((System.Data.IDbDataParameter)
command.Parameters["@" + primaryKeyName]).DbType;
                    parameter.ParameterName = "PrimaryKey" + primaryKeyName;
                    parameter.Value = ((System.Data.IDbDataParameter)
command.Parameters["@" + primaryKeyName]).Value;
                    command.Parameters.Add(parameter);
                    command.ExecuteNonQuery();
                }
                if (openConnection)
                    connectionDB.Close();
            } catch (System.Exception) {
                throw;
            } finally {
                if (openConnection && connectionDB.State == System.Data.ConnectionState.Open)
                    connectionDB.Close();
                command.Dispose();
                command = null;
            }
        }

        /// <summary>
        /// True for null, empty, or a plain identifier such as "ObjectID". Names with spaces,
        /// punctuation or a leading digit fail, and \z also rejects a trailing newline.
        /// </summary>
        private static bool IsValidFieldName(string name) {
            return string.IsNullOrEmpty(name)
                || System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*\\z");
        }

        /// <summary>
        /// Turns an object into BinaryFormatter bytes held in memory. It returns null when
        /// serialization fails with SerializationException and lets any other exception through;
        /// the stream is closed after its bytes are copied.
        /// </summary>
        public static byte[] ObjectToByteArray(object obj) {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf 
= new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            try {
                bf.Serialize(ms, obj);
                return ms.ToArray();
            } catch (System.Runtime.Serialization.SerializationException) {
                return null;
            } finally {
                ms.Close();
            }
        }
        #endregion
    }
}
