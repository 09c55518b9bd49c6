/*
 * Paints the expense log screen into an off-screen bitmap and copies it to the control in one
 * draw. When the primary screen is taller than it is wide, it draws a frame image, a lower
 * background image and a bold "Expense" title over a dark blue fill. Otherwise it paints only the
 * dark blue fill. OnPaintBackground does nothing, so the control is never erased separately, and
 * the full-size bitmap covers every pixel instead.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
namespace mTimeLog
{
	/// <summary>
	/// Panel drawing the expense log screen
	/// </summary>
	public class pnlExpenseLogs : Control
	{
		#region fields
		/// <summary>
		/// Holds each embedded image only while it is drawn; it is disposed right after, so between
		/// paints it refers to a disposed image.
		/// </summary>
		Image backgroundImage;
		#endregion fields

		/// <summary>
		/// Represents pnlExpenseLogs constructor
		/// </summary>
		public pnlExpenseLogs()
		{

		}
		/// <summary>
		/// Represents OnPaint method - draws user interface
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Sized to the control's bounds, so the single DrawImage onto e.Graphics replaces the
			// whole visible surface.
			Bitmap drawBitmap = new Bitmap(this.Bounds.Width, this.Bounds.Height);
			Graphics drawGraphics = Graphics.FromImage(drawBitmap);
			SolidBrush backgroundBrush = new SolidBrush(Global.Const.Color_DarkBlue);
			Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);

			// Orientation is judged from the primary screen's size, not from this control's size;
			// a square screen falls through to the final fill-only branch.
			if ((Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height))
			{
				drawGraphics.FillRectangle(backgroundBrush, 0, 0, this.Width, this.Height);
			}
			else if ((Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height))
			{
				drawGraphics.FillRectangle(backgroundBrush, 0, 0, this.Width, this.Height);

				// Both images are decoded from the assembly's embedded resources on every paint,
				// drawn once and disposed before the next one is loaded into the same field.
				backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
				drawGraphics.DrawImage(backgroundImage, 10, 10);
				backgroundImage.Dispose();

				backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
				drawGraphics.DrawImage(backgroundImage, 0, 178);
				backgroundImage.Dispose();

				// Uses the same dark blue brush as the fill, so the title is visible only where it
				// lands on the frame image drawn at (10, 10).
				drawGraphics.DrawString("Expense", titleFont, backgroundBrush, 20, 11);

			}
			else
			{
				drawGraphics.FillRectangle(backgroundBrush, 0, 0, this.Width, this.Height);
			}

			e.Graphics.DrawImage(drawBitmap, 0, 0);

			// These GDI objects are released only after the bitmap has been copied to the screen;
			// disposing them earlier would make that copy fail.
			drawGraphics.Dispose();
			drawBitmap.Dispose();
			backgroundBrush.Dispose();
			titleFont.Dispose();
			base.OnPaint(e);


		}/// <summary>
		 /// Represents OnPaintBackground method - draws user interface
		 /// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
	}
}
