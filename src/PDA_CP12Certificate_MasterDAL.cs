/*
 * Reads rows of the PDA_CP12Certificate_Master table and writes them back, using command, adapter
 * and parameter objects from DALDBEngineClassFactory. The read methods either map each row into a
 * PDA_CP12Certificate_Master item in a new list of this class, or return the filled DataSet
 * unchanged. Each read filters on one caller-named column or takes the whole table. The write
 * methods insert or update a whole list with one reused command that runs a statement per item,
 * and delete by one column value. Every data method opens the connection only if it arrived
 * closed, closes only what it opened, and disposes its command in a finally block. Every
 * caller-supplied column name goes through CheckFieldName before it becomes part of SQL text.
 */
using System;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Threading;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace CallCentreManager
{
    /// <summary>
    /// A binding list of certificate records that also carries static methods to read them from,
    /// and write them to, the PDA_CP12Certificate_Master table. All database objects come from
    /// DALDBEngineClassFactory.
    /// </summary>
    public class PDA_CP12Certificate_MasterDAL : System.ComponentModel.BindingList<PDA_CP12Certificate_Master>
    {

        #region "VERSION"
        /// <summary>
        /// A fixed string, the same for every instance.
        /// </summary>
        public string Version
        {
            // The getter builds nothing and reads no state. Every instance, empty or filled,
            // reports the same literal, so it says nothing about the rows in the list or about the
            // database schema.
            get
            {
                return "1.0.0.0";
            }
        }
        #endregion VERSION

        #region ObjectAndByte
        /// <summary>
        /// Serializes any object to bytes with BinaryFormatter. It returns null instead of throwing
        /// when the object cannot be serialized. The stream is closed in every case.
        /// </summary>
        public static byte[] ObjectToByteArray(Object obj)
        {
            // The MemoryStream grows as the formatter writes. Nothing else holds it, so closing it
            // in the finally block is the only cleanup it needs.
            MemoryStream ms = new MemoryStream();
            // A new formatter is created on every call, so no formatter state is shared between
            // calls or threads that serialize at the same time.
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                // The formatter walks the whole object graph reachable from obj. A type in that
                // graph that is not marked serializable raises SerializationException, which the
                // catch below turns into a null result.
                formatter.Serialize(ms, obj);

                // ToArray returns a new array holding only the bytes written, not the stream's
                // unused capacity. That array stays valid after the stream is closed in the
                // finally block.
                return ms.ToArray();
            }
            catch (SerializationException )
            {
                // A SerializationException gives null; other exceptions still propagate after the
                // stream is closed.
                return null;
            }
            finally
            {
                // This runs after the return value has been produced. The array returned on
                // success is a separate copy, so closing the stream here does not empty it.
                ms.Close();
            }
        }
        #endregion ObjectAndByte

        #region "CheckFieldName"
        /// <summary>
        /// Allows only plain column names to be placed in the SQL text
        /// </summary>
        private static void CheckFieldName(string filedName)
        {
            // A null or empty name is rejected first, so the loop below always has at least one
            // character to test. No message is attached; callers see a bare ArgumentException.
            if (string.IsNullOrEmpty(filedName)) throw new System.ArgumentException();
            // Each character must pass. One bad character throws at once, so "Job Name" fails on
            // its space and "dbo.Job" fails on its dot. "CP12CertificateSerialNumber" and
            // "x3AMPFuse" pass.
            foreach (char letter in filedName)
            {
                // char.IsLetterOrDigit accepts Unicode letters and digits too, not only ASCII.
                if (!char.IsLetterOrDigit(letter) && letter != '_') throw new System.ArgumentException();
            }
        }
        #endregion "CheckFieldName"

        #region DataAccessMethods

        #region "LoadDataToObjectListByField"
        /// <summary>
        /// LoadData to ReadDataDAL
        /// </summary>
        public static PDA_CP12Certificate_MasterDAL LoadDataToObjectListByField(
            IDbConnection connectionDB,
            string filedName,
            string fieldValue)
        {
            // The result type is this class itself, a BindingList, so a caller can bind it
            // directly to a control. The same list can later be handed to InsertToDataStore or
            // UpdateToDataStore.
            PDA_CP12Certificate_MasterDAL resultList = new PDA_CP12Certificate_MasterDAL();
            // The factory chooses the provider-specific command, adapter and parameter. Assigning
            // connectionDB to this command below works only when both come from the same provider.
            IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            // Only the adapter's SelectCommand is set. The adapter is used for a single Fill and
            // then dropped in the finally block without being disposed.
            IDbDataAdapter objDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parameterDB = null;
            // Fill adds its result table to this DataSet. The mapping loop reads its rows
            // directly, which is why it is disposed only in the finally block, after every row has
            // been copied into an item.
            DataSet resultData = new DataSet();
            // The flag stays false until this method itself has opened the connection. If Open
            // throws, the flag is still false, so the finally block never closes a connection the
            // caller handed in.
            bool needConnectionClose = false;
            // The field name is used twice, as the column and as the placeholder. For example,
            // "Job" gives "WHERE Job = @Job ". CheckFieldName below throws for a disallowed name
            // before the command is given any text or run.
            string sqlSelect = string.Format ("SELECT * FROM PDA_CP12Certificate_Master WHERE {0} = @{1} ", filedName, filedName);
            // A null connection is reported before the name check, so a call that has both a null
            // connection and a bad name throws for the connection. Nothing has been sent to the
            // database at either check.
            if (connectionDB == null) throw new System.ArgumentException();
            // Rejects anything but letters, digits and underscores, because the name becomes part
            // of the SQL text rather than a parameter.
            CheckFieldName(filedName);
            // Everything that touches the database is inside this try, so the finally block
            // disposes the command and releases an owned connection on both the success path and
            // the failure path.
            try
            {
                // No transaction is assigned to the reads. The SELECT runs on whatever session
                // state the caller's connection already carries.
                commandDB.Connection = connectionDB;
                commandDB.CommandText = sqlSelect;
                // The query has exactly one placeholder, so exactly one parameter is created from
                // the factory and attached.
                parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                // The name is set without "@". It must equal the placeholder text after "@" in the
                // query, so the column name and the parameter name always move together.
                parameterDB.ParameterName = filedName;
	            // The value is always passed as a string and no DbType is set, so the provider
	            // decides how to compare it with the column.
	            parameterDB.Value = fieldValue;
            	commandDB.Parameters.Add(parameterDB);
                // The adapter runs this command during Fill. Only the command is disposed later;
                // the adapter reference is simply cleared.
                objDataAdapter.SelectCommand = commandDB;

                // The connection is opened only if the caller passed it closed, and then only this
                // method closes it. A connection that arrives open is left open, so a caller can
                // run several calls on one session.
                if (connectionDB.State != ConnectionState.Open)
                {
                    // Opening can fail, for example on a bad connection string. The flag is then
                    // still false and the exception reaches the caller without a close attempt.
                    connectionDB.Open();
                    needConnectionClose = true;
                }
                else
                {
                    needConnectionClose = false;
                }
                // Fill executes the SELECT and copies every matching row into a new table. Because
                // the query is SELECT *, the column names come from the database table. The name
                // lookups in the loop below throw ArgumentException if any expected column is
                // missing or renamed.
                objDataAdapter.Fill(resultData);
                // The connection is released right after Fill, before the rows are mapped, since
                // the mapping reads only the filled DataSet. The finally block closes it only if
                // an exception came before this line.
                if (needConnectionClose) connectionDB.Close();

                // Fill puts the result of the single SELECT in the first table. No matching rows
                // gives an empty table and an empty list, not null.
                foreach (DataRow dataRow in resultData.Tables[0].Rows)
                {
                    // A new object is made for each row, so values never carry over from one row
                    // to the next. A NULL column leaves the property at the new object's starting
                    // value.
                    PDA_CP12Certificate_Master datainfo = new PDA_CP12Certificate_Master();
                    // Each column is read only when it is not DBNull. A null column leaves the
                    // property at whatever value the new object starts with.
                    if (!dataRow.IsNull("ObjectID"))
                    {
                        // Values are converted with the current thread's culture. The same culture
                        // is used for every conversion in the mapping.
                        datainfo.ObjectID = Convert.ToString(dataRow["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    // Convert.ToString of a value that is already a string returns it unchanged. A
                    // numeric column would come back as its digits, so 42 gives "42".
                    if (!dataRow.IsNull("UserID"))
                    {
                        datainfo.UserID = Convert.ToString(dataRow["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    // Convert.ToBoolean accepts bit and numeric columns, where any nonzero value
                    // is true, and the strings "True" and "False" in any letter case. Other text
                    // such as "Y" throws FormatException, and that stops the whole load.
                    if (!dataRow.IsNull("Active"))
                    {
                        datainfo.Active = Convert.ToBoolean(dataRow["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    // Text columns like this one are taken as they are, with no trimming. Trailing
                    // spaces from a fixed-width column therefore stay in the property.
                    if (!dataRow.IsNull("ObjectName"))
                    {
                        datainfo.ObjectName = Convert.ToString(dataRow["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    // Job is mapped like the other text columns. Its value is also a typical
                    // filter for LoadDataToObjectListByField, where the same column name is placed
                    // in the WHERE clause.
                    if (!dataRow.IsNull("Job"))
                    {
                        datainfo.Job = Convert.ToString(dataRow["Job"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("Engineer"))
                    {
                        datainfo.Engineer = Convert.ToString(dataRow["Engineer"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("EngineerRegNo"))
                    {
                        datainfo.EngineerRegNo = Convert.ToString(dataRow["EngineerRegNo"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("SiteLocation"))
                    {
                        datainfo.SiteLocation = Convert.ToString(dataRow["SiteLocation"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("ContactPerson"))
                    {
                        datainfo.ContactPerson = Convert.ToString(dataRow["ContactPerson"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("PostalAddress"))
                    {
                        datainfo.PostalAddress = Convert.ToString(dataRow["PostalAddress"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("MobilePhone"))
                    {
                        datainfo.MobilePhone = Convert.ToString(dataRow["MobilePhone"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("LandPhone"))
                    {
                        datainfo.LandPhone = Convert.ToString(dataRow["LandPhone"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("CP12CertificateSerialNumber"))
                    {
                        // The serial number is read as text whatever its column type. The writers
                        // send it back as DbType.String, so a read followed by an update keeps it
                        // as a string value.
                        datainfo.CP12CertificateSerialNumber = Convert.ToString(dataRow["CP12CertificateSerialNumber"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("CookerChain"))
                    {
                        // The check columns from here to EmergencyControllAccsessible are all
                        // Booleans. A NULL in any of them leaves that property at its starting
                        // value instead of setting false.
                        datainfo.CookerChain = Convert.ToBoolean(dataRow["CookerChain"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("EarthBonding"))
                    {
                        datainfo.EarthBonding = Convert.ToBoolean(dataRow["EarthBonding"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("x3AMPFuse"))
                    {
                        datainfo.x3AMPFuse = Convert.ToBoolean(dataRow["x3AMPFuse"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("LabelAffixed"))
                    {
                        datainfo.LabelAffixed = Convert.ToBoolean(dataRow["LabelAffixed"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("SomkeAlarm"))
                    {
                        datainfo.SomkeAlarm = Convert.ToBoolean(dataRow["SomkeAlarm"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("SomkeAlarmLocation"))
                    {
                        // SomkeAlarmLocation is mapped as a Boolean, like the alarm column before
                        // it. Its name is used exactly as written, because the same spelling
                        // appears in the SQL text of the insert and update.
                        datainfo.SomkeAlarmLocation = Convert.ToBoolean(dataRow["SomkeAlarmLocation"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("CO2Alarm"))
                    {
                        datainfo.CO2Alarm = Convert.ToBoolean(dataRow["CO2Alarm"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("GasInstallationPipeworkSatisfactoryVisualInspection"))
                    {
                        datainfo.GasInstallationPipeworkSatisfactoryVisualInspection = Convert.ToBoolean(dataRow["GasInstallationPipeworkSatisfactoryVisualInspection"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("EmergencyControllAccsessible"))
                    {
                        datainfo.EmergencyControllAccsessible = Convert.ToBoolean(dataRow["EmergencyControllAccsessible"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("SatisfactoryGasTightnessTest"))
                    {
                        // This column is read as a string, not as a Boolean like the check columns
                        // around it. The insert and update also send it as DbType.String, so all
                        // three stay consistent.
                        datainfo.SatisfactoryGasTightnessTest = Convert.ToString(dataRow["SatisfactoryGasTightnessTest"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("EngineerSignature"))
                    {
										  // The signature columns are cast straight to byte[]
										  // without conversion, so they must come back from the
										  // provider as binary data.
										  datainfo.EngineerSignature = (byte[])dataRow["EngineerSignature"];
                    }
                    if (!dataRow.IsNull("TenantSignature"))
                    {
										  // The same rule as EngineerSignature applies. A stored
										  // value that is not binary throws InvalidCastException
										  // on the cast, and the whole load stops.
										  datainfo.TenantSignature = (byte[])dataRow["TenantSignature"];
                    }
                    if (!dataRow.IsNull("EngineerName"))
                    {
                        // The names are plain text. The signature images above are separate binary
                        // columns and are not tied to these names by any code here.
                        datainfo.EngineerName = Convert.ToString(dataRow["EngineerName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("TenantName"))
                    {
                        datainfo.TenantName = Convert.ToString(dataRow["TenantName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("DateOfIssue"))
                    {
                        // A non-null DateOfIssue is converted to DateTime; a null one is skipped,
                        // as for the other columns.
                        datainfo.DateOfIssue = Convert.ToDateTime(dataRow["DateOfIssue"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("NumberOfAppliancesTested"))
                    {
                        // Convert.ToInt32 accepts any numeric column type. A value outside the
                        // Int32 range throws OverflowException. A decimal is rounded to the
                        // nearest even integer, so 2.5 gives 2 and 3.5 gives 4.
                        datainfo.NumberOfAppliancesTested = Convert.ToInt32(dataRow["NumberOfAppliancesTested"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("CertUploaded"))
                    {
                        // CertUploaded follows the same Boolean conversion rule as the check
                        // columns. A NULL leaves it at its starting value.
                        datainfo.CertUploaded = Convert.ToBoolean(dataRow["CertUploaded"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    // Marks the freshly loaded object as unchanged, so that items read from the
                    // store do not look edited to code that tracks changes.
                    datainfo.AcceptChanges();
                	// Items are added in the order the rows came back. No ORDER BY is given, so
                	// that order is not fixed.
                	resultList.Add(datainfo);
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged, keeping its stack trace. The finally block
                // still closes the connection and disposes the command.
                throw;
            }
            finally
            {
                if (needConnectionClose && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                // The DataSet can be disposed here because every value has already been copied
                // into the list items.
                resultData.Dispose();
                resultData = null;
                // Clearing the reference is all that happens to the adapter. The command it held
                // is disposed on the next lines.
                objDataAdapter = null;
                // Disposing the command does not close the connection. The connection's lifetime
                // stays with the caller, or with the needConnectionClose logic above when this
                // method opened it.
                commandDB.Dispose();
                commandDB = null;
            }
            // The list is a new instance on every call. An exception thrown during mapping means
            // no list is returned at all.
            return resultList;
        }
        #endregion "LoadDataToObjectListByField"

        #region "LoadDataToDataSetByField"
        /// <summary>
        /// LoadData to DataSet
        /// </summary>
        public static DataSet LoadDataToDataSetByField(
            IDbConnection connectionDB,
            string filedName,
            string fieldValue)
        {
            // The query, parameter, validation and connection handling are the same as in
            // LoadDataToObjectListByField. The only difference is that the filled DataSet is
            // returned instead of being mapped into objects.
            IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter objDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parameterDB = null;
            DataSet resultData = new DataSet();
            bool needConnectionClose = false;
            // For example, filedName "UserID" gives "SELECT * FROM PDA_CP12Certificate_Master
            // WHERE UserID = @UserID ". The text is built before validation but is never run for a
            // name that CheckFieldName rejects.
            string sqlSelect = string.Format ("SELECT * FROM PDA_CP12Certificate_Master WHERE {0} = @{1} ", filedName, filedName);
            // A null connection throws before the name is checked and before the command is used.
            if (connectionDB == null) throw new System.ArgumentException();
            // A null, empty or non-alphanumeric name throws ArgumentException here, before the
            // try, so the connection is never opened for a rejected name.
            CheckFieldName(filedName);
            try
            {
                commandDB.Connection = connectionDB;
                commandDB.CommandText = sqlSelect;
                parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                // The name is given without "@", matching the text after "@" in the placeholder.
                // The value stays an untyped string, as in the list version.
                parameterDB.ParameterName = filedName;
	            parameterDB.Value = fieldValue;
            	commandDB.Parameters.Add(parameterDB);
                objDataAdapter.SelectCommand = commandDB;

                // The flag records whether this method owns the open connection. It is read twice:
                // by the close right after Fill and by the finally block.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    needConnectionClose = true;
                }
                else
                {
                    needConnectionClose = false;
                }
                // The DataSet is not disposed here; it is returned, and the caller owns it.
                objDataAdapter.Fill(resultData);
                // The connection is closed right after Fill. The returned DataSet is disconnected
                // and needs no open connection for the caller to read it.
                if (needConnectionClose) connectionDB.Close();
            }
            catch (Exception)
            {
                // Because the exception is rethrown, a failed Fill returns no DataSet at all, not
                // even a partly filled one.
                throw;
            }
            finally
            {
                if (needConnectionClose && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                objDataAdapter = null;
                // The command can be disposed while the DataSet lives on, because Fill has already
                // copied every row into it.
                commandDB.Dispose();
                commandDB = null;
            }
            // Holds one table with the matching rows, or with no rows if nothing matched.
            return resultData;
        }
        #endregion "LoadDataToDataSetByField"

        #region "LoadDataToObjectListAll"
        /// <summary>
        /// LoadData to ReadDataDAL
        /// </summary>
        public static PDA_CP12Certificate_MasterDAL LoadDataToObjectListAll(IDbConnection connectionDB)
        {
            // This is the unfiltered form of LoadDataToObjectListByField. Every row in the table
            // becomes one item, and the mapping and cleanup follow the same steps.
            PDA_CP12Certificate_MasterDAL resultList = new PDA_CP12Certificate_MasterDAL();
            IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter objDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet resultData = new DataSet();
            bool needConnectionClose = false;
            // No user text reaches this query, so no name check is needed.
            string sqlSelect = "SELECT * FROM PDA_CP12Certificate_Master ";
            // Only the connection is validated, because the query takes no caller text.
            if (connectionDB == null) throw new System.ArgumentException();
            try
            {
                commandDB.Connection = connectionDB;
                commandDB.CommandText = sqlSelect;
                // The adapter gets the command without any parameters, since the SELECT has no
                // placeholder.
                objDataAdapter.SelectCommand = commandDB;

                // The same ownership rule as in every other method applies: the connection is
                // opened here only if the caller passed it closed.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    needConnectionClose = true;
                }
                else
                {
                    needConnectionClose = false;
                }
                // The whole table is loaded into memory before any item is built.
                objDataAdapter.Fill(resultData);
                // Closing before the mapping loop frees the connection while a large table is
                // still being converted into items.
                if (needConnectionClose) connectionDB.Close();

                // Each row is mapped with exactly the same column rules as in
                // LoadDataToObjectListByField. A change to one mapping must be copied to the
                // other, or the two loads will build different objects from the same row.
                foreach (DataRow dataRow in resultData.Tables[0].Rows)
                {
                    // As in the by-field load, a fresh object per row means a NULL column keeps
                    // the object's starting value and never picks up the previous row's value.
                    PDA_CP12Certificate_Master datainfo = new PDA_CP12Certificate_Master();
                    if (!dataRow.IsNull("ObjectID"))
                    {
                        datainfo.ObjectID = Convert.ToString(dataRow["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("UserID"))
                    {
                        datainfo.UserID = Convert.ToString(dataRow["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("Active"))
                    {
                        // Bit or numeric columns convert with nonzero as true. Text other than
                        // "True" or "False" throws FormatException and aborts the whole list.
                        datainfo.Active = Convert.ToBoolean(dataRow["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("ObjectName"))
                    {
                        datainfo.ObjectName = Convert.ToString(dataRow["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("Job"))
                    {
                        datainfo.Job = Convert.ToString(dataRow["Job"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("Engineer"))
                    {
                        datainfo.Engineer = Convert.ToString(dataRow["Engineer"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("EngineerRegNo"))
                    {
                        datainfo.EngineerRegNo = Convert.ToString(dataRow["EngineerRegNo"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("SiteLocation"))
                    {
                        datainfo.SiteLocation = Convert.ToString(dataRow["SiteLocation"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("ContactPerson"))
                    {
                        datainfo.ContactPerson = Convert.ToString(dataRow["ContactPerson"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("PostalAddress"))
                    {
                        datainfo.PostalAddress = Convert.ToString(dataRow["PostalAddress"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("MobilePhone"))
                    {
                        datainfo.MobilePhone = Convert.ToString(dataRow["MobilePhone"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("LandPhone"))
                    {
                        datainfo.LandPhone = Convert.ToString(dataRow["LandPhone"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("CP12CertificateSerialNumber"))
                    {
                        // The serial number is converted to a string here too, so both list loads
                        // give the same text for the same stored value.
                        datainfo.CP12CertificateSerialNumber = Convert.ToString(dataRow["CP12CertificateSerialNumber"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("CookerChain"))
                    {
                        datainfo.CookerChain = Convert.ToBoolean(dataRow["CookerChain"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("EarthBonding"))
                    {
                        datainfo.EarthBonding = Convert.ToBoolean(dataRow["EarthBonding"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("x3AMPFuse"))
                    {
                        datainfo.x3AMPFuse = Convert.ToBoolean(dataRow["x3AMPFuse"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("LabelAffixed"))
                    {
                        datainfo.LabelAffixed = Convert.ToBoolean(dataRow["LabelAffixed"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("SomkeAlarm"))
                    {
                        datainfo.SomkeAlarm = Convert.ToBoolean(dataRow["SomkeAlarm"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("SomkeAlarmLocation"))
                    {
                        datainfo.SomkeAlarmLocation = Convert.ToBoolean(dataRow["SomkeAlarmLocation"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("CO2Alarm"))
                    {
                        datainfo.CO2Alarm = Convert.ToBoolean(dataRow["CO2Alarm"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("GasInstallationPipeworkSatisfactoryVisualInspection"))
                    {
                        datainfo.GasInstallationPipeworkSatisfactoryVisualInspection = Convert.ToBoolean(dataRow["GasInstallationPipeworkSatisfactoryVisualInspection"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("EmergencyControllAccsessible"))
                    {
                        datainfo.EmergencyControllAccsessible = Convert.ToBoolean(dataRow["EmergencyControllAccsessible"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("SatisfactoryGasTightnessTest"))
                    {
                        // This is read as a string in this load as well, matching the String
                        // parameter type the writers use for it.
                        datainfo.SatisfactoryGasTightnessTest = Convert.ToString(dataRow["SatisfactoryGasTightnessTest"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("EngineerSignature"))
                    {
										  // The cast does not copy the array. The item holds the
										  // same byte array that the DataRow returned.
										  datainfo.EngineerSignature = (byte[])dataRow["EngineerSignature"];
                    }
                    if (!dataRow.IsNull("TenantSignature"))
                    {
										  datainfo.TenantSignature = (byte[])dataRow["TenantSignature"];
                    }
                    if (!dataRow.IsNull("EngineerName"))
                    {
                        datainfo.EngineerName = Convert.ToString(dataRow["EngineerName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("TenantName"))
                    {
                        datainfo.TenantName = Convert.ToString(dataRow["TenantName"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("DateOfIssue"))
                    {
                        // Convert.ToDateTime passes a DateTime column through unchanged. Only a
                        // text column is parsed, and then the thread's current culture decides
                        // whether the day or the month comes first.
                        datainfo.DateOfIssue = Convert.ToDateTime(dataRow["DateOfIssue"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("NumberOfAppliancesTested"))
                    {
                        // A decimal or out-of-range value behaves as in the by-field load: it is
                        // rounded to even or throws OverflowException.
                        datainfo.NumberOfAppliancesTested = Convert.ToInt32(dataRow["NumberOfAppliancesTested"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    if (!dataRow.IsNull("CertUploaded"))
                    {
                        datainfo.CertUploaded = Convert.ToBoolean(dataRow["CertUploaded"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                    // Loaded items start out unchanged, as in the by-field load.
                    datainfo.AcceptChanges();
                	// BindingList raises a ListChanged event on each Add. The list is new and has
                	// no subscribers yet, so nothing reacts to these events.
                	resultList.Add(datainfo);
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (needConnectionClose && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                // The DataSet is disposed only after the loop, because the mapping reads rows
                // straight from it.
                resultData.Dispose();
                resultData = null;
                objDataAdapter = null;
                commandDB.Dispose();
                commandDB = null;
            }
            // The list is returned only if every row mapped without error. A conversion failure on
            // any row throws, and no partial list comes back.
            return resultList;
        }
        #endregion "LoadDataToObjectListAll"

        #region "LoadDataToDataSetAll"
        /// <summary>
        /// LoadData to DataSet
        /// </summary>
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
        {
            // This is the unfiltered form of LoadDataToDataSetByField. It has the same ownership
            // and cleanup rules but adds no parameter.
            IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter objDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet resultData = new DataSet();
            bool needConnectionClose = false;
            // The query selects every column of every row with no ORDER BY, so the row order in
            // the returned table is whatever the provider produces.
            string sqlSelect = "SELECT * FROM PDA_CP12Certificate_Master ";
            if (connectionDB == null) throw new System.ArgumentException();
            try
            {
                commandDB.Connection = connectionDB;
                commandDB.CommandText = sqlSelect;
                objDataAdapter.SelectCommand = commandDB;

                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    needConnectionClose = true;
                }
                else
                {
                    needConnectionClose = false;
                }
                // Fill returns only once all rows are in memory, so the size of the table decides
                // how much memory this call uses. The DataSet is not disposed here, because it is
                // the return value.
                objDataAdapter.Fill(resultData);
                if (needConnectionClose) connectionDB.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (needConnectionClose && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                objDataAdapter = null;
                commandDB.Dispose();
                commandDB = null;
            }
            // Table 0 of the result holds the rows as they were at the moment of the read. It is
            // not updated when the database changes later.
            return resultData;
        }
        #endregion "LoadDataToDataSetAll"

        #region "InsertToDataStore"
        /// <summary>
        /// Inserts each item of dataList with its own INSERT on one reused command. The transaction
        /// is attached as given, so the statements run inside it only when the caller supplies one
        /// that belongs to this connection.
        /// </summary>
        public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, PDA_CP12Certificate_MasterDAL dataList)
        {
            //Create new instance object
            IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            // This variable is reassigned for every column of every item. Each parameter object,
            // once added to the collection, is owned by the command until the next Clear.
            IDbDataParameter parameterDB = null;
            bool needConnectionClose = false;
            string databaseInsert = string.Empty;
            // dataList itself is not checked. A null list throws NullReferenceException at the
            // foreach after the connection has been opened, and the finally block then closes it
            // again.
            if (connectionDB == null) throw new System.ArgumentException();
            try
            {
                // The column list, the VALUES list and the parameters added below must stay in
                // step. A column added to one list needs a matching parameter for every item.
                databaseInsert = "INSERT INTO PDA_CP12Certificate_Master ( ObjectID , UserID , Active , ObjectName , Job , Engineer , EngineerRegNo , SiteLocation , ContactPerson , PostalAddress , MobilePhone , LandPhone , CP12CertificateSerialNumber , CookerChain , EarthBonding , x3AMPFuse , LabelAffixed , SomkeAlarm , SomkeAlarmLocation , CO2Alarm , GasInstallationPipeworkSatisfactoryVisualInspection , EmergencyControllAccsessible , SatisfactoryGasTightnessTest , EngineerSignature , TenantSignature , EngineerName , TenantName , DateOfIssue , NumberOfAppliancesTested , CertUploaded ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @Job , @Engineer , @EngineerRegNo , @SiteLocation , @ContactPerson , @PostalAddress , @MobilePhone , @LandPhone , @CP12CertificateSerialNumber , @CookerChain , @EarthBonding , @x3AMPFuse , @LabelAffixed , @SomkeAlarm , @SomkeAlarmLocation , @CO2Alarm , @GasInstallationPipeworkSatisfactoryVisualInspection , @EmergencyControllAccsessible , @SatisfactoryGasTightnessTest , @EngineerSignature , @TenantSignature , @EngineerName , @TenantName , @DateOfIssue , @NumberOfAppliancesTested , @CertUploaded ) ";
                // A transaction can only be begun on an open connection. When the caller passes
                // one, the connection is therefore already open and the Open below is skipped.
                commandDB.Transaction = transactionDB;
                commandDB.CommandText = databaseInsert;
                commandDB.Connection = connectionDB;

                // A connection opened here is also closed here, so each call on a closed
                // connection opens and closes it once for the whole list, not once per item.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    needConnectionClose = true;
                }
                else
                {
                    needConnectionClose = false;
                }
                // Items are written in list order, with one round trip to the database per item.
                foreach (PDA_CP12Certificate_Master dataInfo in dataList)
                {
                	// The parameter collection is cleared for every item. Otherwise a second item
                	// would add the same names again.
                	commandDB.Parameters.Clear();
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    // These names carry the "@" prefix, unlike the by-field methods. Each one must
                    // match its placeholder in databaseInsert exactly, or the provider reports a
                    // missing parameter when the statement runs.
                    parameterDB.ParameterName = "@ObjectID";
                    parameterDB.Value = dataInfo.ObjectID;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@UserID";
                    parameterDB.Value = dataInfo.UserID;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    // Boolean properties are passed straight through with DbType.Boolean. There is
                    // no DBNull case for them, so a Boolean column is always written with a value.
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@Active";
                    parameterDB.Value = dataInfo.Active;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@ObjectName";
                    parameterDB.Value = dataInfo.ObjectName;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@Job";
                    parameterDB.Value = dataInfo.Job;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@Engineer";
                    parameterDB.Value = dataInfo.Engineer;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@EngineerRegNo";
                    parameterDB.Value = dataInfo.EngineerRegNo;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@SiteLocation";
                    parameterDB.Value = dataInfo.SiteLocation;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@ContactPerson";
                    parameterDB.Value = dataInfo.ContactPerson;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@PostalAddress";
                    parameterDB.Value = dataInfo.PostalAddress;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@MobilePhone";
                    parameterDB.Value = dataInfo.MobilePhone;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@LandPhone";
                    parameterDB.Value = dataInfo.LandPhone;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    // The serial number is written as DbType.String, the same type the loads
                    // convert it to.
                    parameterDB.ParameterName = "@CP12CertificateSerialNumber";
                    parameterDB.Value = dataInfo.CP12CertificateSerialNumber;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@CookerChain";
                    parameterDB.Value = dataInfo.CookerChain;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@EarthBonding";
                    parameterDB.Value = dataInfo.EarthBonding;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@x3AMPFuse";
                    parameterDB.Value = dataInfo.x3AMPFuse;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@LabelAffixed";
                    parameterDB.Value = dataInfo.LabelAffixed;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@SomkeAlarm";
                    parameterDB.Value = dataInfo.SomkeAlarm;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@SomkeAlarmLocation";
                    parameterDB.Value = dataInfo.SomkeAlarmLocation;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@CO2Alarm";
                    parameterDB.Value = dataInfo.CO2Alarm;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@GasInstallationPipeworkSatisfactoryVisualInspection";
                    parameterDB.Value = dataInfo.GasInstallationPipeworkSatisfactoryVisualInspection;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@EmergencyControllAccsessible";
                    parameterDB.Value = dataInfo.EmergencyControllAccsessible;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    // This is sent as a String, matching how both loads read the column with
                    // Convert.ToString.
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@SatisfactoryGasTightnessTest";
                    parameterDB.Value = dataInfo.SatisfactoryGasTightnessTest;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    // The signature is sent as binary. The array is passed as it is, with no size
                    // check in this method.
                    parameterDB.DbType = DbType.Binary;
                    parameterDB.ParameterName = "@EngineerSignature";
                    // A null signature is sent as DBNull so that the column is stored as null.
                    // Only the two signatures and DateOfIssue get this conversion.
                    if (dataInfo.EngineerSignature == null)
                    {
                        parameterDB.Value = DBNull.Value;
                    }
                    else
                    {
                        parameterDB.Value = dataInfo.EngineerSignature;
                    }
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Binary;
                    parameterDB.ParameterName = "@TenantSignature";
                    // The same DBNull rule as for EngineerSignature applies, so an item with no
                    // tenant signature is stored as NULL.
                    if (dataInfo.TenantSignature == null)
                    {
                        parameterDB.Value = DBNull.Value;
                    }
                    else
                    {
                        parameterDB.Value = dataInfo.TenantSignature;
                    }
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@EngineerName";
                    parameterDB.Value = dataInfo.EngineerName;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@TenantName";
                    parameterDB.Value = dataInfo.TenantName;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@DateOfIssue";
                    // DateOfIssue is nullable; an unset date is stored as null rather than a
                    // default date.
                    if (!dataInfo.DateOfIssue.HasValue)
                    {
                        parameterDB.Value = DBNull.Value;
                    }
                    else
                    {
                        // Assigning the nullable boxes its inner DateTime, so the provider
                        // receives a plain DateTime value.
                        parameterDB.Value = dataInfo.DateOfIssue;
                    }
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int16;
                    parameterDB.ParameterName = "@NumberOfAppliancesTested";
                    parameterDB.Value = dataInfo.NumberOfAppliancesTested;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@CertUploaded";
                    // This is the last of the thirty parameters, in the same order as the column
                    // list. The names, not the order, tie each parameter to its placeholder.
                    parameterDB.Value = dataInfo.CertUploaded;
                    commandDB.Parameters.Add(parameterDB);
								
                	// Each item is inserted as soon as its parameters are ready. If a later item
                	// fails, the earlier ones stay inserted unless the transaction is rolled back.
                	commandDB.ExecuteNonQuery();
                }
                // With an empty list, no statement runs.
                if (needConnectionClose) connectionDB.Close();
            }
            catch (Exception)
            {
                // No rollback is attempted here. A transaction passed in by the caller is left for
                // the caller to commit or roll back.
                throw;
            }
            finally
            {
                // Closes only a connection this method opened, and only if an exception left it
                // open.
                if (needConnectionClose && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                // Disposing the command does not end the caller's transaction or close the
                // caller's connection.
                commandDB.Dispose();
                commandDB = null;
            }
        }
        #endregion "InsertToDataStore"

        #region "UpdateToDataStore"
        /// <summary>
        /// Updates each item in dataList with a separate statement on one reused command. The WHERE
        /// clause matches on primaryKeyName. An item whose key matches no row changes nothing and
        /// raises no error; a key shared by several rows updates them all.
        /// </summary>
        public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, PDA_CP12Certificate_MasterDAL dataList, string primaryKeyName)
        {
            //Create new instance object
            IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameterDB = null;
            bool needConnectionClose = false;
            string databaseUpdate = string.Empty;
            // The connection is checked before the key name, so a null connection throws first
            // even when the key name is also invalid.
            if (connectionDB == null) throw new System.ArgumentException();
            // The key name is joined straight into the SQL text below. It is checked before the
            // command is built, so an invalid name throws ArgumentException and nothing is sent.
            CheckFieldName(primaryKeyName);
            try
            {
                // The SET list includes every column, the key column among them. Each matched row
                // is overwritten with all thirty values from the object, not only the ones that
                // changed.
                databaseUpdate = "UPDATE PDA_CP12Certificate_Master SET ObjectID = @ObjectID ,UserID = @UserID ,Active = @Active ,ObjectName = @ObjectName ,Job = @Job ,Engineer = @Engineer ,EngineerRegNo = @EngineerRegNo ,SiteLocation = @SiteLocation ,ContactPerson = @ContactPerson ,PostalAddress = @PostalAddress ,MobilePhone = @MobilePhone ,LandPhone = @LandPhone ,CP12CertificateSerialNumber = @CP12CertificateSerialNumber ,CookerChain = @CookerChain ,EarthBonding = @EarthBonding ,x3AMPFuse = @x3AMPFuse ,LabelAffixed = @LabelAffixed ,SomkeAlarm = @SomkeAlarm ,SomkeAlarmLocation = @SomkeAlarmLocation ,CO2Alarm = @CO2Alarm ,GasInstallationPipeworkSatisfactoryVisualInspection = @GasInstallationPipeworkSatisfactoryVisualInspection ,EmergencyControllAccsessible = @EmergencyControllAccsessible ,SatisfactoryGasTightnessTest = @SatisfactoryGasTightnessTest ,EngineerSignature = @EngineerSignature ,TenantSignature = @TenantSignature ,EngineerName = @EngineerName ,TenantName = @TenantName ,DateOfIssue = @DateOfIssue ,NumberOfAppliancesTested = @NumberOfAppliancesTested ,CertUploaded = @CertUploaded "
	            + "  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
                // One command object is reused for the whole loop, so this single assignment puts
                // every item's UPDATE into the same caller-supplied transaction.
                commandDB.Transaction = transactionDB;
                commandDB.CommandText = databaseUpdate;
                // The connection is set once, for the same reason: the command is reused for every
                // item.
                commandDB.Connection = connectionDB;

                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    needConnectionClose = true;
                }
                else
                {
                    needConnectionClose = false;
                }
                // No change state is read from the items. Every item in the list is written,
                // whether or not it was edited after loading.
                foreach (PDA_CP12Certificate_Master dataInfo in dataList)
                {
                	// Parameters are rebuilt for every item. Without the Clear, the names would
                	// repeat and the key lookup below would not read this item's value.
                	commandDB.Parameters.Clear();
								
                    // The thirty column parameters are built exactly as in InsertToDataStore. The
                    // two blocks must be changed together to keep the types and the DBNull rules
                    // the same.
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@ObjectID";
                    parameterDB.Value = dataInfo.ObjectID;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@UserID";
                    parameterDB.Value = dataInfo.UserID;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@Active";
                    parameterDB.Value = dataInfo.Active;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@ObjectName";
                    parameterDB.Value = dataInfo.ObjectName;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@Job";
                    parameterDB.Value = dataInfo.Job;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@Engineer";
                    parameterDB.Value = dataInfo.Engineer;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@EngineerRegNo";
                    parameterDB.Value = dataInfo.EngineerRegNo;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@SiteLocation";
                    parameterDB.Value = dataInfo.SiteLocation;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@ContactPerson";
                    parameterDB.Value = dataInfo.ContactPerson;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@PostalAddress";
                    parameterDB.Value = dataInfo.PostalAddress;
                    commandDB.Parameters.Add(parameterDB);
								
                    // Text parameters are typed DbType.String, as in the insert.
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@MobilePhone";
                    parameterDB.Value = dataInfo.MobilePhone;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@LandPhone";
                    parameterDB.Value = dataInfo.LandPhone;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@CP12CertificateSerialNumber";
                    parameterDB.Value = dataInfo.CP12CertificateSerialNumber;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@CookerChain";
                    parameterDB.Value = dataInfo.CookerChain;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@EarthBonding";
                    parameterDB.Value = dataInfo.EarthBonding;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@x3AMPFuse";
                    parameterDB.Value = dataInfo.x3AMPFuse;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@LabelAffixed";
                    parameterDB.Value = dataInfo.LabelAffixed;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@SomkeAlarm";
                    parameterDB.Value = dataInfo.SomkeAlarm;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@SomkeAlarmLocation";
                    parameterDB.Value = dataInfo.SomkeAlarmLocation;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@CO2Alarm";
                    parameterDB.Value = dataInfo.CO2Alarm;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@GasInstallationPipeworkSatisfactoryVisualInspection";
                    parameterDB.Value = dataInfo.GasInstallationPipeworkSatisfactoryVisualInspection;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@EmergencyControllAccsessible";
                    parameterDB.Value = dataInfo.EmergencyControllAccsessible;
                    commandDB.Parameters.Add(parameterDB);
								
                    // This is text, consistent with the insert and both loads.
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@SatisfactoryGasTightnessTest";
                    parameterDB.Value = dataInfo.SatisfactoryGasTightnessTest;
                    commandDB.Parameters.Add(parameterDB);
								
                    // A null array becomes DBNull, as in the insert. Because every column is in
                    // the SET list, updating an item with no signature clears a signature that is
                    // already stored.
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Binary;
                    parameterDB.ParameterName = "@EngineerSignature";
                    if (dataInfo.EngineerSignature == null)
                    {
                        parameterDB.Value = DBNull.Value;
                    }
                    else
                    {
                        parameterDB.Value = dataInfo.EngineerSignature;
                    }
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Binary;
                    parameterDB.ParameterName = "@TenantSignature";
                    if (dataInfo.TenantSignature == null)
                    {
                        parameterDB.Value = DBNull.Value;
                    }
                    else
                    {
                        parameterDB.Value = dataInfo.TenantSignature;
                    }
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@EngineerName";
                    parameterDB.Value = dataInfo.EngineerName;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@TenantName";
                    parameterDB.Value = dataInfo.TenantName;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@DateOfIssue";
                    // A null date also clears DateOfIssue in the matched row instead of keeping
                    // the stored value, because the SET list covers every column.
                    if (!dataInfo.DateOfIssue.HasValue)
                    {
                        parameterDB.Value = DBNull.Value;
                    }
                    else
                    {
                        parameterDB.Value = dataInfo.DateOfIssue;
                    }
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int16;
                    parameterDB.ParameterName = "@NumberOfAppliancesTested";
                    parameterDB.Value = dataInfo.NumberOfAppliancesTested;
                    commandDB.Parameters.Add(parameterDB);
								
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@CertUploaded";
                    parameterDB.Value = dataInfo.CertUploaded;
                    commandDB.Parameters.Add(parameterDB);

                    // A separate parameter is created for the WHERE clause. It is added after all
                    // thirty column parameters so that it can copy from one of them.
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    // The key parameter copies its type and value from the column parameter named
                    // "@" plus primaryKeyName, which was added above. So primaryKeyName must be
                    // one of the thirty column names, or this lookup fails before the update runs.
                    // It also has to stay after the column parameters and after the Clear at the
                    // top of the loop, so that the lookup finds this item's value and not the
                    // previous item's.
                    parameterDB.DbType = ((IDataParameter)commandDB.Parameters["@" + primaryKeyName]).DbType;
                    // The name is "PrimaryKey" plus the key name, matching the "@PrimaryKey"
                    // placeholder in the WHERE clause. For example, primaryKeyName "ObjectID"
                    // gives "WHERE ObjectID=@PrimaryKeyObjectID", and the value is copied from
                    // @ObjectID. The row is therefore located by the key value the object holds
                    // now. The same value is written back through the SET list.
                    parameterDB.ParameterName = "PrimaryKey" + primaryKeyName;
                    // The value is the same object assigned to the column parameter a few lines
                    // above, so the WHERE value always equals the value written to the key column
                    // by SET.
                    parameterDB.Value = ((IDataParameter)commandDB.Parameters["@" + primaryKeyName]).Value;
                    // The collection now holds thirty-one parameters: the thirty columns plus this
                    // key.
                    commandDB.Parameters.Add(parameterDB);
                	// One statement runs per item. If one fails, the items before it have already
                	// been applied unless the caller's transaction is rolled back.
                	commandDB.ExecuteNonQuery();
                }
                // With an empty list, no statement runs; a connection opened here is just closed
                // again.
                if (needConnectionClose) connectionDB.Close();
            }
            catch (Exception)
            {
                // The exception is rethrown after cleanup. Items updated before the failure are
                // not undone here.
                throw;
            }
            finally
            {
                if (needConnectionClose && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                // The command is disposed here; the transaction and any connection the caller
                // opened are left for the caller.
                commandDB.Dispose();
                commandDB = null;
            }
        }
        #endregion "UpdateToDataStore"

        #region "DeleteDataByFiled"
        /// <summary>
        /// Deletes every row whose column equals the value, so a column that is not unique can
        /// remove many rows. No match deletes nothing and raises no error.
        /// </summary>
        public static void DeleteDataByFiled(
            IDbConnection connectionDB,
            IDbTransaction transactionDB,
            string filedName,
            string fieldValue)
        {
            //Create new instance object
            IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameterDB = null;
            bool needConnectionClose = false;
            // As in the loads, the column name becomes both the column and the placeholder. It is
            // checked on the next lines, before any command runs.
            string sqlDelete = string.Format ("DELETE FROM PDA_CP12Certificate_Master WHERE {0} = @{1} ", filedName, filedName);
            // The same check order as in the loads applies: the connection first, then the column
            // name.
            if (connectionDB == null) throw new System.ArgumentException();
            CheckFieldName(filedName);
            try
            {
                // The delete is enlisted in the caller's transaction, so it can be rolled back
                // together with other writes.
                commandDB.Transaction = transactionDB;
                // When a transaction is supplied, the connection was already open when it was
                // begun, so the Open below is skipped and the caller keeps ownership.
                commandDB.Connection = connectionDB;
                commandDB.CommandText = sqlDelete;
                parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                // The name is given without "@", like the load methods, so it equals the
                // placeholder text after "@" in sqlDelete.
                parameterDB.ParameterName = filedName;
	            parameterDB.Value = fieldValue;
            	commandDB.Parameters.Add(parameterDB);

                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    needConnectionClose = true;
                }
                else
                {
                    needConnectionClose = false;
                }
            	// The value is passed as a string with no DbType set, the same as in the by-field
            	// loads.
            	commandDB.ExecuteNonQuery();
                // The affected-row count returned by ExecuteNonQuery is discarded, so the caller
                // cannot tell from this method how many rows were removed.
                if (needConnectionClose) connectionDB.Close();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (needConnectionClose && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                // Nothing is committed here. With a caller transaction, the delete becomes
                // permanent only when the caller commits.
                commandDB.Dispose();
                commandDB = null;
            }
        }
        #endregion "DeleteDataByFiled"

        #endregion DataAccessMethods

    }
}
