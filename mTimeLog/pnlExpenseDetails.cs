/*
 * Paints the static backdrop of the expense details screen. In portrait it draws the shared frame
 * and background images, an "Expense" title and white field labels from Date down to Receipt.
 * Everything goes into an off-screen bitmap, which is copied to the control in one draw. On
 * landscape or square screens only the dark blue fill is painted.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;

namespace mTimeLog
{
	public class pnlExpenseDetails:System.Windows.Forms.Control
	{
		/// <summary>
		/// Scratch holder for the image currently being drawn; each image is disposed right after
		/// its draw, so no live image stays here between paints.
		/// </summary>
		Image backgroundImage;


		public pnlExpenseDetails()
		{
		}
		protected override void OnPaint(PaintEventArgs e) 
		{
			Bitmap offScreenBmp;
			Graphics offScreenGraphics;
			SolidBrush backBrush,whiteBrush;

			// The bitmap matches the control's size, so the final DrawImage at 0,0 covers the
			// whole client area; this is why OnPaintBackground can skip erasing.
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
				offScreenGraphics.DrawString("Expense",  titleFont,backBrush, 20 ,11);
				// Labels step down by roughly 24 pixels, from y 43 to y 162, with Receipt set
				// further right at y 186.
				offScreenGraphics.DrawString("Date:",  labelFont,whiteBrush, 35 ,43);
				offScreenGraphics.DrawString("Client:",  labelFont,whiteBrush, 31 ,64);
				offScreenGraphics.DrawString("Project:",  labelFont,whiteBrush, 24 ,88);
				offScreenGraphics.DrawString("Task:",  labelFont,whiteBrush, 36 ,113);
				offScreenGraphics.DrawString("Type:",  labelFont,whiteBrush, 34 ,137);
				offScreenGraphics.DrawString("Amount:",  labelFont,whiteBrush, 21 ,162);
				offScreenGraphics.DrawString("Receipt",  labelFont,whiteBrush, 78 ,186);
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
