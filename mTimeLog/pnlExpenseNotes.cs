/*
 * Paints the expense note form's static backdrop: a dark blue fill and, on a portrait primary
 * screen, a frame image, a lower background image, an "Expense" title and white section labels.
 * The labels are Follow Up Status, Billing, Billing Status and Note, with option captions placed
 * beside where input controls sit. Everything is drawn into a bitmap the size of the control,
 * which is then copied in one draw. OnPaintBackground is empty, so nothing erases the control
 * between paints.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace mTimeLog
{
	/// <summary>
	/// Panel drawing the expense note screen
	/// </summary>
	public class pnlExpenseNotes : Control
	{
		#region fields
		/// <summary>
		/// Reused for the two embedded images in turn; each is disposed as soon as it has been
		/// drawn.
		/// </summary>
		Image backgroundImage;
		#endregion fields
		/// <summary>
		/// Represents pnlExpenseNotes constructor
		/// </summary>
		public pnlExpenseNotes()
		{

		}
		/// <summary>
		/// Represents OnPaint method - draws user interface
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Off-screen buffer covering the whole control, filled before anything else is drawn
			// on it.
			Bitmap drawBitmap = new Bitmap(this.Bounds.Width,this.Bounds.Height);
			Graphics drawGraphics = Graphics.FromImage(drawBitmap);
			SolidBrush backgroundBrush = new SolidBrush(Global.Const.Color_DarkBlue);
			// White brush used only for the label text; the title keeps the dark blue brush.
			SolidBrush brushWhite = new SolidBrush(Global.Const.Color_White);
			Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);
			Font labelFont = new Font("Arial", 8.5f, FontStyle.Regular);
			// Landscape and square screens get only the plain fill; the labels exist only in the
			// portrait branch.
			if ((Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height))
			{
				drawGraphics.FillRectangle(backgroundBrush, 0, 0, this.Width, this.Height);
			}
			else if ((Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height))
			{
				drawGraphics.FillRectangle(backgroundBrush, 0, 0, this.Width, this.Height);

				backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
				drawGraphics.DrawImage(backgroundImage, 10, 10);
				backgroundImage.Dispose();

				backgroundImage = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
				drawGraphics.DrawImage(backgroundImage, 0, 178);
				backgroundImage.Dispose();

				// Drawn in the background colour, so it shows only over the frame image drawn at
				// (10, 10).
				drawGraphics.DrawString("Expense", titleFont, backgroundBrush, 20, 11);
				//STATUS
				drawGraphics.DrawString("Follow Up Status", labelFont, brushWhite, 24, 36);
				// Captions are indented to x = 50, while section headings sit at x = 24.
				drawGraphics.DrawString("Flag for Follow Up", labelFont, brushWhite, 50, 53);
				//BILLING
                drawGraphics.DrawString("Billing"        , labelFont, brushWhite, 24, 73);
				// "Billable" and "Private" share y = 89 and are separated only by x position, 50
				// and 128.
				drawGraphics.DrawString("Billable"        , labelFont, brushWhite, 50, 89);
				drawGraphics.DrawString("Private"        , labelFont, brushWhite, 128, 89);
				//BILLING STATUS
				drawGraphics.DrawString("Billing Status" , labelFont, brushWhite, 24, 109);
				// The three status captions share y = 127 at x = 50, 128 and 186; moving one means
				// checking it does not overlap its neighbours.
				drawGraphics.DrawString("Not Billed"     , labelFont, brushWhite, 50, 127);
				drawGraphics.DrawString("Billed"     , labelFont, brushWhite, 128, 127);
				drawGraphics.DrawString("Paid"     , labelFont, brushWhite, 186, 127);
                //NOTE
				drawGraphics.DrawString("Note", labelFont, brushWhite, 24, 145);
			}
			else
			{
				drawGraphics.FillRectangle(backgroundBrush, 0, 0, this.Width, this.Height);
			}

			// One copy of the finished buffer to the screen, after all drawing is done.
			e.Graphics.DrawImage(drawBitmap, 0, 0);

			// Every brush, font and the buffer is created anew on each paint, so all of them are
			// disposed here.
			drawGraphics.Dispose();
			drawBitmap.Dispose();
			backgroundBrush.Dispose();
			brushWhite.Dispose();
			titleFont.Dispose();
			labelFont.Dispose();
			base.OnPaint(e);
		}
		/// <summary>
		/// Represents OnPaintBackground method - draws user interface
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
	}
}
