/*
 * Maps rows of the CP12ServiceLetterTemplates table to five-field record objects and moves them to
 * and from a database through the provider-neutral ADO.NET interfaces. Every setter on the record
 * class raises a change flag, and AcceptChanges clears it. The list class, a BindingList of those
 * records, has static methods that get commands, adapters and parameters from a factory. Before
 * any caller-supplied column name is spliced into SQL, those methods check it against the five
 * known columns, and they bind all values as parameters. Each method opens the connection only if
 * it was closed and closes only what it opened, so callers can share one open connection and
 * transaction across several calls.
 */
using System;
using System.Data;


namespace CallCentreManager
{
	#region CP12ServiceLetterTemplates Class Code
	public class CP12ServiceLetterTemplates
	{
		/// <summary>
		/// Every property setter raises this flag, even when it writes the value the field already
		/// holds. The loaders clear it with AcceptChanges after copying all columns, so a freshly
		/// loaded record reports false.
		/// </summary>
		private bool _hasChanged = false;
		
		//properties
		private long _ObjectID = 0L;
		public long ObjectID
		{
			get	{ return _ObjectID; }
        		set { _ObjectID = value; _hasChanged = true; }
		}
		private string _UserID = string.Empty;
		public string UserID
		{
			get	{ return _UserID; }
        		set { _UserID = value; _hasChanged = true; }
		}
		/// <summary>
		/// Active is held as a long here. The loaders fill it through Convert.ToInt32, so a stored
		/// value outside the Int32 range throws OverflowException during loading. Inserts and
		/// updates send it as Int64.
		/// </summary>
		private long _Active = 0L;
		public long Active
		{
			get	{ return _Active; }
        		set { _Active = value; _hasChanged = true; }
		}
		private string _ObjectName = string.Empty;
		public string ObjectName
		{
			get	{ return _ObjectName; }
        		set { _ObjectName = value; _hasChanged = true; }
		}
		private string _RTFTemplateText = string.Empty;
		public string RTFTemplateText
		{
			get	{ return _RTFTemplateText; }
        		set { _RTFTemplateText = value; _hasChanged = true; }
		}
		public string Version { get { return "1.0.0.0"; } }
		public bool HasChanged { get { return _hasChanged; } }
		/// <summary>
		/// Only clears the flag; field values are kept, so edits made before the call are not
		/// undone.
		/// </summary>
		public void AcceptChanges() { _hasChanged = false; }
		public string NullDateInterpretation { get { return ""; } }
	}
	#endregion

	#region CP12ServiceLetterTemplates Business Access Logic Class
	/// <summary>
	/// Holds loaded records as a BindingList. Its static methods do all the database work, either
	/// returning a list of this type or taking one as the records to write.
	/// </summary>
	public class CP12ServiceLetterTemplatesDAL : System.ComponentModel.BindingList<CP12ServiceLetterTemplates>
	{
		public string Version { get { return "1.0.0.0"; } }
		#region data accessing methods
		/// <summary>
		/// Checks names that are formatted into SQL text. The comparison ignores case, so
		/// "objectid" passes and is then used in the statement exactly as the caller spelled it.
		/// Any other name, including null or empty, throws ArgumentException before a command is
		/// run.
		/// </summary>
		private static void CheckFieldName( string fieldName )
		{
			string[] columnNames = { "ObjectID", "UserID", "Active", "ObjectName", "RTFTemplateText" };
			foreach (string columnName in columnNames)
			{
				if (string.Equals(columnName, fieldName, StringComparison.OrdinalIgnoreCase))
					return;
			}
			throw new System.ArgumentException("Unknown field name.", "fieldName");
		}

		public static void DeleteDataByFiled( IDbConnection connectionDB
											, IDbTransaction transactionDB
											, string filedName
											, string fieldValue)
		{
			IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameter = null;
			Boolean openedByMe = false;

			CheckFieldName(filedName);

			string SQL = string.Format ( "DELETE FROM CP12ServiceLetterTemplates WHERE {0} = @{1} "
									   , filedName
									   , filedName );

			// A null connection throws ArgumentException before any SQL runs.
			if ( null == connectionDB )
				{ throw new System.ArgumentException(); }

			try
			{
				command.Transaction = transactionDB;
				command.Connection = connectionDB;
				command.CommandText = SQL;
				
				parameter = DALDBEngineClassFactory.getIDbDataParameter();
				parameter.ParameterName = filedName;
				parameter.Value = fieldValue;
				command.Parameters.Add(parameter);

				// Opens only a closed connection and records that it did so. A connection the
				// caller opened beforehand, for example to run several calls in one transaction,
				// is left open afterwards.
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openedByMe = true;
				}
				else
					openedByMe = false;                                

				command.ExecuteNonQuery(); 

				if (openedByMe == true) 
					connectionDB.Close();

			}catch ( System.Exception ) { throw; } 
			finally
			{
				// This also runs after the normal close, and the State test stops a second close.
				// It matters on the exception path, where the close inside try was skipped.
				if (openedByMe==true && connectionDB.State == System.Data.ConnectionState.Open)
					connectionDB.Close();
				command.Dispose();
				command = null;
			}
		}

