/*
 * Paints a time-log detail panel by drawing into an off-screen bitmap and copying it to the screen
 * in one step. The branch depends on the orientation of the primary screen. When the screen is
 * taller than wide, it draws a frame image and a background image from embedded resources, then a
 * title and the field labels. In landscape or on a square screen it draws only the dark blue fill.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace mTimeLog
{
    public class pnlTimeLogDetails : Control
    {
        private Image backgroundImage;

        public pnlTimeLogDetails()
            : base()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The buffer matches the control's bounds, so the single DrawImage at (0,0) later
            // covers the whole control.
            Bitmap pnlOffScreenBuffer = new Bitmap(this.Bounds.Width, this.Bounds.Height);
            Graphics backBuffGfx = Graphics.FromImage(pnlOffScreenBuffer);
            SolidBrush backGroundBrush = new SolidBrush(Global.Const.Color_DarkBlue);
            SolidBrush forGroundBrush = new SolidBrush(Global.Const.Color_White);
            Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);
            Font labelFont = new Font("Arial", 8.5f, FontStyle.Regular);

            // This tests the primary screen's shape, not the control's. For example, a 240x320
            // screen takes the portrait branch.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
            {
                backBuffGfx.FillRectangle(backGroundBrush, 0, 0, this.Width, this.Height);
            }
            else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
            {
                backBuffGfx.FillRectangle(backGroundBrush, 0, 0, this.Width, this.Height);

                // Background Content
                backgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
                // Each resource image is drawn and disposed at once, so the backgroundImage field
                // holds a bitmap only while it is being drawn.
                backBuffGfx.DrawImage(backgroundImage, 10, 10);
                backgroundImage.Dispose();
                backgroundImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
                backBuffGfx.DrawImage(backgroundImage, 0, 178);
                backgroundImage.Dispose();
                // Background Text
                backBuffGfx.DrawString("Time Log", titleFont, backGroundBrush, 20, 11);
                // The labels sit at fixed pixel offsets about 22 pixels apart. The title above
                // them uses the dark blue brush on the frame image.
                backBuffGfx.DrawString("Start Date:", labelFont, forGroundBrush, 35, 48);
                backBuffGfx.DrawString("Start Time:", labelFont, forGroundBrush, 35, 69);
                backBuffGfx.DrawString("Client:", labelFont, forGroundBrush, 31, 91);
                backBuffGfx.DrawString("Project:", labelFont, forGroundBrush, 24, 113);
                backBuffGfx.DrawString("Task:", labelFont, forGroundBrush, 36, 135);
                backBuffGfx.DrawString("Stop Date:", labelFont, forGroundBrush, 36, 157);
                backBuffGfx.DrawString("Stop Time:", labelFont, forGroundBrush, 36, 181);
            }
            else
            {
                backBuffGfx.FillRectangle(backGroundBrush, 0, 0, this.Width, this.Height);
            }

            // The Paint event is raised only after the buffer is copied and the drawing objects
            // are disposed, so handlers draw on top of the panel.
            e.Graphics.DrawImage(pnlOffScreenBuffer, 0, 0);
            backBuffGfx.Dispose();
            pnlOffScreenBuffer.Dispose();
            backGroundBrush.Dispose();
            forGroundBrush.Dispose();
            titleFont.Dispose();
            labelFont.Dispose();

            base.OnPaint(e);
        }

        /// <summary>
        /// Left empty so no separate background erase happens, because OnPaint's buffer repaints
        /// every pixel.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
