/*
 * Creates a throwaway SQLite database from a schema script and stores five records in one
 * transaction: a customer type, a customer, a site, a call and a job, each pointing to the one
 * before it. It then loads each back through its DAL by that linking field, prints it and deletes
 * the database folder.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using CallCentreManager;

// Stores a customer type, a customer with its site, a call for that site and a job for that call
// through the DAL classes, loads each back by a field and prints it.
string folder = Path.Combine(Path.GetTempPath(), "CallCentreManagerExample-" + Guid.NewGuid().ToString("N"));
// The GUID in the folder name gives each run its own empty database, so the inserts never clash
// with keys left by an earlier run.
Directory.CreateDirectory(folder);
string databaseFile = Path.Combine(folder, "callcentre.db");
Console.WriteLine("Database: " + databaseFile);

using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + databaseFile))
{
	connection.Open();
	// The schema script is read from the executable's folder, so it has to be copied to the build
	// output; its whole text is run as one command.
	using (SQLiteCommand createTables = new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), connection))
		createTables.ExecuteNonQuery();

	// If any insert throws, Commit is never reached and disposing the transaction rolls all five
	// back.
	using (IDbTransaction transaction = connection.BeginTransaction())
	{
		CustomerTypeDAL.InsertToDataStore(connection, transaction, new CustomerTypeDAL
		{
			new CustomerType { ObjectID = 1, ObjectName = "Landlord", Active = true, DisplayOrder = 1 }
		});
		CustomerDAL.InsertToDataStore(connection, transaction, new CustomerDAL
		{
			new Customer { ObjectID = "CUST-001", ObjectName = "Northside Lettings", Active = true, CustomerType = 1, ContactPerson = "Ann Hale" }
		});
		SiteLocationDAL.InsertToDataStore(connection, transaction, new SiteLocationDAL
		{
			new SiteLocation { ObjectID = "SITE-001", ObjectName = "Flat 2", Active = true, Customer = "CUST-001", PostalAddressForDisplay = "2 Mill Lane, Leeds" }
		});
		CallsDAL.InsertToDataStore(connection, transaction, new CallsDAL
		{
			new Calls { ObjectID = "CALL-001", CallReferenceNumber = "C1001", SiteLocation = "SITE-001", CallLoggedOn = new DateTime(2026, 12, 14, 9, 30, 0), FaultReported = "Boiler pilot light goes out" }
		});
		JobsDAL.InsertToDataStore(connection, transaction, new JobsDAL
		{
			new Jobs { ObjectID = "JOB-001", JobReferenceNumber = "J2001", Call = "CALL-001", Engineer = "ENG-007", PredictedStartTime = new DateTime(2026, 12, 15, 10, 0, 0), WorkRequired = "Annual gas safety check (CP12)" }
		});
		transaction.Commit();
	}
	// The loads below get a closed connection; the tests check that a DAL call opens such a
	// connection and closes it again.
	connection.Close();

	foreach (CustomerType customerType in CustomerTypeDAL.LoadDataToObjectListByField(connection, "ObjectID", "1"))
		Console.WriteLine("CustomerType {0}: {1}", customerType.ObjectID, customerType.ObjectName);
	foreach (Customer customer in CustomerDAL.LoadDataToObjectListByField(connection, "CustomerType", "1"))
		Console.WriteLine("Customer {0}: {1}, contact {2}", customer.ObjectID, customer.ObjectName, customer.ContactPerson);
	foreach (SiteLocation site in SiteLocationDAL.LoadDataToObjectListByField(connection, "Customer", "CUST-001"))
		Console.WriteLine("SiteLocation {0}: {1}, {2}", site.ObjectID, site.ObjectName, site.PostalAddressForDisplay);
	foreach (Calls call in CallsDAL.LoadDataToObjectListByField(connection, "SiteLocation", "SITE-001"))
		Console.WriteLine("Call {0} ({1}) logged {2:yyyy-MM-dd HH:mm}: {3}", call.ObjectID, call.CallReferenceNumber, call.CallLoggedOn, call.FaultReported);
	foreach (Jobs job in JobsDAL.LoadDataToObjectListByField(connection, "Call", "CALL-001"))
		Console.WriteLine("Job {0} ({1}) for {2}, engineer {3}, starts {4:yyyy-MM-dd HH:mm}: {5}", job.ObjectID, job.JobReferenceNumber, job.Call, job.Engineer, job.PredictedStartTime, job.WorkRequired);
}

// Pooled connections can keep the database file open, which would make the folder delete fail.
SQLiteConnection.ClearAllPools();
Directory.Delete(folder, true);
