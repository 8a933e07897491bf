/*
 * Maps rows of the PDA_CP12Certificate_Detail_FaultsAndRemedial table to and from in-memory
 * objects. PDA_CP12Certificate_Detail_FaultsAndRemedial holds one row's nine column values plus a
 * dirty flag. The DAL class is a bindable list of those objects with static methods that run SQL
 * through commands, adapters and parameters taken from DALDBEngineClassFactory. The load methods
 * fill a DataSet through an adapter and either return it or copy each row into a fresh object.
 * Insert and update execute one parameterised statement per list item, and delete removes rows
 * matching one column value. Every database method opens the caller's connection only if it was
 * closed, and closes it again only in that case.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;

namespace CallCentreManager
{
    /// <summary>
    /// One row of the faults-and-remedial table held as plain fields; every property setter also
    /// raises the dirty flag, so any assignment counts as a change, even one that writes back the
    /// same value.
    /// </summary>
    public class PDA_CP12Certificate_Detail_FaultsAndRemedial
    {
        #region Fields

        /// <summary>
        /// Dirty flag shared by all nine setters; it is cleared only by AcceptChanges, and the
        /// loaders call that after filling an object so freshly read rows start clean.
        /// </summary>
        private bool _hasChanged = false;
        string _ObjectID = string.Empty;
        string _UserID = string.Empty;
        bool _Active = false;
        string _ObjectName = string.Empty;
        string _PDA_CP12Certificate_Master = string.Empty;
        string _DetsilsOfFault = string.Empty;
        string _RemedialActionTaken = string.Empty;
        bool _PDNoticeIssued = false;
        /// <summary>
        /// Maps to the Sequence column; it is written with DbType.Int64 by insert and update.
        /// </summary>
        long _Sequence = 0;

        #endregion

        #region Properties

        public string ObjectID
        {
            set { _ObjectID = value; _hasChanged = true; }
            get { return _ObjectID; }
        }

        public string UserID
        {
            set { _UserID = value; _hasChanged = true; }
            get { return _UserID; }
        }

        public bool Active
        {
            set { _Active = value; _hasChanged = true; }
            get { return _Active; }
        }

        public string ObjectName
        {
            set { _ObjectName = value; _hasChanged = true; }
            get { return _ObjectName; }
        }

        public string PDA_CP12Certificate_Master
        {
            set { _PDA_CP12Certificate_Master = value; _hasChanged = true; }
            get { return _PDA_CP12Certificate_Master; }
        }

        public string DetsilsOfFault
        {
            set { _DetsilsOfFault = value; _hasChanged = true; }
            get { return _DetsilsOfFault; }
        }

        public string RemedialActionTaken
        {
            set { _RemedialActionTaken = value; _hasChanged = true; }
            get { return _RemedialActionTaken; }
        }

        public bool PDNoticeIssued
        {
            set { _PDNoticeIssued = value; _hasChanged = true; }
            get { return _PDNoticeIssued; }
        }

        public long Sequence
        {
            set { _Sequence = value; _hasChanged = true; }
            get { return _Sequence; }
        }
        #endregion

        #region Version property

        public string Version
        {
            get { return "1.0.0.0"; }
        }

        #endregion

        #region Change tracking

        /// <summary>
        /// Reports whether any setter ran since construction or the last AcceptChanges;
        /// InsertToDataStore and UpdateToDataStore do not consult it and write every item in the
        /// list.
        /// </summary>
        public bool HasChanged
        {
            get { return _hasChanged; }
        }

        /// <summary>
        /// Resets the dirty flag without touching any value, so the current field values become the
        /// new baseline.
        /// </summary>
        public void AcceptChanges()
        {
            _hasChanged = false;
        }

        #endregion

        #region NullInterpretion property

        public string NullDateInterpretation
        {
            get { return ""; }
        }

        #endregion
    }
    /// <summary>
    /// A BindingList of row objects, so a loaded result can be bound directly, and it also works as
    /// the input type for the insert and update methods; all data access members are static and
    /// keep no state between calls.
    /// </summary>
    public class PDA_CP12Certificate_Detail_FaultsAndRemedialDAL : BindingList<PDA_CP12Certificate_Detail_FaultsAndRemedial>
    {
        #region Version property

        public string Version
        {
            get { return "1.0.0.0"; }
        }

        #endregion

        #region Field name check
        /// <summary>
        /// Column names cannot be passed as SQL parameters, so the callers splice them into the SQL
        /// text; this check lets through only letters, digits and underscores before that text is
        /// executed. For example "ObjectID" passes, while "Object ID" throws at the space. Null or
        /// empty input returns without an error.
        /// </summary>
        private static void ValidateFieldName(string fieldName)
        {
            if (string.IsNullOrEmpty(fieldName))
                return;
            foreach (char ch in fieldName)
            {
                if (!char.IsLetterOrDigit(ch) && ch != '_')
                    throw new ArgumentException("Invalid field name.", "fieldName");
            }
        }
        #endregion

        #region Custom Delete
        /// <summary>
        /// Deletes every row whose given column equals fieldValue, optionally inside the caller's
        /// transaction; the number of affected rows is not returned.
        /// </summary>
        public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB,
                                     string filedName, string fieldValue)
        {
            IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameter = null;
            bool wasClosed = false;

            // The column name appears twice, as the identifier and as the parameter placeholder;
            // for "ObjectID" this gives "DELETE ... WHERE ObjectID = @ObjectID". The text is only
            // built here and nothing runs until the name has been validated.
            string strSQL = String.Format("DELETE FROM PDA_CP12Certificate_Detail_FaultsAndRemedial " +
                "WHERE {0} = @{1} ", filedName, filedName);

            if (connectionDB == null)
                throw new ArgumentException();
            // Must run before the command executes, because filedName sits in the SQL text
            // unparameterised.
            ValidateFieldName(filedName);

            try
            {
                // The transaction is attached to the command before the connection is; a null
                // transaction runs the delete on its own.
                command.Transaction = transactionDB;
                command.Connection = connectionDB;
                command.CommandText = strSQL;

                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                // The parameter is named from the same filedName as the placeholder, so the two
                // stay matched for any column passed in.
                parameter.ParameterName = filedName;
                parameter.Value = fieldValue;
                command.Parameters.Add(parameter);

                // wasClosed records whether this method opened the connection, so only a
                // connection opened here is closed afterwards; an already-open connection, for
                // example one carrying a transaction, is left open.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    wasClosed = true;
                }
                else
                    wasClosed = false;

                command.ExecuteNonQuery();
                // Closes the connection on the success path; the finally block repeats the check
                // against State so that a failure before this line still releases a connection
                // this method opened, without closing it twice.
                if (wasClosed) connectionDB.Close();
            }
            catch (Exception ex)
            {
                // Rethrows the original exception with its stack intact; the only handling is the
                // cleanup in finally.
                throw;
            }
            finally
            {
                // Runs on both success and failure: it closes the connection only if this method
                // opened it and it is still open, then disposes the command.
                if (wasClosed && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();

                command.Dispose();
                command = null;
            }
        }
        #endregion

        #region Custom Fill

        #region Fill Data collection fro field
        /// <summary>
        /// Returns a new list with one clean object per row whose column filedName equals
        /// fieldValue; no match gives an empty list, not null.
        /// </summary>
        public static PDA_CP12Certificate_Detail_FaultsAndRemedialDAL LoadDataToObjectListByField(IDbConnection connectionDB,
                                                                                                   string filedName, 
                                                                                                   string fieldValue)
        {
            PDA_CP12Certificate_Detail_FaultsAndRemedialDAL data = new PDA_CP12Certificate_Detail_FaultsAndRemedialDAL();
            IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parameter = null;
            DataSet dataSet = new DataSet();
            bool wasClosed = false;

            // Same column-name splicing as the delete; the value always travels as a parameter.
            string strSQL = String.Format("SELECT * FROM PDA_CP12Certificate_Detail_FaultsAndRemedial WHERE {0} = @{1} ", filedName, filedName);

            if (connectionDB == null)
                throw new ArgumentException();
            ValidateFieldName(filedName);
            try
            {
                command.Connection = connectionDB;
                command.CommandText = strSQL;

                parameter = DALDBEngineClassFactory.getIDbDataParameter(); 
                parameter.ParameterName = filedName;
                parameter.Value = fieldValue;
                command.Parameters.Add(parameter);

                dataAdapter.SelectCommand = command;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    wasClosed = true;
                }
                else
                    wasClosed = false;

                dataAdapter.Fill(dataSet);
                if (wasClosed) connectionDB.Close();
            
                // The adapter puts the SELECT result in the first table; each row is copied field
                // by field into a fresh object.
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    PDA_CP12Certificate_Detail_FaultsAndRemedial dataObject = new PDA_CP12Certificate_Detail_FaultsAndRemedial();
                    // A database NULL leaves the property at its field default (empty string,
                    // false or 0), so callers cannot tell NULL apart from those defaults; values
                    // are converted with the current thread culture.
                    if (!dataRow.IsNull("ObjectID")) 
                          dataObject.ObjectID = Convert.ToString(dataRow["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("UserID")) 
                          dataObject.UserID = Convert.ToString(dataRow["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("Active")) 
                          dataObject.Active = Convert.ToBoolean(dataRow["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("ObjectName")) 
                          dataObject.ObjectName = Convert.ToString(dataRow["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("PDA_CP12Certificate_Master")) 
                          dataObject.PDA_CP12Certificate_Master = Convert.ToString(dataRow["PDA_CP12Certificate_Master"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("DetsilsOfFault")) 
                          dataObject.DetsilsOfFault = Convert.ToString(dataRow["DetsilsOfFault"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("RemedialActionTaken")) 
                          dataObject.RemedialActionTaken = Convert.ToString(dataRow["RemedialActionTaken"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("PDNoticeIssued")) 
                          dataObject.PDNoticeIssued = Convert.ToBoolean(dataRow["PDNoticeIssued"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("Sequence")) 
                          dataObject.Sequence = Convert.ToInt32(dataRow["Sequence"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    // The setters above have raised the dirty flag, so it is cleared here to mark
                    // the object as matching the store.
                    dataObject.AcceptChanges();
                    data.Add(dataObject);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (wasClosed && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();

                // The DataSet is only a staging area for the copy and is disposed once its rows
                // are in the list.
                dataSet.Dispose();
                dataSet = null;
                dataAdapter = null;
                command.Dispose();
                command = null;
            }
            return data;
        }
        /// <summary>
        /// Same query as LoadDataToObjectListByField, but it returns the raw DataSet instead of
        /// objects; the caller owns that DataSet and must dispose it.
        /// </summary>
        public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB,
                                                        string filedName, string fieldValue)
        {
            IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parameter = null;
            DataSet dataSet = new DataSet();
            bool wasClosed = false;
            string strSQL = String.Format("SELECT * FROM PDA_CP12Certificate_Detail_FaultsAndRemedial WHERE {0} = @{1} ", filedName, filedName);

            if (connectionDB == null)
                throw new ArgumentException();
            ValidateFieldName(filedName);
            try
            {
                command.Connection = connectionDB;
                command.CommandText = strSQL;

                parameter = DALDBEngineClassFactory.getIDbDataParameter();
                parameter.ParameterName = filedName;
                parameter.Value = fieldValue;
                command.Parameters.Add(parameter);

                dataAdapter.SelectCommand = command;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    wasClosed = true;
                }
                else
                    wasClosed = false;

                dataAdapter.Fill(dataSet);
                // Only this method's own connection is closed; the filled DataSet stays usable
                // because an adapter fill leaves the data in memory.
                if (wasClosed) connectionDB.Close();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (wasClosed && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                dataAdapter = null;
                command.Dispose();
                command = null;
            }
            // Not disposed in finally, unlike in the object-list loaders, because it is the return
            // value.
            return dataSet;
        }
        #endregion

        #region Fill Data collection fro all
        /// <summary>
        /// Loads every row of the table into clean objects using the same null-skipping copy as the
        /// by-field loader; an empty table gives an empty list.
        /// </summary>
        public static PDA_CP12Certificate_Detail_FaultsAndRemedialDAL LoadDataToObjectListAll(IDbConnection connectionDB)
        {
            PDA_CP12Certificate_Detail_FaultsAndRemedialDAL data = new PDA_CP12Certificate_Detail_FaultsAndRemedialDAL();
            IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet dataSet = new DataSet();
            bool wasClosed = false;
            // No WHERE clause and no caller text, so no field-name validation is needed here.
            string strSQL = String.Format("SELECT * FROM PDA_CP12Certificate_Detail_FaultsAndRemedial ");

            if (connectionDB == null)
                throw new ArgumentException();
            try
            {
                command.Connection = connectionDB;
                command.CommandText = strSQL;
                dataAdapter.SelectCommand = command;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    wasClosed = true;
                }
                else
                    wasClosed = false;

                dataAdapter.Fill(dataSet);
                if (wasClosed) connectionDB.Close();

                // Identical per-row mapping to the by-field loader; a column change has to be made
                // in both loops and in the insert and update statements.
                foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                {
                    PDA_CP12Certificate_Detail_FaultsAndRemedial dataObject = new PDA_CP12Certificate_Detail_FaultsAndRemedial();
                    if (!dataRow.IsNull("ObjectID")) 
                          dataObject.ObjectID = Convert.ToString(dataRow["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("UserID")) 
                          dataObject.UserID = Convert.ToString(dataRow["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("Active")) 
                          dataObject.Active = Convert.ToBoolean(dataRow["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("ObjectName")) 
                          dataObject.ObjectName = Convert.ToString(dataRow["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("PDA_CP12Certificate_Master")) 
                          dataObject.PDA_CP12Certificate_Master = Convert.ToString(dataRow["PDA_CP12Certificate_Master"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("DetsilsOfFault")) 
                          dataObject.DetsilsOfFault = Convert.ToString(dataRow["DetsilsOfFault"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("RemedialActionTaken")) 
                          dataObject.RemedialActionTaken = Convert.ToString(dataRow["RemedialActionTaken"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("PDNoticeIssued")) 
                          dataObject.PDNoticeIssued = Convert.ToBoolean(dataRow["PDNoticeIssued"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!dataRow.IsNull("Sequence")) 
                          dataObject.Sequence = Convert.ToInt32(dataRow["Sequence"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    dataObject.AcceptChanges();
                    data.Add(dataObject);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (wasClosed && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();

                dataSet.Dispose();
                dataSet = null;
                dataAdapter = null;
                command.Dispose();
                command = null;
            }
            return data;
        }
        /// <summary>
        /// Returns every row as a DataSet that the caller must dispose.
        /// </summary>
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
        {
            IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet dataSet = new DataSet();
            bool wasClosed = false;
            string strSQL = String.Format("SELECT * FROM PDA_CP12Certificate_Detail_FaultsAndRemedial ");

            if (connectionDB == null)
                throw new ArgumentException();
            try
            {
                command.Connection = connectionDB;
                command.CommandText = strSQL;
                dataAdapter.SelectCommand = command;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    wasClosed = true;
                }
                else
                    wasClosed = false;

                dataAdapter.Fill(dataSet);
                if (wasClosed) connectionDB.Close();
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (wasClosed && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                dataAdapter = null;
                command.Dispose();
                command = null;
            }
            return dataSet;
        }

        #endregion

        #endregion

        #region Update edited data collection to the source Data Store
        /// <summary>
        /// Inserts one row per object in dataList, in list order, using a single command whose
        /// parameters are rebuilt for each item; an empty list opens and closes the connection and
        /// inserts nothing.
        /// </summary>
        public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB,
            PDA_CP12Certificate_Detail_FaultsAndRemedialDAL dataList)
        {
            IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameter = null;
            bool wasClosed = false;
            string strSQL = string.Empty;

            if (connectionDB == null)
                throw new ArgumentException();
            try
            {
                // The nine columns and placeholders are listed in the same order as the
                // properties, and each placeholder needs a matching parameter added in the loop.
                strSQL = "INSERT INTO PDA_CP12Certificate_Detail_FaultsAndRemedial ( ObjectID , UserID , Active , ObjectName , PDA_CP12Certificate_Master , DetsilsOfFault , RemedialActionTaken , PDNoticeIssued , Sequence ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @PDA_CP12Certificate_Master , @DetsilsOfFault , @RemedialActionTaken , @PDNoticeIssued , @Sequence ) ";

                command.Transaction = transactionDB;
                command.CommandText = strSQL;
                command.Connection = connectionDB;
                // The connection is opened once before the loop, so all inserts share it and, when
                // given, the caller's transaction.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    wasClosed = true;
                }
                else
                    wasClosed = false;

                foreach (PDA_CP12Certificate_Detail_FaultsAndRemedial dataObject in dataList)
                {
                    // Clearing first stops the previous item's parameters from piling up on the
                    // reused command.
                    command.Parameters.Clear();
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Types are set explicitly: strings as String, flags as Boolean and Sequence
                    // as Int64, matching the fields' C# types.
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@ObjectID";
                    parameter.Value = dataObject.ObjectID;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@UserID";
                    parameter.Value = dataObject.UserID;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@Active";
                    parameter.Value = dataObject.Active;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@ObjectName";
                    parameter.Value = dataObject.ObjectName;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@PDA_CP12Certificate_Master";
                    parameter.Value = dataObject.PDA_CP12Certificate_Master;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@DetsilsOfFault";
                    parameter.Value = dataObject.DetsilsOfFault;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@RemedialActionTaken";
                    parameter.Value = dataObject.RemedialActionTaken;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@PDNoticeIssued";
                    parameter.Value = dataObject.PDNoticeIssued;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int64;
                    parameter.ParameterName = "@Sequence";
                    parameter.Value = dataObject.Sequence;
                    command.Parameters.Add(parameter);
                      
                    // Each item is its own statement; if one fails, the exception leaves the loop,
                    // and the rows already inserted stay applied unless the caller rolls back
                    // transactionDB.
                    command.ExecuteNonQuery();
                }
                if (wasClosed) connectionDB.Close();

            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (wasClosed && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                command.Dispose();
                command = null;
            }
        }
        /// <summary>
        /// Rewrites all nine columns for each object, locating the row by the column named
        /// primaryKeyName. The key value sent is the object's current value, so the statement can
        /// only match a row whose key already equals it and cannot change the key itself.
        /// </summary>
        public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB,
            PDA_CP12Certificate_Detail_FaultsAndRemedialDAL dataList, string primaryKeyName)
        {
            IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameter = null;
            bool wasClosed = false;
            string strSQL = string.Empty;

            if (connectionDB == null)
                throw new ArgumentException();
            // primaryKeyName is spliced into the SQL text twice, so it is checked first.
            ValidateFieldName(primaryKeyName);
            try
            {
                // For primaryKeyName "ObjectID" the tail reads "WHERE
                // ObjectID=@PrimaryKeyObjectID"; the prefix keeps the key placeholder distinct
                // from the SET placeholder of the same column.
                strSQL = "UPDATE PDA_CP12Certificate_Detail_FaultsAndRemedial " + "SET " + "ObjectID = @ObjectID " + ",UserID = @UserID " + ",Active = @Active " + ",ObjectName = @ObjectName " + ",PDA_CP12Certificate_Master = @PDA_CP12Certificate_Master " + ",DetsilsOfFault = @DetsilsOfFault " + ",RemedialActionTaken = @RemedialActionTaken " + ",PDNoticeIssued = @PDNoticeIssued " + ",Sequence = @Sequence " + "  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;

                command.Transaction = transactionDB;
                command.CommandText = strSQL;
                command.Connection = connectionDB;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    wasClosed = true;
                }
                else
                    wasClosed = false;

                // One UPDATE per object in list order; with an empty list nothing runs.
                foreach (PDA_CP12Certificate_Detail_FaultsAndRemedial dataObject in dataList)
                {
                    command.Parameters.Clear();
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@ObjectID";
                    parameter.Value = dataObject.ObjectID;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@UserID";
                    parameter.Value = dataObject.UserID;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@Active";
                    parameter.Value = dataObject.Active;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@ObjectName";
                    parameter.Value = dataObject.ObjectName;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@PDA_CP12Certificate_Master";
                    parameter.Value = dataObject.PDA_CP12Certificate_Master;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@DetsilsOfFault";
                    parameter.Value = dataObject.DetsilsOfFault;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@RemedialActionTaken";
                    parameter.Value = dataObject.RemedialActionTaken;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@PDNoticeIssued";
                    parameter.Value = dataObject.PDNoticeIssued;
                    command.Parameters.Add(parameter);
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int64;
                    parameter.ParameterName = "@Sequence";
                    parameter.Value = dataObject.Sequence;
                    command.Parameters.Add(parameter);

                    // The key parameter is built by copying the type and value of the column
                    // parameter just added, so primaryKeyName must match one of the nine column
                    // names exactly for the lookup of "@" + primaryKeyName to find it.
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = ((System.Data.IDbDataParameter)command.Parameters["@" + primaryKeyName]).DbType;
                    parameter.ParameterName = "PrimaryKey" + primaryKeyName;
                    parameter.Value = ((System.Data.IDbDataParameter)command.Parameters["@" + primaryKeyName]).Value;
                    command.Parameters.Add(parameter);

                    // A list item whose key matches no row updates nothing and does not stop the
                    // loop.
                    command.ExecuteNonQuery();
                }
                if (wasClosed) connectionDB.Close();

            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                if (wasClosed && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                command.Dispose();
                command = null;
            }
        }
        #endregion

        #region Util: Object To Byte Array

        /// <summary>
        /// Serialises any object with BinaryFormatter into a byte array. A SerializationException,
        /// for example from a type not marked serialisable, returns null instead of throwing; other
        /// exceptions still propagate.
        /// </summary>
        public static byte[] ObjectToByteArray(Object obj)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            try
            {
                formatter.Serialize(ms, obj);
                // ToArray copies the buffer, so the returned array stays valid after the stream is
                // closed in finally.
                return ms.ToArray();
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                return null;
            }
            finally
            {
                // Runs after the return value has been taken, on both the normal and the null
                // path.
                ms.Close();
            }
        }
        #endregion
        }
}
