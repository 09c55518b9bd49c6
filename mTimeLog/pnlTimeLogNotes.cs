/*
 * Paints the backdrop of the time log notes screen. In portrait it draws the shared frame and
 * background images, a "Time Log" title, and white captions for follow-up, billing, billing status
 * and note. These go into an off-screen bitmap, which is copied to the control in one draw.
 * Landscape and square screens get only the dark blue fill.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;

namespace mTimeLog
{
	public class pnlTimeLogNotes:System.Windows.Forms.Control
	{
		/// <summary>
		/// Scratch holder for the image currently being drawn; each image is disposed right after
		/// its draw, so nothing stays loaded between paints.
		/// </summary>
		Image backgroundImage;


		public pnlTimeLogNotes()
		{
		}
		protected override void OnPaint(PaintEventArgs e) 
		{
			Bitmap offScreenBmp;
			Graphics offScreenGraphics;
			SolidBrush backBrush,whiteBrush;

			// Sized from Bounds, so the single DrawImage at 0,0 covers every pixel; this lets
			// OnPaintBackground skip the erase.
			offScreenBmp = new Bitmap(this.Bounds.Width,this.Bounds.Height);
			offScreenGraphics = Graphics.FromImage(offScreenBmp);
			backBrush=new SolidBrush(Global.Const.Color_DarkBlue);
			whiteBrush=new SolidBrush(Global.Const.Color_White);
			Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);
			Font labelFont = new Font("Arial", 8.5f, FontStyle.Regular);

			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
				offScreenGraphics.FillRectangle(backBrush,0 ,0,this.Width, this.Height);
			}
			else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
				//Portrait
				offScreenGraphics.FillRectangle(backBrush,0 ,0,this.Width, this.Height);
				backgroundImage=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
				offScreenGraphics.DrawImage(backgroundImage, 10, 10);
				backgroundImage.Dispose();
				backgroundImage=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
				offScreenGraphics.DrawImage(backgroundImage,0,178);
				backgroundImage.Dispose();
				offScreenGraphics.DrawString("Time Log",  titleFont,backBrush, 20 ,11);
				// Section headings sit at x 24, and their options are indented to x 50. Further
				// options on the same row go at x 128 and x 186, as with Not Billed, Billed and
				// Paid on y 127.
				offScreenGraphics.DrawString("Follow Up Status",  labelFont,whiteBrush, 24 ,36);
				offScreenGraphics.DrawString("Flag for Follow Up",  labelFont,whiteBrush, 50 ,53);
				offScreenGraphics.DrawString("Billing",  labelFont,whiteBrush, 24 ,73);
				offScreenGraphics.DrawString("Billable",  labelFont,whiteBrush, 50 ,89);
				offScreenGraphics.DrawString("Private",  labelFont,whiteBrush, 128 ,89);
				offScreenGraphics.DrawString("Billing Status",  labelFont,whiteBrush, 24 ,109);
				offScreenGraphics.DrawString("Not Billed",  labelFont,whiteBrush, 50 ,127);
				offScreenGraphics.DrawString("Billed",  labelFont,whiteBrush, 128 ,127);
				offScreenGraphics.DrawString("Paid",  labelFont,whiteBrush, 186 ,127);
				offScreenGraphics.DrawString("Note",  labelFont,whiteBrush, 24 ,145);
			}
			else
			{
				offScreenGraphics.FillRectangle(backBrush,0 ,0,this.Width, this.Height);

			}

			e.Graphics.DrawImage(offScreenBmp, 0,0);
			offScreenGraphics.Dispose();
			offScreenBmp.Dispose();
			backBrush.Dispose();
			whiteBrush.Dispose();
			titleFont.Dispose();
			labelFont.Dispose();
			// Runs after the blit, so any Paint handlers draw over the finished backdrop.
			base.OnPaint(e);
		}

		protected override void OnPaintBackground (PaintEventArgs e) 
		{ 
			// Do not call the control's base OnPaintBackground. Doing so causes UI glitches.
		}

	}

}
