/*
 * Covers the main form's start: creating and seeding the database when the file is missing, timing
 * a task for a chosen client and project, painting the About box, and ending the power-watch
 * thread on exit. Form1's background work is awaited by polling its private numThreads counter, at
 * most 200 times 25 ms, or by App.Settle. The About test paints the open form into a bitmap from a
 * timer tick and compares it pixel by pixel with the same line drawn directly.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace mTimeLog.Tests
{
	public class StartupTests
	{
		[Fact]
		public void FirstStartCreatesTheDatabaseWithItsSeedRowsAndTheSecondCreatesNothing()
		{
			Global.Data.Close();
			// With Global.Data closed and the file deleted, the next Form1 has to create the
			// database itself.
			File.Delete(App.DatabaseFile);

			using (Form1 first = new Form1())
			{
				for (int i = 0; i < 200 && App.Get<int>(first, "numThreads") > 0; i++)
					Thread.Sleep(25);
			}

			Assert.True(File.Exists(App.DatabaseFile));
			Assert.Equal(new[] { "<UnFiled>", "TestClient1", "TestClient2" }, App.Names(Global.Data.ListClients(), "ClientName"));
			Assert.Equal(new[] { "<UnFiled>" }, App.Names(Global.Data.ListProjects(), "ProjectName"));
			Assert.Equal(new[] { "<UnFiled>" }, App.Names(Global.Data.ListTasks(), "TaskName"));
			Assert.Equal(new[] { "<UnFiled>" }, App.Names(Global.Data.ListRateProfile(), "RateProfileName"));
			Assert.Equal(new[] { "<UnFiled>", "Advertising", "Hotel", "Gas", "Entertainment", "Plain Ticket" }, App.Names(Global.Data.ListExpenseType(), "ExpenseTypeName"));

			// The extra task shows the second start neither recreates nor reseeds the database: no
			// thread is started and both task rows remain.
			Global.Data.AddTask("Design");
			using (Form1 second = new Form1())
				Assert.Equal(0, App.Get<int>(second, "numThreads"));
			Assert.Equal(2, Global.Data.ListTasks().Rows.Count);
		}

		[Fact]
		public void StartDoneAndStopTimeATaskOfTheChosenClientProjectAndTask()
		{
			App.FreshDatabase();
			Global.Data.AddProject("Site", 2);
			// An expense of 12.5 on client 2, project 2 is what the label later shows as the
			// chosen project's expense.
			Global.Data.AddExpense(DateTime.Today.ToShortDateString(), 12.5, 1, false, true, false, "", 1, false, 2, 2, 1, 1);
			using (Form1 main = new Form1())
			{
				main.Show();
				App.Call(main, "btnStart_Click");
				// Done before the lists are filled keeps the choice open.
				App.Call(main, "btnSelectionDone_Click");
				Assert.True(App.Get<Panel>(main, "pnlTimeLogclntSelection").Visible);
				App.Settle();
				ComboBox clients = App.Get<ComboBox>(main, "cbxClients");
				// The three seed clients are loaded once the lists are filled.
				Assert.Equal(3, clients.Items.Count);
				clients.SelectedIndex = 1;
				App.Get<ComboBox>(main, "cbxProjects").SelectedIndex = 1;

				App.Call(main, "btnSelectionDone_Click");
				// The task combo was not touched, so the task stays '<UnFiled>'.
				Assert.Equal("TestClient1, Site, <UnFiled>", App.Get<Label>(main, "lblProjectinfo").Text);
				Assert.Equal("Expense: $12.50", App.Get<Label>(main, "lblExpenseTotal").Text);
				// Stop writes the time log for the chosen client and project.
				App.Call(main, "btnStop_Click");

				App.Call(main, "btnStart_Click");
				App.Settle();
				// The second start is cancelled, so only one time log is written.
				App.Call(main, "btnSelectionCancel_Click");
				main.Close();
			}

			DataTable logs = Global.Data.ListTimeLogs();
			Assert.Equal(1, logs.Rows.Count);
			Assert.Equal("Site", logs.Rows[0]["ProjectName"]);
		}

		[Fact]
		public void ToolsAboutOpensAndPaintsTheAssemblysVersionLine()
		{
			Bitmap painted = new Bitmap(240, 320);
			Exception error = null;
			using (Form1 main = new Form1())
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
			{
				timer.Interval = 50;
				// The tick looks for the open About form, paints it into the bitmap through its
				// protected OnPaint, keeps any exception for the assert below, and closes the
				// form.
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
						if (form is About)
						{
							timer.Stop();
							try
							{
								using (Graphics g = Graphics.FromImage(painted))
									form.GetType().GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
										.Invoke(form, new object[] { new PaintEventArgs(g, form.ClientRectangle) });
							}
							catch (Exception ex) { error = ex; }
							form.Close();
							return;
						}
				};
				timer.Start();
				// The timer is started before the click so its ticks, run by the message loop
				// while About is open, can find and close it.
				App.Call(main, "mnuToolsAbout_Click");
			}
			Assert.Null(error);

			// The same line drawn on the About text area's white, where About.OnPaint draws it.
			Version version = typeof(About).Assembly.GetName().Version;
			Bitmap expected = new Bitmap(240, 320);
			using (Graphics g = Graphics.FromImage(expected))
			{
				g.FillRectangle(Brushes.White, 21, 123, 200, 106);
				g.DrawString(String.Format("mTimeLog V : {0}.{1}.{2}", version.Major, version.Minor, version.Build),
					new Font("Arial", 8.5f, FontStyle.Bold), new SolidBrush(Global.Const.Color_DarkBlue), 58, 135);
			}
			// Only the text band is compared: rows 135 to 145 and columns 22 to 219.
			for (int y = 135; y < 146; y++)
				for (int x = 22; x < 220; x++)
					Assert.Equal(expected.GetPixel(x, y), painted.GetPixel(x, y));
		}

		[Fact]
		public void FileExitClosesTheMainScreenAndEndsThePowerWatchThread()
		{
			Form1 main = new Form1();
			main.Show();
			App.Settle();
			// m_th is the power-watch thread, which must be running once the form is shown.
			Thread watch = App.Get<Thread>(main, "m_th");
			Assert.True(watch.IsAlive);

			App.Call(main, "mnuExit_Click");
			// Up to ten Settle calls give the thread time to finish after exit.
			for (int i = 0; i < 10 && watch.IsAlive; i++)
				App.Settle();

			Assert.True(main.IsDisposed);
			Assert.False(watch.IsAlive);
		}
	}
}
