/*
 * Moves Equipment records between a database table and memory, using only the provider-neutral
 * ADO.NET interfaces, whose concrete command, adapter and parameter objects come from
 * DALDBEngineClassFactory. Reads either return the raw DataSet or map each row into an Equipment
 * object collected in a new EquipmentDAL list. Writes take such a list and run one parameterised
 * INSERT or UPDATE per item on a single reused command. Every database method follows one
 * connection rule: it opens the caller's connection only if it was not already open, and closes
 * only what it opened, so a caller holding an open connection and transaction can chain several
 * calls. Column names supplied by callers are checked against a fixed list before they are spliced
 * into SQL.
 */
using System;
using System.Data;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
namespace CallCentreManager
{
    /// <summary>
    /// A bindable list of Equipment that also carries the static data-access methods; the
    /// object-loading methods return a fresh instance filled from the table, and the write methods
    /// take one as input.
    /// </summary>
    public class EquipmentDAL : System.ComponentModel.BindingList<Equipment>
    {

        #region CONSTRUCTOR(S)

        #endregion

        #region PROPERTIES

        public string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Column names of the Equipment table that callers may pass as text. The ByField, delete
        /// and update methods write a caller's column name straight into the SQL string, so
        /// CheckFieldName limits that text to these entries. The order is the same as the column
        /// order of the INSERT and UPDATE statements below.
        /// </summary>
        private static readonly string[] fieldNames = new string[] { "ObjectID", "UserID", "Active", "ObjectName", "EquipmentReferenceNumber", "SiteLocation", "EquipmentType", "EquipmentGCNo", "EquipmentMake", "EquipmentModel", "Servisable", "LastDateOfService", "NextDateOfService", "Notes", "SerialNumber" };

        /// <summary>
        /// Returns quietly on the first case-insensitive match and throws ArgumentException
        /// otherwise, including for null, which equals no entry. For example "objectid" passes,
        /// while "ObjectID;" or "Equipment.ObjectID" fails.
        /// </summary>
        private static void CheckFieldName(string fieldName)
        {
            foreach(string name in fieldNames)
            {
                if(string.Equals(name, fieldName, StringComparison.OrdinalIgnoreCase)) return;
            }
            throw new System.ArgumentException();
        }

