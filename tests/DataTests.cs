/*
 * Checks the unpaid-entry queries on Global.Data against known entries. One group of checks covers
 * the summed totals for a client, project and task. The other covers rows appended to a
 * caller-supplied DataTable. Each test starts from a fresh database because xUnit builds a new
 * instance, and so runs the constructor, for every test.
 */
using System;
using System.Data;
using Xunit;

namespace mTimeLog.Tests
{
	/// <summary>
	/// The unpaid entries and totals that the main screen and Invoice read through Global.Data.
	/// </summary>
	public class DataTests
	{
		/// <summary>
		/// One fixed day, so the stored dates and the expected short-date strings match.
		/// </summary>
		private static readonly DateTime Day = new DateTime(2026, 12, 10);

		public DataTests()
		{
			// Resets the database before each test so IDs and totals start from a known state.
			App.FreshDatabase();
		}

		[Fact]
		public void UnpaidTotalsAddOnlyBillableRowsNotBilledOrBilledOfThatClientProjectAndTask()
		{
			// 10.004 + 5 counts toward the total; the status-3 row, the non-billable row and the
			// client-3 row below do not. The expected 15.0 at six-decimal precision shows the
			// 10.004 comes back rounded to cents.
			Global.Data.AddExpense(Day.ToShortDateString(), 10.004, 1, false, true, false, "", 1, false, 2, 1, 1, 1);
			Global.Data.AddExpense(Day.ToShortDateString(), 5, 1, false, true, false, "", 2, false, 2, 1, 1, 1);
			Global.Data.AddExpense(Day.ToShortDateString(), 100, 1, false, true, false, "", 3, false, 2, 1, 1, 1);
			Global.Data.AddExpense(Day.ToShortDateString(), 100, 1, false, false, false, "", 1, false, 2, 1, 1, 1);
			Global.Data.AddExpense(Day.ToShortDateString(), 100, 1, false, true, false, "", 1, false, 3, 1, 1, 1);
			// The odometer runs 100 to 150, so 50 at a rate of 0.5 gives the expected 25; the
			// second mileage row, with status 3, adds nothing.
			Global.Data.AddMileage(Day.ToShortDateString(), 2, 1, 1, 0.5, 1, 100, 150, true, false, "", 1, false);
			Global.Data.AddMileage(Day.ToShortDateString(), 2, 1, 1, 0.5, 1, 100, 300, true, false, "", 3, false);

			Assert.Equal(15.0, Global.Data.ListNonPaidExpenses(2, 1, 1), 6);
			Assert.Equal(25.0, Global.Data.ListNonPaidMileage(2, 1, 1), 6);
			// Client 3 has no mileage, so the total is zero rather than an error.
			Assert.Equal(0.0, Global.Data.ListNonPaidMileage(3, 1, 1));
		}

		[Fact]
		public void UnpaidEntriesAreAppendedToTheCallersTable()
		{
			Global.Data.AddRateProfile("Standard", 80, 120, 5, 9.975, 30);
			Global.Data.UpdateClient(2, "TestClient1", 2, "", "", "", "");
			// The time log runs 9:00 to 11:45, which is 2 h 45 min and is expected as "2.45" in
			// the table.
			Global.Data.AddTimeLog(Day.AddHours(9), Day.AddHours(11).AddMinutes(45), Day, Day, true, false, "", 2, 1, 1, 1, true);
			Global.Data.AddExpense(Day.ToShortDateString(), 12.5, 5, false, true, false, "", 2, false, 3, 1, 1, 3);
			Global.Data.AddMileage(Day.ToShortDateString(), 2, 1, 1, 0.5, 1, 100, 150, true, false, "", 3, false);
			// The unpaid-entry methods fill this table by position, so it needs at least the 17
			// columns they write.
			DataTable table = new DataTable();
			for (int i = 0; i < 17; i++)
				table.Columns.Add();

			Global.Data.ListNonPaidTimeLogs(table);
			Global.Data.ListNonPaidExpenses(table);
			Global.Data.ListNonPaidMileage(table);

			// Only two rows appear because the mileage entry has status 3 and is left out.
			Assert.Equal(2, table.Rows.Count);
			// The first column is the entry kind, 0 for the time log and 1 for the expense; column
			// 14 carries the rate profile's 80.
			Assert.Equal(new object[] { "0", "3", "4", Day.ToShortDateString(), "2.45", "TestClient1" }, Slice(table.Rows[0], 6));
			Assert.Equal("80", table.Rows[0][14]);
			Assert.Equal(new object[] { "1", "-1", "5", Day.ToShortDateString(), "12.50", "TestClient2" }, Slice(table.Rows[1], 6));
			Assert.Equal("MasterCard", table.Rows[1][12]);
			Assert.Equal("Hotel", table.Rows[1][13]);
		}

		/// <summary>
		/// Copies the first count values so a row prefix can be compared with one array assertion.
		/// </summary>
		private static object[] Slice(DataRow row, int count)
		{
			object[] values = new object[count];
			Array.Copy(row.ItemArray, values, count);
			return values;
		}
	}
}
