/*
 * Moves PDASession rows between the PDASession table and memory. Each static method gets a fresh
 * command from DALDBEngineClassFactory, and a data adapter too when it reads. It opens the
 * caller's connection only if that connection is not already open, runs one statement or one
 * statement per list item, and closes only a connection it opened itself. Reads return either a
 * raw DataSet or a PDASessionDAL list whose items have been accepted, so HasChanged starts as
 * false. Writes take such a list and bind each item's UserName and SessionID as string parameters.
 * Column names from callers pass IsValidFieldName before any statement runs.
 */
using System.ComponentModel;

namespace CallCentreManager {
    /// <summary>
    /// A bindable list of PDASession objects. Its static methods work only through the System.Data
    /// interfaces, so the provider is whatever DALDBEngineClassFactory hands out.
    /// </summary>
    public class PDASessionDAL : BindingList<PDASession> {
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
                // The column name is formatted straight into the SQL text, which is why it must
                // pass IsValidFieldName before the command runs. The value itself travels only as
                // a parameter.
                string commandText = string.Format("DELETE FROM PDASession WHERE {0} = @{1} ", filedName, filedName);
                // Both argument checks sit before the try, so a null connection or a rejected
                // column name throws ArgumentException before any connection is opened.
                if (connectionDB == null) throw new System.ArgumentException();
                if (!IsValidFieldName(filedName)) throw new System.ArgumentException();
                try {
                    // Binding the caller's transaction lets this delete commit or roll back
                    // together with the caller's other work on the same connection.
                    command.Transaction = transactionDB;
                    command.Connection = connectionDB;
                    command.CommandText = commandText;

                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.ParameterName = filedName;
                    parameter.Value = fieldValue;
                    command.Parameters.Add(parameter);

                    // Records whether this method did the opening. A connection the caller opened
                    // beforehand, for instance one carrying transactionDB, is left open on return.
                    if (connectionDB.State != System.Data.ConnectionState.Open) {
                        connectionDB.Open();
                        openConnection = true;
                    } else {
                        openConnection = false;
                    }

                    // The affected-row count is ignored, so matching no rows is not an error.
                    command.ExecuteNonQuery();

                    if (openConnection)
                        connectionDB.Close();
                } catch (System.Exception) {
                    // Rethrows the original exception unchanged, and the finally block still runs
                    // the cleanup.
                    throw;
                } finally {
                    // On the error path this closes a connection the method opened. The State test
                    // skips a second Close after the normal-path close above.
                    if (openConnection && connectionDB.State == System.Data.ConnectionState.Open)
                        connectionDB.Close();
                    command.Dispose();
                    command = null;
                }
            }

