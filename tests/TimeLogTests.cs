/*
 * Exercises the TimeLog form through its private handlers, View menu and AdvancedList, then reads
 * the stored logs back from Global.Data. xUnit makes a new instance per test, so the constructor
 * gives each test a fresh database and resets the stored filter, sort and sort order to 0;
 * otherwise a choice saved by one test would reorder the lists another test reads. Record writes a
 * log straight to the database for the list tests, while Save fills the form's start, stop and
 * client fields and presses Save.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Resco.Controls.AdvancedList;
using Xunit;

namespace mTimeLog.Tests
{
	/// <summary>
	/// The Time Log screen: entering, editing, deleting, filtering and sorting time logs.
	/// </summary>
	public class TimeLogTests
	{
		/// <summary>
		/// Fixed day used for every log's start and stop dates, so the stored dates can be compared
		/// exactly.
		/// </summary>
		private static readonly DateTime Day = new DateTime(2026, 12, 10);

		public TimeLogTests()
		{
			App.FreshDatabase();
			Global.Settings.SetValue(SettingKeys.LastTimeLogFilter, 0);
			Global.Settings.SetValue(SettingKeys.LastTimeLogSort, 0);
			Global.Settings.SetValue(SettingKeys.LastTimeLogSortOrder, 0);
		}

		[Fact]
		public void ATimeLogEnteredByHandIsSavedWithItsDatesTimesClientAndNotes()
		{
			using (TimeLog form = App.Open<TimeLog>())
			{
				App.Get<DatePicker>(form, "ctlDPickerStart").Value = Day;
				App.Get<DatePicker>(form, "ctlDPickerStop").Value = Day.AddDays(1);
				App.Call(form, "btnNotes_Click");
				App.Get<CheckBox>(form, "chkbxFollowUp").Checked = true;
				App.Get<RadioButton>(form, "rbtnBilled").Checked = true;
				App.Get<TextBox>(form, "txtbxTimeLogNote").Text = "Night shift, it's done";
				// The stop date is the next day, so a log from 22:00 to 01:30 crosses midnight and
				// is still accepted.
				Save(form, "22:00", "01:30", 1);
			}

			DataRow log = Global.Data.ListTimeLogs().Rows[0];
			Assert.Equal(Day, log["TimeLogStartDate"]);
			// Time columns hold a full DateTime, so only the time of day is compared.
			Assert.Equal(new TimeSpan(22, 0, 0), ((DateTime)log["TimeLogStartTime"]).TimeOfDay);
			Assert.Equal(Day.AddDays(1), log["TimeLogStopDate"]);
			Assert.Equal(new TimeSpan(1, 30, 0), ((DateTime)log["TimeLogStopTime"]).TimeOfDay);
			Assert.Equal("TestClient1", log["ClientName"]);
			Assert.Equal(true, log["TimeLogFollowUp"]);
			Assert.Equal(true, log["TimeLogBillable"]);
			// The Billed radio button is stored as billing status 2.
			Assert.Equal(2, log["TimeLogBillingStatus"]);
			Assert.Equal("Night shift, it's done", log["TimeLogNote"]);
		}

		[Fact]
		public void ATimeLogFromTheMainScreenIsListedLoadedWhenTappedAndUpdated()
		{
			// Client ID 3 is TestClient2, and billing status 1 is unpaid.
			Record(3, 1);
			using (TimeLog form = App.Open<TimeLog>())
			{
				App.Tap(ShowLogs(form), 0);
				// A loaded start time is shown with seconds.
				Assert.Equal("09:00:00", App.Get<TextBox>(form, "txtbxStartTime").Text);
				// Client ID 3 appears at combo index 2.
				Assert.Equal(2, App.Get<ComboBox>(form, "cbxClients").SelectedIndex);
				Assert.True(App.Get<MenuItem>(form, "mnuItemDelete").Enabled);

				App.Get<RadioButton>(form, "rbtnPaid").Checked = true;
				// Paid is stored as status 3, and the single row afterwards shows the tapped log
				// was updated rather than a new one added.
				Save(form, "09:00:00", "11:15", 2);
			}

			DataTable logs = Global.Data.ListTimeLogs();
			Assert.Equal(1, logs.Rows.Count);
			Assert.Equal(new TimeSpan(11, 15, 0), ((DateTime)logs.Rows[0]["TimeLogStopTime"]).TimeOfDay);
			Assert.Equal(3, logs.Rows[0]["TimeLogBillingStatus"]);
		}

		[Fact]
		public void ATappedTimeLogIsDeletedOnlyWhenTheDeleteIsConfirmed()
		{
			Record(2, 1);
			Record(3, 1);
			using (TimeLog form = App.Open<TimeLog>())
			{
				// Row 0 is the TestClient1 log; No keeps both rows and Yes removes it.
				App.Tap(ShowLogs(form), 0);
				using (new MessageBoxes(DialogResult.No))
					App.Call(form, "mnuDelete_Click");
				Assert.Equal(2, Global.Data.ListTimeLogs().Rows.Count);
				using (new MessageBoxes(DialogResult.Yes))
					App.Call(form, "mnuDelete_Click");
				Assert.Equal(new[] { "TestClient2" }, App.Column(ShowLogs(form), "ClientName"));
			}
		}

		[Fact]
		public void FilterAndSortChangeTheListAndAreStillChosenWhenTheScreenOpensAgain()
		{
			Record(2, 1);
			// TestClient1's log is unpaid and TestClient2's is paid.
			Record(3, 3);
			using (TimeLog form = App.Open<TimeLog>())
			{
				ShowLogs(form);
				Choose(form, "mnuViewFilterUnPaid");
				Assert.Equal(new[] { "TestClient1" }, App.Column(App.Get<AdvancedList>(form, "advlTimeLogs"), "ClientName"));
				Choose(form, "mnuViewFilterShowAll");
				Choose(form, "mnuViewSortClients");
				Choose(form, "mnuViewSortAsc");
				// Sorting by client and then choosing Asc puts TestClient2 first.
				Assert.Equal(new[] { "TestClient2", "TestClient1" }, App.Column(App.Get<AdvancedList>(form, "advlTimeLogs"), "ClientName"));
				Choose(form, "mnuViewFilterPaid");
			}
			using (TimeLog again = App.Open<TimeLog>())
			{
				Assert.True(App.Get<MenuItem>(again, "mnuViewFilterPaid").Checked);
				Assert.False(App.Get<MenuItem>(again, "mnuViewFilterShowAll").Checked);
				Assert.True(App.Get<MenuItem>(again, "mnuViewSortClients").Checked);
				Assert.False(App.Get<MenuItem>(again, "mnuViewSortAsc").Checked);
				// The reopened form's menu checks and list follow the stored choices, so only the
				// paid log is listed.
				Assert.Equal(new[] { "TestClient2" }, App.Column(ShowLogs(again), "ClientName"));
			}
		}

		[Fact]
		public void AMissingOrBadTimeOrABillableTimeLogWithoutAClientIsNotSaved()
		{
			using (TimeLog form = App.Open<TimeLog>())
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				Save(form, "", "10:30", 1);
				// Text that is not a time gives the same message as a missing stop time.
				Save(form, "09:00", "half past ten", 1);
				// Client 0, '<UnFiled>', is refused for a billable log.
				Save(form, "09:00", "10:30", 0);
				Assert.Equal(new[] { "Please enter a start time for this time log.", "Please enter a stop time for this time log.", "This time log is flagged as billable, Please select a client." }, boxes.Texts);
			}
			Assert.Equal(0, Global.Data.ListTimeLogs().Rows.Count);
		}

		/// <summary>
		/// A time log of that client and billing status, written as the main screen's Stop writes it.
		/// </summary>
		private static void Record(int client, int billingStatus)
		{
			// Convert.ToDateTime on a bare time gives the current date with that time; the start
			// and stop dates are passed separately as Day.
			Global.Data.AddTimeLog(Convert.ToDateTime("09:00:00"), Convert.ToDateTime("10:30:00"), Day, Day, true, false, "", client, 1, 1, billingStatus, false);
		}

		private static void Save(TimeLog form, string start, string stop, int client)
		{
			App.Get<TextBox>(form, "txtbxStartTime").Text = start;
			App.Get<TextBox>(form, "txtbxStopTime").Text = stop;
			App.Get<ComboBox>(form, "cbxClients").SelectedIndex = client;
			App.Call(form, "btnSave_Click");
		}

		private static AdvancedList ShowLogs(TimeLog form)
		{
			// Settle lets the list's refill finish before the list is returned and read.
			App.Call(form, "btnLogs_Click");
			App.Settle();
			return App.Get<AdvancedList>(form, "advlTimeLogs");
		}

		/// <summary>
		/// Picks a View menu item, as a tap on it would.
		/// </summary>
		private static void Choose(TimeLog form, string item)
		{
			App.Get<MenuItem>(form, item).PerformClick();
			App.Settle();
		}
	}
}
