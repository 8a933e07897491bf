/*
 * Maps the EngineerSpeciality table to and from a bindable list of EngineerSpeciality items
 * through static methods that each take a connection supplied by the caller. Commands, parameters
 * and adapters come from DALDBEngineClassFactory, so the code works only through the IDb
 * interfaces. Every database method follows one pattern: open the connection only if it is closed,
 * run the statement, and close it again only if this method opened it. That lets a caller keep one
 * open connection and transaction across several calls. Column names are checked by CheckFieldName
 * before they are spliced into SQL, while values travel as parameters.
 */
using System;
using System.Data;
using System.Threading;
using System.IO;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis; 

namespace CallCentreManager
{
	/// <summary>
	///The EngineerSpecialityDAL is a list (collection class) of EngineerSpeciality and syncronize with the persistent 
	///data store (database). 
	///Version:  1.0.0.0     
	/// </summary>
	public class EngineerSpecialityDAL : BindingList<EngineerSpeciality>
	{
		//******************class constructor ********************/
		public EngineerSpecialityDAL()
		{

		} //*********** end class constructor 

		public string Version { get { return "1.0.0.0"; } }

		/// <summary>
		/// Column names are spliced into SQL text, so they must look like plain identifiers: a
		/// letter or underscore followed by letters, digits or underscores. "ObjectName" and "_x1"
		/// pass, while "Object Name" or "1x" throw ArgumentException. Null or empty input skips the
		/// check.
		/// </summary>
		private static void CheckFieldName(string fieldName)
		{
			if (!String.IsNullOrEmpty(fieldName) && !Regex.IsMatch(fieldName, "^[A-Za-z_][A-Za-z0-9_]*$"))
			{
				throw new ArgumentException("Invalid field name.", "fieldName");
			}
		}

        /// <summary>
        /// Deletes every row whose named column equals fieldValue. The value is sent as a string
        /// parameter, and the transaction, if any, is attached to the command.
        /// </summary>
        public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter pr = null;
			bool hasConnectionOpened = false;

			CheckFieldName(filedName);
			// With filedName "UserID" the text becomes "DELETE FROM EngineerSpeciality WHERE
			// UserID = @UserID ", and the parameter below supplies the value.
			string query = String.Format("DELETE FROM EngineerSpeciality WHERE {0} = @{1} ", filedName, filedName);

			//check arguments
			if (connectionDB == null)
			{
				// The connection check comes after the command is created and the name is checked,
				// so a bad name fails first even when the connection is null.
				throw new ArgumentException();
			}

			try
			{
				cmd.Transaction = transactionDB;
				cmd.Connection = connectionDB;
				cmd.CommandText = query;

				pr = DALDBEngineClassFactory.getIDbDataParameter(); //data adapter parameter
				pr.ParameterName = filedName;
				pr.Value = fieldValue;
				cmd.Parameters.Add(pr);

				// Records whether this method opened the connection. Only then is it closed
				// afterwards, so a caller's already-open connection, for example one carrying
				// transactionDB, stays open.
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					hasConnectionOpened = true;
				}
				else
				{
					hasConnectionOpened = false;
				}

				cmd.ExecuteNonQuery();
                if (hasConnectionOpened == true)
                {
                    connectionDB.Close();
                }

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Covers the failure path: if the statement throws, a connection this method
				// opened is still closed. After a normal close, the State test skips a second
				// Close.
				if (hasConnectionOpened == true && connectionDB.State == ConnectionState.Open)
				{
					connectionDB.Close();
				}

