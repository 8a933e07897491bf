/*
 * Reads and writes rows of the Calls table through provider-neutral ADO.NET interfaces that
 * DALDBEngineClassFactory creates, and keeps loaded rows as Calls objects in a BindingList. Each
 * static method takes the caller's connection. It opens the connection only when it is not already
 * open, and closes it only in that case, so a caller that passes an open connection keeps it open.
 * Column names supplied by callers are checked against columnNames before any command runs. Loads
 * copy row fields into Calls properties; insert and update send those properties back as typed
 * parameters, one statement per list item. A separate helper turns any object into a byte array.
 */
#region System Using Statements
using System;
using System.Data;
using System.Threading;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
#endregion
namespace CallCentreManager
{
	#region CallsDAL Class
	/// <summary>
	/// DAL class that holds a generic list of type Calls and the CRUD methods.
	/// </summary>
	public class CallsDAL : BindingList<Calls>
	{

		#region "methods & Functions"
		/// <summary>
		/// Readonly property that retrieves the class version.
		/// </summary>
		public string Version
		{
			get
			{
				// A fixed string returned on every call; it is not read from the assembly.
				return "1.0.0.0";
			}
		}

		/// <summary>
		/// Holds the 25 columns of the Calls table, in the same order as the INSERT column list,
		/// the UPDATE SET list and the row-to-object mapping in the load methods.
		/// ValidateColumnName accepts only these names, so a new table column must be added here
		/// and in each of those places.
		/// </summary>
		private static readonly string[] columnNames = new string[] { "ObjectID", "UserID", "Active", "ObjectName", "CallReferenceNumber", "SiteLocation", "Equipment", "CallBoundToSiteLocationOnly", "CallLoggedOn", "CallLoggedBy", "CallClosedOn", "CallEditedOn", "CallEditedBy", "CallType", "CallPriority", "CallStatus", "FaultReported", "SpecialInstructions", "WorkRequired", "WorkCompleted", "CanInvoice", "InvoiceNumber", "PONumber", "SpecialFlagCP12LogRef", "OriginatedAt" };

		/// <summary>
		/// Makes sure that the given name is a column of the Calls table before it is used in SQL text.
		/// </summary>
		/// <param name="name">ColumnName</param>
		private static void ValidateColumnName(string name)
		{
			// Does a linear scan with an ordinal, case-insensitive match. For example,
			// "callstatus" matches "CallStatus" and returns at once, while "CallStatus " with a
			// trailing space matches nothing.
			foreach (string column in columnNames)
			{
				if (string.Equals(column, name, StringComparison.OrdinalIgnoreCase))
					return;
			}
			// Reached only when no entry matched. The caller sees an ArgumentException naming the
			// parameter "name", and no SQL has been executed at that point.
			throw new ArgumentException("Unknown column name.", "name");
		}

		#region Data Store Methods Delete
		/// <summary>
		/// Method that implements the Delete command by Field name. 
		/// </summary>
		/// <param name="connectionDB">requires a valid IDbConnection object .</param>
		/// <param name="transactionDB">requires a valid IDbTransaction object or null value if no transaction control is used.</param>
		/// <param name="filedName">ColumnName</param>
		/// <param name="fieldValue">Value corresponding to the filedName</param>
		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB,string filedName,string fieldValue)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter oParam = null;
			bool connectionOpened = false;

			// Gives, for filedName "CallReferenceNumber", the text "DELETE FROM Calls WHERE
			// CallReferenceNumber = @CallReferenceNumber ". Every row with that value is removed,
			// not only the first one.
			string sqlDelete = string.Format("DELETE FROM Calls WHERE {0} = @{1} ",filedName,filedName) ; 

			// A null connection fails with a bare ArgumentException before the command is used.
			if (connectionDB == null)
				throw new ArgumentException();

			// The column name is checked before the try block, so a rejected name leaves the
			// connection untouched. Only a name from columnNames can reach the statement that
			// runs.
			ValidateColumnName(filedName);

