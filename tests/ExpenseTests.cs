/*
 * Drives the Expenses form through its controls and named handlers to check saving, listing,
 * selecting, updating and deleting expenses. It also checks the filter and sort menus and how they
 * persist across openings. The constructor resets the database and fixes the stored filter and
 * sort, so each test's list order is predictable. Save fills the date, client, amount and billing
 * status, then presses Save. ShowLogs switches to the log list and waits for it to populate.
 * Rejected input is checked through the message texts captured by MessageBoxes.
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
	/// The Expense screen, filled through ExpenseUI.
	/// </summary>
	public class ExpenseTests
	{
		public ExpenseTests()
		{
			App.FreshDatabase();
			// Stored view settings are what the form reads on open, so pinning them keeps row
			// order fixed regardless of earlier tests.
			Global.Settings.SetValue(SettingKeys.LastExpenseFilter, 0);
			Global.Settings.SetValue(SettingKeys.LastExpenseSort, 3);
			Global.Settings.SetValue(SettingKeys.LastExpenseSortOrder, 0);
		}

		[Fact]
		public void SavedExpensesAreListedAndATappedOneIsLoadedUpdatedAndDeleted()
		{
			using (Expenses form = App.Open<Expenses>())
			{
				// The first expense saved gets ID 1, which the update check below reads back.
				Save(form, new DateTime(2026, 12, 1), 1, "12.50", "rbtnNotBilled");
				Save(form, new DateTime(2026, 11, 2), 2, "30", "rbtnPaid");
				AdvancedList logs = ShowLogs(form);
				// With the pinned sort, the November entry for client 2 lists before the December
				// one.
				Assert.Equal(new[] { "TestClient2", "TestClient1" }, App.Column(logs, "ClientName"));
				Assert.Equal(new[] { "-1", "-1" }, App.Column(logs, "ExpenseFlagFollowUp"));

				// Tapping row 1 selects the 12.50 entry; the selection is painted RoyalBlue and
				// its values are loaded back into the edit controls.
				App.Tap(logs, 1);
				Assert.Equal(Color.RoyalBlue.ToArgb(), App.PaintedAt(logs, 3, 50).ToArgb());
				Assert.Equal("12.50", App.Get<TextBox>(form, "txtbxAmount").Text);
				Assert.Equal(new DateTime(2026, 12, 1), App.Get<DatePicker>(form, "ctlDPicker1").Value);
				App.Get<TextBox>(form, "txtbxAmount").Text = "13.75";
				App.Call(form, "btnSave_Click");
				// Saving after a tap updates the loaded entry in place rather than adding a new
				// one.
				Assert.Equal(13.75, Global.Data.ListExpensesByID(1).Rows[0]["ExpenseAmount"]);

				App.Tap(ShowLogs(form), 0);
				// Answers the delete confirmation with Yes; row 0 is TestClient2's entry, so only
				// TestClient1's remains.
				using (new MessageBoxes(DialogResult.Yes))
					App.Call(form, "mnuDelete_Click");
				Assert.Equal(new[] { "TestClient1" }, App.Column(ShowLogs(form), "ClientName"));
			}
		}

		[Fact]
		public void FilterAndSortChangeTheListAndAreStillChosenWhenTheScreenOpensAgain()
		{
			using (Expenses form = App.Open<Expenses>())
			{
				Save(form, new DateTime(2026, 12, 1), 1, "12.50", "rbtnNotBilled");
				Save(form, new DateTime(2026, 11, 2), 2, "30", "rbtnPaid");
				// The Paid entry is hidden under the unpaid filter, leaving only the Not Billed
				// one.
				App.Call(form, "mnuViewFilterUnPaid_Click");
				App.Settle();
				Assert.Equal(new[] { "TestClient1" }, App.Column(App.Get<AdvancedList>(form, "advlExpenseLogs"), "ClientName"));
				App.Call(form, "mnuViewFilterShowAll_Click");
				App.Call(form, "mnuViewSortClients_Click");
				App.Call(form, "mnuViewSortAsc_Click");
				App.Settle();
				Assert.Equal(new[] { "TestClient2", "TestClient1" }, App.Column(App.Get<AdvancedList>(form, "advlExpenseLogs"), "ClientName"));
				// The last filter chosen is what the reopened form must show as checked.
				App.Call(form, "mnuViewFilterPaid_Click");
			}
			using (Expenses again = App.Open<Expenses>())
			{
				Assert.True(App.Get<MenuItem>(again, "mnuViewFilterPaid").Checked);
				Assert.True(App.Get<MenuItem>(again, "mnuViewSortClients").Checked);
				Assert.False(App.Get<MenuItem>(again, "mnuViewSortAsc").Checked);
				// Under the restored Paid filter only TestClient2's paid entry is listed.
				Assert.Equal(new[] { "TestClient2" }, App.Column(ShowLogs(again), "ClientName"));
			}
		}

		[Fact]
		public void ANonNumericAmountOrABillableExpenseWithoutAClientIsNotSaved()
		{
			using (Expenses form = App.Open<Expenses>())
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				// A non-numeric amount and, next, client index 0 with a billable status are each
				// refused with their own message, in this order.
				Save(form, DateTime.Today, 1, "ten", "rbtnNotBilled");
				Save(form, DateTime.Today, 0, "10", "rbtnNotBilled");
				Assert.Equal(new[] { "Please enter an amount for this expense.", "This expense is flagged as billable, Please select a client." }, boxes.Texts);
			}
			Assert.Equal(0, Global.Data.ListExpenses().Rows.Count);

			// A Save before the lists are filled fails, and says so.
			using (Expenses early = new Expenses())
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				early.Show();
				App.Get<TextBox>(early, "txtbxAmount").Text = "10";
				App.Call(early, "btnSave_Click");
				Assert.StartsWith("Error message", Assert.Single(boxes.Texts));
			}
			Assert.Equal(0, Global.Data.ListExpenses().Rows.Count);
		}

		/// <summary>
		/// Sets every field before calling the handler, since btnSave_Click reads them all at once.
		/// </summary>
		private static void Save(Expenses form, DateTime date, int client, string amount, string status)
		{
			App.Get<DatePicker>(form, "ctlDPicker1").Value = date;
			App.Get<ComboBox>(form, "cbxClients").SelectedIndex = client;
			App.Get<TextBox>(form, "txtbxAmount").Text = amount;
			App.Get<RadioButton>(form, status).Checked = true;
			App.Call(form, "btnSave_Click");
		}

		private static AdvancedList ShowLogs(Expenses form)
		{
			// The list fills asynchronously, so Settle runs before it is read.
			App.Call(form, "btnLogs_Click");
			App.Settle();
			return App.Get<AdvancedList>(form, "advlExpenseLogs");
		}
	}
}
