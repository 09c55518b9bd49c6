using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// Global's data object and settings are shared by the whole program, so tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace mTimeLog.Tests
{
	/// <summary>
	/// The program's state between tests: each test starts from a new database, made as the
	/// program's first start makes it, in the program's folder.
	/// </summary>
	public static class App
	{
		public static string DatabaseFile
		{
			get { return Path.Combine(Global.Settings.GetString(SettingKeys.DatabaseLocation), "mTimeLogDB.sdf"); }
		}

		public static void FreshDatabase()
		{
			Global.Data.Close();
			File.Delete(DatabaseFile);
			Global.Data.Local.CreateDatabase();
		}

		/// <summary>
		/// Reads a private field of one of the program's forms or classes.
		/// </summary>
		public static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// Runs a private event handler of a form, as a tap on its control would.
		/// </summary>
		public static void Call(object owner, string handler)
		{
			owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(owner, new object[] { owner, EventArgs.Empty });
		}

		/// <summary>
		/// Shows a screen and lets its loaders fill it.
		/// </summary>
		public static T Open<T>() where T : Form, new()
		{
			T form = new T();
			form.Show();
			Settle();
			return form;
		}

		/// <summary>
		/// The values of one column in a table's rows, in order.
		/// </summary>
		public static string[] Names(System.Data.DataTable table, string column)
		{
			string[] names = new string[table.Rows.Count];
			for (int i = 0; i < names.Length; i++)
				names[i] = table.Rows[i][column].ToString();
			return names;
		}

		/// <summary>
		/// The values of one column in the rows a list shows, in its order.
		/// </summary>
		public static string[] Column(Resco.Controls.AdvancedList.AdvancedList list, string column)
		{
			System.Data.DataView rows = (System.Data.DataView)list.DataSource;
			string[] values = new string[rows.Count];
			for (int i = 0; i < values.Length; i++)
				values[i] = rows[i][column].ToString();
			return values;
		}

		/// <summary>
		/// Taps a row of a list, as a finger on the screen would.
		/// </summary>
		public static void Tap(Resco.Controls.AdvancedList.AdvancedList list, int row)
		{
			MethodInfo rowAt = list.GetType().GetMethod("RowAt", BindingFlags.NonPublic | BindingFlags.Instance);
			int y = 0;
			while ((int)rowAt.Invoke(list, new object[] { y }) != row)
				y++;
			list.GetType().GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, y, 0) });
		}

		/// <summary>
		/// The colour a control paints at one of its points.
		/// </summary>
		public static System.Drawing.Color PaintedAt(Control control, int x, int y)
		{
			using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(control.Width, control.Height))
			{
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap))
					control.GetType().GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(control, new object[] { new PaintEventArgs(g, control.ClientRectangle) });
				return bitmap.GetPixel(x, y);
			}
		}

		/// <summary>
		/// Lets the form's worker threads finish and their Invoke calls run.
		/// </summary>
		public static void Settle()
		{
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(25);
			}
		}
	}

	/// <summary>
	/// Answers every message box shown while it is in use, and keeps their texts.
	/// </summary>
	public sealed class MessageBoxes : IDisposable
	{
		public readonly List<string> Texts = new List<string>();
		private readonly Timer m_timer = new Timer();

		public MessageBoxes(DialogResult answer)
		{
			m_timer.Interval = 20;
			m_timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text == null)
						continue;
					Texts.Add((string)text.GetValue(form));
					form.DialogResult = answer;
					return;
				}
			};
			m_timer.Start();
		}

		public void Dispose()
		{
			m_timer.Dispose();
		}
	}
}
