/*
 * Keeps a bindable list of CP12Master objects and provides static routines that move data between
 * such lists and the CP12Master table through the ADO.NET interfaces, getting commands, adapters
 * and parameters from DALDBEngineClassFactory. Loads either return the filled DataSet or copy each
 * row's 21 columns into new CP12Master objects. Inserts and updates walk a list and run one
 * parameterized statement per item, and the delete removes rows matching one column. Every routine
 * that takes a column name first passes it through CheckColumnName, which accepts only names in
 * columnNames. Each routine opens the connection only if it finds it closed, and closes only what
 * it opened, so a caller holding an open connection and transaction can chain several calls.
 */
#region using System ...
using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;

#endregion


namespace CallCentreManager
{
    /// <summary>
    /// Business Logic Collection Version 1.0.0.0
    /// </summary>
	public class CP12MasterDAL:BindingList<CP12Master>
	{
        /// <summary>
        /// Creates an empty list; the load routines fill new lists through BindingList.Add, and the
        /// insert and update routines take one as their batch.
        /// </summary>
        public CP12MasterDAL()
        {
        }

        #region Object:  CP12Master
                         
        /// <summary>
        /// This method for get current version of each class
        /// </summary>
        public string Version
        {
            get
            {
                // The value is a literal rather than something read from the assembly, so it
                // changes only when this text is edited.
                return "1.0.0.0";
            }
        }
        #region Delete

