/*
 * Checks, across every DAL in DalTypes, the rules their static calls share: a null connection
 * throws ArgumentException, and a bad field name throws before any SQL runs. The connection is
 * left as the caller gave it, a caller's transaction governs the writes, and ObjectToByteArray
 * gives bytes or null. Calls are built as name-and-argument arrays and run through the reflection
 * helper Call.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using Xunit;
using static CallCentreManager.Tests.TableJobTests;

namespace CallCentreManager.Tests
{
	/// <summary>
	/// The rules every DAL's calls rest on, checked on every DAL, and ObjectToByteArray.
	/// </summary>
	public class RuleTests
	{
		/// <summary>
		/// Each DAL's calls that take a connection, with arguments that are fine but for it.
		/// </summary>
		private static object[][] CallsOf(Type dalType, IDbConnection connection, string field)
		{
			// The first element is the method name and the rest its arguments; a null transaction
			// runs the write without one, and "x" is a value no seeded record holds.
			return new[]
			{
				new object[] { "LoadDataToObjectListAll", connection },
				new object[] { "LoadDataToDataSetAll", connection },
				new object[] { "LoadDataToObjectListByField", connection, field, "x" },
				new object[] { "LoadDataToDataSetByField", connection, field, "x" },
				new object[] { "InsertToDataStore", connection, null, List(dalType) },
				new object[] { "UpdateToDataStore", connection, null, List(dalType), field },
				new object[] { "DeleteDataByFiled", connection, null, field, "x" },
			};
		}

		private static object CallWith(Type dalType, object[] call)
		{
			return Call(dalType, (string)call[0], call.Skip(1).ToArray());
		}

		private static void AssertThrowsArgumentException(Type dalType, object[] call)
		{
			Exception thrown = Record.Exception(() => CallWith(dalType, call));
			// The is test also accepts subclasses such as ArgumentNullException, and the message
			// names the DAL, the method and what was thrown, or nothing.
			Assert.True(thrown is ArgumentException, dalType.Name + "." + call[0] + " threw " + (thrown == null ? "nothing" : thrown.GetType().Name));
		}

		[Fact]
		public void ANullConnectionThrowsArgumentException()
		{
			foreach (Type dalType in DalTypes)
				foreach (object[] call in CallsOf(dalType, null, KeyOf(dalType)))
					AssertThrowsArgumentException(dalType, call);
		}

		[Fact]
		public void AFieldNameThatIsNotAPlainIdentifierThrowsBeforeAnySqlRuns()
		{
			using (TestDatabase db = new TestDatabase())
				foreach (Type dalType in DalTypes)
				{
					// For a DAL keyed on ObjectID this gives "ObjectID = ObjectID OR 1", which
					// pasted into a WHERE clause would match every row.
					string notAnIdentifier = KeyOf(dalType) + " = " + KeyOf(dalType) + " OR 1";
					// One record is stored first, so a delete or update that ran despite the bad
					// name would show up in the final AssertOnlyRecord check.
					Call(dalType, "InsertToDataStore", db.Connection, null, List(dalType, MakeRecord(dalType, 1)));
					foreach (object[] call in CallsOf(dalType, db.Connection, notAnIdentifier).Where(c => c.Contains(notAnIdentifier)))
						AssertThrowsArgumentException(dalType, call);
					AssertOnlyRecord(db.Connection, dalType, MakeRecord(dalType, 1));
				}
		}

		[Fact]
		public void WhereTheDalKeepsAColumnListAnIdentifierThatIsNoColumnThrows()
		{
			Type[] withColumnList = { typeof(CallsDAL), typeof(CallsPartsRequiredDAL), typeof(CP12DocumentArchiveDAL), typeof(CP12EventLogDAL),
				typeof(CP12MasterDAL), typeof(CP12ServiceLetterTemplatesDAL), typeof(EquipmentDAL), typeof(JobStatusDAL), typeof(SparePartPriceListDAL) };
			using (TestDatabase db = new TestDatabase())
				foreach (Type dalType in withColumnList)
					foreach (object[] call in CallsOf(dalType, db.Connection, "NoSuchColumn").Where(c => c.Contains("NoSuchColumn")))
						AssertThrowsArgumentException(dalType, call);
		}

		[Fact]
		public void AConnectionTheCallOpenedIsClosedAgainAndOneTheCallerOpenedStaysOpen()
		{
			using (TestDatabase db = new TestDatabase())
				foreach (Type dalType in DalTypes)
					foreach (ConnectionState state in new[] { ConnectionState.Closed, ConnectionState.Open })
					{
						// Each DAL runs every call twice, first on a closed connection and then on
						// one the test opened; after each call the state must be the one it
						// started with.
						if (state == ConnectionState.Open)
							db.Connection.Open();
						foreach (object[] call in CallsOf(dalType, db.Connection, KeyOf(dalType)))
						{
							CallWith(dalType, call);
							Assert.True(state == db.Connection.State, dalType.Name + "." + call[0] + " left the connection " + db.Connection.State);
						}
						db.Connection.Close();
					}
		}

		[Fact]
		public void WorkInACallersTransactionThatIsRolledBackLeavesNothing()
		{
			using (TestDatabase db = new TestDatabase())
				foreach (Type dalType in DalTypes)
				{
					string key = KeyOf(dalType);
					// The changed record keeps kept's key, so the update and delete inside the
					// transaction both hit the stored record.
					object kept = MakeRecord(dalType, 1), changed = MakeChangedRecord(dalType, kept);
					Call(dalType, "InsertToDataStore", db.Connection, null, List(dalType, kept));

					db.Connection.Open();
					using (IDbTransaction transaction = db.Connection.BeginTransaction())
					{
						Call(dalType, "InsertToDataStore", db.Connection, transaction, List(dalType, MakeRecord(dalType, 2)));
						Call(dalType, "UpdateToDataStore", db.Connection, transaction, List(dalType, changed), key);
						Call(dalType, "DeleteDataByFiled", db.Connection, transaction, key, KeyText(kept, key));
						// Rolling back has to undo the insert of a second record, the update and
						// the delete, leaving only kept as first stored.
						transaction.Rollback();
					}
					db.Connection.Close();
					AssertOnlyRecord(db.Connection, dalType, kept);
				}
		}

		[Fact]
		public void ObjectToByteArrayGivesBytesForASerializableObjectAndNullForARecord()
		{
			foreach (Type dalType in DalTypes)
			{
				// A DataSet has to come back as a non-empty byte array and a record as null, not
				// as an exception.
				Assert.NotEmpty((byte[])Call(dalType, "ObjectToByteArray", new DataSet()));
				Assert.Null(Call(dalType, "ObjectToByteArray", MakeRecord(dalType, 1)));
			}
		}

		private static void AssertOnlyRecord(IDbConnection connection, Type dalType, object expected)
		{
			IList all = (IList)Call(dalType, "LoadDataToObjectListAll", connection);
			Assert.True(all.Count == 1, dalType.Name + " holds " + all.Count + " records");
			AssertSameRecord(expected, all[0]);
		}
	}
}
