using System.Data;
using System.Data.SQLite;

namespace CallCentreManager
{
	/// <summary>
	/// Hands every DAL class its ADO.NET command, data adapter and parameter. SQLite
	/// (System.Data.SQLite) stands in here for the SQL Server database the DAL was written for.
	/// </summary>
	public static class DALDBEngineClassFactory
	{
		public static IDbCommand getIDbCommand()
		{
			return new SQLiteCommand();
		}

		public static IDbDataAdapter getIDbDataAdapter()
		{
			return new SQLiteDataAdapter();
		}

		public static IDbDataParameter getIDbDataParameter()
		{
			return new SQLiteParameter();
		}
	}
}
