/*
 * Checks that frmSettings stores its values and the database location, and that the main form's
 * purge panel deletes entries by date and billing status. A program restart is imitated in two
 * ways: a new Settings built from SettingDefaults.Values reads back what was stored, and Restart
 * closes Global.Data and clears its static field so the next access opens the database named by
 * the current settings. The data-location test always restores the original location in its
 * finally block so later tests use the usual database again.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace mTimeLog.Tests
{
	/// <summary>
	/// Tools > Settings and Tools > Purge.
	/// </summary>
	public class SettingsTests
	{
		[Fact]
		public void SaveKeepsTheValuesAfterARestartAndSetsTheNextInvoiceNumberToTheStartNumber()
		{
			using (frmSettings form = new frmSettings())
			{
				App.Get<TextBox>(form, "txtbxCompanyName").Text = "Jane Doe";
				App.Get<TextBox>(form, "txtbxCompanyAddress").Text = "1 Main St";
				App.Get<TextBox>(form, "txtbxStartInvNum").Text = "2000";
				App.Get<TextBox>(form, "txtbxInvFolder").Text = "Bills";
				App.Call(form, "btnSave_Click");
				// With the data location unchanged, Save closes with OK; a changed location gives
				// Yes instead, as the test below shows.
				Assert.Equal(DialogResult.OK, form.DialogResult);
			}

			Settings restarted = new Settings(SettingDefaults.Values);
			Assert.Equal("Jane Doe", restarted.GetString(SettingKeys.CompanyName));
			Assert.Equal("1 Main St", restarted.GetString(SettingKeys.CompanyAddress));
			Assert.Equal("Bills", restarted.GetString(SettingKeys.InvoiceFolder));
			Assert.Equal(2000, restarted.GetInt(SettingKeys.StartInvoiceNumber));
			// Saving a start invoice number also sets the next invoice number to it.
			Assert.Equal(2000, restarted.GetInt(SettingKeys.NextInvoiceNumber));
			using (frmSettings again = new frmSettings())
				Assert.Equal("Jane Doe", App.Get<TextBox>(again, "txtbxCompanyName").Text);
		}

		[Fact]
		public void TheFolderPickersListThisMachinesFoldersAndFillTheirField()
		{
			using (frmSettings form = new frmSettings())
			{
				TreeView tree = App.Get<TreeView>(form, "directoryTree");
				TreeNode tmp = null;
				// Only the root's first level is searched; if no "tmp" folder is found, tmp stays
				// null and the test fails where its Parent is read.
				foreach (TreeNode node in tree.Nodes[0].Nodes)
					if (node.Text == "tmp")
						tmp = node;

				App.Call(form, "btnEditInvoiceLoc_Click");
				tree.SelectedNode = tmp;
				App.Call(form, "btnSelectionDone_Click");
				App.Call(form, "btnEditDataLoc_Click");
				tree.SelectedNode = tmp.Parent;
				App.Call(form, "btnSelectionDone_Click");

				// Picking tmp fills the invoice field with "\tmp", and picking tmp's parent, the
				// root, leaves the data field empty.
				Assert.Equal("\\tmp", App.Get<TextBox>(form, "txtbxInvLoc").Text);
				Assert.Equal("", App.Get<TextBox>(form, "txtbxDatabaseLoc").Text);
			}
		}

		[Fact]
		public void ANewDataLocationIsAskedForThenTheNextStartCreatesTheDatabaseThere()
		{
			// The current location is kept so the finally block can put it back.
			string home = Global.Settings.GetString(SettingKeys.DatabaseLocation);
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			try
			{
				using (frmSettings form = new frmSettings())
				using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
				{
					// The field takes a backslash path, so the temp path's slashes are swapped.
					App.Get<TextBox>(form, "txtbxDatabaseLoc").Text = folder.Replace('/', '\\');
					App.Call(form, "btnSave_Click");
					Assert.Equal(DialogResult.Yes, form.DialogResult);
					// Both confirmations are answered Yes, and exactly two are shown.
					Assert.Equal(2, boxes.Texts.Count);
				}

				Restart();
				// The new Form1 creates the database on background threads; the loop waits at most
				// 200 * 25 ms = 5 s for numThreads to reach 0.
				using (Form1 next = new Form1())
					for (int i = 0; i < 200 && App.Get<int>(next, "numThreads") > 0; i++)
						System.Threading.Thread.Sleep(25);
				Assert.True(File.Exists(Path.Combine(folder, "mTimeLogDB.sdf")));
				// Six expense types, the seed rows, show the new database was also filled.
				Assert.Equal(6, Global.Data.ListExpenseType().Rows.Count);
			}
			finally
			{
				Global.Settings.SetValue(SettingKeys.DatabaseLocation, home);
				Restart();
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void PurgeRemovesPaidThenAllEntriesBeforeTheChosenDateAndCancelClosesThePanel()
		{
			App.FreshDatabase();
			DateTime day = new DateTime(2026, 12, 10);
			// Two statuses times two days make four rows of each kind: paid (status 3) and unpaid
			// (status 1), dated the day before and on the chosen day.
			foreach (int status in new[] { 1, 3 })
				foreach (DateTime date in new[] { day.AddDays(-1), day })
				{
					Global.Data.AddExpense(date.ToShortDateString(), 1, 1, false, true, false, "", status, false, 1, 1, 1, 1);
					Global.Data.AddMileage(date.ToShortDateString(), 1, 1, 1, 1, 1, 0, 1, true, false, "", status, false);
					Global.Data.AddTimeLog(date, date, date, date, true, false, "", 1, 1, 1, status, false);
				}

			using (Form1 main = new Form1())
			using (new MessageBoxes(DialogResult.Yes))
			{
				App.Get<DatePicker>(main, "ctlDPicker1").Value = day;
				App.Get<RadioButton>(main, "rbtnPaidItems").Checked = true;
				App.Call(main, "btnPurge_Click");
				// Purging paid items removes only the paid row dated before the chosen day,
				// leaving 4 - 1 = 3.
				Assert.Equal(3, Global.Data.ListExpenses().Rows.Count);
				Assert.Equal(3, Global.Data.ListMileage().Rows.Count);
				Assert.Equal(3, Global.Data.ListTimeLogs().Rows.Count);

				App.Get<RadioButton>(main, "rbtnAllItems").Checked = true;
				App.Call(main, "btnPurge_Click");
				// Purging all items then removes the remaining earlier row; both rows left are
				// dated on the chosen day, so the purge is strictly before it.
				Assert.Equal(2, Global.Data.ListExpenses().Select("ExpenseDate = #12/10/2026#").Length);
				Assert.Equal(2, Global.Data.ListExpenses().Rows.Count);
				Assert.Equal(2, Global.Data.ListMileage().Select("MileageDate = #12/10/2026#").Length);
				Assert.Equal(2, Global.Data.ListMileage().Rows.Count);
				Assert.Equal(2, Global.Data.ListTimeLogs().Select("TimeLogStartDate = #12/10/2026#").Length);
				Assert.Equal(2, Global.Data.ListTimeLogs().Rows.Count);

				App.Call(main, "mnuToolsPurge_Click");
				App.Call(main, "btnPurgeCancel_Click");
				// Cancel hides the purge panel opened from the Tools menu.
				Assert.False(App.Get<Panel>(main, "pnlPurge").Visible);
			}
		}

		/// <summary>
		/// A new start of the program: its data object is made again from the settings.
		/// </summary>
		private static void Restart()
		{
			Global.Data.Close();
			// Close comes first so the open database is released before the cached object is
			// dropped.
			typeof(Global).GetField("m_data", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}
	}
}
