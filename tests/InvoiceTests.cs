/*
 * Checks the Invoice form end to end against a known set of entries. It covers which unpaid
 * entries each filter lists, which selected rows end up in HTML files, one file per client, and
 * how invoice numbers advance. It also checks that the filter and sort are restored on reopening.
 * Each test resets the database, adds the same entries through AddEntries and uses SetView to fix
 * the stored view and point the invoice folder at the test directory. ReadInvoice and
 * AssertSections then read a written file back and check its layout in order.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Resco.Controls.AdvancedList;
using Xunit;

namespace mTimeLog.Tests
{
	public class InvoiceTests
	{
		/// <summary>
		/// The test output directory without a trailing separator; invoices are written under
		/// Location/Invoices/client.
		/// </summary>
		private static readonly string Location = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

		[Fact]
		public void SaveInvoiceWritesOneFilePerClientWithThatClientsEntriesOnly()
		{
			App.FreshDatabase();
			AddEntries();
			SetView("All", 0, 0);
			// The first client invoiced takes number 12 and the next one 13, which leaves 14
			// stored.
			Global.Settings.SetValue(SettingKeys.NextInvoiceNumber, 12);

			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			using (Invoice form = App.Open<Invoice>())
			{
				AdvancedList list = App.Get<AdvancedList>(form, "advlInvoice");
				Assert.Equal(new[] { "Acme", "Acme", "Acme", "Bolt/Nut", "Bolt/Nut", "Bolt/Nut" }, App.Column(list, "ClientName"));
				// Tapping marks each row active; only active rows go into the invoices.
				for (int row = 0; row < 6; row++)
					App.Tap(list, row);
				App.Call(form, "btnSaveToFile_Click");
				Assert.Equal(new[] { "The invoice(s) was created!" }, boxes.Texts);
			}

			// Time 2.30 h × 50 = 115 plus 5 % and 7.5 % gives 129.81; Due adds 20 and 56.25.
			string acme = ReadInvoice("Acme", 12);
			AssertSections(acme, "&nbsp;12&nbsp;", "&nbsp;Acme</TD>", "$129.81", "$206.06");
			Assert.Contains(">Hotel<", acme);
			// Bolt/Nut's project name must not leak into Acme's file.
			Assert.DoesNotContain("Beta", acme);
			// Time 1 h × 50 gives 56.44; Due adds 7.50 and 5.00.
			// The slash can't stand in a folder name, so Bolt/Nut's invoices go to Bolt_Nut.
			string bolt = ReadInvoice("Bolt_Nut", 13);
			// Bolt's mileage of 5.00 is 110 − 100 = 10 at 0.5.
			AssertSections(bolt, "&nbsp;13&nbsp;", "&nbsp;Bolt/Nut</TD>", "$56.44", "$68.94");
			Assert.Contains(">Gas<", bolt);
			Assert.DoesNotContain("Alpha", bolt);
			Assert.Equal(14, Global.Settings.GetInt(SettingKeys.NextInvoiceNumber));
		}

		[Fact]
		public void SaveInvoiceWithNoActiveRowWritesNothing()
		{
			App.FreshDatabase();
			AddEntries();
			SetView("All", 0, 0);
			Global.Settings.SetValue(SettingKeys.NextInvoiceNumber, 12);

			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			using (Invoice form = App.Open<Invoice>())
			{
				// No row has been tapped, so nothing is written and no message appears.
				App.Call(form, "btnSaveToFile_Click");
				Assert.Empty(boxes.Texts);
			}

			Assert.False(Directory.Exists(Path.Combine(Location, "Invoices")));
			// The counter only advances when an invoice is actually written.
			Assert.Equal(12, Global.Settings.GetInt(SettingKeys.NextInvoiceNumber));
		}

		[Fact]
		public void EachFilterListsOnlyTheUnpaidEntriesOfItsKind()
		{
			App.FreshDatabase();
			AddEntries();
			SetView("All", 0, 0);

			using (Invoice form = App.Open<Invoice>())
			{
				AdvancedList list = App.Get<AdvancedList>(form, "advlInvoice");
				// Handler order matches the EntryType values 0, 1 and 2 asserted below.
				string[] handlers = { "mnuViewFilterShowTime_Click", "mnuViewFilterShowExpenses_Click", "mnuViewFilterShowMileage_Click" };
				for (int kind = 0; kind < 3; kind++)
				{
					App.Call(form, handlers[kind]);
					App.Settle();
					Assert.Equal(new[] { kind.ToString(), kind.ToString() }, App.Column(list, "EntryType"));
					// Entry 3 of each kind is paid.
					Assert.Equal(new[] { "1", "2" }, App.Column(list, "EntryID"));
				}
			}
		}

		[Fact]
		public void TheFilterAndSortChosenAreKeptWhenTheScreenOpensAgain()
		{
			App.FreshDatabase();
			AddEntries();
			SetView("All", 0, 0);

			using (Invoice form = App.Open<Invoice>())
			{
				App.Call(form, "mnuViewFilterShowExpenses_Click");
				App.Call(form, "mnuViewSortDate_Click");
				App.Call(form, "mnuViewSortAsc_Click");
				App.Settle();
				// Bolt/Nut's expense is three days later yet listed first, so after these clicks
				// the order is newest first.
				Assert.Equal(new[] { "Bolt/Nut", "Acme" }, App.Column(App.Get<AdvancedList>(form, "advlInvoice"), "ClientName"));
			}

			using (Invoice again = App.Open<Invoice>())
			{
				AdvancedList list = App.Get<AdvancedList>(again, "advlInvoice");
				// The reopened form restores the same filter and order without any clicks.
				Assert.Equal(new[] { "Bolt/Nut", "Acme" }, App.Column(list, "ClientName"));
				Assert.Equal(new[] { "1", "1" }, App.Column(list, "EntryType"));
				Assert.True(App.Get<MenuItem>(again, "mnuViewFilterShowExpenses").Checked);
				Assert.False(App.Get<MenuItem>(again, "mnuViewFilterShowAll").Checked);
				Assert.True(App.Get<MenuItem>(again, "mnuViewSortDate").Checked);
				Assert.False(App.Get<MenuItem>(again, "mnuViewSortClients").Checked);
				Assert.False(App.Get<MenuItem>(again, "mnuViewSortAsc").Checked);
			}
		}

		/// <summary>
		/// Clients Acme (4, project Alpha 2) and Bolt/Nut (5, project Beta 3) on a rate of 50 with taxes
		/// of 5 % and 7.5 %: a time log, an expense and a mileage unpaid for each, and the third of
		/// each kind paid. Bolt's expense is the later one.
		/// </summary>
		private static void AddEntries()
		{
			// Taxes are passed as fractions here, 0.05 and 0.075, which the invoice totals above
			// rely on.
			Global.Data.AddRateProfile("Standard", 50, 75, 0.05, 0.075, 0);
			Global.Data.AddClient("Acme", 2, "", "", "", "");
			Global.Data.AddClient("Bolt/Nut", 2, "", "", "", "");
			Global.Data.AddProject("Alpha", 4);
			Global.Data.AddProject("Beta", 5);
			DateTime day = new DateTime(2024, 3, 5);
			// 9:00 to 11:30 for Acme; Bolt/Nut's log below runs 9:00 to 10:00.
			Global.Data.AddTimeLog(day.AddHours(9), day.AddHours(11.5), day, day, true, false, "", 4, 2, 1, 1, false);
			Global.Data.AddTimeLog(day.AddHours(9), day.AddHours(10), day, day, true, false, "", 5, 3, 1, 2, false);
			Global.Data.AddTimeLog(day.AddHours(9), day.AddHours(17), day, day, true, false, "", 4, 2, 1, 3, false);
			Global.Data.AddExpense(day.ToShortDateString(), 20, 2, false, true, false, "", 1, false, 4, 2, 1, 3);
			// Three days after the others, which gives the date sort something to order.
			Global.Data.AddExpense(day.AddDays(3).ToShortDateString(), 7.5, 3, false, true, false, "", 2, false, 5, 3, 1, 4);
			Global.Data.AddExpense(day.ToShortDateString(), 99, 2, false, true, false, "", 3, false, 4, 2, 1, 3);
			// Acme's odometer runs 1200 to 1325 at 0.45 per unit; Bolt/Nut's runs 100 to 110 at
			// 0.5.
			Global.Data.AddMileage(day.ToShortDateString(), 4, 2, 1, 0.45, 0, 1200, 1325, true, false, "", 1, false);
			Global.Data.AddMileage(day.ToShortDateString(), 5, 3, 1, 0.5, 0, 100, 110, true, false, "", 2, false);
			Global.Data.AddMileage(day.ToShortDateString(), 4, 2, 1, 0.5, 0, 0, 500, true, false, "", 3, false);
		}

		private static void SetView(string filter, int sort, int sortOrder)
		{
			Global.Settings.SetValue(SettingKeys.LastInvoiceFilter, filter);
			Global.Settings.SetValue(SettingKeys.LastInvoiceSort, sort);
			Global.Settings.SetValue(SettingKeys.LastInvoiceSortOrder, sortOrder);
			Global.Settings.SetValue(SettingKeys.InvoiceLocation, Location);
			Global.Settings.SetValue(SettingKeys.InvoiceFolder, "Invoices");
			// Removes invoices from earlier tests so existence and content checks see only this
			// run's files.
			if (Directory.Exists(Path.Combine(Location, "Invoices")))
				Directory.Delete(Path.Combine(Location, "Invoices"), true);
		}

		private static string ReadInvoice(string client, int number)
		{
			// File names carry today's date, and CRLF is folded to LF so AssertSections' "\n"
			// patterns match.
			return File.ReadAllText(Path.Combine(Path.Combine(Path.Combine(Location, "Invoices"), client),
				"Invoice_" + number + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".html")).Replace("\r\n", "\n");
		}

		/// <summary>
		/// The header (number, client), the totals (time total, due), then the time, expense and
		/// mileage sections, each once and in that order, then the closing tags.
		/// </summary>
		private static void AssertSections(string html, string number, string client, string timeTotal, string due)
		{
			string[] parts = { "Number:</b>" + number, "Bill To:</B></TD>", client, "<U>Time</U>:</B></TD>\n<TD align=\"left\">" + timeTotal,
				"<u>Due</u>:</B></TD>\n<TD align=\"left\">" + due, "<u>Time</u></TH>", "<B>Total:</B></TD>\n<TD width=\"20%\" align=\"right\">" + timeTotal,
				"<u>Expense</u></TH>", "<u>Mileage</u></TH>", "</HTML>" };
			// Search cursor: each part must appear after the end of the previous one, which
			// enforces the order.
			int at = 0;
			foreach (string part in parts)
			{
				int found = html.IndexOf(part, at, StringComparison.Ordinal);
				// On failure the message names the part and the offset the search started from.
				Assert.True(found >= 0, "Missing after " + at + ": " + part);
				at = found + part.Length;
			}
			// Splitting on the Time header and subtracting one counts its occurrences, which must
			// be exactly one.
			Assert.Equal(1, html.Split(new[] { "<u>Time</u></TH>" }, StringSplitOptions.None).Length - 1);
		}
	}
}
