/*
 * Exercises the Mileage form end to end through its private handlers, menu items and the Resco
 * AdvancedList of saved entries, then reads the results back from Global.Data. xUnit builds a new
 * instance for every test, so the constructor gives each test a fresh database and resets the
 * stored View filter, sort and sort order to 0; without that, a choice saved by an earlier test
 * would change the lists that later tests read. Save fills only the rate, start, stop and client,
 * so any other field keeps what the form or an earlier step left there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Resco.Controls.AdvancedList;
using Xunit;

namespace mTimeLog.Tests
{
	/// <summary>
	/// The Mileage screen: entering, listing, editing, deleting, filtering and sorting mileage.
	/// </summary>
	public class MileageTests
	{
		public MileageTests()
		{
			App.FreshDatabase();
			Global.Settings.SetValue(SettingKeys.LastMileageFilter, 0);
			Global.Settings.SetValue(SettingKeys.LastMileageSort, 0);
			Global.Settings.SetValue(SettingKeys.LastMileageSortOrder, 0);
		}

		[Fact]
		public void AMileageEntryIsSavedWithItsRateCurrencyReadingsClientAndNotes()
		{
			using (Mileage form = App.Open<Mileage>())
			{
				App.Get<DatePicker>(form, "ctlDPicker1").Value = new DateTime(2026, 12, 1);
				// Currency index 1 is stored as MileageRateCurrency 2; the second test shows the
				// same shift, index 3 stored as 4.
				App.Get<ComboBox>(form, "cbxCurrency").SelectedIndex = 1;
				// The Notes button shows the panel that holds the follow-up box, the billing radio
				// buttons and the note.
				App.Call(form, "btnNotes_Click");
				App.Get<CheckBox>(form, "chkbxFollowUp").Checked = true;
				App.Get<RadioButton>(form, "rbtnBilled").Checked = true;
				App.Get<TextBox>(form, "txtbxMileageNote").Text = "Site visit, it's done";
				// Client index 1 is TestClient1, stored as ClientID 2.
				Save(form, "0.45", "1200", "1325", 1);
			}

			DataRow entry = Global.Data.ListMileageByID(1).Rows[0];
			Assert.Equal(new DateTime(2026, 12, 1), entry["MileageDate"]);
			Assert.Equal(0.45, entry["MileageRate"]);
			Assert.Equal(2, entry["MileageRateCurrency"]);
			Assert.Equal(1200, entry["MileageStart"]);
			Assert.Equal(1325, entry["MileageStop"]);
			Assert.Equal(2, entry["ClientID"]);
			Assert.Equal(true, entry["MileageBillable"]);
			Assert.Equal(true, entry["MileageFollowUp"]);
			// The Billed radio button is stored as billing status 2.
			Assert.Equal(2, entry["MileageBillingStatus"]);
			// The note holds an apostrophe, so this also checks that a quote in text reaches the
			// database unchanged.
			Assert.Equal("Site visit, it's done", entry["MileageNote"]);
			Assert.Equal("0", Global.Data.ListMileage().Rows[0]["MileageFlagFollowUp"]);
		}

		[Fact]
		public void SavedEntriesAreListedWithTotalAndAmountDueAndATappedOneIsLoadedUpdatedAndDeleted()
		{
			using (Mileage form = App.Open<Mileage>())
			{
				Save(form, "0.45", "1200", "1325", 1);
				App.Get<ComboBox>(form, "cbxCurrency").SelectedIndex = 3;
				App.Call(form, "chkbxPrivate_Click");
				Save(form, "0.5", "100", "180", 2);
				AdvancedList logs = ShowLogs(form);
				Assert.Equal(new[] { "TestClient1", "TestClient2" }, App.Column(logs, "ClientName"));
				// Totals are stop minus start: 1325 - 1200 = 125 and 180 - 100 = 80.
				Assert.Equal(new[] { "125", "80" }, App.Column(logs, "MileageTotal"));
				// Amount due is total times rate, 125 * 0.45 = 56.25 and 80 * 0.5 = 40.00,
				// formatted with two decimals and a leading space.
				Assert.Equal(new[] { " 56.25", " 40.00" }, App.Column(logs, "MileageAmountDue"));

				App.Tap(logs, 1);
				// The tapped row is drawn in RoyalBlue, the list's mark for the selected entry.
				Assert.Equal(Color.RoyalBlue.ToArgb(), App.PaintedAt(logs, 3, 50).ToArgb());
				Assert.Equal("0.50", App.Get<TextBox>(form, "txtbxRate").Text);
				Assert.Equal("EURO", App.Get<ComboBox>(form, "cbxCurrency").Text);
				Assert.True(App.Get<CheckBox>(form, "chkbxPrivate").Checked);
				App.Get<TextBox>(form, "txtbxStop").Text = "190";
				App.Call(form, "btnSave_Click");
				// Changing only the stop value and saving updates entry 2 in place, and its
				// currency stays as loaded.
				Assert.Equal(190, Global.Data.ListMileageByID(2).Rows[0]["MileageStop"]);
				Assert.Equal(4, Global.Data.ListMileageByID(2).Rows[0]["MileageRateCurrency"]);

				App.Tap(ShowLogs(form), 0);
				// With No the entry stays; with Yes the tapped first entry, TestClient1's, is
				// removed.
				using (new MessageBoxes(DialogResult.No))
					App.Call(form, "mnuDelete_Click");
				Assert.Equal(2, Global.Data.ListMileage().Rows.Count);
				using (new MessageBoxes(DialogResult.Yes))
					App.Call(form, "mnuDelete_Click");
				Assert.Equal(new[] { "TestClient2" }, App.Column(ShowLogs(form), "ClientName"));
			}
		}

		[Fact]
		public void FilterAndSortChangeTheListAndAreStillChosenWhenTheScreenOpensAgain()
		{
			using (Mileage form = App.Open<Mileage>())
			{
				App.Get<DatePicker>(form, "ctlDPicker1").Value = new DateTime(2026, 12, 2);
				// The first entry is dated one day later and left unpaid; the second is earlier
				// and marked Paid.
				Save(form, "0.45", "10", "20", 1);
				App.Get<DatePicker>(form, "ctlDPicker1").Value = new DateTime(2026, 12, 1);
				App.Call(form, "btnNotes_Click");
				App.Get<RadioButton>(form, "rbtnPaid").Checked = true;
				Save(form, "0.45", "10", "20", 2);
				ShowLogs(form);
				Choose(form, "mnuViewFilterUnPaid");
				Assert.Equal(new[] { "TestClient1" }, App.Column(App.Get<AdvancedList>(form, "advlMileageLogs"), "ClientName"));
				Choose(form, "mnuViewFilterShowAll");
				Choose(form, "mnuViewSortDate");
				// Sorting by date lists the earlier-dated TestClient2 entry first, and choosing
				// Asc then reverses the order.
				Assert.Equal(new[] { "TestClient2", "TestClient1" }, App.Column(App.Get<AdvancedList>(form, "advlMileageLogs"), "ClientName"));
				Choose(form, "mnuViewSortAsc");
				Assert.Equal(new[] { "TestClient1", "TestClient2" }, App.Column(App.Get<AdvancedList>(form, "advlMileageLogs"), "ClientName"));
				Choose(form, "mnuViewFilterPaid");
			}
			// The reopened form's menu checks and its list follow the stored View choices, so only
			// the paid entry is listed.
			using (Mileage again = App.Open<Mileage>())
			{
				Assert.True(App.Get<MenuItem>(again, "mnuViewFilterPaid").Checked);
				Assert.False(App.Get<MenuItem>(again, "mnuViewFilterShowAll").Checked);
				Assert.True(App.Get<MenuItem>(again, "mnuViewSortDate").Checked);
				Assert.False(App.Get<MenuItem>(again, "mnuViewSortAsc").Checked);
				Assert.Equal(new[] { "TestClient2" }, App.Column(ShowLogs(again), "ClientName"));
			}
		}

		[Fact]
		public void AMissingOrBadRateStartOrStopOrABillableEntryWithoutAClientIsNotSaved()
		{
			using (Mileage form = App.Open<Mileage>())
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				Save(form, "", "1200", "1325", 1);
				Save(form, "0.45", "twelve", "1325", 1);
				Save(form, "0.45", "1200", "", 1);
				// Client 0 is '<UnFiled>', which a billable entry does not accept as a client.
				Save(form, "0.45", "1200", "1325", 0);
				// Each bad Save shows one message, in this order, and none of them writes a row.
				Assert.Equal(new[] { "Please enter a mileage rate.", "Please enter a mileage start value.", "Please enter a mileage stop value.", "This mileage is flagged as billable, Please select a client." }, boxes.Texts);
			}
			Assert.Equal(0, Global.Data.ListMileage().Rows.Count);

			// A Save before the lists are filled fails, and says so.
			using (Mileage early = new Mileage())
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				early.Show();
				// Without App.Open the client combo is still empty, so -1 is the only index it can
				// hold.
				Save(early, "0.45", "1200", "1325", -1);
				Assert.StartsWith("Error message", Assert.Single(boxes.Texts));
			}
			Assert.Equal(0, Global.Data.ListMileage().Rows.Count);
		}

		private static void Save(Mileage form, string rate, string start, string stop, int client)
		{
			App.Get<TextBox>(form, "txtbxRate").Text = rate;
			App.Get<TextBox>(form, "txtbxStart").Text = start;
			App.Get<TextBox>(form, "txtbxStop").Text = stop;
			App.Get<ComboBox>(form, "cbxClients").SelectedIndex = client;
			App.Call(form, "btnSave_Click");
		}

		private static AdvancedList ShowLogs(Mileage form)
		{
			// Settle lets the list's refill finish before the list is returned and read.
			App.Call(form, "btnLogs_Click");
			App.Settle();
			return App.Get<AdvancedList>(form, "advlMileageLogs");
		}

		/// <summary>
		/// Picks a View menu item, as a tap on it would.
		/// </summary>
		private static void Choose(Mileage form, string item)
		{
			App.Get<MenuItem>(form, item).PerformClick();
			App.Settle();
		}
	}
}