 	    public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
	    {   
		    IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameterDB = null;
		    bool closeConnection = false;
		    // CheckColumnName runs while the SQL text is built, so an unknown or null column name
		    // throws ArgumentException here, before the null-connection check and before anything
		    // reaches the database; only a validated name enters the SQL text, and the value
		    // always travels as a parameter.
		    string queryStr = string.Format("DELETE FROM CP12Master WHERE {0} = @{1} ", CheckColumnName(filedName), filedName);
		    // A null connection gets a bare ArgumentException, the same exception type an invalid
		    // column name gives, so callers cannot tell the two apart by type.
		    if(connectionDB == null)
			    throw new ArgumentException();
            try
			{   		
				// Setting the transaction before execution makes the delete part of the caller's
				// unit of work; committing or rolling back stays with the caller.
				commandDB.Transaction = transactionDB;
                commandDB.Connection = connectionDB;
                commandDB.CommandText = queryStr;
                parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                // The parameter is named with the bare column name and carries the value as a
                // string with no DbType set, so the provider decides how to match it against the
                // column's real type.
                parameterDB.ParameterName = filedName;
                parameterDB.Value = fieldValue;
                commandDB.Parameters.Add(parameterDB);
				// Opening only a closed connection, and recording that in closeConnection, means a
				// connection the caller already had open, for example one carrying an active
				// transaction, is still open after this call.
				if(connectionDB.State != ConnectionState.Open)
				{
				    connectionDB.Open();
				    closeConnection = true;
				}
				else
					closeConnection = false;

				// The count of deleted rows is discarded, so deleting nothing and deleting many
				// look the same to the caller.
				commandDB.ExecuteNonQuery();
                // Closing here on success, and in finally only while the state is still Open,
                // gives a single close on either path and never a double close.
                if(closeConnection)
					connectionDB.Close();
			}
			catch(Exception)
			{
				// Rethrows the exception unchanged with its stack trace; all cleanup is left to
				// finally.
				throw;
			}
			finally
			{
				// Runs on success and on failure; if Open itself threw, closeConnection is still
				// false and nothing is closed.
				if(closeConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				// The command is disposed on every exit, while the connection and transaction
				// belong to the caller and are not disposed here.
				commandDB.Dispose();
		        commandDB = null;
			}
	    }
        #endregion

        #region Load
      
		/// <summary>
		/// Selects the rows whose named column equals fieldValue and turns each into a CP12Master,
		/// returned in a new list in the order the database sends them. No transaction is assigned
		/// to this command. A query matching no rows returns an empty list, not null.
		/// </summary>
		public static CP12MasterDAL LoadDataToObjectListByField(IDbConnection connectionDB,string filedName, string fieldValue)
		{
			CP12MasterDAL objectList = new CP12MasterDAL();
            IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
		    // The adapter serves only for Fill, with this method's command as its SelectCommand;
		    // finally disposes that command.
		    IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parameterDB = null;
            // The DataSet is only a staging area here: rows are copied out of it and it is
            // disposed in finally before the list is returned.
            DataSet dataSet = new DataSet();
			bool closeConnection = false;
			// Same validation and placeholder scheme as the delete, for example filedName
			// "CP12Status" gives WHERE CP12Status = @CP12Status with the value sent as a string.
			string queryStr = string.Format("SELECT * FROM CP12Master WHERE {0} = @{1} ", CheckColumnName(filedName), filedName);
			if(connectionDB == null)
				throw new ArgumentException();
			try
			{							
				commandDB.Connection = connectionDB;
                commandDB.CommandText = queryStr;
                parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                parameterDB.ParameterName = filedName;
                parameterDB.Value = fieldValue;
                commandDB.Parameters.Add(parameterDB);
				
				// Fill executes this command, so the filter parameter has to be attached before
				// Fill is called.
				dataAdapterDB.SelectCommand = commandDB;

				if(connectionDB.State != ConnectionState.Open)
				{
				    connectionDB.Open();
				    closeConnection = true;
				}
				else
					closeConnection = false;	

				// Fill creates the first table of dataSet from the result; the connection, if
				// opened here, is closed right after, so the mapping loop below runs without
				// holding it.
				dataAdapterDB.Fill(dataSet);
				if(closeConnection)
					connectionDB.Close();
				
				// With SELECT * each row has to expose every column named below, because
				// DataRow.IsNull throws ArgumentException for a column the result does not
				// contain.
				foreach(DataRow dr in dataSet.Tables[0].Rows)
				{
					// A fresh object per row; each column is copied only when it is not DBNull, so
					// a NULL leaves the property as CP12Master initialises it.
					CP12Master objectDR = new CP12Master();

                    // Every conversion uses the current thread culture, which only matters when a
                    // stored value arrives as text, for example a date string parsed by
                    // Convert.ToDateTime.
                    if (!dr.IsNull("ObjectID")) objectDR.ObjectID = Convert.ToString(dr["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("UserID")) objectDR.UserID = Convert.ToString(dr["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    // Convert.ToBoolean turns any non-zero number into true, and a string must
                    // read True or False, in any casing, or it throws FormatException.
                    if (!dr.IsNull("Active")) objectDR.Active = Convert.ToBoolean(dr["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ObjectName")) objectDR.ObjectName = Convert.ToString(dr["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("SiteLocation")) objectDR.SiteLocation = Convert.ToString(dr["SiteLocation"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    // Convert.ToInt32 throws OverflowException for a stored number outside the
                    // Int32 range instead of truncating it.
                    if (!dr.IsNull("CP12Status")) objectDR.CP12Status = Convert.ToInt32(dr["CP12Status"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    // The date properties are nullable, as the HasValue checks in the insert and
                    // update routines show, so a NULL date column simply skips this assignment.
                    if (!dr.IsNull("LastStateChange")) objectDR.LastStateChange = Convert.ToDateTime(dr["LastStateChange"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CurrentCP12ReferenceNo")) objectDR.CurrentCP12ReferenceNo = Convert.ToString(dr["CurrentCP12ReferenceNo"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CurrentCP12IssuedOn")) objectDR.CurrentCP12IssuedOn = Convert.ToDateTime(dr["CurrentCP12IssuedOn"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CurrentCP12IssueCP12State")) objectDR.CurrentCP12IssueCP12State = Convert.ToInt32(dr["CurrentCP12IssueCP12State"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("NextCP12Activity")) objectDR.NextCP12Activity = Convert.ToDateTime(dr["NextCP12Activity"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CurrentCP12ExpiryDate")) objectDR.CurrentCP12ExpiryDate = Convert.ToDateTime(dr["CurrentCP12ExpiryDate"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ServiceLetter01Template")) objectDR.ServiceLetter01Template = Convert.ToInt32(dr["ServiceLetter01Template"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ServiceLetter02Template")) objectDR.ServiceLetter02Template = Convert.ToInt32(dr["ServiceLetter02Template"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ServiceLetter03Template")) objectDR.ServiceLetter03Template = Convert.ToInt32(dr["ServiceLetter03Template"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ServiceLetter04Template")) objectDR.ServiceLetter04Template = Convert.ToInt32(dr["ServiceLetter04Template"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CP12CriticalStopLetterTemplate")) objectDR.CP12CriticalStopLetterTemplate = Convert.ToInt32(dr["CP12CriticalStopLetterTemplate"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("HoldProcessingLoop")) objectDR.HoldProcessingLoop = Convert.ToBoolean(dr["HoldProcessingLoop"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("Notes")) objectDR.Notes = Convert.ToString(dr["Notes"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("EngineerName")) objectDR.EngineerName = Convert.ToString(dr["EngineerName"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("DocumentRefNo")) objectDR.DocumentRefNo = Convert.ToString(dr["DocumentRefNo"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    // Called once all columns have been assigned and before the object enters the
                    // list, so every object in the returned list has had it applied after loading.
                    objectDR.AcceptChanges();
					// Add goes through BindingList and raises ListChanged per item, though this
					// list is brand new and no handler is attached yet.
					objectList.Add(objectDR);
				}
				
        	}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(closeConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				// Disposing the DataSet does not affect the returned list, because every value has
				// already been copied into CP12Master objects.
				dataSet.Dispose();
			    dataSet = null;
                dataAdapterDB = null;
                commandDB.Dispose();
                commandDB = null;
			}
			// Reached only when no exception escaped; the list holds one object per returned row.
			return objectList;
		}

		/// <summary>
		/// Runs the same filtered SELECT as LoadDataToObjectListByField but returns the filled
		/// DataSet, with column types and DBNull values as the provider delivered them. The caller
		/// owns the returned DataSet; unlike in the object-list variant, it is not disposed here.
		/// </summary>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
		    IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter parameterDB = null;
		    DataSet dataSet = new DataSet();
			bool closeConnection = false;
			string queryStr = string.Format("SELECT * FROM CP12Master WHERE {0} = @{1} ", CheckColumnName(filedName), filedName);
			if(connectionDB == null)
				throw new ArgumentException();
			try
			{							
				commandDB.Connection = connectionDB;
                commandDB.CommandText = queryStr;
                parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                parameterDB.ParameterName = filedName;
                parameterDB.Value = fieldValue;
                commandDB.Parameters.Add(parameterDB);
				
                dataAdapterDB.SelectCommand = commandDB;

				if(connectionDB.State != ConnectionState.Open)
				{
				    connectionDB.Open();
				    closeConnection = true;
				}
				else
					closeConnection = false;	

                // The rows land in the DataSet's first table; a query matching nothing gives an
                // empty table, not a null DataSet.
                dataAdapterDB.Fill(dataSet);
				if(closeConnection)
					connectionDB.Close();				
        	}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(closeConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
                // Only the adapter reference and the command are released, since dataSet is the
                // return value and has to stay usable.
                dataAdapterDB = null;
                commandDB.Dispose();
                commandDB = null;
			}
			return dataSet;
		}

		/// <summary>
		/// Reads the whole table with no filter and maps it the same way as
		/// LoadDataToObjectListByField, so the two mapping blocks have to change together when a
		/// column is added or renamed.
		/// </summary>
		public static CP12MasterDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
			CP12MasterDAL objectList = new CP12MasterDAL();
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
            DataSet dataSet = new DataSet();
			bool closeConnection = false;
			// No column name is taken, so neither CheckColumnName nor a parameter is needed.
			string queryStr = "SELECT * FROM CP12Master ";
			if(connectionDB == null)
				throw new ArgumentException();
			try
			{	
				commandDB.Connection = connectionDB;
                commandDB.CommandText = queryStr;
                dataAdapterDB.SelectCommand = commandDB;
				
				if(connectionDB.State != ConnectionState.Open)
				{
				    connectionDB.Open();
				    closeConnection = true;
				}
				else
					closeConnection = false;

				// Until finally disposes the DataSet, every row is held twice, once in the DataSet
				// and once as a CP12Master, which grows with table size.
				dataAdapterDB.Fill(dataSet);

				if(closeConnection)
					connectionDB.Close();				
			    // An empty table skips the loop and the method returns an empty list.
			    foreach(DataRow dr in dataSet.Tables[0].Rows)
				{
					CP12Master objectDR = new CP12Master();

                    // A column present in the table but missing from this block is ignored, while
                    // one listed here but absent from the table makes IsNull throw.
                    if (!dr.IsNull("ObjectID")) objectDR.ObjectID = Convert.ToString(dr["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("UserID")) objectDR.UserID = Convert.ToString(dr["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("Active")) objectDR.Active = Convert.ToBoolean(dr["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ObjectName")) objectDR.ObjectName = Convert.ToString(dr["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("SiteLocation")) objectDR.SiteLocation = Convert.ToString(dr["SiteLocation"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CP12Status")) objectDR.CP12Status = Convert.ToInt32(dr["CP12Status"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("LastStateChange")) objectDR.LastStateChange = Convert.ToDateTime(dr["LastStateChange"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CurrentCP12ReferenceNo")) objectDR.CurrentCP12ReferenceNo = Convert.ToString(dr["CurrentCP12ReferenceNo"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CurrentCP12IssuedOn")) objectDR.CurrentCP12IssuedOn = Convert.ToDateTime(dr["CurrentCP12IssuedOn"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CurrentCP12IssueCP12State")) objectDR.CurrentCP12IssueCP12State = Convert.ToInt32(dr["CurrentCP12IssueCP12State"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("NextCP12Activity")) objectDR.NextCP12Activity = Convert.ToDateTime(dr["NextCP12Activity"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CurrentCP12ExpiryDate")) objectDR.CurrentCP12ExpiryDate = Convert.ToDateTime(dr["CurrentCP12ExpiryDate"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ServiceLetter01Template")) objectDR.ServiceLetter01Template = Convert.ToInt32(dr["ServiceLetter01Template"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ServiceLetter02Template")) objectDR.ServiceLetter02Template = Convert.ToInt32(dr["ServiceLetter02Template"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ServiceLetter03Template")) objectDR.ServiceLetter03Template = Convert.ToInt32(dr["ServiceLetter03Template"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("ServiceLetter04Template")) objectDR.ServiceLetter04Template = Convert.ToInt32(dr["ServiceLetter04Template"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("CP12CriticalStopLetterTemplate")) objectDR.CP12CriticalStopLetterTemplate = Convert.ToInt32(dr["CP12CriticalStopLetterTemplate"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("HoldProcessingLoop")) objectDR.HoldProcessingLoop = Convert.ToBoolean(dr["HoldProcessingLoop"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("Notes")) objectDR.Notes = Convert.ToString(dr["Notes"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("EngineerName")) objectDR.EngineerName = Convert.ToString(dr["EngineerName"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    if (!dr.IsNull("DocumentRefNo")) objectDR.DocumentRefNo = Convert.ToString(dr["DocumentRefNo"], System.Threading.Thread.CurrentThread.CurrentCulture);

                    objectDR.AcceptChanges();
					objectList.Add(objectDR);
				}

        	}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(closeConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				dataSet.Dispose();
			    dataSet = null;
                dataAdapterDB = null;
                commandDB.Dispose();
                commandDB = null;
			}
			return objectList;
		}

		/// <summary>
		/// Unfiltered counterpart of LoadDataToDataSetByField; the caller gets the filled DataSet
		/// and is responsible for disposing it.
		/// </summary>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet dataSet = new DataSet();
			bool closeConnection = false;
			string queryStr = "SELECT * FROM CP12Master ";
			if(connectionDB == null)
				throw new ArgumentException();
			try
			{	
				commandDB.Connection = connectionDB;
                commandDB.CommandText = queryStr;
                dataAdapterDB.SelectCommand = commandDB;
				
				if(connectionDB.State != ConnectionState.Open)
				{
				    connectionDB.Open();
				    closeConnection = true;
				}
				else
					closeConnection = false;

				// The row count Fill returns is ignored; callers read it from
				// Tables[0].Rows.Count.
				dataAdapterDB.Fill(dataSet);

				if(closeConnection)
					connectionDB.Close();
        	}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(closeConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
                dataAdapterDB = null;
                commandDB.Dispose();
                commandDB = null;
			}
			return dataSet;
		}
        #endregion


		#region Insert, Update

		/// <summary>
		/// Inserts one CP12Master row per item in dataList, in list order, on a single reused
		/// command inside transactionDB, writing all 21 columns each time. An empty list still
		/// opens and closes a closed connection but sends no statement. Items already executed
		/// before an exception are not undone here; rolling them back is left to the caller's
		/// transaction.
		/// </summary>
		public static void InsertToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB,CP12MasterDAL dataList)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameterDB = null;
			bool closeConnection = false;
			string queryStr = string.Empty;
			if(connectionDB == null)
				throw new ArgumentException();
			try
			{
				// The column list and VALUES placeholders follow the order of columnNames; adding
				// a column means changing this text, the parameter block below, the load mappings
				// and columnNames together.
				queryStr = "INSERT INTO CP12Master ( ObjectID , UserID , Active , ObjectName , SiteLocation , CP12Status , LastStateChange , CurrentCP12ReferenceNo , CurrentCP12IssuedOn , CurrentCP12IssueCP12State , NextCP12Activity , CurrentCP12ExpiryDate , ServiceLetter01Template , ServiceLetter02Template , ServiceLetter03Template , ServiceLetter04Template , CP12CriticalStopLetterTemplate , HoldProcessingLoop , Notes , EngineerName , DocumentRefNo ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @SiteLocation , @CP12Status , @LastStateChange , @CurrentCP12ReferenceNo , @CurrentCP12IssuedOn , @CurrentCP12IssueCP12State , @NextCP12Activity , @CurrentCP12ExpiryDate , @ServiceLetter01Template , @ServiceLetter02Template , @ServiceLetter03Template , @ServiceLetter04Template , @CP12CriticalStopLetterTemplate , @HoldProcessingLoop , @Notes , @EngineerName , @DocumentRefNo ) ";
				// The transaction is assigned once and covers every statement this command
				// executes in the loop.
				commandDB.Transaction = transactionDB;
                commandDB.CommandText = queryStr;                             
                commandDB.Connection = connectionDB;
				
				if(connectionDB.State != ConnectionState.Open)
				{
				    connectionDB.Open();
				    closeConnection = true;
				}
				else
					closeConnection = false;
				
				// dataList is enumerated directly, so it must not be modified while the loop runs;
				// its underlying list enumerator throws InvalidOperationException if it is.
				foreach(CP12Master dataRow in dataList)
				{
                    // Clearing is required because the command is reused, and the previous item's
                    // parameters would otherwise remain alongside the new ones with the same
                    // names.
                    commandDB.Parameters.Clear();
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    // Each parameter here gets an explicit DbType, unlike the filter parameter in
                    // the delete and load routines, so the provider does not infer types from the
                    // values.
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@ObjectID";
                    // Only the four date properties get an explicit null-to-DBNull conversion;
                    // every other property is assigned to Value as it stands.
                    parameterDB.Value = dataRow.ObjectID;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@UserID";
                    parameterDB.Value = dataRow.UserID;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@Active";
                    parameterDB.Value = dataRow.Active;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@ObjectName";
                    parameterDB.Value = dataRow.ObjectName;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@SiteLocation";
                    parameterDB.Value = dataRow.SiteLocation;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@CP12Status";
                    parameterDB.Value = dataRow.CP12Status;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@LastStateChange";
                    // A date with no value is sent as DBNull.Value, which stores NULL, for example
                    // a master with no recorded state change gets a NULL LastStateChange rather
                    // than a default date.
                    if (!dataRow.LastStateChange.HasValue)
                        parameterDB.Value = DBNull.Value;
                    else
                        parameterDB.Value = dataRow.LastStateChange;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@CurrentCP12ReferenceNo";
                    parameterDB.Value = dataRow.CurrentCP12ReferenceNo;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@CurrentCP12IssuedOn";
                    if (!dataRow.CurrentCP12IssuedOn.HasValue)
                        parameterDB.Value = DBNull.Value;
                    else
                        parameterDB.Value = dataRow.CurrentCP12IssuedOn;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@CurrentCP12IssueCP12State";
                    parameterDB.Value = dataRow.CurrentCP12IssueCP12State;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@NextCP12Activity";
                    if (!dataRow.NextCP12Activity.HasValue)
                        parameterDB.Value = DBNull.Value;
                    else
                        parameterDB.Value = dataRow.NextCP12Activity;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@CurrentCP12ExpiryDate";
                    if (!dataRow.CurrentCP12ExpiryDate.HasValue)
                        parameterDB.Value = DBNull.Value;
                    else
                        parameterDB.Value = dataRow.CurrentCP12ExpiryDate;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@ServiceLetter01Template";
                    parameterDB.Value = dataRow.ServiceLetter01Template;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@ServiceLetter02Template";
                    parameterDB.Value = dataRow.ServiceLetter02Template;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@ServiceLetter03Template";
                    parameterDB.Value = dataRow.ServiceLetter03Template;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@ServiceLetter04Template";
                    parameterDB.Value = dataRow.ServiceLetter04Template;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@CP12CriticalStopLetterTemplate";
                    parameterDB.Value = dataRow.CP12CriticalStopLetterTemplate;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@HoldProcessingLoop";
                    parameterDB.Value = dataRow.HoldProcessingLoop;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@Notes";
                    parameterDB.Value = dataRow.Notes;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@EngineerName";
                    parameterDB.Value = dataRow.EngineerName;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@DocumentRefNo";
                    parameterDB.Value = dataRow.DocumentRefNo;
                    commandDB.Parameters.Add(parameterDB);

                    // One statement per item; an item that fails throws out of the loop and the
                    // later items are never sent.
                    commandDB.ExecuteNonQuery();
				}
				
				if(closeConnection)
					connectionDB.Close();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(closeConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
                commandDB.Dispose();
                commandDB = null;
			}
		}
		 
		public static void UpdateToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB,CP12MasterDAL dataList,string primaryKeyName)
		{
			IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter parameterDB = null;
			bool closeConnection = false;
			string queryStr = string.Empty;
			if(connectionDB == null)
				throw new ArgumentException();
			try
			{
				// The key column name goes through CheckColumnName before being joined into the
				// WHERE clause, and its placeholder is "@PrimaryKey" plus that name, which keeps
				// it apart from the SET placeholder of the same column.
				queryStr = "UPDATE CP12Master SET ObjectID = @ObjectID ,UserID = @UserID ,Active = @Active ,ObjectName = @ObjectName ,SiteLocation = @SiteLocation ,CP12Status = @CP12Status ,LastStateChange = @LastStateChange ,CurrentCP12ReferenceNo = @CurrentCP12ReferenceNo ,CurrentCP12IssuedOn = @CurrentCP12IssuedOn ,CurrentCP12IssueCP12State = @CurrentCP12IssueCP12State ,NextCP12Activity = @NextCP12Activity ,CurrentCP12ExpiryDate = @CurrentCP12ExpiryDate ,ServiceLetter01Template = @ServiceLetter01Template ,ServiceLetter02Template = @ServiceLetter02Template ,ServiceLetter03Template = @ServiceLetter03Template ,ServiceLetter04Template = @ServiceLetter04Template ,CP12CriticalStopLetterTemplate = @CP12CriticalStopLetterTemplate ,HoldProcessingLoop = @HoldProcessingLoop ,Notes = @Notes ,EngineerName = @EngineerName ,DocumentRefNo = @DocumentRefNo   WHERE " + CheckColumnName(primaryKeyName) + "=@PrimaryKey"+primaryKeyName;
				commandDB.Transaction = transactionDB;
                commandDB.CommandText = queryStr;
                commandDB.Connection = connectionDB;
				
				if(connectionDB.State != ConnectionState.Open)
				{
				    connectionDB.Open();
				    closeConnection = true;
				}
				else
					closeConnection = false;
				// Same per-item parameter clearing and rebuilding as the insert, in the same
				// order, with the key parameter added last.
				foreach(CP12Master dataRow in dataList)
				{
                    commandDB.Parameters.Clear();
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@ObjectID";
                    parameterDB.Value = dataRow.ObjectID;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@UserID";
                    parameterDB.Value = dataRow.UserID;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@Active";
                    parameterDB.Value = dataRow.Active;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@ObjectName";
                    parameterDB.Value = dataRow.ObjectName;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@SiteLocation";
                    parameterDB.Value = dataRow.SiteLocation;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@CP12Status";
                    parameterDB.Value = dataRow.CP12Status;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@LastStateChange";
                    if (!dataRow.LastStateChange.HasValue)
                        parameterDB.Value = DBNull.Value;
                    else
                        parameterDB.Value = dataRow.LastStateChange;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@CurrentCP12ReferenceNo";
                    parameterDB.Value = dataRow.CurrentCP12ReferenceNo;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@CurrentCP12IssuedOn";
                    if (!dataRow.CurrentCP12IssuedOn.HasValue)
                        parameterDB.Value = DBNull.Value;
                    else
                        parameterDB.Value = dataRow.CurrentCP12IssuedOn;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@CurrentCP12IssueCP12State";
                    parameterDB.Value = dataRow.CurrentCP12IssueCP12State;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@NextCP12Activity";
                    if (!dataRow.NextCP12Activity.HasValue)
                        parameterDB.Value = DBNull.Value;
                    else
                        parameterDB.Value = dataRow.NextCP12Activity;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.DateTime;
                    parameterDB.ParameterName = "@CurrentCP12ExpiryDate";
                    if (!dataRow.CurrentCP12ExpiryDate.HasValue)
                        parameterDB.Value = DBNull.Value;
                    else
                        parameterDB.Value = dataRow.CurrentCP12ExpiryDate;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@ServiceLetter01Template";
                    parameterDB.Value = dataRow.ServiceLetter01Template;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@ServiceLetter02Template";
                    parameterDB.Value = dataRow.ServiceLetter02Template;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@ServiceLetter03Template";
                    parameterDB.Value = dataRow.ServiceLetter03Template;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@ServiceLetter04Template";
                    parameterDB.Value = dataRow.ServiceLetter04Template;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Int32;
                    parameterDB.ParameterName = "@CP12CriticalStopLetterTemplate";
                    parameterDB.Value = dataRow.CP12CriticalStopLetterTemplate;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.Boolean;
                    parameterDB.ParameterName = "@HoldProcessingLoop";
                    parameterDB.Value = dataRow.HoldProcessingLoop;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@Notes";
                    parameterDB.Value = dataRow.Notes;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@EngineerName";
                    parameterDB.Value = dataRow.EngineerName;
                    commandDB.Parameters.Add(parameterDB);

                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = DbType.String;
                    parameterDB.ParameterName = "@DocumentRefNo";
                    parameterDB.Value = dataRow.DocumentRefNo;
                    commandDB.Parameters.Add(parameterDB);

                    // The key parameter has to come after the others because it copies DbType and
                    // Value from the already-added parameter named "@" plus primaryKeyName, so the
                    // name passed in must match one of the @ names above for that lookup to find
                    // it.
                    parameterDB = DALDBEngineClassFactory.getIDbDataParameter();
                    parameterDB.DbType = ((IDataParameter)commandDB.Parameters["@" + primaryKeyName]).DbType;
                    parameterDB.ParameterName = "PrimaryKey" + primaryKeyName;
                    parameterDB.Value = ((IDataParameter)commandDB.Parameters["@" + primaryKeyName]).Value;
                    commandDB.Parameters.Add(parameterDB);

                    // Affected rows are ignored, so a key that matches no row passes silently, and
                    // one that matches several rows updates all of them.
                    commandDB.ExecuteNonQuery();
                }
				
				if(closeConnection)
					connectionDB.Close();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if(closeConnection && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();
				commandDB.Dispose();
		        commandDB = null;
			}
		}
		 
        #endregion

		#endregion

        #region Helper Method

        /// <summary>
        /// Serializes an object graph to bytes with BinaryFormatter through an in-memory stream. A
        /// SerializationException, such as a type in the graph not being marked serializable,
        /// yields null instead of an exception, while any other exception still propagates.
        /// </summary>
        public static byte[] ObjectToByteArray(Object obj)
        {
            MemoryStream ms = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            try
            {
                bf.Serialize(ms, obj);
                // ToArray copies the bytes out before finally closes the stream, so the returned
                // array stays valid after the close.
                return ms.ToArray();
            }
            catch (SerializationException)
            {
                return null;
            }
            finally
            {
                ms.Close();
            }
        }

        /// <summary>
        /// The list CheckColumnName checks against: the 21 CP12Master columns in the same order as
        /// the INSERT column list and the load mappings.
        /// </summary>
        private static readonly string[] columnNames = new string[]
        {
            "ObjectID", "UserID", "Active", "ObjectName", "SiteLocation", "CP12Status", "LastStateChange",
            "CurrentCP12ReferenceNo", "CurrentCP12IssuedOn", "CurrentCP12IssueCP12State", "NextCP12Activity",
            "CurrentCP12ExpiryDate", "ServiceLetter01Template", "ServiceLetter02Template", "ServiceLetter03Template",
            "ServiceLetter04Template", "CP12CriticalStopLetterTemplate", "HoldProcessingLoop", "Notes",
            "EngineerName", "DocumentRefNo"
        };

        /// <summary>
        /// Returns the caller's own spelling of a column name when it equals an entry in
        /// columnNames ignoring case, and otherwise throws ArgumentException; null never matches.
        /// For example "objectid" passes and comes back as "objectid", while "ObjectIDs" fails.
        /// </summary>
        private static string CheckColumnName(string columnName)
        {
            foreach (string name in columnNames)
            {
                // Ordinal comparison ignoring case means the thread culture never changes which
                // names pass.
                if (string.Equals(name, columnName, StringComparison.OrdinalIgnoreCase))
                    return columnName;
            }
            // Thrown without a message, the same bare ArgumentException used for a null
            // connection.
            throw new ArgumentException();
        }
        #endregion

	}
}
