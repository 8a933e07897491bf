using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;

namespace CallCentreManager
{
	/// <summary>
	/// A list of all the CustomerTypes
	/// </summary>
	public class CustomerTypeDAL : BindingList<CustomerType>
	{
		#region "Version"

		/// <summary>
		/// Returns the version of this library
		/// </summary>
		public string Version
		{
			get
			{
				return "1.0.0.0";
			}
		}

		#endregion
		#region "DAL Functions"

		/// <summary>
		/// Checks that a field name is a plain identifier before it is placed in the SQL
		/// </summary>
		/// <param name="fieldName">the field name to check</param>
		private static void CheckFieldName(string fieldName)
		{
			// The name is pasted into the SQL text rather than sent as a parameter, so it must be
			// a plain identifier: letters, digits and underscores, not starting with a digit. For
			// example, null, "Object ID" or "1ID" all throw.
			if ((fieldName == null) || !Regex.IsMatch(fieldName, "^[A-Za-z_][A-Za-z0-9_]*$"))
			{
				throw new System.ArgumentException();
			}
		}

		/// <summary>
		/// Deletes a data in the data store by its field
		/// </summary>
		/// <param name="connectionDB">the connection to use</param>
		/// <param name="transactionDB">the transaction to use</param>
		/// <param name="filedName">the name of priamry key of the table</param>
		/// <param name="fieldValue">the value of the primary key of the table</param>
		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, string filedName, string fieldValue)
		{
			//if a connection has not been passed, then throw an exception
			if ((connectionDB == null))
			{
				throw new System.ArgumentException();
			}

			// The command and parameter come from the factory and are used only through the IDb
			// interfaces, so this code does not depend on one provider.
			IDbCommand cmdDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parmDB = null;
			bool sqlOpen = false;

			CheckFieldName(filedName);
			// For example, "UserID" gives "DELETE FROM CustomerType WHERE UserID = @UserID ". The
			// one name serves as both the column and the placeholder.
			string strSql = String.Format("DELETE FROM CustomerType WHERE {0} = @{1} ", filedName, filedName);

			//execute the SQL against the database
			try
			{
				// A transaction passed in must belong to connectionDB. With null, the delete runs
				// on its own.
				cmdDB.Transaction = transactionDB;
				cmdDB.Connection = connectionDB;
				cmdDB.CommandText = strSql;

				parmDB = DALDBEngineClassFactory.getIDbDataParameter();
				parmDB.ParameterName = filedName;
				// The value is always passed as a string with no DbType set.
				parmDB.Value = fieldValue;
				cmdDB.Parameters.Add(parmDB);

				// Only a connection opened here is closed again, so a caller's open connection and
				// transaction stay usable afterwards.
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					sqlOpen = true;
				}
				else
				{
					sqlOpen = false;
				}

				// Deleting no rows is not an error, and the affected-row count is discarded.
				cmdDB.ExecuteNonQuery();


				if (sqlOpen)
				{
					connectionDB.Close();
				}

			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				// Covers a throw before the normal close. The State check skips a connection that
				// is already closed.
				if ((sqlOpen) && (connectionDB.State == System.Data.ConnectionState.Open))
				{
					connectionDB.Close();
				}
				cmdDB.Dispose();
				cmdDB = null;
			}
		}


		/// <summary>
		/// Returns data of a data story record as an object List
		/// </summary>
		/// <param name="connectionDB">the connection to use</param>
		/// <param name="filedName">the name of priamry key of the table</param>
		/// <param name="fieldValue">the value of the primary key of the table</param>
		public static CustomerTypeDAL LoadDataToObjectListByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{

			//The list to return
			CustomerTypeDAL ListToReturn = new CustomerTypeDAL();

			//if a connection has not been passed, then throw an exception
			if ((connectionDB == null))
			{
				throw new System.ArgumentException();
			}

			IDbCommand cmdDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parmDB = null;
			DataSet dsDB = new DataSet();
			bool sqlOpen = false;

			CheckFieldName(filedName);
			string strSql = String.Format("SELECT * FROM CustomerType WHERE {0} = @{1} ", filedName, filedName);

			//execute the SQL against the database
			try
			{
				cmdDB.Connection = connectionDB;
				cmdDB.CommandText = strSql;

				parmDB = DALDBEngineClassFactory.getIDbDataParameter();
				parmDB.ParameterName = filedName;
				parmDB.Value = fieldValue;
				cmdDB.Parameters.Add(parmDB);

				adapterDB.SelectCommand = cmdDB;
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					sqlOpen = true;
				}
				else
				{
					sqlOpen = false;
				}

				// Fill puts the rows into memory, so the connection can be released straight
				// after. The loop below reads only the DataSet.
				adapterDB.Fill(dsDB);
				if (sqlOpen)
				{
					connectionDB.Close();
				}

				// No matching rows gives an empty list, not null. SELECT * means a renamed or
				// missing column makes row["..."] throw.
				foreach (DataRow row in dsDB.Tables[0].Rows)
				{
					// A column is copied only when it is not null, so a null leaves the default:
					// 0, false or an empty string.
					CustomerType dataItem = new CustomerType();

					//NOTE : always use "IsNull" check when loading date from the DB to aoid null date errors!
					if (!row.IsNull("ObjectID"))
					{
						// Numbers are read through Int32, so a stored value outside the Int32
						// range throws OverflowException.
						dataItem.ObjectID = System.Convert.ToInt32(row["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("UserID"))
					{
						dataItem.UserID = System.Convert.ToInt32(row["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("Active"))
					{
						dataItem.Active = System.Convert.ToBoolean(row["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("ObjectName"))
					{
						dataItem.ObjectName = System.Convert.ToString(row["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("DisplayOrder"))
					{
						dataItem.DisplayOrder = System.Convert.ToInt32(row["DisplayOrder"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					// The assignments above set HasChanged. Clearing it here makes a loaded item
					// start unchanged.
					dataItem.AcceptChanges();

					ListToReturn.Add(dataItem);

				}


			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				if ((sqlOpen) && (connectionDB.State == System.Data.ConnectionState.Open))
				{
					connectionDB.Close();
				}
				dsDB.Dispose();
				dsDB = null;
				adapterDB = null;
				cmdDB.Dispose();
				cmdDB = null;
			}
			return ListToReturn;
		}


		/// <summary>
		/// Returns data of a data story record as an DataSet
		/// </summary>
		/// <param name="connectionDB">the connection to use</param>
		/// <param name="filedName">the name of priamry key of the table</param>
		/// <param name="fieldValue">the value of the primary key of the table</param>
		public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
		{
			//if a connection has not been passed, then throw an exception
			if ((connectionDB == null))
			{
				throw new System.ArgumentException();
			}

			IDbCommand cmdDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			IDbDataParameter parmDB = null;
			DataSet dsDB = new DataSet();
			bool sqlOpen = false;

			CheckFieldName(filedName);
			string strSql = String.Format("SELECT * FROM CustomerType WHERE {0} = @{1} ", filedName, filedName);

			//execute the SQL against the database
			try
			{
				cmdDB.Connection = connectionDB;
				cmdDB.CommandText = strSql;

				parmDB = DALDBEngineClassFactory.getIDbDataParameter();
				parmDB.ParameterName = filedName;
				parmDB.Value = fieldValue;
				cmdDB.Parameters.Add(parmDB);

				adapterDB.SelectCommand = cmdDB;
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					sqlOpen = true;
				}
				else
				{
					sqlOpen = false;
				}

				adapterDB.Fill(dsDB);
				if (sqlOpen)
				{
					connectionDB.Close();
				}

				// The DataSet is not disposed here; the caller owns it. The finally block still
				// runs after this return and closes a connection this method opened.
				return dsDB;

			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				if ((sqlOpen) && (connectionDB.State == System.Data.ConnectionState.Open))
				{
					connectionDB.Close();
				}
				adapterDB = null;
				cmdDB.Dispose();
				cmdDB = null;
			}


		}




		/// <summary>
		/// Returns all the records in the datastore matching the objects in 
		/// the list as an object list
		/// </summary>
		/// <param name="connectionDB">the connection to use</param>
		public static CustomerTypeDAL LoadDataToObjectListAll(IDbConnection connectionDB)
		{
			//The list to return
			CustomerTypeDAL ListToReturn = new CustomerTypeDAL();

			//if a connection has not been passed, then throw an exception
			if ((connectionDB == null))
			{
				throw new System.ArgumentException();
			}

			IDbCommand cmdDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet dsDB = new DataSet();
			bool sqlOpen = false;

			// With no WHERE every row is loaded. With no ORDER BY the row order is up to the
			// database, and DisplayOrder is not used to sort.
			string strSql = "SELECT * FROM CustomerType ";

			//execute the SQL against the database
			try
			{
				cmdDB.Connection = connectionDB;
				cmdDB.CommandText = strSql;

				adapterDB.SelectCommand = cmdDB;
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					sqlOpen = true;
				}
				else
				{
					sqlOpen = false;
				}

				adapterDB.Fill(dsDB);
				if (sqlOpen)
				{
					connectionDB.Close();
				}


				// Same copying rules as LoadDataToObjectListByField: null columns keep defaults,
				// and numbers pass through Int32.
				foreach (DataRow row in dsDB.Tables[0].Rows)
				{
					CustomerType dataItem = new CustomerType();

					//NOTE : always use "IsNull" check when loading date from the DB to aoid null date errors!
					if (!row.IsNull("ObjectID"))
					{
						dataItem.ObjectID = System.Convert.ToInt32(row["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("UserID"))
					{
						dataItem.UserID = System.Convert.ToInt32(row["UserID"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("Active"))
					{
						dataItem.Active = System.Convert.ToBoolean(row["Active"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("ObjectName"))
					{
						dataItem.ObjectName = System.Convert.ToString(row["ObjectName"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					if (!row.IsNull("DisplayOrder"))
					{
						dataItem.DisplayOrder = System.Convert.ToInt32(row["DisplayOrder"], System.Threading.Thread.CurrentThread.CurrentCulture);
					}
					// The assignments above set HasChanged. Clearing it here makes a loaded item
					// start unchanged.
					dataItem.AcceptChanges();

					ListToReturn.Add(dataItem);

				}


			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				if ((sqlOpen) && (connectionDB.State == System.Data.ConnectionState.Open))
				{
					connectionDB.Close();
				}
				dsDB.Dispose();
				dsDB = null;
				adapterDB = null;
				cmdDB.Dispose();
				cmdDB = null;
			}
			return ListToReturn;
		}


		/// <summary>
		/// Returns all the records in the datastore matching the objects in 
		/// the list as an DataSet
		/// </summary>
		/// <param name="connectionDB">the connection to use</param>
		public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
		{

			//if a connection has not been passed, then throw an exception
			if ((connectionDB == null))
			{
				throw new System.ArgumentException();
			}

			IDbCommand cmdDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataAdapter adapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
			DataSet dsDB = new DataSet();
			bool sqlOpen = false;

			string strSql = "SELECT * FROM CustomerType ";

			//execute the SQL against the database
			try
			{
				cmdDB.Connection = connectionDB;
				cmdDB.CommandText = strSql;

				adapterDB.SelectCommand = cmdDB;
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					sqlOpen = true;
				}
				else
				{
					sqlOpen = false;
				}

				adapterDB.Fill(dsDB);
				if (sqlOpen)
				{
					connectionDB.Close();
				}


				// The DataSet is handed to the caller undisposed. The finally block still closes a
				// connection opened here.
				return dsDB;

			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				if ((sqlOpen) && (connectionDB.State == System.Data.ConnectionState.Open))
				{
					connectionDB.Close();
				}
				adapterDB = null;
				cmdDB.Dispose();
				cmdDB = null;
			}

		}


		/// <summary>
		/// This function will insert the object list into the data store.. 
		/// in all cases the record will be inserted.
		/// </summary>
		/// <param name="connectionDB">the connection to use</param>
		/// <param name="transactionDB">the transaction to use</param>
		/// <param name="dataList">list of obbjects to be inserted into data store</param>
		public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, CustomerTypeDAL dataList)
		{
			//if a connection has not been passed, then throw an exception
			if ((connectionDB == null))
			{
				throw new System.ArgumentException();
			}

			IDbCommand cmdDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parmDB = null;
			bool sqlOpen = false;

			string strSql = string.Empty;
			// Columns and placeholders must stay in the same order and spelling. The parameters
			// below are matched by their names.
			strSql += "INSERT INTO CustomerType ( ";

			strSql += "ObjectID";
			strSql += " , " + "UserID";
			strSql += " , " + "Active";
			strSql += " , " + "ObjectName";
			strSql += " , " + "DisplayOrder";
			strSql += " ) ";
			strSql += "VALUES(";


			strSql += " @ObjectID";
			strSql += " , @UserID";
			strSql += " , @Active";
			strSql += " , @ObjectName";
			strSql += " , @DisplayOrder";
			strSql += " ) ";

			//execute the SQL against the database
			try
			{
				// The transaction is set once for every row. With one, all inserts commit or roll
				// back with the caller. Without one, rows inserted before a failure stay inserted.
				cmdDB.Transaction = transactionDB;
				cmdDB.CommandText = strSql;
				cmdDB.Connection = connectionDB;

				// Opened once for the whole list rather than once per row.
				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					sqlOpen = true;
				}
				else
				{
					//was already open... 
					sqlOpen = false;
				}

				// Every item is inserted, whatever its HasChanged, and the flag is not cleared
				// afterwards. An empty list opens and closes the connection but runs no SQL.
				foreach (CustomerType dataItem in dataList)
				{
					// The command is reused for each item, so the previous item's parameters must
					// go first or the names would repeat.
					cmdDB.Parameters.Clear();


					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.Int64;
					parmDB.ParameterName = "@ObjectID";
					parmDB.Value = dataItem.ObjectID;
					cmdDB.Parameters.Add(parmDB);

					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.Int32;
					parmDB.ParameterName = "@UserID";
					parmDB.Value = dataItem.UserID;
					cmdDB.Parameters.Add(parmDB);

					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.Boolean;
					parmDB.ParameterName = "@Active";
					parmDB.Value = dataItem.Active;
					cmdDB.Parameters.Add(parmDB);

					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.String;
					parmDB.ParameterName = "@ObjectName";
					parmDB.Value = dataItem.ObjectName;
					cmdDB.Parameters.Add(parmDB);

					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.Int64;
					parmDB.ParameterName = "@DisplayOrder";
					parmDB.Value = dataItem.DisplayOrder;
					cmdDB.Parameters.Add(parmDB);


					// ObjectID is written from the item, so the caller supplies the key. A
					// duplicate key fails here and stops the rest of the list.
					cmdDB.ExecuteNonQuery();


				}

				//close the SQL connection if we opened it.
				if (sqlOpen)
				{
					connectionDB.Close();
				}

			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				if ((sqlOpen) && (connectionDB.State == System.Data.ConnectionState.Open))
				{
					connectionDB.Close();
				}
				cmdDB.Dispose();
				cmdDB = null;
			}
		}

		/// <summary>
		/// This function will update the object list into the data store.. 
		/// in all cases the record will be updated if it exists.
		/// </summary>
		/// <param name="connectionDB">the connection to use</param>
		/// <param name="transactionDB">the transaction to use</param>
		/// <param name="dataList">list of obbjects to be updated into data store</param>
		/// <param name="primaryKeyName">the name of primary key in the data store table</param>
		public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, CustomerTypeDAL dataList, string primaryKeyName)
		{
			//if a connection has not been passed, then throw an exception
			if ((connectionDB == null))
			{
				throw new System.ArgumentException();
			}


			IDbCommand cmdDB = DALDBEngineClassFactory.getIDbCommand();
			IDbDataParameter parmDB = null;
			bool sqlOpen = false;

			// The key name is pasted into the WHERE text, so it must pass the identifier check
			// first.
			CheckFieldName(primaryKeyName);
			string strSql = string.Empty;
			strSql += "UPDATE CustomerType SET ";
			// All five columns are set, including the key column itself.
			strSql += "ObjectID" + " = @" + "ObjectID" + " ,";
			strSql += "UserID" + " = @" + "UserID" + " ,";
			strSql += "Active" + " = @" + "Active" + " ,";
			strSql += "ObjectName" + " = @" + "ObjectName" + " ,";
			strSql += "DisplayOrder" + " = @" + "DisplayOrder" + "  ";
			// For example, "ObjectID" gives "WHERE ObjectID=@PrimaryKeyObjectID". The prefix keeps
			// the key parameter apart from @ObjectID in the SET list.
			strSql += " WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;

			//execute the SQL against the database
			try
			{
				cmdDB.Transaction = transactionDB;
				cmdDB.CommandText = strSql;
				cmdDB.Connection = connectionDB;

				if (connectionDB.State != System.Data.ConnectionState.Open)
				{
					connectionDB.Open();
					sqlOpen = true;
				}
				else
				{
					//was already open... 
					sqlOpen = false;
				}

				// Every item is updated, regardless of HasChanged. An item whose key matches no
				// row changes nothing and raises no error.
				foreach (CustomerType dataItem in dataList)
				{
					cmdDB.Parameters.Clear();


					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.Int64;
					parmDB.ParameterName = "@ObjectID";
					parmDB.Value = dataItem.ObjectID;
					cmdDB.Parameters.Add(parmDB);

					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.Int32;
					parmDB.ParameterName = "@UserID";
					parmDB.Value = dataItem.UserID;
					cmdDB.Parameters.Add(parmDB);

					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.Boolean;
					parmDB.ParameterName = "@Active";
					parmDB.Value = dataItem.Active;
					cmdDB.Parameters.Add(parmDB);

					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.String;
					parmDB.ParameterName = "@ObjectName";
					parmDB.Value = dataItem.ObjectName;
					cmdDB.Parameters.Add(parmDB);

					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					parmDB.DbType = DbType.Int64;
					parmDB.ParameterName = "@DisplayOrder";
					parmDB.Value = dataItem.DisplayOrder;
					cmdDB.Parameters.Add(parmDB);


					parmDB = DALDBEngineClassFactory.getIDbDataParameter();
					// The key's type and value are copied from the SET parameter of the same name.
					// So primaryKeyName must be one of the five columns, and this must follow the
					// adds above. The WHERE uses the item's current key, so a key changed in
					// memory targets the new key, not the stored one.
					parmDB.DbType = ((IDataParameter)cmdDB.Parameters["@" + primaryKeyName]).DbType;
					parmDB.ParameterName = "PrimaryKey" + primaryKeyName;
					parmDB.Value = ((IDataParameter)cmdDB.Parameters["@" + primaryKeyName]).Value;
					cmdDB.Parameters.Add(parmDB);


					cmdDB.ExecuteNonQuery();


				}

				//close the SQL connection if we opened it.
				if (sqlOpen)
				{
					connectionDB.Close();
				}

			}
			catch (Exception ex)
			{
				throw;
			}
			finally
			{
				if ((sqlOpen) && (connectionDB.State == System.Data.ConnectionState.Open))
				{
					connectionDB.Close();
				}
				cmdDB.Dispose();
				cmdDB = null;
			}
		}


		#endregion
		#region "Serialization"

		/// <summary>
		/// Returns null when the object cannot be serialized, for example a type not marked
		/// [Serializable]. Other exceptions propagate.
		/// </summary>
		public static byte[] ObjectToByteArray(Object obj)
		{
			MemoryStream ms = new MemoryStream();
			BinaryFormatter bf = new BinaryFormatter();

			try
			{
				bf.Serialize(ms, obj);
				return ms.ToArray();
			}
			catch (SerializationException serEx)
			{
				return null;
			}
			finally
			{
				// Runs on every path. ToArray has already copied the bytes, so closing the stream
				// does not affect the returned array.
				ms.Close();
			}
		}
		#endregion
	}
}
