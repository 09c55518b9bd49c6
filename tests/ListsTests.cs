/*
 * Drives the frmLists editor through its own click handlers for each of its five panels (clients,
 * projects, tasks, rate profiles and expense types), checking both what the list shows and what
 * Global.Data holds afterwards. Every test starts from App.FreshDatabase, so small row numbers
 * refer to the seed rows, for example clients 0, 1 and 2 being '<UnFiled>', 'TestClient1' and
 * 'TestClient2'. App.Settle follows each save or delete so the list's refill has finished before
 * anything is read back. MessageBoxes answers every dialog raised inside its using block with one
 * fixed result and records each text shown.
 */
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Resco.Controls.AdvancedList;
using Xunit;

namespace mTimeLog.Tests
{
	public class ListsTests
	{
		/// <summary>
		/// The panel number picks the list that ShowPanel opens, and the column is that list's name
		/// column; the expected names are exactly the seed rows, in their stored order.
		/// </summary>
		[Theory]
		[InlineData(1, "ClientName", new[] { "<UnFiled>", "TestClient1", "TestClient2" })]
		[InlineData(2, "ProjectName", new[] { "<UnFiled>" })]
		[InlineData(3, "TaskName", new[] { "<UnFiled>" })]
		[InlineData(4, "RateProfileName", new[] { "<UnFiled>" })]
		[InlineData(5, "ExpenseTypeName", new[] { "<UnFiled>", "Advertising", "Hotel", "Gas", "Entertainment", "Plain Ticket" })]
		public void EachListOpensWithItsRowsSeedEntriesIncluded(int panel, string column, string[] names)
		{
			App.FreshDatabase();
			using (frmLists form = Open(panel))
			{
				Assert.Equal(names, App.Names(Shown(form), column));
				// No row is selected on opening, which is what makes a first Save an add rather
				// than an update.
				Assert.Equal(-1, List(form).ActiveRowIndex);
			}
		}

		[Fact]
		public void ClientSaveAddsWithNothingSelectedAndUpdatesTheTappedRow()
		{
			App.FreshDatabase();
			// The added profile becomes the second entry of the options combo, so index 1 below
			// picks it; the assertion expects it stored as RateProfileID 2, the one after the
			// single seed profile.
			Global.Data.AddRateProfile("Standard", 50, 75, 0, 0, 30);
			using (frmLists form = Open(1))
			{
				Text(form, "txtbxName").Text = "Acme";
				Text(form, "txtbxAcctNo").Text = "A-1";
				App.Get<ComboBox>(form, "cbxOptions").SelectedIndex = 1;
				App.Call(form, "btnSave_Click");
				App.Settle();

				Assert.Equal(new[] { "<UnFiled>", "TestClient1", "TestClient2", "Acme" }, App.Names(Shown(form), "ClientName"));
				// A successful add clears the name box, ready for the next entry.
				Assert.Equal("", Text(form, "txtbxName").Text);
				// Row 3 is the fourth client, right after the three seed rows.
				DataRow added = Global.Data.ListClients().Rows[3];
				Assert.Equal("A-1", added["ClientAcctNo"]);
				Assert.Equal(2, added["RateProfileID"]);

				// Row 3 is hit at y = 3 * 16 + 8 = 56, and the tap loads the row's name, account
				// number and rate profile into the fields.
				Tap(form, 3);
				Assert.Equal("Acme", Text(form, "txtbxName").Text);
				Assert.Equal("A-1", Text(form, "txtbxAcctNo").Text);
				Assert.Equal("Standard", App.Get<ComboBox>(form, "cbxOptions").Text);
				Text(form, "txtbxName").Text = "Acme Ltd";
				App.Call(form, "btnSave_Click");
				App.Settle();

				// The count stays at four, so the Save after a tap renamed the tapped client in
				// place instead of adding one.
				Assert.Equal(new[] { "<UnFiled>", "TestClient1", "TestClient2", "Acme Ltd" }, App.Names(Global.Data.ListClients(), "ClientName"));
				Assert.Equal(2, Global.Data.ListClients().Rows[3]["RateProfileID"]);
				Assert.Equal(new[] { "<UnFiled>", "TestClient1", "TestClient2", "Acme Ltd" }, App.Names(Shown(form), "ClientName"));
			}
		}

