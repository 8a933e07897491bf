/*
 * Provides data access for the ISOData table through the ADO.NET interfaces, and doubles as a
 * BindingList of ISOData objects that the loaders return and the insert and update methods
 * consume. Commands, adapters and parameters all come from DALDBEngineClassFactory, so the SQL
 * here is written once against IDbCommand, IDbDataAdapter and IDbDataParameter. Each data method
 * follows one pattern: build the SQL, validate the connection and any caller-supplied column name,
 * open the connection only if it is not already open, run the work, and close it again only when
 * it was opened here. A caller that opens the connection first can therefore chain several calls,
 * optionally under one transaction, while a caller that passes a closed connection gets it back
 * closed. A separate helper turns any serializable object into a byte array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace CallCentreManager
{
    /// <summary>
    /// ISOData的DAL类：ISOData数据操作类
    /// </summary>
    public class ISODataDAL : BindingList<ISOData>   
    {
    #region 构造函数

	/// <summary>
	///  ISOData的DAL类：ISOData数据操作类
    /// </summary>
    public ISODataDAL()
    {
        
    }

    #endregion

    #region 公共属性

    /// <summary>
    /// 获取类版本
    /// </summary>
    public string Version
    {
        // A fixed string literal; it is not read from the assembly or from any other source, so it
        // changes only when this line is edited.
        get { return "1.0.0.0"; }
    }

    #endregion

    #region 数据操作

    #region CheckFieldName 校验字段名
    /// <summary>
    /// 校验字段名只包含字母、数字和下划线
    /// </summary>
    /// <param name="fieldName">字段名</param>
    private static void CheckFieldName(string fieldName)
    {
        // Null and empty names pass this check without an exception; anything else must be one or
        // more word characters from start to end. For example "BillingAddressLine01" passes, while
        // "Object ID" (a space) or "a-b" (a hyphen) fail. This check runs before any column name
        // is spliced into SQL text.
        if (!string.IsNullOrEmpty(fieldName) &&
            !System.Text.RegularExpressions.Regex.IsMatch(fieldName, @"^\w+$"))
        {
            // Thrown with no message or parameter name, so callers see only the exception type;
            // every data method that takes a column name calls this before the command runs.
            throw new ArgumentException();
        }
    }
    #endregion

    #region DeleteDataByFiled 按指定字段删除数据

   /// <summary>
    /// 按指定字段删除数据
    /// </summary>
    /// <param name="connectionDB">数据连接对象</param>
    /// <param name="transactionDB">事务处理对象</param>
    /// <param name="filedName">和where相关的字段名</param>
    /// <param name="fieldValue">字段对应值</param>
    public static void DeleteDataByFiled
           (  IDbConnection connectionDB, IDbTransaction transactionDB, 
               string filedName,string fieldValue )
    {
       // The factory decides which provider's command object is returned; this method only uses it
       // through IDbCommand, so the same code serves whatever database the factory targets.
       IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
       IDbDataParameter paramDB = null;
       bool blnConnectionOpenHere = false;
       // The SQL text is formatted before the argument checks below, so an invalid column name is
       // caught only after this string exists but before it is ever executed. With filedName
       // "ObjectID" the result is "DELETE FROM ISOData WHERE ObjectID = @ObjectID ". The table
       // name is always ISOData.
       string strSQL = string.Format ("DELETE FROM {0} WHERE {1} = @{2} ", "ISOData", filedName, filedName);
       // A null connection is rejected before the try block, so neither the command nor the
       // connection has been touched when this exception leaves the method.
       if(connectionDB==null ){
            throw new ArgumentException();
       }
       // The column name goes into the SQL text itself rather than into a parameter, which is why
       // it must pass the word-character check before execution.
       CheckFieldName(filedName);
       try
       {
            // The transaction is assigned as given; when the caller passes one, the delete takes
            // part in it and commit or rollback remains the caller's job.
            commandDB.Transaction = transactionDB;
            commandDB.Connection = connectionDB;
            commandDB.CommandText = strSQL;
            paramDB = DALDBEngineClassFactory.getIDbDataParameter();
            // The parameter is named after the column so it pairs with the placeholder built into
            // the SQL above; only the value is passed as data, not as SQL text.
            paramDB.ParameterName = filedName;
            paramDB.Value = fieldValue;
            commandDB.Parameters.Add(paramDB);
            // This flag records who owns the open state: only a connection opened by this call is
            // closed by this call, so a connection the caller opened, for instance to run several
            // statements in one transaction, stays open afterwards.
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();
                blnConnectionOpenHere = true;
            }
            else
            {
                blnConnectionOpenHere = false;
            }
            // The affected-row count is discarded, so a value that matches no rows finishes
            // silently, and a value matching many rows deletes all of them.
            commandDB.ExecuteNonQuery();
            // The normal-path close; the finally block below repeats the check so that a failure
            // between Open and this line still closes a connection this method opened.
            if (blnConnectionOpenHere)
            {
                connectionDB.Close();
            }
        }
       catch (Exception)
        {
            // Rethrows the same exception with its original stack trace; the finally block still
            // runs before it propagates.
            throw;
        }
        finally
        {
         // The state check avoids closing twice on the success path, where the connection was
         // already closed a few lines above.
         if (blnConnectionOpenHere && connectionDB.State == ConnectionState.Open)
            {
                connectionDB.Close();
            }
            // The command is disposed on every path, success or failure; the connection itself is
            // never disposed here, since it belongs to the caller.
            commandDB.Dispose();
            commandDB = null;
        }
     }

    #endregion

    #region LoadDataToObjectListByField 将指定字段查询返回值保存在类List<T>中
    /// <summary>
    /// 将指定字段查询返回值保存在类List<T>中
    /// </summary>
    /// <param name="connectionDB">数据连接对象</param>
    /// <param name="filedName">和where相关的字段名</param>
    /// <param name="fieldValue">字段对应值</param>
    /// <returns>返回List<T></returns>
    public static ISODataDAL LoadDataToObjectListByField(IDbConnection connectionDB, 
                            string filedName, string fieldValue)
    {
          // A new, empty list that receives one ISOData per returned row; a query matching nothing
          // returns this list with zero items rather than null.
          ISODataDAL lst = new ISODataDAL();

          IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
          // The adapter runs the SELECT and copies the result set into the DataSet, from which the
          // rows are then mapped into objects.
          IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
          IDbDataParameter paramDB = null;
          DataSet dstDB = new DataSet();
          bool blnConnectionOpenHere = false;
          // For filedName "postalAddressLine02" this yields "SELECT * FROM ISOData WHERE
          // postalAddressLine02 = @postalAddressLine02 ". SELECT * means the mapping below depends
          // on the table having exactly the column names it reads.
          string strSQL = string.Format ("SELECT * FROM {0} WHERE {1} = @{2} ", "ISOData", filedName, filedName);

          if(connectionDB==null ){
                throw new ArgumentException();
           }
          CheckFieldName(filedName);

           try
           {
                // No transaction is assigned to this command, unlike the delete, insert and update
                // methods.
                commandDB.Connection = connectionDB;
                commandDB.CommandText = strSQL;
                paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                paramDB.ParameterName = filedName;
                paramDB.Value = fieldValue;
                commandDB.Parameters.Add(paramDB);

                // The adapter uses the prepared command as its select command, so the parameter
                // added above travels with it into Fill.
                dataAdapterDB.SelectCommand = commandDB;
                // Same ownership rule as elsewhere: opening here is recorded so that only this
                // call's own opening is undone.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    blnConnectionOpenHere = true;
                }
                else
                {
                    blnConnectionOpenHere = false;
                }
                // Fill reads the whole result into memory before any mapping happens, so the
                // connection can be closed right after it and before the loop over rows runs.
                dataAdapterDB.Fill(dstDB);
                if (blnConnectionOpenHere)
                {
                    connectionDB.Close();
                }
                // A single SELECT fills one table, so Tables[0] holds every matching row. If a
                // column named in the mapping below is missing from the table, the row indexer
                // throws and the exception leaves the method through the rethrow below.
                foreach (DataRow rowDB in dstDB.Tables[0].Rows)
                {
                    ISOData obj = new ISOData();
                    // Each column is copied only when it is not DBNull; a null column leaves the
                    // ISOData property at whatever value a new ISOData gives it. Values are
                    // converted with the current thread culture, so a non-string column such as a
                    // decimal 1.5 would become "1,5" under a culture that uses a comma separator.
                    if (!rowDB.IsNull("ObjectID"))
                        obj.ObjectID = Convert.ToString(rowDB["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("PostalAddressLine01"))
                        obj.PostalAddressLine01 = Convert.ToString(rowDB["PostalAddressLine01"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("postalAddressLine02"))
                        obj.postalAddressLine02 = Convert.ToString(rowDB["postalAddressLine02"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("postalAddressLine04"))
                        obj.postalAddressLine04 = Convert.ToString(rowDB["postalAddressLine04"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("postalAddressLine03"))
                        obj.postalAddressLine03 = Convert.ToString(rowDB["postalAddressLine03"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("postalAddressLine05"))
                        obj.postalAddressLine05 = Convert.ToString(rowDB["postalAddressLine05"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("postalAddressLine06"))
                        obj.postalAddressLine06 = Convert.ToString(rowDB["postalAddressLine06"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("postalAddressLine07"))
                        obj.postalAddressLine07 = Convert.ToString(rowDB["postalAddressLine07"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("postalAddressLine08"))
                        obj.postalAddressLine08 = Convert.ToString(rowDB["postalAddressLine08"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("BillingAddressLine01"))
                        obj.BillingAddressLine01 = Convert.ToString(rowDB["BillingAddressLine01"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("BillingAddressLine02"))
                        obj.BillingAddressLine02 = Convert.ToString(rowDB["BillingAddressLine02"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("BillingAddressLine04"))
                        obj.BillingAddressLine04 = Convert.ToString(rowDB["BillingAddressLine04"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("BillingAddressLine03"))
                        obj.BillingAddressLine03 = Convert.ToString(rowDB["BillingAddressLine03"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("BillingAddressLine05"))
                        obj.BillingAddressLine05 = Convert.ToString(rowDB["BillingAddressLine05"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("BillingAddressLine06"))
                        obj.BillingAddressLine06 = Convert.ToString(rowDB["BillingAddressLine06"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("BillingAddressLine07"))
                        obj.BillingAddressLine07 = Convert.ToString(rowDB["BillingAddressLine07"], System.Threading.Thread.CurrentThread.CurrentCulture);
                    if (!rowDB.IsNull("BillingAddressLine08"))
                        obj.BillingAddressLine08 = Convert.ToString(rowDB["BillingAddressLine08"], System.Threading.Thread.CurrentThread.CurrentCulture);

                   // Called only after every column has been assigned, so it runs on the fully
                   // loaded object and just before the object joins the returned list.
                   obj.AcceptChanges();
                    lst.Add(obj);
                }
           }
          catch(Exception)
           {
                throw;
           }
           finally
           {
                // Closes a connection this method opened if an exception left it open, for example
                // when Fill or the mapping loop threw.
                if (blnConnectionOpenHere && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                // The DataSet is only an intermediate here: the objects in the list have already
                // copied its values, so disposing it does not affect the result.
                dstDB.Dispose();
                dstDB = null;
                dataAdapterDB = null;
                commandDB.Dispose();
                commandDB = null;
            }
         // The list is returned after the finally block has run, so by then the command is
         // disposed and a connection opened here is closed.
         return lst;
    }

    #endregion

    #region LoadDataToDataSetByField 将指定字段查询返回值保存在类DateSet中
   /// <summary>
    /// 将指定字段查询返回值保存在类DateSet中
    /// </summary>
    /// <param name="connectionDB">数据连接对象</param>
    /// <param name="filedName">和where相关的字段名</param>
    /// <param name="fieldValue">字段对应值</param>
    /// <returns>返回DataSet</returns>
    public static DataSet LoadDataToDataSetByField(IDbConnection connectionDB, string filedName, string fieldValue)
    {
          // Same query path as LoadDataToObjectListByField, but the rows are returned as the
          // filled DataSet instead of being mapped into ISOData objects.
          IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
          IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
          IDbDataParameter paramDB = null;
          DataSet dstDB = new DataSet();
          bool blnConnectionOpenHere = false;
          // Identical SQL to the list-returning version; the column name is validated before
          // execution, and the value is bound as a parameter.
          string strSQL = string.Format ("SELECT * FROM {0} WHERE {1} = @{2} ", "ISOData", filedName, filedName);

          if(connectionDB==null ){
                throw new ArgumentException();
           }
          // A null or empty filedName passes this check, since the helper only inspects non-empty
          // names.
          CheckFieldName(filedName);
           try
           {
                commandDB.Connection = connectionDB;
                commandDB.CommandText = strSQL;
                paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                paramDB.ParameterName = filedName;
                paramDB.Value = fieldValue;
                commandDB.Parameters.Add(paramDB);

                dataAdapterDB.SelectCommand = commandDB;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    blnConnectionOpenHere = true;
                }
                else
                {
                    blnConnectionOpenHere = false;
                }
                // When the connection was already open, Fill leaves it open, which matches the
                // ownership rule this method keeps.
                dataAdapterDB.Fill(dstDB);
                if (blnConnectionOpenHere)
                {
                    connectionDB.Close();
                }
          }
          catch(Exception)
           {
                throw;
           }
           finally
           {
                // Only a connection opened by this call is closed; a caller-opened connection is
                // left in the state it came in.
                if (blnConnectionOpenHere && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                // Unlike the list loaders, the DataSet is neither disposed nor cleared here,
                // because it is the return value; the caller owns it from here on.
                dataAdapterDB = null;
                commandDB.Dispose();
                commandDB = null;
            }
         // The result holds one table with all columns of every matching row, in the shape the
         // database returned; an empty result still yields a DataSet with that table and no rows.
         return dstDB;
    }

    #endregion

    #region LoadDataToObjectListAll 将全部查询返回值保存在类List<T>中
    /// <summary>
    /// 将全部查询返回值保存在类List<T>中
    /// </summary>
    /// <param name="connectionDB">数据连接对象</param>
    /// <returns>返回List<T></returns>
    public static ISODataDAL LoadDataToObjectListAll(IDbConnection connectionDB)
    {
          // Loads every row of the table, with no filter, into a new list; there is no paging, so
          // the whole table is held in memory at once.
          ISODataDAL lst = new ISODataDAL();

          IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
          IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
          DataSet dstDB = new DataSet();
          bool blnConnectionOpenHere = false;
          // The SQL is a fixed string with no caller input, which is why this method, unlike the
          // field-based loaders, does not call CheckFieldName.
          string strSQL = string.Format("SELECT * FROM {0} ", "ISOData");
           // Only the connection is checked; the command and adapter are already created by this
           // point.
           if(connectionDB==null ){
                throw new ArgumentException();
           }
        try
        {
            commandDB.Connection = connectionDB;
            commandDB.CommandText = strSQL;
            dataAdapterDB.SelectCommand = commandDB;
            if (connectionDB.State != ConnectionState.Open)
            {
                connectionDB.Open();
                blnConnectionOpenHere = true;
            }
            else
            {
                blnConnectionOpenHere = false;
            }
            // The whole table is copied into the DataSet before mapping begins, so row count
            // directly drives memory use here.
            dataAdapterDB.Fill(dstDB);
            if (blnConnectionOpenHere)
            {
                connectionDB.Close();
            }
            // The mapping below is the same column-by-column copy used by
            // LoadDataToObjectListByField; a change to the columns of ISOData needs to be made in
            // both loops and in the insert and update statements.
            foreach (DataRow rowDB in dstDB.Tables[0].Rows)
            {
                ISOData obj = new ISOData();
                // DBNull columns are skipped, leaving the new object's default value for that
                // property; all other values go through Convert.ToString with the current thread
                // culture.
                if (!rowDB.IsNull("ObjectID"))
                    obj.ObjectID = Convert.ToString(rowDB["ObjectID"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("PostalAddressLine01"))
                    obj.PostalAddressLine01 = Convert.ToString(rowDB["PostalAddressLine01"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("postalAddressLine02"))
                    obj.postalAddressLine02 = Convert.ToString(rowDB["postalAddressLine02"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("postalAddressLine04"))
                    obj.postalAddressLine04 = Convert.ToString(rowDB["postalAddressLine04"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("postalAddressLine03"))
                    obj.postalAddressLine03 = Convert.ToString(rowDB["postalAddressLine03"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("postalAddressLine05"))
                    obj.postalAddressLine05 = Convert.ToString(rowDB["postalAddressLine05"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("postalAddressLine06"))
                    obj.postalAddressLine06 = Convert.ToString(rowDB["postalAddressLine06"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("postalAddressLine07"))
                    obj.postalAddressLine07 = Convert.ToString(rowDB["postalAddressLine07"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("postalAddressLine08"))
                    obj.postalAddressLine08 = Convert.ToString(rowDB["postalAddressLine08"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("BillingAddressLine01"))
                    obj.BillingAddressLine01 = Convert.ToString(rowDB["BillingAddressLine01"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("BillingAddressLine02"))
                    obj.BillingAddressLine02 = Convert.ToString(rowDB["BillingAddressLine02"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("BillingAddressLine04"))
                    obj.BillingAddressLine04 = Convert.ToString(rowDB["BillingAddressLine04"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("BillingAddressLine03"))
                    obj.BillingAddressLine03 = Convert.ToString(rowDB["BillingAddressLine03"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("BillingAddressLine05"))
                    obj.BillingAddressLine05 = Convert.ToString(rowDB["BillingAddressLine05"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("BillingAddressLine06"))
                    obj.BillingAddressLine06 = Convert.ToString(rowDB["BillingAddressLine06"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("BillingAddressLine07"))
                    obj.BillingAddressLine07 = Convert.ToString(rowDB["BillingAddressLine07"], System.Threading.Thread.CurrentThread.CurrentCulture);
                if (!rowDB.IsNull("BillingAddressLine08"))
                    obj.BillingAddressLine08 = Convert.ToString(rowDB["BillingAddressLine08"], System.Threading.Thread.CurrentThread.CurrentCulture);

                // Runs once per object after all its columns are set, and before the object is
                // added to the list.
                obj.AcceptChanges();
                lst.Add(obj);
             }
          }
       catch(Exception)
        {
            throw;
        }
        finally
        {
            // The usual guarded close for failures that happen after Open but before the normal
            // close above.
            if (blnConnectionOpenHere && connectionDB.State == ConnectionState.Open)
            {
                connectionDB.Close();
            }
            // The intermediate DataSet is disposed because the returned list keeps copies of its
            // values rather than references to its rows.
            dstDB.Dispose();
            dstDB = null;
            dataAdapterDB = null;
            commandDB.Dispose();
            commandDB = null;
        }
         return lst;
    }
    #endregion

    #region LoadDataToDataSetAll 将全部查询返回值保存在类DataSet中
    /// <summary>
    /// 将全部查询返回值保存在类DataSet中
    /// </summary>
    /// <param name="connectionDB">数据连接对象</param>
    /// <returns>返回DataSet</returns>

    public static DataSet LoadDataToDataSetAll(IDbConnection connectionDB)
    {
          // Unfiltered counterpart of LoadDataToDataSetByField: the whole table comes back as a
          // DataSet the caller owns.
          IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
          IDbDataAdapter dataAdapterDB = DALDBEngineClassFactory.getIDbDataAdapter();
          DataSet dstDB = new DataSet();
          bool blnConnectionOpenHere = false;
          // A fixed query with no caller-supplied text, so there is no column name to validate.
          string strSQL = string.Format ("SELECT * FROM {0} ", "ISOData");

          if(connectionDB==null ){
                throw new ArgumentException();
           }

           try
           {
                commandDB.Connection = connectionDB;
                commandDB.CommandText = strSQL;
                dataAdapterDB.SelectCommand = commandDB;
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    blnConnectionOpenHere = true;
                }
                else
                {
                    blnConnectionOpenHere = false;
                }
                // The result table is filled from every row in ISOData, with all columns, in the
                // order the database returns them.
                dataAdapterDB.Fill(dstDB);
                if (blnConnectionOpenHere)
                {
                    connectionDB.Close();
                }
          }
          catch(Exception)
           {
                throw;
           }
           finally
           {
                // Closes the connection only if this call opened it and it is still open, so a
                // caller's open connection is never closed here.
                if (blnConnectionOpenHere && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                dataAdapterDB = null;
                commandDB.Dispose();
                commandDB = null;
            }
         // The DataSet is returned undisposed; disposing or discarding it is the caller's
         // responsibility.
         return dstDB;
    }

    #endregion

    #region InsertToDataStore 将数据插入数据源
    /// <summary>
    /// 将数据插入数据源
    /// </summary>
    /// <param name="connectionDB">数据连接对象</param>
    /// <param name="transactionDB">事务处理对象</param>
    /// <param name="dataList">执行插入操作的数据对象列表</param>

    public static void InsertToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, ISODataDAL dataList)
    {
          // One command object is reused for every object in dataList, with its parameters rebuilt
          // per object.
          IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
          IDbDataParameter paramDB = null;
          bool blnConnectionOpenHere = false;
          string strSQL = string.Empty;

           // Only the connection is validated; dataList is not checked, so a null list throws when
           // it is enumerated inside the try block, after which the finally block still closes a
           // connection opened here.
           if(connectionDB==null ){
                throw new ArgumentException();
           }
           try
           {
                // The column list and the VALUES list pair up by position, with each placeholder
                // named after its column; columns 04 and 03 appear in that order in both lists,
                // and the parameters below are bound by name, so that order does not shift any
                // value.
                strSQL = "INSERT INTO ISOData ( ObjectID , PostalAddressLine01 , postalAddressLine02 , postalAddressLine04 , postalAddressLine03 , postalAddressLine05 , postalAddressLine06 , postalAddressLine07 , postalAddressLine08 , BillingAddressLine01 , BillingAddressLine02 , BillingAddressLine04 , BillingAddressLine03 , BillingAddressLine05 , BillingAddressLine06 , BillingAddressLine07 , BillingAddressLine08 ) VALUES( @ObjectID , @PostalAddressLine01 , @postalAddressLine02 , @postalAddressLine04 , @postalAddressLine03 , @postalAddressLine05 , @postalAddressLine06 , @postalAddressLine07 , @postalAddressLine08 , @BillingAddressLine01 , @BillingAddressLine02 , @BillingAddressLine04 , @BillingAddressLine03 , @BillingAddressLine05 , @BillingAddressLine06 , @BillingAddressLine07 , @BillingAddressLine08 ) ";
                // Every insert in the loop shares this transaction; without one, each statement
                // stands on its own, so a failure partway through leaves the earlier rows
                // inserted.
                commandDB.Transaction = transactionDB;
                commandDB.CommandText = strSQL;
                commandDB.Connection = connectionDB;

                // The connection is opened at most once for the whole batch, not once per object.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    blnConnectionOpenHere = true;
                }
                else
                {
                    blnConnectionOpenHere = false;
                }
                
                // The list is enumerated directly, so adding or removing items from it while this
                // loop runs would break the enumeration.
                System.Collections.Generic.IEnumerator<ISOData> objs = dataList.GetEnumerator();
                while (objs.MoveNext())
                {
                    ISOData obj = objs.Current;
                    // Clearing is needed because the same command is reused: without it, each pass
                    // would add a second set of parameters with the same names as the first.
                    commandDB.Parameters.Clear();
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    // Every value is sent as a string type, matching the string properties of
                    // ISOData that feed it.
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@ObjectID";
                    // The property value is assigned as is; a null property is passed to the
                    // provider unchanged.
                    paramDB.Value = obj.ObjectID;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@PostalAddressLine01";
                    paramDB.Value = obj.PostalAddressLine01;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine02";
                    paramDB.Value = obj.postalAddressLine02;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine04";
                    paramDB.Value = obj.postalAddressLine04;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine03";
                    paramDB.Value = obj.postalAddressLine03;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine05";
                    paramDB.Value = obj.postalAddressLine05;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine06";
                    paramDB.Value = obj.postalAddressLine06;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine07";
                    paramDB.Value = obj.postalAddressLine07;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine08";
                    paramDB.Value = obj.postalAddressLine08;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine01";
                    paramDB.Value = obj.BillingAddressLine01;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine02";
                    paramDB.Value = obj.BillingAddressLine02;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine04";
                    paramDB.Value = obj.BillingAddressLine04;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine03";
                    paramDB.Value = obj.BillingAddressLine03;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine05";
                    paramDB.Value = obj.BillingAddressLine05;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine06";
                    paramDB.Value = obj.BillingAddressLine06;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine07";
                    paramDB.Value = obj.BillingAddressLine07;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine08";
                    paramDB.Value = obj.BillingAddressLine08;
                    commandDB.Parameters.Add(paramDB);
                    // One INSERT runs per object, in list order; an empty list runs no statement
                    // at all, though the connection is still opened and closed if it arrived
                    // closed.
                    commandDB.ExecuteNonQuery();
                 }
                // Normal-path close of a connection opened by this call, after every object has
                // been written.
                if (blnConnectionOpenHere)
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
                // Covers a failure partway through the batch: the connection this method opened is
                // closed, while the rows already sent stay subject to the caller's transaction, if
                // any.
                if (blnConnectionOpenHere && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                commandDB.Dispose();
                commandDB = null;
            }
     }
    #endregion


    #region UpdateToDataStore 将数据更新到数据源
    /// <summary>
    /// 将数据更新到数据源
    /// </summary>
    /// <param name="connectionDB">数据连接对象</param>
    /// <param name="dataList">执行插入操作的数据对象列表</param>
    /// <param name="primaryKeyName">主键名字,根据不同数据库情况可能为"ID"或"SysID"或其他别名
    ///如果dataList元素集合中包含主键的有效值,有效主键就可以为空白

       public static void UpdateToDataStore(IDbConnection connectionDB, IDbTransaction transactionDB, ISODataDAL dataList,string primaryKeyName)
          {
              // Like the insert, one command is reused across all objects, with a WHERE clause
              // built from the caller-named key column.
              IDbCommand commandDB = DALDBEngineClassFactory.getIDbCommand();
              IDbDataParameter paramDB = null;
              bool blnConnectionOpenHere = false;
              string strSQL = string.Empty;

              if (connectionDB == null)
              {
                  throw new ArgumentException();
              }
              // The key column name goes straight into the SQL text, so it is checked for word
              // characters first; a null or empty name is not rejected by this check.
              CheckFieldName(primaryKeyName);
           try
           {
                // With primaryKeyName "ObjectID" the statement ends "  WHERE
                // ObjectID=@PrimaryKeyObjectID". Every listed column, including ObjectID itself,
                // is set from the object, so the row is matched by the object's own current value
                // for the key column.
                strSQL = "UPDATE ISOData SET ObjectID = @ObjectID " +
                            ",PostalAddressLine01 = @PostalAddressLine01 " +
                            ",postalAddressLine02 = @postalAddressLine02 " +
                            ",postalAddressLine04 = @postalAddressLine04 " +
                            ",postalAddressLine03 = @postalAddressLine03 " +
                            ",postalAddressLine05 = @postalAddressLine05 " +
                            ",postalAddressLine06 = @postalAddressLine06 " +
                            ",postalAddressLine07 = @postalAddressLine07 " +
                            ",postalAddressLine08 = @postalAddressLine08 " +
                            ",BillingAddressLine01 = @BillingAddressLine01 " +
                            ",BillingAddressLine02 = @BillingAddressLine02 " +
                            ",BillingAddressLine04 = @BillingAddressLine04 " +
                            ",BillingAddressLine03 = @BillingAddressLine03 " +
                            ",BillingAddressLine05 = @BillingAddressLine05 " +
                            ",BillingAddressLine06 = @BillingAddressLine06 " +
                            ",BillingAddressLine07 = @BillingAddressLine07 " +
                            ",BillingAddressLine08 = @BillingAddressLine08 " +
                           "  WHERE " + primaryKeyName + "=@PrimaryKey" + primaryKeyName;
                // All updates in the batch share this transaction, so the caller can commit or
                // roll back the whole list as one unit.
                commandDB.Transaction = transactionDB;
                commandDB.CommandText = strSQL;
                commandDB.Connection = connectionDB;

                // Opened once for the whole batch, following the same ownership rule as the other
                // methods.
                if (connectionDB.State != ConnectionState.Open)
                {
                    connectionDB.Open();
                    blnConnectionOpenHere = true;
                }
                else
                {
                    blnConnectionOpenHere = false;
                }
                // Objects are updated one at a time in list order; an empty list executes nothing.
                System.Collections.Generic.IEnumerator<ISOData> objs = dataList.GetEnumerator();
                while (objs.MoveNext())
                {
                     ISOData obj = objs.Current;                   
                    //执行更新操作
                    commandDB.Parameters.Clear();
                    // These parameters are the same names and types as in the insert; they are
                    // rebuilt for each object after the Clear above.
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@ObjectID";
                    paramDB.Value = obj.ObjectID;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@PostalAddressLine01";
                    paramDB.Value = obj.PostalAddressLine01;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine02";
                    paramDB.Value = obj.postalAddressLine02;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine04";
                    paramDB.Value = obj.postalAddressLine04;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine03";
                    paramDB.Value = obj.postalAddressLine03;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine05";
                    paramDB.Value = obj.postalAddressLine05;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine06";
                    paramDB.Value = obj.postalAddressLine06;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine07";
                    paramDB.Value = obj.postalAddressLine07;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@postalAddressLine08";
                    paramDB.Value = obj.postalAddressLine08;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine01";
                    paramDB.Value = obj.BillingAddressLine01;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine02";
                    paramDB.Value = obj.BillingAddressLine02;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine04";
                    paramDB.Value = obj.BillingAddressLine04;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine03";
                    paramDB.Value = obj.BillingAddressLine03;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine05";
                    paramDB.Value = obj.BillingAddressLine05;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine06";
                    paramDB.Value = obj.BillingAddressLine06;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine07";
                    paramDB.Value = obj.BillingAddressLine07;
                    commandDB.Parameters.Add(paramDB);
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    paramDB.DbType = System.Data.DbType.String;
                    paramDB.ParameterName = "@BillingAddressLine08";
                    paramDB.Value = obj.BillingAddressLine08;
                    commandDB.Parameters.Add(paramDB);
                    // 为主键添加参数
                    paramDB = DALDBEngineClassFactory.getIDbDataParameter();
                    // The key parameter copies its type from the already-added parameter named "@"
                    // plus the key name, so primaryKeyName must be spelled exactly like one of the
                    // seventeen parameter names above; for "ObjectID" it finds "@ObjectID".
                    paramDB.DbType = ((System.Data.IDbDataParameter)commandDB.Parameters["@" + primaryKeyName]).DbType;
                    // This name, "PrimaryKey" followed by the column name, pairs with the
                    // placeholder in the WHERE clause, keeping it distinct from the SET parameter
                    // of the same column.
                    paramDB.ParameterName = "PrimaryKey" + primaryKeyName;
                    // The key value is taken from the object's own property through that same
                    // parameter, so for "ObjectID" the WHERE clause matches rows whose ObjectID
                    // equals obj.ObjectID.
                    paramDB.Value = ((System.Data.IDbDataParameter)commandDB.Parameters["@" + primaryKeyName]).Value;
                    commandDB.Parameters.Add(paramDB);
                    // The affected-row count is ignored: an object whose key matches no row
                    // updates nothing without an error, and a key matching several rows updates
                    // them all.
                    commandDB.ExecuteNonQuery();
                }
                if (blnConnectionOpenHere)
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
                // Closes the connection on a failure only if this call opened it; updates already
                // executed stay under the caller's transaction, if one was passed.
                if (blnConnectionOpenHere && connectionDB.State == ConnectionState.Open)
                {
                    connectionDB.Close();
                }
                commandDB.Dispose();
                commandDB = null;
            }
     }
    #endregion

    #endregion

    #region ObjectToByteArray 将类对象转换为二进制流数组
    /// <summary>
    /// Serializes any object to a byte array with BinaryFormatter, returning null when the object
    /// cannot be serialized; it does not touch the database or the list.
    /// </summary>
    public static byte[] ObjectToByteArray(Object obj)
    {
        using (System.IO.MemoryStream MS = new System.IO.MemoryStream())
        {
            // BinaryFormatter writes the complete object graph reachable from obj, so every
            // referenced type must be marked serializable for the call to succeed.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
                                      new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            try
            {
                // The whole graph is written to the in-memory stream first; only after that does
                // ToArray copy the bytes out.
                formatter.Serialize(MS, obj);
                // ToArray returns a copy of the stream's contents, so the result stays valid after
                // the stream is disposed.
                return MS.ToArray();
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Only a SerializationException, such as a non-serializable type in the graph,
                // becomes a null result; any other exception leaves the method unchanged.
                return null;
            }
            finally
            {
                // Runs on both the return and the null path; the using block disposes the stream
                // again afterwards, and that second call has no further effect.
                MS.Close();
            }
        }
    }

    #endregion

}
}
