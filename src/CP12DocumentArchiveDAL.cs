/*
 * Reads and writes rows of the CP12DocumentArchive table through the ADO.NET interfaces, getting
 * every command, adapter and parameter from DALDBEngineClassFactory. The loaders run a SELECT and
 * fill a DataSet, then either return that DataSet or copy each row into a CP12DocumentArchive held
 * in an instance of this BindingList. The insert and update methods walk such a list and run one
 * parameterised statement per entity. Each database method opens the given connection only if it
 * is not already open, and closes only a connection it opened itself, so a caller can keep one
 * open connection and transaction across several calls. Column names supplied by callers are
 * checked against a fixed list before they are placed into SQL text.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Threading;

using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CallCentreManager
{
    // ==========================================================================================
    /// <summary>
    /// <para>This is a data access class design for database table named CP12DocumentArchive. Which inherits BindingList.</para>
    /// </summary>
	public class CP12DocumentArchiveDAL : BindingList<CP12DocumentArchive>
	{
        /// <summary>
        /// The only column names accepted by CheckColumnName. Column names cannot be sent as
        /// parameters, so the filter and key methods splice them into the SQL text, and only these
        /// fourteen names may reach it.
        /// </summary>
        private static readonly string[] ColumnNames = new string[]
        {
            "ObjectID", "UserID", "Active", "ObjectName", "DocumentReferenceNo", "CP12Master", "DateCreated",
            "CP12DocumentType", "CP12Status", "Notes", "FileName", "BinaryDate", "EngineerName", "DocumentRefNo"
        };

        /// <summary>
        /// Fixed version string reported by every instance, whatever the table or data.
        /// </summary>
        public string Version
        {
            get
            {
                return "1.0.0.0";
            }
        }

		// ========================================================
		private static void CheckColumnName(string columnName)
		{
			// Linear scan over the fourteen names, comparing with ordinal rules and ignoring case,
			// so "objectid" is accepted as ObjectID.
			foreach (string name in ColumnNames)
			{
				if (string.Equals(name, columnName, StringComparison.OrdinalIgnoreCase)) return;
			}
			// Reached when nothing matched, for example "ObjectID = 1" or null. The exception is
			// raised before any command is run.
			throw new ArgumentException("Unknown column name.", "columnName");
		}

		// ========================================================
		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB ,string filedName,string fieldValue)
		{
			// Deletes every row whose named column equals fieldValue, which may be zero, one or
			// many rows. When transactionDB is null the command runs outside any transaction.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter paramFilter = null;
			bool isOpenedHere = false ;
			// For filedName "DocumentRefNo" this gives "DELETE FROM CP12DocumentArchive WHERE
			// DocumentRefNo = @DocumentRefNo ". The text is built before the name is checked, but
			// it is executed only after CheckColumnName accepts the name.
			string queryStr = string.Format("DELETE FROM CP12DocumentArchive WHERE {0} = @{1} " ,filedName,filedName );
			
			// A null connection fails before the command is touched. The exception is an
			// ArgumentException with no message.
			if (connectionDB == null) throw new ArgumentException();
			CheckColumnName(filedName);
			try 
			{

				dbCommand.Transaction = transactionDB;
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = queryStr;

				paramFilter = DALDBEngineClassFactory.getIDbDataParameter();
				paramFilter.ParameterName = filedName;
                
				// The filter value always goes in as a string, whatever the type of the column
				// being compared.
				paramFilter.Value = fieldValue;
                

				dbCommand.Parameters.Add(paramFilter);
				
				//Open connection
				if (connectionDB.State != ConnectionState.Open)    
				{
					connectionDB.Open();
					// Records that this call owns the open connection, so only this call closes it
					// again. A connection that was already open is left open for the caller.
					isOpenedHere = true;
				}
				else
					isOpenedHere = false;

				// The count of affected rows is thrown away, so a delete that matches nothing is
				// not reported as an error.
				dbCommand.ExecuteNonQuery();    
                

				if(isOpenedHere) connectionDB.Close();
			}
			catch (System.Exception )
			{
				// Rethrows unchanged, so the caller sees the original exception after the finally
				// block has run.
				throw;
			}
			finally
			{
				// Covers an exception thrown between Open and the normal Close: the connection is
				// closed only if this call opened it and it is still open. The command is disposed
				// on every path.
				if(isOpenedHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				dbCommand.Dispose();
				dbCommand = null;
			}
		}

		// ==========================================================================
        public static CP12DocumentArchiveDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
			// Loads every row whose named column equals fieldValue and turns each row into a
			// CP12DocumentArchive. The result is an empty list when no row matches.
			CP12DocumentArchiveDAL dataList = new CP12DocumentArchiveDAL();

			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter paramFilter= null;
			DataSet myDataSet = new DataSet();
			bool isOpenedHere = false ;
			// Same filter shape as the delete: for "UserID" the text ends in "WHERE UserID =
			// @UserID ".
			string queryStr = string.Format("SELECT * FROM CP12DocumentArchive WHERE {0} = @{1} " ,filedName,filedName );
			
			if (connectionDB == null) throw new ArgumentException();
			CheckColumnName(filedName);

			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = queryStr;

				paramFilter = DALDBEngineClassFactory.getIDbDataParameter();
				paramFilter.ParameterName = filedName;
                
				paramFilter.Value = fieldValue;
                

				dbCommand.Parameters.Add(paramFilter);
				adapterDB.SelectCommand = dbCommand;

				//Open connection
				if (connectionDB.State != ConnectionState.Open)    
				{
					connectionDB.Open();
					isOpenedHere = true;
				}
				else
					isOpenedHere = false;

				//Populate Dataset by using Dataadapter
				adapterDB.Fill(myDataSet);
				//Close connection
				if(isOpenedHere) connectionDB.Close();
				CP12DocumentArchive entity;
				// The SELECT yields one result set, so Fill creates exactly one table and
				// Tables[0] holds all rows. If there are no rows, the loop is skipped.
				foreach(DataRow row in myDataSet.Tables[0].Rows)
				{
					entity = new CP12DocumentArchive();
					// A column that is DBNull is skipped, so that property keeps whatever default
					// the new entity has. Conversions use the current thread culture, so a date
					// stored as text is parsed with the local format.
					if (!row.IsNull("ObjectID")) 
					entity.ObjectID = Convert.ToString(row["ObjectID"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("UserID")) 
					entity.UserID = Convert.ToString(row["UserID"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("Active")) 
					entity.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("ObjectName")) 
					entity.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("DocumentReferenceNo")) 
					entity.DocumentReferenceNo = Convert.ToString(row["DocumentReferenceNo"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("CP12Master")) 
					entity.CP12Master = Convert.ToString(row["CP12Master"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("DateCreated")) 
					entity.DateCreated = Convert.ToDateTime(row["DateCreated"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("CP12DocumentType")) 
					entity.CP12DocumentType = Convert.ToInt32(row["CP12DocumentType"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("CP12Status")) 
					entity.CP12Status = Convert.ToInt32(row["CP12Status"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("Notes")) 
					entity.Notes = Convert.ToString(row["Notes"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("FileName")) 
					entity.FileName = Convert.ToString(row["FileName"], Thread.CurrentThread.CurrentCulture); 
					// A plain cast rather than a conversion: the column must come back as a byte
					// array, or the cast throws InvalidCastException.
					if (!row.IsNull("BinaryDate")) 
					entity.BinaryDate = (byte[])row["BinaryDate"]; 
					
					if (!row.IsNull("EngineerName")) 
					entity.EngineerName = Convert.ToString(row["EngineerName"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("DocumentRefNo")) 
					entity.DocumentRefNo = Convert.ToString(row["DocumentRefNo"], Thread.CurrentThread.CurrentCulture); 
					// Called only after every property has been set, and before the entity joins
					// the list.
					entity.AcceptChanges();
					dataList.Add(entity);
				}//foreach
			}
			catch (System.Exception )
			{
				throw;
			}
			finally
			{
				if(isOpenedHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				// The DataSet can be disposed here because every value has already been copied
				// into the entities.
				myDataSet.Dispose();
				myDataSet = null;
				adapterDB = null;
				dbCommand.Dispose();
				dbCommand = null;
			}

			return dataList;
		}

		// ==========================================================================
        public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
			// Returns the filled DataSet itself instead of entities. The finally block does not
			// dispose it, so the caller owns it. Validation and connection handling match the
			// other filtered loader.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter paramFilter= null;
			DataSet myDataSet = new DataSet();
			bool isOpenedHere = false ;
			string queryStr = string.Format("SELECT * FROM CP12DocumentArchive WHERE {0} = @{1} " ,filedName,filedName );

			if (connectionDB == null) throw new ArgumentException();
			CheckColumnName(filedName);
			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = queryStr;

				paramFilter = DALDBEngineClassFactory.getIDbDataParameter();
				paramFilter.ParameterName = filedName;
                
				paramFilter.Value = fieldValue;
                

				dbCommand.Parameters.Add(paramFilter);
				adapterDB.SelectCommand = dbCommand;
				//Open connection
				if (connectionDB.State != ConnectionState.Open)    
				{
					connectionDB.Open();
					isOpenedHere = true;
				}
				else
					isOpenedHere = false;

				//Populate Dataset by using Dataadapter
				adapterDB.Fill(myDataSet);
				//Close connection
				if(isOpenedHere) connectionDB.Close();

			}
			catch (System.Exception )
			{
				throw;
			}
			finally
			{
				if(isOpenedHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				adapterDB = null;
				dbCommand.Dispose();
				dbCommand = null;
			}
			return myDataSet;
		}

		// ==========================================================================
        public static CP12DocumentArchiveDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
			// Unfiltered version of LoadDataToObjectListByField: the SQL text is fixed, so no
			// column check is needed. The row mapping is identical, and an empty table gives an
			// empty list.
			CP12DocumentArchiveDAL dataList = new CP12DocumentArchiveDAL();

			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet myDataSet = new DataSet();
			bool isOpenedHere = false ;
			string queryStr = "SELECT * FROM CP12DocumentArchive " ;
			
			if (connectionDB == null) throw new ArgumentException();

			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = queryStr;
                
				adapterDB.SelectCommand = dbCommand;

				//Open connection
				if (connectionDB.State != ConnectionState.Open)    
				{
					connectionDB.Open();
					isOpenedHere = true;
				}
				else
					isOpenedHere = false;

				//Populate Dataset by using Dataadapter
				adapterDB.Fill(myDataSet);
				//Close connection
				if(isOpenedHere) connectionDB.Close();
				CP12DocumentArchive entity;
				// Uses the same column-by-column mapping as the filtered loader. A change to one
				// copy needs the same change in the other.
				foreach(DataRow row in myDataSet.Tables[0].Rows)
				{
					entity = new CP12DocumentArchive();
					if (!row.IsNull("ObjectID")) 
					entity.ObjectID = Convert.ToString(row["ObjectID"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("UserID")) 
					entity.UserID = Convert.ToString(row["UserID"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("Active")) 
					entity.Active = Convert.ToBoolean(row["Active"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("ObjectName")) 
					entity.ObjectName = Convert.ToString(row["ObjectName"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("DocumentReferenceNo")) 
					entity.DocumentReferenceNo = Convert.ToString(row["DocumentReferenceNo"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("CP12Master")) 
					entity.CP12Master = Convert.ToString(row["CP12Master"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("DateCreated")) 
					entity.DateCreated = Convert.ToDateTime(row["DateCreated"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("CP12DocumentType")) 
					entity.CP12DocumentType = Convert.ToInt32(row["CP12DocumentType"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("CP12Status")) 
					entity.CP12Status = Convert.ToInt32(row["CP12Status"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("Notes")) 
					entity.Notes = Convert.ToString(row["Notes"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("FileName")) 
					entity.FileName = Convert.ToString(row["FileName"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("BinaryDate")) 
					entity.BinaryDate = (byte[])row["BinaryDate"]; 
					
					if (!row.IsNull("EngineerName")) 
					entity.EngineerName = Convert.ToString(row["EngineerName"], Thread.CurrentThread.CurrentCulture); 
					if (!row.IsNull("DocumentRefNo")) 
					entity.DocumentRefNo = Convert.ToString(row["DocumentRefNo"], Thread.CurrentThread.CurrentCulture); 
					entity.AcceptChanges();
					dataList.Add(entity);
				}//foreach
			}
			catch (System.Exception )
			{
				throw;
			}
			finally
			{
				if(isOpenedHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				myDataSet.Dispose();
				myDataSet = null;
				adapterDB = null;
				dbCommand.Dispose();
				dbCommand = null;
			}

			return dataList;
		}

		// ==========================================================================
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
			// Returns every row as a DataSet that the caller must dispose. Like the other loaders,
			// it closes the connection only if it opened it.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet myDataSet = new DataSet();
			bool isOpenedHere = false ;
			string queryStr = "SELECT * FROM CP12DocumentArchive " ;

			if (connectionDB == null) throw new ArgumentException();
			try
			{
				dbCommand.Connection = connectionDB;
				dbCommand.CommandText = queryStr;
                
				adapterDB.SelectCommand = dbCommand;
				//Open connection
				if (connectionDB.State != ConnectionState.Open)    
				{
					connectionDB.Open();
					isOpenedHere = true;
				}
				else
					isOpenedHere = false;

				//Populate Dataset by using Dataadapter
				adapterDB.Fill(myDataSet);
				//Close connection
				if(isOpenedHere) connectionDB.Close();

			}
			catch (System.Exception )
			{
				throw;
			}
			finally
			{
				if(isOpenedHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				adapterDB = null;
				dbCommand.Dispose();
				dbCommand = null;
			}
			return myDataSet;
		}




		// ==========================================================================
        // = [Insert a data list to the Data Store]									==
        // ==========================================================================
        public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, CP12DocumentArchiveDAL dataList)
		{
			// Inserts one row for each entity in dataList, in list order. An empty list runs no
			// statements, although the connection is still opened and closed if it was not already
			// open.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter param = null;
			bool isOpenedHere = false ;
			string queryStr = string.Empty ;
			

			
			if (connectionDB == null) throw new ArgumentException();
			try
			{
                // The statement is built once, outside the loop. Its fourteen columns and
                // @-placeholders follow the order of ColumnNames, and each placeholder is matched
                // by a parameter added below.
                queryStr = "INSERT INTO CP12DocumentArchive ";
				queryStr +=" ( ";
				queryStr +=" ObjectID , "; 
				queryStr +=" UserID , "; 
				queryStr +=" Active , "; 
				queryStr +=" ObjectName , "; 
				queryStr +=" DocumentReferenceNo , "; 
				queryStr +=" CP12Master , "; 
				queryStr +=" DateCreated , "; 
				queryStr +=" CP12DocumentType , "; 
				queryStr +=" CP12Status , "; 
				queryStr +=" Notes , "; 
				queryStr +=" FileName , "; 
				queryStr +=" BinaryDate , "; 
				queryStr +=" EngineerName , "; 
				queryStr +=" DocumentRefNo  ";
				queryStr += " ) "; 
				queryStr +=" VALUES("; 
				queryStr +=" @ObjectID , "; 
				queryStr +=" @UserID , "; 
				queryStr +=" @Active , "; 
				queryStr +=" @ObjectName , "; 
				queryStr +=" @DocumentReferenceNo , "; 
				queryStr +=" @CP12Master , "; 
				queryStr +=" @DateCreated , "; 
				queryStr +=" @CP12DocumentType , "; 
				queryStr +=" @CP12Status , "; 
				queryStr +=" @Notes , "; 
				queryStr +=" @FileName , "; 
				queryStr +=" @BinaryDate , "; 
				queryStr +=" @EngineerName , "; 
				queryStr +=" @DocumentRefNo  "; 
				queryStr += " ) ";

				
				// Attaching the caller's transaction lets a failure partway through the list be
				// rolled back by the caller. Without one, rows inserted before the failure stay in
				// place.
				dbCommand.Transaction = transactionDB;
				dbCommand.CommandText = queryStr;
				dbCommand.Connection = connectionDB ;

				//Open connection
				if (connectionDB.State != ConnectionState.Open)    
				{
					connectionDB.Open();
					isOpenedHere = true;
				}
				else
					isOpenedHere = false;

			

				// One ExecuteNonQuery per entity. If an entity fails, the exception stops the
				// loop, and later entities are not inserted.
				foreach (CP12DocumentArchive entity in dataList)
				{
					
					// The same command object is reused for every entity. Clearing prevents a
					// second set of parameters with the same names being added to the first set.
					dbCommand.Parameters.Clear();

					/// Parametor for ObjectID.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@ObjectID";
					param.Value = entity.ObjectID;
					dbCommand.Parameters.Add(param);

					/// Parametor for UserID.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@UserID";
					param.Value = entity.UserID;
					dbCommand.Parameters.Add(param);

					/// Parametor for Active.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Boolean;
					param.ParameterName = "@Active";
					param.Value = entity.Active;
					dbCommand.Parameters.Add(param);

					/// Parametor for ObjectName.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@ObjectName";
					param.Value = entity.ObjectName;
					dbCommand.Parameters.Add(param);

					/// Parametor for DocumentReferenceNo.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@DocumentReferenceNo";
					param.Value = entity.DocumentReferenceNo;
					dbCommand.Parameters.Add(param);

					/// Parametor for CP12Master.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@CP12Master";
					param.Value = entity.CP12Master;
					dbCommand.Parameters.Add(param);

					/// Parametor for DateCreated.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.DateTime;
					param.ParameterName = "@DateCreated";
					// A null DateCreated is sent as DBNull so the column receives NULL.
					if (entity.DateCreated == null) param.Value =  System.DBNull.Value;
					else param.Value = entity.DateCreated;
					dbCommand.Parameters.Add(param);

					/// Parametor for CP12DocumentType.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Int32;
					param.ParameterName = "@CP12DocumentType";
					param.Value = entity.CP12DocumentType;
					dbCommand.Parameters.Add(param);

					/// Parametor for CP12Status.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Int32;
					param.ParameterName = "@CP12Status";
					param.Value = entity.CP12Status;
					dbCommand.Parameters.Add(param);

					/// Parametor for Notes.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@Notes";
					param.Value = entity.Notes;
					dbCommand.Parameters.Add(param);

					/// Parametor for FileName.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@FileName";
					param.Value = entity.FileName;
					dbCommand.Parameters.Add(param);
					
					//Parametor for BinaryDate.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Binary;
					param.ParameterName = "@BinaryDate";
					// A missing byte array is sent as DBNull, so the BinaryDate column is set to
					// NULL rather than an empty value.
					if (entity.BinaryDate == null) param.Value =  System.DBNull.Value;
					else param.Value =entity.BinaryDate;
				    dbCommand.Parameters.Add(param);
					
					/// Parametor for EngineerName.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@EngineerName";
					param.Value = entity.EngineerName;
					dbCommand.Parameters.Add(param);

					/// Parametor for DocumentRefNo.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@DocumentRefNo";
					param.Value = entity.DocumentRefNo;
					dbCommand.Parameters.Add(param);

					// Execute the DbCommand---
					dbCommand.ExecuteNonQuery();
				}


				//Close connection
				if(isOpenedHere) connectionDB.Close();

			}
			catch (System.Exception )
			{
				throw;
			}
			finally
			{
				if(isOpenedHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				dbCommand.Dispose();
				dbCommand = null;
			}
		}

		// ==========================================================================
        // = [Update a data list to the Data Store]																	 ==
        // ==========================================================================
        public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB,CP12DocumentArchiveDAL dataList, string primaryKeyName)
		{
			// Rewrites all fourteen columns of the row picked out by primaryKeyName, once per
			// entity. The key name is validated before any SQL is built, and the connection and
			// transaction rules match InsertToDataStore.
			IDbCommand dbCommand = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter param = null;
			bool isOpenedHere = false ;
			string queryStr = string.Empty ;
			
		
			if (connectionDB == null) throw new ArgumentException();
			CheckColumnName(primaryKeyName);
			try
			{
                queryStr = "UPDATE CP12DocumentArchive SET ";
				queryStr +=" ObjectID = @ObjectID "; 
				queryStr +=",UserID = @UserID "; 
				queryStr +=",Active = @Active "; 
				queryStr +=",ObjectName = @ObjectName "; 
				queryStr +=",DocumentReferenceNo = @DocumentReferenceNo "; 
				queryStr +=",CP12Master = @CP12Master "; 
				queryStr +=",DateCreated = @DateCreated "; 
				queryStr +=",CP12DocumentType = @CP12DocumentType "; 
				queryStr +=",CP12Status = @CP12Status "; 
				queryStr +=",Notes = @Notes "; 
				queryStr +=",FileName = @FileName "; 
				queryStr +=",BinaryDate = @BinaryDate "; 
				queryStr +=",EngineerName = @EngineerName "; 
				queryStr +=",DocumentRefNo = @DocumentRefNo "; 
				// For primaryKeyName "ObjectID" the statement ends in "WHERE
				// ObjectID=@PrimaryKeyObjectID". The key gets its own distinct parameter because
				// @ObjectID is already used in the SET list.
				queryStr += "" +
							"  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName + "";

				dbCommand.Transaction = transactionDB;
				dbCommand.CommandText = queryStr;
				dbCommand.Connection = connectionDB ;

				//Open connection
				if (connectionDB.State != ConnectionState.Open)    
				{
					connectionDB.Open();
					isOpenedHere = true;
				}
				else
					isOpenedHere = false;



				// Each entity gets its own UPDATE. Zero matched rows is not treated as an error.
				foreach (CP12DocumentArchive entity in dataList)
				{
					// Each entity gets a fresh set of parameters, for the same reason as in the
					// insert loop.
					dbCommand.Parameters.Clear();

					/// Parametor for ObjectID.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@ObjectID";
					param.Value = entity.ObjectID;
					dbCommand.Parameters.Add(param);

					/// Parametor for UserID.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@UserID";
					param.Value = entity.UserID;
					dbCommand.Parameters.Add(param);

					/// Parametor for Active.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Boolean;
					param.ParameterName = "@Active";
					param.Value = entity.Active;
					dbCommand.Parameters.Add(param);

					/// Parametor for ObjectName.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@ObjectName";
					param.Value = entity.ObjectName;
					dbCommand.Parameters.Add(param);

					/// Parametor for DocumentReferenceNo.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@DocumentReferenceNo";
					param.Value = entity.DocumentReferenceNo;
					dbCommand.Parameters.Add(param);

					/// Parametor for CP12Master.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@CP12Master";
					param.Value = entity.CP12Master;
					dbCommand.Parameters.Add(param);

					/// Parametor for DateCreated.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.DateTime;
					param.ParameterName = "@DateCreated";
					if (entity.DateCreated == null) param.Value =  System.DBNull.Value;
					else param.Value = entity.DateCreated;
					dbCommand.Parameters.Add(param);

					/// Parametor for CP12DocumentType.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Int32;
					param.ParameterName = "@CP12DocumentType";
					param.Value = entity.CP12DocumentType;
					dbCommand.Parameters.Add(param);

					/// Parametor for CP12Status.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Int32;
					param.ParameterName = "@CP12Status";
					param.Value = entity.CP12Status;
					dbCommand.Parameters.Add(param);

					/// Parametor for Notes.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@Notes";
					param.Value = entity.Notes;
					dbCommand.Parameters.Add(param);

					/// Parametor for FileName.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@FileName";
					param.Value = entity.FileName;
					dbCommand.Parameters.Add(param);

					//Parametor for BinaryDate.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.Binary;
					param.ParameterName = "@BinaryDate";
					if (entity.BinaryDate == null) param.Value =  System.DBNull.Value;
					else param.Value =entity.BinaryDate;
				    dbCommand.Parameters.Add(param);

					/// Parametor for EngineerName.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@EngineerName";
					param.Value = entity.EngineerName;
					dbCommand.Parameters.Add(param);

					/// Parametor for DocumentRefNo.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = DbType.String;
					param.ParameterName = "@DocumentRefNo";
					param.Value = entity.DocumentRefNo;
					dbCommand.Parameters.Add(param);

					// The key parameter is copied from the SET parameter for the same column. For
					// "DocumentRefNo", PrimaryKeyDocumentRefNo takes entity.DocumentRefNo and its
					// DbType String. The row is therefore found by the entity's current key value,
					// and the key column is written back with that same value.
					param = DALDBEngineClassFactory.getIDbDataParameter();
					param.DbType = ((IDataParameter)dbCommand.Parameters["@"+ primaryKeyName]).DbType;
					param.ParameterName = "PrimaryKey" + primaryKeyName;
					param.Value = ((IDataParameter)dbCommand.Parameters["@"+ primaryKeyName]).Value;
					dbCommand.Parameters.Add(param);

					// Execute the DbCommand--- 
					dbCommand.ExecuteNonQuery();
				}


				//Close connection
				if(isOpenedHere) connectionDB.Close();

			}
			catch (System.Exception )
			{
				throw;
			}
			finally
			{
				if(isOpenedHere && connectionDB.State == ConnectionState.Open) connectionDB.Close();
				dbCommand.Dispose();
				dbCommand = null;
			}
		}

		// ==========================================================================
        public static byte[] ObjectToByteArray(Object obj)
        {
          // Turns an object graph into bytes with BinaryFormatter, for example so it can be stored
          // in a binary column such as BinaryDate.
          MemoryStream ms = new MemoryStream();
          BinaryFormatter formatter = new BinaryFormatter();
          try 
          {
            formatter.Serialize(ms, obj);
            // ToArray copies the stream contents before the finally block closes the stream, so
            // the returned array is still valid.
            return ms.ToArray();
          }
          catch (System.Runtime.Serialization.SerializationException) 
          {
            // Only a serialization failure returns null, for example a type not marked
            // serializable. Any other exception propagates after the stream is closed.
            return null;
          }
          finally 
          {
            ms.Close();
          }
        }/*end of "ObjectToByteArray" method*/
        // ==========================================================================


	}//end of class
}//end of namespace