        /// <summary>
        /// Deletes every row whose given column equals fieldValue, passed as a parameter, while the
        /// column name itself is written into the SQL. transactionDB is attached to the command so
        /// the delete can join a caller's transaction. The row count from ExecuteNonQuery is
        /// discarded, so deleting zero rows is not an error.
        /// </summary>
        public static void DeleteDataByFiled(IDbConnection connectionDB,IDbTransaction transactionDB, string filedName,string fieldValue)
        {
            IDbCommand delCmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter prm;	

            bool connectionStateChanged=false;
            // Built before validation; with filedName "SerialNumber" it reads "DELETE FROM
            // Equipment WHERE SerialNumber = @SerialNumber ". It is only executed after
            // CheckFieldName has passed.
            string sqlTxExec= string.Format("DELETE FROM Equipment WHERE {0} = @{1} ",filedName,filedName);
            // Both checks run before the try block, so on bad input no connection is opened and
            // the finally cleanup does not run.
            if(connectionDB == null) throw new System.ArgumentException();
            CheckFieldName(filedName);

            try
            {
                // Create the DeleteCommand.
                delCmd.Transaction = transactionDB;
                delCmd.Connection=connectionDB;
                delCmd.CommandText=sqlTxExec;

                prm = DALDBEngineClassFactory.getIDbDataParameter();
                prm.ParameterName = filedName;
                // fieldValue is always a string and no DbType is set, so the parameter's type is
                // whatever the provider chooses for a string value, whatever type the column has.
                prm.Value = fieldValue;
                delCmd.Parameters.Add(prm);

                // Remembers whether this call opened the connection, so that only a connection
                // opened here is closed again. A connection the caller already had open, for
                // instance one carrying transactionDB, stays open for the caller's next steps.
                if(connectionDB.State!=ConnectionState.Open) 
                {connectionStateChanged = true;
                    connectionDB.Open();
                }
                else
                {connectionStateChanged=false;}

                delCmd.ExecuteNonQuery();

                // Closes on the success path. The finally block repeats the check against State,
                // so a failure after Open still closes the connection, and no second close happens
                // because State is no longer Open.
                if(connectionStateChanged==true) connectionDB.Close();
            }
            catch(Exception)
            {

                throw;
            }
            finally
            {
                if(connectionStateChanged == true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                // The command is disposed whether the delete succeeded or threw.
                delCmd.Dispose();
                delCmd = null;
            }
        }

        /// <summary>
        /// Runs a SELECT filtered on one validated column and maps each returned row into a new
        /// Equipment, returning an empty list when nothing matches. For example ("SiteLocation",
        /// "Depot") returns one Equipment per row whose SiteLocation equals that text.
        /// </summary>
        public static EquipmentDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName,string fieldValue)
        {
            EquipmentDAL objectList=new EquipmentDAL();
            IDbCommand selCmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter da = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter prm;
            DataSet ds=new DataSet();

            bool connectionStateChanged=false;
            Equipment obj=null;
            string sqlTxSelect= string.Format("SELECT * FROM Equipment WHERE {0} = @{1} ",filedName,filedName);

            if(connectionDB == null) throw new System.ArgumentException();
            CheckFieldName(filedName);

            try
            {
                selCmd.Connection=connectionDB;
                selCmd.CommandText=sqlTxSelect;

                prm = DALDBEngineClassFactory.getIDbDataParameter();
                prm.ParameterName = filedName;
                prm.Value = fieldValue;
                selCmd.Parameters.Add(prm);

                da.SelectCommand = selCmd;

                if(connectionDB.State!=ConnectionState.Open) 
                {connectionStateChanged = true;
                    connectionDB.Open();
                }
                else
                {connectionStateChanged=false;}

                // Fill loads the result into the first table of ds. The connection is then closed
                // before the rows are read, because mapping works only on the in-memory copy.
                da.Fill(ds);

                if(connectionStateChanged==true) connectionDB.Close();

                // A query that matches nothing still gives a table with zero rows, so the loop
                // adds nothing and the list comes back empty.
                foreach(DataRow dr in ds.Tables[0].Rows)
                {
                    obj = new Equipment();
                    // Each column is copied only when it is not DBNull, so a null column leaves
                    // the property at whatever value a new Equipment starts with. Conversions use
                    // the current thread culture, which matters when a column comes back as text,
                    // such as a date string parsed into LastDateOfService.
                    if(!dr.IsNull("ObjectID")) obj.ObjectID =  Convert.ToString(dr["ObjectID"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("UserID")) obj.UserID =  Convert.ToString(dr["UserID"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("Active")) obj.Active =  Convert.ToBoolean(dr["Active"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("ObjectName")) obj.ObjectName =  Convert.ToString(dr["ObjectName"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("EquipmentReferenceNumber")) obj.EquipmentReferenceNumber =  Convert.ToString(dr["EquipmentReferenceNumber"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("SiteLocation")) obj.SiteLocation =  Convert.ToString(dr["SiteLocation"], Thread.CurrentThread.CurrentCulture);
                    // Convert.ToInt32 throws OverflowException for a stored value outside the
                    // Int32 range, and that aborts the whole load.
                    if(!dr.IsNull("EquipmentType")) obj.EquipmentType =  Convert.ToInt32(dr["EquipmentType"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("EquipmentGCNo")) obj.EquipmentGCNo =  Convert.ToString(dr["EquipmentGCNo"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("EquipmentMake")) obj.EquipmentMake =  Convert.ToString(dr["EquipmentMake"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("EquipmentModel")) obj.EquipmentModel =  Convert.ToString(dr["EquipmentModel"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("Servisable")) obj.Servisable =  Convert.ToBoolean(dr["Servisable"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("LastDateOfService")) obj.LastDateOfService =  Convert.ToDateTime(dr["LastDateOfService"],  Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("NextDateOfService")) obj.NextDateOfService =  Convert.ToDateTime(dr["NextDateOfService"],  Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("Notes")) obj.Notes =  Convert.ToString(dr["Notes"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("SerialNumber")) obj.SerialNumber =  Convert.ToString(dr["SerialNumber"], Thread.CurrentThread.CurrentCulture);
                    // Called only after every column has been copied, and before the object joins
                    // the list.
                    obj.AcceptChanges();
                    objectList.Add(obj);
                }
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                // Runs on success and on failure. ds can be disposed here because its rows have
                // already been turned into Equipment objects.
                if(connectionStateChanged == true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                ds.Dispose();
                ds=null;
                da=null;
                selCmd.Dispose();
                selCmd = null;
            }
            return objectList;
        }

        /// <summary>
        /// Runs the same validated query as LoadDataToObjectListByField but returns the filled
        /// DataSet unchanged. The caller owns that DataSet and must dispose it, which is why this
        /// finally block disposes only the command.
        /// </summary>
        public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB,string filedName,string fieldValue)
        {
            IDbCommand selCmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter da = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter prm;
            DataSet ds=new DataSet();

            bool connectionStateChanged=false;
            string sqlTxSelect= string.Format("SELECT * FROM Equipment WHERE {0} = @{1} ",filedName,filedName);

            if(connectionDB == null) throw new System.ArgumentException();
            CheckFieldName(filedName);

            try
            {
                selCmd.Connection=connectionDB;
                selCmd.CommandText=sqlTxSelect;

                prm = DALDBEngineClassFactory.getIDbDataParameter();
                prm.ParameterName = filedName;
                prm.Value = fieldValue;
                selCmd.Parameters.Add(prm);

                da.SelectCommand = selCmd;

                if(connectionDB.State!=ConnectionState.Open) 
                {connectionStateChanged = true;
                    connectionDB.Open();
                }
                else
                {connectionStateChanged=false;}

                da.Fill(ds);

                if(connectionStateChanged==true) connectionDB.Close();
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                if(connectionStateChanged == true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                da = null;
                selCmd.Dispose();
                selCmd = null;
            }
            return ds;
        }

        /// <summary>
        /// Loads every row of the table into Equipment objects with the same per-column mapping as
        /// LoadDataToObjectListByField. There is no filter, so no column name is checked.
        /// </summary>
        public static EquipmentDAL LoadDataToObjectListAll(IDbConnection connectionDB )
        {
            EquipmentDAL objectList=new EquipmentDAL();
            IDbCommand selCmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter da = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet ds=new DataSet();

            bool connectionStateChanged=false;
            Equipment obj=null;
            string sqlTxSelect= "SELECT * FROM Equipment ";

            if(connectionDB == null) throw new System.ArgumentException();

            try
            {
                selCmd.Connection=connectionDB;
                selCmd.CommandText=sqlTxSelect;
                da.SelectCommand = selCmd;

                if(connectionDB.State!=ConnectionState.Open) 
                {connectionStateChanged = true;
                    connectionDB.Open();
                }
                else
                {connectionStateChanged=false;}

                da.Fill(ds);

                if(connectionStateChanged==true) connectionDB.Close();

                // This mapping repeats the one in LoadDataToObjectListByField; a change to columns
                // or conversions has to be made in both.
                foreach(DataRow dr in ds.Tables[0].Rows)
                {
                    obj = new Equipment();
                    if(!dr.IsNull("ObjectID")) obj.ObjectID =  Convert.ToString(dr["ObjectID"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("UserID")) obj.UserID =  Convert.ToString(dr["UserID"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("Active")) obj.Active =  Convert.ToBoolean(dr["Active"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("ObjectName")) obj.ObjectName =  Convert.ToString(dr["ObjectName"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("EquipmentReferenceNumber")) obj.EquipmentReferenceNumber =  Convert.ToString(dr["EquipmentReferenceNumber"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("SiteLocation")) obj.SiteLocation =  Convert.ToString(dr["SiteLocation"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("EquipmentType")) obj.EquipmentType =  Convert.ToInt32(dr["EquipmentType"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("EquipmentGCNo")) obj.EquipmentGCNo =  Convert.ToString(dr["EquipmentGCNo"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("EquipmentMake")) obj.EquipmentMake =  Convert.ToString(dr["EquipmentMake"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("EquipmentModel")) obj.EquipmentModel =  Convert.ToString(dr["EquipmentModel"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("Servisable")) obj.Servisable =  Convert.ToBoolean(dr["Servisable"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("LastDateOfService")) obj.LastDateOfService =  Convert.ToDateTime(dr["LastDateOfService"],  Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("NextDateOfService")) obj.NextDateOfService =  Convert.ToDateTime(dr["NextDateOfService"],  Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("Notes")) obj.Notes =  Convert.ToString(dr["Notes"], Thread.CurrentThread.CurrentCulture);
                    if(!dr.IsNull("SerialNumber")) obj.SerialNumber =  Convert.ToString(dr["SerialNumber"], Thread.CurrentThread.CurrentCulture);
                    obj.AcceptChanges();
                    objectList.Add(obj);
                }
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                if(connectionStateChanged == true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                ds.Dispose();
                ds=null;
                da=null;
                selCmd.Dispose();
                selCmd = null;
            }
            return objectList;
        }

        /// <summary>
        /// Returns all rows as a DataSet that the caller must dispose; only the command is disposed
        /// here.
        /// </summary>
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
        {
            IDbCommand selCmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter da = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet ds=new DataSet();

            bool connectionStateChanged=false;
            string sqlTxSelect= "SELECT * FROM Equipment ";

            if(connectionDB == null) throw new System.ArgumentException();

            try
            {
                selCmd.Connection=connectionDB;
                selCmd.CommandText=sqlTxSelect;
                da.SelectCommand = selCmd;

                if(connectionDB.State!=ConnectionState.Open) 
                {connectionStateChanged = true;
                    connectionDB.Open();
                }
                else
                {connectionStateChanged=false;}

                da.Fill(ds);

                if(connectionStateChanged==true) connectionDB.Close();
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                if(connectionStateChanged == true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                da = null;
                selCmd.Dispose();
                selCmd = null;
            }
            return ds;
        }

        /// <summary>
        /// Inserts each Equipment in dataList as one row, running one INSERT per item on a single
        /// command in list order. Each statement runs as soon as its parameters are set, so if one
        /// fails the earlier rows have already been executed; whether they remain depends on the
        /// caller committing or rolling back transactionDB. An empty list executes nothing, but a
        /// closed connection is still opened and closed.
        /// </summary>
        public static void InsertToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB, EquipmentDAL dataList)
        {
            IDbCommand insCmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter prm;	

            bool connectionStateChanged=false;
            string sqlTxExec=string.Empty;

            // dataList is not checked here; a null list fails at the foreach after the connection
            // has been opened, and the finally block closes it again.
            if(connectionDB == null) throw new System.ArgumentException();
            try
            {
                // The column list and the @-placeholders follow the order of fieldNames. Each
                // placeholder must have a parameter of the same name added in the loop below.
                sqlTxExec="INSERT INTO Equipment "
                     + "( ObjectID , UserID , Active , ObjectName , EquipmentReferenceNumber , SiteLocation , EquipmentType , EquipmentGCNo , EquipmentMake , EquipmentModel , Servisable , LastDateOfService , NextDateOfService , Notes , SerialNumber ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @EquipmentReferenceNumber , @SiteLocation , @EquipmentType , @EquipmentGCNo , @EquipmentMake , @EquipmentModel , @Servisable , @LastDateOfService , @NextDateOfService , @Notes , @SerialNumber ) ";

                // Every row of one call runs under the same transactionDB, so a caller can commit
                // or roll back the whole batch at once.
                insCmd.Transaction = transactionDB;
                insCmd.CommandText=sqlTxExec;
                insCmd.Connection=connectionDB;

                if(connectionDB.State!=ConnectionState.Open) 
                {connectionStateChanged = true;
                    connectionDB.Open();
                }
                else
                {connectionStateChanged=false;}

                foreach(Equipment obj in dataList)
                {

                    // The command is reused across items, so the previous item's parameters are
                    // removed before the fresh set of fifteen is added.
                    insCmd.Parameters.Clear();

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@ObjectID";
                    prm.Value = obj.ObjectID;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@UserID";
                    prm.Value = obj.UserID;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.Boolean;
                    prm.ParameterName = "@Active";
                    prm.Value = obj.Active;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@ObjectName";
                    prm.Value = obj.ObjectName;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@EquipmentReferenceNumber";
                    prm.Value = obj.EquipmentReferenceNumber;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@SiteLocation";
                    prm.Value = obj.SiteLocation;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.Int32;
                    prm.ParameterName = "@EquipmentType";
                    prm.Value = obj.EquipmentType;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@EquipmentGCNo";
                    prm.Value = obj.EquipmentGCNo;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@EquipmentMake";
                    prm.Value = obj.EquipmentMake;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@EquipmentModel";
                    prm.Value = obj.EquipmentModel;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.Boolean;
                    prm.ParameterName = "@Servisable";
                    prm.Value = obj.Servisable;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.DateTime;
                    prm.ParameterName = "@LastDateOfService";
                    // A nullable date without a value is sent as DBNull, so the column is stored
                    // as SQL NULL rather than a default date.
                    if(!obj.LastDateOfService.HasValue) prm.Value = DBNull.Value;
                    else prm.Value = obj.LastDateOfService;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.DateTime;
                    prm.ParameterName = "@NextDateOfService";
                    if(!obj.NextDateOfService.HasValue) prm.Value = DBNull.Value;
                    else prm.Value = obj.NextDateOfService;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@Notes";
                    prm.Value = obj.Notes;
                    insCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@SerialNumber";
                    prm.Value = obj.SerialNumber;
                    insCmd.Parameters.Add(prm);

                    insCmd.ExecuteNonQuery();
                }

                if(connectionStateChanged==true) connectionDB.Close();
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                if(connectionStateChanged == true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                insCmd.Dispose();
                insCmd = null;
            }
        }

        public static void UpdateToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB, EquipmentDAL dataList, string primaryKeyName)
        {
            IDbCommand upCmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter prm;	

            bool connectionStateChanged=false;
            string sqlTxExec=string.Empty;

            if(connectionDB == null) throw new System.ArgumentException();
            CheckFieldName(primaryKeyName);

            try
            {
                // The key comparison gets its own parameter, PrimaryKey plus the column name,
                // separate from the SET parameter for the same column.
                sqlTxExec="UPDATE Equipment SET ObjectID = @ObjectID ,UserID = @UserID ,Active = @Active ,ObjectName = @ObjectName ,EquipmentReferenceNumber = @EquipmentReferenceNumber ,SiteLocation = @SiteLocation ,EquipmentType = @EquipmentType ,EquipmentGCNo = @EquipmentGCNo ,EquipmentMake = @EquipmentMake ,EquipmentModel = @EquipmentModel ,Servisable = @Servisable ,LastDateOfService = @LastDateOfService ,NextDateOfService = @NextDateOfService ,Notes = @Notes ,SerialNumber = @SerialNumber   WHERE "+primaryKeyName+"=@PrimaryKey"+primaryKeyName;

                upCmd.Transaction = transactionDB;
                upCmd.CommandText=sqlTxExec;
                upCmd.Connection=connectionDB;

                if(connectionDB.State!=ConnectionState.Open) 
                {connectionStateChanged = true;
                    connectionDB.Open();
                }
                else
                {connectionStateChanged=false;}

                // Items are updated one at a time in list order. An exception stops the loop and
                // leaves the earlier updates already executed.
                foreach(Equipment obj in dataList)
                {

                    upCmd.Parameters.Clear();

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@ObjectID";
                    prm.Value = obj.ObjectID;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@UserID";
                    prm.Value = obj.UserID;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.Boolean;
                    prm.ParameterName = "@Active";
                    prm.Value = obj.Active;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@ObjectName";
                    prm.Value = obj.ObjectName;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@EquipmentReferenceNumber";
                    prm.Value = obj.EquipmentReferenceNumber;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@SiteLocation";
                    prm.Value = obj.SiteLocation;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.Int32;
                    prm.ParameterName = "@EquipmentType";
                    prm.Value = obj.EquipmentType;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@EquipmentGCNo";
                    prm.Value = obj.EquipmentGCNo;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@EquipmentMake";
                    prm.Value = obj.EquipmentMake;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@EquipmentModel";
                    prm.Value = obj.EquipmentModel;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.Boolean;
                    prm.ParameterName = "@Servisable";
                    prm.Value = obj.Servisable;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.DateTime;
                    prm.ParameterName = "@LastDateOfService";
                    if(!obj.LastDateOfService.HasValue) prm.Value = DBNull.Value;
                    else prm.Value = obj.LastDateOfService;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.DateTime;
                    prm.ParameterName = "@NextDateOfService";
                    if(!obj.NextDateOfService.HasValue) prm.Value = DBNull.Value;
                    else prm.Value = obj.NextDateOfService;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@Notes";
                    prm.Value = obj.Notes;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    prm.DbType = DbType.String;
                    prm.ParameterName = "@SerialNumber";
                    prm.Value = obj.SerialNumber;
                    upCmd.Parameters.Add(prm);

                    prm = DALDBEngineClassFactory.getIDbDataParameter();
                    // Copies DbType and Value from the parameter added above for the key column,
                    // so the WHERE value always equals the SET value for that column. The lookup
                    // uses the @-prefixed name, so this block must stay after all the SET
                    // parameters have been added.
                    prm.DbType =((IDbDataParameter)upCmd.Parameters["@"+primaryKeyName]).DbType;
                    prm.ParameterName ="PrimaryKey" + primaryKeyName;
                    prm.Value = ((IDbDataParameter)upCmd.Parameters["@"+primaryKeyName]).Value;
                    upCmd.Parameters.Add(prm);

                    // The affected row count is not checked, so an item whose key matches no row
                    // changes nothing and raises no error.
                    upCmd.ExecuteNonQuery();
                }

                if(connectionStateChanged==true) connectionDB.Close();
            }
            catch(Exception)
            {
                throw;
            }
            finally
            {
                if(connectionStateChanged == true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
                upCmd.Dispose();
                upCmd = null;
            }
        }
            /// <summary>
            /// Serializes an object graph with BinaryFormatter and returns the bytes. It returns
            /// null when the formatter raises SerializationException, for example for a type not
            /// marked serializable; other exceptions propagate.
            /// </summary>
            public static byte[] ObjectToByteArray(object obj)
            {
                MemoryStream oMemoryStream = new MemoryStream();
		BinaryFormatter oBinaryFormatter=new BinaryFormatter();
                try
                {
                    oBinaryFormatter.Serialize(oMemoryStream,obj);
                    // ToArray copies the written bytes out before the finally block closes the
                    // stream.
                    return oMemoryStream.ToArray();
                }
                catch(System.Runtime.Serialization.SerializationException)
                {
                    return null;
                }
                finally
                {
                    oMemoryStream.Close();
                }
            }

        #endregion

    }
}
