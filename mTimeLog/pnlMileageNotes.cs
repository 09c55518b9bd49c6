/*
 * Custom control that draws a mileage notes panel by building each frame on an off-screen bitmap
 * and copying it to the screen in one draw call. The layout depends on the primary screen's
 * orientation: a portrait screen gets a frame image, a background image and fixed labels, while a
 * landscape or square screen gets only a dark blue fill.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlServerCe;
namespace mTimeLog
{
    public class pnlMileageNotes : Control
    {
        /// <summary>
        /// Holds each embedded image only while it is drawn, because OnPaint disposes it right
        /// afterwards, so it is not usable between paints.
        /// </summary>
        Image backgroundImage;
        public pnlMileageNotes()
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap tempimg;
            Graphics tempgfx;
            SolidBrush brush_def;
            SolidBrush brush_white;
            // The buffer is sized to the control's bounds so that it covers the whole surface.
            tempimg = new Bitmap(this.Bounds.Width, this.Bounds.Height);
            tempgfx = Graphics.FromImage(tempimg);
            brush_def = new SolidBrush(Global.Const.Color_DarkBlue);
            brush_white = new SolidBrush(Global.Const.Color_White);
            Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);
            Font labelFont = new Font("Arial", 8.5f, FontStyle.Regular);
            // Compares the screen's dimensions, not the control's, to choose between the layouts.
            if (Screen.PrimaryScreen.Bounds.Width > Screen.PrimaryScreen.Bounds.Height)
            {
                tempgfx.FillRectangle(brush_def, 0, 0, this.Width, this.Height);
            }
            else if (Screen.PrimaryScreen.Bounds.Width < Screen.PrimaryScreen.Bounds.Height)
            {
                tempgfx.FillRectangle(brush_def, 0, 0, this.Width, this.Height);
                backgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
                tempgfx.DrawImage(backgroundImage, 10, 10);
                backgroundImage.Dispose();
                backgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
                tempgfx.DrawImage(backgroundImage, 0, 178);
                backgroundImage.Dispose();
                // The title is drawn in dark blue over the frame image placed at (10, 10), while
                // the labels below it use the white brush.
                tempgfx.DrawString("Mileage", titleFont, brush_def, 20, 11);
                tempgfx.DrawString("Follow Up Status", labelFont, brush_white, 24, 36);
                tempgfx.DrawString("Flag for Follow Up", labelFont, brush_white,50, 53);
                tempgfx.DrawString("Billing", labelFont, brush_white, 24, 73);
                tempgfx.DrawString("Billable", labelFont, brush_white, 50, 89);
                tempgfx.DrawString("Private", labelFont, brush_white, 128, 89);
                tempgfx.DrawString("Billing Status", labelFont, brush_white, 24, 109);
                tempgfx.DrawString("Not Billed", labelFont, brush_white, 50, 127);
                tempgfx.DrawString("Billed", labelFont, brush_white, 128, 127);
                tempgfx.DrawString("Paid", labelFont, brush_white, 186, 127);
                tempgfx.DrawString("Note", labelFont, brush_white, 24, 145);

            }
            else
            {
                tempgfx.FillRectangle(brush_def, 0, 0, this.Width, this.Height);
            }
            // The buffer is copied only after all drawing is finished, so the screen receives one
            // finished image.
            e.Graphics.DrawImage(tempimg, 0, 0);
            tempgfx.Dispose();
            tempimg.Dispose();
            brush_def.Dispose();
            brush_white.Dispose();
            titleFont.Dispose();
            labelFont.Dispose();
            base.OnPaint(e);
        }
        /// <summary>
        /// The empty override skips the default background erase, so the control's whole surface
        /// comes from OnPaint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

    }
}