			try
			{

				// May be null when no transaction is used. When one is given, the delete joins it,
				// and commit or rollback is left to the caller.
				cmd.Transaction = transactionDB;
				cmd.Connection = connectionDB;
				cmd.CommandText = sqlDelete;
                oParam = DALDBEngineClassFactory.getIDbDataParameter();
                oParam.ParameterName = filedName;
				// The value is passed as a string with no DbType set, so the provider decides how
				// to convert it for the column.
				oParam.Value = fieldValue;
				cmd.Parameters.Add(oParam);
				
				// connectionOpened records whether this method owns the open state. Only a
				// connection opened here is closed again here.
				if( connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
			
				// The affected-row count is not read, so a value that matches no rows completes
				// without error.
				cmd.ExecuteNonQuery();

				// Closes on the success path so the finally block finds the connection already
				// closed.
				if (connectionOpened)
					connectionDB.Close();
			}
			catch (Exception)
			{
				// Rethrows the original exception unchanged; the finally block still runs.
				throw;
			}
			finally
			{
				// Handles the failure path. The State check skips the close when the success path
				// has already closed the connection.
				if (connectionOpened && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				// Only the command is disposed. The connection and transaction belong to the
				// caller.
				cmd.Dispose();
				cmd = null;
	
			}
		}
		#endregion
		#region Data Store Methods LOAD


		#region  Load by field Methods

		/// <summary>
		/// Returns a List<Calls> filled with the data.This method implements  the select using a field name passed.
		/// </summary>
		/// <param name="connectionDB">requires a valid IDbConnection object.</param>
		/// <param name="filedName">The Column Name</param>
		/// <param name="fieldValue">The Value corresponding to the filedName</param>
		/// <returns>List<Calls>  with the data.</returns>
		public static CallsDAL LoadDataToObjectListByField(IDbConnection connectionDB,string filedName,string fieldValue)
		{

			// Builds a fresh list for the result. An empty list, not null, comes back when no row
			// matches.
			CallsDAL dataList = new CallsDAL();
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter oParam = null;
			DataSet objDataSet=new DataSet();
			bool connectionOpened = false;

			// Uses the same text shape as the delete, for example "SELECT * FROM Calls WHERE
			// Equipment = @Equipment ", and returns all columns of every matching row.
			string sqlSelect = string.Format("SELECT * FROM Calls WHERE {0} = @{1} ",filedName,filedName) ;

			if (connectionDB == null)
				throw new ArgumentException();

			// Runs before the try block, so an unknown column throws before anything is opened or
			// filled.
			ValidateColumnName(filedName);

			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = sqlSelect;
                oParam = DALDBEngineClassFactory.getIDbDataParameter();
                oParam.ParameterName = filedName;
				oParam.Value = fieldValue;
				cmd.Parameters.Add(oParam);
				// The adapter runs this command when Fill is called; no other adapter command is
				// set.
				adapter.SelectCommand = cmd;

				if( connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				
				// Fill reads every matching row into memory, so the rows are available after the
				// connection closes.
				adapter.Fill(objDataSet);
				
				// The connection is released before the rows are converted, because the mapping
				// below works only on the in-memory DataSet.
				if (connectionOpened)
					connectionDB.Close();

				// A SELECT fills at least one table, so Tables[0] holds the result. With zero rows
				// the loop does not run.
				foreach (DataRow row in objDataSet.Tables[0].Rows)
				{
					
				    Calls oCalls = new Calls();
					// Each column is copied only when it is not DBNull, so a null column leaves
					// the Calls property at whatever value the new object starts with. Conversions
					// use the current thread culture, which matters when a column holds text that
					// must be parsed.
					if(!row.IsNull("ObjectID")) oCalls.ObjectID = Convert.ToString(row["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("UserID")) oCalls.UserID = Convert.ToString(row["UserID"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("Active")) oCalls.Active = Convert.ToBoolean(row["Active"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("ObjectName")) oCalls.ObjectName = Convert.ToString(row["ObjectName"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallReferenceNumber")) oCalls.CallReferenceNumber = Convert.ToString(row["CallReferenceNumber"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("SiteLocation")) oCalls.SiteLocation = Convert.ToString(row["SiteLocation"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("Equipment")) oCalls.Equipment = Convert.ToString(row["Equipment"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallBoundToSiteLocationOnly")) oCalls.CallBoundToSiteLocationOnly = Convert.ToBoolean(row["CallBoundToSiteLocationOnly"],Thread.CurrentThread.CurrentCulture);
					// Convert.ToDateTime on a DateTime value returns it as is. A string value is
					// parsed with the current culture, so "03/04" gives a different date under
					// day-first and month-first cultures.
					if(!row.IsNull("CallLoggedOn")) oCalls.CallLoggedOn = Convert.ToDateTime(row["CallLoggedOn"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallLoggedBy")) oCalls.CallLoggedBy = Convert.ToString(row["CallLoggedBy"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallClosedOn")) oCalls.CallClosedOn = Convert.ToDateTime(row["CallClosedOn"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallEditedOn")) oCalls.CallEditedOn = Convert.ToDateTime(row["CallEditedOn"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallEditedBy")) oCalls.CallEditedBy = Convert.ToString(row["CallEditedBy"],Thread.CurrentThread.CurrentCulture);
					// The integer columns go through Convert.ToInt32. A value outside the Int32
					// range throws an OverflowException, which leaves this method through the
					// rethrow below.
					if(!row.IsNull("CallType")) oCalls.CallType = Convert.ToInt32(row["CallType"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallPriority")) oCalls.CallPriority = Convert.ToInt32(row["CallPriority"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallStatus")) oCalls.CallStatus = Convert.ToInt32(row["CallStatus"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("FaultReported")) oCalls.FaultReported = Convert.ToString(row["FaultReported"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("SpecialInstructions")) oCalls.SpecialInstructions = Convert.ToString(row["SpecialInstructions"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("WorkRequired")) oCalls.WorkRequired = Convert.ToString(row["WorkRequired"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("WorkCompleted")) oCalls.WorkCompleted = Convert.ToString(row["WorkCompleted"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CanInvoice")) oCalls.CanInvoice = Convert.ToBoolean(row["CanInvoice"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("InvoiceNumber")) oCalls.InvoiceNumber = Convert.ToString(row["InvoiceNumber"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("PONumber")) oCalls.PONumber = Convert.ToString(row["PONumber"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("SpecialFlagCP12LogRef")) oCalls.SpecialFlagCP12LogRef = Convert.ToString(row["SpecialFlagCP12LogRef"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("OriginatedAt")) oCalls.OriginatedAt = Convert.ToString(row["OriginatedAt"],Thread.CurrentThread.CurrentCulture);

					// Called only after every property has been assigned and before the object
					// enters the list.
					oCalls.AcceptChanges();
					// Rows are added in the order the DataSet holds them, so the list follows the
					// order in which the query returned the rows.
					dataList.Add(oCalls);
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpened && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

            	// Safe to discard here because every value has already been copied into Calls
            	// objects in dataList.
            	objDataSet.Dispose();
				objDataSet=null;
                adapter = null;    
				cmd.Dispose();
				cmd = null;
			}

			// Reached only when no exception was thrown; the list's contents are independent of
			// the connection.
			return dataList;
		}

		/// <summary>
		/// Returns a DataSet filled with the data.This method implements  the select usinga field name passed.
		/// </summary>
		/// <param name="connectionDB">requires a valid IDbConnection object .</param>
		/// <param name="filedName">The Column Name</param>
		/// <param name="fieldValue">The Value corresponding to the filedName</param>
		/// <returns>DataSet filled with the data.</returns>
		public static DataSet  LoadDataToDataSetByField(IDbConnection connectionDB ,string filedName,string fieldValue)
		{

			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
            IDbDataParameter oParam = null;
			// This DataSet is returned to the caller, so it is not disposed here.
			DataSet objDataSet=new DataSet();
			bool connectionOpened = false;

			string sqlSelect = string.Format("SELECT * FROM Calls WHERE {0} = @{1} ",filedName,filedName) ;

			if (connectionDB == null)
				throw new ArgumentException();

			// Applies the same column check as the object-list variant, before the try block.
			ValidateColumnName(filedName);

			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = sqlSelect;
                oParam = DALDBEngineClassFactory.getIDbDataParameter();
                oParam.ParameterName = filedName;
				oParam.Value = fieldValue;
				cmd.Parameters.Add(oParam);
				adapter.SelectCommand = cmd;

				if( connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				
				// Fills a table with the same column names as Calls. No conversion to Calls
				// objects is done on this path.
				adapter.Fill(objDataSet);
				
				// Closes only a connection that was opened here; an open connection from the
				// caller stays open.
				if (connectionOpened)
					connectionDB.Close();

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpened && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

                // IDbDataAdapter does not derive from IDisposable, so the reference is only
                // dropped, while the command is disposed.
                adapter = null;    
				cmd.Dispose();
				cmd = null;
			}

			// The caller owns the returned DataSet and must dispose it.
			return objDataSet;
		}		
		#endregion

		#region  Select All Methods


		/// <summary>
		/// Returns a List<Calls> filled with the data.This method implements  the select all 
		/// </summary>
		/// <param name="connectionDB">requires a valid IDbConnection object.</param>
		/// <returns>List<Calls>  with the data.</returns>
		public static CallsDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{

			// Uses the same result-list approach as LoadDataToObjectListByField, but for the whole
			// table.
			CallsDAL dataList = new CallsDAL();
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet objDataSet=new DataSet();
			bool connectionOpened = false;

			// There is no WHERE clause and no caller-supplied text, so no column check is needed
			// and every row of Calls is read.
			string sqlSelect = "SELECT * FROM Calls " ;

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = sqlSelect;
				adapter.SelectCommand = cmd;

				if( connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				
				// Loads the whole table into memory at once, so memory use grows with the row
				// count.
				adapter.Fill(objDataSet);
				
				if (connectionOpened)
					connectionDB.Close();

				// The mapping here repeats the one in LoadDataToObjectListByField line for line. A
				// column change has to be made in both places, or the two loads will produce
				// different objects.
				foreach (DataRow row in objDataSet.Tables[0].Rows)
				{
					
				    Calls oCalls = new Calls();
					if(!row.IsNull("ObjectID")) oCalls.ObjectID = Convert.ToString(row["ObjectID"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("UserID")) oCalls.UserID = Convert.ToString(row["UserID"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("Active")) oCalls.Active = Convert.ToBoolean(row["Active"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("ObjectName")) oCalls.ObjectName = Convert.ToString(row["ObjectName"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallReferenceNumber")) oCalls.CallReferenceNumber = Convert.ToString(row["CallReferenceNumber"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("SiteLocation")) oCalls.SiteLocation = Convert.ToString(row["SiteLocation"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("Equipment")) oCalls.Equipment = Convert.ToString(row["Equipment"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallBoundToSiteLocationOnly")) oCalls.CallBoundToSiteLocationOnly = Convert.ToBoolean(row["CallBoundToSiteLocationOnly"],Thread.CurrentThread.CurrentCulture);
					// A DBNull date leaves CallLoggedOn at the value the new Calls object starts
					// with; it is not set to any marker value.
					if(!row.IsNull("CallLoggedOn")) oCalls.CallLoggedOn = Convert.ToDateTime(row["CallLoggedOn"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallLoggedBy")) oCalls.CallLoggedBy = Convert.ToString(row["CallLoggedBy"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallClosedOn")) oCalls.CallClosedOn = Convert.ToDateTime(row["CallClosedOn"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallEditedOn")) oCalls.CallEditedOn = Convert.ToDateTime(row["CallEditedOn"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallEditedBy")) oCalls.CallEditedBy = Convert.ToString(row["CallEditedBy"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallType")) oCalls.CallType = Convert.ToInt32(row["CallType"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallPriority")) oCalls.CallPriority = Convert.ToInt32(row["CallPriority"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CallStatus")) oCalls.CallStatus = Convert.ToInt32(row["CallStatus"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("FaultReported")) oCalls.FaultReported = Convert.ToString(row["FaultReported"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("SpecialInstructions")) oCalls.SpecialInstructions = Convert.ToString(row["SpecialInstructions"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("WorkRequired")) oCalls.WorkRequired = Convert.ToString(row["WorkRequired"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("WorkCompleted")) oCalls.WorkCompleted = Convert.ToString(row["WorkCompleted"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("CanInvoice")) oCalls.CanInvoice = Convert.ToBoolean(row["CanInvoice"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("InvoiceNumber")) oCalls.InvoiceNumber = Convert.ToString(row["InvoiceNumber"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("PONumber")) oCalls.PONumber = Convert.ToString(row["PONumber"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("SpecialFlagCP12LogRef")) oCalls.SpecialFlagCP12LogRef = Convert.ToString(row["SpecialFlagCP12LogRef"],Thread.CurrentThread.CurrentCulture);
					if(!row.IsNull("OriginatedAt")) oCalls.OriginatedAt = Convert.ToString(row["OriginatedAt"],Thread.CurrentThread.CurrentCulture);

					// Runs after all fields are set, in the same order as in the by-field load.
					oCalls.AcceptChanges();
					dataList.Add(oCalls);
				}

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpened && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

            	objDataSet.Dispose();
				objDataSet=null;
                adapter = null;    
				cmd.Dispose();
				cmd = null;
			}

			return dataList;
		}

		/// <summary>
		/// Returns a DataSet filled with the data.This method implements  the select all 
		/// </summary>
		/// <param name="connectionDB">requires a valid IDbConnection object .</param>
		/// <returns>DataSet filled with the data.</returns>
		public static DataSet  LoadDataToDataSetAll(IDbConnection connectionDB )
		{

			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			// Returned undisposed; ownership passes to the caller.
			DataSet objDataSet=new DataSet();
			bool connectionOpened = false;

			string sqlSelect = "SELECT * FROM Calls " ;

			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = sqlSelect;
				adapter.SelectCommand = cmd;

				if( connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				
				// Reads every row of Calls into one table of the DataSet.
				adapter.Fill(objDataSet);
				
				if (connectionOpened)
					connectionDB.Close();

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (connectionOpened && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

                adapter = null;    
				cmd.Dispose();
				cmd = null;
			}

			// The DataSet stays usable after the connection closes, because Fill copied all rows
			// into it.
			return objDataSet;
		}		
		#endregion
		#endregion
		#region Data Store Methods Insert


		/// <summary>
		/// Method would insert your data to DataStore. 
		/// </summary>
		/// <param name="connectionDB">requires a valid IDbConnection object.</param>
		/// <param name="transactionDB">requires a valid IDbTransaction object or null value if no transaction control is used.</param>
		/// <param name="dataList">List<Calls> that contains the data to save.</param>
		public static void InsertToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB,CallsDAL dataList)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter oParam = null;
			bool connectionOpened = false;
			// The insert text is assigned inside the try block. Unlike the load and delete
			// methods, no column check is needed, because every name is fixed.
			string sqlInsert = string.Empty;


			if (connectionDB == null)
				throw new ArgumentException();

			try
			{
				// The 25 placeholders pair by name with the parameters added below. Adding a
				// column means adding it to both lists and to columnNames.
				sqlInsert="INSERT INTO Calls ( ObjectID , UserID , Active , ObjectName , CallReferenceNumber , SiteLocation , Equipment , CallBoundToSiteLocationOnly , CallLoggedOn , CallLoggedBy , CallClosedOn , CallEditedOn , CallEditedBy , CallType , CallPriority , CallStatus , FaultReported , SpecialInstructions , WorkRequired , WorkCompleted , CanInvoice , InvoiceNumber , PONumber , SpecialFlagCP12LogRef , OriginatedAt ) " + 
								"VALUES( @ObjectID , @UserID , @Active , @ObjectName , @CallReferenceNumber , @SiteLocation , @Equipment , @CallBoundToSiteLocationOnly , @CallLoggedOn , @CallLoggedBy , @CallClosedOn , @CallEditedOn , @CallEditedBy , @CallType , @CallPriority , @CallStatus , @FaultReported , @SpecialInstructions , @WorkRequired , @WorkCompleted , @CanInvoice , @InvoiceNumber , @PONumber , @SpecialFlagCP12LogRef , @OriginatedAt ) " ;

				// A non-null transaction puts every row of the list into it. Without one, each row
				// is committed on its own as it executes.
				cmd.Transaction = transactionDB;
				cmd.CommandText = sqlInsert;
				cmd.Connection = connectionDB;

				// The connection is opened once before the loop, so all rows share one open
				// connection.
				if( connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
			
				// Each Calls item gets its own INSERT. For example, a list of 3 items runs 3
				// statements of 25 parameters each. If the second one fails, the first is already
				// executed and stays unless the caller rolls back a transaction.
				foreach(Calls oCalls in dataList)
				{
					// Clears the previous item's parameters. Without this, the second pass would
					// add a second "@ObjectID" and so on, and the command would carry 50
					// parameters.
					cmd.Parameters.Clear();
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					// DbType is set explicitly on every parameter, so the provider does not have
					// to infer the type from a .NET value that may be null.
					oParam.DbType=DbType.String;
					oParam.ParameterName="@ObjectID";
					oParam.Value=oCalls.ObjectID; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@UserID";
					oParam.Value=oCalls.UserID; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Boolean;
					oParam.ParameterName="@Active";
					oParam.Value=oCalls.Active; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@ObjectName";
					oParam.Value=oCalls.ObjectName; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@CallReferenceNumber";
					oParam.Value=oCalls.CallReferenceNumber; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@SiteLocation";
					oParam.Value=oCalls.SiteLocation; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@Equipment";
					oParam.Value=oCalls.Equipment; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Boolean;
					oParam.ParameterName="@CallBoundToSiteLocationOnly";
					oParam.Value=oCalls.CallBoundToSiteLocationOnly; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.DateTime;
					oParam.ParameterName="@CallLoggedOn";
					// The three date columns are the only ones given an explicit DBNull when the
					// property compares equal to null. Every other property value is assigned as
					// it stands.
					if (oCalls.CallLoggedOn == null)
						oParam.Value = DBNull.Value;
					else
						oParam.Value=oCalls.CallLoggedOn; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@CallLoggedBy";
					oParam.Value=oCalls.CallLoggedBy; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.DateTime;
					oParam.ParameterName="@CallClosedOn";
					if (oCalls.CallClosedOn == null)
						oParam.Value = DBNull.Value;
					else
						oParam.Value=oCalls.CallClosedOn; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.DateTime;
					oParam.ParameterName="@CallEditedOn";
					if (oCalls.CallEditedOn == null)
						oParam.Value = DBNull.Value;
					else
						oParam.Value=oCalls.CallEditedOn; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@CallEditedBy";
					oParam.Value=oCalls.CallEditedBy; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Int32;
					oParam.ParameterName="@CallType";
					// Values are sent as Int32, matching the Convert.ToInt32 used when loading.
					oParam.Value=oCalls.CallType; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Int32;
					oParam.ParameterName="@CallPriority";
					oParam.Value=oCalls.CallPriority; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Int32;
					oParam.ParameterName="@CallStatus";
					oParam.Value=oCalls.CallStatus; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@FaultReported";
					oParam.Value=oCalls.FaultReported; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@SpecialInstructions";
					oParam.Value=oCalls.SpecialInstructions; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@WorkRequired";
					oParam.Value=oCalls.WorkRequired; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@WorkCompleted";
					oParam.Value=oCalls.WorkCompleted; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Boolean;
					oParam.ParameterName="@CanInvoice";
					oParam.Value=oCalls.CanInvoice; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@InvoiceNumber";
					oParam.Value=oCalls.InvoiceNumber; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@PONumber";
					oParam.Value=oCalls.PONumber; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@SpecialFlagCP12LogRef";
					oParam.Value=oCalls.SpecialFlagCP12LogRef; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@OriginatedAt";
					oParam.Value=oCalls.OriginatedAt; 
					cmd.Parameters.Add(oParam);

					// The affected-row count is not checked; each call is expected to add one row.
					cmd.ExecuteNonQuery();
				}

				// Closes only the connection this method opened, after the last item.
				if (connectionOpened)
					connectionDB.Close();


			}
			catch (Exception)
			{
				// Rethrows unchanged. The finally block closes an owned connection, but rows
				// already inserted without a transaction remain.
				throw;
			}
			finally
			{
				if (connectionOpened && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				cmd.Dispose();
				// Only the command is released; the list and its Calls objects are not changed by
				// the insert.
				cmd = null;

			}
		}

		#endregion
		#region Data Store Methods Update


		/// <summary>
		/// This method would be use to Update  the data to DataStore.
		/// </summary>
		/// <param name="connectionDB">requires a valid IDbConnection object.</param>
		/// <param name="transactionDB">requires a valid IDbTransaction object or null value if no transaction control is used.</param>
		/// <param name="dataList">List<Calls> that contains the data to save.</param>
		/// <param name="primaryKeyName">Name of the primaryKey.</param>
		public static void UpdateToDataStore(IDbConnection connectionDB,IDbTransaction transactionDB,CallsDAL dataList,string primaryKeyName)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
            IDbDataParameter oParam = null;
			bool connectionOpened = false;
			string sqlUpdate = string.Empty;

			if (connectionDB == null)
				throw new ArgumentException();

			// This check is what lets primaryKeyName be concatenated into the WHERE clause below.
			// It also means a parameter named "@" + primaryKeyName always exists in the loop,
			// because every listed column gets one.
			ValidateColumnName(primaryKeyName);

			try
			{
				// Sets all 25 columns from the item. For primaryKeyName "ObjectID", the clause
				// ends "WHERE ObjectID=@PrimaryKeyObjectID", so the key column is also rewritten
				// with the value it is matched on.
				sqlUpdate="UPDATE Calls SET " +
								"ObjectID = @ObjectID " +
								",UserID = @UserID " +
								",Active = @Active " +
								",ObjectName = @ObjectName " +
								",CallReferenceNumber = @CallReferenceNumber " +
								",SiteLocation = @SiteLocation " +
								",Equipment = @Equipment " +
								",CallBoundToSiteLocationOnly = @CallBoundToSiteLocationOnly " +
								",CallLoggedOn = @CallLoggedOn " +
								",CallLoggedBy = @CallLoggedBy " +
								",CallClosedOn = @CallClosedOn " +
								",CallEditedOn = @CallEditedOn " +
								",CallEditedBy = @CallEditedBy " +
								",CallType = @CallType " +
								",CallPriority = @CallPriority " +
								",CallStatus = @CallStatus " +
								",FaultReported = @FaultReported " +
								",SpecialInstructions = @SpecialInstructions " +
								",WorkRequired = @WorkRequired " +
								",WorkCompleted = @WorkCompleted " +
								",CanInvoice = @CanInvoice " +
								",InvoiceNumber = @InvoiceNumber " +
								",PONumber = @PONumber " +
								",SpecialFlagCP12LogRef = @SpecialFlagCP12LogRef " +
								",OriginatedAt = @OriginatedAt " + 
							"  WHERE " + primaryKeyName +"=@PrimaryKey" + primaryKeyName;

				// Like the insert, every row update joins a non-null transaction, and committing
				// is up to the caller.
				cmd.Transaction = transactionDB;
				cmd.CommandText = sqlUpdate;
				cmd.Connection = connectionDB;

				// Uses the same open-once ownership rule as the other methods.
				if( connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
			
				// Runs one UPDATE per item. An item whose key matches no row changes nothing and
				// raises no error, because the affected count is ignored.
				foreach(Calls oCalls in dataList)
				{
					// Clears the parameters so each item starts from an empty collection before
					// its 25 value parameters and its key parameter are added.
					cmd.Parameters.Clear();
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@ObjectID";
					oParam.Value=oCalls.ObjectID; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@UserID";
					oParam.Value=oCalls.UserID; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Boolean;
					oParam.ParameterName="@Active";
					oParam.Value=oCalls.Active; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@ObjectName";
					oParam.Value=oCalls.ObjectName; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@CallReferenceNumber";
					oParam.Value=oCalls.CallReferenceNumber; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@SiteLocation";
					oParam.Value=oCalls.SiteLocation; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@Equipment";
					oParam.Value=oCalls.Equipment; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Boolean;
					oParam.ParameterName="@CallBoundToSiteLocationOnly";
					oParam.Value=oCalls.CallBoundToSiteLocationOnly; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.DateTime;
					oParam.ParameterName="@CallLoggedOn";
					if (oCalls.CallLoggedOn == null)
						oParam.Value = DBNull.Value;
					else
						oParam.Value=oCalls.CallLoggedOn; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@CallLoggedBy";
					oParam.Value=oCalls.CallLoggedBy; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.DateTime;
					oParam.ParameterName="@CallClosedOn";
					if (oCalls.CallClosedOn == null)
						oParam.Value = DBNull.Value;
					else
						oParam.Value=oCalls.CallClosedOn; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.DateTime;
					oParam.ParameterName="@CallEditedOn";
					if (oCalls.CallEditedOn == null)
						oParam.Value = DBNull.Value;
					else
						oParam.Value=oCalls.CallEditedOn; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@CallEditedBy";
					oParam.Value=oCalls.CallEditedBy; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Int32;
					oParam.ParameterName="@CallType";
					oParam.Value=oCalls.CallType; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Int32;
					oParam.ParameterName="@CallPriority";
					oParam.Value=oCalls.CallPriority; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Int32;
					oParam.ParameterName="@CallStatus";
					oParam.Value=oCalls.CallStatus; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@FaultReported";
					oParam.Value=oCalls.FaultReported; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@SpecialInstructions";
					oParam.Value=oCalls.SpecialInstructions; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@WorkRequired";
					oParam.Value=oCalls.WorkRequired; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@WorkCompleted";
					oParam.Value=oCalls.WorkCompleted; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.Boolean;
					oParam.ParameterName="@CanInvoice";
					oParam.Value=oCalls.CanInvoice; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@InvoiceNumber";
					oParam.Value=oCalls.InvoiceNumber; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@PONumber";
					oParam.Value=oCalls.PONumber; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@SpecialFlagCP12LogRef";
					oParam.Value=oCalls.SpecialFlagCP12LogRef; 
					cmd.Parameters.Add(oParam);
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					oParam.DbType=DbType.String;
					oParam.ParameterName="@OriginatedAt";
					oParam.Value=oCalls.OriginatedAt; 
					cmd.Parameters.Add(oParam);

                    // The key parameter is built after the value parameters, because its type and
                    // value are copied from one of them.
                    oParam = DALDBEngineClassFactory.getIDbDataParameter();
					// Looks up the parameter already added for the key column. For "CallType",
					// this copies DbType.Int32 and the item's CallType value.
					oParam.DbType= ((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).DbType;
					oParam.ParameterName="PrimaryKey" + primaryKeyName;
					// The WHERE value is always the item's current property value, so changing the
					// key property of a loaded item makes the update look for the new key, not the
					// old one.
					oParam.Value=((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).Value; 
					cmd.Parameters.Add(oParam);
					// Runs with 26 parameters: 25 for the SET list plus the key.
					cmd.ExecuteNonQuery();
				}

				// Closes only a connection this method opened, after the last item.
				if (connectionOpened)
					connectionDB.Close();


			}
			catch (Exception)
			{
				// Rethrows unchanged. Rows updated earlier without a transaction stay updated.
				throw;
			}
			finally
			{
				if (connectionOpened && connectionDB.State == ConnectionState.Open)
					connectionDB.Close();

				cmd.Dispose();
				cmd = null;

			}
		}
		#endregion


		#region Custom Logic

		/// <summary>
		/// Method that serializes any given object to a byte array.
		/// </summary>
		/// <param name="obj">Object to serialize</param>
		/// <returns>byte array</returns>
		public static byte[] ObjectToByteArray(Object obj)
		{            
			// The whole serialized form is held in memory before it is copied out.
			MemoryStream ms = new MemoryStream(); 
			BinaryFormatter formatter = new BinaryFormatter(); 
			try
			{ 
				// Serializes obj and the objects it references into the stream in binary form.
				formatter.Serialize(ms, obj); 
				// ToArray copies the stream's contents before the finally block closes the stream,
				// so the returned array stays valid.
				return ms.ToArray();	 
			} 
			catch (SerializationException) 
			{ 
				// Only a SerializationException, such as one for a type that is not serializable,
				// turns into a null result. Any other exception reaches the caller.
				return null;
			}
			finally 
			{ 
				// Runs on success, on the null return and on any other exception, so the stream is
				// always closed.
				ms.Close() ; 
			} 
		} 

		#endregion
		#endregion
	}
	#endregion
}
