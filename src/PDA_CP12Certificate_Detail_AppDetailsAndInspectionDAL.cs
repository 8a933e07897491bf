/*
 * Moves rows of the PDA_CP12Certificate_Detail_AppDetailsAndInspection table between the database
 * and entity objects, using only System.Data interfaces whose concrete commands, parameters and
 * adapters come from DALDBEngineClassFactory. The class is itself a BindingList of those entities.
 * The two ObjectList loaders build such a list from a filled DataSet, while the two DataSet
 * loaders hand the raw DataSet to the caller. InsertToDataStore and UpdateToDataStore walk a list
 * and run one parameterised statement per item, and DeleteDataByFiled removes rows by a single
 * column value. Every database method follows one connection rule: it opens the caller's
 * connection only if it is not already open, and afterwards closes it only in that case; a column
 * name spliced into SQL passes CheckFieldName before any statement runs, and ObjectToByteArray is
 * a separate BinaryFormatter helper that touches no table.
 */
namespace CallCentreManager
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Serialization;
    using System.IO;
    /// <summary>
    /// This class is PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL for table PDA_CP12Certificate_Detail_AppDetailsAndInspection
    /// </summary>
    public class PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL : BindingList<PDA_CP12Certificate_Detail_AppDetailsAndInspection>
    {
        //Function to get back the version of classes which are used to create the DAL class 
        /// <summary>
        /// Property to get the current version of application
        /// </summary>
        public String Version
        {
            // Returns a fixed literal. It is an instance property, so reading it needs a list
            // object even though every other member of this class is static.
            get
            {
                return "1.0.0.0";
            }

        }

        /// <summary>
        /// Returns nothing and signals rejection only by throwing, so callers rely on the throw to
        /// stop before any SQL that uses the name is executed.
        /// </summary>
        private static void CheckFieldName(string fieldName)
        {
            // The pattern needs a letter or underscore first, then only letters, digits and
            // underscores. So "ObjectID" and "_x1" pass, while "Object ID", "1Col", "a;b" and
            // "a-b" fail. IsNullOrEmpty is tested first, so Regex.IsMatch never receives null,
            // which it would reject with its own ArgumentNullException.
            if (string.IsNullOrEmpty(fieldName) || !Regex.IsMatch(fieldName, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                // The exception carries the text "fieldName" as its message, which lets a caller
                // tell this rejection apart from the plain ArgumentException thrown for a null
                // connection.
                throw new ArgumentException("fieldName");
            }
        }

        /// <summary>
        /// Deletes every row whose named column equals fieldValue, inside transactionDB when one is
        /// given. The affected-row count from ExecuteNonQuery is discarded, so matching zero rows
        /// and matching many rows both return silently.
        /// </summary>
        public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
        {
            // The concrete command type comes from the factory, so this class works against the
            // IDbCommand interface alone.
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parm = null;
            bool isWeHaveOpennedConnection = false;
            // Both placeholders take the same name, so "EquipmentType" yields "DELETE FROM
            // PDA_CP12Certificate_Detail_AppDetailsAndInspection WHERE EquipmentType =
            // @EquipmentType ". string.Format accepts a null name here, and the check below
            // rejects it before the text is ever executed.
            string sql = string.Format("DELETE FROM PDA_CP12Certificate_Detail_AppDetailsAndInspection WHERE {0} = @{1} ", filedName, filedName);


            // This throw happens outside the try, so a null connection leaves before any command
            // property is set and before the finally block is entered.
            if (connectionDB == null)
            {
                throw new ArgumentException();
            }
            // The column name is concatenated into the SQL text rather than bound, so it must pass
            // the identifier check. Only fieldValue travels to the database as a parameter.
            CheckFieldName(filedName);
            try
            {
                // Assigning the caller's transaction enlists the delete in it. A null
                // transactionDB leaves the command without an explicit transaction.
                cmd.Transaction = transactionDB;
                cmd.Connection = connectionDB;
                cmd.CommandText = sql;

                // The parameter gets the bare column name, the same text that follows "@" in the
                // SQL. Its DbType is never set, so typing the string value is left to the
                // provider.
                parm = DALDBEngineClassFactory.getIDbDataParameter();
                parm.ParameterName = filedName;
                parm.Value = fieldValue;
                cmd.Parameters.Add(parm);

                // Opening only a connection that is not open, and recording that fact, lets
                // callers pass an already-open connection, for example one carrying transactionDB,
                // and get it back still open.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isWeHaveOpennedConnection = true;
                }
                else
                {
                    // Leaving the flag false marks the connection as the caller's, so neither
                    // close below will touch it.
                    isWeHaveOpennedConnection = false;
                }

                cmd.ExecuteNonQuery();
                // Closing here on success leaves the finally block with nothing to do. The finally
                // test covers the path where ExecuteNonQuery threw before this line.
                if (isWeHaveOpennedConnection)
                    connectionDB.Close();

            }
            catch (System.Exception)
            {

                // A bare throw keeps the original stack trace, and the finally block still runs
                // before the exception leaves the method.
                throw;
            }
            finally
            {
                // Testing State as well as the flag avoids closing a connection a second time
                // after the success path, and the flag keeps a caller-owned connection from ever
                // being closed here.
                if (isWeHaveOpennedConnection && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();

                // Disposes only the command; the connection and any transaction remain owned by
                // the caller.
                cmd.Dispose();
                cmd = null;

            }


        }
        /// <summary>
        ///  This method is used to load the data into the PDA_CP12Certificate_Detail_AppDetailsAndInspection
        /// </summary>
        /// <param name="connectionDB">Takes the connection opened as IDbConnection</param>
        /// <param name="filedName">Takes the name of the field to filter on</param>
        /// <param name="fieldValue">Takes the value of the field to filter on</param>
        /// <returns>This function returns the PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL</returns>
        public static PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
        {
            // The list returned to the caller. It stays empty when no row matches.
            PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL dataList = new PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL();

            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parm = null;

            // Holds the raw result only for the length of the call. It is disposed in the finally
            // block once its rows have been copied into entities.
            DataSet dsData = new DataSet();

            bool isWeHaveOpennedConnection = false;

            //Create sql to execute
            string sql = string.Format("SELECT * FROM PDA_CP12Certificate_Detail_AppDetailsAndInspection WHERE {0} = @{1} ", filedName, filedName);

            // Checked after the SQL string is formatted but before anything touches the database.
            // Because the throw is outside the try, the finally block does not run for this case.
            if (connectionDB == null)
            {
                throw new ArgumentException();
            }
            // The filter column is spliced into the SELECT text, so it goes through the same
            // identifier check as in the delete.
            CheckFieldName(filedName);
            try
            {
                // This loader takes no transaction, so the command's Transaction property is never
                // set.
                cmd.Connection = connectionDB;
                cmd.CommandText = sql;

                // fieldValue is bound as a string with the bare column name. Comparing it against
                // a numeric column such as Sequence leaves the conversion to the provider and the
                // database.
                parm = DALDBEngineClassFactory.getIDbDataParameter();
                parm.ParameterName = filedName;
                parm.Value = fieldValue;
                cmd.Parameters.Add(parm);

                // Fill executes whatever SelectCommand holds, so the command must be fully built
                // before Fill is called.
                adapter.SelectCommand = cmd;


                // Same open-if-closed rule as the delete, so a connection passed in open stays
                // open after the load.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isWeHaveOpennedConnection = true;
                }
                else
                {
                    isWeHaveOpennedConnection = false;
                }

                // Fill puts the result set into the DataSet's first table. A query that matches
                // nothing still produces that table, with zero rows.
                adapter.Fill(dsData);

                // The connection is released before the mapping loop because the rows are already
                // in memory; the loop below makes no database calls.
                if (isWeHaveOpennedConnection)
                    connectionDB.Close();
                // Each row becomes one new entity. With no rows, the loop body never runs and the
                // empty list is returned.
                foreach (DataRow dr in dsData.Tables[0].Rows)
                {
                    //Create PDA_CP12Certificate_Detail_AppDetailsAndInspection instance

                    PDA_CP12Certificate_Detail_AppDetailsAndInspection PDA_CP12Certificate_Detail_AppDetailsAndInspection = new PDA_CP12Certificate_Detail_AppDetailsAndInspection();



                    // Each column is copied only when non-null, so a DBNull leaves the property at
                    // whatever value the entity's constructor set. A column missing from the
                    // result makes DataRow.IsNull throw ArgumentException, which propagates out of
                    // the loader.
                    if (!dr.IsNull("ObjectID"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.ObjectID = Convert.ToString(dr["ObjectID"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("UserID"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.UserID = Convert.ToString(dr["UserID"], CultureInfo.CurrentCulture);
                    // Convert.ToBoolean accepts a stored bool, a number (5 gives true, 0 gives
                    // false) or the strings "True"/"False" in any case. Other text such as "yes"
                    // throws FormatException.
                    if (!dr.IsNull("Active"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.Active = Convert.ToBoolean(dr["Active"], CultureInfo.CurrentCulture);
                    // Convert.ToString with the current culture only affects non-string values.
                    // For example, a stored decimal 1.5 becomes "1,5" under a culture that uses a
                    // comma as the decimal separator.
                    if (!dr.IsNull("ObjectName"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.ObjectName = Convert.ToString(dr["ObjectName"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("PDA_CP12Certificate_Master"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.PDA_CP12Certificate_Master = Convert.ToString(dr["PDA_CP12Certificate_Master"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("Equipment"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.Equipment = Convert.ToString(dr["Equipment"], CultureInfo.CurrentCulture);
                    // Convert.ToInt32 rounds a fractional value to the nearest even integer (2.5
                    // gives 2, 3.5 gives 4) and throws OverflowException outside the Int32 range.
                    if (!dr.IsNull("EquipmentTypeObjectID"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentTypeObjectID = Convert.ToInt32(dr["EquipmentTypeObjectID"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("EquipmentType"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentType = Convert.ToString(dr["EquipmentType"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("LandLordsAppliance"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.LandLordsAppliance = Convert.ToBoolean(dr["LandLordsAppliance"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("Location"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.Location = Convert.ToString(dr["Location"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("EquipmentMake"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentMake = Convert.ToString(dr["EquipmentMake"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("EquipmentModel"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentModel = Convert.ToString(dr["EquipmentModel"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("FlueType"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.FlueType = Convert.ToString(dr["FlueType"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("OperatingPessure"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.OperatingPessure = Convert.ToString(dr["OperatingPessure"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("SaftyDevicesCorrectOperation"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.SaftyDevicesCorrectOperation = Convert.ToString(dr["SaftyDevicesCorrectOperation"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("VentilationProvisionSatisfactory"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.VentilationProvisionSatisfactory = Convert.ToBoolean(dr["VentilationProvisionSatisfactory"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("CombustionAnalyserReading"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.CombustionAnalyserReading = Convert.ToString(dr["CombustionAnalyserReading"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("VisualConditionOfFlue"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.VisualConditionOfFlue = Convert.ToString(dr["VisualConditionOfFlue"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("FluePerformanceChecks"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.FluePerformanceChecks = Convert.ToString(dr["FluePerformanceChecks"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("SpillageTest"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.SpillageTest = Convert.ToString(dr["SpillageTest"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("FlueTerminationSatisfactory"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.FlueTerminationSatisfactory = Convert.ToString(dr["FlueTerminationSatisfactory"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("ApplianceServicedInspected"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.ApplianceServicedInspected = Convert.ToString(dr["ApplianceServicedInspected"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("ApplianceSafeToUse"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.ApplianceSafeToUse = Convert.ToBoolean(dr["ApplianceSafeToUse"], CultureInfo.CurrentCulture);
                    // Sequence is read through Convert.ToInt32 too, with the same rounding and
                    // overflow rules.
                    if (!dr.IsNull("Sequence"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.Sequence = Convert.ToInt32(dr["Sequence"], CultureInfo.CurrentCulture);

                    // Called after the last column assignment and before Add, so it sees the
                    // entity in its fully loaded form.
                    PDA_CP12Certificate_Detail_AppDetailsAndInspection.AcceptChanges();

                    // Adding to a BindingList raises ListChanged, but nothing can be subscribed
                    // yet because dataList is still local to this method.
                    dataList.Add(PDA_CP12Certificate_Detail_AppDetailsAndInspection);
                }

            }
            catch (System.Exception)
            {

                throw;
            }
            finally
            {
                // Also closes the connection when Fill or a conversion throws partway through, as
                // long as this method opened it.
                if (isWeHaveOpennedConnection && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                // The DataSet is disposed here because only the entities escape. The DataSet
                // loaders skip this step because they return the DataSet itself.
                dsData.Dispose(); dsData = null;

                // IDbDataAdapter does not extend IDisposable, so the adapter can only be dropped,
                // not disposed.
                adapter = null;

                cmd.Dispose();
                cmd = null;

            }

            // Reached only when no exception occurred, after the finally block has already run.
            return dataList;
        }

        /// <summary>
        /// Uses the same filter as LoadDataToObjectListByField but returns the filled DataSet
        /// itself. Callers therefore get every column SELECT * yields, including any this class
        /// does not map, and they own the DataSet's disposal.
        /// </summary>
        public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
        {
            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parm = null;

            // Created before the argument checks. On success it is handed back to the caller, and
            // ownership passes with the return value.
            DataSet dsData = new DataSet();

            bool isWeHaveOpennedConnection = false;

            //Create sql to execute
            string sql = string.Format("SELECT * FROM PDA_CP12Certificate_Detail_AppDetailsAndInspection WHERE {0} = @{1} ", filedName, filedName);

            if (connectionDB == null)
            {
                throw new ArgumentException();
            }
            // Rejects a bad name before the try, so an invalid column name throws without the
            // connection ever being opened.
            CheckFieldName(filedName);


            try
            {
                cmd.Connection = connectionDB;
                cmd.CommandText = sql;

                parm = DALDBEngineClassFactory.getIDbDataParameter();
                parm.ParameterName = filedName;
                parm.Value = fieldValue;
                cmd.Parameters.Add(parm);

                // The adapter runs this command during Fill, so the parameter must already be
                // attached at this point.
                adapter.SelectCommand = cmd;

                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isWeHaveOpennedConnection = true;
                }
                else
                {
                    isWeHaveOpennedConnection = false;
                }

                // The result lands in the DataSet's first table, zero rows when nothing matches.
                adapter.Fill(dsData);

                if (isWeHaveOpennedConnection)
                    connectionDB.Close();

            }
            catch (System.Exception)
            {

                throw;
            }
            finally
            {
                // Covers a Fill failure: a connection this method opened is closed before the
                // exception propagates.
                if (isWeHaveOpennedConnection && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();


                // Unlike the object-list loader, the DataSet is not disposed here because it is
                // the return value.
                adapter = null;
                cmd.Dispose();
                cmd = null;

            }

            // The caller receives the rows in the DataSet's first table and is responsible for
            // disposing it.
            return dsData;
        }

        /// <summary>
        ///  This method is used to load the data into the PDA_CP12Certificate_Detail_AppDetailsAndInspection
        /// </summary>
        /// <param name="connectionDB">Takes the connection opened as IDbConnection</param>
        /// <returns>This function returns the PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL</returns>

        public static PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL LoadDataToObjectListAll(IDbConnection connectionDB)
        {
            // Same mapping as LoadDataToObjectListByField without a WHERE clause, so every row of
            // the table is materialised in memory at once.
            PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL dataList = new PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL();

            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();

            DataSet dsData = new DataSet();

            bool isWeHaveOpennedConnection = false;

            //Create sql to execute
            string sql = "SELECT * FROM PDA_CP12Certificate_Detail_AppDetailsAndInspection ";

            // No column name appears in this SQL, so unlike the filtered loaders there is nothing
            // to pass through CheckFieldName.
            if (connectionDB == null)
            {
                throw new ArgumentException();
            }

            try
            {
                cmd.Connection = connectionDB;
                cmd.CommandText = sql;


                adapter.SelectCommand = cmd;

                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isWeHaveOpennedConnection = true;
                }
                else
                {
                    isWeHaveOpennedConnection = false;
                }

                // Loads the entire table in one call, so memory use grows with the table's row
                // count.
                adapter.Fill(dsData);

                if (isWeHaveOpennedConnection)
                    connectionDB.Close();
                // Entities are added in the order the database returned the rows. The SELECT has
                // no ORDER BY, and Sequence is not used for sorting.
                foreach (DataRow dr in dsData.Tables[0].Rows)
                {
                    //Create PDA_CP12Certificate_Detail_AppDetailsAndInspection instance
                    PDA_CP12Certificate_Detail_AppDetailsAndInspection PDA_CP12Certificate_Detail_AppDetailsAndInspection = new PDA_CP12Certificate_Detail_AppDetailsAndInspection();

                    //Assign the object fields from the dataRow dr - by - dr with type casting
                    if (!dr.IsNull("ObjectID"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.ObjectID = Convert.ToString(dr["ObjectID"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("UserID"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.UserID = Convert.ToString(dr["UserID"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("Active"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.Active = Convert.ToBoolean(dr["Active"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("ObjectName"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.ObjectName = Convert.ToString(dr["ObjectName"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("PDA_CP12Certificate_Master"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.PDA_CP12Certificate_Master = Convert.ToString(dr["PDA_CP12Certificate_Master"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("Equipment"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.Equipment = Convert.ToString(dr["Equipment"], CultureInfo.CurrentCulture);
                    // One of only two integer columns, the other being Sequence. Both go through
                    // Convert.ToInt32, so fractions are rounded and values outside Int32 throw.
                    if (!dr.IsNull("EquipmentTypeObjectID"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentTypeObjectID = Convert.ToInt32(dr["EquipmentTypeObjectID"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("EquipmentType"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentType = Convert.ToString(dr["EquipmentType"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("LandLordsAppliance"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.LandLordsAppliance = Convert.ToBoolean(dr["LandLordsAppliance"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("Location"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.Location = Convert.ToString(dr["Location"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("EquipmentMake"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentMake = Convert.ToString(dr["EquipmentMake"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("EquipmentModel"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentModel = Convert.ToString(dr["EquipmentModel"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("FlueType"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.FlueType = Convert.ToString(dr["FlueType"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("OperatingPessure"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.OperatingPessure = Convert.ToString(dr["OperatingPessure"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("SaftyDevicesCorrectOperation"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.SaftyDevicesCorrectOperation = Convert.ToString(dr["SaftyDevicesCorrectOperation"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("VentilationProvisionSatisfactory"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.VentilationProvisionSatisfactory = Convert.ToBoolean(dr["VentilationProvisionSatisfactory"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("CombustionAnalyserReading"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.CombustionAnalyserReading = Convert.ToString(dr["CombustionAnalyserReading"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("VisualConditionOfFlue"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.VisualConditionOfFlue = Convert.ToString(dr["VisualConditionOfFlue"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("FluePerformanceChecks"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.FluePerformanceChecks = Convert.ToString(dr["FluePerformanceChecks"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("SpillageTest"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.SpillageTest = Convert.ToString(dr["SpillageTest"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("FlueTerminationSatisfactory"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.FlueTerminationSatisfactory = Convert.ToString(dr["FlueTerminationSatisfactory"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("ApplianceServicedInspected"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.ApplianceServicedInspected = Convert.ToString(dr["ApplianceServicedInspected"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("ApplianceSafeToUse"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.ApplianceSafeToUse = Convert.ToBoolean(dr["ApplianceSafeToUse"], CultureInfo.CurrentCulture);
                    if (!dr.IsNull("Sequence"))
                        PDA_CP12Certificate_Detail_AppDetailsAndInspection.Sequence = Convert.ToInt32(dr["Sequence"], CultureInfo.CurrentCulture);

                    //Set the object field state
                    PDA_CP12Certificate_Detail_AppDetailsAndInspection.AcceptChanges();

                    //Add the PDA_CP12Certificate_Detail_AppDetailsAndInspection to our List which will be returned
                    dataList.Add(PDA_CP12Certificate_Detail_AppDetailsAndInspection);

                }

            }
            catch (System.Exception)
            {

                throw;
            }
            finally
            {
                // Closes a connection this method opened when Fill or a row conversion throws. A
                // connection the caller passed in open stays open.
                if (isWeHaveOpennedConnection && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();
                // Only the entities outlive the call, so the intermediate DataSet is disposed
                // here.
                dsData.Dispose(); dsData = null;

                adapter = null;


                cmd.Dispose();
                cmd = null;


            }

            // An empty list when the table has no rows.
            return dataList;
        }

        /// <summary>
        /// Unfiltered counterpart of LoadDataToDataSetByField: the whole table comes back as a
        /// DataSet that the caller owns.
        /// </summary>
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
        {

            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet dsData = new DataSet();

            bool isWeHaveOpennedConnection = false;
            // Fixed text with no placeholders, so no parameter is added to the command.
            string sql = "SELECT * FROM PDA_CP12Certificate_Detail_AppDetailsAndInspection ";


            // A null connection throws before the try, so the finally block never runs for it.
            if (connectionDB == null)
            {
                throw new ArgumentException();
            }


            try
            {
                cmd.Connection = connectionDB;
                cmd.CommandText = sql;

                adapter.SelectCommand = cmd;

                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isWeHaveOpennedConnection = true;
                }
                else
                {
                    isWeHaveOpennedConnection = false;
                }

                // Every row of the table ends up in the DataSet's first table.
                adapter.Fill(dsData);

                if (isWeHaveOpennedConnection)
                    connectionDB.Close();

            }
            catch (System.Exception)
            {

                throw;
            }
            finally
            {
                if (isWeHaveOpennedConnection && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();

                adapter = null;

                cmd.Dispose();
                cmd = null;

            }

            // The caller should dispose this DataSet once finished with it.
            return dsData;
        }

        /// <summary>
        /// This method is used to Insert a Collection of PDA_CP12Certificate_Detail_AppDetailsAndInspection objects
        /// </summary>
        /// <param name="connectionDB">Takes the connection opened as IDbConnection</param>
        /// <param name="transactionDB">Takes the transactionDB opened as IDbTransaction</param>
        /// <param name="dataList">Takes the collection of objects to insert</param>
        public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL dataList)
        {


            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parm = null;
            bool isWeHaveOpennedConnection = false;
            string sql = string.Empty;

            //Check that our connection and data objects are valid
            if (connectionDB == null)
            {
                // Only the connection is checked. A null dataList fails inside the try when the
                // foreach starts, possibly after the connection was opened, and the finally block
                // then closes it.
                throw new ArgumentException();
            }

            // The SQL contains no caller input. Every value reaches the database through one of
            // the 24 named parameters built for each item.
            try
            {
                //Create the SQL INSERT Statement 
                sql = "INSERT INTO PDA_CP12Certificate_Detail_AppDetailsAndInspection (" +
                " ObjectID"
                + " , UserID"
                + " , Active"
                + " , ObjectName"
                + " , PDA_CP12Certificate_Master"
                + " , Equipment"
                + " , EquipmentTypeObjectID"
                + " , EquipmentType"
                + " , LandLordsAppliance"
                + " , Location"
                + " , EquipmentMake"
                + " , EquipmentModel"
                + " , FlueType"
                + " , OperatingPessure"
                + " , SaftyDevicesCorrectOperation"
                + " , VentilationProvisionSatisfactory"
                + " , CombustionAnalyserReading"
                + " , VisualConditionOfFlue"
                + " , FluePerformanceChecks"
                + " , SpillageTest"
                + " , FlueTerminationSatisfactory"
                + " , ApplianceServicedInspected"
                + " , ApplianceSafeToUse"
                + " , Sequence"
                + " ) VALUES(" +
                " @ObjectID" +
                " , @UserID" +
                " , @Active" +
                " , @ObjectName" +
                " , @PDA_CP12Certificate_Master" +
                " , @Equipment" +
                " , @EquipmentTypeObjectID" +
                " , @EquipmentType" +
                " , @LandLordsAppliance" +
                " , @Location" +
                " , @EquipmentMake" +
                " , @EquipmentModel" +
                " , @FlueType" +
                " , @OperatingPessure" +
                " , @SaftyDevicesCorrectOperation" +
                " , @VentilationProvisionSatisfactory" +
                " , @CombustionAnalyserReading" +
                " , @VisualConditionOfFlue" +
                " , @FluePerformanceChecks" +
                " , @SpillageTest" +
                " , @FlueTerminationSatisfactory" +
                " , @ApplianceServicedInspected" +
                " , @ApplianceSafeToUse" +
                " , @Sequence" +
                ") ";

                // Transaction, CommandText and Connection are set once, so the same command object
                // is executed for every item. Only its parameter collection changes between runs.
                cmd.Transaction = transactionDB;
                cmd.CommandText = sql;
                cmd.Connection = connectionDB;



                // Opened once, before the loop, so a single open covers all items. An empty
                // dataList still opens and closes a closed connection without running any
                // statement.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isWeHaveOpennedConnection = true;
                }
                else
                {
                    isWeHaveOpennedConnection = false;
                }

                //Iterate throw the collection and insert each instance

                foreach (PDA_CP12Certificate_Detail_AppDetailsAndInspection PDA_CP12Certificate_Detail_AppDetailsAndInspection in dataList)
                {
                    // Clearing first means each execution carries exactly this item's 24
                    // parameters. Without it, the second item would add a second "@ObjectID"
                    // beside the first item's values.
                    cmd.Parameters.Clear();
                    // Add a parameter for every field in the table

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    // DbType is set explicitly for each parameter: String for text columns,
                    // Boolean for the flag columns and Int32 for EquipmentTypeObjectID, matching
                    // the property types the loaders fill.
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@ObjectID";
                    // Parameters are added in the same order as the column list in the INSERT, so
                    // the collection lines up with the placeholders both by name and by position.
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.ObjectID;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@UserID";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.UserID;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Boolean;
                    parm.ParameterName = "@Active";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.Active;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@ObjectName";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.ObjectName;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@PDA_CP12Certificate_Master";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.PDA_CP12Certificate_Master;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@Equipment";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.Equipment;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Int32;
                    parm.ParameterName = "@EquipmentTypeObjectID";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentTypeObjectID;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@EquipmentType";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentType;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Boolean;
                    parm.ParameterName = "@LandLordsAppliance";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.LandLordsAppliance;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@Location";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.Location;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@EquipmentMake";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentMake;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@EquipmentModel";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentModel;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@FlueType";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.FlueType;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@OperatingPessure";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.OperatingPessure;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@SaftyDevicesCorrectOperation";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.SaftyDevicesCorrectOperation;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Boolean;
                    parm.ParameterName = "@VentilationProvisionSatisfactory";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.VentilationProvisionSatisfactory;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@CombustionAnalyserReading";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.CombustionAnalyserReading;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@VisualConditionOfFlue";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.VisualConditionOfFlue;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@FluePerformanceChecks";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.FluePerformanceChecks;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@SpillageTest";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.SpillageTest;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@FlueTerminationSatisfactory";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.FlueTerminationSatisfactory;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@ApplianceServicedInspected";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.ApplianceServicedInspected;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Boolean;
                    parm.ParameterName = "@ApplianceSafeToUse";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.ApplianceSafeToUse;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Int64;
                    parm.ParameterName = "@Sequence";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.Sequence;
                    cmd.Parameters.Add(parm);

                    // One INSERT runs per item, so n items mean n executions. If item k throws,
                    // the items before it have already been executed, the rest are never sent, and
                    // undoing the earlier ones rests with the caller's transactionDB.
                    cmd.ExecuteNonQuery();

                }

                //If this method has opened the connection then close it.
                if (isWeHaveOpennedConnection)
                    connectionDB.Close();

            }
            catch (System.Exception)
            {
                //We are not goint to handle the exception
                throw;
            }
            finally
            {
                // Also runs when an item's insert throws, closing a connection this method opened
                // even though later items were skipped.
                if (isWeHaveOpennedConnection && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();

                //cmd will not be null at this stage
                cmd.Dispose();
                cmd = null;

            }
        }
        /// <summary>
        /// This method is used to Update a Collection of PDA_CP12Certificate_Detail_AppDetailsAndInspection objects
        /// </summary>
        /// <param name="connectionDB">Takes the connection opened as IDbConnection</param>
        /// <param name="transactionDB">Takes the transactionDB opened as IDbTransaction</param>
        /// <param name="dataList">Takes the collection of objects to update</param>
        /// <param name="primaryKeyName">Takes the primaryKeyName</param>
        public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL dataList, string primaryKeyName)
        {


            IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parm = null;
            bool isWeHaveOpennedConnection = false;
            string sql = string.Empty;

            //Check that our connection and data objects are valid
            if (connectionDB == null)
            {
                throw new ArgumentException();
            }
            // primaryKeyName is spliced into both the WHERE column and a parameter name, so it
            // must pass the identifier check before the SQL is built.
            CheckFieldName(primaryKeyName);

            try
            {
                //Create the SQL UPDATE Statement 
                sql = "UPDATE PDA_CP12Certificate_Detail_AppDetailsAndInspection SET "
                + " ObjectID = @ObjectID"
                + " ,UserID = @UserID"
                + " ,Active = @Active"
                + " ,ObjectName = @ObjectName"
                + " ,PDA_CP12Certificate_Master = @PDA_CP12Certificate_Master"
                + " ,Equipment = @Equipment"
                + " ,EquipmentTypeObjectID = @EquipmentTypeObjectID"
                + " ,EquipmentType = @EquipmentType"
                + " ,LandLordsAppliance = @LandLordsAppliance"
                + " ,Location = @Location"
                + " ,EquipmentMake = @EquipmentMake"
                + " ,EquipmentModel = @EquipmentModel"
                + " ,FlueType = @FlueType"
                + " ,OperatingPessure = @OperatingPessure"
                + " ,SaftyDevicesCorrectOperation = @SaftyDevicesCorrectOperation"
                + " ,VentilationProvisionSatisfactory = @VentilationProvisionSatisfactory"
                + " ,CombustionAnalyserReading = @CombustionAnalyserReading"
                + " ,VisualConditionOfFlue = @VisualConditionOfFlue"
                + " ,FluePerformanceChecks = @FluePerformanceChecks"
                + " ,SpillageTest = @SpillageTest"
                + " ,FlueTerminationSatisfactory = @FlueTerminationSatisfactory"
                + " ,ApplianceServicedInspected = @ApplianceServicedInspected"
                + " ,ApplianceSafeToUse = @ApplianceSafeToUse"
                + " ,Sequence = @Sequence"
                 + "   WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;


                // Same one-time command setup as the insert; only the parameters change from item
                // to item.
                cmd.Transaction = transactionDB;
                cmd.CommandText = sql;
                cmd.Connection = connectionDB;



                // Same open-if-closed rule, applied once for the whole batch of updates.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    isWeHaveOpennedConnection = true;
                }
                else
                {
                    isWeHaveOpennedConnection = false;
                }

                //Iterate throw the collection and update the instance stored

                foreach (PDA_CP12Certificate_Detail_AppDetailsAndInspection PDA_CP12Certificate_Detail_AppDetailsAndInspection in dataList)
                {
                    // As in the insert, clearing stops parameters piling up across items. Here
                    // each execution carries 25: the 24 column values plus the key copy added
                    // last.
                    cmd.Parameters.Clear();
                    // Add a parameter for every field in the table

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@ObjectID";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.ObjectID;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@UserID";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.UserID;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Boolean;
                    parm.ParameterName = "@Active";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.Active;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@ObjectName";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.ObjectName;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@PDA_CP12Certificate_Master";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.PDA_CP12Certificate_Master;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@Equipment";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.Equipment;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Int32;
                    parm.ParameterName = "@EquipmentTypeObjectID";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentTypeObjectID;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@EquipmentType";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentType;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Boolean;
                    parm.ParameterName = "@LandLordsAppliance";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.LandLordsAppliance;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@Location";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.Location;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@EquipmentMake";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentMake;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@EquipmentModel";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.EquipmentModel;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@FlueType";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.FlueType;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@OperatingPessure";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.OperatingPessure;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@SaftyDevicesCorrectOperation";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.SaftyDevicesCorrectOperation;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Boolean;
                    parm.ParameterName = "@VentilationProvisionSatisfactory";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.VentilationProvisionSatisfactory;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@CombustionAnalyserReading";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.CombustionAnalyserReading;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@VisualConditionOfFlue";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.VisualConditionOfFlue;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@FluePerformanceChecks";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.FluePerformanceChecks;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@SpillageTest";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.SpillageTest;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@FlueTerminationSatisfactory";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.FlueTerminationSatisfactory;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.String;
                    parm.ParameterName = "@ApplianceServicedInspected";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.ApplianceServicedInspected;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Boolean;
                    parm.ParameterName = "@ApplianceSafeToUse";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.ApplianceSafeToUse;
                    cmd.Parameters.Add(parm);

                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    parm.DbType = System.Data.DbType.Int64;
                    parm.ParameterName = "@Sequence";
                    parm.Value = PDA_CP12Certificate_Detail_AppDetailsAndInspection.Sequence;
                    cmd.Parameters.Add(parm);


                    // The key parameter must come after the 24 column parameters because it copies
                    // one of them. primaryKeyName therefore has to name one of those columns, or
                    // the lookup finds no "@"-prefixed parameter to copy.
                    parm = DALDBEngineClassFactory.getIDbDataParameter();
                    // Copying DbType makes the key comparison use the same type as the column's
                    // own parameter, for example String for ObjectID.
                    parm.DbType = ((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).DbType;
                    // With primaryKeyName "ObjectID" this name becomes "PrimaryKeyObjectID", the
                    // identifier after "@" in "WHERE ObjectID=@PrimaryKeyObjectID".
                    parm.ParameterName = "PrimaryKey" + primaryKeyName;
                    // The key value is the item's current property value. The row updated is
                    // therefore the one whose key equals what the entity holds now, and the SET
                    // clause writes that same value back to the key column.
                    parm.Value = ((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).Value;
                    cmd.Parameters.Add(parm);

                    // An item whose key matches no row updates nothing and raises no error,
                    // because the affected count is not checked. As with inserts, a failure midway
                    // leaves the earlier items already executed.
                    cmd.ExecuteNonQuery();

                }

                //If this method has opened the connection then close it.
                if (isWeHaveOpennedConnection)
                    connectionDB.Close();

            }
            catch (System.Exception)
            {
                //We are not goint to handle the exception
                throw;
            }
            finally
            {
                // Closes a connection this method opened, whether the loop finished or an update
                // threw partway through.
                if (isWeHaveOpennedConnection && connectionDB.State == ConnectionState.Open)
                    connectionDB.Close();

                //cmd will not be null at this stage
                cmd.Dispose();
                cmd = null;

            }
        }


        /// <summary>
        /// This method used to convert object as byte array
        /// </summary>
        /// <param name="obj">Takes the obj as object</param>
        /// <returns>This method returns the System.Byte[]</returns>
        public static byte[] ObjectToByteArray(Object obj)
        {
            // The stream is local and closed in the finally block, so the byte array is the only
            // thing that outlives the call.
            MemoryStream memStream = new MemoryStream();
            // BinaryFormatter writes the whole object graph reachable from obj, so every object in
            // that graph must be serialisable.
            BinaryFormatter formatter = new BinaryFormatter();
            try
            {
                formatter.Serialize(memStream, obj);
                // ToArray copies the written bytes, and the return value is computed before the
                // finally block closes the stream, so closing does not affect the result.
                return memStream.ToArray();
            }
            catch (SerializationException)
            {
                // A SerializationException, for example from a type in the graph not marked
                // [Serializable], becomes a null result, so callers must check for null. Other
                // exception types still propagate.
                return null;
            }
            finally
            {
                // Runs on the success path and the null-returning path alike.
                memStream.Close();
            }
        }



    }
}
