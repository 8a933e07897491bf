using System;
using System.Data.SQLite;
using System.IO;

namespace CallCentreManager.Tests
{
	/// <summary>
	/// A fresh SQLite database file in a temp folder, with the tables of schema.sql.
	/// The connection is handed back closed, as a caller of the DAL may hand it in.
	/// </summary>
	public sealed class TestDatabase : IDisposable
	{
		private readonly string _folder = Path.Combine(Path.GetTempPath(), "ccm-tests-" + Guid.NewGuid().ToString("N"));

		public SQLiteConnection Connection { get; }

		public TestDatabase()
		{
			Directory.CreateDirectory(_folder);
			Connection = new SQLiteConnection("Data Source=" + Path.Combine(_folder, "test.db"));
			Connection.Open();
			using (SQLiteCommand command = new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), Connection))
				command.ExecuteNonQuery();
			Connection.Close();
		}

		public void Dispose()
		{
			Connection.Dispose();
			SQLiteConnection.ClearAllPools();
			Directory.Delete(_folder, true);
		}
	}
}
