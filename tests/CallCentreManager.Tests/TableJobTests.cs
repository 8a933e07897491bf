/*
 * Drives each DAL through a full round trip on a fresh TestDatabase. It inserts two records that
 * differ in every property and loads them back as records and as DataSet rows. Then it updates one
 * by its key, deletes the other and checks what remains. All calls go through reflection, so one
 * theory covers every DAL in DalTypes, and the helpers here build records, lists and keys for
 * RuleTests too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Xunit;

namespace CallCentreManager.Tests
{
	/// <summary>
	/// Each table's DAL inserts, loads (as records and as a DataSet), updates and
	/// deletes its records, with every property read back as written.
	/// </summary>
	public class TableJobTests
	{
		/// <summary>
		/// RuleTests loops over this same array, so a DAL added here is also checked against every
		/// shared rule.
		/// </summary>
		internal static readonly Type[] DalTypes =
		{
			typeof(CallPriorityDAL),
			typeof(CallsDAL),
			typeof(CallsPartsRequiredDAL),
			typeof(CallStatusDAL),
			typeof(CP12CallMonitorQueueDAL),
			typeof(CP12DocumentArchiveDAL),
			typeof(CP12DocumentTypeDAL),
			typeof(CP12EventLogDAL),
			typeof(CP12EventTypeDAL),
			typeof(CP12MasterDAL),
			typeof(CP12ServiceLetterTemplatesDAL),
			typeof(CP12StatusDAL),
			typeof(CustomerDAL),
			typeof(CustomerTypeDAL),
			typeof(EngineerDAL),
			typeof(EngineerAvailabilityDAL),
			typeof(EngineerAvailabilityTypeDAL),
			typeof(EngineerSpecialityDAL),
			typeof(EngineerTypeDAL),
			typeof(EquipmentDAL),
			typeof(EquipmentTypeDAL),
			typeof(InvoiceMasterDAL),
			typeof(ISODataDAL),
			typeof(JobsDAL),
			typeof(JobStatusDAL),
			typeof(JobTimeBandDAL),
			typeof(PDA_CP12Certificate_Detail_AppDetailsAndInspectionDAL),
			typeof(PDA_CP12Certificate_Detail_FaultsAndRemedialDAL),
			typeof(PDA_CP12Certificate_MasterDAL),
			typeof(PDASessionDAL),
			typeof(PDAUserManagerDAL),
			typeof(SiteLocationDAL),
			typeof(SparePartPriceListDAL),
			typeof(SystemsSettingsDAL),
			typeof(TimeBandDAL),
		};

		/// <summary>
		/// Each DAL type is wrapped in a one-element array because MemberData supplies one argument
		/// array per theory case.
		/// </summary>
		public static IEnumerable<object[]> Dals => DalTypes.Select(dalType => new object[] { dalType });

		[Theory]
		[MemberData(nameof(Dals))]
		public void StoresLoadsUpdatesAndDeletesItsRecords(Type dalType)
		{
			string key = KeyOf(dalType);
			using (TestDatabase db = new TestDatabase())
			{
				IDbConnection connection = db.Connection;
				object first = MakeRecord(dalType, 1), second = MakeRecord(dalType, 2);
				Call(dalType, "InsertToDataStore", connection, null, List(dalType, first, second));

				IList all = (IList)Call(dalType, "LoadDataToObjectListAll", connection);
				Assert.Equal(2, all.Count);
				// Records are matched by key text, not position, since the load order is not
				// assumed.
				AssertSameRecord(first, all.Cast<object>().Single(r => KeyText(r, key) == KeyText(first, key)));
				AssertSameRecord(second, all.Cast<object>().Single(r => KeyText(r, key) == KeyText(second, key)));

				IList bySecond = (IList)Call(dalType, "LoadDataToObjectListByField", connection, key, KeyText(second, key));
				AssertSameRecord(second, Assert.Single(bySecond.Cast<object>()));

				Assert.Equal(2, ((DataSet)Call(dalType, "LoadDataToDataSetAll", connection)).Tables[0].Rows.Count);
				DataRow row = Assert.Single(((DataSet)Call(dalType, "LoadDataToDataSetByField", connection, key, KeyText(first, key))).Tables[0].Rows.Cast<DataRow>());
				// Both sides go through Convert.ToString, so a numeric key column compares with
				// the key text as strings.
				Assert.Equal(KeyText(first, key), Convert.ToString(row[key]));

				object changed = MakeChangedRecord(dalType, first);
				Call(dalType, "UpdateToDataStore", connection, null, List(dalType, changed), key);
				Call(dalType, "DeleteDataByFiled", connection, null, key, KeyText(second, key));

				all = (IList)Call(dalType, "LoadDataToObjectListAll", connection);
				AssertSameRecord(changed, Assert.Single(all.Cast<object>()));
				// The test never opened the connection, so every DAL call must have closed what it
				// opened.
				Assert.Equal(ConnectionState.Closed, connection.State);
			}
		}

		/// <summary>
		/// The column each test loads, updates and deletes by: a key of the table.
		/// </summary>
		internal static string KeyOf(Type dalType)
		{
			// For example, SystemsSettingsDAL is keyed on ObjectKEY, PDASessionDAL on SessionID
			// and every other DAL on ObjectID.
			return dalType == typeof(SystemsSettingsDAL) ? "ObjectKEY" : dalType == typeof(PDASessionDAL) ? "SessionID" : "ObjectID";
		}

		/// <summary>
		/// Calls a static DAL method, and throws what it threw.
		/// </summary>
		internal static object Call(Type dalType, string method, params object[] args)
		{
			try
			{
				return dalType.GetMethod(method).Invoke(null, args);
			}
			catch (TargetInvocationException e)
			{
				// Rethrowing the inner exception keeps its type and stack trace, so tests see an
				// ArgumentException rather than TargetInvocationException; the plain throw after
				// it is never reached but lets the method compile without a return.
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static IList List(Type dalType, params object[] records)
		{
			IList list = (IList)Activator.CreateInstance(dalType);
			foreach (object record in records)
				list.Add(record);
			return list;
		}

		/// <summary>
		/// A record of the DAL's type with a value in every writable property, each different for
		/// every seed and every property. A number in the key column is above the 16-bit range.
		/// </summary>
		internal static object MakeRecord(Type dalType, int seed)
		{
			// The record type is read from the generic argument of the DAL's base class, so each
			// DAL must derive directly from a generic base over its record type.
			Type recordType = dalType.BaseType.GetGenericArguments()[0];
			object record = Activator.CreateInstance(recordType);
			PropertyInfo[] properties = recordType.GetProperties().Where(p => p.CanWrite).ToArray();
			for (int i = 0; i < properties.Length; i++)
			{
				// Nullable properties get a value of their underlying type.
				Type type = Nullable.GetUnderlyingType(properties[i].PropertyType) ?? properties[i].PropertyType;
				object value;
				// Worked values for seed 1: a string property named ObjectName gives
				// "ObjectName-1", and bools are true for odd seeds. A decimal at index 3 gives
				// 103.25, and an integer key at index 0 would give 100 + 40000 = 40100, above the
				// 32767 of a 16-bit number.
				if (type == typeof(string)) value = properties[i].Name + "-" + seed;
				else if (type == typeof(bool)) value = seed % 2 == 1;
				else if (type == typeof(DateTime)) value = new DateTime(2020 + seed, 1 + i % 12, 1 + i % 28, 9 + seed, i % 60, 30);
				else if (type == typeof(decimal)) value = seed * 100 + i + 0.25m;
				else if (type == typeof(byte[])) value = new byte[] { (byte)seed, (byte)i, 0, 255 };
				else value = Convert.ChangeType(seed * 100 + i + (properties[i].Name == KeyOf(dalType) ? 40000 : 0), type);
				properties[i].SetValue(record, value);
			}
			return record;
		}

		/// <summary>
		/// A record with other values in every property but the key, which is the original's.
		/// </summary>
		internal static object MakeChangedRecord(Type dalType, object original)
		{
			// Seed 4 gives other values than seed 1 in every property before the key is copied
			// over; bools differ too, since 4 is even.
			object changed = MakeRecord(dalType, 4);
			PropertyInfo key = changed.GetType().GetProperty(KeyOf(dalType));
			key.SetValue(changed, key.GetValue(original));
			return changed;
		}

		internal static string KeyText(object record, string key)
		{
			return Convert.ToString(record.GetType().GetProperty(key).GetValue(record));
		}

		internal static void AssertSameRecord(object expected, object actual)
		{
			// A loaded record must have its change flag cleared, so the DAL has to call
			// AcceptChanges after filling it.
			Assert.False((bool)actual.GetType().GetProperty("HasChanged").GetValue(actual));
			foreach (PropertyInfo property in expected.GetType().GetProperties().Where(p => p.CanWrite))
			{
				object want = property.GetValue(expected), got = property.GetValue(actual);
				// Byte arrays are compared by content because Equals on arrays compares
				// references.
				Assert.True(Equals(want, got) || (want is byte[] bytes && got is byte[] gotBytes && bytes.SequenceEqual(gotBytes)),
					property.Name + ": expected " + want + ", got " + got);
			}
		}
	}
}
