/*
 * Reads and writes rows of the EquipmentType table through an IDbConnection supplied by the
 * caller, with commands, adapters and parameters obtained from DALDBEngineClassFactory. Every
 * database method follows the same connection rule: if the connection arrives closed it is opened
 * and closed again, on success and in finally, and if it arrives open it is left open, so a caller
 * can chain calls on one connection and transaction. Loaders either return the filled DataSet or
 * copy its first table into a new EquipmentTypeDAL list of EquipmentType items. Insert and update
 * walk such a list and run one statement per item, and column names passed in by callers go
 * through ValidateFieldName before anything runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using CallCentreManager;

namespace CallCentreManager
{
   /// <summary>
   /// Doubles as a bindable list of EquipmentType items: the object-list loaders return an instance
   /// of it, and InsertToDataStore and UpdateToDataStore take one as input.
   /// </summary>
   public class EquipmentTypeDAL: BindingList<EquipmentType>
   {
     #region Version Infomation
     /// <summary>
     /// Fixed string, unrelated to any data or state.
     /// </summary>
     public string Version
        {
           get {return "1.0.0.0";}
         }
     #endregion

     #region DeleteDataByFieldName
 		public static void DeleteDataByFiled(IDbConnection connectionDB, IDbTransaction transactionDB, String filedName, String fieldValue)
 		{
		    IDbCommand		  command = DALDBEngineClassFactory.getIDbCommand();
                IDbDataParameter  param   = null;
			    // Records whether this method opened the connection, so that only a connection it
			    // opened is closed again.
			    Boolean connectionNeedClose = false;

			String commandText =String.Format ("DELETE FROM EquipmentType WHERE {0} = @{1} " ,filedName , filedName);

			// A null connection fails here, before any command runs.
			if( connectionDB == null)
				throw new ArgumentException() ;
			// Runs after the text is built but before execution, so only a plain identifier made
			// of letters, digits and underscores ever reaches the database as part of the SQL
			// text.
			ValidateFieldName(filedName);
			try
			{
			   command.Transaction = transactionDB;
					command.Connection  = connectionDB;
			   command.CommandText = commandText;

			   param = DALDBEngineClassFactory.getIDbDataParameter();
			   param.ParameterName	= filedName;
					  	param.Value	= fieldValue;

			   command.Parameters.Add(param);

			   // A connection that arrives open stays open for the caller, which lets several
			   // calls share one open connection and transaction.
			   if(connectionDB.State != ConnectionState.Open )
					{
						connectionDB.Open();
						connectionNeedClose = true ;
					}
					else
							connectionNeedClose = false ;

			   // The affected-row count is ignored, so a value that matches no rows is not an
			   // error.
			   command.ExecuteNonQuery();
			   if(connectionNeedClose)
					connectionDB.Close();
		 }
		catch (Exception e)
		{
			// Rethrows the same exception with its stack trace intact; the finally block still
			// runs.
			throw ;
		   }
		   finally
		   {
			// Covers the failure path: if the command threw, a connection this method opened is
			// closed here, and the State check skips it when the success path already closed it.
			if(connectionNeedClose&&(connectionDB.State == ConnectionState.Open ))
					connectionDB.Close() ;

					command.Dispose();
					command=null;
				}


   }
   #endregion
     #region LoadDataToObjectListByFieldName
	 /// <summary>
	 /// Returns a new list with one item per matching row, or an empty list when nothing matches.
	 /// </summary>
	 public static  EquipmentTypeDAL LoadDataToObjectListByField(IDbConnection connectionDB,String filedName, String fieldValue)
	 {
	  	EquipmentTypeDAL dataList = new EquipmentTypeDAL() ;

		IDbCommand		  command = DALDBEngineClassFactory.getIDbCommand();
	  IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter() ;
		   IDbDataParameter  param = null;
		  DataSet			     myData = new DataSet () ;
	 Boolean connectionNeedClose = false;

		 String commandText="SELECT * " +
		  "FROM EquipmentType WHERE " + filedName + " = @" + filedName +" ";


		  if( connectionDB == null)
			  throw new ArgumentException() ;
		  ValidateFieldName(filedName);
		  try
		 {
			command.Connection  = connectionDB;
		   command.CommandText = commandText;

		   param = DALDBEngineClassFactory.getIDbDataParameter();
		   param.ParameterName	= filedName;
					  	param.Value	= fieldValue;

		   command.Parameters.Add(param);

		   adapter.SelectCommand  = command;

		   if(connectionDB.State != ConnectionState.Open )
				{
					connectionDB.Open();
					connectionNeedClose = true ;
				}
				else
					connectionNeedClose = false ;

		   // Fill places the result rows in the DataSet's first table, which the loop below reads.
		   adapter.Fill(myData);

		   // The connection can be closed before mapping because the loop works only on the
		   // in-memory DataSet.
		   if(connectionNeedClose)
				connectionDB.Close();

				// A NULL column is skipped and keeps the EquipmentType default. Other values go
				// through Convert.ChangeType, so a bigint 7 becomes Int32 7, while a value outside
				// the Int32 range throws OverflowException. A column absent from the result makes
				// IsNull throw.
				foreach( DataRow rowData in myData.Tables[0].Rows)
				{

					EquipmentType data = new EquipmentType() ;


					if(!rowData.IsNull("ObjectID"))
					  data.ObjectID =(System.Int32)Convert.ChangeType(rowData["ObjectID"] , typeof(System.Int32),CultureInfo.CurrentCulture);



					if(!rowData.IsNull("UserID"))
					  data.UserID =(System.Int32)Convert.ChangeType(rowData["UserID"] , typeof(System.Int32),CultureInfo.CurrentCulture);



					if(!rowData.IsNull("Active"))
					  data.Active =(System.Boolean)Convert.ChangeType(rowData["Active"] , typeof(System.Boolean),CultureInfo.CurrentCulture);



					if(!rowData.IsNull("ObjectName"))
					  data.ObjectName =(System.String)Convert.ChangeType(rowData["ObjectName"] , typeof(System.String),CultureInfo.CurrentCulture);



					if(!rowData.IsNull("DisplayOrder"))
					  data.DisplayOrder =(System.Int32)Convert.ChangeType(rowData["DisplayOrder"] , typeof(System.Int32),CultureInfo.CurrentCulture);




					// Called last, after every property has been set from the row.
					data.AcceptChanges();
					dataList.Add(data) ;
				}

		 }
		 catch (Exception e)
		 {
		  throw ;
		   }
		   finally
		   {

		if(connectionNeedClose &&(connectionDB.State == ConnectionState.Open ))
				connectionDB.Close() ;

		// Only the copied objects leave this method, so the DataSet is disposed here.
		myData.Dispose() ;
		myData=null;
		adapter=null;
		   command.Dispose();
		   command=null;

				}
		  return dataList ;
	 }
     #endregion
     #region LoadDataToDataSetByFieldName
  /// <summary>
  /// Same filtered query, but returns the DataSet itself. It is not disposed here, so the caller
  /// owns it and its first table holds the rows.
  /// </summary>
  public static  DataSet LoadDataToDataSetByField(IDbConnection connectionDB,String filedName, String fieldValue)
  {
  	  IDbCommand 	command = DALDBEngineClassFactory.getIDbCommand();
      IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter() ;
       IDbDataParameter  param = null;
      DataSet			     myData = new DataSet () ;
 Boolean connectionNeedClose = false;

     String commandText="SELECT * " +
      "FROM EquipmentType WHERE " + filedName + " = @" + filedName +" ";


      if( connectionDB == null)
          throw new ArgumentException() ;
      ValidateFieldName(filedName);
      try
     {
      command.Connection  = connectionDB;
       command.CommandText = commandText;

       param = DALDBEngineClassFactory.getIDbDataParameter(); ;
       param.ParameterName	= filedName;
				  	param.Value	= fieldValue;


       command.Parameters.Add(param);

       adapter.SelectCommand  = command;

       if(connectionDB.State != ConnectionState.Open )
            {
                connectionDB.Open();
                connectionNeedClose = true ;
            }
            else
                connectionNeedClose = false ;

       adapter.Fill(myData);

       if(connectionNeedClose)
            connectionDB.Close();

     }
     catch (Exception e)
     {
      throw ;
     }
     finally
      {
        if(connectionNeedClose && (connectionDB.State == ConnectionState.Open ))
            connectionDB.Close() ;
        adapter=null;
        command.Dispose();
        command=null;
       }
    return myData ;
  }
     #endregion
     #region LoadDataToObjectListAll
	 /// <summary>
	 /// Loads every row with no filter into a new list, mapped the same way as
	 /// LoadDataToObjectListByField. No field name is taken, so nothing is validated.
	 /// </summary>
	 public static  EquipmentTypeDAL LoadDataToObjectListAll(IDbConnection connectionDB)
	 {
	  	EquipmentTypeDAL dataList = new EquipmentTypeDAL() ;

		IDbCommand		  command = DALDBEngineClassFactory.getIDbCommand();
	  IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
		  DataSet			     myData = new DataSet () ;
	 Boolean connectionNeedClose = false;

		 String commandText="SELECT * " +
		  "FROM EquipmentType ";


		  if( connectionDB == null)
			  throw new ArgumentException() ;
		  try
		 {
			command.Connection  = connectionDB;
		   command.CommandText = commandText;



		   adapter.SelectCommand  = command;

		   if(connectionDB.State != ConnectionState.Open )
				{
					connectionDB.Open();
					connectionNeedClose = true ;
				}
				else
					connectionNeedClose = false ;

		   adapter.Fill(myData);

		   if(connectionNeedClose)
				connectionDB.Close();

				foreach( DataRow rowData in myData.Tables[0].Rows)
				{

					EquipmentType data = new EquipmentType() ;


					if(!rowData.IsNull("ObjectID"))
					  data.ObjectID =(System.Int32)Convert.ChangeType(rowData["ObjectID"] , typeof(System.Int32),CultureInfo.CurrentCulture);



					if(!rowData.IsNull("UserID"))
					  data.UserID =(System.Int32)Convert.ChangeType(rowData["UserID"] , typeof(System.Int32),CultureInfo.CurrentCulture);



					if(!rowData.IsNull("Active"))
					  data.Active =(System.Boolean)Convert.ChangeType(rowData["Active"] , typeof(System.Boolean),CultureInfo.CurrentCulture);



					if(!rowData.IsNull("ObjectName"))
					  data.ObjectName =(System.String)Convert.ChangeType(rowData["ObjectName"] , typeof(System.String),CultureInfo.CurrentCulture);



					if(!rowData.IsNull("DisplayOrder"))
					  data.DisplayOrder =(System.Int32)Convert.ChangeType(rowData["DisplayOrder"] , typeof(System.Int32),CultureInfo.CurrentCulture);




					data.AcceptChanges();
					dataList.Add(data) ;
				}

		 }
		 catch (Exception e)
		 {
		  throw ;
		   }
		   finally
		   {

		if(connectionNeedClose &&(connectionDB.State == ConnectionState.Open ))
				connectionDB.Close() ;

		myData.Dispose() ;
		myData=null;
		adapter=null;
		   command.Dispose();
		   command=null;

				}
		  return dataList ;
	 }
    #endregion
     #region LoadDataToDataSetAll
     /// <summary>
     /// Returns every row as a DataSet that the caller owns and disposes.
     /// </summary>
     public static  DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
     {
  	  IDbCommand 	command = DALDBEngineClassFactory.getIDbCommand();
      IDbDataAdapter adapter = DALDBEngineClassFactory.getIDbDataAdapter();
      DataSet			     myData = new DataSet () ;
      Boolean connectionNeedClose = false;

     String commandText="SELECT * " +
      "FROM EquipmentType ";


      if( connectionDB == null)
          throw new ArgumentException() ;
      try
     {
      command.Connection  = connectionDB;
       command.CommandText = commandText;



       adapter.SelectCommand  = command;

       if(connectionDB.State != ConnectionState.Open )
            {
                connectionDB.Open();
                connectionNeedClose = true ;
            }
            else
                connectionNeedClose = false ;

       adapter.Fill(myData);

       if(connectionNeedClose)
            connectionDB.Close();

     }
     catch (Exception e)
     {
      throw ;
     }
     finally
      {
        if(connectionNeedClose && (connectionDB.State == ConnectionState.Open ))
            connectionDB.Close() ;
        adapter=null;
        command.Dispose();
        command=null;
       }
    return myData ;

	}
    #endregion
     #region InsertToDataStore
     /// <summary>
     /// Inserts each list item as its own row, supplying ObjectID explicitly along with the other
     /// four columns. An empty list just opens and closes the connection without executing
     /// anything.
     /// </summary>
     public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, EquipmentTypeDAL dataList)
     {

      IDbCommand	command = DALDBEngineClassFactory.getIDbCommand();
     IDbDataParameter  param   = null;
          Boolean connectionNeedClose = false;

          String commandText=String.Empty ;

     if( connectionDB == null)
         throw new ArgumentException() ;
     try
     {
    commandText = "INSERT INTO EquipmentType (" +
					" ObjectID ,"	+
					" UserID ,"	+
					" Active ,"	+
					" ObjectName ,"	+
					" DisplayOrder " +
					") VALUES(" +

					" @ObjectID ,"+
					" @UserID ,"+
					" @Active ,"+
					" @ObjectName ,"+
					" @DisplayOrder " +
					") ";

     command.Transaction = transactionDB;

     command.CommandText = commandText;

      command.Connection  = connectionDB;

    if(connectionDB.State != ConnectionState.Open )
          {
              connectionDB.Open();
              connectionNeedClose = true ;
          }
          else
              connectionNeedClose = false ;


     foreach(EquipmentType data in dataList)
     {
		  // Clearing per item keeps exactly five parameters on the reused command; without it,
		  // each pass would add duplicate names.
		  command.Parameters.Clear() ;
          param = DALDBEngineClassFactory.getIDbDataParameter();
          // DbType is set explicitly on every parameter: ObjectID and DisplayOrder as Int64,
          // UserID as Int32.
          param.DbType = System.Data.DbType.Int64;
          param.ParameterName = "@ObjectID";
          param.Value=data.ObjectID;
    	  command.Parameters.Add(param);
                  
                   
          param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType = System.Data.DbType.Int32;
          param.ParameterName = "@UserID";
          param.Value=data.UserID;
    	  command.Parameters.Add(param);
                  
                   
          param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType = System.Data.DbType.Boolean;
          param.ParameterName = "@Active";
          param.Value=data.Active;
    	  command.Parameters.Add(param);
                  
                   
          param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType = System.Data.DbType.String;
          param.ParameterName = "@ObjectName";
          param.Value=data.ObjectName;
    	  command.Parameters.Add(param);
                  
                   
          param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType = System.Data.DbType.Int64;
          param.ParameterName = "@DisplayOrder";
          param.Value=data.DisplayOrder;
    	  command.Parameters.Add(param);
                  
                   

          	// Executes immediately per item, so if the third insert fails, the first two have
          	// already run and only a rollback of transactionDB by the caller undoes them.
          	command.ExecuteNonQuery();
     }

          	if(connectionNeedClose)
                   connectionDB.Close();

     }
     catch (Exception e)
     {
      throw ;
     }
     finally
     {
          if(connectionNeedClose &&(connectionDB.State == ConnectionState.Open ))
              connectionDB.Close() ;

          command.Dispose();
          command=null;
     }
     }
     #endregion
     #region UpdateToDataStore
     /// <summary>
     /// Writes every column of each list item back to the row whose primaryKeyName column holds
     /// that item's value. primaryKeyName must be one of the five column names.
     /// </summary>
     public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB,  EquipmentTypeDAL dataList, String primaryKeyName)
     {

      IDbCommand	command = DALDBEngineClassFactory.getIDbCommand();
     IDbDataParameter  param   = null;
          Boolean connectionNeedClose = false;

          String commandText=String.Empty ;

     if( connectionDB == null)
         throw new ArgumentException() ;
     ValidateFieldName(primaryKeyName);
       try
     {
    // For "ObjectID", the clause becomes "WHERE ObjectID=@PrimaryKeyObjectID", so the key
    // placeholder never clashes with the SET placeholder of the same column.
    commandText = "UPDATE EquipmentType SET " +

					"ObjectID = @ObjectID ,"	+
					"UserID = @UserID ,"	+
					"Active = @Active ,"	+
					"ObjectName = @ObjectName ,"	+
					"DisplayOrder = @DisplayOrder  " +
					" WHERE " + primaryKeyName + "=" + "@PrimaryKey" + primaryKeyName;

     command.Transaction = transactionDB;

     command.CommandText = commandText;

      command.Connection  = connectionDB;

    if(connectionDB.State != ConnectionState.Open )
          {
              connectionDB.Open();
              connectionNeedClose = true ;
          }
          else
              connectionNeedClose = false ;


     foreach(EquipmentType data in dataList)
     {
		  command.Parameters.Clear() ;
          param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType = System.Data.DbType.Int64;
          param.ParameterName = "@ObjectID";
          param.Value=data.ObjectID;
    	       	  command.Parameters.Add(param);





		  param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType = System.Data.DbType.Int32;
          param.ParameterName = "@UserID";
          param.Value=data.UserID;
    	       	  command.Parameters.Add(param);





		  param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType = System.Data.DbType.Boolean;
          param.ParameterName = "@Active";
          param.Value=data.Active;
    	       	  command.Parameters.Add(param);





		  param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType = System.Data.DbType.String;
          param.ParameterName = "@ObjectName";
          param.Value=data.ObjectName;
    	       	  command.Parameters.Add(param);





		  param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType = System.Data.DbType.Int64;
          param.ParameterName = "@DisplayOrder";
          param.Value=data.DisplayOrder;
    	       	  command.Parameters.Add(param);





          // Copies the type and value of the already added parameter for the key column. For
          // example, with "ObjectID" and an item whose ObjectID is 12, PrimaryKeyObjectID is Int64
          // 12. The SET clause also writes 12 back, so the key column keeps its value.
          param = DALDBEngineClassFactory.getIDbDataParameter();
          param.DbType =((IDbDataParameter)command.Parameters["@" + primaryKeyName]).DbType;
          param.ParameterName = "PrimaryKey" + primaryKeyName;
          param.Value		  = ((IDbDataParameter)command.Parameters["@" + primaryKeyName]).Value ;

          command.Parameters.Add(param);

     	  // An item whose key matches no row updates nothing and raises no error.
     	  command.ExecuteNonQuery();
     }

          	if(connectionNeedClose)
                   connectionDB.Close();

     }
	 catch (Exception e)
     {
      throw;
     }
     finally
     {
          if(connectionNeedClose &&(connectionDB.State == ConnectionState.Open ))
              connectionDB.Close() ;

          command.Dispose();
          command=null;
     }
    }
    #endregion

     #region ValidateFieldName
     /// <summary>
     /// Accepts names such as "DisplayOrder" or "Display_Order2". It rejects null, "", "2nd" and
     /// anything containing spaces or punctuation, throwing ArgumentException for "fieldName".
     /// </summary>
     private static void ValidateFieldName(String fieldName)
     {
          if( fieldName == null || !Regex.IsMatch(fieldName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
              throw new ArgumentException("Invalid field name.", "fieldName") ;
     }
     #endregion

   #region
   /*Byte Array object serialization
	*/
	public static byte[] ObjectToByteArray(Object obj)
	{
	   // BinaryFormatter writes the object graph into memory, and ToArray copies the bytes before
	   // finally closes the stream. A SerializationException, such as for a type not marked
	   // serializable, yields null, while any other exception propagates.
	   MemoryStream ms = new MemoryStream();
	   BinaryFormatter formatter = new BinaryFormatter();
	   try
	   {
		 formatter.Serialize(ms, obj);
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
  #endregion
   }
}
