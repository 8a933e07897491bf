/*
 * Moves Engineer records between an Engineer table and in-memory lists through the
 * provider-neutral ADO.NET interfaces, with every command, adapter and parameter obtained from
 * DALDBEngineClassFactory. Each database method follows one pattern: it builds SQL text, binds any
 * values as parameters, opens the caller's connection only if it is not already open, and in that
 * case closes it again both on success and in a finally block. Loads either hand back the filled
 * DataSet or map each row, column by column, into Engineer objects collected in an EngineerDAL,
 * which is itself a BindingList of Engineer. Insert and update walk such a list and run one
 * statement per item on a single reused command, optionally inside the caller's transaction.
 * Column names supplied by callers are checked by CheckFieldName before anything is executed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Threading;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CallCentreManager
{
	/// <summary>
	/// Serves two roles: an instance is the bindable list of Engineer objects that the object loads
	/// return and that insert and update consume, while the static methods do the database work.
	/// The class adds no instance fields of its own, so a list built by hand in memory can be
	/// passed to InsertToDataStore or UpdateToDataStore just like one returned by a load.
	/// </summary>
	public class EngineerDAL: System.ComponentModel.BindingList<Engineer>
	{
        /// <summary>
        /// A fixed literal that is not read from assembly metadata, so it changes only when this
        /// line is edited.
        /// </summary>
        public  string Version { get {return "1.0.0.0";} }
		


		#region Public Functions 

		/// <summary>
		/// Guards every method that splices a caller-supplied column name directly into SQL text,
		/// because a column name cannot be passed as a parameter. It accepts only letters, digits
		/// and underscores and throws ArgumentException on the first other character.
		/// char.IsLetterOrDigit also accepts non-ASCII letters.
		/// </summary>
		private static void CheckFieldName(string fieldName)
		{
			// A null or empty name returns without throwing, so the check rejects bad characters
			// but does not require a name to be present.
			if (string.IsNullOrEmpty(fieldName)) return;

			foreach (char ch in fieldName)
			{
				// Example: "GasCertRegistrationNumber" and "Postal_Line1" pass, while "LastName;"
				// fails at the semicolon and "First Name" fails at the space.
				if (!char.IsLetterOrDigit(ch) && ch != '_') throw new ArgumentException("Invalid field name.", "fieldName");
			}
		}

		/// <summary>
		/// Deletes every Engineer row whose named column equals fieldValue, running inside
		/// transactionDB when one is given. The number of affected rows is discarded, so a value
		/// that matches no row completes without error and a value that matches several rows
		/// removes all of them.
		/// </summary>
		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
		{
			
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();

			IDbDataParameter param = null;

			bool autoConnectControl = false;
			
			// The column name fills both slots, so "FirstName" yields "DELETE FROM Engineer WHERE
			// FirstName = @FirstName ". The text is only assigned to the command after
			// CheckFieldName has passed, so a rejected name never reaches the database.
			string  queryString= string.Format("DELETE FROM Engineer WHERE {0} = @{1} ",filedName,filedName);
			
			// A null connection is rejected before the try block, so the finally block never
			// touches it.
			if (connectionDB == null) throw new ArgumentException();

			CheckFieldName(filedName);

			try
			{
				// The transaction is attached before execution so that the delete commits or rolls
				// back together with the caller's other work. A null transactionDB leaves the
				// command without one.
				dbCommand.Transaction = transactionDB;
				dbCommand.Connection = connectionDB;

				dbCommand.CommandText = queryString;

				param = DALDBEngineClassFactory.getIDbDataParameter();
				param.ParameterName = filedName;
				// The value is bound as a parameter and is never written into the SQL text, so
				// quotes or other SQL characters in it are compared literally.
				param.Value = fieldValue;
				dbCommand.Parameters.Add(param);
				
				// The method opens the connection only when it found it closed, and records that
				// in autoConnectControl. A caller that passes an already open connection, for
				// instance one carrying a transaction, therefore gets it back still open.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					autoConnectControl = true;
				}
				else
					autoConnectControl = false;

				dbCommand.ExecuteNonQuery();

				// The normal path closes the connection here. The finally block repeats the close
				// only when the connection is still open, which covers an exception thrown by
				// ExecuteNonQuery.
				if (autoConnectControl == true) connectionDB.Close();
				
			}
			catch(Exception exp)
			{
				throw;
			}
			finally
			{
				// The State test keeps a connection that was already closed on the normal path
				// from being closed twice. Disposing the command releases it whether the delete
				// succeeded or threw.
				if(autoConnectControl==true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
			
				dbCommand.Dispose();
				dbCommand = null;
			}


		}


		/// <summary>
		/// Returns the Engineer rows whose named column equals fieldValue, each converted to an
		/// Engineer object. No transaction is attached to the command, so the read runs outside any
		/// transaction the caller may have open on the same connection.
		/// </summary>
		public static EngineerDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
		
			EngineerDAL dataList = new EngineerDAL();
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter param = null;
			DataSet dataSet = new DataSet();
			bool autoConnectControl = false;

			// The same splice as the delete: the validated column name is used both as the column
			// and as the placeholder name.
			string  queryString= string.Format("SELECT * FROM Engineer WHERE {0} = @{1} ",filedName,filedName);
			
			if (connectionDB == null) throw new ArgumentException();

			CheckFieldName(filedName);

			try
			{


				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = queryString;
				
				param = DALDBEngineClassFactory.getIDbDataParameter();
				param.ParameterName = filedName;
				param.Value = fieldValue;
				dbCommand.Parameters.Add(param);



				// The adapter runs the prepared command. Fill executes it and creates the result
				// table in the DataSet.
				dataAdapter.SelectCommand = dbCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();	
					autoConnectControl = true;
				}
				else
					autoConnectControl = false;

				// With no matching rows, Fill still creates the table with zero rows, the mapping
				// loop does not run, and the method returns an empty list rather than null.
				dataAdapter.Fill(dataSet);
		
				// The connection is closed before the mapping loop, so it is not held open while
				// rows are converted to objects.
				if (autoConnectControl == true) connectionDB.Close();
			
				// A single SELECT produces a single result table, so Tables[0] holds every
				// returned row.
				foreach (DataRow row in  dataSet.Tables[0].Rows)
				{
					Engineer item = new Engineer();
					// Each column is guarded by IsNull, so a database NULL leaves the matching
					// Engineer property at whatever value a new Engineer starts with. Because of
					// SELECT *, every named column must exist in the table; otherwise IsNull
					// throws ArgumentException for the unknown column name.
					if (!row.IsNull("ObjectID")) item.ObjectID = Convert.ToString(row["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("UserID")) item.UserID = Convert.ToString(row["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					// Active is converted to bool, EngineerType and EngineerSpeciality to Int32,
					// CostPerHour to decimal, and every other column to string, using the current
					// thread's culture. These types match the DbType values that the insert and
					// update methods declare for the same columns.
					if (!row.IsNull("Active")) item.Active = Convert.ToBoolean(row["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("ObjectName")) item.ObjectName = Convert.ToString(row["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("EngineerReferenceNumber")) item.EngineerReferenceNumber = Convert.ToString(row["EngineerReferenceNumber"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("FirstName")) item.FirstName = Convert.ToString(row["FirstName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("LastName")) item.LastName = Convert.ToString(row["LastName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("EngineerType")) item.EngineerType = Convert.ToInt32(row["EngineerType"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("EngineerSpeciality")) item.EngineerSpeciality = Convert.ToInt32(row["EngineerSpeciality"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine01")) item.PostalAddressLine01 = Convert.ToString(row["PostalAddressLine01"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine02")) item.PostalAddressLine02 = Convert.ToString(row["PostalAddressLine02"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine03")) item.PostalAddressLine03 = Convert.ToString(row["PostalAddressLine03"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine04")) item.PostalAddressLine04 = Convert.ToString(row["PostalAddressLine04"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine05")) item.PostalAddressLine05 = Convert.ToString(row["PostalAddressLine05"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine06")) item.PostalAddressLine06 = Convert.ToString(row["PostalAddressLine06"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine07")) item.PostalAddressLine07 = Convert.ToString(row["PostalAddressLine07"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine08")) item.PostalAddressLine08 = Convert.ToString(row["PostalAddressLine08"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine09")) item.PostalAddressLine09 = Convert.ToString(row["PostalAddressLine09"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressForDisplay")) item.PostalAddressForDisplay = Convert.ToString(row["PostalAddressForDisplay"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PhoneNumbers")) item.PhoneNumbers = Convert.ToString(row["PhoneNumbers"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("CostPerHour")) item.CostPerHour = Convert.ToDecimal(row["CostPerHour"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("VehicleRegistration")) item.VehicleRegistration = Convert.ToString(row["VehicleRegistration"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PDALoginID")) item.PDALoginID = Convert.ToString(row["PDALoginID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("GasCertRegistrationNumber")) item.GasCertRegistrationNumber = Convert.ToString(row["GasCertRegistrationNumber"], System.Threading.Thread.CurrentThread.CurrentCulture);
					
					item.AcceptChanges();   // Xoa flag changed cua item
					dataList.Add(item);   // Them item da load vao list
				}
				
			}
			catch(Exception exp)
			{
				throw;
			}
			finally
			{
				if(autoConnectControl==true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
			
				// Disposing the DataSet here does not affect the returned list, because the
				// Engineer objects hold converted values and keep no references to DataRow
				// objects.
				dataSet.Dispose();
				dataSet = null;
				dataAdapter = null;
				dbCommand.Dispose();
				dbCommand = null;
			}

			// One Engineer per returned row, in the order the database delivered the rows.
			return dataList;

		}

		/// <summary>
		/// Runs the same filtered query as LoadDataToObjectListByField but returns the raw DataSet,
		/// leaving column access and type conversion to the caller.
		/// </summary>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{


			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter param = null;
			DataSet dataSet = new DataSet();

			bool autoConnectControl = false;

			string  queryString= string.Format("SELECT * FROM Engineer WHERE {0} = @{1} ",filedName,filedName);
			
			if (connectionDB == null) throw new ArgumentException();

			CheckFieldName(filedName);

			try
			{


				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = queryString;
				
				param = DALDBEngineClassFactory.getIDbDataParameter();
				param.ParameterName = filedName;
				param.Value = fieldValue;
				dbCommand.Parameters.Add(param);



				dataAdapter.SelectCommand = dbCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();	
					autoConnectControl = true;
				}
				else
					autoConnectControl = false;

				// After Fill, the DataSet holds the result table as Tables[0]; it has zero rows
				// when nothing matches.
				dataAdapter.Fill(dataSet);
		
				if (autoConnectControl == true) connectionDB.Close();
				
			}
			catch(Exception exp)
			{
				throw;
			}
			finally
			{
				if(autoConnectControl==true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				// Unlike the object loaders, the DataSet is not disposed here because it is the
				// return value; the caller owns it from this point.
				dataAdapter = null;
				dbCommand.Dispose();
				dbCommand = null;
			}

			return dataSet;


		}
		
		/// <summary>
		/// Loads every row of Engineer into a new list. There is no column name or value, so
		/// neither CheckFieldName nor a parameter is involved.
		/// </summary>
		public static EngineerDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
		
			EngineerDAL dataList = new EngineerDAL();
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet dataSet = new DataSet();

			bool autoConnectControl = false;

			// No WHERE clause, so the whole table is read into memory in a single Fill.
			string  queryString= "SELECT * FROM Engineer ";
			
			if (connectionDB == null) throw new ArgumentException();

			try
			{


				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = queryString;
				dataAdapter.SelectCommand = dbCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();

					autoConnectControl = true;
				}
				else
					autoConnectControl = false;

				dataAdapter.Fill(dataSet);
		
				if (autoConnectControl == true) connectionDB.Close();
			
				// This mapping repeats the one in LoadDataToObjectListByField column for column.
				// Adding or renaming a column means changing both loops, as well as the insert and
				// update statements and their parameters.
				foreach (DataRow row in  dataSet.Tables[0].Rows)
				{
					Engineer item = new Engineer();
					if (!row.IsNull("ObjectID")) item.ObjectID = Convert.ToString(row["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("UserID")) item.UserID = Convert.ToString(row["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("Active")) item.Active = Convert.ToBoolean(row["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("ObjectName")) item.ObjectName = Convert.ToString(row["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("EngineerReferenceNumber")) item.EngineerReferenceNumber = Convert.ToString(row["EngineerReferenceNumber"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("FirstName")) item.FirstName = Convert.ToString(row["FirstName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("LastName")) item.LastName = Convert.ToString(row["LastName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("EngineerType")) item.EngineerType = Convert.ToInt32(row["EngineerType"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("EngineerSpeciality")) item.EngineerSpeciality = Convert.ToInt32(row["EngineerSpeciality"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine01")) item.PostalAddressLine01 = Convert.ToString(row["PostalAddressLine01"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine02")) item.PostalAddressLine02 = Convert.ToString(row["PostalAddressLine02"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine03")) item.PostalAddressLine03 = Convert.ToString(row["PostalAddressLine03"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine04")) item.PostalAddressLine04 = Convert.ToString(row["PostalAddressLine04"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine05")) item.PostalAddressLine05 = Convert.ToString(row["PostalAddressLine05"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine06")) item.PostalAddressLine06 = Convert.ToString(row["PostalAddressLine06"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine07")) item.PostalAddressLine07 = Convert.ToString(row["PostalAddressLine07"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine08")) item.PostalAddressLine08 = Convert.ToString(row["PostalAddressLine08"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressLine09")) item.PostalAddressLine09 = Convert.ToString(row["PostalAddressLine09"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PostalAddressForDisplay")) item.PostalAddressForDisplay = Convert.ToString(row["PostalAddressForDisplay"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PhoneNumbers")) item.PhoneNumbers = Convert.ToString(row["PhoneNumbers"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("CostPerHour")) item.CostPerHour = Convert.ToDecimal(row["CostPerHour"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("VehicleRegistration")) item.VehicleRegistration = Convert.ToString(row["VehicleRegistration"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("PDALoginID")) item.PDALoginID = Convert.ToString(row["PDALoginID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("GasCertRegistrationNumber")) item.GasCertRegistrationNumber = Convert.ToString(row["GasCertRegistrationNumber"], System.Threading.Thread.CurrentThread.CurrentCulture);
					
					item.AcceptChanges();   // Xoa flag changed cua item
					dataList.Add(item);   // Them item da load vao list
				}
				
			}
			catch(Exception exp)
			{
				throw;
			}
			finally
			{
				if(autoConnectControl==true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
			
				dataSet.Dispose();
				dataSet = null;
				dataAdapter = null;
				dbCommand.Dispose();
				dbCommand = null;
			}

			return dataList;

		}
		/// <summary>
		/// Returns the entire Engineer table as an unmapped DataSet that the caller owns, using the
		/// same open and close handling as the other loads.
		/// </summary>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{


			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet dataSet = new DataSet();
			bool autoConnectControl = false;

			string  queryString= "SELECT * FROM Engineer ";
			
			if (connectionDB == null) throw new ArgumentException();

			try
			{


				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = queryString;

				dataAdapter.SelectCommand = dbCommand;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					autoConnectControl = true;
				}
				else
					autoConnectControl = false;

				dataAdapter.Fill(dataSet);
				
				if (autoConnectControl == true) connectionDB.Close();

				
				
			}
			catch(Exception exp)
			{
				throw;
			}
			finally
			{
				if(autoConnectControl==true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				dataAdapter = null;
				dbCommand.Dispose();
				dbCommand = null;
			}

			return dataSet;


		}
		/// <summary>
		/// Inserts one row per Engineer in dataList, in list order, on one command inside
		/// transactionDB when one is given. A null or empty list is not rejected up front; an empty
		/// list simply opens and closes the connection without running any statement.
		/// </summary>
		public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, EngineerDAL dataList)
		{

			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();

			IDbDataParameter param = null;

			bool autoConnectControl = false;
			string qryString = string.Empty ;
			
			if (connectionDB == null) throw new ArgumentException();

			try
			{

						
				
					
				// Lists 24 columns with a placeholder of the same name for each. The loop below
				// supplies a parameter for every placeholder, so a column added here also needs a
				// parameter added there.
				qryString = "INSERT INTO Engineer ( ObjectID , UserID , Active , ObjectName , EngineerReferenceNumber , FirstName , LastName , EngineerType , EngineerSpeciality , PostalAddressLine01 , PostalAddressLine02 , PostalAddressLine03 , PostalAddressLine04 , PostalAddressLine05 , PostalAddressLine06 , PostalAddressLine07 , PostalAddressLine08 , PostalAddressLine09 , PostalAddressForDisplay , PhoneNumbers , CostPerHour , VehicleRegistration , PDALoginID , GasCertRegistrationNumber ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @EngineerReferenceNumber , @FirstName , @LastName , @EngineerType , @EngineerSpeciality , @PostalAddressLine01 , @PostalAddressLine02 , @PostalAddressLine03 , @PostalAddressLine04 , @PostalAddressLine05 , @PostalAddressLine06 , @PostalAddressLine07 , @PostalAddressLine08 , @PostalAddressLine09 , @PostalAddressForDisplay , @PhoneNumbers , @CostPerHour , @VehicleRegistration , @PDALoginID , @GasCertRegistrationNumber ) ";

				dbCommand.Transaction = transactionDB;
				dbCommand.CommandText = qryString;
				dbCommand.Connection = connectionDB;

				// The connection is opened once for the whole batch, not once per item.
				if (connectionDB.State != ConnectionState.Open)
				{
					 connectionDB.Open();
					 autoConnectControl = true;
				}
				else
					 autoConnectControl = false;


				
  				

								
					// An exception on any item ends the loop. Rows inserted for earlier items are
					// not undone by this method; whether they persist depends on the transaction
					// the caller supplied and whether the caller commits it.
					foreach (Engineer item in dataList)
					{		
						
						
												
						// The command is reused for every item, so the previous item's parameters
						// must be removed first; otherwise the same names would be added again.
						dbCommand.Parameters.Clear();

						
						param = DALDBEngineClassFactory.getIDbDataParameter();
						// DbType is set explicitly on each parameter instead of being inferred
						// from the value, so every parameter's type stays fixed from item to item.
						param.DbType = DbType.String;
						param.ParameterName = "@ObjectID";
						param.Value = item.ObjectID;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@UserID";
						param.Value = item.UserID;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.Boolean;
						param.ParameterName = "@Active";
						// Active is sent as Boolean, the same type that the loaders read back
						// through Convert.ToBoolean.
						param.Value = item.Active;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@ObjectName";
						param.Value = item.ObjectName;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@EngineerReferenceNumber";
						param.Value = item.EngineerReferenceNumber;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@FirstName";
						param.Value = item.FirstName;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@LastName";
						param.Value = item.LastName;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.Int32;
						param.ParameterName = "@EngineerType";
						// EngineerType and EngineerSpeciality are sent as Int32, matching the
						// Convert.ToInt32 reads in the loaders.
						param.Value = item.EngineerType;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.Int32;
						param.ParameterName = "@EngineerSpeciality";
						param.Value = item.EngineerSpeciality;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine01";
						param.Value = item.PostalAddressLine01;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine02";
						param.Value = item.PostalAddressLine02;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine03";
						param.Value = item.PostalAddressLine03;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine04";
						param.Value = item.PostalAddressLine04;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine05";
						param.Value = item.PostalAddressLine05;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine06";
						param.Value = item.PostalAddressLine06;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine07";
						param.Value = item.PostalAddressLine07;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine08";
						param.Value = item.PostalAddressLine08;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine09";
						param.Value = item.PostalAddressLine09;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressForDisplay";
						param.Value = item.PostalAddressForDisplay;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PhoneNumbers";
						param.Value = item.PhoneNumbers;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.Decimal;
						param.ParameterName = "@CostPerHour";
						// CostPerHour is sent as Decimal, matching the Convert.ToDecimal reads in
						// the loaders.
						param.Value = item.CostPerHour;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@VehicleRegistration";
						param.Value = item.VehicleRegistration;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PDALoginID";
						param.Value = item.PDALoginID;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@GasCertRegistrationNumber";
						param.Value = item.GasCertRegistrationNumber;
						dbCommand.Parameters.Add(param);

				


						
						// Each item is sent as its own INSERT statement, so a list of n engineers
						// makes n round trips.
						dbCommand.ExecuteNonQuery();

					}

				

				// The connection is closed after the last item has been inserted, and only if this
				// method opened it.
				if (autoConnectControl == true) connectionDB.Close();
				
			}
			catch(Exception exp)
			{
				throw;
			}
			finally
			{
				if(autoConnectControl==true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
			
				dbCommand.Dispose();
				dbCommand = null;
			}


		}
		
		/// <summary>
		/// Rewrites all 24 columns of the row whose primaryKeyName column equals the item's current
		/// value of that same property, once per item in dataList. primaryKeyName must be one of
		/// the 24 column names, because the key value is copied from the parameter bound for that
		/// column.
		/// </summary>
		public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, EngineerDAL dataList, string primaryKeyName)
		{

			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();

			IDbDataParameter param = null;

			bool autoConnectControl = false;
			string  qryString=string.Empty ;
			if (connectionDB == null) throw new ArgumentException();

			// The key name is validated before it is concatenated into the WHERE clause below.
			CheckFieldName(primaryKeyName);

			try
			{

						
				
				
				// With primaryKeyName "ObjectID", the statement ends "WHERE
				// ObjectID=@PrimaryKeyObjectID". The SET list also writes ObjectID, with the same
				// value, so the key column is matched and then rewritten unchanged.
				qryString = "UPDATE Engineer "
					+ "SET ObjectID = @ObjectID "		
					+ ",UserID = @UserID "		
					+ ",Active = @Active "		
					+ ",ObjectName = @ObjectName "		
					+ ",EngineerReferenceNumber = @EngineerReferenceNumber "		
					+ ",FirstName = @FirstName "		
					+ ",LastName = @LastName "		
					+ ",EngineerType = @EngineerType "		
					+ ",EngineerSpeciality = @EngineerSpeciality "		
					+ ",PostalAddressLine01 = @PostalAddressLine01 "		
					+ ",PostalAddressLine02 = @PostalAddressLine02 "		
					+ ",PostalAddressLine03 = @PostalAddressLine03 "		
					+ ",PostalAddressLine04 = @PostalAddressLine04 "		
					+ ",PostalAddressLine05 = @PostalAddressLine05 "		
					+ ",PostalAddressLine06 = @PostalAddressLine06 "		
					+ ",PostalAddressLine07 = @PostalAddressLine07 "		
					+ ",PostalAddressLine08 = @PostalAddressLine08 "		
					+ ",PostalAddressLine09 = @PostalAddressLine09 "		
					+ ",PostalAddressForDisplay = @PostalAddressForDisplay "		
					+ ",PhoneNumbers = @PhoneNumbers "		
					+ ",CostPerHour = @CostPerHour "		
					+ ",VehicleRegistration = @VehicleRegistration "		
					+ ",PDALoginID = @PDALoginID "		
					+ ",GasCertRegistrationNumber = @GasCertRegistrationNumber " 
					 + "  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
				
				// All updates in the call share this one transaction, or none when transactionDB
				// is null.
				dbCommand.Transaction = transactionDB;
				dbCommand.CommandText = qryString;
				dbCommand.Connection = connectionDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					 connectionDB.Open();
					 autoConnectControl = true;
				}
				else
					 autoConnectControl = false;


				
  				

								
					// Each item is matched by the current value of its key property. If that
					// property was changed in memory, the update targets the row holding the new
					// value, and the row with the old value is left untouched.
					foreach (Engineer item in dataList)
					{						
						
						
												
						// Clears the previous item's 25 parameters (24 columns plus the key)
						// before the next item's set is added.
						dbCommand.Parameters.Clear();

						
						
						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@ObjectID";
						param.Value = item.ObjectID;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@UserID";
						param.Value = item.UserID;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.Boolean;
						param.ParameterName = "@Active";
						param.Value = item.Active;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@ObjectName";
						param.Value = item.ObjectName;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@EngineerReferenceNumber";
						param.Value = item.EngineerReferenceNumber;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@FirstName";
						param.Value = item.FirstName;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@LastName";
						param.Value = item.LastName;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.Int32;
						param.ParameterName = "@EngineerType";
						param.Value = item.EngineerType;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.Int32;
						param.ParameterName = "@EngineerSpeciality";
						param.Value = item.EngineerSpeciality;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine01";
						param.Value = item.PostalAddressLine01;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine02";
						param.Value = item.PostalAddressLine02;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine03";
						param.Value = item.PostalAddressLine03;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine04";
						param.Value = item.PostalAddressLine04;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine05";
						param.Value = item.PostalAddressLine05;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine06";
						param.Value = item.PostalAddressLine06;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine07";
						param.Value = item.PostalAddressLine07;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine08";
						param.Value = item.PostalAddressLine08;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressLine09";
						param.Value = item.PostalAddressLine09;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PostalAddressForDisplay";
						param.Value = item.PostalAddressForDisplay;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PhoneNumbers";
						param.Value = item.PhoneNumbers;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.Decimal;
						param.ParameterName = "@CostPerHour";
						param.Value = item.CostPerHour;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@VehicleRegistration";
						param.Value = item.VehicleRegistration;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@PDALoginID";
						param.Value = item.PDALoginID;
						dbCommand.Parameters.Add(param);

						param = DALDBEngineClassFactory.getIDbDataParameter();
						param.DbType = DbType.String;
						param.ParameterName = "@GasCertRegistrationNumber";
						param.Value = item.GasCertRegistrationNumber;
						dbCommand.Parameters.Add(param);

						// The extra key parameter reuses the value and DbType of the column
						// parameter already added above for this item. For example, with key
						// "EngineerReferenceNumber" and an item value of "E-17", the WHERE clause
						// receives "E-17" typed as String.
						param = DALDBEngineClassFactory.getIDbDataParameter();
						// The lookup uses "@" plus the key name because that is how the column
						// parameters above are named.
						param.DbType = ((IDbDataParameter) dbCommand.Parameters["@" + primaryKeyName]).DbType;
						param.ParameterName = "PrimaryKey" + primaryKeyName;
						param.Value = ((IDbDataParameter) dbCommand.Parameters["@" + primaryKeyName]).Value;
						dbCommand.Parameters.Add(param);


						
						// The affected-row count is not checked, so an item whose key matches no
						// row is skipped without error.
						dbCommand.ExecuteNonQuery();

					}

				

				// The connection is closed only after every item has been processed, and only if
				// this method opened it.
				if (autoConnectControl == true) connectionDB.Close();
				
			}
			catch(Exception exp)
			{
				throw;
			}
			finally
			{
				if(autoConnectControl==true && connectionDB.State == ConnectionState.Open) connectionDB.Close();
			
				dbCommand.Dispose();
				dbCommand = null;
			}


		}
		
	
		

/// <summary>
/// Turns any object graph into a byte array using BinaryFormatter, and returns null instead of
/// throwing when serialization itself fails. It does not touch the database or the list contents,
/// and it shares nothing with the other methods.
/// </summary>
public static byte[] ObjectToByteArray(object obj)
		{

			// The stream grows to whatever size the serialized graph needs, so no length is
			// computed in advance.
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

			try
			{
				// Serializes obj and everything it references. A type in the graph that is not
				// marked serializable raises a SerializationException, which is caught below.
				bf.Serialize(ms, obj);	
				// ToArray copies the bytes into a new array before the finally block runs, so
				// closing the stream afterwards does not affect the returned bytes.
				return ms.ToArray();
			}
			catch (System.Runtime.Serialization.SerializationException)
			{
				// Only SerializationException is mapped to null. Any other exception from
				// Serialize propagates to the caller, so callers must handle both a null result
				// and an exception.
				return null;			
			}
			finally
			{
				// The stream is closed on both the success path and the null-returning path.
				ms.Close();
			}
			
		}
		
		
#endregion		
}
}
