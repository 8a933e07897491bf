/*
 * Reads, writes and deletes rows of the SiteLocation table and maps them to and from SiteLocation
 * objects. The class is itself a BindingList of those objects, so a loaded result can be bound
 * directly or handed back for saving. Every data method is static: it gets its command, data
 * adapter and parameter objects from DALDBEngineClassFactory, opens the caller's connection only
 * if it is not already open, and runs one SQL statement, or one per list item for inserts and
 * updates. It closes the connection again only when it opened it itself. Column names from callers
 * go through CheckFieldName before any command runs, values always travel as parameters, and a
 * final helper turns a serializable object into a byte array.
 */
using System.Data;
using System.Threading;
using System;
using System.ComponentModel;

namespace CallCentreManager
{
	//--------------------------------------------------------------------
  	/// <summary>
  	///Data Source Object
  	/// <see cref="(DataAccessObject) – c#" />
  	/// </summary>
    public class SiteLocationDAL : BindingList<SiteLocation>
    {
		#region Methods
        //--------------------------------------------------------------------   		
		/// <summary>
		/// Get Version Method 
		/// </summary>
		/// <returns>string</returns>
		public string Version
		{
			// Returns a fixed string written into the code; it is not read from the assembly or
			// the database, so it changes only when this literal is edited.
			get{ return "1.0.0.0"; } 
		}
        //--------------------------------------------------------------------
		/// <summary>
		/// Checks that a field name holds only letters, digits and underscores
		/// </summary>
		/// <param name="fieldName">Field name</param>
		private static void CheckFieldName(String fieldName)
		{
			// A null or empty name returns without an error, so only a non-empty name is inspected
			// character by character. Callers run this check before their try block, so a rejected
			// name throws before any connection is opened or any command is executed.
			if(String.IsNullOrEmpty(fieldName))
				return;

			foreach(char ch in fieldName)
			{
				// Char.IsLetterOrDigit accepts Unicode letters and digits, not only ASCII ones.
				// For example "SiteReferenceNumber" and "GPS_X" pass, while "Site Type" fails on
				// the space and "Active=1" fails on the '='. The first bad character throws an
				// ArgumentException naming fieldName, and the remaining characters are not
				// checked.
				if(!(Char.IsLetterOrDigit(ch) || ch == '_'))
					throw new ArgumentException("Invalid field name", "fieldName");
			}
		}
        //--------------------------------------------------------------------
		/// <summary>
		/// DeleteDataByFiled Method 
		/// </summary>
		/// <param name="connectionDB"><see cref="IDbConnection" /></param>
		/// <param name="transactionDB"><see cref="IDbTransaction" /></param>
		/// <param name="filedName">Field name</param>
		/// <param name="fieldValue">Field value</param>
		/// <exception cref="System.Exception">
		/// Throws an <see cref="System.Exception"/> if an unexpected error 
		/// occurred during the execute delete sql.
		/// </exception> 
		public static void DeleteDataByFiled( IDbConnection connectionDB,
												IDbTransaction transactionDB,
												String filedName, 
												String fieldValue)
		{
			// Deletes every SiteLocation row whose named column equals fieldValue; zero, one or
			// many rows may match, and the affected-row count returned by ExecuteNonQuery is
			// discarded. The column name is written into the SQL text itself, because a column
			// cannot be a parameter, while the value is bound as a parameter.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter dbDataParameter = null;
			// wasClosed starts false, so if anything throws before the connection is opened, the
			// finally block leaves the caller's connection alone.
			bool wasClosed = false;
			// For filedName "Customer" the text becomes "DELETE FROM SiteLocation WHERE Customer =
			// @Customer ", with the name used both as the column and as the placeholder. The
			// string is built before CheckFieldName runs, but it reaches a command only after that
			// check has passed.
			string sqlCommandText = String.Format("DELETE FROM SiteLocation WHERE {0} = @{1} ", filedName, filedName);

			// A null connection throws ArgumentException at once, before anything is assigned or
			// opened; every data method in this class starts with this same check.
			if(!(connectionDB != null))
				throw new ArgumentException();

			CheckFieldName(filedName);

			try
			{
				// Assigning transactionDB lets the delete take part in a transaction the caller
				// began on the same connection, and committing or rolling back stays with the
				// caller. A null transaction leaves the command outside any explicit transaction.
				dbCommand.Transaction = transactionDB;
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = sqlCommandText;

				dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
				// The parameter is named with the bare column name and no DbType is set, so the
				// value is bound as the string fieldValue and any type conversion is left to the
				// provider and database.
				dbDataParameter.ParameterName = filedName;
				dbDataParameter.Value = fieldValue;
				dbCommand.Parameters.Add(dbDataParameter);

				// wasClosed records whether this method opened the connection itself. Only a
				// connection opened here is closed again. A connection the caller already opened,
				// for example one carrying transactionDB, is left open for the caller.
				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
				{
					wasClosed = false;
				}
				
				// Runs the delete once. An exception here still passes through the finally block
				// below, which closes a connection this method opened and disposes the command.
				dbCommand.ExecuteNonQuery();	

				// On the success path the connection is closed here, so the State test in the
				// finally block then finds it closed and does nothing more.
				if(wasClosed)
					connectionDB.Close();
			}
			catch (Exception)
			{
				// Rethrows the same exception with its original stack trace; the finally block
				// runs cleanup either way.
				throw;
			}
			finally
			{
			  // This handles the failure path: if an exception left a self-opened connection open,
			  // it is closed here. The State test keeps this from closing a second time after the
			  // success path already did.
			  if(wasClosed && connectionDB.State == ConnectionState.Open)
				connectionDB.Close();

			  // The command is disposed on every path, while the connection is never disposed here
			  // because it belongs to the caller.
			  dbCommand.Dispose();
			  dbCommand = null;
			}
		}
        //--------------------------------------------------------------------
		/// <summary>
		/// LoadDataToObjectListByField Method 
		/// </summary>
		/// <param name="connectionDB"><see cref="IDbConnection" /></param>
		/// <param name="filedName">Field name</param>
		/// <param name="fieldValue">Field value</param>
		/// <returns>SiteLocationDAL</returns>
		/// <exception cref="System.Exception">
		/// Throws an <see cref="System.Exception"/> if an unexpected error 
		/// occurred during the execute select sql.
		/// </exception> 
		public static SiteLocationDAL LoadDataToObjectListByField(IDbConnection connectionDB, 												
													String filedName, 
													String fieldValue)
		{
			// Builds a fresh list on each call, runs a parameterised SELECT on the named column,
			// fills a DataSet and copies each resulting row into a new SiteLocation added to that
			// list. The returned list is new and owned by the caller; nothing is cached between
			// calls.
			SiteLocationDAL dataList = new SiteLocationDAL();
			// The command and adapter come from DALDBEngineClassFactory, so this method works only
			// through the IDb interfaces and the concrete provider is whatever that factory
			// returns.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter dbDataParameter =null;
			DataSet dataSet = new DataSet();
			bool wasClosed = false;
			// For filedName "SiteStatus" the text is "SELECT * FROM SiteLocation WHERE SiteStatus
			// = @SiteStatus ". SELECT * returns whatever columns the table has, and the mapping
			// loop below picks them out by name.
			string sqlCommandText = String.Format("SELECT * FROM SiteLocation WHERE {0} = @{1} ", filedName, filedName);

			if(!(connectionDB != null))
				throw new ArgumentException();

			CheckFieldName(filedName);

			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = sqlCommandText;

				dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
				dbDataParameter.ParameterName = filedName;
				// fieldValue is a string even when the column is numeric, such as SiteType; no
				// DbType is set, so matching a number column relies on the provider or database
				// converting the text.
				dbDataParameter.Value = fieldValue;
				dbCommand.Parameters.Add(dbDataParameter);

				dbDataAdapter.SelectCommand = dbCommand;

				// This follows the same ownership rule as DeleteDataByFiled: only a connection
				// opened here is closed by this method.
				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
				{
					wasClosed = false;
				}

				// Fill reads every matching row into a new table in dataSet, so Tables[0] below
				// holds the result. All rows are in memory before the loop starts, which is why
				// the connection can be closed straight after.
				dbDataAdapter.Fill(dataSet); 
				
				// Closing right after Fill, before the mapping loop, releases a self-opened
				// connection as early as possible; the loop works only on the in-memory DataSet.
				if(wasClosed)
					connectionDB.Close();

				// No matching rows gives an empty table, so the loop does nothing and an empty
				// list is returned. Each row becomes exactly one SiteLocation, kept in the order
				// Fill produced the rows.
				foreach(DataRow dr in dataSet.Tables[0].Rows)
				{
					// Each column is tested with IsNull before converting, so a database null
					// leaves the property at whatever value a new SiteLocation starts with. IsNull
					// by name throws ArgumentException when the result lacks that column, so every
					// mapped column name must exist in the table.
					SiteLocation siteLocation = new SiteLocation();

					if(!dr.IsNull("ObjectID"))
						siteLocation.ObjectID = Convert.ToString(dr["ObjectID"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("UserID"))
						siteLocation.UserID = Convert.ToString(dr["UserID"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("Active"))
						siteLocation.Active = Convert.ToBoolean(dr["Active"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("ObjectName"))
						siteLocation.ObjectName = Convert.ToString(dr["ObjectName"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("SiteReferenceNumber"))
						siteLocation.SiteReferenceNumber = Convert.ToString(dr["SiteReferenceNumber"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("ExternalReferenceNumber"))
						siteLocation.ExternalReferenceNumber = Convert.ToString(dr["ExternalReferenceNumber"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("Customer"))
						siteLocation.Customer = Convert.ToString(dr["Customer"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("SiteType"))
						siteLocation.SiteType = Convert.ToInt32(dr["SiteType"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("SiteStatus"))
						siteLocation.SiteStatus = Convert.ToInt32(dr["SiteStatus"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("ContactPerson"))
						siteLocation.ContactPerson = Convert.ToString(dr["ContactPerson"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine01"))
						siteLocation.PostalAddressLine01 = Convert.ToString(dr["PostalAddressLine01"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine02"))
						siteLocation.PostalAddressLine02 = Convert.ToString(dr["PostalAddressLine02"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine03"))
						siteLocation.PostalAddressLine03 = Convert.ToString(dr["PostalAddressLine03"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine04"))
						siteLocation.PostalAddressLine04 = Convert.ToString(dr["PostalAddressLine04"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine05"))
						siteLocation.PostalAddressLine05 = Convert.ToString(dr["PostalAddressLine05"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine06"))
						siteLocation.PostalAddressLine06 = Convert.ToString(dr["PostalAddressLine06"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine07"))
						siteLocation.PostalAddressLine07 = Convert.ToString(dr["PostalAddressLine07"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine08"))
						siteLocation.PostalAddressLine08 = Convert.ToString(dr["PostalAddressLine08"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine09"))
						siteLocation.PostalAddressLine09 = Convert.ToString(dr["PostalAddressLine09"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressForDisplay"))
						siteLocation.PostalAddressForDisplay = Convert.ToString(dr["PostalAddressForDisplay"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine01"))
						siteLocation.BillingAddressLine01 = Convert.ToString(dr["BillingAddressLine01"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine02"))
						siteLocation.BillingAddressLine02 = Convert.ToString(dr["BillingAddressLine02"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine03"))
						siteLocation.BillingAddressLine03 = Convert.ToString(dr["BillingAddressLine03"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine04"))
						siteLocation.BillingAddressLine04 = Convert.ToString(dr["BillingAddressLine04"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine05"))
						siteLocation.BillingAddressLine05 = Convert.ToString(dr["BillingAddressLine05"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine06"))
						siteLocation.BillingAddressLine06 = Convert.ToString(dr["BillingAddressLine06"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine07"))
						siteLocation.BillingAddressLine07 = Convert.ToString(dr["BillingAddressLine07"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine08"))
						siteLocation.BillingAddressLine08 = Convert.ToString(dr["BillingAddressLine08"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine09"))
						siteLocation.BillingAddressLine09 = Convert.ToString(dr["BillingAddressLine09"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressForDisplay"))
						siteLocation.BillingAddressForDisplay = Convert.ToString(dr["BillingAddressForDisplay"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PhoneNumber"))
						siteLocation.PhoneNumber = Convert.ToString(dr["PhoneNumber"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("FaxNumber"))
						siteLocation.FaxNumber = Convert.ToString(dr["FaxNumber"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("EmailAddress"))
						siteLocation.EmailAddress = Convert.ToString(dr["EmailAddress"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("GPSX"))
						siteLocation.GPSX = Convert.ToDouble(dr["GPSX"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("GPSY"))
						siteLocation.GPSY = Convert.ToDouble(dr["GPSY"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("GPSZ"))
						siteLocation.GPSZ = Convert.ToDouble(dr["GPSZ"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("Notes"))
						siteLocation.Notes = Convert.ToString(dr["Notes"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("CP12Enable"))
						siteLocation.CP12Enable = Convert.ToBoolean(dr["CP12Enable"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("OwnServiceContract"))
						siteLocation.OwnServiceContract = Convert.ToBoolean(dr["OwnServiceContract"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("OwnServiceContractExpiresOn"))
						siteLocation.OwnServiceContractExpiresOn = Convert.ToDateTime(dr["OwnServiceContractExpiresOn"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("TextMessageNumber"))
						siteLocation.TextMessageNumber = Convert.ToString(dr["TextMessageNumber"], Thread.CurrentThread.CurrentCulture);

					// Runs once per object and only after every property has been assigned, so it
					// sees the fully loaded values.
					siteLocation.AcceptChanges();

					// Adding to a BindingList raises its ListChanged event for each item, but this
					// list is a new local one that nothing has bound to yet.
					dataList.Add(siteLocation);
				}

				// Returning inside try still runs the finally block, which disposes the DataSet;
				// the SiteLocation objects already hold copies of the values and no longer need
				// it.
				return dataList;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			  if(wasClosed && connectionDB.State == ConnectionState.Open)
				connectionDB.Close();

			  // The DataSet is disposed here because only the copied objects leave this method,
			  // unlike LoadDataToDataSetByField, which hands its DataSet to the caller.
			  dataSet.Dispose();
			  dataSet = null;

			  // The adapter is only set to null because IDbDataAdapter does not itself expose
			  // Dispose.
			  dbDataAdapter = null;
			  
			  dbCommand.Dispose();
			  dbCommand = null;
			}

		}
        //--------------------------------------------------------------------
		/// <summary>
		/// LoadDataToDataSetByField Method 
		/// </summary>
		/// <param name="connectionDB"><see cref="IDbConnection" /></param>
		/// <param name="filedName">Field name</param>
		/// <param name="fieldValue">Field value</param>
		/// <exception cref="System.Exception">
		/// Throws an <see cref="System.Exception"/> if an unexpected error 
		/// occurred during the execute select sql.
		/// </exception> 
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, 												
													   String filedName, 
													   String fieldValue)
		{
			// Runs the same parameterised SELECT as LoadDataToObjectListByField but returns the
			// filled DataSet instead of mapping rows to objects. Column values keep the types the
			// provider gives them and database nulls stay as DBNull, with none of the culture
			// conversions the object loaders apply.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter dbDataParameter =null;
			DataSet dataSet = new DataSet();
			bool wasClosed = false;
			string sqlCommandText = String.Format("SELECT * FROM SiteLocation WHERE {0} = @{1} ", filedName, filedName);

			if(!(connectionDB != null))
				throw new ArgumentException();

			// The name check runs before the try block, so a bad column name throws before the
			// connection is opened or the adapter runs.
			CheckFieldName(filedName);

			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = sqlCommandText;

				dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
				dbDataParameter.ParameterName = filedName;
				dbDataParameter.Value = fieldValue;
				dbCommand.Parameters.Add(dbDataParameter);

				dbDataAdapter.SelectCommand = dbCommand;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
				{
					wasClosed = false;
				}

				// If the connection was opened here, Fill reads all rows and the connection is
				// closed again before returning, so the caller receives a disconnected copy.
				dbDataAdapter.Fill(dataSet); 
				
				if(wasClosed)
					connectionDB.Close();

				// The DataSet is returned and, unlike in the object loaders, not disposed in
				// finally; the caller owns it and should dispose it when done.
				return dataSet;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			  if(wasClosed && connectionDB.State == ConnectionState.Open)
				connectionDB.Close();

		      // Only the command is disposed; the connection is left in the state it had before
		      // the call.
		      dbDataAdapter = null;
			  
			  dbCommand.Dispose();
			  dbCommand = null;
			}

		}
        //--------------------------------------------------------------------
		/// <summary>
		/// LoadDataToObjectListAll Method 
		/// </summary>
		/// <param name="connectionDB"><see cref="IDbConnection" /></param>
		/// <returns>SiteLocationDAL</returns>
		/// <exception cref="System.Exception">
		/// Throws an <see cref="System.Exception"/> if an unexpected error 
		/// occurred during the execute select sql.
		/// </exception> 
		public static SiteLocationDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
			// Uses the same mapping as LoadDataToObjectListByField but with no WHERE clause, so
			// every SiteLocation row is loaded into memory at once. There is no column name to
			// validate, so CheckFieldName is not called.
			SiteLocationDAL dataList = new SiteLocationDAL();
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet dataSet = new DataSet();
			bool wasClosed = false;
			// No parameters are added because the statement has no placeholders, and the command
			// runs as it is.
			string sqlCommandText = "SELECT * FROM SiteLocation ";

			if(!(connectionDB != null))
				throw new ArgumentException();

			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = sqlCommandText;

				dbDataAdapter.SelectCommand = dbCommand;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
				{
					wasClosed = false;
				}

				dbDataAdapter.Fill(dataSet); 
				
				if(wasClosed)
					connectionDB.Close();

				// An empty table yields an empty list; otherwise each row is mapped column for
				// column exactly as in the by-field loader.
				foreach(DataRow dr in dataSet.Tables[0].Rows)
				{
					SiteLocation siteLocation = new SiteLocation();

					// ObjectID is always read as text through Convert.ToString, whatever its
					// stored type, so a numeric key would be formatted using the current culture.
					if(!dr.IsNull("ObjectID"))
						siteLocation.ObjectID = Convert.ToString(dr["ObjectID"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("UserID"))
						siteLocation.UserID = Convert.ToString(dr["UserID"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("Active"))
						siteLocation.Active = Convert.ToBoolean(dr["Active"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("ObjectName"))
						siteLocation.ObjectName = Convert.ToString(dr["ObjectName"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("SiteReferenceNumber"))
						siteLocation.SiteReferenceNumber = Convert.ToString(dr["SiteReferenceNumber"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("ExternalReferenceNumber"))
						siteLocation.ExternalReferenceNumber = Convert.ToString(dr["ExternalReferenceNumber"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("Customer"))
						siteLocation.Customer = Convert.ToString(dr["Customer"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("SiteType"))
						siteLocation.SiteType = Convert.ToInt32(dr["SiteType"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("SiteStatus"))
						siteLocation.SiteStatus = Convert.ToInt32(dr["SiteStatus"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("ContactPerson"))
						siteLocation.ContactPerson = Convert.ToString(dr["ContactPerson"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine01"))
						siteLocation.PostalAddressLine01 = Convert.ToString(dr["PostalAddressLine01"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine02"))
						siteLocation.PostalAddressLine02 = Convert.ToString(dr["PostalAddressLine02"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine03"))
						siteLocation.PostalAddressLine03 = Convert.ToString(dr["PostalAddressLine03"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine04"))
						siteLocation.PostalAddressLine04 = Convert.ToString(dr["PostalAddressLine04"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine05"))
						siteLocation.PostalAddressLine05 = Convert.ToString(dr["PostalAddressLine05"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine06"))
						siteLocation.PostalAddressLine06 = Convert.ToString(dr["PostalAddressLine06"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine07"))
						siteLocation.PostalAddressLine07 = Convert.ToString(dr["PostalAddressLine07"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine08"))
						siteLocation.PostalAddressLine08 = Convert.ToString(dr["PostalAddressLine08"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressLine09"))
						siteLocation.PostalAddressLine09 = Convert.ToString(dr["PostalAddressLine09"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PostalAddressForDisplay"))
						siteLocation.PostalAddressForDisplay = Convert.ToString(dr["PostalAddressForDisplay"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine01"))
						siteLocation.BillingAddressLine01 = Convert.ToString(dr["BillingAddressLine01"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine02"))
						siteLocation.BillingAddressLine02 = Convert.ToString(dr["BillingAddressLine02"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine03"))
						siteLocation.BillingAddressLine03 = Convert.ToString(dr["BillingAddressLine03"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine04"))
						siteLocation.BillingAddressLine04 = Convert.ToString(dr["BillingAddressLine04"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine05"))
						siteLocation.BillingAddressLine05 = Convert.ToString(dr["BillingAddressLine05"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine06"))
						siteLocation.BillingAddressLine06 = Convert.ToString(dr["BillingAddressLine06"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine07"))
						siteLocation.BillingAddressLine07 = Convert.ToString(dr["BillingAddressLine07"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine08"))
						siteLocation.BillingAddressLine08 = Convert.ToString(dr["BillingAddressLine08"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressLine09"))
						siteLocation.BillingAddressLine09 = Convert.ToString(dr["BillingAddressLine09"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("BillingAddressForDisplay"))
						siteLocation.BillingAddressForDisplay = Convert.ToString(dr["BillingAddressForDisplay"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("PhoneNumber"))
						siteLocation.PhoneNumber = Convert.ToString(dr["PhoneNumber"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("FaxNumber"))
						siteLocation.FaxNumber = Convert.ToString(dr["FaxNumber"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("EmailAddress"))
						siteLocation.EmailAddress = Convert.ToString(dr["EmailAddress"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("GPSX"))
						siteLocation.GPSX = Convert.ToDouble(dr["GPSX"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("GPSY"))
						siteLocation.GPSY = Convert.ToDouble(dr["GPSY"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("GPSZ"))
						siteLocation.GPSZ = Convert.ToDouble(dr["GPSZ"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("Notes"))
						siteLocation.Notes = Convert.ToString(dr["Notes"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("CP12Enable"))
						siteLocation.CP12Enable = Convert.ToBoolean(dr["CP12Enable"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("OwnServiceContract"))
						siteLocation.OwnServiceContract = Convert.ToBoolean(dr["OwnServiceContract"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("OwnServiceContractExpiresOn"))
						siteLocation.OwnServiceContractExpiresOn = Convert.ToDateTime(dr["OwnServiceContractExpiresOn"], Thread.CurrentThread.CurrentCulture);

					if(!dr.IsNull("TextMessageNumber"))
						siteLocation.TextMessageNumber = Convert.ToString(dr["TextMessageNumber"], Thread.CurrentThread.CurrentCulture);

					// As in the by-field loader, this runs only after every column has been copied
					// into the object.
					siteLocation.AcceptChanges();

					dataList.Add(siteLocation);
				}

				// The list is returned after the finally block has closed a self-opened connection
				// and disposed the DataSet and command.
				return dataList;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			  if(wasClosed && connectionDB.State == ConnectionState.Open)
				connectionDB.Close();

			  dataSet.Dispose();
			  dataSet = null;

			  dbDataAdapter = null;
			  
			  dbCommand.Dispose();
			  dbCommand = null;
			}

		}
        //--------------------------------------------------------------------
		/// <summary>
		/// LoadDataToDataSetAll Method 
		/// </summary>
		/// <param name="connectionDB"><see cref="IDbConnection" /></param>
		/// <returns>DataSet</returns>
		/// <exception cref="System.Exception">
		/// Throws an <see cref="System.Exception"/> if an unexpected error 
		/// occurred during the execute select sql.
		/// </exception> 
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
			// Returns the whole SiteLocation table as a raw DataSet with no object mapping; it is
			// the unfiltered counterpart of LoadDataToDataSetByField, and the caller owns the
			// returned DataSet.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dbDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet dataSet = new DataSet();
			bool wasClosed = false;
			string sqlCommandText = "SELECT * FROM SiteLocation ";

			if(!(connectionDB != null))
				throw new ArgumentException();

			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = sqlCommandText;

				dbDataAdapter.SelectCommand = dbCommand;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
				{
					wasClosed = false;
				}

				// Every row of the table is read in one Fill, so memory use grows with the table
				// size.
				dbDataAdapter.Fill(dataSet); 
				
				if(wasClosed)
					connectionDB.Close();

				return dataSet;
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			  if(wasClosed && connectionDB.State == ConnectionState.Open)
				connectionDB.Close();

		      dbDataAdapter = null;
			  
			  dbCommand.Dispose();
			  dbCommand = null;
			}

		}
        //--------------------------------------------------------------------
		/// <summary>
		/// InsertToDataStore Method 
		/// </summary>
		/// <param name="connectionDB"><see cref="IDbConnection" /></param>
		/// <param name="transactionDB"><see cref="IDbTransaction" /></param>
		/// <param name="dataList">SiteLocationDAL dataList</param>
		/// <exception cref="System.Exception">
		/// Throws an <see cref="System.Exception"/> if an unexpected error 
		/// occurred during the execute insert sql.
		/// </exception> 
		public static void InsertToDataStore( IDbConnection connectionDB,
												IDbTransaction transactionDB,
												SiteLocationDAL dataList)
		{
			// Inserts one row per SiteLocation in dataList, reusing one command whose text is set
			// once and whose parameters are rebuilt for each item. An empty list opens and closes
			// the connection without running any statement. A null dataList makes the foreach
			// throw NullReferenceException after the connection was opened, and finally still
			// closes it.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter dbDataParameter = null;
			bool wasClosed = false;
			string sqlCommandText = string.Empty;

			if(!(connectionDB != null))
				throw new ArgumentException();
			
			try
			{
				// The statement names 41 columns with 41 matching placeholders, and the parameter
				// blocks in the loop follow the same column order; a new column needs a column
				// name, a placeholder and a parameter block all added together.
				sqlCommandText = "INSERT INTO SiteLocation ( ObjectID , UserID , Active , ObjectName , SiteReferenceNumber , ExternalReferenceNumber , Customer , SiteType , SiteStatus , ContactPerson , PostalAddressLine01 , PostalAddressLine02 , PostalAddressLine03 , PostalAddressLine04 , PostalAddressLine05 , PostalAddressLine06 , PostalAddressLine07 , PostalAddressLine08 , PostalAddressLine09 , PostalAddressForDisplay , BillingAddressLine01 , BillingAddressLine02 , BillingAddressLine03 , BillingAddressLine04 , BillingAddressLine05 , BillingAddressLine06 , BillingAddressLine07 , BillingAddressLine08 , BillingAddressLine09 , BillingAddressForDisplay , PhoneNumber , FaxNumber , EmailAddress , GPSX , GPSY , GPSZ , Notes , CP12Enable , OwnServiceContract , OwnServiceContractExpiresOn , TextMessageNumber ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @SiteReferenceNumber , @ExternalReferenceNumber , @Customer , @SiteType , @SiteStatus , @ContactPerson , @PostalAddressLine01 , @PostalAddressLine02 , @PostalAddressLine03 , @PostalAddressLine04 , @PostalAddressLine05 , @PostalAddressLine06 , @PostalAddressLine07 , @PostalAddressLine08 , @PostalAddressLine09 , @PostalAddressForDisplay , @BillingAddressLine01 , @BillingAddressLine02 , @BillingAddressLine03 , @BillingAddressLine04 , @BillingAddressLine05 , @BillingAddressLine06 , @BillingAddressLine07 , @BillingAddressLine08 , @BillingAddressLine09 , @BillingAddressForDisplay , @PhoneNumber , @FaxNumber , @EmailAddress , @GPSX , @GPSY , @GPSZ , @Notes , @CP12Enable , @OwnServiceContract , @OwnServiceContractExpiresOn , @TextMessageNumber ) ";

				// When transactionDB is given, every insert in the loop runs inside it and the
				// caller decides whether to commit or roll back; if one item fails, rows already
				// inserted stay pending in that transaction for the caller to handle.
				dbCommand.Transaction = transactionDB;
				dbCommand.CommandText = sqlCommandText;
				dbCommand.Connection = connectionDB;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
				{
					wasClosed = false;
				}

				foreach(SiteLocation siteLocation in dataList)
				{                   
					// Clearing first drops the previous item's parameters; without it the second
					// item would add a second set with the same names alongside the first.
					dbCommand.Parameters.Clear();

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					// Each parameter gets an explicit DbType matching its property: String for
					// text, Boolean for the flags, Int32 for SiteType and SiteStatus, Double for
					// the three GPS values and DateTime for the contract expiry.
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@ObjectID";
					// Property values are assigned as they are; among all the parameters, only
					// OwnServiceContractExpiresOn is mapped to DBNull.Value when null.
					dbDataParameter.Value = siteLocation.ObjectID;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@UserID";
					dbDataParameter.Value = siteLocation.UserID;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Boolean;
					dbDataParameter.ParameterName = "@Active";
					dbDataParameter.Value = siteLocation.Active;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@ObjectName";
					dbDataParameter.Value = siteLocation.ObjectName;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@SiteReferenceNumber";
					dbDataParameter.Value = siteLocation.SiteReferenceNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@ExternalReferenceNumber";
					dbDataParameter.Value = siteLocation.ExternalReferenceNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@Customer";
					dbDataParameter.Value = siteLocation.Customer;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Int32;
					dbDataParameter.ParameterName = "@SiteType";
					dbDataParameter.Value = siteLocation.SiteType;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Int32;
					dbDataParameter.ParameterName = "@SiteStatus";
					dbDataParameter.Value = siteLocation.SiteStatus;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@ContactPerson";
					dbDataParameter.Value = siteLocation.ContactPerson;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine01";
					dbDataParameter.Value = siteLocation.PostalAddressLine01;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine02";
					dbDataParameter.Value = siteLocation.PostalAddressLine02;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine03";
					dbDataParameter.Value = siteLocation.PostalAddressLine03;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine04";
					dbDataParameter.Value = siteLocation.PostalAddressLine04;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine05";
					dbDataParameter.Value = siteLocation.PostalAddressLine05;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine06";
					dbDataParameter.Value = siteLocation.PostalAddressLine06;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine07";
					dbDataParameter.Value = siteLocation.PostalAddressLine07;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine08";
					dbDataParameter.Value = siteLocation.PostalAddressLine08;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine09";
					dbDataParameter.Value = siteLocation.PostalAddressLine09;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressForDisplay";
					dbDataParameter.Value = siteLocation.PostalAddressForDisplay;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine01";
					dbDataParameter.Value = siteLocation.BillingAddressLine01;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine02";
					dbDataParameter.Value = siteLocation.BillingAddressLine02;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine03";
					dbDataParameter.Value = siteLocation.BillingAddressLine03;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine04";
					dbDataParameter.Value = siteLocation.BillingAddressLine04;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine05";
					dbDataParameter.Value = siteLocation.BillingAddressLine05;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine06";
					dbDataParameter.Value = siteLocation.BillingAddressLine06;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine07";
					dbDataParameter.Value = siteLocation.BillingAddressLine07;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine08";
					dbDataParameter.Value = siteLocation.BillingAddressLine08;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine09";
					dbDataParameter.Value = siteLocation.BillingAddressLine09;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressForDisplay";
					dbDataParameter.Value = siteLocation.BillingAddressForDisplay;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PhoneNumber";
					dbDataParameter.Value = siteLocation.PhoneNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@FaxNumber";
					dbDataParameter.Value = siteLocation.FaxNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@EmailAddress";
					dbDataParameter.Value = siteLocation.EmailAddress;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Double;
					dbDataParameter.ParameterName = "@GPSX";
					dbDataParameter.Value = siteLocation.GPSX;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Double;
					dbDataParameter.ParameterName = "@GPSY";
					dbDataParameter.Value = siteLocation.GPSY;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Double;
					dbDataParameter.ParameterName = "@GPSZ";
					dbDataParameter.Value = siteLocation.GPSZ;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@Notes";
					dbDataParameter.Value = siteLocation.Notes;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Boolean;
					dbDataParameter.ParameterName = "@CP12Enable";
					dbDataParameter.Value = siteLocation.CP12Enable;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Boolean;
					dbDataParameter.ParameterName = "@OwnServiceContract";
					dbDataParameter.Value = siteLocation.OwnServiceContract;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.DateTime;
					dbDataParameter.ParameterName = "@OwnServiceContractExpiresOn";
					// When the expiry is null the parameter carries DBNull.Value, which the
					// database stores as NULL; otherwise the value is assigned directly.
					if(siteLocation.OwnServiceContractExpiresOn == null)
						dbDataParameter.Value = DBNull.Value;
					else
						dbDataParameter.Value = siteLocation.OwnServiceContractExpiresOn;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@TextMessageNumber";
					dbDataParameter.Value = siteLocation.TextMessageNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					// Each item is its own INSERT; a failure on, say, the third of five items
					// throws after the first two have run, and the last two are not attempted.
					dbCommand.ExecuteNonQuery();
				}

				// Reached only when every item was inserted; on the failure path the finally block
				// closes the connection instead.
				if(wasClosed)
					connectionDB.Close();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
			  if(wasClosed && connectionDB.State == ConnectionState.Open)
				connectionDB.Close();

			  dbCommand.Dispose();
			  dbCommand = null;
			}
		}
        //--------------------------------------------------------------------
		/// <summary>
		/// UpdateToDataStore Method 
		/// </summary>
		/// <param name="connectionDB"><see cref="IDbConnection" /></param>
		/// <param name="transactionDB"><see cref="IDbTransaction" /></param>
		/// <param name="dataList">SiteLocationDAL dataList</param>
		/// <param name="primaryKeyName">primaryKeyName</param>
		/// <exception cref="System.Exception">
		/// Throws an <see cref="System.Exception"/> if an unexpected error 
		/// occurred during the execute update sql.
		/// </exception> 
		public static void UpdateToDataStore( IDbConnection connectionDB,
												IDbTransaction transactionDB,
												SiteLocationDAL dataList,
												String primaryKeyName)
		{
			// Updates one row per SiteLocation in dataList, overwriting all 41 columns with the
			// object's values and picking the row by the column named in primaryKeyName. The
			// command text is fixed before the loop, and each item gets a freshly built parameter
			// set, as in InsertToDataStore.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter dbDataParameter = null;
			bool wasClosed = false;
			string sqlCommandText = string.Empty;
			
			if(!(connectionDB != null))
				throw new ArgumentException();

			// primaryKeyName goes straight into the SQL text, so it is checked before the try
			// block; a rejected name throws before the connection is touched.
			CheckFieldName(primaryKeyName);
			
			try
			{
				// For primaryKeyName "ObjectID" the clause reads "WHERE
				// ObjectID=@PrimaryKeyObjectID". The key gets its own placeholder name, which
				// keeps it apart from the @ObjectID placeholder in the SET list.
				sqlCommandText = "UPDATE SiteLocation SET ObjectID = @ObjectID " +
												",UserID = @UserID " +
												",Active = @Active " +
												",ObjectName = @ObjectName " +
												",SiteReferenceNumber = @SiteReferenceNumber " +
												",ExternalReferenceNumber = @ExternalReferenceNumber " +
												",Customer = @Customer " +
												",SiteType = @SiteType " +
												",SiteStatus = @SiteStatus " +
												",ContactPerson = @ContactPerson " +
												",PostalAddressLine01 = @PostalAddressLine01 " +
												",PostalAddressLine02 = @PostalAddressLine02 " +
												",PostalAddressLine03 = @PostalAddressLine03 " +
												",PostalAddressLine04 = @PostalAddressLine04 " +
												",PostalAddressLine05 = @PostalAddressLine05 " +
												",PostalAddressLine06 = @PostalAddressLine06 " +
												",PostalAddressLine07 = @PostalAddressLine07 " +
												",PostalAddressLine08 = @PostalAddressLine08 " +
												",PostalAddressLine09 = @PostalAddressLine09 " +
												",PostalAddressForDisplay = @PostalAddressForDisplay " +
												",BillingAddressLine01 = @BillingAddressLine01 " +
												",BillingAddressLine02 = @BillingAddressLine02 " +
												",BillingAddressLine03 = @BillingAddressLine03 " +
												",BillingAddressLine04 = @BillingAddressLine04 " +
												",BillingAddressLine05 = @BillingAddressLine05 " +
												",BillingAddressLine06 = @BillingAddressLine06 " +
												",BillingAddressLine07 = @BillingAddressLine07 " +
												",BillingAddressLine08 = @BillingAddressLine08 " +
												",BillingAddressLine09 = @BillingAddressLine09 " +
												",BillingAddressForDisplay = @BillingAddressForDisplay " +
												",PhoneNumber = @PhoneNumber " +
												",FaxNumber = @FaxNumber " +
												",EmailAddress = @EmailAddress " +
												",GPSX = @GPSX " +
												",GPSY = @GPSY " +
												",GPSZ = @GPSZ " +
												",Notes = @Notes " +
												",CP12Enable = @CP12Enable " +
												",OwnServiceContract = @OwnServiceContract " +
												",OwnServiceContractExpiresOn = @OwnServiceContractExpiresOn " +
												",TextMessageNumber = @TextMessageNumber  " +
												" WHERE "+primaryKeyName+"=@PrimaryKey"+primaryKeyName ;

				dbCommand.Transaction = transactionDB;
				dbCommand.CommandText = sqlCommandText;
				dbCommand.Connection = connectionDB;
				
				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					wasClosed = true;
				}
				else
				{
					wasClosed = false;
				}

				// Every column is written for every item, including ones the caller did not
				// change, so each stored row ends up matching its object entirely.
				foreach(SiteLocation siteLocation in dataList)
				{                   
					// Parameters are cleared per item for the same reason as in InsertToDataStore:
					// without this, the names from the previous item would be added again.
					dbCommand.Parameters.Clear();

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@ObjectID";
					dbDataParameter.Value = siteLocation.ObjectID;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@UserID";
					dbDataParameter.Value = siteLocation.UserID;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Boolean;
					dbDataParameter.ParameterName = "@Active";
					dbDataParameter.Value = siteLocation.Active;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@ObjectName";
					dbDataParameter.Value = siteLocation.ObjectName;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@SiteReferenceNumber";
					dbDataParameter.Value = siteLocation.SiteReferenceNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@ExternalReferenceNumber";
					dbDataParameter.Value = siteLocation.ExternalReferenceNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@Customer";
					dbDataParameter.Value = siteLocation.Customer;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Int32;
					dbDataParameter.ParameterName = "@SiteType";
					dbDataParameter.Value = siteLocation.SiteType;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Int32;
					dbDataParameter.ParameterName = "@SiteStatus";
					dbDataParameter.Value = siteLocation.SiteStatus;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@ContactPerson";
					dbDataParameter.Value = siteLocation.ContactPerson;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine01";
					dbDataParameter.Value = siteLocation.PostalAddressLine01;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine02";
					dbDataParameter.Value = siteLocation.PostalAddressLine02;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine03";
					dbDataParameter.Value = siteLocation.PostalAddressLine03;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine04";
					dbDataParameter.Value = siteLocation.PostalAddressLine04;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine05";
					dbDataParameter.Value = siteLocation.PostalAddressLine05;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine06";
					dbDataParameter.Value = siteLocation.PostalAddressLine06;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine07";
					dbDataParameter.Value = siteLocation.PostalAddressLine07;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine08";
					dbDataParameter.Value = siteLocation.PostalAddressLine08;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressLine09";
					dbDataParameter.Value = siteLocation.PostalAddressLine09;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PostalAddressForDisplay";
					dbDataParameter.Value = siteLocation.PostalAddressForDisplay;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine01";
					dbDataParameter.Value = siteLocation.BillingAddressLine01;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine02";
					dbDataParameter.Value = siteLocation.BillingAddressLine02;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine03";
					dbDataParameter.Value = siteLocation.BillingAddressLine03;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine04";
					dbDataParameter.Value = siteLocation.BillingAddressLine04;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine05";
					dbDataParameter.Value = siteLocation.BillingAddressLine05;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine06";
					dbDataParameter.Value = siteLocation.BillingAddressLine06;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine07";
					dbDataParameter.Value = siteLocation.BillingAddressLine07;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine08";
					dbDataParameter.Value = siteLocation.BillingAddressLine08;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressLine09";
					dbDataParameter.Value = siteLocation.BillingAddressLine09;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@BillingAddressForDisplay";
					dbDataParameter.Value = siteLocation.BillingAddressForDisplay;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@PhoneNumber";
					dbDataParameter.Value = siteLocation.PhoneNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@FaxNumber";
					dbDataParameter.Value = siteLocation.FaxNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@EmailAddress";
					dbDataParameter.Value = siteLocation.EmailAddress;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Double;
					dbDataParameter.ParameterName = "@GPSX";
					dbDataParameter.Value = siteLocation.GPSX;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Double;
					dbDataParameter.ParameterName = "@GPSY";
					dbDataParameter.Value = siteLocation.GPSY;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Double;
					dbDataParameter.ParameterName = "@GPSZ";
					dbDataParameter.Value = siteLocation.GPSZ;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@Notes";
					dbDataParameter.Value = siteLocation.Notes;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Boolean;
					dbDataParameter.ParameterName = "@CP12Enable";
					dbDataParameter.Value = siteLocation.CP12Enable;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.Boolean;
					dbDataParameter.ParameterName = "@OwnServiceContract";
					dbDataParameter.Value = siteLocation.OwnServiceContract;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.DateTime;
					dbDataParameter.ParameterName = "@OwnServiceContractExpiresOn";
					// When the expiry is null the parameter carries DBNull.Value so the column is
					// set to NULL; otherwise the value is assigned directly.
					if(siteLocation.OwnServiceContractExpiresOn == null)
						dbDataParameter.Value = DBNull.Value;
					else
						dbDataParameter.Value = siteLocation.OwnServiceContractExpiresOn;
					dbCommand.Parameters.Add(dbDataParameter);

					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = DbType.String;
					dbDataParameter.ParameterName = "@TextMessageNumber";
					dbDataParameter.Value = siteLocation.TextMessageNumber;
					dbCommand.Parameters.Add(dbDataParameter);

					// The key parameter is not taken from a named property: it copies the DbType
					// and Value of the parameter already added for the column matching
					// primaryKeyName. So primaryKeyName must be one of the 41 column names above;
					// for "ObjectID" it takes the item's ObjectID with DbType.String.
					dbDataParameter = DALDBEngineClassFactory.getIDbDataParameter();
					dbDataParameter.DbType = ((IDataParameter)dbCommand.Parameters["@"+primaryKeyName]).DbType;
					dbDataParameter.ParameterName = "PrimaryKey"+primaryKeyName;
					// The key value comes from the same object being written, so the row matched
					// is the one whose key column already equals the object's key; if that key was
					// edited on the object, the update looks for a row with the new key instead.
					dbDataParameter.Value = ((IDataParameter)dbCommand.Parameters["@"+primaryKeyName]).Value;
					dbCommand.Parameters.Add(dbDataParameter);

					// Runs one UPDATE per item and discards the affected-row count, so an item
					// whose key matches no row updates nothing and raises no error.
					dbCommand.ExecuteNonQuery();
				}

				// Closed here only after every item was written; on failure the finally block
				// closes it.
				if(wasClosed)
					connectionDB.Close();
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
			  if(wasClosed && connectionDB.State == ConnectionState.Open)
				connectionDB.Close();

			  dbCommand.Dispose();
			  dbCommand = null;
			}
		}  
        //--------------------------------------------------------------------
		/// <summary>
		///Convert Object to byte[]
		///	<param name="obj">object</param>
		/// </summary>	
		public static byte[] ObjectToByteArray(Object obj) 
		{
			// Serializes obj with BinaryFormatter into an in-memory stream and returns that
			// stream's bytes, or null when serialization fails.
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

			try
			{
				// Serialize writes the whole object graph reachable from obj, so every object it
				// references must also be serializable.
				formatter.Serialize(ms,obj);
				return ms.ToArray(); 
			}
			catch (System.Runtime.Serialization.SerializationException)
			{
				// A SerializationException, raised for example when a type in the graph is not
				// marked serializable, becomes a null result that callers must check for; any
				// other exception still propagates.
				return null;
			}
			finally
			{
				// The stream is closed on every path; on success ToArray has already copied the
				// bytes into a new array before this runs.
				ms.Close();
			}
		}
		#endregion
    }
}