		/// <summary>
		/// Returns the records matching one column value. An empty result gives an empty list,
		/// never null. Fill is given a new DataSet, so the query's rows land in Tables[0].
		/// </summary>
		public static CP12ServiceLetterTemplatesDAL LoadDataToObjectListByField( IDbConnection connectionDB, string filedName, string fieldValue)
		{
			CP12ServiceLetterTemplatesDAL loadValues = new CP12ServiceLetterTemplatesDAL();
			IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameter = null;
			DataSet loadFromDS = new DataSet();
			Boolean openedByMe = false;

			CheckFieldName(filedName);

			string SQL = string.Format ( "SELECT * FROM CP12ServiceLetterTemplates WHERE {0} = @{1} "
									   , filedName
									   , filedName );

			if ( null == connectionDB )
				{ throw new System.ArgumentException(); }

			try
			{
				command.Connection = connectionDB;
				command.CommandText = SQL;
				
				parameter = DALDBEngineClassFactory.getIDbDataParameter();
				parameter.ParameterName = filedName;
				parameter.Value = fieldValue;
				command.Parameters.Add(parameter);

				adapter.SelectCommand = command;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openedByMe = true;
				}
				else
					openedByMe = false;                                

				adapter.Fill(loadFromDS);

				if (openedByMe == true) 
					connectionDB.Close();

				foreach (DataRow dataRecord in loadFromDS.Tables[0].Rows)
				{
					CP12ServiceLetterTemplates loadValue = new CP12ServiceLetterTemplates();

					// Null columns are skipped, which leaves the record's defaults of 0 or
					// string.Empty. Values are converted with the current thread culture.
					if (dataRecord.IsNull("ObjectID") == false)
						loadValue.ObjectID = System.Convert.ToInt64(dataRecord["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (dataRecord.IsNull("UserID") == false)
						loadValue.UserID = System.Convert.ToString(dataRecord["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (dataRecord.IsNull("Active") == false)
						loadValue.Active = System.Convert.ToInt32(dataRecord["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (dataRecord.IsNull("ObjectName") == false)
						loadValue.ObjectName = System.Convert.ToString(dataRecord["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (dataRecord.IsNull("RTFTemplateText") == false)
						loadValue.RTFTemplateText = System.Convert.ToString(dataRecord["RTFTemplateText"], System.Threading.Thread.CurrentThread.CurrentCulture);
					// Setting the properties raised the change flag; clearing it here makes a
					// freshly loaded record report HasChanged as false.
					loadValue.AcceptChanges();
					loadValues.Add(loadValue);
				}

			}catch ( System.Exception ) { throw; } 
			finally
			{
				if (openedByMe==true && connectionDB.State == System.Data.ConnectionState.Open)
					connectionDB.Close();
				// The rows have already been copied into records, so the DataSet is disposed here
				// and only the list leaves the method.
				loadFromDS.Dispose();
				loadFromDS = null;
				adapter = null;
				command.Dispose();
				command = null;
			}

			return loadValues;
		}

		/// <summary>
		/// Runs the same query as LoadDataToObjectListByField but returns the filled DataSet
		/// itself. The DataSet is not disposed here, so the caller owns it.
		/// </summary>
		public static DataSet LoadDataToDataSetByField( IDbConnection connectionDB, string filedName, string fieldValue )
		{
			IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parameter = null;
			DataSet loadFromDS = new DataSet();
			Boolean openedByMe = false;

			CheckFieldName(filedName);

			string SQL = string.Format ( "SELECT * FROM CP12ServiceLetterTemplates WHERE {0} = @{1} "
									   , filedName
									   , filedName );

			if ( null == connectionDB )
				{ throw new System.ArgumentException(); }

			try
			{
				command.Connection = connectionDB;
				command.CommandText = SQL;

				parameter = DALDBEngineClassFactory.getIDbDataParameter();
				parameter.ParameterName = filedName;
				parameter.Value = fieldValue;
				command.Parameters.Add(parameter);

				adapter.SelectCommand = command;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openedByMe = true;
				}
				else
					openedByMe = false;  

				adapter.Fill(loadFromDS);

				if (openedByMe == true) 
					connectionDB.Close();

			}catch ( System.Exception ) { throw; } 
			finally
			{
				if (openedByMe==true && connectionDB.State == System.Data.ConnectionState.Open)
					connectionDB.Close();
				adapter = null;
				command.Dispose();
				command = null;
			}

			return loadFromDS;
		}

		/// <summary>
		/// Loads every row of the table with no filter. No column name is taken, so no
		/// CheckFieldName call is needed.
		/// </summary>
		public static CP12ServiceLetterTemplatesDAL LoadDataToObjectListAll ( IDbConnection connectionDB )
		{
			CP12ServiceLetterTemplatesDAL loadValues = new CP12ServiceLetterTemplatesDAL();
			IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet loadFromDS = new DataSet();
			Boolean openedByMe = false;

			string SQL = "SELECT * FROM CP12ServiceLetterTemplates ";

			if ( null == connectionDB )
				{ throw new System.ArgumentException(); }

			try
			{
				command.Connection = connectionDB;
				command.CommandText = SQL;

				adapter.SelectCommand = command;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openedByMe = true;
				}
				else
					openedByMe = false;  

				adapter.Fill(loadFromDS);

				if (openedByMe == true) 
					connectionDB.Close();

				foreach (DataRow dataRecord in loadFromDS.Tables[0].Rows)
				{
					CP12ServiceLetterTemplates loadValue = new CP12ServiceLetterTemplates();

					if (dataRecord.IsNull("ObjectID") == false)
						loadValue.ObjectID = System.Convert.ToInt64(dataRecord["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (dataRecord.IsNull("UserID") == false)
						loadValue.UserID = System.Convert.ToString(dataRecord["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (dataRecord.IsNull("Active") == false)
						loadValue.Active = System.Convert.ToInt32(dataRecord["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (dataRecord.IsNull("ObjectName") == false)
						loadValue.ObjectName = System.Convert.ToString(dataRecord["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					if (dataRecord.IsNull("RTFTemplateText") == false)
						loadValue.RTFTemplateText = System.Convert.ToString(dataRecord["RTFTemplateText"], System.Threading.Thread.CurrentThread.CurrentCulture);
					loadValue.AcceptChanges();
					loadValues.Add(loadValue);
				}

			}catch ( System.Exception ) { throw; } 
			finally
			{
				if (openedByMe==true && connectionDB.State == System.Data.ConnectionState.Open)
					connectionDB.Close();
				loadFromDS.Dispose();
				loadFromDS = null;
				adapter = null;
				command.Dispose();
				command = null;
			}

			return loadValues;
		}

		/// <summary>
		/// Unfiltered counterpart of LoadDataToDataSetByField; the returned DataSet belongs to the
		/// caller.
		/// </summary>
		public static DataSet LoadDataToDataSetAll ( IDbConnection connectionDB )
		{
			IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet loadFromDS = new DataSet();
			Boolean openedByMe = false;

			string SQL = "SELECT * FROM CP12ServiceLetterTemplates ";

			if ( null == connectionDB )
				{ throw new System.ArgumentException(); }

			try
			{
				command.Connection = connectionDB;
				command.CommandText = SQL;

				adapter.SelectCommand = command;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openedByMe = true;
				}
				else
					openedByMe = false;  

				adapter.Fill(loadFromDS);

				if (openedByMe == true) 
					connectionDB.Close();

			}catch ( System.Exception ) { throw; } 
			finally
			{
				if (openedByMe==true && connectionDB.State == System.Data.ConnectionState.Open)
					connectionDB.Close();
				adapter = null;
				command.Dispose();
				command = null;
			}
			return loadFromDS;
		}

		/// <summary>
		/// Inserts each record in dataList with its own INSERT, regardless of HasChanged, and does
		/// not call AcceptChanges afterwards. An empty list opens and closes the connection without
		/// running anything. If one insert fails, the earlier ones have already run, and undoing
		/// them depends on the caller's transaction.
		/// </summary>
		public static void InsertToDataStore ( IDbConnection connectionDB
											 , IDbTransaction transactionDB
											 , CP12ServiceLetterTemplatesDAL dataList )
		{
			IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameter = null;
			Boolean openedByMe = false;
			string SQL = string.Empty;
			
			if ( null == connectionDB )
				{ throw new System.ArgumentException(); }
				
			try
			{
				// The column list and parameter names here must match the parameters added for
				// each record below, which are bound by name.
				SQL = "INSERT INTO CP12ServiceLetterTemplates ( ObjectID , UserID , Active , ObjectName , RTFTemplateText ) VALUES( @ObjectID , @UserID , @Active , @ObjectName , @RTFTemplateText ) ";

				command.Transaction = transactionDB;
				command.CommandText = SQL;
				command.Connection = connectionDB;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openedByMe = true;
				}
				else
					openedByMe = false;  

				foreach (CP12ServiceLetterTemplates dataRec in dataList)
				{
					// One command is reused for all records, so the previous record's parameters
					// must be cleared or the same names would be added twice.
					command.Parameters.Clear();

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.Int64;
					parameter.ParameterName = "@ObjectID";
					parameter.Value = dataRec.ObjectID;
					command.Parameters.Add(parameter);

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.String;
					parameter.ParameterName = "@UserID";
					parameter.Value = dataRec.UserID;
					command.Parameters.Add(parameter);

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.Int64;
					parameter.ParameterName = "@Active";
					parameter.Value = dataRec.Active;
					command.Parameters.Add(parameter);

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.String;
					parameter.ParameterName = "@ObjectName";
					parameter.Value = dataRec.ObjectName;
					command.Parameters.Add(parameter);

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.String;
					parameter.ParameterName = "@RTFTemplateText";
					parameter.Value = dataRec.RTFTemplateText;
					command.Parameters.Add(parameter);

					command.ExecuteNonQuery();
				}

				if (openedByMe == true) 
					connectionDB.Close();

			}catch ( System.Exception ) { throw; } 
			finally
			{
				if (openedByMe==true && connectionDB.State == System.Data.ConnectionState.Open)
					connectionDB.Close();
				command.Dispose();
				command = null;
			}
		}

		public static void UpdateToDataStore( IDbConnection connectionDB
											, IDbTransaction transactionDB
											, CP12ServiceLetterTemplatesDAL dataList
											, string primaryKeyName)
		{
			IDbCommand command = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parameter = null;
			Boolean openedByMe = false;
			string SQL = string.Empty;
			
			if ( null == connectionDB )
				{ throw new System.ArgumentException(); }

			CheckFieldName(primaryKeyName);
				
			try
			{
				SQL = "UPDATE CP12ServiceLetterTemplates SET ObjectID = @ObjectID " + 
																	",UserID = @UserID " + 
																	",Active = @Active " + 
																	",ObjectName = @ObjectName " + 
																	",RTFTemplateText = @RTFTemplateText " + 
																	"  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;

				command.Transaction = transactionDB;
				command.CommandText = SQL;
				command.Connection = connectionDB;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					openedByMe = true;
				}
				else
					openedByMe = false;  

				foreach (CP12ServiceLetterTemplates dataRec in dataList)
				{
					command.Parameters.Clear();

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.Int64;
					parameter.ParameterName = "@ObjectID";
					parameter.Value = dataRec.ObjectID;
					command.Parameters.Add(parameter);

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.String;
					parameter.ParameterName = "@UserID";
					parameter.Value = dataRec.UserID;
					command.Parameters.Add(parameter);

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.Int64;
					parameter.ParameterName = "@Active";
					parameter.Value = dataRec.Active;
					command.Parameters.Add(parameter);

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.String;
					parameter.ParameterName = "@ObjectName";
					parameter.Value = dataRec.ObjectName;
					command.Parameters.Add(parameter);

					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = System.Data.DbType.String;
					parameter.ParameterName = "@RTFTemplateText";
					parameter.Value = dataRec.RTFTemplateText;
					command.Parameters.Add(parameter);

					// The key parameter copies its type and value from the already added parameter
					// named "@" plus primaryKeyName. It must therefore be built after the five
					// column parameters, and the lookup goes through the provider's parameter
					// collection by name.
					parameter = DALDBEngineClassFactory.getIDbDataParameter();
					parameter.DbType = ((System.Data.IDbDataParameter)command.Parameters[("@" + primaryKeyName)]).DbType;
					parameter.ParameterName = "PrimaryKey" + primaryKeyName;
					parameter.Value = ((System.Data.IDbDataParameter)command.Parameters[("@" + primaryKeyName)]).Value;
					command.Parameters.Add(parameter);

					command.ExecuteNonQuery();
				}

				if (openedByMe == true) 
					connectionDB.Close();
			}catch ( System.Exception ) { throw; } 
			finally
			{
				if (openedByMe==true && connectionDB.State == System.Data.ConnectionState.Open)
					connectionDB.Close();
				command.Dispose();
				command = null;
			}
		}

		/// <summary>
		/// Serializes an object graph with BinaryFormatter into a byte array. A
		/// SerializationException, as for a type not marked serializable, returns null instead.
		/// Other exceptions propagate, and the memory stream is closed either way.
		/// </summary>
		public static byte[] ObjectToByteArray(object obj) 
		{
			System.IO.MemoryStream MS = new System.IO.MemoryStream();
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter;
			formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			try
			{
				formatter.Serialize(MS, obj);
				return MS.ToArray();
			}
			catch(System.Runtime.Serialization.SerializationException) 
			{ 
				return null; 
			}
			finally
			{
				MS.Close();
			}
		}

		#endregion
	}
	#endregion
}