            /// <summary>
            /// Runs a SELECT * filtered on one column, buffers the result in a DataSet, then copies
            /// each row into a new PDASession added to a fresh list.
            /// </summary>
            public static PDASessionDAL LoadDataToObjectListByField(System.Data.IDbConnection connectionDB,
                                                                                                string filedName,
                                                                                                string fieldValue) {
                // Create a new BindindList object
                PDASessionDAL dataList = new PDASessionDAL();
                // Get a Command object from the Provider Factiry
                System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
                // Get a data adapater from the Provider Factiry
                System.Data.IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
                System.Data.IDbDataParameter parameter = null;
                System.Data.DataSet ds = new System.Data.DataSet();
                bool openConnection = false;
                string commandText = string.Format("SELECT * FROM PDASession WHERE {0} = @{1} ", filedName, filedName);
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

                    // Fill executes the select and buffers every matching row. The connection is
                    // closed straight afterwards, because the mapping below reads only the
                    // in-memory DataSet.
                    adapter.Fill(ds);

                    if (openConnection)
                        connectionDB.Close();
                    // Mapping DataStore data to class value
                    foreach (System.Data.DataRow row in ds.Tables[0].Rows) {
                        // A NULL column is skipped, so that property keeps its string.Empty
                        // default. For example, a row with UserName NULL and SessionID "S1" yields
                        // UserName "" and SessionID "S1".
                        PDASession data = new PDASession();
                        if (!row.IsNull("UserName"))
                            data.UserName = System.Convert.ToString(row["UserName"],
System.Threading.Thread.CurrentThread.CurrentCulture);
                        if (!row.IsNull("SessionID"))
                            data.SessionID = System.Convert.ToString(row["SessionID"],
System.Threading.Thread.CurrentThread.CurrentCulture);
                        // The setters above raised HasChanged. Accepting here makes a freshly
                        // loaded item look unedited.
                        data.AcceptChanges();
                        dataList.Add(data);
                    }
                } catch (System.Exception) {
                    throw;
                } finally {
                    if (openConnection && connectionDB.State == System.Data.ConnectionState.Open)
                        connectionDB.Close();
                    // The DataSet is disposed here because only the mapped PDASession objects
                    // leave this method.
                    ds.Dispose();
                    ds = null;
                    adapter = null;
                    command.Dispose();
                    command = null;
                }
                return dataList;
            }

            /// <summary>
            /// Same filtered select as LoadDataToObjectListByField, but the filled DataSet is
            /// returned as is. It is not disposed here, so the caller owns it.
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
                string commandText = string.Format("SELECT * FROM PDASession WHERE {0} = @{1} ", filedName, filedName);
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
            /// Loads every PDASession row into a new list with the same mapping as the filtered
            /// loader. No column name is involved, so only the connection is checked.
            /// </summary>
            public static PDASessionDAL LoadDataToObjectListAll(System.Data.IDbConnection connectionDB) {
                // Create a new BindindList object
                PDASessionDAL dataList = new PDASessionDAL();
                // Get a Command object from the Provider Factiry
                System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
                // Get a data adapater from the Provider Factiry
                System.Data.IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
                System.Data.DataSet ds = new System.Data.DataSet();
                bool openConnection = false;
                string commandText = "SELECT * FROM PDASession ";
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
                    // Mapping matches the filtered loader: NULL columns are left empty and each
                    // item is accepted before it is added.
                    foreach (System.Data.DataRow row in ds.Tables[0].Rows) {
                        PDASession data = new PDASession();
                        if (!row.IsNull("UserName"))
                            data.UserName = System.Convert.ToString(row["UserName"],
System.Threading.Thread.CurrentThread.CurrentCulture);
                        if (!row.IsNull("SessionID"))
                            data.SessionID = System.Convert.ToString(row["SessionID"],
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
            /// Returns every PDASession row as a raw DataSet that the caller owns, with no mapping
            /// into objects.
            /// </summary>
            public static System.Data.DataSet LoadDataToDataSetAll(System.Data.IDbConnection connectionDB) {
                // Get a Command object from the Provider Factiry
                System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
                // Get a data adapater from the Provider Factiry
                System.Data.IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
                System.Data.DataSet ds = new System.Data.DataSet();
                bool openConnection = false;
                string commandText = "SELECT * FROM PDASession ";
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
            /// Inserts one row per list item by reusing a single command. Every item is written
            /// whatever its HasChanged says, and HasChanged is not reset afterwards. An empty list
            /// still opens and closes the connection but executes nothing.
            /// </summary>
            public static void InsertToDataStore(System.Data.IDbConnection connectionDB,
                                                                      System.Data.IDbTransaction transactionDB,
                                                                      PDASessionDAL dataList) {
                // Get a fresh command object
                System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
                System.Data.IDbDataParameter parameter = null;
                bool openConnection = false;
                // prepare the update statement
                string updateCmd = string.Empty;

                if (connectionDB == null) throw new System.ArgumentException();
                try {
                    // The placeholders here must match the parameter names bound inside the loop
                    // below.
                    updateCmd = "INSERT INTO PDASession ( UserName , SessionID ) VALUES( @UserName , @SessionID ) ";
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

                    // Parameters are cleared and rebuilt for each item, so each execution carries
                    // exactly this item's two values. Without the Clear, parameters from earlier
                    // items would pile up in the collection.
                    foreach (PDASession data in dataList) {
                        // clear all existing parameter
                        command.Parameters.Clear();
                        parameter = DALDBEngineClassFactory.getIDbDataParameter();
                        // Both columns are bound as DbType.String, matching the string properties
                        // on PDASession.
                        parameter.DbType = System.Data.DbType.String;
                        parameter.ParameterName = "@UserName";
                        parameter.Value = data.UserName;
                        command.Parameters.Add(parameter);

                        parameter = DALDBEngineClassFactory.getIDbDataParameter();
                        parameter.DbType = System.Data.DbType.String;
                        parameter.ParameterName = "@SessionID";
                        parameter.Value = data.SessionID;
                        command.Parameters.Add(parameter);

                        // Statements run one at a time. If one fails, the rows inserted before it
                        // stay unless the caller rolls back transactionDB.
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
            /// <param name="dataList">A List of Class PDASession</param>
            /// <param name="primaryKeyName">The primary key field name</param>
            public static void UpdateToDataStore(System.Data.IDbConnection connectionDB,
                                                                      System.Data.IDbTransaction transactionDB,
                                                                      PDASessionDAL dataList,
                                                                      string primaryKeyName) {
                // Get a fresh command object
                System.Data.IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
                System.Data.IDbDataParameter parameter = null;
                bool openConnection = false;
                // prepare the update statement
                string updateCmd = string.Empty;

                // UpdateToDataStore writes every item in the list back to its row and matches that
                // row on the column named by primaryKeyName.
                if (connectionDB == null) throw new System.ArgumentException();
                if (!IsValidFieldName(primaryKeyName)) throw new System.ArgumentException();
                try {
                    // For primaryKeyName "SessionID" this builds "UPDATE PDASession SET UserName =
                    // @UserName ,SessionID = @SessionID   WHERE SessionID=@PrimaryKeySessionID".
                    updateCmd =
                        "UPDATE PDASession SET UserName = @UserName ,SessionID = @SessionID  " +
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

                    // One UPDATE runs per item, whatever the item's HasChanged flag says, inside
                    // the caller's transaction when one is given.
                    foreach (PDASession data in dataList) {
                        // clear all existing parameter
                        command.Parameters.Clear();

                        parameter = DALDBEngineClassFactory.getIDbDataParameter();
                        parameter.DbType = System.Data.DbType.String;
                        parameter.ParameterName = "@UserName";
                        parameter.Value = data.UserName;
                        command.Parameters.Add(parameter);

                        parameter = DALDBEngineClassFactory.getIDbDataParameter();
                        parameter.DbType = System.Data.DbType.String;
                        parameter.ParameterName = "@SessionID";
                        parameter.Value = data.SessionID;
                        command.Parameters.Add(parameter);

                        // The key parameter copies its DbType and Value from the parameter already
                        // bound as "@" + primaryKeyName, so primaryKeyName must be UserName or
                        // SessionID. With "SessionID" the row matched is the one whose SessionID
                        // equals data.SessionID, and that column is rewritten with the same value.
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
            /// Accepts null, empty, or an identifier of letters, digits and underscores that does
            /// not start with a digit. For example "SessionID" passes, while "Session ID" and
            /// "1Name" fail. \z is used instead of $ so a trailing newline is rejected as well.
            /// </summary>
            private static bool IsValidFieldName(string name) {
                return string.IsNullOrEmpty(name)
                    || System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*\\z");
            }

            /// <summary>
            /// Serializes any object with BinaryFormatter into memory and returns a copy of the
            /// bytes. It returns null only on SerializationException, for example when a type is
            /// not marked serializable; every other exception propagates. The stream is closed in
            /// finally, after ToArray has already copied the bytes.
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
