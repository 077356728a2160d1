using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// Shows an image, a title and a content text inside a frame. The image is drawn at
	/// (InfoBitmapOffsetX, InfoBitmapOffsetY); title and content follow each other, as one block,
	/// in the client rectangle inset by the StringsRectOffset values and aligned there with
	/// HorizontalTextAlign and VerticalTextAlign. The frame is drawn in LineColor, LineWidth wide.
	/// </summary>
	public class InfoPanel : Control
	{
		private string titleString = "";
		private string contentString = "";
		private Font titleFont = Control.DefaultFont;
		private Font contentFont = Control.DefaultFont;
		private Color titleColor = Color.Black;
		private Color contentColor = Color.Black;
		private Bitmap infoImage;
		private int infoBitmapOffsetX;
		private int infoBitmapOffsetY;
		private int stringsRectOffsetLeft;
		private int stringsRectOffsetRight;
		private int stringsRectOffsetTop;
		private int stringsRectOffsetBottom;
		private StringAlignment horizontalTextAlign = StringAlignment.Near;
		private StringAlignment verticalTextAlign = StringAlignment.Near;
		private Color lineColor = Color.Gray;
		private float lineWidth = 1f;

		public InfoPanel()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
		}

		[Category("Personalización")]
		public string TitleString
		{
			get { return this.titleString; }
			set { this.titleString = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public string ContentString
		{
			get { return this.contentString; }
			set { this.contentString = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public Font TitleFont
		{
			get { return this.titleFont; }
			set { this.titleFont = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public Font ContentFont
		{
			get { return this.contentFont; }
			set { this.contentFont = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public Color TitleColor
		{
			get { return this.titleColor; }
			set { this.titleColor = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public Color ContentColor
		{
			get { return this.contentColor; }
			set { this.contentColor = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public Bitmap InfoImage
		{
			get { return this.infoImage; }
			set { this.infoImage = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public int InfoBitmapOffsetX
		{
			get { return this.infoBitmapOffsetX; }
			set { this.infoBitmapOffsetX = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public int InfoBitmapOffsetY
		{
			get { return this.infoBitmapOffsetY; }
			set { this.infoBitmapOffsetY = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public int StringsRectOffsetLeft
		{
			get { return this.stringsRectOffsetLeft; }
			set { this.stringsRectOffsetLeft = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public int StringsRectOffsetRight
		{
			get { return this.stringsRectOffsetRight; }
			set { this.stringsRectOffsetRight = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public int StringsRectOffsetTop
		{
			get { return this.stringsRectOffsetTop; }
			set { this.stringsRectOffsetTop = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public int StringsRectOffsetBottom
		{
			get { return this.stringsRectOffsetBottom; }
			set { this.stringsRectOffsetBottom = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public StringAlignment HorizontalTextAlign
		{
			get { return this.horizontalTextAlign; }
			set { this.horizontalTextAlign = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public StringAlignment VerticalTextAlign
		{
			get { return this.verticalTextAlign; }
			set { this.verticalTextAlign = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public Color LineColor
		{
			get { return this.lineColor; }
			set { this.lineColor = value; this.Invalidate(); }
		}

		[Category("Personalización")]
		public float LineWidth
		{
			get { return this.lineWidth; }
			set { this.lineWidth = value; this.Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			if (this.infoImage != null)
				g.DrawImage(this.infoImage, this.infoBitmapOffsetX, this.infoBitmapOffsetY, this.infoImage.Width, this.infoImage.Height);

			RectangleF rect = new RectangleF(this.stringsRectOffsetLeft, this.stringsRectOffsetTop,
				this.Width - this.stringsRectOffsetLeft - this.stringsRectOffsetRight,
				this.Height - this.stringsRectOffsetTop - this.stringsRectOffsetBottom);
			SizeF title = g.MeasureString(this.titleString, this.titleFont, (int)rect.Width);
			SizeF content = g.MeasureString(this.contentString, this.contentFont, (int)rect.Width);
			// Near, Center and Far are 0, 1 and 2, so this puts the block at the top, the middle
			// or the bottom of the rectangle.
			float y = rect.Y + (rect.Height - title.Height - content.Height) * (int)this.verticalTextAlign / 2f;
			using (StringFormat sf = new StringFormat())
			using (Brush titleBrush = new SolidBrush(this.titleColor))
			using (Brush contentBrush = new SolidBrush(this.contentColor))
			using (Pen pen = new Pen(this.lineColor, this.lineWidth))
			{
				sf.Alignment = this.horizontalTextAlign;
				g.DrawString(this.titleString, this.titleFont, titleBrush, new RectangleF(rect.X, y, rect.Width, title.Height), sf);
				g.DrawString(this.contentString, this.contentFont, contentBrush, new RectangleF(rect.X, y + title.Height, rect.Width, rect.Bottom - y - title.Height), sf);
				// The pen is centred on the line, so the frame is inset by half its width to stay
				// inside the control.
				float half = this.lineWidth / 2f;
				g.DrawRectangle(pen, half, half, this.Width - this.lineWidth, this.Height - this.lineWidth);
			}
		}
	}
}
