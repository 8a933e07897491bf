/*
 * Moves rows of the CallStatus table between a database connection and CallStatus objects, through
 * provider-neutral IDbCommand, IDbDataAdapter and IDbDataParameter instances obtained from
 * DALDBEngineClassFactory. Reads either return a filled DataSet or copy each row into a new
 * CallStatus that is added to a fresh CallStatusDAL list. Writes walk a CallStatusDAL list and run
 * one parameterised INSERT or UPDATE per item, and deletes run a single parameterised statement.
 * Every database method opens the supplied connection only when it is not already open, and closes
 * only a connection it opened itself. A caller's open connection and its optional transaction
 * therefore span several calls.
 */
using System;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Text.RegularExpressions;
using System.Data;
using System.ComponentModel;
namespace CallCentreManager
{
    #region CallStatusDAL

    /// <summary>
    /// A bindable list of CallStatus objects whose static methods also act as the data access
    /// layer: load methods return instances of this list, and write methods take one as input.
    /// </summary>
    public class CallStatusDAL : BindingList<CallStatus>
    {

        #region Version
        /// <summary>
        /// Fixed version string reported by this class; it does not change with the data.
        /// </summary>
        public string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }
        #endregion
        #region CheckFieldName
        /// <summary>
        /// Accepts identifiers made of letters, digits and underscores that do not start with a
        /// digit, so "UserID" passes while "User ID" or "Active;" throws ArgumentException. A null
        /// or empty name passes without error. Column names are spliced straight into SQL text, so
        /// this check is the only guard on them.
        /// </summary>
        private static void CheckFieldName(string name)
        {
            if (!string.IsNullOrEmpty(name) && !Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                throw new System.ArgumentException();
            }
        }
        #endregion
        #region DeleteDataByFiled
        /// <summary>
        /// Deletes every CallStatus row whose named column equals fieldValue; zero, one or many
        /// rows may be affected. The value is bound as a parameter, but the column name is
        /// formatted into the statement and must pass CheckFieldName.
        /// </summary>
        public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
        {

            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();

            IDbDataParameter param = null;

            bool close = false;

            // Both placeholders take the field name, so "UserID" yields "DELETE FROM CallStatus
            // WHERE UserID = @UserID".
            string query = string.Format("DELETE FROM CallStatus WHERE {0} = @{1} ", filedName, filedName);
            // A null connection is rejected before any command state is set up.
            if (connectionDB == null)
            {
                throw new System.ArgumentException();
            }
            CheckFieldName(filedName);
            try
            {
                // Attaching the caller's transaction lets the delete commit or roll back together
                // with other work on the same connection; a null transaction runs it on its own.
                cmd.Transaction = transactionDB;
                cmd.Connection = connectionDB;
                cmd.CommandText = query;


                param = DALDBEngineClassFactory.getIDbDataParameter();
                param.ParameterName = filedName;
                param.Value = fieldValue;


                cmd.Parameters.Add(param);

                // Only a connection this method opened is marked for closing, so a connection the
                // caller already opened stays open for later calls in the same unit of work.
                if (connectionDB.State != ConnectionState.Open)
                {

                    connectionDB.Open();
                    close = true;
                }
                else
                {
                    close = false;
                }


                cmd.ExecuteNonQuery();


                if (close)
                {
                    connectionDB.Close();
                }


            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Reached on both success and failure; if ExecuteNonQuery throws, this is what
                // closes a connection the method opened, and the state check avoids a second Close
                // after the normal path.
                if (close && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                cmd.Dispose();
                cmd = null;
            }
            return;
        }
        #endregion




        #region  LoadDataToObjectListByField

        /// <summary>
        /// Selects the rows whose named column equals fieldValue and turns each into a CallStatus.
        /// If nothing matches, it returns an empty list rather than null. The connection is closed
        /// again only if this method opened it.
        /// </summary>
        public static CallStatusDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
        {
            CallStatusDAL obj = new CallStatusDAL();

            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();

            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();

            IDbDataParameter param = null;

            DataSet dataset = new DataSet();

            bool close = false;

            string query = string.Format("SELECT * FROM CallStatus WHERE {0} = @{1} ", filedName, filedName);
            if (connectionDB == null)
            {
                throw new System.ArgumentException();
            }
            CheckFieldName(filedName);
            try
            {
                cmd.Connection =  connectionDB ;
                cmd.CommandText = query;

                param = DALDBEngineClassFactory.getIDbDataParameter();
                param.ParameterName = filedName;
                param.Value = fieldValue;

                cmd.Parameters.Add(param);



                // The adapter runs the command through SelectCommand, so the parameter must be
                // attached before Fill is called.
                adapter.SelectCommand = cmd;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    close = true;
                }
                else
                {
                    close = false;
                }

                // Fill puts the result into dataset.Tables[0], which the loop below reads.
                adapter.Fill(dataset);
                if (close)
                {
                    connectionDB.Close();
                }

                // Each column is copied only when it is not DBNull, so a null database value
                // leaves the new object's property at its constructor default instead of throwing
                // during conversion.
                foreach (DataRow dr in dataset.Tables[0].Rows)
                {
                    CallStatus retObj = new CallStatus();

                    if (!dr.IsNull("ObjectID"))
                        retObj.ObjectID = Convert.ToInt32(dr["ObjectID"]  , Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("UserID"))
                        retObj.UserID = Convert.ToString(dr["UserID"], Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("Active"))
                        retObj.Active = Convert.ToBoolean(dr["Active"]  , Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ObjectName"))
                        retObj.ObjectName = Convert.ToString(dr["ObjectName"], Thread.CurrentThread.CurrentCulture);

                    // Called once all four columns are copied and before the object is added to
                    // the list.
                    retObj.AcceptChanges();
                    obj.Add(retObj);


                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {

                if (close && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                // The DataSet is only a staging area here and is disposed once the rows have been
                // copied into objects.
                if (dataset != null)
                {
                    dataset.Dispose();
                    dataset = null;
                }

                adapter = null;

                cmd.Dispose();
                cmd = null;

            }

            return obj;
        }
        #endregion
        #region LoadDataToDataSetByField

        /// <summary>
        /// Runs the same filtered SELECT as LoadDataToObjectListByField but returns the raw
        /// DataSet. Ownership of the DataSet passes to the caller, so unlike the object-list
        /// variant it is not disposed in the finally block.
        /// </summary>
        public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
        {

            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();

            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();

            IDbDataParameter param = null;

            DataSet dataset = new DataSet();

            bool close = false;

            string query = string.Format("SELECT * FROM CallStatus WHERE {0} = @{1} ", filedName, filedName);
            if (connectionDB == null)
            {
                throw new System.ArgumentException();
            }
            CheckFieldName(filedName);
            try
            {
                cmd.Connection =  connectionDB ;
                cmd.CommandText = query;

                param = DALDBEngineClassFactory.getIDbDataParameter();
                param.ParameterName = filedName;
                param.Value = fieldValue;

                cmd.Parameters.Add(param);



                adapter.SelectCommand = cmd;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    close = true;
                }
                else
                {
                    close = false;
                }

                adapter.Fill(dataset);
                if (close)
                {
                    connectionDB.Close();
                }


            }
            catch (Exception)
            {
                throw;
            }
            finally
            {

                if (close && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }

                adapter = null;

                cmd.Dispose();
                cmd = null;
            }

            return dataset;
        }
        #endregion
        #region LoadDataToObjectListAll
        /// <summary>
        /// Loads the whole CallStatus table with no filter, so no column name is checked. Each row
        /// becomes a CallStatus in a new list; an empty table yields an empty list.
        /// </summary>
        public static CallStatusDAL LoadDataToObjectListAll(IDbConnection connectionDB)
        {
            CallStatusDAL obj = new CallStatusDAL();

            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();

            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();

            DataSet dataset = new DataSet();

            bool close = false;

            string query = "SELECT * FROM CallStatus ";
            if (connectionDB == null)
            {
                throw new System.ArgumentException();
            }
            try
            {
                cmd.Connection = connectionDB;
                cmd.CommandText = query;
                adapter.SelectCommand = cmd;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    close = true;
                }
                else
                {
                    close = false;
                }

                adapter.Fill(dataset);
                if (close)
                {
                    connectionDB.Close();
                }

                // Uses the same null-skipping, culture-aware row-to-object mapping as the filtered
                // loader.
                foreach (DataRow dr in dataset.Tables[0].Rows)
                {
                    CallStatus retObj = new CallStatus();

                    if (!dr.IsNull("ObjectID"))
                        retObj.ObjectID = Convert.ToInt32(dr["ObjectID"], Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("UserID"))
                        retObj.UserID = Convert.ToString(dr["UserID"], Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("Active"))
                        retObj.Active = Convert.ToBoolean(dr["Active"], Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ObjectName"))
                        retObj.ObjectName = Convert.ToString(dr["ObjectName"], Thread.CurrentThread.CurrentCulture);

                    retObj.AcceptChanges();
                    obj.Add(retObj);


                }

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {

                if (close && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                if (dataset != null)
                {
                    dataset.Dispose();
                    dataset = null;
                }

                adapter = null;

                cmd.Dispose();
                cmd = null;

            }

            return obj;
        }
        #endregion
        #region LoadDataToDataSetAll
        /// <summary>
        /// Returns every CallStatus row in a DataSet that the caller must dispose. A connection the
        /// method opened is closed after Fill, and one that was already open is left open.
        /// </summary>
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
        {


            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();

            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();

            DataSet dataset = new DataSet();

            bool close = false;

            string query = "SELECT * FROM CallStatus ";
            if (connectionDB == null)
            {
                throw new System.ArgumentException();
            }
            try
            {
                cmd.Connection = connectionDB;
                cmd.CommandText = query;
                adapter.SelectCommand = cmd;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    close = true;
                }
                else
                {
                    close = false;
                }

                adapter.Fill(dataset);
                if (close)
                {
                    connectionDB.Close();
                }


            }
            catch (Exception)
            {
                throw;
            }
            finally
            {

                
                if (close && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                adapter = null;

                cmd.Dispose();
                cmd = null;

            }

            return dataset;
        }
        #endregion
        #region InsertToDataStore
        /// <summary>
        /// Inserts each object of dataList as a new row, reusing one command and issuing one INSERT
        /// per item. No primary key is generated here: ObjectID is written exactly as the object
        /// holds it. With an empty list the connection may still be opened and closed, but no
        /// statement runs.
        /// </summary>
        public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, CallStatusDAL dataList)
        {
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();

            IDbDataParameter param = null;

            bool close = false;
            string query = string.Empty;

            if (connectionDB == null)
            {
                throw new System.ArgumentException();
            }
            try
            {
                query = "INSERT INTO CallStatus ( ObjectID , UserID , Active , ObjectName ) VALUES( @ObjectID , @UserID , @Active , @ObjectName ) ";
                cmd.Transaction = transactionDB;
                cmd.CommandText = query;
                cmd.Connection = connectionDB;

                // Opening once before the loop keeps every INSERT on the same connection and, when
                // given, under the same transaction.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    close = true;
                }
                else
                {
                    close = false;
                }

                foreach (CallStatus obj in dataList)
                {
                    // Clearing first means each iteration binds only the current object's four
                    // values; without it the parameter collection would grow with duplicate names
                    // every row.
                    cmd.Parameters.Clear();
                    param = DALDBEngineClassFactory.getIDbDataParameter();
                    // ObjectID is sent as a 64-bit integer, while UserID and ObjectName go as
                    // strings and Active as a boolean.
                    param.DbType = DbType.Int64;
                    param.ParameterName = "@ObjectID";
                    param.Value = obj.ObjectID;
                    cmd.Parameters.Add(param);
                    param = DALDBEngineClassFactory.getIDbDataParameter();
                    param.DbType = DbType.String;
                    param.ParameterName = "@UserID";
                    param.Value = obj.UserID;
                    cmd.Parameters.Add(param);
                    param = DALDBEngineClassFactory.getIDbDataParameter();
                    param.DbType = DbType.Boolean;
                    param.ParameterName = "@Active";
                    param.Value = obj.Active;
                    cmd.Parameters.Add(param);
                    param = DALDBEngineClassFactory.getIDbDataParameter();
                    param.DbType = DbType.String;
                    param.ParameterName = "@ObjectName";
                    param.Value = obj.ObjectName;
                    cmd.Parameters.Add(param);






                    // An exception here stops the loop, so rows inserted before the failure remain
                    // unless the caller's transaction is rolled back.
                    cmd.ExecuteNonQuery();
                }

                if (close)
                {
                    connectionDB.Close();
                }


            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (close && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                cmd.Dispose();
                cmd = null;
            }
            return;
        }
        #endregion
        #region UpdateToDataStore
        public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, CallStatusDAL dataList, string primaryKeyName)
        {
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();

            IDbDataParameter param = null;

            bool close = false;
            string query = string.Empty;

            if (connectionDB == null)
            {
                throw new System.ArgumentException();
            }
            CheckFieldName(primaryKeyName);
            try
            {
                // The name has already passed CheckFieldName, so only identifier characters reach
                // this concatenation.
                query = "UPDATE CallStatus SET ObjectID = @ObjectID ,UserID = @UserID ,Active = @Active ,ObjectName = @ObjectName  " +
" WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
                cmd.Transaction = transactionDB;
                cmd.CommandText = query;
                cmd.Connection = connectionDB;

                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    close = true;
                }
                else
                {
                    close = false;
                }


                // Each object gets its own UPDATE execution on the shared command; a failure
                // mid-list leaves earlier updates to the caller's transaction handling.
                foreach (CallStatus obj in dataList)
                {
                    cmd.Parameters.Clear();
                    param = DALDBEngineClassFactory.getIDbDataParameter();
                    param.DbType = DbType.Int64;
                    param.ParameterName = "@ObjectID";
                    param.Value = obj.ObjectID;
                    cmd.Parameters.Add(param);
                    param = DALDBEngineClassFactory.getIDbDataParameter();
                    param.DbType = DbType.String;
                    param.ParameterName = "@UserID";
                    param.Value = obj.UserID;
                    cmd.Parameters.Add(param);
                    param = DALDBEngineClassFactory.getIDbDataParameter();
                    param.DbType = DbType.Boolean;
                    param.ParameterName = "@Active";
                    param.Value = obj.Active;
                    cmd.Parameters.Add(param);
                    param = DALDBEngineClassFactory.getIDbDataParameter();
                    param.DbType = DbType.String;
                    param.ParameterName = "@ObjectName";
                    param.Value = obj.ObjectName;
                    cmd.Parameters.Add(param);


                    // Copies the type and value of the matching SET parameter into a separate
                    // WHERE parameter, so the row is found by the object's current key value.
                    // Example: with "ObjectID" and obj.ObjectID = 7, the statement sets ObjectID
                    // to 7 where ObjectID = 7.
                    param = DALDBEngineClassFactory.getIDbDataParameter();
                    param.DbType = ((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).DbType;
                    param.ParameterName = "PrimaryKey" + primaryKeyName;
                    param.Value = ((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).Value;
                    cmd.Parameters.Add(param);


                    cmd.ExecuteNonQuery();
                }

                if (close)
                {
                    connectionDB.Close();
                }


            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (close && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                cmd.Dispose();
                cmd = null;
            }
            return;
        }
        #endregion

        #region "Objects to Array Methods"
        /// <summary>
        /// Serialises any object with BinaryFormatter into a byte array. It returns null when the
        /// formatter raises SerializationException, such as for an object that is not serialisable;
        /// other exceptions propagate.
        /// </summary>
        public static Byte[] ObjectToByteArray(Object obj)
        {
            MemoryStream stream = new MemoryStream();
            BinaryFormatter bFormatter = new BinaryFormatter();
            try
            {
                bFormatter.Serialize(stream, obj);
                // ToArray copies the buffer out before the finally block closes the stream, so the
                // returned bytes stay valid.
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

        #endregion
    }
    #endregion
}
