/*
 * Reads and writes rows of the InvoiceMaster table through provider-neutral ADO.NET interfaces,
 * getting commands, adapters and parameters from DALDBEngineClassFactory. The class is itself a
 * bindable list of InvoiceMaster objects: the object-list loaders fill it, and the insert and
 * update methods walk it. Every data method follows the same pattern: build the SQL, open the
 * connection only if it is closed, run the command, then close the connection only if this method
 * opened it. That way a caller holding an open connection and transaction keeps both. Column names
 * spliced into SQL text pass CheckFieldName before any command runs, and every value travels as a
 * parameter.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;

namespace CallCentreManager
{
	/// <summary>
	/// Inheriting BindingList lets a loaded result be bound to UI controls directly and raise
	/// list-change notifications. The static methods create or receive instances rather than acting
	/// on this one.
	/// </summary>
	public class InvoiceMasterDAL : BindingList<InvoiceMaster>
	{
		public string Version
		{
			get { return "1.0.0.0"; }
		}

		/// <summary>
		/// The name is pasted into SQL text rather than bound, so only identifier-shaped names get
		/// through: a letter or underscore first, then letters, digits or underscores.
		/// "InvoiceDate" and "_x1" pass, while "Invoice Date", "1Id" and null throw
		/// ArgumentException.
		/// </summary>
		private static void CheckFieldName(string fieldName)
		{
			if (fieldName == null || !Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
				throw new ArgumentException("Invalid field name.");
		}

		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, 
			string filedName, string fieldValue)
		{
			IDbCommand cmdDel = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter paramDel=null;
			bool connectionOpened = false;
			string sqlDel =string.Format(@"DELETE FROM InvoiceMaster WHERE {0} = @{1} ", filedName, filedName);

			// A null connection is rejected before anything else, with an ArgumentException that
			// carries no message.
			if(connectionDB == null)
				throw new ArgumentException();

			// Runs before the connection is touched, so a rejected name leaves the connection
			// state as the caller left it.
			CheckFieldName(filedName);
           
			try
			{
				// Given the caller's transaction, the delete commits or rolls back together with
				// the caller's other statements.
				cmdDel.Transaction = transactionDB;
				cmdDel.Connection = connectionDB;
				cmdDel.CommandText = sqlDel;

				paramDel = DALDBEngineClassFactory.getIDbDataParameter();
				paramDel.ParameterName = filedName;
				paramDel.Value = fieldValue;
				cmdDel.Parameters.Add(paramDel);

				// A connection that arrives closed is opened and later closed here, while one that
				// arrives open is left open. This matters when the caller is running a transaction
				// on it.
				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				else
					connectionOpened = false;

				cmdDel.ExecuteNonQuery();

				// Normal-path close. The finally block repeats the close only if this method
				// opened the connection and an exception left it open.
				if( connectionOpened)
					connectionDB.Close();

			} // Try
			catch (System.Exception)
			{
				// Rethrows the original exception unchanged; the finally block still closes any
				// connection opened here and disposes the command.
				throw;
			}
			finally
			{
				if(connectionOpened && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();
				cmdDel.Dispose();
				cmdDel=null;
			}
		}
		/// <summary>
		/// Returns a new list with one InvoiceMaster per row whose named column equals fieldValue.
		/// No match gives an empty list, not null. The SQL and name check are the same as in the
		/// delete method.
		/// </summary>
		public static InvoiceMasterDAL LoadDataToObjectListByField (IDbConnection connectionDB,  
			string filedName, string fieldValue)
		{
			InvoiceMasterDAL dataCollection = new InvoiceMasterDAL();

			IDbCommand cmdSelect = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter paramSelect=null;
			DataSet ds = new DataSet();
			bool connectionOpened = false;
			string sqlSelect= string.Format(@"SELECT * FROM InvoiceMaster WHERE {0} = @{1} ", filedName, filedName);

			if(connectionDB == null)
				throw new ArgumentException();

			CheckFieldName(filedName);

			try
			{
				cmdSelect.Connection = connectionDB;
				cmdSelect.CommandText = sqlSelect;

				paramSelect = DALDBEngineClassFactory.getIDbDataParameter();
				paramSelect.ParameterName = filedName;
				paramSelect.Value = fieldValue;
				cmdSelect.Parameters.Add(paramSelect);

				adapter.SelectCommand = cmdSelect;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				else
					connectionOpened = false;

				adapter.Fill(ds);

				// The rows are already in the DataSet, so the connection is released before the
				// mapping loop rather than held open during it.
				if( connectionOpened)
					connectionDB.Close();

				// A SELECT fills exactly one table. Zero matching rows simply skips the loop.
				foreach (DataRow row in ds.Tables[0].Rows)
				{
					InvoiceMaster dataTmp = new InvoiceMaster();
				
					// Each column is copied only when it is not DBNull, so a NULL leaves that
					// property as a fresh InvoiceMaster holds it. Columns are looked up by name,
					// and a column missing from the result makes the lookup throw. The culture
					// matters only when the provider returns text; for example "12,50" reads as
					// 12.5 under a comma-decimal culture.
					if (!row.IsNull("ObjectID"))
						dataTmp.ObjectID = Convert.ToString(row["ObjectID"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("UserID"))
						dataTmp.UserID = Convert.ToString(row["UserID"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("Active"))
						dataTmp.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("ObjectName"))
						dataTmp.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("Call"))
						dataTmp.Call = Convert.ToString(row["Call"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("InvoiceReferenceNumber"))
						dataTmp.InvoiceReferenceNumber = Convert.ToString(row["InvoiceReferenceNumber"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("InvoiceDate"))
						dataTmp.InvoiceDate = Convert.ToDateTime(row["InvoiceDate"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("WorkDetails"))
						dataTmp.WorkDetails = Convert.ToString(row["WorkDetails"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("SubTotal"))
						dataTmp.SubTotal = Convert.ToDecimal(row["SubTotal"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("Tax"))
						dataTmp.Tax = Convert.ToDecimal(row["Tax"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("GrandTotal"))
						dataTmp.GrandTotal = Convert.ToDecimal(row["GrandTotal"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("DiscountedSubTotal"))
						dataTmp.DiscountedSubTotal = Convert.ToDecimal(row["DiscountedSubTotal"], Thread.CurrentThread.CurrentCulture);
					// Called after every setter so that each object leaves the loader with its
					// change tracking reset, not reflecting the copying above.
					dataTmp.AcceptChanges();
					dataCollection.Add(dataTmp);

				} // foreach

				
			} // Try
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if(connectionOpened && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();

				// The DataSet is disposed because its data now lives in the returned objects.
				ds.Dispose();
				ds=null;

				adapter = null;
				cmdSelect.Dispose();
				cmdSelect=null;
			}

			return dataCollection;

		}
		/// <summary>
		/// Runs the same filtered query as the object loader but returns the raw DataSet. The
		/// caller owns it and must dispose it, since the finally block here does not.
		/// </summary>
		public static DataSet LoadDataToDataSetByField (IDbConnection connectionDB,  
			string filedName, string fieldValue)
		{
			IDbCommand cmdSelect = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter paramSelect=null;
			DataSet ds = new DataSet();
			bool connectionOpened = false;
			string sqlSelect= string.Format(@"SELECT * FROM InvoiceMaster WHERE {0} = @{1} ", filedName, filedName);

			if(connectionDB == null)
				throw new ArgumentException();

			CheckFieldName(filedName);
			
			try
			{
				cmdSelect.Connection = connectionDB;
				cmdSelect.CommandText = sqlSelect;

				paramSelect = DALDBEngineClassFactory.getIDbDataParameter();
				paramSelect.ParameterName = filedName;
				paramSelect.Value = fieldValue;
				cmdSelect.Parameters.Add(paramSelect);

				adapter.SelectCommand = cmdSelect;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				else
					connectionOpened = false;

				adapter.Fill(ds);

				if( connectionOpened)
					connectionDB.Close();

			} // Try
			catch (System.Exception)
			{
				throw;
				
			}
			finally
			{
				if(connectionOpened && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();

				adapter = null;
				cmdSelect.Dispose();
				cmdSelect=null;
			}

			return ds;
		}
		/// <summary>
		/// Loads the whole table without a filter, so no column name is validated. The
		/// row-to-object mapping repeats the filtered loader's mapping, so change both together
		/// when columns change.
		/// </summary>
		public static InvoiceMasterDAL LoadDataToObjectListAll (IDbConnection connectionDB)
		{
			InvoiceMasterDAL dataCollection = new InvoiceMasterDAL();

			IDbCommand cmdSelect = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool connectionOpened = false;
			string sqlSelect="SELECT * FROM InvoiceMaster ";

			if(connectionDB == null)
				throw new ArgumentException();

			try
			{
				cmdSelect.Connection = connectionDB;
				cmdSelect.CommandText = sqlSelect;
				adapter.SelectCommand = cmdSelect;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				else
					connectionOpened = false;

				adapter.Fill(ds);

				if( connectionOpened)
					connectionDB.Close();

				foreach (DataRow row in ds.Tables[0].Rows)
				{
					InvoiceMaster dataTmp = new InvoiceMaster();
				
					if (!row.IsNull("ObjectID"))
						dataTmp.ObjectID = Convert.ToString(row["ObjectID"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("UserID"))
						dataTmp.UserID = Convert.ToString(row["UserID"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("Active"))
						dataTmp.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("ObjectName"))
						dataTmp.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("Call"))
						dataTmp.Call = Convert.ToString(row["Call"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("InvoiceReferenceNumber"))
						dataTmp.InvoiceReferenceNumber = Convert.ToString(row["InvoiceReferenceNumber"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("InvoiceDate"))
						dataTmp.InvoiceDate = Convert.ToDateTime(row["InvoiceDate"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("WorkDetails"))
						dataTmp.WorkDetails = Convert.ToString(row["WorkDetails"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("SubTotal"))
						dataTmp.SubTotal = Convert.ToDecimal(row["SubTotal"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("Tax"))
						dataTmp.Tax = Convert.ToDecimal(row["Tax"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("GrandTotal"))
						dataTmp.GrandTotal = Convert.ToDecimal(row["GrandTotal"], Thread.CurrentThread.CurrentCulture);
					if (!row.IsNull("DiscountedSubTotal"))
						dataTmp.DiscountedSubTotal = Convert.ToDecimal(row["DiscountedSubTotal"], Thread.CurrentThread.CurrentCulture);
					dataTmp.AcceptChanges();
					dataCollection.Add(dataTmp);

				} // foreach

				
			} // Try
			catch (System.Exception)
			{
				throw;
				
			}
			finally
			{
				if(connectionOpened && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();

				ds.Dispose();
				ds=null;

				adapter = null;
				cmdSelect.Dispose();
				cmdSelect=null;
			}

			return dataCollection;

		}
		/// <summary>
		/// Unfiltered counterpart of LoadDataToDataSetByField. The returned DataSet is likewise
		/// left for the caller to dispose.
		/// </summary>
		public static DataSet LoadDataToDataSetAll (IDbConnection connectionDB)
		{
			IDbCommand cmdSelect = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet ds = new DataSet();
			bool connectionOpened = false;
			string sqlSelect="SELECT * FROM InvoiceMaster ";

			if(connectionDB == null)
				throw new ArgumentException();
			
			
			try
			{
				cmdSelect.Connection = connectionDB;
				cmdSelect.CommandText = sqlSelect;
				adapter.SelectCommand = cmdSelect;

				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				else
					connectionOpened = false;

				adapter.Fill(ds);

				if( connectionOpened)
					connectionDB.Close();

			} // Try
			catch (System.Exception)
			{
				throw;
				
			}
			finally
			{
				if(connectionOpened && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();

				adapter = null;
				cmdSelect.Dispose();
				cmdSelect=null;
			}

			return ds;
		}
		/// <summary>
		/// Issues one INSERT per item, in list order, reusing a single command. An empty list opens
		/// and closes the connection without inserting. A null list throws NullReferenceException
		/// at the foreach after the connection is opened, and the finally block still closes it.
		/// </summary>
		public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, InvoiceMasterDAL dataList)
		{
			IDbCommand cmdInsert = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter paramInsert=null;
			bool connectionOpened = false;
			string sqlInsert = string.Empty;

			if(connectionDB == null)
				throw new ArgumentException();

			try
			{
				
				// The column list and the twelve @-prefixed placeholders must stay aligned, in
				// name and count, with the parameters added for each item below.
				sqlInsert =
					"INSERT INTO InvoiceMaster ( ObjectID , UserID , Active , ObjectName , Call , InvoiceReferenceNumber , InvoiceDate , WorkDetails , SubTotal , Tax , GrandTotal , DiscountedSubTotal ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @Call , @InvoiceReferenceNumber , @InvoiceDate , @WorkDetails , @SubTotal , @Tax , @GrandTotal , @DiscountedSubTotal ) ";

				
				cmdInsert.Transaction = transactionDB;
				cmdInsert.CommandText = sqlInsert;
				cmdInsert.Connection  = connectionDB;

				// connection state since this operation might fail open
				// the connection each time it is called
				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				else
					connectionOpened = false;

				foreach (InvoiceMaster dataInsert in dataList)
				{
					// The command is reused, so the previous item's parameters are removed first;
					// otherwise the second item would add duplicate names.
					cmdInsert.Parameters.Clear();
				
					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					// Each parameter gets an explicit DbType matching its column, for example
					// Boolean for Active and Decimal for the four money columns.
					paramInsert.DbType = DbType.String;
					paramInsert.ParameterName = "@ObjectID";
					paramInsert.Value = dataInsert.ObjectID;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.String;
					paramInsert.ParameterName = "@UserID";
					paramInsert.Value = dataInsert.UserID;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.Boolean;
					paramInsert.ParameterName = "@Active";
					paramInsert.Value = dataInsert.Active;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.String;
					paramInsert.ParameterName = "@ObjectName";
					paramInsert.Value = dataInsert.ObjectName;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.String;
					paramInsert.ParameterName = "@Call";
					paramInsert.Value = dataInsert.Call;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.String;
					paramInsert.ParameterName = "@InvoiceReferenceNumber";
					paramInsert.Value = dataInsert.InvoiceReferenceNumber;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.DateTime;
					paramInsert.ParameterName = "@InvoiceDate";
					// InvoiceDate is nullable: an empty value becomes DBNull.Value so the column
					// is stored as NULL. The other properties are assigned directly.
					if (!dataInsert.InvoiceDate.HasValue)
						paramInsert.Value = DBNull.Value;
					else
						paramInsert.Value = dataInsert.InvoiceDate;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.String;
					paramInsert.ParameterName = "@WorkDetails";
					paramInsert.Value = dataInsert.WorkDetails;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.Decimal;
					paramInsert.ParameterName = "@SubTotal";
					paramInsert.Value = dataInsert.SubTotal;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.Decimal;
					paramInsert.ParameterName = "@Tax";
					paramInsert.Value = dataInsert.Tax;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.Decimal;
					paramInsert.ParameterName = "@GrandTotal";
					paramInsert.Value = dataInsert.GrandTotal;
					cmdInsert.Parameters.Add(paramInsert);

					paramInsert = DALDBEngineClassFactory.getIDbDataParameter();
					paramInsert.DbType = DbType.Decimal;
					paramInsert.ParameterName = "@DiscountedSubTotal";
					paramInsert.Value = dataInsert.DiscountedSubTotal;
					cmdInsert.Parameters.Add(paramInsert);

					// Each row runs immediately. If the third item fails, the first two have
					// already executed, and whether they persist depends on transactionDB.
					cmdInsert.ExecuteNonQuery();
				} // foreach
				
				if(connectionOpened)
					connectionDB.Close();

			} // Try
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if(connectionOpened && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();

				cmdInsert.Dispose();
				cmdInsert=null;
			}
		}
		public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB,
			InvoiceMasterDAL dataList, string primaryKeyName)
		{
			IDbCommand cmdUpdate = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter paramUpdate=null;
			bool connectionOpened = false;
			string sqlUpdate = string.Empty;

			if(connectionDB == null)
				throw new ArgumentException();

			// Validated before being concatenated into the WHERE clause below.
			CheckFieldName(primaryKeyName);

			try
			{
				// The SET list includes the key column itself, so the key is assigned the same
				// value the WHERE clause matches on.
				sqlUpdate ="UPDATE InvoiceMaster SET " +
					"ObjectID = @ObjectID ," +
					"UserID = @UserID ," +
					"Active = @Active ," +
					"ObjectName = @ObjectName ," +
					"Call = @Call ," +
					"InvoiceReferenceNumber = @InvoiceReferenceNumber ," +
					"InvoiceDate = @InvoiceDate ," +
					"WorkDetails = @WorkDetails ," +
					"SubTotal = @SubTotal ," +
					"Tax = @Tax ," +
					"GrandTotal = @GrandTotal ," +
					"DiscountedSubTotal = @DiscountedSubTotal  " + 
					" WHERE " + primaryKeyName  +"=@PrimaryKey" + primaryKeyName;
				
				cmdUpdate.Transaction = transactionDB;
				cmdUpdate.CommandText = sqlUpdate;
				cmdUpdate.Connection = connectionDB;

				// connection state since this operation might fail open
				// the connection each time it is called
				if(connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					connectionOpened = true;
				}
				else
					connectionOpened = false;

				foreach (InvoiceMaster dataUpdate in dataList)
				{

					cmdUpdate.Parameters.Clear();

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.String;
					paramUpdate.ParameterName = "@ObjectID";
					paramUpdate.Value = dataUpdate.ObjectID;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.String;
					paramUpdate.ParameterName = "@UserID";
					paramUpdate.Value = dataUpdate.UserID;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.Boolean;
					paramUpdate.ParameterName = "@Active";
					paramUpdate.Value = dataUpdate.Active;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.String;
					paramUpdate.ParameterName = "@ObjectName";
					paramUpdate.Value = dataUpdate.ObjectName;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.String;
					paramUpdate.ParameterName = "@Call";
					paramUpdate.Value = dataUpdate.Call;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.String;
					paramUpdate.ParameterName = "@InvoiceReferenceNumber";
					paramUpdate.Value = dataUpdate.InvoiceReferenceNumber;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.DateTime;
					paramUpdate.ParameterName = "@InvoiceDate";
					if (!dataUpdate.InvoiceDate.HasValue)
						paramUpdate.Value = DBNull.Value;
					else
						paramUpdate.Value = dataUpdate.InvoiceDate;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.String;
					paramUpdate.ParameterName = "@WorkDetails";
					paramUpdate.Value = dataUpdate.WorkDetails;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.Decimal;
					paramUpdate.ParameterName = "@SubTotal";
					paramUpdate.Value = dataUpdate.SubTotal;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.Decimal;
					paramUpdate.ParameterName = "@Tax";
					paramUpdate.Value = dataUpdate.Tax;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.Decimal;
					paramUpdate.ParameterName = "@GrandTotal";
					paramUpdate.Value = dataUpdate.GrandTotal;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					paramUpdate.DbType = DbType.Decimal;
					paramUpdate.ParameterName = "@DiscountedSubTotal";
					paramUpdate.Value = dataUpdate.DiscountedSubTotal;
					cmdUpdate.Parameters.Add(paramUpdate);

					paramUpdate = DALDBEngineClassFactory.getIDbDataParameter();
					// Copies the DbType and value of the parameter already added for the key
					// column, so primaryKeyName must be one of the twelve column names. With
					// "ObjectID" the key parameter receives dataUpdate.ObjectID. As a result, a
					// row is found by the object's current key, so an object whose key property
					// was changed in memory targets the new key, not its old row.
					paramUpdate.DbType = ((IDbDataParameter)cmdUpdate.Parameters["@" + primaryKeyName]).DbType;
					paramUpdate.ParameterName = "PrimaryKey" + primaryKeyName;
					paramUpdate.Value = ((IDbDataParameter)cmdUpdate.Parameters["@" + primaryKeyName]).Value;
					cmdUpdate.Parameters.Add(paramUpdate);

					// The affected-row count is not examined, so an item whose key matches no row
					// passes without error.
					cmdUpdate.ExecuteNonQuery();
				
				} // foreach 

				if(connectionOpened)
					connectionDB.Close();

			} // Try
			catch (System.Exception)
			{
				throw;
			}
			finally
			{
				if(connectionOpened && (connectionDB.State == ConnectionState.Open))
					connectionDB.Close();

				cmdUpdate.Dispose();
				cmdUpdate=null;
			}
		}

		/// <summary>
		/// Serializes obj into an in-memory stream with BinaryFormatter and returns the bytes. A
		/// SerializationException, such as for a type not marked serializable, yields null instead
		/// of propagating. Other exception types still reach the caller.
		/// </summary>
		public static byte[] ObjectToByteArray(Object obj)
		{
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			try
			{
				formatter.Serialize(ms, obj);
				// The byte array is taken before the finally block closes the stream.
				return ms.ToArray();
			}
			catch (System.Runtime.Serialization.SerializationException)
			{
				return null;
			}
			finally
			{
				ms.Close();
			}
		}
	}
}
