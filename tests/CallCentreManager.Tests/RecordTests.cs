/*
 * Finds every type in the DAL assembly that has HasChanged and AcceptChanges. For each, it checks
 * that a new instance starts unchanged, that assigning each writable property flags it and that
 * AcceptChanges clears the flag.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace CallCentreManager.Tests
{
	public class RecordTests
	{
		[Fact]
		public void EverySetterMarksTheRecordChangedAndAcceptChangesClearsIt()
		{
			Type[] records = typeof(CallsDAL).Assembly.GetTypes()
				.Where(t => t.GetProperty("HasChanged") != null && t.GetMethod("AcceptChanges") != null)
				.ToArray();
			// These two checks make sure the search found records at all, so an empty result
			// cannot pass.
			Assert.Contains(typeof(CallType), records);
			Assert.Contains(typeof(InvoiceDetail), records);

			foreach (Type recordType in records)
			{
				object record = Activator.CreateInstance(recordType);
				Assert.False(HasChanged(record), recordType.Name);
				foreach (PropertyInfo property in recordType.GetProperties().Where(p => p.CanWrite))
				{
					// Writing back the property's own value shows the flag rises on any
					// assignment, not only on a different value.
					property.SetValue(record, property.GetValue(record));
					Assert.True(HasChanged(record), recordType.Name + "." + property.Name);
					recordType.GetMethod("AcceptChanges").Invoke(record, null);
					Assert.False(HasChanged(record), recordType.Name + "." + property.Name);
				}
			}
		}

		private static bool HasChanged(object record)
		{
			return (bool)record.GetType().GetProperty("HasChanged").GetValue(record);
		}
	}
}
