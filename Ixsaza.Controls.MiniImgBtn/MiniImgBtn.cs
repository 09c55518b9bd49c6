using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Ixsaza.Controls.MiniImgBtn
{
	/// <summary>
	/// Summary description for MiniImgBtn.
	/// </summary>
	public class MiniImgBtn : UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Image
		public virtual System.Drawing.Image Image
		{
			get
			{
				return image;
			}			
			set
			{
				image = value;
				OnResize ( null );
				this.Invalidate ();
			}
		}	// end property Image
		#endregion

		private System.Drawing.Image image = null;
		private bool bPushed;

		public MiniImgBtn()
		{
			// This call is required by the Windows.Forms Designer.
			
			InitializeComponent();
			bPushed = false;
			this.Size = new Size ( 21, 21 );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if ( m_bmpOffscreen != null )
					m_bmpOffscreen.Dispose ();
			}
			base.Dispose( disposing );
		}
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container ();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }
		#endregion


		// Our code

		private Bitmap m_bmpOffscreen = null;

		protected override void OnPaint ( PaintEventArgs e )
		{
			// The offscreen bitmap is kept between paints and rebuilt only when the client size
			// changes, disposing the old one first.
			if ( m_bmpOffscreen == null
				|| m_bmpOffscreen.Width != this.ClientSize.Width
				|| m_bmpOffscreen.Height != this.ClientSize.Height )
			{
				if ( m_bmpOffscreen != null )
					m_bmpOffscreen.Dispose ();
				m_bmpOffscreen = new Bitmap 
					( this.ClientSize.Width, this.ClientSize.Height );
			}	// end if

			using ( Graphics gp = Graphics.FromImage ( m_bmpOffscreen ) )
			{
				gp.Clear ( this.BackColor );

				Rectangle r;
				int iX, iY;

				if ( image != null )
				{
					// A 21-pixel control and a 16-pixel image give (21-16)/2 = 2, or 3 when
					// pushed. A larger image gives a negative offset and is clipped.
					iX = ( this.Width - image.Width ) / 2;
					iY = ( this.Height - image.Height ) / 2;
					if ( ! bPushed )
					{
						r = new Rectangle ( iX, iY,
							image.Width, image.Height );
					}	// end if
					else
					{
						r = new Rectangle ( iX+1, iY+1,
							image.Width, image.Height );
					}	// end else

					// How else to remove the back color of the image?
					ImageAttributes imgatt = new ImageAttributes ();
					// Low and high keys are the same colour, so only exact matches of the top-left
					// pixel become transparent.
					imgatt.SetColorKey ( this.BackgroundImageColor ( image ),
						this.BackgroundImageColor ( image ) );

					gp.DrawImage ( image, r, 0, 0, image.Width,
						image.Height, GraphicsUnit.Pixel, imgatt );
					imgatt.Dispose ();

				}	// end if


				if ( this.bPushed )
				{
					r = this.ClientRectangle;
					// DrawRectangle covers one pixel past Width and Height, so shrinking by one
					// keeps the frame inside the client area.
					r.Width -= 1;
					r.Height -= 1;
					using ( Pen pen = new Pen ( Color.Black ) )
					{
						gp.DrawRectangle ( pen, r );
					}
				}
			}
			e.Graphics.DrawImage ( this.m_bmpOffscreen, 0, 0 );
			
			base.OnPaint ( e );
		}

		/// <summary>
		/// Empty on purpose: OnPaint clears and redraws the whole client area, so letting the base
		/// erase it first would only cause flicker.
		/// </summary>
		protected override void OnPaintBackground ( PaintEventArgs e)
		{
			return;
		}
	

		protected override void OnMouseDown ( MouseEventArgs e )
		{
			bPushed = true;
			this.Invalidate ();
		}

		protected override void OnMouseUp ( MouseEventArgs e )
		{
			bPushed = false;
			this.Invalidate ();
		}

		// How else to set the transparent color of the image?
		private Color BackgroundImageColor ( Image image )
		{
			// GetPixel needs a Bitmap, so the image is copied and the copy released after one
			// pixel is read.
			using ( Bitmap bmp = new Bitmap ( image ) )
			{
				return bmp.GetPixel ( 0, 0 );
			}
		}

	}	// end class

}	// end namesapce