				cmd.Dispose();
				cmd = null;
			}

		} //*************** end method DeleteDataByFiled

        /// <summary>
        /// Runs the filtered SELECT and copies each row into a new EngineerSpeciality in a fresh
        /// list. The DataSet is disposed before returning, so only the list survives.
        /// </summary>
        public static EngineerSpecialityDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
			EngineerSpecialityDAL dataList = new EngineerSpecialityDAL();
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter pr = null;

			DataSet dataSet = new DataSet();

			bool hasConnectionOpened = false;

			CheckFieldName(filedName);
			string query = String.Format("SELECT * FROM EngineerSpeciality WHERE {0} = @{1} ", filedName, filedName);

			//check arguments
			if (connectionDB == null)
			{
				throw new ArgumentException();
			}
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = query;

				pr = DALDBEngineClassFactory.getIDbDataParameter(); //data adapter parameter
				pr.ParameterName = filedName;
				pr.Value = fieldValue;
				cmd.Parameters.Add(pr);

				// The adapter runs cmd when it fills, so the connection, text and parameter must
				// already be set on cmd.
				dataAdapter.SelectCommand = cmd;
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					hasConnectionOpened = true;
				}
				else
				{
					hasConnectionOpened = false;
				}
				dataAdapter.Fill(dataSet);
				if (hasConnectionOpened == true)
				{
					connectionDB.Close();
				}

				// Fill puts the result in the first table. No matching rows give an empty list
				// rather than null.
				foreach (DataRow dr in dataSet.Tables[0].Rows)
				{
					EngineerSpeciality newclass = new EngineerSpeciality();

					// Columns holding DBNull are skipped, leaving that property at whatever a new
					// object starts with. Values are converted using the current thread's culture.
					if (!(dr.IsNull("ObjectID")))
						newclass.ObjectID = Convert.ToInt32(dr["ObjectID"], Thread.CurrentThread.CurrentCulture);
					if (!(dr.IsNull("UserID")))
						newclass.UserID = Convert.ToString(dr["UserID"], Thread.CurrentThread.CurrentCulture);
					if (!(dr.IsNull("Active")))
						newclass.Active = Convert.ToBoolean(dr["Active"], Thread.CurrentThread.CurrentCulture);
					if (!(dr.IsNull("ObjectName")))
						newclass.ObjectName = Convert.ToString(dr["ObjectName"], Thread.CurrentThread.CurrentCulture);
					// Called after the property setters, so any change marking they cause is
					// cleared before the item is added to the list.
					newclass.AcceptChanges();
					dataList.Add(newclass);
				}

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (hasConnectionOpened == true && connectionDB.State == ConnectionState.Open)
				{
					connectionDB.Close();
				}

				dataSet.Dispose();
				dataSet = null;
				dataAdapter = null;
				cmd.Dispose();
				cmd = null;
			}
			return dataList;

		} //*************** end method LoadDataToObjectListByField

        /// <summary>
        /// Returns the raw DataSet for the filtered SELECT instead of objects. It is not disposed
        /// here, so the caller owns it.
        /// </summary>
        public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter pr = null;

			DataSet dataSet = new DataSet();

			bool hasConnectionOpened = false;

			CheckFieldName(filedName);
			string query = String.Format("SELECT * FROM EngineerSpeciality WHERE {0} = @{1} ", filedName, filedName);

			//check arguments
			if (connectionDB == null)
			{
				throw new ArgumentException();
			}
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = query;

				pr = DALDBEngineClassFactory.getIDbDataParameter(); //data adapter parameter
				pr.ParameterName = filedName;
				pr.Value = fieldValue;
				cmd.Parameters.Add(pr);

				dataAdapter.SelectCommand = cmd;
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					hasConnectionOpened = true;
				}
				else
				{
					hasConnectionOpened = false;
				}
				dataAdapter.Fill(dataSet);
				if (hasConnectionOpened == true)
				{
					connectionDB.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (hasConnectionOpened == true && connectionDB.State == ConnectionState.Open)
				{
					connectionDB.Close();
				}
				dataAdapter = null;
				cmd.Dispose();
				cmd = null;
			}
			return dataSet;

		} //*************** end method LoadDataToDataSetByField

        /// <summary>
        /// Works like LoadDataToObjectListByField without a WHERE clause or CheckFieldName, loading
        /// every row of the table.
        /// </summary>
        public static EngineerSpecialityDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
			EngineerSpecialityDAL dataList = new EngineerSpecialityDAL();
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();

			DataSet dataSet = new DataSet();

			bool hasConnectionOpened = false;

			string query = "SELECT * FROM EngineerSpeciality ";

			//check arguments
			if (connectionDB == null)
			{
				throw new ArgumentException();
			}
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = query;

				dataAdapter.SelectCommand = cmd;
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					hasConnectionOpened = true;
				}
				else
				{
					hasConnectionOpened = false;
				}
				dataAdapter.Fill(dataSet);
				if (hasConnectionOpened == true)
				{
					connectionDB.Close();
				}

				foreach (DataRow dr in dataSet.Tables[0].Rows)
				{
					EngineerSpeciality newclass = new EngineerSpeciality();
					if (!(dr.IsNull("ObjectID")))
						newclass.ObjectID = Convert.ToInt32(dr["ObjectID"], Thread.CurrentThread.CurrentCulture);
					if (!(dr.IsNull("UserID")))
						newclass.UserID = Convert.ToString(dr["UserID"], Thread.CurrentThread.CurrentCulture);
					if (!(dr.IsNull("Active")))
						newclass.Active = Convert.ToBoolean(dr["Active"], Thread.CurrentThread.CurrentCulture);
					if (!(dr.IsNull("ObjectName")))
						newclass.ObjectName = Convert.ToString(dr["ObjectName"], Thread.CurrentThread.CurrentCulture);
					newclass.AcceptChanges();
					dataList.Add(newclass);
				}

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (hasConnectionOpened == true && connectionDB.State == ConnectionState.Open)
				{
					connectionDB.Close();
				}

				dataSet.Dispose();
				dataSet = null;
				dataAdapter = null;
				cmd.Dispose();
				cmd = null;
			}
			return dataList;

		} //*************** end method LoadDataToObjectListAll

        /// <summary>
        /// Returns every row of the table as a DataSet that the caller owns and must dispose.
        /// </summary>
        public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter dataAdapter = DALDBEngineClassFactory.getIDbDataAdapter();

			DataSet dataSet = new DataSet();
			bool hasConnectionOpened = false;

			string query = "SELECT * FROM EngineerSpeciality ";

			//check arguments
			if (connectionDB == null)
			{
				throw new ArgumentException();
			}
			try
			{
				cmd.Connection = connectionDB;
				cmd.CommandText = query;

				dataAdapter.SelectCommand = cmd;
				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					hasConnectionOpened = true;
				}
				else
				{
					hasConnectionOpened = false;
				}
				dataAdapter.Fill(dataSet);
				if (hasConnectionOpened == true)
				{
					connectionDB.Close();
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (hasConnectionOpened == true && connectionDB.State == ConnectionState.Open)
				{
					connectionDB.Close();
				}
				dataAdapter = null;
				cmd.Dispose();
				cmd = null;
			}
			return dataSet;

		} //*************** end method LoadDataToDataSetAll

        /// <summary>
        /// Inserts every item of dataList, one INSERT per item, whatever its change state. All four
        /// columns are written, including ObjectID.
        /// </summary>
        public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, EngineerSpecialityDAL dataList)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter pr = null;
			bool hasConnectionOpened = false;
			string query = string.Empty;
			//check arguments
			if (connectionDB == null)
			{
				throw new ArgumentException();
			}

			try
			{
				query = "INSERT INTO EngineerSpeciality ( ObjectID , UserID , Active , ObjectName ) VALUES( @ObjectID , @UserID , @Active , @ObjectName ) ";
				cmd.Transaction = transactionDB;
				cmd.CommandText = query;
				cmd.Connection = connectionDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					hasConnectionOpened = true;
				}
				else
				{
					hasConnectionOpened = false;
				}

				// Each item runs its own ExecuteNonQuery. If one fails, rows already inserted stay
				// unless they belong to a transaction the caller rolls back. An empty list runs no
				// statement but still opens and closes a closed connection.
				foreach (EngineerSpeciality entity in dataList)
				{
					//because the parameters have same names for insert and update, 
					//it should remove parameters created last time
					cmd.Parameters.Clear();

					pr = DALDBEngineClassFactory.getIDbDataParameter();
					pr.DbType = DbType.Int64;
					pr.ParameterName = "@ObjectID";
					pr.Value = entity.ObjectID;
					cmd.Parameters.Add(pr);

					pr = DALDBEngineClassFactory.getIDbDataParameter();
					pr.DbType = DbType.String;
					pr.ParameterName = "@UserID";
					pr.Value = entity.UserID;
					cmd.Parameters.Add(pr);

					pr = DALDBEngineClassFactory.getIDbDataParameter();
					pr.DbType = DbType.Boolean;
					pr.ParameterName = "@Active";
					pr.Value = entity.Active;
					cmd.Parameters.Add(pr);

					pr = DALDBEngineClassFactory.getIDbDataParameter();
					pr.DbType = DbType.String;
					pr.ParameterName = "@ObjectName";
					pr.Value = entity.ObjectName;
					cmd.Parameters.Add(pr);

					cmd.ExecuteNonQuery();
				}
				if (hasConnectionOpened == true)
				{
					connectionDB.Close();
				}
			}

			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (hasConnectionOpened == true && connectionDB.State == ConnectionState.Open)
				{
					connectionDB.Close();
				}

				cmd.Dispose();
				cmd = null;
			}
		} //*************** end method InsertToDataStore

        /// <summary>
        /// Updates each item's row, finding it by the column named in primaryKeyName. That name
        /// must be ObjectID, UserID, Active or ObjectName, because the key value is read back from
        /// the parameter of that name set for the item.
        /// </summary>
        public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, EngineerSpecialityDAL dataList, string primaryKeyName)
		{
			IDbCommand cmd = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter pr = null;
			bool hasConnectionOpened = false;

			string query = string.Empty;
			//check arguments
			if (connectionDB == null)
			{
				throw new ArgumentException();
			}
			CheckFieldName(primaryKeyName);
			try
			{
				// With primaryKeyName "ObjectID" the WHERE part reads "WHERE
				// ObjectID=@PrimaryKeyObjectID". The SET list rewrites all four columns, including
				// the key column itself.
				query = "UPDATE EngineerSpeciality " +
"SET ObjectID = @ObjectID " +
",UserID = @UserID " +
",Active = @Active " +
",ObjectName = @ObjectName " +
"  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;

				cmd.Transaction = transactionDB;
				cmd.CommandText = query;
				cmd.Connection = connectionDB;

				if (connectionDB.State != ConnectionState.Open)
				{
					connectionDB.Open();
					hasConnectionOpened = true;
				}
				else
				{
					hasConnectionOpened = false;
				}

				foreach (EngineerSpeciality entity in dataList)
				{
					// Clearing first stops the five parameters of earlier items from piling up on
					// the shared command.
					cmd.Parameters.Clear();

					pr = DALDBEngineClassFactory.getIDbDataParameter();
					pr.DbType = DbType.Int64;
					pr.ParameterName = "@ObjectID";
					pr.Value = entity.ObjectID;
					cmd.Parameters.Add(pr);

					pr = DALDBEngineClassFactory.getIDbDataParameter();
					pr.DbType = DbType.String;
					pr.ParameterName = "@UserID";
					pr.Value = entity.UserID;
					cmd.Parameters.Add(pr);

					pr = DALDBEngineClassFactory.getIDbDataParameter();
					pr.DbType = DbType.Boolean;
					pr.ParameterName = "@Active";
					pr.Value = entity.Active;
					cmd.Parameters.Add(pr);

					pr = DALDBEngineClassFactory.getIDbDataParameter();
					pr.DbType = DbType.String;
					pr.ParameterName = "@ObjectName";
					pr.Value = entity.ObjectName;
					cmd.Parameters.Add(pr);

					// The key parameter copies type and value from the column parameter just
					// added. For an item with ObjectID 42 and key "ObjectID", it carries Int64 42,
					// so the statement updates the row whose ObjectID is 42.
					pr = DALDBEngineClassFactory.getIDbDataParameter();
					pr.DbType = ((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).DbType;
					pr.ParameterName = "PrimaryKey" + primaryKeyName;
					pr.Value = ((IDbDataParameter)cmd.Parameters["@" + primaryKeyName]).Value;
					cmd.Parameters.Add(pr);

					cmd.ExecuteNonQuery();
				}
				if (hasConnectionOpened == true)
				{
					connectionDB.Close();
				}
			}

			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (hasConnectionOpened == true && connectionDB.State == ConnectionState.Open)
				{
					connectionDB.Close();
				}

				cmd.Dispose();
				cmd = null;
			}
		} //*************** end method UpdateToDataStore

        /// <summary>
        /// Serializes obj with BinaryFormatter into a byte array. A SerializationException, such as
        /// for a type not marked serializable, yields null, and other exceptions propagate. The
        /// memory stream is closed either way.
        /// </summary>
        public static byte[] ObjectToByteArray(Object obj)
			{
				MemoryStream bufferStream = new MemoryStream();
				BinaryFormatter bFormatter = new BinaryFormatter(); 

				try
				{
					bFormatter.Serialize(bufferStream, obj); 
					return bufferStream.ToArray();
				}           
				catch (SerializationException )
				{
					return null;
				}
				finally
				{
					bufferStream.Close();
				}
			} 
			//*******End method ObjectToByteArray *****

	} //***********End class EngineerSpecialityDAL
} //*** End namespace
