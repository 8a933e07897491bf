/*
 * Reads, inserts, updates and deletes rows of the Customer table through the general ADO.NET
 * interfaces. DALDBEngineClassFactory supplies every command, adapter and parameter. The loaders
 * either return the filled DataSet or copy each row, column by column, into Customer objects
 * collected in a CustomerDAL; as a BindingList, that list can be bound directly. The write methods
 * take such a list back and run one parameterised statement per item on a single reused command.
 * Every database method opens the given connection only if it is not already open, and closes it
 * only in that case. Column names that are pasted into SQL text first pass CheckColumnName, while
 * all values travel as parameters.
 */
using System;
using System.IO;
using System.Data;
using System.Threading;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace CallCentreManager
{
	/// <summary>
	/// Data Access Layer for Customer.
	/// </summary>
	public class CustomerDAL : BindingList<Customer>
	{

		/// <summary>
		/// Returns a fixed text. It is not read from assembly metadata, so it changes only when
		/// edited here.
		/// </summary>
		public string Version 
		{
			get 
			{
				return "1.0.0.0";
			}
		}

		// Column names are pasted into the SQL text, so only plain identifiers are accepted.
		private static void CheckColumnName (string columnName)
		{
			// A null or empty name passes without an exception, because IsNullOrEmpty
			// short-circuits the pattern test. Any other name must start with an ASCII letter or
			// underscore, followed by ASCII letters, digits or underscores. So "ContactPerson"
			// passes, while "Contact Person", "c.ObjectID" or "ID;x" throw ArgumentException
			// before any SQL is built.
			if (!string.IsNullOrEmpty(columnName) && !Regex.IsMatch(columnName, "^[A-Za-z_][A-Za-z0-9_]*$"))
				throw new System.ArgumentException();
		}
	
		/// <summary>
		/// Deletes every Customer row whose filedName column equals fieldValue, which may be zero,
		/// one or many rows. transactionDB may be null, in which case the command carries no
		/// transaction.
		/// </summary>
		public static void DeleteDataByFiled (System.Data.IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
		{
			// Set up query to delete Customer rows from the database.
			IDbCommand workCommand = DALDBEngineClassFactory.getIDbCommand();
			// One variable serves for the single parameter this statement needs.
			IDbDataParameter workDbPar = null;

			// Records ownership of the connection. It is true only when this call opened the
			// connection, so the Close calls below never shut a connection that the caller opened
			// and may still be using.
			bool bConnOpennedForThisCall = false;
			// The name is checked before anything else touches the database, so an invalid column
			// name fails even when the connection is fine.
			CheckColumnName (filedName);
			// For filedName "CustomerType" the text becomes "DELETE FROM Customer WHERE
			// CustomerType = @CustomerType ". The column name is inlined, which is why it is
			// validated first, while the value is bound through the parameter.
			string workSQLString = string.Format ("DELETE FROM Customer WHERE {0} = @{1} ", filedName, filedName);
			// This check runs after the name check, so a bad name is reported before a missing
			// connection.
			if (connectionDB == null)
				throw new System.ArgumentException();
			try
			{
				// A non-null transactionDB makes the delete part of the caller's transaction, so
				// it is committed or rolled back with the caller's other work.
				workCommand.Transaction = transactionDB;
				workCommand.Connection = connectionDB;
				workCommand.CommandText = workSQLString;

				workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
				workDbPar.ParameterName = filedName;
				// fieldValue is always bound as a string with no DbType set, so the provider
				// infers the type. Matching a numeric or date column then depends on the
				// database's own conversion rules.
				workDbPar.Value = fieldValue;
				workCommand.Parameters.Add (workDbPar);

				// The connection is opened only when it is not already open. A caller that keeps
				// one connection open across several calls, for example under a transaction, keeps
				// it open afterwards.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					bConnOpennedForThisCall = true;
				}
				else
					bConnOpennedForThisCall = false;

				// The affected-row count is discarded, so a delete that matches no row is not
				// reported as an error.
				workCommand.ExecuteNonQuery();

				// The success path closes its own connection here, and the finally block repeats
				// the check for the failure path.
				if (bConnOpennedForThisCall)	
					connectionDB.Close();
			}
			catch (Exception)
			{
				// bubble up Exception
				throw;
			}
			finally
			{
				// Runs on success and on failure. The State test stops a second Close after the
				// success path already closed the connection, and the flag keeps a connection the
				// caller supplied open untouched.
				if (bConnOpennedForThisCall && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				// Only the command is disposed. The parameter objects are not disposed on their
				// own.
				workCommand.Dispose();
				workCommand = null;
			}
		}

		/// <summary>
		/// Selects the Customer rows matching one column value and maps each row into a new
		/// Customer in a fresh CustomerDAL. With no match the returned list is empty, not null. The
		/// list is created before the query, so it is the same object that is returned.
		/// </summary>
		public static CustomerDAL LoadDataToObjectListByField (System.Data.IDbConnection connectionDB, 
			string filedName, string fieldValue)
		{
			CustomerDAL workEntity = new CustomerDAL();
			// Set up query to select Customer from database.
			IDbCommand workCommand = DALDBEngineClassFactory.getIDbCommand();
			// The adapter runs the SELECT and fills the DataSet. Mapping to objects then works
			// only on those in-memory rows.
			IDbDataAdapter workDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter workDbPar = null;

			// Holds the raw result only until it is mapped. It is disposed in finally because only
			// the Customer objects leave this method.
			DataSet workDataSet = new DataSet();
			bool bConnOpennedForThisCall = false;
			CheckColumnName (filedName);
			// The query uses SELECT *, so the mapping below relies on column names, not positions.
			// Every column named in the loop must exist in the result, since DataRow.IsNull throws
			// ArgumentException for an unknown column name.
			string workSQLString = string.Format ("SELECT * FROM Customer WHERE {0} = @{1} ", filedName, filedName);
			if (connectionDB == null)
				throw new System.ArgumentException();
			try
			{
				workCommand.Connection = connectionDB;
				workCommand.CommandText = workSQLString;

				workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
				// The value is bound as a string without a DbType, exactly as in
				// DeleteDataByFiled.
				workDbPar.ParameterName = filedName;
				workDbPar.Value = fieldValue;
				workCommand.Parameters.Add (workDbPar);

				// Fill runs through SelectCommand, so the command must be attached before Fill is
				// called.
				workDataAdapter.SelectCommand = workCommand;

				// The same open-only-if-closed rule applies: the flag decides whether this call
				// closes the connection again.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					bConnOpennedForThisCall = true;
				}		
				else
					bConnOpennedForThisCall = false;

				// Fill the DataSet.
				workDataAdapter.Fill (workDataSet);
				
				// The connection is released before mapping, since mapping needs only the DataSet.
				// Conversion errors in the loop then occur with the connection already closed when
				// this call opened it.
				if (bConnOpennedForThisCall)	
					connectionDB.Close();

				// Fill on an IDbDataAdapter puts the first result set in Tables[0]. No matching
				// rows gives an empty table, and so an empty list rather than an exception.
				foreach(DataRow workDataRow in workDataSet.Tables[0].Rows)
				{
					// A new Customer per row. Any column that holds NULL is skipped, so that
					// property keeps whatever value a new Customer starts with.
					Customer workObject = new Customer();

						
					if (!workDataRow.IsNull("ObjectID"))
						workObject.ObjectID   = (System.Convert.ToString(workDataRow["ObjectID"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("UserID"))
						workObject.UserID   = (System.Convert.ToString(workDataRow["UserID"],Thread.CurrentThread.CurrentCulture));

					// Convert.ToBoolean accepts a bit or integer value, where any non-zero value
					// is true, or the texts "True" and "False". Any other text throws
					// FormatException.
					if (!workDataRow.IsNull("Active"))
						workObject.Active   = (System.Convert.ToBoolean(workDataRow["Active"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("ObjectName"))
						workObject.ObjectName   = (System.Convert.ToString(workDataRow["ObjectName"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("CustomerShortName"))
						workObject.CustomerShortName   = (System.Convert.ToString(workDataRow["CustomerShortName"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("CustomerReferenceNumber"))
						workObject.CustomerReferenceNumber   = (System.Convert.ToString(workDataRow["CustomerReferenceNumber"],Thread.CurrentThread.CurrentCulture));

					// ToInt32 throws OverflowException for a stored value outside the 32-bit
					// range, such as 3000000000, and that exception ends the whole load.
					if (!workDataRow.IsNull("CustomerType"))
						workObject.CustomerType   = (System.Convert.ToInt32(workDataRow["CustomerType"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("ContactPerson"))
						workObject.ContactPerson   = (System.Convert.ToString(workDataRow["ContactPerson"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine01"))
						workObject.PostalAddressLine01   = (System.Convert.ToString(workDataRow["PostalAddressLine01"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine02"))
						workObject.PostalAddressLine02   = (System.Convert.ToString(workDataRow["PostalAddressLine02"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine03"))
						workObject.PostalAddressLine03   = (System.Convert.ToString(workDataRow["PostalAddressLine03"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine04"))
						workObject.PostalAddressLine04   = (System.Convert.ToString(workDataRow["PostalAddressLine04"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine05"))
						workObject.PostalAddressLine05   = (System.Convert.ToString(workDataRow["PostalAddressLine05"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine06"))
						workObject.PostalAddressLine06   = (System.Convert.ToString(workDataRow["PostalAddressLine06"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine07"))
						workObject.PostalAddressLine07   = (System.Convert.ToString(workDataRow["PostalAddressLine07"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine08"))
						workObject.PostalAddressLine08   = (System.Convert.ToString(workDataRow["PostalAddressLine08"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine09"))
						workObject.PostalAddressLine09   = (System.Convert.ToString(workDataRow["PostalAddressLine09"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressForDisplay"))
						workObject.PostalAddressForDisplay   = (System.Convert.ToString(workDataRow["PostalAddressForDisplay"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine01"))
						workObject.BillingAddressLine01   = (System.Convert.ToString(workDataRow["BillingAddressLine01"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine02"))
						workObject.BillingAddressLine02   = (System.Convert.ToString(workDataRow["BillingAddressLine02"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine03"))
						workObject.BillingAddressLine03   = (System.Convert.ToString(workDataRow["BillingAddressLine03"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine04"))
						workObject.BillingAddressLine04   = (System.Convert.ToString(workDataRow["BillingAddressLine04"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine05"))
						workObject.BillingAddressLine05   = (System.Convert.ToString(workDataRow["BillingAddressLine05"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine06"))
						workObject.BillingAddressLine06   = (System.Convert.ToString(workDataRow["BillingAddressLine06"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine07"))
						workObject.BillingAddressLine07   = (System.Convert.ToString(workDataRow["BillingAddressLine07"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine08"))
						workObject.BillingAddressLine08   = (System.Convert.ToString(workDataRow["BillingAddressLine08"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine09"))
						workObject.BillingAddressLine09   = (System.Convert.ToString(workDataRow["BillingAddressLine09"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressForDisplay"))
						workObject.BillingAddressForDisplay   = (System.Convert.ToString(workDataRow["BillingAddressForDisplay"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PhoneNumber"))
						workObject.PhoneNumber   = (System.Convert.ToString(workDataRow["PhoneNumber"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("FaxNumber"))
						workObject.FaxNumber   = (System.Convert.ToString(workDataRow["FaxNumber"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("EmailAddress"))
						workObject.EmailAddress   = (System.Convert.ToString(workDataRow["EmailAddress"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("Notes"))
						workObject.Notes   = (System.Convert.ToString(workDataRow["Notes"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("ServiceContractActive"))
						workObject.ServiceContractActive   = (System.Convert.ToBoolean(workDataRow["ServiceContractActive"],Thread.CurrentThread.CurrentCulture));

					// The culture affects only values that the provider returns as text. In that
					// case the day and month order of the current culture decides how the text is
					// read, while a typed date value passes through unchanged.
					if (!workDataRow.IsNull("ServiceContractExpirsOn"))
						workObject.ServiceContractExpirsOn   = (System.Convert.ToDateTime(workDataRow["ServiceContractExpirsOn"],Thread.CurrentThread.CurrentCulture));

					// When the provider returns text, the current culture decides the decimal
					// separator. Under a culture using a comma, "12,5" reads as 12.5, but under
					// en-US the comma is taken as a group separator and gives 125.
					if (!workDataRow.IsNull("TopupPercentage"))
						workObject.TopupPercentage   = (System.Convert.ToDouble(workDataRow["TopupPercentage"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("WarningMessage"))
						workObject.WarningMessage   = (System.Convert.ToString(workDataRow["WarningMessage"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("SageAccountID"))
						workObject.SageAccountID   = (System.Convert.ToString(workDataRow["SageAccountID"],Thread.CurrentThread.CurrentCulture));

					// Called once, after the last column is copied and before the object joins the
					// list, so it sees the fully loaded values.
					workObject.AcceptChanges();
					// Adding to the BindingList raises its ListChanged event. The list is new and
					// not yet bound, so nothing outside this method sees those events.
					workEntity.Add (workObject);
				}
			}
			catch (Exception)
			{
				// let the caller handle this one..
				throw;
			}
			finally
			{
				if (bConnOpennedForThisCall && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				// The Customer objects hold only converted values, not DataRow references, so the
				// DataSet can be disposed before the list is returned.
				workDataSet.Dispose();
				workDataSet = null;
				workDataAdapter = null;

				workCommand.Dispose();
				workCommand = null;
			}

			return (workEntity);
		}


		/// <summary>
		/// Runs the same filtered SELECT as LoadDataToObjectListByField, but returns the filled
		/// DataSet itself. Callers get every column as stored, with no DBNull handling or
		/// conversion applied.
		/// </summary>
		public static DataSet LoadDataToDataSetByField (System.Data.IDbConnection connectionDB , string filedName, string fieldValue)
		{
			// Set up query to select Customer from database.
			IDbCommand workCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter workDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter workDbPar = null;
			// This DataSet is returned, so it is not disposed here; the caller owns it and its
			// lifetime.
			DataSet workDataSet = new DataSet();
			// Load the dataset
			bool bConnOpennedForThisCall = false;
			CheckColumnName (filedName);
			// The SQL is built the same way as in the other by-field methods, so the same
			// column-name rule applies.
			string workSQLString = string.Format ("SELECT * FROM Customer WHERE {0} = @{1} ", filedName, filedName);
			if (connectionDB == null)
				throw new System.ArgumentException();
			try
			{
				workCommand.Connection = connectionDB;
				workCommand.CommandText = workSQLString;

				workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
				workDbPar.ParameterName = filedName;
				// The value is bound as a string with no DbType, leaving the type to the provider.
				workDbPar.Value = fieldValue;
				workCommand.Parameters.Add (workDbPar);

				workDataAdapter.SelectCommand = workCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					bConnOpennedForThisCall = true;
				}
				else
					bConnOpennedForThisCall = false;

				// Fill the DataSet.
				workDataAdapter.Fill (workDataSet);

				// Closes only a connection this call opened. A caller's open connection stays open
				// for later work.
				if (bConnOpennedForThisCall)	
					connectionDB.Close();
			}
			catch (Exception)
			{
				// bubble up the exception
				throw;
			}
			finally
			{
				if (bConnOpennedForThisCall && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				// IDbDataAdapter is not IDisposable through its interface, so only the reference
				// is dropped, while the command below is disposed.
				workDataAdapter = null;

				workCommand.Dispose();
				workCommand = null;
			}

			// Always holds one table after a successful Fill, even when it has zero rows, so
			// callers can index Tables[0] without a count check.
			return (workDataSet);
		}

		/// <summary>
		/// Loads the whole Customer table, with no filter and no ORDER BY, into Customer objects.
		/// Row order is whatever the database returns. Until the DataSet is disposed, the table is
		/// held in memory twice: once as DataRows and once as objects.
		/// </summary>
		public static CustomerDAL LoadDataToObjectListAll(System.Data.IDbConnection connectionDB)
		{
			// Created before the query and filled in the loop. An empty table therefore still
			// returns this empty list.
			CustomerDAL workEntity = new CustomerDAL();
			// Set up query to select Customers from database.
			IDbCommand workCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter workDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet workDataSet = new DataSet();
			bool bConnOpennedForThisCall = false;
			// The text takes no user input, so there is no name check and no parameter.
			string workSQLString = "SELECT * FROM Customer ";
			if (connectionDB == null)
				throw new System.ArgumentException();
			try
			{
				workCommand.Connection = connectionDB;
				workCommand.CommandText = workSQLString;
				// As in the other loaders, SelectCommand must be set before Fill.
				workDataAdapter.SelectCommand = workCommand;

				// The connection is opened only if needed, and the flag records that this call is
				// responsible for closing it.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					bConnOpennedForThisCall = true;
				}
				else
					bConnOpennedForThisCall = false;

				// Fill the DataSet.
				workDataAdapter.Fill (workDataSet);

				// The connection is released before mapping, which reads only the in-memory
				// DataSet.
				if (bConnOpennedForThisCall)	
					connectionDB.Close();

				// This mapping repeats the one in LoadDataToObjectListByField column for column.
				// Adding or renaming a Customer column means changing both loops, and the INSERT
				// and UPDATE below as well.
				foreach(DataRow workDataRow in workDataSet.Tables[0].Rows)
				{
					Customer workObject = new Customer();
		
					// The NULL test comes before each conversion, for the same reason as in the
					// by-field loader: NULL strings would otherwise become empty strings, and NULL
					// values of other types would throw.
					if (!workDataRow.IsNull("ObjectID"))
						workObject.ObjectID  = (System.Convert.ToString(workDataRow["ObjectID"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("UserID"))
						workObject.UserID  = (System.Convert.ToString(workDataRow["UserID"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("Active"))
						workObject.Active  = (System.Convert.ToBoolean(workDataRow["Active"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("ObjectName"))
						workObject.ObjectName  = (System.Convert.ToString(workDataRow["ObjectName"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("CustomerShortName"))
						workObject.CustomerShortName  = (System.Convert.ToString(workDataRow["CustomerShortName"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("CustomerReferenceNumber"))
						workObject.CustomerReferenceNumber  = (System.Convert.ToString(workDataRow["CustomerReferenceNumber"],Thread.CurrentThread.CurrentCulture));

					// OverflowException here for a value beyond the 32-bit range stops the load,
					// and the finally block still closes the connection this call opened.
					if (!workDataRow.IsNull("CustomerType"))
						workObject.CustomerType  = (System.Convert.ToInt32(workDataRow["CustomerType"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("ContactPerson"))
						workObject.ContactPerson  = (System.Convert.ToString(workDataRow["ContactPerson"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine01"))
						workObject.PostalAddressLine01  = (System.Convert.ToString(workDataRow["PostalAddressLine01"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine02"))
						workObject.PostalAddressLine02  = (System.Convert.ToString(workDataRow["PostalAddressLine02"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine03"))
						workObject.PostalAddressLine03  = (System.Convert.ToString(workDataRow["PostalAddressLine03"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine04"))
						workObject.PostalAddressLine04  = (System.Convert.ToString(workDataRow["PostalAddressLine04"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine05"))
						workObject.PostalAddressLine05  = (System.Convert.ToString(workDataRow["PostalAddressLine05"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine06"))
						workObject.PostalAddressLine06  = (System.Convert.ToString(workDataRow["PostalAddressLine06"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine07"))
						workObject.PostalAddressLine07  = (System.Convert.ToString(workDataRow["PostalAddressLine07"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine08"))
						workObject.PostalAddressLine08  = (System.Convert.ToString(workDataRow["PostalAddressLine08"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressLine09"))
						workObject.PostalAddressLine09  = (System.Convert.ToString(workDataRow["PostalAddressLine09"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PostalAddressForDisplay"))
						workObject.PostalAddressForDisplay  = (System.Convert.ToString(workDataRow["PostalAddressForDisplay"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine01"))
						workObject.BillingAddressLine01  = (System.Convert.ToString(workDataRow["BillingAddressLine01"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine02"))
						workObject.BillingAddressLine02  = (System.Convert.ToString(workDataRow["BillingAddressLine02"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine03"))
						workObject.BillingAddressLine03  = (System.Convert.ToString(workDataRow["BillingAddressLine03"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine04"))
						workObject.BillingAddressLine04  = (System.Convert.ToString(workDataRow["BillingAddressLine04"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine05"))
						workObject.BillingAddressLine05  = (System.Convert.ToString(workDataRow["BillingAddressLine05"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine06"))
						workObject.BillingAddressLine06  = (System.Convert.ToString(workDataRow["BillingAddressLine06"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine07"))
						workObject.BillingAddressLine07  = (System.Convert.ToString(workDataRow["BillingAddressLine07"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine08"))
						workObject.BillingAddressLine08  = (System.Convert.ToString(workDataRow["BillingAddressLine08"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressLine09"))
						workObject.BillingAddressLine09  = (System.Convert.ToString(workDataRow["BillingAddressLine09"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("BillingAddressForDisplay"))
						workObject.BillingAddressForDisplay  = (System.Convert.ToString(workDataRow["BillingAddressForDisplay"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("PhoneNumber"))
						workObject.PhoneNumber  = (System.Convert.ToString(workDataRow["PhoneNumber"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("FaxNumber"))
						workObject.FaxNumber  = (System.Convert.ToString(workDataRow["FaxNumber"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("EmailAddress"))
						workObject.EmailAddress  = (System.Convert.ToString(workDataRow["EmailAddress"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("Notes"))
						workObject.Notes  = (System.Convert.ToString(workDataRow["Notes"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("ServiceContractActive"))
						workObject.ServiceContractActive  = (System.Convert.ToBoolean(workDataRow["ServiceContractActive"],Thread.CurrentThread.CurrentCulture));

					// The culture is used only when the value comes back as text. Typed date
					// values are returned unchanged.
					if (!workDataRow.IsNull("ServiceContractExpirsOn"))
						workObject.ServiceContractExpirsOn  = (System.Convert.ToDateTime(workDataRow["ServiceContractExpirsOn"],Thread.CurrentThread.CurrentCulture));

					// As in the by-field loader, a text value is read with the current culture's
					// separators.
					if (!workDataRow.IsNull("TopupPercentage"))
						workObject.TopupPercentage  = (System.Convert.ToDouble(workDataRow["TopupPercentage"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("WarningMessage"))
						workObject.WarningMessage  = (System.Convert.ToString(workDataRow["WarningMessage"],Thread.CurrentThread.CurrentCulture));

					if (!workDataRow.IsNull("SageAccountID"))
						workObject.SageAccountID  = (System.Convert.ToString(workDataRow["SageAccountID"],Thread.CurrentThread.CurrentCulture));

					// Runs after every column is set, matching the order used in the by-field
					// loader.
					workObject.AcceptChanges();
					workEntity.Add (workObject);
				}
			}
			catch (Exception)
			{
				// bubble up exception
				throw;
			}
			finally
			{
				if (bConnOpennedForThisCall && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				// The DataSet is disposed once the objects hold converted copies of the values.
				workDataSet.Dispose();
				workDataSet = null;
				workDataAdapter = null;

				workCommand.Dispose();
				workCommand = null;
			}

			return (workEntity);
		}

		/// <summary>
		/// Returns the entire Customer table as a DataSet, unconverted and with NULLs left as
		/// DBNull. The caller owns the result and should dispose it.
		/// </summary>
		public static DataSet LoadDataToDataSetAll (System.Data.IDbConnection connectionDB )
		{


			// Set up query to select Customers from database.
			IDbCommand workCommand = DALDBEngineClassFactory.getIDbCommand();

			IDbDataAdapter workDataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();

			// Not disposed in this method, because it is the return value.
			DataSet workDataSet = new DataSet();
			// Load the dataset
			bool bConnOpennedForThisCall = false;
			// Same unfiltered text as LoadDataToObjectListAll, so the two methods return the same
			// rows in different forms.
			string workSQLString = "SELECT * FROM Customer ";
			if (connectionDB == null)
				throw new System.ArgumentException();
			try
			{
				workCommand.Connection = connectionDB;
				workCommand.CommandText = workSQLString;
				workDataAdapter.SelectCommand = workCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					bConnOpennedForThisCall = true;
				}
				else
					bConnOpennedForThisCall = false;

				// Fill the DataSet.
				workDataAdapter.Fill (workDataSet);

				// Only a connection opened by this call is closed. A connection that came in open
				// goes back open.
				if (bConnOpennedForThisCall)	
					connectionDB.Close();
			}
			catch (Exception)
			{
				// bubble up the exception
				throw;
			}
			finally
			{
				if (bConnOpennedForThisCall && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				// Only the command holds disposable resources that this method owns, so the
				// adapter reference is just dropped.
				workDataAdapter = null;

				workCommand.Dispose();
				workCommand = null;
			}

			return (workDataSet);
		}

		/// <summary>
		/// Inserts each Customer in dataList as a new row, with one INSERT per item on a single
		/// reused command. No key is generated: ObjectID is written exactly as the object holds it,
		/// so duplicates are left to the table's constraints.
		/// </summary>
		public static void InsertToDataStore(System.Data.IDbConnection connectionDB, IDbTransaction transactionDB, CustomerDAL dataList)
		{
			// Set up query to insert the new Customer in the database.
			IDbCommand workCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter workDbPar = null;
			// The flag ensures the connection is closed at the end only if this call opened it.
			// One open serves the whole batch.
			bool bConnOpennedForThisCall = false;
			string workSQLString = string.Empty;

			if (connectionDB == null)
				throw new System.ArgumentException();
			try
			{
				// The column list and the VALUES list both hold the same 37 names in the same
				// order, and every name needs a matching parameter added in the loop. Adding a
				// column means changing both lists here, the parameter block, both loaders and the
				// UPDATE.
				workSQLString = "INSERT INTO Customer ( ObjectID , UserID , Active , ObjectName , CustomerShortName , CustomerReferenceNumber , CustomerType , ContactPerson , PostalAddressLine01 , PostalAddressLine02 , PostalAddressLine03 , PostalAddressLine04 , PostalAddressLine05 , PostalAddressLine06 , PostalAddressLine07 , PostalAddressLine08 , PostalAddressLine09 , PostalAddressForDisplay , BillingAddressLine01 , BillingAddressLine02 , BillingAddressLine03 , BillingAddressLine04 , BillingAddressLine05 , BillingAddressLine06 , BillingAddressLine07 , BillingAddressLine08 , BillingAddressLine09 , BillingAddressForDisplay , PhoneNumber , FaxNumber , EmailAddress , Notes , ServiceContractActive , ServiceContractExpirsOn , TopupPercentage , WarningMessage , SageAccountID )" +
" VALUES( @ObjectID , @UserID , @Active , @ObjectName , @CustomerShortName , @CustomerReferenceNumber , @CustomerType , @ContactPerson , @PostalAddressLine01 , @PostalAddressLine02 , @PostalAddressLine03 , @PostalAddressLine04 , @PostalAddressLine05 , @PostalAddressLine06 , @PostalAddressLine07 , @PostalAddressLine08 , @PostalAddressLine09 , @PostalAddressForDisplay , @BillingAddressLine01 , @BillingAddressLine02 , @BillingAddressLine03 , @BillingAddressLine04 , @BillingAddressLine05 , @BillingAddressLine06 , @BillingAddressLine07 , @BillingAddressLine08 , @BillingAddressLine09 , @BillingAddressForDisplay , @PhoneNumber , @FaxNumber , @EmailAddress , @Notes , @ServiceContractActive , @ServiceContractExpirsOn , @TopupPercentage , @WarningMessage , @SageAccountID ) ";

				// When transactionDB is given, every INSERT in the batch belongs to it, so the
				// caller can roll back the whole batch. Without it, rows written before a failing
				// item stay written.
				workCommand.Transaction = transactionDB;
				workCommand.CommandText = workSQLString;
				workCommand.Connection = connectionDB;

				// Opened once before the loop, not once per item, so all items share one
				// connection.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					bConnOpennedForThisCall = true;
				}
				else
					bConnOpennedForThisCall = false;

				// An empty list runs no statement and only opens and closes the connection. A null
				// list makes the foreach throw NullReferenceException, which is rethrown after
				// finally closes the connection.
				foreach(Customer rdrow in dataList)
				{
					// Clearing is required because the command is reused. Without it, the second
					// item would add a second @ObjectID and every other parameter again beside the
					// first set.
					workCommand.Parameters.Clear();

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					// Each parameter gets an explicit DbType rather than one inferred from its
					// value, so the provider sends a fixed type for each column whatever the
					// object's value looks like.
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@ObjectID";
					workDbPar.Value = rdrow.ObjectID;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@UserID";
					workDbPar.Value = rdrow.UserID;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.Boolean;
					workDbPar.ParameterName = "@Active";
					workDbPar.Value = rdrow.Active;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@ObjectName";
					workDbPar.Value = rdrow.ObjectName;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@CustomerShortName";
					workDbPar.Value = rdrow.CustomerShortName;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@CustomerReferenceNumber";
					workDbPar.Value = rdrow.CustomerReferenceNumber;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					// CustomerType is declared to the provider as a 64-bit integer. The loaders
					// read it back with ToInt32.
					workDbPar.DbType = DbType.Int64;
					workDbPar.ParameterName = "@CustomerType";
					workDbPar.Value = rdrow.CustomerType;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@ContactPerson";
					workDbPar.Value = rdrow.ContactPerson;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine01";
					workDbPar.Value = rdrow.PostalAddressLine01;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine02";
					workDbPar.Value = rdrow.PostalAddressLine02;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine03";
					workDbPar.Value = rdrow.PostalAddressLine03;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine04";
					workDbPar.Value = rdrow.PostalAddressLine04;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine05";
					workDbPar.Value = rdrow.PostalAddressLine05;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine06";
					workDbPar.Value = rdrow.PostalAddressLine06;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine07";
					workDbPar.Value = rdrow.PostalAddressLine07;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine08";
					workDbPar.Value = rdrow.PostalAddressLine08;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine09";
					workDbPar.Value = rdrow.PostalAddressLine09;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressForDisplay";
					workDbPar.Value = rdrow.PostalAddressForDisplay;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine01";
					workDbPar.Value = rdrow.BillingAddressLine01;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine02";
					workDbPar.Value = rdrow.BillingAddressLine02;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine03";
					workDbPar.Value = rdrow.BillingAddressLine03;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine04";
					workDbPar.Value = rdrow.BillingAddressLine04;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine05";
					workDbPar.Value = rdrow.BillingAddressLine05;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine06";
					workDbPar.Value = rdrow.BillingAddressLine06;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine07";
					workDbPar.Value = rdrow.BillingAddressLine07;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine08";
					workDbPar.Value = rdrow.BillingAddressLine08;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine09";
					workDbPar.Value = rdrow.BillingAddressLine09;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressForDisplay";
					workDbPar.Value = rdrow.BillingAddressForDisplay;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PhoneNumber";
					workDbPar.Value = rdrow.PhoneNumber;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@FaxNumber";
					workDbPar.Value = rdrow.FaxNumber;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@EmailAddress";
					workDbPar.Value = rdrow.EmailAddress;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@Notes";
					workDbPar.Value = rdrow.Notes;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.Boolean;
					workDbPar.ParameterName = "@ServiceContractActive";
					workDbPar.Value = rdrow.ServiceContractActive;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.DateTime;
					workDbPar.ParameterName = "@ServiceContractExpirsOn";
					// ServiceContractExpirsOn is the only value given an explicit DBNull.Value
					// when null, so a missing expiry date is stored as a database NULL.
					if (rdrow.ServiceContractExpirsOn == null)
						workDbPar.Value = DBNull.Value;
					else
						workDbPar.Value = rdrow.ServiceContractExpirsOn;
					// Added last but one among the date and number values. The order of Add calls
					// mirrors the SQL lists, which keeps edits in the two places easy to line up.
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.Double;
					workDbPar.ParameterName = "@TopupPercentage";
					workDbPar.Value = rdrow.TopupPercentage;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@WarningMessage";
					workDbPar.Value = rdrow.WarningMessage;
					workCommand.Parameters.Add (workDbPar);

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@SageAccountID";
					workDbPar.Value = rdrow.SageAccountID;
					// This is the 37th parameter. Together they must cover every @name in the
					// INSERT text before the statement runs.
					workCommand.Parameters.Add (workDbPar);

					// Execute the command.
					workCommand.ExecuteNonQuery();				

				}
				// The success path closes a connection this call opened. A failing item skips this
				// line, and the finally block closes it instead.
				if (bConnOpennedForThisCall)	
					connectionDB.Close();

			}
			catch (Exception)
			{
				// bubble Up exception
				throw;
			}
			finally
			{
				// The State test prevents a second Close after the success path, and the flag
				// leaves a caller's connection and transaction untouched.
				if (bConnOpennedForThisCall && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				workCommand.Dispose();
				workCommand = null;
			}
		}

		/// <summary>
		/// Writes all columns of each Customer back over the row whose primaryKeyName column
		/// matches that object's own value for the same column, with one UPDATE per item on a
		/// shared command. The affected-row count is not checked, so an item that matches no row is
		/// passed over without an error.
		/// </summary>
		public static void UpdateToDataStore(System.Data.IDbConnection connectionDB, IDbTransaction transactionDB, CustomerDAL dataList, string primaryKeyName)
		{
			// Set up query to update the Customer in the database.
			IDbCommand workCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter workDbPar = null;

			// Tracks whether this call opened the connection. Only then is it closed at the end.
			bool bConnOpennedForThisCall = false;
			string workSQLString = string.Empty;

			if (connectionDB == null)
				throw new System.ArgumentException();
			// Checked before the try block, so an invalid name throws before the connection is
			// touched. The name must also equal one of the column names listed below, because the
			// key parameter is copied from the parameter of that name.
			CheckColumnName (primaryKeyName);
			try
			{
				// For primaryKeyName "ObjectID" the text ends in "  WHERE
				// ObjectID=@PrimaryKeyObjectID". That parameter name is distinct from @ObjectID,
				// so the SET value and the WHERE value are bound separately even though both come
				// from the same property.
				workSQLString = "UPDATE Customer SET ObjectID = @ObjectID " +
				",UserID = @UserID " +
				",Active = @Active " +
				",ObjectName = @ObjectName " +
				",CustomerShortName = @CustomerShortName " +
				",CustomerReferenceNumber = @CustomerReferenceNumber " +
				",CustomerType = @CustomerType " +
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
				",Notes = @Notes " +
				",ServiceContractActive = @ServiceContractActive " +
				",ServiceContractExpirsOn = @ServiceContractExpirsOn " +
				",TopupPercentage = @TopupPercentage " +
				",WarningMessage = @WarningMessage " +
				",SageAccountID = @SageAccountID " +
				 "  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName ;

				// With transactionDB set, all the UPDATEs share the caller's transaction and can
				// be rolled back together. Without it, earlier items stay updated if a later one
				// fails.
				workCommand.Transaction = transactionDB;
				workCommand.CommandText = workSQLString;
				workCommand.Connection = connectionDB;
				
				// Opened once for the whole batch, and only if the connection is not already open.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					bConnOpennedForThisCall = true;
				}		
				else
					bConnOpennedForThisCall = false;

				// An empty list updates nothing. A null list throws from the foreach, and the
				// exception is rethrown after finally.
				foreach(Customer rdrow in dataList)
				{
					// Clearing is required because the same command is reused. Otherwise the
					// parameters of the previous item would stay and duplicate every name.
					workCommand.Parameters.Clear();

					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@ObjectID";
					workDbPar.Value = rdrow.ObjectID;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@UserID";
					workDbPar.Value = rdrow.UserID;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.Boolean;
					workDbPar.ParameterName = "@Active";
					workDbPar.Value = rdrow.Active;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@ObjectName";
					workDbPar.Value = rdrow.ObjectName;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@CustomerShortName";
					workDbPar.Value = rdrow.CustomerShortName;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@CustomerReferenceNumber";
					workDbPar.Value = rdrow.CustomerReferenceNumber;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					// CustomerType is again declared as a 64-bit integer, the same as in the
					// INSERT.
					workDbPar.DbType = DbType.Int64;
					workDbPar.ParameterName = "@CustomerType";
					workDbPar.Value = rdrow.CustomerType;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@ContactPerson";
					workDbPar.Value = rdrow.ContactPerson;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine01";
					workDbPar.Value = rdrow.PostalAddressLine01;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine02";
					workDbPar.Value = rdrow.PostalAddressLine02;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine03";
					workDbPar.Value = rdrow.PostalAddressLine03;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine04";
					workDbPar.Value = rdrow.PostalAddressLine04;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine05";
					workDbPar.Value = rdrow.PostalAddressLine05;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine06";
					workDbPar.Value = rdrow.PostalAddressLine06;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine07";
					workDbPar.Value = rdrow.PostalAddressLine07;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine08";
					workDbPar.Value = rdrow.PostalAddressLine08;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressLine09";
					workDbPar.Value = rdrow.PostalAddressLine09;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PostalAddressForDisplay";
					workDbPar.Value = rdrow.PostalAddressForDisplay;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine01";
					workDbPar.Value = rdrow.BillingAddressLine01;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine02";
					workDbPar.Value = rdrow.BillingAddressLine02;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine03";
					workDbPar.Value = rdrow.BillingAddressLine03;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine04";
					workDbPar.Value = rdrow.BillingAddressLine04;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine05";
					workDbPar.Value = rdrow.BillingAddressLine05;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine06";
					workDbPar.Value = rdrow.BillingAddressLine06;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine07";
					workDbPar.Value = rdrow.BillingAddressLine07;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine08";
					workDbPar.Value = rdrow.BillingAddressLine08;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressLine09";
					workDbPar.Value = rdrow.BillingAddressLine09;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@BillingAddressForDisplay";
					workDbPar.Value = rdrow.BillingAddressForDisplay;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@PhoneNumber";
					workDbPar.Value = rdrow.PhoneNumber;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@FaxNumber";
					workDbPar.Value = rdrow.FaxNumber;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@EmailAddress";
					workDbPar.Value = rdrow.EmailAddress;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@Notes";
					workDbPar.Value = rdrow.Notes;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.Boolean;
					workDbPar.ParameterName = "@ServiceContractActive";
					workDbPar.Value = rdrow.ServiceContractActive;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.DateTime;
					workDbPar.ParameterName = "@ServiceContractExpirsOn";
					// A null expiry is written as a database NULL, which clears any date the row
					// held before.
					if (rdrow.ServiceContractExpirsOn == null)
						workDbPar.Value = DBNull.Value;
					else
						workDbPar.Value = rdrow.ServiceContractExpirsOn;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.Double;
					workDbPar.ParameterName = "@TopupPercentage";
					workDbPar.Value = rdrow.TopupPercentage;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@WarningMessage";
					workDbPar.Value = rdrow.WarningMessage;
					workCommand.Parameters.Add (workDbPar);
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					workDbPar.DbType = DbType.String;
					workDbPar.ParameterName = "@SageAccountID";
					workDbPar.Value = rdrow.SageAccountID;
					workCommand.Parameters.Add (workDbPar);


					// The key parameter is built last because it copies its DbType and Value from
					// the parameter already added for that column. Placed before the column
					// parameters, the lookup would find no such parameter. Because both come from
					// the object, the WHERE finds the row by the key value currently held in
					// memory, so an object whose key was changed in memory no longer matches its
					// old row.
					workDbPar = DALDBEngineClassFactory.getIDbDataParameter();
					// The Parameters indexer returns object, hence the cast to IDbDataParameter.
					// The lookup uses "@" plus the column name because that is how the column
					// parameters were named above.
					workDbPar.DbType = ((IDbDataParameter)workCommand.Parameters["@" + primaryKeyName]).DbType;
					workDbPar.ParameterName = "PrimaryKey" + primaryKeyName;
					// The value is copied rather than read from the object again, so the SET and
					// WHERE values for the key column are always equal for each item.
					workDbPar.Value = ((IDbDataParameter)workCommand.Parameters["@" + primaryKeyName]).Value;
					workCommand.Parameters.Add (workDbPar);

					// Execute the command.
					workCommand.ExecuteNonQuery();
				}

				// The success path closes a connection this call opened, and the finally block
				// covers the failure path.
				if (bConnOpennedForThisCall)	
					connectionDB.Close();
			}
			catch (Exception)
			{
				// bubble up exception
				throw;
			}
			finally
			{
				// The State test prevents closing twice. A connection the caller supplied open is
				// left open for its transaction to finish.
				if (bConnOpennedForThisCall && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				workCommand.Dispose();
				workCommand = null;
			}
		}

		/// <summary>
		/// Serializes obj and its whole reachable object graph with BinaryFormatter into memory,
		/// and returns the bytes. Only a SerializationException, such as the one thrown for a type
		/// not marked serializable, becomes a null result. Any other exception propagates to the
		/// caller.
		/// </summary>
		public static byte[]ObjectToByteArray(object obj) 
		{
			// An in-memory buffer, so no file or external handle is involved. It grows as the
			// formatter writes.
			MemoryStream stream = new MemoryStream();
			BinaryFormatter formatter = new BinaryFormatter();		
			// serialize the object
			try 
			{
				// BinaryFormatter writes private as well as public fields of each object in the
				// graph. Every type reached must be serializable, or this line throws.
				formatter.Serialize(stream, obj);
				// ToArray runs before finally closes the stream. It returns a copy, so the array
				// stays valid after the stream is closed.
				return stream.ToArray();
			} 
			catch (SerializationException)
			{
				// A null result means the object could not be serialized, so callers must check
				// for null before using the array.
				return null;
			}
			finally
			{
				// Runs on success, on a caught serialization error and on any other exception, so
				// the stream is closed on every path.
				stream.Close();
			}
		}



	}
}