		[Fact]
		public void TappingAProjectShowsItsClientAndSaveKeepsIt()
		{
			App.FreshDatabase();
			// Client ID 2 is shown in the combo as TestClient1, which is what the tap below must
			// select.
			Global.Data.AddProject("Website", 2);
			using (frmLists form = Open(2))
			{
				Tap(form, 1);
				Assert.Equal("Website", Text(form, "txtbxName").Text);
				Assert.Equal("TestClient1", App.Get<ComboBox>(form, "cbxOptions").Text);

				Text(form, "txtbxName").Text = "Web shop";
				App.Call(form, "btnSave_Click");
				App.Settle();

				DataRow saved = Global.Data.ListProjects().Rows[1];
				Assert.Equal("Web shop", saved["ProjectName"]);
				Assert.Equal(2, saved["ClientID"]);
				// Two rows, '<UnFiled>' and the edited project, show that the Save updated the
				// tapped project.
				Assert.Equal(2, Shown(form).Rows.Count);
			}
		}

		[Fact]
		public void ARateProfileSavesBlankRatesAsZeroAndATapFillsTheRatesForUpdate()
		{
			App.FreshDatabase();
			using (frmLists form = Open(4))
			{
				Text(form, "txtbxName").Text = "Standard";
				Text(form, "txtbxHourlyRate").Text = "45.5";
				App.Call(form, "btnSave_Click");
				App.Settle();

				DataRow added = Global.Data.ListRateProfile().Rows[1];
				// The overtime, tax and break fields were left blank, yet they are stored as zeros
				// rather than rejected.
				Assert.Equal(new object[] { "Standard", 45.5, 0.0, 0.0, 0.0, 0 }, new[] { added["RateProfileName"], added["RateProfileHourly"],
					added["RateProfileOvertime"], added["RateProfileTaxe1"], added["RateProfileTaxe2"], added["RateProfileBreak"] });

				Tap(form, 1);
				// The tap formats rates with two decimals and the break as a whole number, so 45.5
				// comes back as "45.50".
				Assert.Equal("45.50", Text(form, "txtbxHourlyRate").Text);
				Assert.Equal("0.00", Text(form, "txtbxOvertimeRate").Text);
				Assert.Equal("0", Text(form, "txtbxLunchBreak").Text);
				Text(form, "txtbxOvertimeRate").Text = "60";
				App.Call(form, "btnSave_Click");
				App.Settle();

				// Still two rows: the seed profile plus the updated one, not a third.
				Assert.Equal(2, Global.Data.ListRateProfile().Rows.Count);
				Assert.Equal(60.0, Global.Data.ListRateProfile().Rows[1]["RateProfileOvertime"]);
			}
		}

		[Theory]
		[InlineData(3, "TaskName")]
		[InlineData(5, "ExpenseTypeName")]
		public void TasksAndExpenseTypesAreAddedThenUpdatedFromTheTappedRow(int panel, string column)
		{
			App.FreshDatabase();
			using (frmLists form = Open(panel))
			{
				// The count is taken before saving, so the new row lands at that index: 1 for
				// tasks, with one seed row, and 6 for expense types, with six.
				int count = Shown(form).Rows.Count;
				Text(form, "txtbxName").Text = "Design";
				App.Call(form, "btnSave_Click");
				App.Settle();
				Assert.Equal("Design", Shown(form).Rows[count][column]);

				Tap(form, count);
				Assert.Equal("Design", Text(form, "txtbxName").Text);
				Text(form, "txtbxName").Text = "Review";
				App.Call(form, "btnSave_Click");
				App.Settle();

				DataTable shown = Shown(form);
				Assert.Equal(count + 1, shown.Rows.Count);
				Assert.Equal("Review", shown.Rows[count][column]);
			}
		}

		[Theory]
		[InlineData(1, "Are you sure you want to delete this client?")]
		[InlineData(2, "Are you sure you want to delete this project?")]
		[InlineData(3, "Are you sure you want to delete this task?")]
		[InlineData(4, "Are you sure you want to delete this rate profile?")]
		[InlineData(5, "Are you sure you want to delete this expense type?")]
		public void DeleteAsksAndRemovesTheTappedRowOnlyOnYes(int panel, string question)
		{
			App.FreshDatabase();
			// These additions give every panel at least two rows, so row 1 is never the protected
			// '<UnFiled>' row 0.
			Global.Data.AddProject("Website", 2);
			Global.Data.AddTask("Design");
			Global.Data.AddRateProfile("Standard", 50, 75, 0, 0, 30);
			using (frmLists form = Open(panel))
			{
				int count = Shown(form).Rows.Count;
				// The first column's value of row 1 is kept so the Select below can prove that
				// this very row is gone, not just some row.
				object second = Shown(form).Rows[1][0];

				Tap(form, 1);
				// A No answer must show exactly one question, worded for the panel, and must leave
				// the row count unchanged.
				using (MessageBoxes boxes = new MessageBoxes(DialogResult.No))
				{
					App.Call(form, "btnDelete_Click");
					Assert.Equal(new[] { question }, boxes.Texts);
				}
				Assert.Equal(count, Shown(form).Rows.Count);

				using (MessageBoxes boxes = new MessageBoxes(DialogResult.Yes))
					App.Call(form, "btnDelete_Click");
				App.Settle();

				DataTable shown = Shown(form);
				Assert.Equal(count - 1, shown.Rows.Count);
				// The filter is built as "<first column> = <value>"; an empty result means no row
				// with the deleted value remains.
				Assert.Empty(shown.Select(shown.Columns[0].ColumnName + " = " + second));
				// A confirmed delete also clears the name box.
				Assert.Equal("", Text(form, "txtbxName").Text);
			}
		}

