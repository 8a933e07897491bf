/*
 * Moves rows of the Jobs table between a database and in-memory Jobs objects, using commands,
 * adapters and parameters obtained from DALDBEngineClassFactory rather than one fixed provider.
 * The class is itself a BindingList of Jobs. Its static loaders return either such a list, filled
 * by copying each DataRow column into a Jobs property, or the raw DataSet. Insert and update walk
 * a list and run one parameterised statement per item on a single reused command, while delete
 * removes every row whose chosen column equals a value. A connection passed in already open is
 * left open; one passed in closed is opened for the call and closed again, also on failure.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;
using System.Threading;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.ComponentModel;
using System.Text.RegularExpressions;
namespace CallCentreManager
{
    // This object represents the properties and methods of a Jobs List.
    public class JobsDAL : System.ComponentModel.BindingList<Jobs>
    {
        /// <summary>
        /// Get's version of the object builder
        /// </summary>
        public string Version
        {
            // A constant literal is returned on every read. It is not computed from assembly
            // metadata or from anything in the database.
            get { return "1.0.0.0"; }
        }

        /// <summary>
        /// This method checks that a field name is a plain column identifier
        /// </summary>
        /// <param name="fieldName">String</param>
        private static void CheckFieldName(string fieldName)
        {
            // Guards the column names that the delete, the two filtered loaders and the update
            // paste straight into SQL text, because only values, not names, can travel as
            // parameters. The pattern accepts one letter or underscore followed by letters, digits
            // or underscores. So "JobStatus" and "_x1" pass, while "Job Status", "1Job",
            // "Jobs.ObjectID" and an empty string all throw ArgumentException. Null is tested
            // first, so Regex.IsMatch is never handed null.
            if (fieldName == null || !Regex.IsMatch(fieldName, "^[A-Za-z_][A-Za-z0-9_]*$")) throw new ArgumentException();
        }

        /// <summary>
        /// This method deletes Jobs Records From Database
        /// </summary>
        /// <param name="connectionDB">IDbConnection</param>
        /// <param name="transactionDB">IDbTransaction</param>
        /// <param name="filedName">String</param>
        /// <param name="fieldValue">String</param>
        /// <remarks>
        /// N/A
        /// </remarks>
        public static void DeleteDataByFiled(IDbConnection connectionDB,IDbTransaction transactionDB,string filedName, string fieldValue)
        { 
            // The command comes from the factory, so its concrete provider type is decided
            // elsewhere. This method only touches it through the IDbCommand interface.
            IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameter = null;
            // Records whether this call opened the connection itself. That decides whether the
            // call must close it again, both on success and in the finally block.
            bool wasClosed = false;
            
            #region Query statement
            // The column name fills both placeholders. For filedName "Engineer" the text becomes
            // DELETE FROM Jobs WHERE Engineer = @Engineer. The string is built before the checks
            // below, but it only reaches the database after CheckFieldName has accepted the name.
            string querystring = string.Format("DELETE FROM Jobs WHERE {0} = @{1} ", filedName, filedName);
            #endregion
            
            // A null connection is rejected before the try block, so neither the open-and-close
            // logic nor the finally block below ever runs with a null connection.
            if (connectionDB == null) throw new ArgumentException();
            // A rejected name throws here, before the command is given a connection or text, so
            // nothing is sent to the database.
            CheckFieldName(filedName);
            try
            {
                // transactionDB may be null, and the delete then runs outside any explicit
                // transaction. When it is set, ADO.NET providers require it to belong to
                // connectionDB, the same connection assigned on the next line.
                myCommand.Transaction = transactionDB;
                myCommand.Connection = connectionDB;
                myCommand.CommandText = querystring;

                    // Adding parameter
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Only fieldValue is sent as parameter data. It never becomes part of the SQL
                    // text, so quotes or other characters in it are compared as data rather than
                    // parsed as SQL.
                    parameter.ParameterName = filedName;
                    parameter.Value = fieldValue;
                    myCommand.Parameters.Add(parameter);
                
                // Opens the connection only when it is not already open. A caller who passes an
                // open connection, for example one carrying the transaction above, gets it back
                // still open after the call.
                if (connectionDB.State != ConnectionState.Open) { connectionDB.Open() ; wasClosed = true; } else { wasClosed = false ;}
                // Every row whose column equals the value is removed, so a non-unique column can
                // delete many rows. When nothing matches, nothing is deleted and no error is
                // raised. The affected-row count returned by ExecuteNonQuery is discarded.
                myCommand.ExecuteNonQuery();

                // Closing here on the success path means the finally check below finds the
                // connection no longer open, so it is not closed a second time.
                if (wasClosed) connectionDB.Close();
                
            }
            
            catch (Exception ) { throw; }
            finally
            {
                // Covers the failure path. If Open succeeded but ExecuteNonQuery threw, wasClosed
                // is true and the connection is still open, so it is closed before the exception
                // leaves the method.
                if (wasClosed && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                // Once the try block has been entered, the command is disposed on every exit,
                // whether the statement succeeded or threw.
                myCommand.Dispose();
                myCommand = null;
            }
        }
        

        /// <summary>
        /// This method retrieves Jobs Records From Database And Assing retrieve data to Collection Of Jobs
        /// </summary>
        /// <param name="connectionDB">IDbConnection</param>
        /// <param name="filedName">String</param>
        /// <param name="fieldValue">String</param>
        /// <remarks>
        /// Refer Jobs Class
        /// </remarks>
        /// <returns>Jobs List</returns>
        public static JobsDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue) 
        { 
            // The result is a fresh instance of this class, so callers receive a bindable list of
            // Jobs. It comes back empty, not null, when no row matches.
            JobsDAL dataList = new JobsDAL();

            IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
            // The adapter runs the select and copies the whole result into myDataSet. The mapping
            // below therefore reads rows from memory rather than from a live reader.
            IDbDataAdapter myDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parameter = null;
            DataSet myDataSet = new DataSet();
            bool wasClosed = false;


            #region Query statement
// This has the same shape as the delete query: filedName "JobStatus" gives SELECT * FROM Jobs
// WHERE JobStatus = @JobStatus. Because of SELECT *, the mapping below finds each column by name,
// not by its position.
string querystring = string.Format("SELECT * FROM Jobs WHERE {0} = @{1} ", filedName, filedName);
            #endregion            

            if (connectionDB == null) throw new ArgumentException(); 
            // Checked after the null-connection test and before the try block, so a bad name
            // throws without opening the connection or running the query.
            CheckFieldName(filedName);
            try
            {
                myCommand.Connection = connectionDB;
                myCommand.CommandText = querystring;
                
                    // Adding parameter
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // The caller's value is sent as the parameter, so it is compared against the
                    // column as data. A value such as "O'Brien" needs no escaping.
                    parameter.ParameterName = filedName;
                    parameter.Value = fieldValue;
                    myCommand.Parameters.Add(parameter);
                
                // Making the command the adapter's SelectCommand is what lets Fill run it. No
                // insert, update or delete commands are given to the adapter, so it is used here
                // only for reading.
                myDataAdapter.SelectCommand = myCommand;
                
                // Opens the connection only for this call when the caller handed it over closed. A
                // connection that is already open, perhaps with other work pending on it, is used
                // as it is.
                if (connectionDB.State != ConnectionState.Open) { connectionDB.Open() ; wasClosed = true; } else { wasClosed = false ;}
                // Fill runs the select and loads the result into a table inside myDataSet. That
                // table is what Tables[0] refers to in the loop below.
                myDataAdapter.Fill(myDataSet);
                 
                // The connection is released as soon as the data is in memory, before the
                // row-by-row conversion. A slow or failing conversion therefore does not keep a
                // connection this method opened.
                if (wasClosed) connectionDB.Close();
                
                // Each row of the first result table becomes one Jobs object, added in the order
                // the rows arrived. The query has no ORDER BY, so that order is whatever the
                // database returns.
                foreach (DataRow currentRow in myDataSet.Tables[0].Rows)
                { 

                    // Each column is copied only when it is not DBNull. A null column leaves the
                    // matching property at whatever value a new Jobs starts with. IsNull and the
                    // indexer find columns by name, so a column missing from the result throws an
                    // exception rather than being skipped.
                    Jobs dataObject = new Jobs();
                    // Text properties go through Convert.ToString with the current thread culture.
                    // The culture only changes the result when the stored column is not already
                    // text, for example a number or a date.
                    if (!currentRow.IsNull("ObjectID")) dataObject.ObjectID = Convert.ToString(currentRow["ObjectID"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("UserID")) dataObject.UserID = Convert.ToString(currentRow["UserID"], Thread.CurrentThread.CurrentCulture);
                    // Convert.ToBoolean accepts a stored bit or boolean directly. A numeric column
                    // converts 0 to false and any other number to true. A text column must read
                    // "True" or "False", in any letter case.
                    if (!currentRow.IsNull("Active")) dataObject.Active = Convert.ToBoolean(currentRow["Active"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("ObjectName")) dataObject.ObjectName = Convert.ToString(currentRow["ObjectName"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JobReferenceNumber")) dataObject.JobReferenceNumber = Convert.ToString(currentRow["JobReferenceNumber"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("Call")) dataObject.Call = Convert.ToString(currentRow["Call"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("Engineer")) dataObject.Engineer = Convert.ToString(currentRow["Engineer"], Thread.CurrentThread.CurrentCulture);
                    // Convert.ToInt32 throws OverflowException for a value beyond the Int32 range.
                    // A fractional stored number is rounded to the nearest even integer at a tie,
                    // so 2.5 becomes 2 and 3.5 becomes 4.
                    if (!currentRow.IsNull("JobStatus")) dataObject.JobStatus = Convert.ToInt32(currentRow["JobStatus"], Thread.CurrentThread.CurrentCulture);
                    // A DateTime column passes straight through. Only a text column is parsed, and
                    // then the current culture decides the day and month order. The same stored
                    // text can therefore become different dates on machines with different culture
                    // settings.
                    if (!currentRow.IsNull("PredictedStartTime")) dataObject.PredictedStartTime = Convert.ToDateTime(currentRow["PredictedStartTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("PredictedEndTime")) dataObject.PredictedEndTime = Convert.ToDateTime(currentRow["PredictedEndTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("AllocatedTime")) dataObject.AllocatedTime = Convert.ToInt32(currentRow["AllocatedTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("StartTime")) dataObject.StartTime = Convert.ToDateTime(currentRow["StartTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("EndTime")) dataObject.EndTime = Convert.ToDateTime(currentRow["EndTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("SpendTime")) dataObject.SpendTime = Convert.ToInt32(currentRow["SpendTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JobTimeBand")) dataObject.JobTimeBand = Convert.ToInt32(currentRow["JobTimeBand"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("IsFirstCall")) dataObject.IsFirstCall = Convert.ToBoolean(currentRow["IsFirstCall"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("IsLastCall")) dataObject.IsLastCall = Convert.ToBoolean(currentRow["IsLastCall"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("Notes")) dataObject.Notes = Convert.ToString(currentRow["Notes"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("OriginatedAt")) dataObject.OriginatedAt = Convert.ToString(currentRow["OriginatedAt"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JobLoggedOn")) dataObject.JobLoggedOn = Convert.ToDateTime(currentRow["JobLoggedOn"], Thread.CurrentThread.CurrentCulture);
                    // The column and the property are both spelled JoblLoggedBy, and the insert
                    // and update statements use the same spelling. All of these places must change
                    // together if the column is ever renamed.
                    if (!currentRow.IsNull("JoblLoggedBy")) dataObject.JoblLoggedBy = Convert.ToString(currentRow["JoblLoggedBy"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("FaultReported")) dataObject.FaultReported = Convert.ToString(currentRow["FaultReported"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("SpecialInstructions")) dataObject.SpecialInstructions = Convert.ToString(currentRow["SpecialInstructions"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("WorkRequired")) dataObject.WorkRequired = Convert.ToString(currentRow["WorkRequired"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("WorkCompleted")) dataObject.WorkCompleted = Convert.ToString(currentRow["WorkCompleted"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("IsSynced")) dataObject.IsSynced = Convert.ToInt32(currentRow["IsSynced"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JobCompleted")) dataObject.JobCompleted = Convert.ToBoolean(currentRow["JobCompleted"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("EstimateAttached")) dataObject.EstimateAttached = Convert.ToBoolean(currentRow["EstimateAttached"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("MaterialChecklist")) dataObject.MaterialChecklist = Convert.ToBoolean(currentRow["MaterialChecklist"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("CertificateNumber")) dataObject.CertificateNumber = Convert.ToString(currentRow["CertificateNumber"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("PartsUserd")) dataObject.PartsUserd = Convert.ToString(currentRow["PartsUserd"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("UnusedPartsReturned")) dataObject.UnusedPartsReturned = Convert.ToBoolean(currentRow["UnusedPartsReturned"], Thread.CurrentThread.CurrentCulture);
                    // Binary columns are cast, not converted, so the column must already hold a
                    // byte array. Any other stored type throws InvalidCastException. The property
                    // receives the same array object the DataRow held.
                    if (!currentRow.IsNull("TenantSignature")) dataObject.TenantSignature = (byte[])(currentRow["TenantSignature"]);
                    if (!currentRow.IsNull("EngineerSignature")) dataObject.EngineerSignature = (byte[])(currentRow["EngineerSignature"]);
                    if (!currentRow.IsNull("FlueChecked")) dataObject.FlueChecked = Convert.ToBoolean(currentRow["FlueChecked"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("VentilationChecked")) dataObject.VentilationChecked = Convert.ToBoolean(currentRow["VentilationChecked"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("BurnerPressureGasRate")) dataObject.BurnerPressureGasRate = Convert.ToString(currentRow["BurnerPressureGasRate"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("GasSupplySoundnessCheck")) dataObject.GasSupplySoundnessCheck = Convert.ToBoolean(currentRow["GasSupplySoundnessCheck"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("ApplienceSafeForUse")) dataObject.ApplienceSafeForUse = Convert.ToBoolean(currentRow["ApplienceSafeForUse"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("WarningNoticeIssued")) dataObject.WarningNoticeIssued = Convert.ToBoolean(currentRow["WarningNoticeIssued"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("TempHeatingIssued")) dataObject.TempHeatingIssued = Convert.ToBoolean(currentRow["TempHeatingIssued"], Thread.CurrentThread.CurrentCulture);
                    
                    // Called only after every column has been copied, so the object is accepted in
                    // its fully loaded state, never with some properties still unset.
                    dataObject.AcceptChanges();
                    // Adding to a BindingList raises its ListChanged event. Nothing can be
                    // listening yet, because dataList has not left this method.
                    dataList.Add(dataObject);
                }
            }
            catch (Exception ) { throw; }
            finally
            {
                // On the failure path the connection may still be open, for example when a
                // conversion above threw after the early close was skipped. It is closed only if
                // this call was the one that opened it.
                if (wasClosed && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                // The DataSet serves only as a staging area here, so it is disposed once its rows
                // have been copied into Jobs objects. The returned list keeps only the values
                // taken out of it.
                myDataSet.Dispose();
                myDataSet = null;
                myDataAdapter = null;
                myCommand.Dispose();
                myCommand = null;
            }
            // Returned after the finally block has run, so the connection is already back in the
            // open or closed state the caller passed in.
            return dataList;
        }

        /// <summary>
        /// This method retrieves Jobs Records From Database And Assing retrieve data to Dataset
        /// </summary>
        /// <param name="connectionDB">IDbConnection</param>
        /// <param name="filedName">String</param>
        /// <param name="fieldValue">String</param>
        /// <remarks>
        /// N/A
        /// </remarks>
        /// <returns>DataSet</returns>
        public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue) 
        { 
            // Runs the same filtered select as LoadDataToObjectListByField but returns the filled
            // DataSet itself, without mapping rows into Jobs objects. Callers therefore see every
            // column the table returns, including any that the Jobs mapping does not read.
            IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter myDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parameter = null;
            // This DataSet is the return value, so unlike in the object-list loader it is not
            // disposed in finally. From the return onward the caller owns it.
            DataSet myDataSet = new DataSet();
            bool wasClosed = false;

            #region Query statement
// For filedName "Call" the text becomes SELECT * FROM Jobs WHERE Call = @Call. The name has been
// checked by CheckFieldName before this text reaches the database.
string querystring = string.Format("SELECT * FROM Jobs WHERE {0} = @{1} ", filedName, filedName);
            #endregion

            // This test happens before the factory objects are used, so a null connection fails
            // fast with ArgumentException.
            if (connectionDB == null) throw new ArgumentException();
            // The check sits outside the try block, so a rejected name never opens the connection.
            CheckFieldName(filedName);
            try
            {
                myCommand.Connection = connectionDB;
                myCommand.CommandText = querystring;

                    // Adding parameter
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.ParameterName = filedName;
                    // fieldValue is bound as a string. Any conversion to the column's type happens
                    // in the provider or the database, not in this method.
                    parameter.Value = fieldValue;
                    myCommand.Parameters.Add(parameter);
                
                myDataAdapter.SelectCommand = myCommand;
                
                // Opens only a closed connection and remembers doing so, so that this method
                // closes exactly what it opened and nothing more.
                if (connectionDB.State != ConnectionState.Open) { connectionDB.Open() ; wasClosed = true; } else { wasClosed = false ;}
                // After Fill, the DataSet holds the matching rows, possibly none. An error from
                // the database propagates out of the method after the finally block has run.
                myDataAdapter.Fill(myDataSet);

                if (wasClosed) connectionDB.Close();
            }
            catch (Exception ) { throw; }
            finally
            {
                // Closes a connection left open by an exception between Open and the early close
                // above. A connection the caller supplied already open is left untouched.
                if (wasClosed && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                myDataAdapter = null;
                myCommand.Dispose();
                myCommand = null;
            }
            // The DataSet goes back to the caller with its rows unchanged from the database; no
            // per-column conversion has been applied.
            return myDataSet;
        }
        
        /// <summary>
        /// This method retrieves All Jobs Records From Database And Assing retrieve data to Collection Of Jobs
        /// </summary>
        /// <param name="connectionDB">IDbConnection</param>
        /// <remarks>
        /// N/A
        /// </remarks>
        /// <returns>Jobs List</returns>
        public static JobsDAL LoadDataToObjectListAll(IDbConnection connectionDB) 
        { 
            // This is the unfiltered counterpart of LoadDataToObjectListByField. Every Jobs row is
            // loaded into one new list, so memory use grows with the size of the whole table.
            JobsDAL dataList = new JobsDAL();
            IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter myDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet myDataSet = new DataSet();
            bool wasClosed = false;
            #region Query Statement
            // A fixed query with no caller-supplied text. For that reason this method binds no
            // parameter and does not call CheckFieldName.
            string querystring = "SELECT * FROM Jobs ";
            #endregion
            // Only the connection is validated here; there is no field name to check in this
            // method.
            if (connectionDB == null) throw new ArgumentException();
            try
            {
                myCommand.Connection = connectionDB;
                myCommand.CommandText = querystring;
                myDataAdapter.SelectCommand = myCommand;
                
                // Opens the connection only if it is not open, with the same ownership rule as the
                // other loaders: close afterwards only what was opened here.
                if (connectionDB.State != ConnectionState.Open) { connectionDB.Open() ; wasClosed = true; } else { wasClosed = false ;}
                // Loads every row of the table into myDataSet in one round trip. A very large
                // table is held in memory twice, once as rows and again as Jobs objects, until the
                // DataSet is disposed.
                myDataAdapter.Fill(myDataSet);


                // The early close comes before the mapping loop, so the connection is not kept
                // while rows are converted into Jobs objects.
                if (wasClosed) connectionDB.Close();

                // An empty table gives zero iterations, and an empty list is returned.
                foreach (DataRow currentRow in myDataSet.Tables[0].Rows)
                { 

                    // The mapping below is column for column the same as in
                    // LoadDataToObjectListByField. A column added to the Jobs table has to be
                    // added to both blocks, and to the insert and update statements, before it can
                    // be read and written back.
                    Jobs dataObject = new Jobs();
                    if (!currentRow.IsNull("ObjectID")) dataObject.ObjectID = Convert.ToString(currentRow["ObjectID"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("UserID")) dataObject.UserID = Convert.ToString(currentRow["UserID"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("Active")) dataObject.Active = Convert.ToBoolean(currentRow["Active"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("ObjectName")) dataObject.ObjectName = Convert.ToString(currentRow["ObjectName"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JobReferenceNumber")) dataObject.JobReferenceNumber = Convert.ToString(currentRow["JobReferenceNumber"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("Call")) dataObject.Call = Convert.ToString(currentRow["Call"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("Engineer")) dataObject.Engineer = Convert.ToString(currentRow["Engineer"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JobStatus")) dataObject.JobStatus = Convert.ToInt32(currentRow["JobStatus"], Thread.CurrentThread.CurrentCulture);
                    // Nullable time properties stay unset when the column is DBNull. The insert
                    // and update write DBNull back when HasValue is false, so a null date survives
                    // a load and save.
                    if (!currentRow.IsNull("PredictedStartTime")) dataObject.PredictedStartTime = Convert.ToDateTime(currentRow["PredictedStartTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("PredictedEndTime")) dataObject.PredictedEndTime = Convert.ToDateTime(currentRow["PredictedEndTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("AllocatedTime")) dataObject.AllocatedTime = Convert.ToInt32(currentRow["AllocatedTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("StartTime")) dataObject.StartTime = Convert.ToDateTime(currentRow["StartTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("EndTime")) dataObject.EndTime = Convert.ToDateTime(currentRow["EndTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("SpendTime")) dataObject.SpendTime = Convert.ToInt32(currentRow["SpendTime"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JobTimeBand")) dataObject.JobTimeBand = Convert.ToInt32(currentRow["JobTimeBand"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("IsFirstCall")) dataObject.IsFirstCall = Convert.ToBoolean(currentRow["IsFirstCall"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("IsLastCall")) dataObject.IsLastCall = Convert.ToBoolean(currentRow["IsLastCall"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("Notes")) dataObject.Notes = Convert.ToString(currentRow["Notes"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("OriginatedAt")) dataObject.OriginatedAt = Convert.ToString(currentRow["OriginatedAt"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JobLoggedOn")) dataObject.JobLoggedOn = Convert.ToDateTime(currentRow["JobLoggedOn"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JoblLoggedBy")) dataObject.JoblLoggedBy = Convert.ToString(currentRow["JoblLoggedBy"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("FaultReported")) dataObject.FaultReported = Convert.ToString(currentRow["FaultReported"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("SpecialInstructions")) dataObject.SpecialInstructions = Convert.ToString(currentRow["SpecialInstructions"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("WorkRequired")) dataObject.WorkRequired = Convert.ToString(currentRow["WorkRequired"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("WorkCompleted")) dataObject.WorkCompleted = Convert.ToString(currentRow["WorkCompleted"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("IsSynced")) dataObject.IsSynced = Convert.ToInt32(currentRow["IsSynced"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("JobCompleted")) dataObject.JobCompleted = Convert.ToBoolean(currentRow["JobCompleted"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("EstimateAttached")) dataObject.EstimateAttached = Convert.ToBoolean(currentRow["EstimateAttached"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("MaterialChecklist")) dataObject.MaterialChecklist = Convert.ToBoolean(currentRow["MaterialChecklist"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("CertificateNumber")) dataObject.CertificateNumber = Convert.ToString(currentRow["CertificateNumber"], Thread.CurrentThread.CurrentCulture);
                    // PartsUserd is the spelling used for the column, the property and the insert
                    // and update parameters alike, so it must be kept consistent in all of them.
                    if (!currentRow.IsNull("PartsUserd")) dataObject.PartsUserd = Convert.ToString(currentRow["PartsUserd"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("UnusedPartsReturned")) dataObject.UnusedPartsReturned = Convert.ToBoolean(currentRow["UnusedPartsReturned"], Thread.CurrentThread.CurrentCulture);
                    // A stored null leaves the signature property unset. The insert and update
                    // turn a null array back into DBNull, so an absent signature stays absent
                    // across a save.
                    if (!currentRow.IsNull("TenantSignature")) dataObject.TenantSignature = (byte[])(currentRow["TenantSignature"]);
                    if (!currentRow.IsNull("EngineerSignature")) dataObject.EngineerSignature = (byte[])(currentRow["EngineerSignature"]);
                    if (!currentRow.IsNull("FlueChecked")) dataObject.FlueChecked = Convert.ToBoolean(currentRow["FlueChecked"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("VentilationChecked")) dataObject.VentilationChecked = Convert.ToBoolean(currentRow["VentilationChecked"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("BurnerPressureGasRate")) dataObject.BurnerPressureGasRate = Convert.ToString(currentRow["BurnerPressureGasRate"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("GasSupplySoundnessCheck")) dataObject.GasSupplySoundnessCheck = Convert.ToBoolean(currentRow["GasSupplySoundnessCheck"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("ApplienceSafeForUse")) dataObject.ApplienceSafeForUse = Convert.ToBoolean(currentRow["ApplienceSafeForUse"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("WarningNoticeIssued")) dataObject.WarningNoticeIssued = Convert.ToBoolean(currentRow["WarningNoticeIssued"], Thread.CurrentThread.CurrentCulture);
                    if (!currentRow.IsNull("TempHeatingIssued")) dataObject.TempHeatingIssued = Convert.ToBoolean(currentRow["TempHeatingIssued"], Thread.CurrentThread.CurrentCulture);
                    
                    
                    // Runs only after the last column has been copied, in the same place as in the
                    // filtered loader.
                    dataObject.AcceptChanges();
                    // The order of the list follows the order of the rows, which an unordered
                    // SELECT leaves to the database.
                    dataList.Add(dataObject);
                }
            }
            catch (Exception ) { throw; }
            finally
            {
                // Closes a connection this call opened if an exception skipped the early close,
                // either during Fill or during conversion.
                if (wasClosed && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                // The staging DataSet is disposed here because only the Jobs objects are returned.
                myDataSet.Dispose();
                myDataSet = null;
                myDataAdapter = null;
                myCommand.Dispose();
                myCommand = null;
            }
            // The list is returned once the finally block has restored the connection state.
            return dataList;
        }
        
        /// <summary>
        /// This method retrieves All Jobs Records From Database And Assing retrieve data to Dataset
        /// </summary>
        /// <param name="connectionDB">IDbConnection</param>
        /// <remarks>
        /// N/A
        /// </remarks>
        /// <returns>DataSet</returns>
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB) 
        { 
            // Returns the whole Jobs table as a DataSet with no filtering and no mapping into
            // objects. It pairs with LoadDataToObjectListAll in the way the two filtered loaders
            // pair.
            IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter myDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet myDataSet = new DataSet();
            bool wasClosed = false;
            #region Query Statement
            // The query is a constant, so nothing from the caller reaches the SQL text and no
            // parameter is needed.
            string querystring = "SELECT * FROM Jobs ";
            #endregion
            // Validation is limited to the connection because the method takes nothing else.
            if (connectionDB == null) throw new ArgumentException();
            try
            {
                myCommand.Connection = connectionDB;
                myCommand.CommandText = querystring;
                myDataAdapter.SelectCommand = myCommand;

                // A connection that is already open, perhaps inside a caller's transaction, is
                // used as it is and left open afterwards.
                if (connectionDB.State != ConnectionState.Open) { connectionDB.Open() ; wasClosed = true; } else { wasClosed = false ;}
                // Fill loads every row of the table into myDataSet in one call.
                myDataAdapter.Fill(myDataSet);

                // Closing here means the finally check finds the connection already closed and
                // does nothing further.
                if (wasClosed) connectionDB.Close();
            }
            catch (Exception ) { throw; }
            finally
            {
                // Reached with the connection still open only when Fill threw after this method
                // had opened it.
                if (wasClosed && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                myDataAdapter = null;
                myCommand.Dispose();
                myCommand = null;
            }
            // The caller owns the returned DataSet and is responsible for disposing it.
            return myDataSet;
        }
        
        /// <summary>
        /// This method Inserts Jobs Records To Database
        /// </summary>
        /// <param name="connectionDB">IDbConnection</param>
        /// <param name="transactionDB">IDbTransaction</param>
        /// <param name="dataList">Jobs List</param>
        /// <remarks>
        /// Refer Jobs Class
        /// </remarks>
        public static void InsertToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB,JobsDAL dataList) 
        { 
            // One command object serves every item in the list. Only its parameters are rebuilt
            // for each item, while its text and transaction stay fixed.
            IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameter = null;
            bool wasClosed = false;
            // The insert lists each column by name together with a placeholder of the same name,
            // so the parameters below are matched by name, not by position.
            string querystring = string.Empty;
            #region Build the Insert Query
            querystring = "INSERT INTO Jobs ( ObjectID , UserID , Active , ObjectName , JobReferenceNumber , Call , Engineer , JobStatus , PredictedStartTime , PredictedEndTime , AllocatedTime , StartTime , EndTime , SpendTime , JobTimeBand , IsFirstCall , IsLastCall , Notes , OriginatedAt , JobLoggedOn , JoblLoggedBy , FaultReported , SpecialInstructions , WorkRequired , WorkCompleted , IsSynced , JobCompleted , EstimateAttached , MaterialChecklist , CertificateNumber , PartsUserd , UnusedPartsReturned , TenantSignature , EngineerSignature , FlueChecked , VentilationChecked , BurnerPressureGasRate , GasSupplySoundnessCheck , ApplienceSafeForUse , WarningNoticeIssued , TempHeatingIssued ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @JobReferenceNumber , @Call , @Engineer , @JobStatus , @PredictedStartTime , @PredictedEndTime , @AllocatedTime , @StartTime , @EndTime , @SpendTime , @JobTimeBand , @IsFirstCall , @IsLastCall , @Notes , @OriginatedAt , @JobLoggedOn , @JoblLoggedBy , @FaultReported , @SpecialInstructions , @WorkRequired , @WorkCompleted , @IsSynced , @JobCompleted , @EstimateAttached , @MaterialChecklist , @CertificateNumber , @PartsUserd , @UnusedPartsReturned , @TenantSignature , @EngineerSignature , @FlueChecked , @VentilationChecked , @BurnerPressureGasRate , @GasSupplySoundnessCheck , @ApplienceSafeForUse , @WarningNoticeIssued , @TempHeatingIssued ) ";
            // Assigned before the connection is checked. transactionDB may be null, and otherwise
            // it must belong to connectionDB.
            myCommand.Transaction = transactionDB;
            // The command text is set once, outside the loop, and every item reuses it.
            myCommand.CommandText = querystring;
            #endregion
            // A null connection throws before the try block, so the command never gets a
            // connection and no insert is attempted.
            if (connectionDB == null) throw new ArgumentException();
            try
            {
                // The connection is attached once for the whole loop, so every item's insert runs
                // on it and under the same transaction.
                myCommand.Connection = connectionDB;
                // The connection is opened once before the loop rather than once per item, and
                // closed after the last item only if it was opened here.
                if (connectionDB.State != ConnectionState.Open) { connectionDB.Open() ; wasClosed = true; } else { wasClosed = false ;}
                // Each item produces one INSERT, in list order. If one fails, the rows before it
                // have already been sent, and only the caller's transaction, if there is one, can
                // undo them. An empty list opens and closes the connection without sending
                // anything.
                foreach (Jobs dataObject in dataList) {
                    // Clearing is needed because the same command is reused. Without it, the
                    // previous item's parameters would remain and each name would be bound twice.
                    myCommand.Parameters.Clear();

                    // Build the Parameters
                    
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // Each parameter states an explicit DbType, so the provider does not infer one
                    // from the runtime type of the value.
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@ObjectID"; 
                    // String properties are assigned as they are. Unlike the nullable dates and
                    // the signatures below, they are not converted to DBNull when empty.
                    parameter.Value = dataObject.ObjectID;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@UserID"; 
                    parameter.Value = dataObject.UserID;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@Active"; 
                    parameter.Value = dataObject.Active;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@ObjectName"; 
                    parameter.Value = dataObject.ObjectName;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@JobReferenceNumber"; 
                    parameter.Value = dataObject.JobReferenceNumber;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@Call"; 
                    parameter.Value = dataObject.Call;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@Engineer"; 
                    parameter.Value = dataObject.Engineer;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int32;
                    parameter.ParameterName = "@JobStatus"; 
                    parameter.Value = dataObject.JobStatus;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@PredictedStartTime"; 
                    // A nullable DateTime without a value is sent as DBNull.Value, so the column
                    // is stored as SQL NULL. One with a value is sent as that value.
                    if (dataObject.PredictedStartTime.HasValue) parameter.Value = dataObject.PredictedStartTime; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@PredictedEndTime"; 
                    if (dataObject.PredictedEndTime.HasValue) parameter.Value = dataObject.PredictedEndTime; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // AllocatedTime is bound as DbType.Int16, while JobStatus and JobTimeBand
                    // above and below are bound as DbType.Int32.
                    parameter.DbType = DbType.Int16;
                    parameter.ParameterName = "@AllocatedTime"; 
                    parameter.Value = dataObject.AllocatedTime;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@StartTime"; 
                    if (dataObject.StartTime.HasValue) parameter.Value = dataObject.StartTime; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@EndTime"; 
                    if (dataObject.EndTime.HasValue) parameter.Value = dataObject.EndTime; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int16;
                    parameter.ParameterName = "@SpendTime"; 
                    parameter.Value = dataObject.SpendTime;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int32;
                    parameter.ParameterName = "@JobTimeBand"; 
                    parameter.Value = dataObject.JobTimeBand;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@IsFirstCall"; 
                    parameter.Value = dataObject.IsFirstCall;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@IsLastCall"; 
                    parameter.Value = dataObject.IsLastCall;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@Notes"; 
                    parameter.Value = dataObject.Notes;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@OriginatedAt"; 
                    parameter.Value = dataObject.OriginatedAt;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@JobLoggedOn"; 
                    if (dataObject.JobLoggedOn.HasValue) parameter.Value = dataObject.JobLoggedOn; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@JoblLoggedBy"; 
                    parameter.Value = dataObject.JoblLoggedBy;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@FaultReported"; 
                    parameter.Value = dataObject.FaultReported;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@SpecialInstructions"; 
                    parameter.Value = dataObject.SpecialInstructions;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@WorkRequired"; 
                    parameter.Value = dataObject.WorkRequired;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@WorkCompleted"; 
                    parameter.Value = dataObject.WorkCompleted;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int16;
                    // IsSynced is bound as DbType.Int16, like AllocatedTime and SpendTime, while
                    // the loaders read it back with Convert.ToInt32.
                    parameter.ParameterName = "@IsSynced"; 
                    parameter.Value = dataObject.IsSynced;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@JobCompleted"; 
                    parameter.Value = dataObject.JobCompleted;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@EstimateAttached"; 
                    parameter.Value = dataObject.EstimateAttached;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@MaterialChecklist"; 
                    parameter.Value = dataObject.MaterialChecklist;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@CertificateNumber"; 
                    parameter.Value = dataObject.CertificateNumber;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@PartsUserd"; 
                    parameter.Value = dataObject.PartsUserd;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@UnusedPartsReturned"; 
                    parameter.Value = dataObject.UnusedPartsReturned;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Binary;
                    parameter.ParameterName = "@TenantSignature"; 
                    // A null signature array is sent as DBNull.Value, which stores SQL NULL. Any
                    // non-null array, including an empty one, is sent as binary data.
                    if (dataObject.TenantSignature != null) parameter.Value = dataObject.TenantSignature; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Binary;
                    parameter.ParameterName = "@EngineerSignature"; 
                    if (dataObject.EngineerSignature != null) parameter.Value = dataObject.EngineerSignature; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@FlueChecked"; 
                    parameter.Value = dataObject.FlueChecked;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@VentilationChecked"; 
                    parameter.Value = dataObject.VentilationChecked;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@BurnerPressureGasRate"; 
                    // BurnerPressureGasRate is a string property and is bound as DbType.String,
                    // even though its name describes a measured quantity.
                    parameter.Value = dataObject.BurnerPressureGasRate;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@GasSupplySoundnessCheck"; 
                    parameter.Value = dataObject.GasSupplySoundnessCheck;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@ApplienceSafeForUse"; 
                    parameter.Value = dataObject.ApplienceSafeForUse;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@WarningNoticeIssued"; 
                    parameter.Value = dataObject.WarningNoticeIssued;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@TempHeatingIssued"; 
                    parameter.Value = dataObject.TempHeatingIssued;
                    myCommand.Parameters.Add(parameter); 
               
                    // The affected-row count is discarded. A failure, such as a duplicate key,
                    // throws and stops the loop at that item.
                    myCommand.ExecuteNonQuery();
                }

                // Closed here after the last item, and only when the connection was opened by this
                // call.
                if (wasClosed) connectionDB.Close();
            }
            catch (Exception ) { throw; }
            finally
            {
                // If an insert threw partway through the list, the connection this call opened is
                // closed here. Statements already run are left to the caller's transaction.
                if (wasClosed && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                myCommand.Dispose();
                myCommand = null;
            }
        }
        
        /// <summary>
        /// This method Updates Jobs Records To Database
        /// </summary>
        /// <param name="connectionDB">IDbConnection</param>
        /// <param name="transactionDB">IDbTransaction</param>
        /// <param name="dataList">Jobs List</param>
        /// <param name="primaryKeyName">String</param>
        /// <remarks>
        /// Refer Jobs Class
        /// </remarks>
        public static void UpdateToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB,JobsDAL dataList,string primaryKeyName) 
        { 
            // The update follows the same per-item pattern as the insert: one reused command with
            // its parameters cleared and rebuilt for every Jobs object.
            IDbCommand myCommand = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameter = null;
            bool wasClosed = false;
            string querystring = string.Empty;

            #region Build the Update Query
            // Every column is written for every item, whether or not it changed. The WHERE clause
            // matches on the caller-chosen key column. For primaryKeyName "ObjectID" the clause
            // reads WHERE ObjectID=@PrimaryKeyObjectID.
            querystring = "UPDATE Jobs SET ObjectID = @ObjectID ,UserID = @UserID ,Active = @Active ,ObjectName = @ObjectName ,JobReferenceNumber = @JobReferenceNumber ,Call = @Call ,Engineer = @Engineer ,JobStatus = @JobStatus ,PredictedStartTime = @PredictedStartTime ,PredictedEndTime = @PredictedEndTime ,AllocatedTime = @AllocatedTime ,StartTime = @StartTime ,EndTime = @EndTime ,SpendTime = @SpendTime ,JobTimeBand = @JobTimeBand ,IsFirstCall = @IsFirstCall ,IsLastCall = @IsLastCall ,Notes = @Notes ,OriginatedAt = @OriginatedAt ,JobLoggedOn = @JobLoggedOn ,JoblLoggedBy = @JoblLoggedBy ,FaultReported = @FaultReported ,SpecialInstructions = @SpecialInstructions ,WorkRequired = @WorkRequired ,WorkCompleted = @WorkCompleted ,IsSynced = @IsSynced ,JobCompleted = @JobCompleted ,EstimateAttached = @EstimateAttached ,MaterialChecklist = @MaterialChecklist ,CertificateNumber = @CertificateNumber ,PartsUserd = @PartsUserd ,UnusedPartsReturned = @UnusedPartsReturned ,TenantSignature = @TenantSignature ,EngineerSignature = @EngineerSignature ,FlueChecked = @FlueChecked ,VentilationChecked = @VentilationChecked ,BurnerPressureGasRate = @BurnerPressureGasRate ,GasSupplySoundnessCheck = @GasSupplySoundnessCheck ,ApplienceSafeForUse = @ApplienceSafeForUse ,WarningNoticeIssued = @WarningNoticeIssued ,TempHeatingIssued = @TempHeatingIssued   WHERE " +  primaryKeyName +  "=@PrimaryKey"+  primaryKeyName;
            // transactionDB may be null. When it is set, all the updates in the loop run inside
            // it.
            myCommand.Transaction = transactionDB;
            myCommand.CommandText = querystring;
            #endregion

            // A null connection throws before the try block, so nothing is opened or executed.
            if (connectionDB == null) throw new ArgumentException();
            // primaryKeyName is concatenated into the SQL text, so it is checked here before any
            // statement runs. It must also name one of the columns bound below, because its
            // parameter is looked up by name later in the loop.
            CheckFieldName(primaryKeyName);
            try
            {
                // One connection serves every item's update.
                myCommand.Connection = connectionDB;

                // Opened once before the loop and closed after it only when this call did the
                // opening.
                if (connectionDB.State != ConnectionState.Open) { connectionDB.Open() ; wasClosed = true; } else { wasClosed = false ;}
                // An empty list runs no statements. Each item is updated independently, so a
                // failure partway leaves earlier updates sent, subject to the caller's
                // transaction.
                foreach (Jobs dataObject in dataList) 
                { 
                    // Removes the previous item's parameters, including the extra key parameter
                    // added at the end of the loop body.
                    myCommand.Parameters.Clear();
                    
                    // Build the Parameters
                    
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // The SET parameters carry the same names and types as in the insert, so both
                    // statements read each property the same way.
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@ObjectID"; 
                    parameter.Value = dataObject.ObjectID;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@UserID"; 
                    parameter.Value = dataObject.UserID;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@Active"; 
                    parameter.Value = dataObject.Active;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@ObjectName"; 
                    parameter.Value = dataObject.ObjectName;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@JobReferenceNumber"; 
                    parameter.Value = dataObject.JobReferenceNumber;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@Call"; 
                    parameter.Value = dataObject.Call;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@Engineer"; 
                    parameter.Value = dataObject.Engineer;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int32;
                    parameter.ParameterName = "@JobStatus"; 
                    parameter.Value = dataObject.JobStatus;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@PredictedStartTime"; 
                    // An absent predicted start time overwrites the stored value with SQL NULL,
                    // because every column is rewritten on each update.
                    if (dataObject.PredictedStartTime.HasValue) parameter.Value = dataObject.PredictedStartTime; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@PredictedEndTime"; 
                    if (dataObject.PredictedEndTime.HasValue) parameter.Value = dataObject.PredictedEndTime; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int16;
                    parameter.ParameterName = "@AllocatedTime"; 
                    parameter.Value = dataObject.AllocatedTime;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@StartTime"; 
                    if (dataObject.StartTime.HasValue) parameter.Value = dataObject.StartTime; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@EndTime"; 
                    if (dataObject.EndTime.HasValue) parameter.Value = dataObject.EndTime; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int16;
                    parameter.ParameterName = "@SpendTime"; 
                    parameter.Value = dataObject.SpendTime;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int32;
                    parameter.ParameterName = "@JobTimeBand"; 
                    parameter.Value = dataObject.JobTimeBand;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@IsFirstCall"; 
                    parameter.Value = dataObject.IsFirstCall;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@IsLastCall"; 
                    parameter.Value = dataObject.IsLastCall;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@Notes"; 
                    parameter.Value = dataObject.Notes;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@OriginatedAt"; 
                    parameter.Value = dataObject.OriginatedAt;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.DateTime;
                    parameter.ParameterName = "@JobLoggedOn"; 
                    if (dataObject.JobLoggedOn.HasValue) parameter.Value = dataObject.JobLoggedOn; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@JoblLoggedBy"; 
                    parameter.Value = dataObject.JoblLoggedBy;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@FaultReported"; 
                    parameter.Value = dataObject.FaultReported;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@SpecialInstructions"; 
                    parameter.Value = dataObject.SpecialInstructions;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@WorkRequired"; 
                    parameter.Value = dataObject.WorkRequired;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@WorkCompleted"; 
                    parameter.Value = dataObject.WorkCompleted;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Int16;
                    parameter.ParameterName = "@IsSynced"; 
                    parameter.Value = dataObject.IsSynced;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@JobCompleted"; 
                    parameter.Value = dataObject.JobCompleted;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@EstimateAttached"; 
                    parameter.Value = dataObject.EstimateAttached;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@MaterialChecklist"; 
                    parameter.Value = dataObject.MaterialChecklist;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@CertificateNumber"; 
                    parameter.Value = dataObject.CertificateNumber;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@PartsUserd"; 
                    parameter.Value = dataObject.PartsUserd;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@UnusedPartsReturned"; 
                    parameter.Value = dataObject.UnusedPartsReturned;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Binary;
                    parameter.ParameterName = "@TenantSignature"; 
                    // A null signature writes SQL NULL over any stored signature, so a Jobs object
                    // loaded with a signature and then cleared in memory removes it from the row.
                    if (dataObject.TenantSignature != null) parameter.Value = dataObject.TenantSignature; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Binary;
                    parameter.ParameterName = "@EngineerSignature"; 
                    if (dataObject.EngineerSignature != null) parameter.Value = dataObject.EngineerSignature; else parameter.Value = DBNull.Value;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@FlueChecked"; 
                    parameter.Value = dataObject.FlueChecked;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@VentilationChecked"; 
                    parameter.Value = dataObject.VentilationChecked;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.String;
                    parameter.ParameterName = "@BurnerPressureGasRate"; 
                    parameter.Value = dataObject.BurnerPressureGasRate;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@GasSupplySoundnessCheck"; 
                    parameter.Value = dataObject.GasSupplySoundnessCheck;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@ApplienceSafeForUse"; 
                    parameter.Value = dataObject.ApplienceSafeForUse;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@WarningNoticeIssued"; 
                    parameter.Value = dataObject.WarningNoticeIssued;
                    myCommand.Parameters.Add(parameter); 
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    parameter.DbType = DbType.Boolean;
                    parameter.ParameterName = "@TempHeatingIssued"; 
                    parameter.Value = dataObject.TempHeatingIssued;
                    myCommand.Parameters.Add(parameter); 
               
                    
                    // The key parameter is built last because it copies a parameter that already
                    // exists among the SET values.
                    parameter = DALDBEngineClassFactory.getIDbDataParameter();
                    // For primaryKeyName "ObjectID", this finds the @ObjectID parameter added
                    // above and copies its DbType, String. The key parameter is therefore typed
                    // like the key column's own SET parameter.
                    parameter.DbType = ((IDbDataParameter)myCommand.Parameters["@" + primaryKeyName]).DbType;
                    // The name is "PrimaryKey" followed by the column name, for example
                    // PrimaryKeyObjectID. This lets it sit beside @ObjectID without reusing that
                    // name.
                    parameter.ParameterName = "PrimaryKey"+ primaryKeyName;
                    // The WHERE value is the object's current key property. If the key property
                    // was changed in memory, the update targets the row with the new key, not the
                    // one the object was loaded from. The key column is also rewritten with that
                    // same value.
                    parameter.Value = ((IDbDataParameter)myCommand.Parameters["@" + primaryKeyName]).Value;
                    // The WHERE parameter is added after all the SET parameters, as the last
                    // parameter of each statement.
                    myCommand.Parameters.Add(parameter);


                    // Every row whose key equals the value is updated. When none matches, nothing
                    // changes and no error is raised, because the affected-row count is discarded.
                    myCommand.ExecuteNonQuery();
                }

                // Closes the connection after the last update only when this call opened it.
                if (wasClosed) connectionDB.Close();
            }
            catch (Exception ) { throw; }
            finally
            {
                // Closes a connection this call opened if an update threw partway through the
                // list; the exception then continues to the caller.
                if (wasClosed && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                myCommand.Dispose();
                myCommand = null;
            }
        }
        
        /// <summary>
        /// This method convert an Object to a Byte Array
        /// </summary>
        /// <returns>Byte Array</returns>
        /// <param name="obj">object</param>
        public static byte[] ObjectToByteArray(Object obj)
        {
            // The stream grows as the serializer writes to it. It is closed in the finally block
            // on every path.
            MemoryStream memStream = new MemoryStream();
            // BinaryFormatter writes the whole object graph reachable from obj, so every
            // referenced type must be marked serializable.
            BinaryFormatter binFormatter = new BinaryFormatter();

            try
            {
                // A SerializationException, for example from a type in the graph that is not
                // serializable, is caught below and turned into a null return. Callers must
                // therefore check for null. Other exception types still propagate.
                binFormatter.Serialize(memStream, obj);
                // ToArray copies the written bytes into a new array of exactly that length, so the
                // result stays valid after the stream is closed in finally.
                return memStream.ToArray();
            }

            catch (SerializationException )	{ return null;	}
            finally { memStream.Close(); }
        }
    }
}
