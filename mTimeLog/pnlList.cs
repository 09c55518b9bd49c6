/*
 * Custom-painted background control for the list screens, which draws a title and field labels
 * chosen by ShowPanel. Like the settings form, it paints into an off-screen bitmap and copies it
 * in one call, with images and text drawn only when the primary screen is portrait. Any other
 * orientation gets only a dark-blue fill.
 */
using System;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;
using System.Drawing;
using Ixsaza;
using System.Reflection;

namespace mTimeLog
{
	public class pnlList : Control
	{
		/// <summary>
		/// Values are compared against ShowPanel after casting to int.
		/// </summary>
		public enum ListPanel
		{
			Clients = 1,
			Projects = 2,
			Tasks = 3,
			Rates = 4,
			ExpenseType = 5
		}

		private Image backgroundImage;
		/// <summary>
		/// Holds the ListPanel value to draw; the default 0 matches no branch.
		/// </summary>
		private int mypanel;

		/// <summary>
		/// Setting this does not repaint the control; the new labels appear on the next paint.
		/// </summary>
		public int ShowPanel
		{
			get
			{
				return mypanel;
			}
			set
			{
				mypanel = value;
			}
		}

		public pnlList()
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Bitmap bitmap = new Bitmap(this.Bounds.Width, this.Bounds.Height);
			Graphics graphics = Graphics.FromImage(bitmap);
			SolidBrush brushBackground_Windows = new SolidBrush(Global.Const.Color_DarkBlue);
			SolidBrush brushFontWhite = new SolidBrush(Global.Const.Color_White);
			Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);
			Font labelFont = new Font("Arial", 8.5f, FontStyle.Regular);

			#region Check Screen Resolution

			if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
			{
				graphics.FillRectangle(brushBackground_Windows, 0, 0, this.Width, this.Height);
			}
			else if (Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
			{
				graphics.FillRectangle(brushBackground_Windows, 0, 0, this.Width, this.Height);

				#region Draw Images

				// Each image is loaded from the assembly's embedded resources and disposed right
				// after drawing, so nothing is held between paints.
				backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
				graphics.DrawImage(backgroundImage, 10, 10);
				backgroundImage.Dispose();

				backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
				graphics.DrawImage(backgroundImage, 0, 178);
				backgroundImage.Dispose();

				#endregion

				#region Draw Strings

				// A value outside 1 to 5, including the default 0, draws the frame and background
				// image but no title or labels.
				if (this.mypanel == (int)ListPanel.Clients)
				{
					graphics.DrawString("Clients", titleFont,
						brushBackground_Windows, 20, 11);

					graphics.DrawString("Name", labelFont,
						brushFontWhite, 24, 106);

					graphics.DrawString("Acct No", labelFont,
						brushFontWhite, 124, 106);

					graphics.DrawString("Contact", labelFont,
						brushFontWhite, 24, 141);

					graphics.DrawString("Phone", labelFont,
						brushFontWhite, 124, 141);

					graphics.DrawString("Rate Profile", labelFont,
						brushFontWhite, 24, 176);
				}
				else if (this.mypanel == (int)ListPanel.Projects)
				{
					graphics.DrawString("Projects", titleFont,
						brushBackground_Windows, 20, 11);

					graphics.DrawString("Name", labelFont,
						brushFontWhite, 24, 140);

					graphics.DrawString("Client", labelFont,
						brushFontWhite, 24, 176);
				}
				else if (this.mypanel == (int)ListPanel.Tasks)
				{
					graphics.DrawString("Tasks", titleFont,
						brushBackground_Windows, 20, 11);

					graphics.DrawString("Name", labelFont,
						brushFontWhite, 24, 140);
				}
				else if (this.mypanel == (int)ListPanel.Rates)
				{
					graphics.DrawString("Rate Profiles", titleFont,
						brushBackground_Windows, 20, 11);

					graphics.DrawString("Name", labelFont,
						brushFontWhite, 24, 106);

					graphics.DrawString("Hourly:", labelFont,
						brushFontWhite, 27, 148);

					graphics.DrawString("Taxe %:", labelFont,
						brushFontWhite, 20, 171);

					graphics.DrawString("Overtime:", labelFont,
						brushFontWhite, 122, 148);

					graphics.DrawString("Taxe %:", labelFont,
						brushFontWhite, 128, 171);

					graphics.DrawString("Lunch Break:", labelFont,
						brushFontWhite, 33, 196);

					graphics.DrawString("Minutes.", labelFont,
						brushFontWhite, 148, 196);

				}
				else if (this.mypanel == (int)ListPanel.ExpenseType)
				{
					graphics.DrawString("Expense Type", titleFont,
						brushBackground_Windows, 20, 11);

					graphics.DrawString("Name", labelFont,
						brushFontWhite, 24, 140);
				}

				#endregion
			}
			else
			{
				graphics.FillRectangle(brushBackground_Windows, 0, 0, this.Width, this.Height);
			}

			#endregion

			// Draw the Image
			e.Graphics.DrawImage(bitmap, 0, 0);

			graphics.Dispose();
			bitmap.Dispose();
			brushBackground_Windows.Dispose();
			brushFontWhite.Dispose();
			titleFont.Dispose();
			labelFont.Dispose();

			base.OnPaint(e);
		}

		/// <summary>
		/// Empty because OnPaint fills the whole control.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// no-op
		}
	}
}
