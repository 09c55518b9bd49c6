/*
 * Shows the About screen. On a portrait screen the form paints a framed layout into an off-screen
 * bitmap: embedded images, the assembly version, and the OS platform and version. It then copies
 * that bitmap to the screen in one draw. Two picture boxes, placed just above and below a white
 * panel, paint their own vertical gradient strips. Each one gets its window's device context
 * through native calls and fills it with GradientFill. The strips and the form bitmap are drawn
 * separately, so the box positions set in InitializeComponent must match the coordinates used in
 * OnPaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;


namespace mTimeLog
{
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		const int GRADIENT_FILL_RECT_H = 0x00000000;
		const int GRADIENT_FILL_RECT_V = 0x00000001;
		const int GRADIENT_FILL_TRIANGLE = 0x00000002;
		const int GRADIENT_FILL_OP_FLAG = 0x000000FF;
		[DllImport("Coredll.dll")]
		private static extern IntPtr GetCapture();
		[DllImport("Coredll.dll")]
		private static extern IntPtr GetDC(IntPtr hWnd);
		[DllImport("Coredll.dll")]
		private static extern void ReleaseDC(IntPtr hWnd, IntPtr hDC);
		[DllImport("Coredll.dll")]
		private static extern int GetLastError(); // For error reporting
		[DllImport("Coredll.dll")]
		private static extern bool Rectangle(IntPtr hdc,
			int nLeftRect,
			int nTopRect,
			int nRightRect,
			int nBottomRect);
		public struct TRIVERTEX
		{
			public Int32 x;
			public Int32 y;
			public Int32 Red;
			public Int32 Green;
			public Int32 Blue;
			public Int32 Alpha;
		}
		public struct GRADIENT_RECT
		{
			public Int32 UpperLeft;
			public Int32 LowerRight;
		}
		[DllImport("Coredll.dll")]
		public static extern bool GradientFill(IntPtr hdc,
			uint[] pVertex, int dwNumVertex,
			int[] pMesh, int dwNumMesh, int dwMode);
		Image backgroundImage;

		public About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			pb1.Paint += new PaintEventHandler(pb1_Paint);
			pb2.Paint += new PaintEventHandler(pb2_Paint);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		/// <summary>
		/// Composes the whole form on a bitmap of its own size and copies it in one draw, which is
		/// why OnPaintBackground can skip erasing. Only the portrait branch draws content; wider or
		/// square screens get a plain dark blue fill.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) 
		{
			Bitmap offScreenBmp;
			Graphics offScreenGraphics;
			SolidBrush backBrush,whiteBrush;

			offScreenBmp = new Bitmap(this.Bounds.Width,this.Bounds.Height);
			offScreenGraphics = Graphics.FromImage(offScreenBmp);
			backBrush=new SolidBrush(Global.Const.Color_DarkBlue);
			whiteBrush=new SolidBrush(Global.Const.Color_White);
			Font titleFont = new Font("Arial", 8.5f, FontStyle.Bold);
			Font smallFont = new Font("Arial", 7.5f, FontStyle.Bold);

			if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
				offScreenGraphics.FillRectangle(backBrush,0 ,0,this.Width, this.Height);
			}
			else if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width < System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height)
			{
				//Portrait
				offScreenGraphics.FillRectangle(backBrush,0 ,0,this.Width, this.Height);
				// Each embedded image is loaded, drawn and disposed on every paint, so no image is
				// kept between paints.
				backgroundImage=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.frameimage.jpg"));
				offScreenGraphics.DrawImage(backgroundImage, 10, 10);
				backgroundImage.Dispose();
				backgroundImage=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.Global.bkimage.jpg"));
				offScreenGraphics.DrawImage(backgroundImage,0,178);
				backgroundImage.Dispose();
				// The white panel spans y 50 to 104, between pb1 (y 33 to 48) and pb2 (from y
				// 106), which paint their gradient strips themselves.
				offScreenGraphics.FillRectangle(whiteBrush,21 ,50,200, 55);
				backgroundImage=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.About.aboutlogo.gif"));
				offScreenGraphics.DrawImage(backgroundImage,63,50);
				backgroundImage.Dispose();
				backgroundImage=new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("mTimeLog.images.About.frmaboutbottom2.jpg"));
				offScreenGraphics.DrawImage(backgroundImage, 21, 123);
				backgroundImage.Dispose();

				offScreenGraphics.DrawString("mTimeLog",  titleFont,backBrush, 20 ,11);					
				offScreenGraphics.DrawString(String.Format("mTimeLog V : {0}.{1}.{2}", Assembly.GetExecutingAssembly().GetName().Version.Major,Assembly.GetExecutingAssembly().GetName().Version.Minor,Assembly.GetExecutingAssembly().GetName().Version.Build),  titleFont,backBrush, 58 ,135);
				offScreenGraphics.DrawString("Platform : " + Environment.OSVersion.Platform,  titleFont,backBrush, 70 ,147);
				offScreenGraphics.DrawString("Version : " + Environment.OSVersion.Version.ToString(),  titleFont,backBrush, 64 ,159);
				offScreenGraphics.DrawString("custsupport@vendor.example",  titleFont,backBrush, 54 ,180);
				offScreenGraphics.DrawString("www.vendor.example",  titleFont,backBrush, 72 ,194);
				offScreenGraphics.DrawString("© 2004 - 2005 All Rights Reserved",  smallFont,backBrush, 30 ,217);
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
			smallFont.Dispose();
			base.OnPaint(e);
		}

		protected override void OnPaintBackground (PaintEventArgs e) 
		{ 
			// Do not call the control's base OnPaintBackground. Doing so causes UI glitches.
		}

		/// <summary>
		/// Packs two native vertex records as eight uints, in this order: x, y, Green in the high
		/// 16 bits with Red in the low 16, then Blue with Alpha zero. Each 8-bit channel is shifted
		/// into the high byte of its 16-bit slot, so Color.FromArgb(112,141,178) gives 0x8D007000
		/// and 0x0000B200. Mesh {0,1} joins the top-left vertex to the bottom-right one: 8/4 gives
		/// 2 vertices and 2/2 gives 1 rectangle.
		/// </summary>
		private void GradientFill(IntPtr hDC, Rectangle rcBounds, Color clr1, Color clr2, bool Vertical)
		{
			int[] mesh = {0, 1};
			uint[] vertex =
				{
					(uint)rcBounds.Left,(uint)rcBounds.Top,(uint)clr1.G << 0x18 | (uint)clr1.R << 8,(uint)clr1.B << 8
					,(uint)rcBounds.Right,(uint)rcBounds.Bottom,(uint)clr2.G << 0x18 | (uint)clr2.R << 8,(uint)clr2.B << 8
				};
			GradientFill(hDC, vertex, vertex.Length / 4, mesh, mesh.Length / 2, Vertical ? GRADIENT_FILL_RECT_V : GRADIENT_FILL_RECT_H);
		}

		void pb1_Paint(object sender, PaintEventArgs e)
		{
			// Taking capture briefly makes GetCapture return pb1's window handle, held in hDC as
			// named. Capture is dropped at once, and GetDC on that handle gives the box's
			// client-area context, which ReleaseDC returns after the fill.
			pb1.Capture = true;
			IntPtr hDC = GetCapture();
			pb1.Capture = false;
			IntPtr hDrawDC = GetDC(hDC);
			// pb1 fades top to bottom from blue-grey 112,141,178 to white, and pb2 does the
			// reverse, so both strips fade toward the white panel between them.
			GradientFill(hDrawDC, pb1.ClientRectangle, Color.FromArgb(112,141,178),Color.White,true);
			ReleaseDC(hDC, hDrawDC);
		}
		void pb2_Paint(object sender, PaintEventArgs e)
		{
			pb2.Capture = true;
			IntPtr hDC = GetCapture();
			pb2.Capture = false;
			IntPtr hDrawDC = GetDC(hDC);
			GradientFill(hDrawDC, pb2.ClientRectangle, Color.White,Color.FromArgb(112,141,178),true);
			ReleaseDC(hDC, hDrawDC);
		}

		#region Windows Form Designer Code
		private System.Windows.Forms.PictureBox pb1;
		private System.Windows.Forms.PictureBox pb2;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.pb1 = new System.Windows.Forms.PictureBox();
			this.pb2 = new System.Windows.Forms.PictureBox();
			// 
			// pb1
			// 
			this.pb1.Location = new System.Drawing.Point(21, 33);
			this.pb1.Size = new System.Drawing.Size(200, 16);
			// 
			// pb2
			// 
			this.pb2.Location = new System.Drawing.Point(21, 106);
			this.pb2.Size = new System.Drawing.Size(200, 16);
			this.Controls.Add(this.pb2);
			this.Controls.Add(this.pb1);


			this.Menu = this.mainMenu1;
			this.Text = "mTimeLog";
		}
		#endregion  

    }
}
