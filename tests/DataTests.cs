using System;
using System.Data;
using Xunit;

namespace mTimeLog.Tests
{
	/// <summary>
	/// The local database through Global.Data, as the screens use it.
	/// </summary>
	public class DataTests
	{
		private static readonly DateTime Day = new DateTime(2026, 12, 10);

		public DataTests()
		{
			App.FreshDatabase();
		}

		[Fact]
		public void ClientsAreAddedUpdatedListedAndDeleted()
		{
			Global.Data.AddRateProfile("Standard", 80, 120, 5, 9.975, 30);
			Global.Data.AddClient("Acme", 2, "A-1", "1 Road", "Ann", "555-0100");
			Global.Data.UpdateClient(4, "Acme Inc.", 2, "A-2", "2 Road", "Bob", "555-0101");

			DataRow client = Global.Data.ListClients().Select("ClientID = 4")[0];
			Assert.Equal("Acme Inc.", client["ClientName"]);
			Assert.Equal("Bob", client["ClientContact"]);
			Assert.Equal(2, Global.Data.ListClientProfileID("Acme Inc. "));
			Assert.Equal(80.0, Global.Data.ListRateProfileByID(2).Rows[0]["RateProfileHourly"]);

			Global.Data.DeleteClient(4);
			Assert.Empty(Global.Data.ListClients().Select("ClientID = 4"));
		}

		[Fact]
		public void ProjectsTasksRateProfilesAndExpenseTypesAreAddedUpdatedAndDeleted()
		{
			Global.Data.AddProject("Site", 2);
			Global.Data.UpdateProject(2, "Web site", 3);
			Global.Data.AddTask("Design");
			Global.Data.UpdateTasks(2, "Layout");
			Global.Data.AddRateProfile("Standard", 80, 120, 5, 9.975, 30);
			Global.Data.UpdateProfile(2, "Senior", 95.5, 140, 5, 9.975, 45);
			Global.Data.AddExpenseType("Parking");
			Global.Data.UpdateExpenseType(7, "Parking lot");

			Assert.Equal(3, Global.Data.ListProjects().Select("ProjectName = 'Web site'")[0]["ClientID"]);
			Assert.Single(Global.Data.ListTasks().Select("TaskID = 2 AND TaskName = 'Layout'"));
			Assert.Equal(95.5, Global.Data.ListRateProfileByID(2).Rows[0]["RateProfileHourly"]);
			Assert.Equal("Parking lot", Global.Data.ListExpenseTypeName(7));

			Global.Data.DeleteProject(2);
			Global.Data.DeleteTask(2);
			Global.Data.DeleteRateProfile(2);
			Global.Data.DeleteExpenseType(7);
			Assert.Equal(1, Global.Data.ListProjects().Rows.Count);
			Assert.Equal(1, Global.Data.ListTasks().Rows.Count);
			Assert.Equal(0, Global.Data.ListRateProfileByID(2).Rows.Count);
			Assert.Equal("", Global.Data.ListExpenseTypeName(7));
		}

		[Fact]
		public void ExpensesAreListedWithTheirNamesUpdatedAndDeleted()
		{
			Global.Data.AddExpense(Day.ToShortDateString(), 12.5, 2, true, true, false, "Taxi, it's late", 1, true, 2, 1, 1, 4);
			Global.Data.UpdateExpense(1, Day.AddDays(1).ToShortDateString(), 14.25, 3, false, true, false, "Taxi", 2, false, 3, 1, 1, 3);

			DataRow expense = Global.Data.ListExpenses().Rows[0];
			Assert.Equal("TestClient2", expense["ClientName"]);
			Assert.Equal("<UnFiled>", expense["ProjectName"]);
			Assert.Equal(Day.AddDays(1), expense["ExpenseDate"]);
			Assert.Equal("-1", expense["ExpenseFlagFollowUp"]);
			DataRow byId = Global.Data.ListExpensesByID(1).Rows[0];
			Assert.Equal(14.25, byId["ExpenseAmount"]);
			Assert.Equal(3, byId["ExpenseTypeID"]);

			Global.Data.DeleteExpense(1);
			Assert.Equal(0, Global.Data.ListExpenses().Rows.Count);
		}

		[Fact]
		public void MileageIsListedWithItsTotalAndAmountDueUpdatedAndDeleted()
		{
			Global.Data.AddMileage(Day.ToShortDateString(), 2, 1, 1, 0.4, 2, 1000, 1100, true, false, "Visit", 1, false);
			Global.Data.UpdateMileage(1, Day.ToShortDateString(), 2, 1, 1, 0.45, 2, 1200, 1325, true, false, "Visit", 2, true);

			DataRow mileage = Global.Data.ListMileage().Rows[0];
			Assert.Equal("TestClient1", mileage["ClientName"]);
			Assert.Equal("125", mileage["MileageTotal"]);
			Assert.Equal(string.Format("{0, 6:f2}", 56.25), mileage["MileageAmountDue"]);
			Assert.Equal("0", mileage["MileageFlagFollowUp"]);
			Assert.Equal(2, Global.Data.ListMileageByID(1).Rows[0]["MileageBillingStatus"]);

			Global.Data.DeleteMileage(1);
			Assert.Equal(0, Global.Data.ListMileage().Rows.Count);
		}