		[Fact]
		public void AnEmptyNameRowZeroOrNoSelectionShowsTheCodesMessageAndChangesNothing()
		{
			App.FreshDatabase();
			using (frmLists form = Open(3))
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				// With an empty name, Save gives "Please enter a name." and Delete with nothing
				// tapped gives "Please select an item from the list.".
				App.Call(form, "btnSave_Click");
				App.Call(form, "btnDelete_Click");
				Tap(form, 0);
				// Tapping row 0 still loads '<UnFiled>' into the field; only the Save and Delete
				// that follow are refused.
				Assert.Equal("<UnFiled>", Text(form, "txtbxName").Text);
				App.Call(form, "btnSave_Click");
				// The refused Save drops the selection, which is why row 0 is tapped again before
				// Delete.
				Assert.Equal(-1, List(form).ActiveRowIndex);
				Tap(form, 0);
				App.Call(form, "btnDelete_Click");

				Assert.Equal(new[] { "Please enter a name.", "Please select an item from the list.",
					"You can't remove and/or edit this field.", "You can't remove and/or edit this field." }, boxes.Texts);
				// After all four refusals the task table still holds only its seed row.
				Assert.Equal(new[] { "<UnFiled>" }, App.Names(Global.Data.ListTasks(), "TaskName"));
			}
		}

		[Fact]
		public void ANonNumericRateShowsAMessageAndSavesNothing()
		{
			App.FreshDatabase();
			using (frmLists form = Open(4))
			using (MessageBoxes boxes = new MessageBoxes(DialogResult.OK))
			{
				Text(form, "txtbxName").Text = "Standard";
				Text(form, "txtbxHourlyRate").Text = "abc";
				// "abc" as the hourly rate is caught by the form's own check and gives the
				// profile-rate message.
				App.Call(form, "btnSave_Click");
				Text(form, "txtbxHourlyRate").Text = "45";
				Text(form, "txtbxOvertimeRate").Text = "abc";
				// A valid hourly rate lets the bad overtime rate past that check, so the failure
				// comes from the conversion and is shown as a message starting "Error message".
				App.Call(form, "btnSave_Click");

				Assert.Equal("Please enter a profile rate.", boxes.Texts[0]);
				Assert.StartsWith("Error message", boxes.Texts[1]);
				// Only the seed profile remains, and the name box keeps what was typed so the
				// entry can be corrected.
				Assert.Equal(1, Global.Data.ListRateProfile().Rows.Count);
				Assert.Equal("Standard", Text(form, "txtbxName").Text);
			}
		}

		// Opens the list as Tools > Lists does and lets its fill thread finish.
		private static frmLists Open(int panel)
		{
			frmLists form = new frmLists();
			form.ShowPanel = panel;
			form.Show();
			App.Settle();
			return form;
		}

		// A tap on a row of the list, 16 pixels high each.
		private static void Tap(frmLists form, int row)
		{
			AdvancedList list = List(form);
			// OnMouseDown is not public, so reflection raises it; y = row * 16 + 8 is the middle
			// of the row (row 1 gives 24) and x = 20 is inside the list.
			list.GetType().GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 20, row * 16 + 8, 0) });
		}

		private static AdvancedList List(frmLists form)
		{
			return App.Get<AdvancedList>(form, "adlList");
		}

		private static TextBox Text(frmLists form, string name)
		{
			return App.Get<TextBox>(form, name);
		}

		/// <summary>
		/// The list's bound DataTable, i.e. what is displayed, which can differ from the database
		/// until the refill has run.
		/// </summary>
		private static DataTable Shown(frmLists form)
		{
			return (DataTable)List(form).DataSource;
		}
	}
}
