using System.IO;
using System.Threading;
using Xunit;

namespace mTimeLog.Tests
{
	public class StartupTests
	{
		[Fact]
		public void FirstStartCreatesTheDatabaseWithItsSeedRowsAndTheSecondCreatesNothing()
		{
			Global.Data.Close();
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

			Global.Data.AddTask("Design");
			using (Form1 second = new Form1())
				Assert.Equal(0, App.Get<int>(second, "numThreads"));
			Assert.Equal(2, Global.Data.ListTasks().Rows.Count);
		}

		[Fact]
		public void ASettingWrittenIsReadBackWhenTheSettingsAreLoadedAgain()
		{
			Global.Settings.SetValue(SettingKeys.CompanyAddress, "12 Main St.\r\nSpringfield");
			Global.Settings.SetValue(SettingKeys.NextInvoiceNumber, 1042);

			Settings reloaded = new Settings(SettingDefaults.Values);

			Assert.Equal("12 Main St.\r\nSpringfield", reloaded.GetString(SettingKeys.CompanyAddress));
			Assert.Equal(1042, reloaded.GetInt(SettingKeys.NextInvoiceNumber));
		}
	}
}