		[Fact]
		public void TimeLogsAreListedUpdatedAndDeleted()
		{
			DateTime start = Day.AddHours(9), stop = Day.AddHours(11.5);
			Global.Data.AddTimeLog(start, stop, start, stop, true, false, "", 2, 1, 1, 1, false);
			Global.Data.UpdateTimeLog(1, Day.AddHours(8).ToLongTimeString(), stop.ToLongTimeString(), start, stop, false, true, "Call", 3, 1, 1, 2, true);

			DataRow log = Global.Data.ListTimeLogs().Rows[0];
			Assert.Equal("TestClient2", log["ClientName"]);
			Assert.Equal("Call", log["TimeLogNote"]);
			Assert.Equal(8, ((DateTime)log["TimeLogStartTime"]).Hour);
			Assert.Equal(Day.AddHours(9), log["TimeLogStartDate"]);
			Assert.Equal(true, Global.Data.ListTimeLogsByID(1).Rows[0]["TimeLogPrivate"]);

			Global.Data.DeleteTimeLog(1);
			Assert.Equal(0, Global.Data.ListTimeLogs().Rows.Count);
		}

		[Fact]
		public void UnpaidTotalsAddOnlyBillableRowsNotBilledOrBilledOfThatClientProjectAndTask()
		{
			Global.Data.AddExpense(Day.ToShortDateString(), 10.004, 1, false, true, false, "", 1, false, 2, 1, 1, 1);
			Global.Data.AddExpense(Day.ToShortDateString(), 5, 1, false, true, false, "", 2, false, 2, 1, 1, 1);
			Global.Data.AddExpense(Day.ToShortDateString(), 100, 1, false, true, false, "", 3, false, 2, 1, 1, 1);
			Global.Data.AddExpense(Day.ToShortDateString(), 100, 1, false, false, false, "", 1, false, 2, 1, 1, 1);
			Global.Data.AddExpense(Day.ToShortDateString(), 100, 1, false, true, false, "", 1, false, 3, 1, 1, 1);
			Global.Data.AddMileage(Day.ToShortDateString(), 2, 1, 1, 0.5, 1, 100, 150, true, false, "", 1, false);
			Global.Data.AddMileage(Day.ToShortDateString(), 2, 1, 1, 0.5, 1, 100, 300, true, false, "", 3, false);

			Assert.Equal(15.0, Global.Data.ListNonPaidExpenses(2, 1, 1), 6);
			Assert.Equal(25.0, Global.Data.ListNonPaidMileage(2, 1, 1), 6);
			Assert.Equal(0.0, Global.Data.ListNonPaidMileage(3, 1, 1));
		}

		[Fact]
		public void UnpaidEntriesAreAppendedToTheCallersTable()
		{
			Global.Data.AddRateProfile("Standard", 80, 120, 5, 9.975, 30);
			Global.Data.UpdateClient(2, "TestClient1", 2, "", "", "", "");
			Global.Data.AddTimeLog(Day.AddHours(9), Day.AddHours(11).AddMinutes(45), Day, Day, true, false, "", 2, 1, 1, 1, true);
			Global.Data.AddExpense(Day.ToShortDateString(), 12.5, 5, false, true, false, "", 2, false, 3, 1, 1, 3);
			Global.Data.AddMileage(Day.ToShortDateString(), 2, 1, 1, 0.5, 1, 100, 150, true, false, "", 3, false);
			DataTable table = new DataTable();
			for (int i = 0; i < 17; i++)
				table.Columns.Add();

			Global.Data.ListNonPaidTimeLogs(table);
			Global.Data.ListNonPaidExpenses(table);
			Global.Data.ListNonPaidMileage(table);

			Assert.Equal(2, table.Rows.Count);
			Assert.Equal(new object[] { "0", "3", "4", Day.ToShortDateString(), "2.45", "TestClient1" }, Slice(table.Rows[0], 6));
			Assert.Equal("80", table.Rows[0][14]);
			Assert.Equal(new object[] { "1", "-1", "5", Day.ToShortDateString(), "12.50", "TestClient2" }, Slice(table.Rows[1], 6));
			Assert.Equal("MasterCard", table.Rows[1][12]);
			Assert.Equal("Hotel", table.Rows[1][13]);
		}

		[Fact]
		public void PurgeRemovesPaidOrAllEntriesDatedBeforeTheDateOnly()
		{
			foreach (int status in new[] { 1, 3 })
				foreach (DateTime day in new[] { Day.AddDays(-1), Day })
				{
					Global.Data.AddExpense(day.ToShortDateString(), 1, 1, false, true, false, "", status, false, 1, 1, 1, 1);
					Global.Data.AddMileage(day.ToShortDateString(), 1, 1, 1, 1, 1, 0, 1, true, false, "", status, false);
					Global.Data.AddTimeLog(day, day, day, day, true, false, "", 1, 1, 1, status, false);
				}

			Global.Data.PurgeData(1, Day);
			Assert.Equal(3, Global.Data.ListExpenses().Rows.Count);
			Assert.Empty(Global.Data.ListMileage().Select("MileageBillingStatus = 3 AND MileageDate < #" + Day.ToString("MM/dd/yyyy") + "#"));
			Assert.Equal(3, Global.Data.ListTimeLogs().Rows.Count);

			Global.Data.PurgeData(0, Day);
			Assert.Equal(2, Global.Data.ListExpenses().Rows.Count);
			Assert.Equal(2, Global.Data.ListMileage().Rows.Count);
			Assert.Empty(Global.Data.ListTimeLogs().Select("TimeLogStartDate < #" + Day.ToString("MM/dd/yyyy") + "#"));
		}

		private static object[] Slice(DataRow row, int count)
		{
			object[] values = new object[count];
			Array.Copy(row.ItemArray, values, count);
			return values;
		}
	}
}
