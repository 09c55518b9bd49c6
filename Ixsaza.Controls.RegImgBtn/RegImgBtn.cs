/*
 * Draws a button entirely by itself: each property setter stores its value in a private field and
 * calls Invalidate, and OnPaint builds background color, state image, Image, text and border in
 * the off-screen bitmapBuffer before copying it to the screen in one call. Mouse handlers keep two
 * flags, _IsMouseDown for the pressed colors and image and bPushed for a one-pixel content shift.
 * OnClick clears the pressed state and passes DialogResult to the owning form. OnResize rebuilds
 * the buffer at the control's size, and colors left at Color.Empty are resolved at read time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.ComponentModel;

namespace Ixsaza.Controls.RegImgBtn
{
	/// <summary>
	/// A special Button using Region to handle paint event.
	/// </summary>
	public class RegImgBtn : System.Windows.Forms.Control 
	{
		// Exposed props must be storaged in local variables 
		private Color backColor = Color.Empty;
		/// <summary>
		/// Color.Empty here and in backColor, foreColor and activeForeColor means "not set": the
		/// getters then borrow a parent color, and the ShouldSerialize methods treat the value as
		/// default.
		/// </summary>
		private Color activeBackColor = Color.Empty;
		private Color disabledBackColor = Color.Empty;
		private System.Windows.Forms.BorderStyle borderStyle = BorderStyle.FixedSingle;
		private Color borderColor = Color.Black;
		private Color disabledBorderColor = SystemColors.GrayText;
		/// <summary>
		/// Set when any mouse button goes down and cleared when any goes up; while set, the image
		/// and border move one pixel down and right, independently of _IsMouseDown.
		/// </summary>
		private bool bPushed;
		/// <summary>
		/// Off-screen surface that OnPaint draws into; OnResize replaces it with one of the current
		/// size, and Dispose releases it.
		/// </summary>
		private Bitmap bitmapBuffer;
		private Graphics graphicsBuffer;
		/// <summary>
		/// True only from a left-button press until its release, a click, or the pointer leaving
		/// the client area; it selects the pressed image, ActiveBackColor and ActiveForeColor.
		/// </summary>
		private bool _IsMouseDown;
		private Image backgroundImage;
		private Image backgroundImagePressed;
		private Image backgroundImageDisabled;
		private DialogResult dialogResult;
		// Fonts
		private Font font = new Font("Tahoma", 8);
		private Color foreColor = Color.Empty;
		private Color activeForeColor = Color.Empty;
		private Color disabledForeColor = SystemColors.GrayText;
		// Image
		private Image image;
		private ContentAlignment imageAlign = ContentAlignment.MiddleCenter;
		// Others
		private object tag;
		private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
		private bool autoSize;
		/// <summary>
		/// When true, OnPaint treats the color of the Image's top-left pixel as transparent.
		/// </summary>
		private bool transparentImage = true;
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// 是否发射透明色
		/// </summary>
		public bool TransparentImage
		{
			get { return transparentImage; }
			set
			{
				transparentImage = value;
				this.Invalidate();
			}
		}


		/// <summary>
		/// 按钮文本
		/// </summary>
		public override string Text
		{
			get	{ return base.Text;	 }
			set
			{
				if ( base.Text != value )
				{
					base.Text = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// ShouldSerializeX methods tell the Windows Forms designer whether X differs from its
		/// default and must be written out; each one here compares against the field's initial
		/// value.
		/// </summary>
		public bool ShouldSerializeText()
		{
			return this.Text != "";
		}


		/// <summary>
		/// 非事件是时的背景色
		/// </summary>
		public override Color BackColor
		{
			get 
			{
				// An unset color follows the parent's BackColor on every read, so changing the
				// parent's color also changes this button; with no parent, Color.Empty itself is
				// returned.
				if ( backColor == Color.Empty && this.Parent!=null)
					return this.Parent.BackColor;
				return backColor; 
			}
			set
			{
				backColor = value;
				this.Invalidate();
			}
		}
		public bool ShouldSerializeBackColor()
		{
			return backColor !=Color.Empty;
		}
		/// <summary>
		/// 事件时的背景色
		/// </summary>
		public virtual Color ActiveBackColor
		{
			get 
			{
				// The pressed background defaults to the parent's ForeColor and ActiveForeColor to
				// the parent's BackColor, so by default a pressed button shows the parent's colors
				// swapped.
				if(  activeBackColor==Color.Empty && Parent!=null)
					return Parent.ForeColor;
				return activeBackColor; 
			}
			set
			{
				activeBackColor=value;
				this.Invalidate();
			}
		}
		public bool ShouldSerializeActiveBackColor()
		{
			return this.activeBackColor!=Color.Empty;
		}
		/// <summary>
		/// Gets or sets the Disabled Back Color. BackColor will be returned if the property has not been changed.
		/// 禁用时背景色，默认系统
		/// </summary>
		public virtual Color DisabledBackColor
		{
			get 
			{
				// Falls back through BackColor, so an unset value can resolve to the parent's
				// BackColor.
				if( disabledBackColor == Color.Empty )
					return BackColor; 
				return disabledBackColor; 
			}
			set
			{
				disabledBackColor = value;
				this.Invalidate();
			}
		}
		public bool ShouldSerializeDisabledBackColor()
		{
			return disabledBackColor!=Color.Empty;
		}

		/// <summary>
		/// Gets or Sets the BorderStyle of the control.
		/// </summary>
		public BorderStyle BorderStyle
		{
			get{ return borderStyle; }
			set
			{
				borderStyle = value;
				this.Invalidate();
			}
		}

		public virtual Color BorderColor
		{
			get{ return borderColor;	}
			set
			{
				borderColor = value;
				this.Invalidate();
			}
		}
		public bool ShouldSerializeBorderColor()
		{
			return borderColor!=Color.Black;
		}
		public virtual Color DisabledBorderColor
		{
			get{ return disabledBorderColor;	}
			set
			{
				disabledBorderColor = value;
				this.Invalidate();
			}
		}
		public bool ShouldSerializeDisabledBorderColor()
		{
			return disabledBorderColor!=SystemColors.GrayText;
		}

		/// <summary>
		/// Gets or Sets the Background image displayed on the button when pressed.
		/// </summary>
		public virtual Image BackgroundImagePressed
		{
			get{ return backgroundImagePressed; }
			set
			{
				backgroundImagePressed = value;
				// OnResize re-applies AutoSize and rebuilds the drawing buffer before the repaint.
				OnResize(null);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or Sets the Background image displayed on the button when disabled.
		/// </summary>
		public virtual Image BackgroundImageDisabled
		{
			get{ return backgroundImageDisabled; }
			set
			{
				backgroundImageDisabled = value;
				OnResize(null);
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or Sets the DialogResult of the Form.
		/// </summary>
		public virtual DialogResult DialogResult
		{
			// Only OnClick reads this; the default DialogResult.None turns off passing a result to
			// the form.
			get{ return dialogResult;	}
			set
			{
				dialogResult = value;
			}
		}

		/// <summary>
		/// Gets or Sets Auto Rezise of the control.
		/// </summary>
		public bool AutoSize
		{
			get{ return autoSize; }
			set
			{
				autoSize = value;

				// The size is copied from backgroundImage whenever this property is assigned, true
				// or false, if that image is set; OnResize repeats it later only while autoSize is
				// true.
				if(backgroundImage != null)
				{
					this.Width = backgroundImage.Width;
					this.Height = backgroundImage.Height;
				}

				this.Invalidate();
			}
		}
		/// <summary>
		/// 文本字型
		/// </summary>
		public override Font Font
		{
			get {	return font; }
			set
			{
				font = value;
				this.Invalidate();
			}
		}
		public bool ShouldSerializeFont()
		{
			// Must match the field initializer, Tahoma 8 Regular; any difference in name, size or
			// style causes the font to be written out.
			return (this.Font.Name != "Tahoma" 
				|| this.Font.Size != 8.0 
				|| this.Font.Style != FontStyle.Regular);
		}
		/// <summary>
		/// 文本颜色
		/// </summary>
		public override Color ForeColor
		{
			get 
			{
				if (foreColor==Color.Empty && Parent!=null)
					return Parent.ForeColor;
				return foreColor;
			}
			set
			{
				foreColor = value;
				this.Invalidate();
			}
		}
		public bool ShouldSerializeForeColor()
		{
			return foreColor!=Color.Empty;
		}
		/// <summary>
		/// 当被按下时文本颜色
		/// </summary>
		public virtual Color ActiveForeColor
		{
			get 
			{
				if( activeForeColor==Color.Empty && Parent!=null)
					return  Parent.BackColor;
				return activeForeColor; 
			}
			set
			{
				activeForeColor=value;
				this.Invalidate();
			}
		}
		public bool ShouldSerializeActiveForeColor()
		{
			return activeForeColor!=Color.Empty;
		}
		/// <summary>
		/// 禁用时文本颜色
		/// </summary>
		public virtual Color DisabledForeColor
		{
			get { return disabledForeColor;	}
			set
			{
				disabledForeColor = value;
				this.Invalidate();
			}
		}
		public bool ShouldSerializeDisabledForeColor()
		{
			return disabledForeColor!=SystemColors.GrayText;
		}

		/// <summary>
		/// 显示于按钮中间的图片
		/// </summary>
		public virtual Image Image
		{
			get{ return image; }
			set
			{
				image = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 显示于按钮中间的图片的位置
		/// </summary>
		public virtual ContentAlignment ImageAlign 
		{
			get { return imageAlign;	}
			set
			{
				imageAlign = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets or Sets Free Space for parameters
		/// </summary>
		public object Tag
		{
			// This property hides the inherited Control.Tag, so code that holds the control as a
			// Control reads and writes the base property, not this field.
			get{ return tag; }
			set	{ tag = value; }
		}

		/// <summary>
		/// 文本对齐（相对于按钮）
		/// </summary>
		public virtual ContentAlignment TextAlign 
		{
			get { return textAlign;	}
			set
			{
				textAlign = value;
				this.Invalidate();
			}
		}


		/// <summary>
		/// 复制点击事件到点击的按钮
		/// </summary>
		public void PerformClick()
		{
			// Goes through OnClick, so a call from code also sets the form's DialogResult, clears
			// the pressed state and raises Click.
			this.OnClick(new System.EventArgs());
		}
		#region INIT

		public RegImgBtn()
		{
			InitializeComponent();
		}
		/// <summary>
		/// 释放资源
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing is false, only the base class is called.
			if (disposing && components!=null)
				components.Dispose();
			if (disposing && bitmapBuffer != null)
				bitmapBuffer.Dispose();
			if (disposing && graphicsBuffer != null)
				graphicsBuffer.Dispose();
			base.Dispose(disposing);
		}

		#region	Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用在线编辑器修改此方法
		/// 的内容。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion

		#region Events
		// Content
		/// <summary>
		/// 背景由 OnPaint 绘制
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		/// <summary>
		/// 控件的绘制动作
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Covers a paint that arrives before OnResize has created a buffer; this one takes the
			// client size.
			if (this.bitmapBuffer == null)
				bitmapBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);

			// The Graphics is rebuilt on every paint, so it always targets the current
			// bitmapBuffer even after OnResize has replaced it.
			if (graphicsBuffer != null)
				graphicsBuffer.Dispose();
			graphicsBuffer = Graphics.FromImage(this.bitmapBuffer);

			Image img = backgroundImage;

			// Disabled takes priority over pressed; if the chosen image is null, nothing is drawn
			// over the cleared color and no other image is used instead.
			if (!this.Enabled)				
			{ 
				img = backgroundImageDisabled; 
			}
			else if (_IsMouseDown)
			{ 
				img = backgroundImagePressed; 
			}

			// Clear the buffer
			if (Enabled)
			{
				// The clear color uses the same priority: DisabledBackColor, then ActiveBackColor
				// while the left button is held, else BackColor.
				if (_IsMouseDown)
					graphicsBuffer.Clear(ActiveBackColor);
				else
					graphicsBuffer.Clear(this.BackColor);
			}
			else
				graphicsBuffer.Clear(DisabledBackColor);

			// Draw Background image
			if (img != null)
			{
				ImageAttributes attBgr = new ImageAttributes();

				// The whole source image is stretched over the client rectangle, so it takes the
				// control's proportions, not its own.
				graphicsBuffer.DrawImage(img, this.ClientRectangle, 0, 0 ,
					img.Width, img.Height, GraphicsUnit.Pixel, attBgr);
				attBgr.Dispose();
			}

			// Draw image
			if (Image != null)
			{
				// Uses the image's own size, so Image is drawn unscaled at the aligned position.
				Point position = GetLocationFromContentAlignment(ImageAlign, this.Image.Size);

				ImageAttributes attImg = new ImageAttributes();

				if(transparentImage)
				{
					// SetColorKey with equal low and high values makes transparent only pixels of
					// exactly this color, wherever they occur in the image.
					Color clrBackgroundColor = BackgroundImageColor(Image); 
					attImg.SetColorKey(clrBackgroundColor, clrBackgroundColor);
				}

				if (!this.bPushed)
				{
					Rectangle rectDest = new Rectangle(position.X, position.Y,
						image.Width, image.Height);
					graphicsBuffer.DrawImage(Image, rectDest, 0, 0 ,
						Image.Width, Image.Height, GraphicsUnit.Pixel, attImg);
				}
				else
				{
					// One pixel down and right while bPushed, which gives the pressed look.
					Rectangle rectDest = new Rectangle(position.X+ 1, position.Y+ 1, 
						image.Width, image.Height);
					graphicsBuffer.DrawImage(Image, rectDest, 0, 0 ,
						Image.Width, Image.Height, GraphicsUnit.Pixel, attImg);
				}
				attImg.Dispose();
			}

			// Draw Text
			if (Text != null)
			{
				Point position = new Point(0, 0);

				SolidBrush sbText = null;
				Graphics gText = null;
				SizeF sizeTxt = SizeF.Empty;
				Size sizeContent = Size.Empty;

				// Text is measured on a Graphics for the control's window, not the buffer, and the
				// float size is cut to whole pixels before alignment, e.g. 41.7 x 13.9 becomes 41
				// x 13.
				gText = this.CreateGraphics();
				sizeTxt = gText.MeasureString(Text, this.Font);
				sizeContent.Width = (int) sizeTxt.Width; 
				sizeContent.Height = (int) sizeTxt.Height; 
				position = GetLocationFromContentAlignment(this.TextAlign, sizeContent);
				
				if (Enabled)
				{
					if (_IsMouseDown) 
						sbText = new SolidBrush(ActiveForeColor);
					else
						sbText = new SolidBrush(ForeColor);
				}
				else
					sbText = new SolidBrush(DisabledForeColor);

				graphicsBuffer.DrawString(Text, Font, sbText, position.X, position.Y);
				sbText.Dispose();
				gText.Dispose();
			}

			// Draw Border
			Pen bdBorder = null;
			if (Enabled)
				bdBorder = new Pen(BorderColor);
			else
				bdBorder = new Pen(DisabledBorderColor); 
			
			// Fixed3D ignores BorderColor and DisabledBorderColor and swaps the pen for system
			// colors; None draws nothing, and the pen made above is only disposed.
			switch (this.BorderStyle)
			{
				case BorderStyle.None:
					break;
				case BorderStyle.Fixed3D:
				{
					Pen p1 = new Pen(System.Drawing.SystemColors.WindowFrame);
					Pen p2 = new Pen(System.Drawing.SystemColors.ControlLight);
					bdBorder.Dispose();
					bdBorder = new Pen(System.Drawing.SystemColors.ControlDark);
					if (!this.bPushed)
					{
						// Not pushed: a dark rectangle ending one pixel short of the right and
						// bottom, light lines along the top and left at offset 1, and WindowFrame
						// on the outermost bottom and right pixels.
						graphicsBuffer.DrawRectangle(bdBorder, 0, 0, this.Bounds.Width - 2, this.Bounds.Height - 2);
						graphicsBuffer.DrawLine(p2,1,1,Width -3,1);
						graphicsBuffer.DrawLine(p2,1,1,1,Height -3);
						graphicsBuffer.DrawLine(p1,0,Height-1,Width-1,Height-1);
						graphicsBuffer.DrawLine(p1,Width-1,0,Width-1,Height-1);
					}
						else
						{
							// Pushed: the same figure moved one pixel down and right.
							graphicsBuffer.DrawRectangle(bdBorder, 1, 1, this.Bounds.Width, this.Bounds.Height);
							graphicsBuffer.DrawLine(p2,2,2,Width-2,2);
							graphicsBuffer.DrawLine(p2,2,2,2,Height-2);
							graphicsBuffer.DrawLine(p1,1,Height,Width,Height);
							graphicsBuffer.DrawLine(p1,Width,1,Width,Height);
						}
					p1.Dispose();
					p2.Dispose();
					break;
				}
				case BorderStyle.FixedSingle:
					// A rectangle of Width - 1 by Height - 1 from 0, 0 covers exactly the outer
					// ring of pixels; the pushed form starts at 1, 1.
					if (!this.bPushed)
						graphicsBuffer.DrawRectangle(bdBorder, 0, 0,
							this.Bounds.Width -1, this.Bounds.Height -1);
					else
						graphicsBuffer.DrawRectangle(bdBorder, 1, 1,
							this.Bounds.Width -1, this.Bounds.Height -1);
					break;
			}
			bdBorder.Dispose();

			// The finished picture reaches the screen in one DrawImage, which together with the
			// empty OnPaintBackground avoids showing an erased control between drawing steps.
			e.Graphics.DrawImage(bitmapBuffer, 0, 0);

			base.OnPaint(e);
		}

		private Point GetLocationFromContentAlignment(ContentAlignment alignment, Size sizeContent)
		{
			// Rows are 4-bit groups of the alignment value: 0xF00 bottom, 0xF0 middle, 0x0F top;
			// shifting the matched group down gives 1, 2 or 4 for left, center or right. E.g.
			// MiddleRight (64), client 100 x 30, content 40 x 14: the 0xF0 group matches, Y = 15 -
			// 7 = 8, horizont = 4, X = 100 - 40 - 2 = 58. A value that matches no group leaves 0,
			// 0.
			Point position = System.Drawing.Point.Empty;
			// Keeps content aligned to an edge 2 pixels away from it; centered axes use no offset.
			int offset = 2;
			byte horizont = 0;

			// Check Vertical alignment
			if (((int) alignment & 0xF00) > 0)
			{
				position.Y = this.ClientRectangle.Height - sizeContent.Height - offset;
				horizont = (byte) ((int) alignment >> 8);
			}
			else if (((int) alignment & 0xF0) > 0)
			{
				position.Y = (this.ClientRectangle.Height / 2) - (sizeContent.Height / 2); // Center agst Y-axis
				horizont = (byte) ((int) alignment >> 4);
			}
			else if (((int) alignment & 0x0F) > 0)
			{
				position.Y = this.ClientRectangle.Y + offset;
				horizont = (byte) alignment;
			}

			// Check Horizontal alignment
			if ((horizont & (int) ContentAlignment.TopCenter) > 0)
			{
				position.X = (this.ClientRectangle.Width / 2) - (sizeContent.Width /2); // Center agst X-axis
			}
			else if ((horizont & (int) ContentAlignment.TopLeft) > 0)
			{
				position.X = this.ClientRectangle.X + offset;
			}
			else if ((horizont & (int) ContentAlignment.TopRight) > 0)
			{
				position.X = this.ClientRectangle.Width - sizeContent.Width - offset;
			}

			return position;
		}

		// OnClick	- checks to see if the parent is a form and if so handles properly
		protected override void OnClick(EventArgs e)
		{
			// For a form shown with ShowDialog, setting its DialogResult to anything but None
			// closes it; TopLevelControl lets the button sit inside nested containers.
			if(dialogResult != DialogResult.None && TopLevelControl is Form)
				((Form)TopLevelControl).DialogResult = dialogResult;
			// Cleared before base.OnClick raises Click, so Click handlers see the button
			// unpressed.
			_IsMouseDown = false;
			this.Invalidate();
			base.OnClick (e);
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			this.Invalidate();
			base.OnEnabledChanged (e);
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Only the left button gives the pressed look; bPushed below is set for any button,
			// and only a left press repaints here.
			if (e.Button == MouseButtons.Left)
			{
				this._IsMouseDown = true;
				this.Invalidate();
			}
			this.bPushed = true;

			base.OnMouseDown (e);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Leaving the client area while the left button is held drops the pressed look; moving
			// back in does not restore it, since only OnMouseDown sets the flag.
			if (e.Button == MouseButtons.Left && _IsMouseDown)
				if (!this.ClientRectangle.Contains(e.X, e.Y))
				{
					_IsMouseDown = false;
					this.Invalidate();
				}			
			base.OnMouseMove (e);
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && _IsMouseDown)
			{				
				_IsMouseDown = false;
				this.Invalidate();
			}
			// Cleared for whichever button is released, like OnMouseDown.
			this.bPushed = false;
			base.OnMouseUp (e);
		}
		protected override void OnResize(EventArgs e)
		{
			if (bitmapBuffer != null)
				bitmapBuffer.Dispose();
			if (graphicsBuffer != null)
				graphicsBuffer.Dispose();

			// AutoSize is applied before the buffer is built, so the bitmap below takes the final
			// Bounds.
			if (autoSize)
				if (backgroundImage != null)
				{
					this.Width = backgroundImage.Width;
					this.Height = backgroundImage.Height;
				}

			// Math.Max(1, ...) keeps each side at least 1 pixel, because a Bitmap cannot have zero
			// width or height, e.g. when the control is 0 x 0.
			bitmapBuffer = new Bitmap(Math.Max(1, this.Bounds.Width), Math.Max(1, this.Bounds.Height));
			graphicsBuffer = Graphics.FromImage(bitmapBuffer);
			this.Invalidate();

			base.OnResize (e);
		}
		protected override void OnTextChanged(EventArgs e)
		{
			this.Invalidate();
			base.OnTextChanged (e);
		}
		#endregion

		private Color BackgroundImageColor(Image image) 
		{ 
			// Copies into a Bitmap because GetPixel exists only on Bitmap; the key color is pixel
			// 0, 0, and the copy is disposed at once.
			Bitmap bmp = new Bitmap(image); 
			Color clrColor = bmp.GetPixel(0, 0);
			bmp.Dispose();
			return clrColor;
		} 

		/// <summary>
		/// Nested enum that hides System.Drawing.ContentAlignment inside this class; its values
		/// form three 4-bit rows (top bits 0-3, middle 4-7, bottom 8-11) with 1, 2, 4 for left,
		/// center, right, which GetLocationFromContentAlignment relies on.
		/// </summary>
		public enum ContentAlignment : int
		{
			BottomCenter = 512,
			BottomLeft = 256,
			BottomRight = 1024,
			MiddleCenter = 32,
			MiddleLeft = 16,
			MiddleRight = 64,
			TopCenter = 2,
			TopLeft = 1,
			TopRight = 4,
		}
  }
}
