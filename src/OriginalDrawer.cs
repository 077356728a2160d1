/*
 * Lays out and paints one thumbnail cell: a square image area inset by margin, the file name under
 * it, optional extended text below that, and a rounded gradient selection behind selected items.
 * The Thumbwidth setter recomputes the height, the image area and the extra text height together,
 * then raises OnChangeThumbWidth. GetImageAbsCoords and DrawPicture fit the image the same way.
 * GetImageAbsCoords returns offsets inside the cell, while DrawPicture adds the cell origin. A
 * missing or unreadable bitmap is replaced by the embedded noImage picture.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Reflection;
using fenvavik.CommonControls;
using fenvavik.ProfessionalAlbumModel;

namespace fenvavik.utils
{
	public class OriginalDrawer : IDrawer
	{
        protected const Int32 margin = 8;
        /// <summary>
        /// Height is width times 1.4, truncated: 128 gives 179.
        /// </summary>
        protected const Double thumbRatio = 1.4;

        protected Color backColor = Color.FromArgb(30, Color.Black);
        protected Brush backBrush = new SolidBrush(Color.FromArgb(30, Color.Black));
        protected Color lineColor = Color.LightGray;
        protected Pen linePen = new Pen(Color.LightGray, 2);

        protected Int32 thumbWidth = 128;
        protected Int32 thumbHeight = 160;
        /// <summary>
        /// Width of the square image area: 128 less the two margins gives 112, as the Thumbwidth
        /// setter computes it.
        /// </summary>
        protected Int32 realThumbWidth = 128 - 2 * margin;
        protected Int32 infoTextHeight = 16;
        /// <summary>
        /// Space for the extended text; the setter makes it 179 - 128 - 16 = 35 for a width of 128.
        /// </summary>
        protected Int32 infoTextHeightExtra = 16;

        protected Bitmap noImage;

		public OriginalDrawer()
        {
            noImage = (Bitmap)System.Drawing.Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("fenvavik.utils.Pics.waikiki.png"));
        }

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                backBrush = new SolidBrush(backColor);
            }
        }

        public Color LineColor
        {
            get { return lineColor; }
            set
            {
                lineColor = value;
                // The new pen has the default width of 1.
                linePen = new Pen(lineColor);
            }
        }

        public Int32 Thumbwidth
        {
            get { return thumbWidth; }
            set
            {
                thumbWidth = value;
                thumbHeight = (Int32)(thumbWidth * thumbRatio);
                realThumbWidth = thumbWidth - 2 * margin;
                // Whatever height the ratio leaves below the square and the name line goes to the
                // extended text.
                infoTextHeightExtra = thumbHeight - thumbWidth - infoTextHeight;
                if (OnChangeThumbWidth != null)
                    OnChangeThumbWidth(this, new EventArgs());
            }
        }

        public Int32 Thumbheight
        {
            get
            {
                // Recomputed from the width on each read, so it always follows thumbRatio.
                thumbHeight = (Int32)(thumbWidth * thumbRatio);
                return thumbHeight;
            }
        }


        public Int32 RealImageWidth
        {
            get { return realThumbWidth; }
        }

        public event EventHandler OnChangeThumbWidth;

        public virtual void GetImageAbsCoords(ImageDisplayInfo pic, out float xImage, out float yImage, out float wImage, out float hImage)
		{
			xImage = 0;
			yImage = 0;
			wImage = 0;
			hImage = 0;
			
			Bitmap b = pic.Bitmap;
			if (b == null) 
				b = noImage;
			// If reading Width throws, the bitmap is unusable and noImage is measured instead.
			try
			{
				Int32 wdth = b.Width;
			}
			catch
			{
				b = noImage;
			}

			// Scales the longer side down to realThumbWidth and keeps the aspect ratio; smaller
			// images keep their natural size and are never enlarged. Square images take the else
			// branch. For a 640x480 image and 112: w=112, h=84, x=0+8, y=14+8.
			if (b.Width > b.Height)
			{
				if (b.Width > realThumbWidth)
				{
					wImage = realThumbWidth;
					hImage = b.Height * (float) realThumbWidth / b.Width;
				}
				else 
				{
					wImage = b.Width;
					hImage = b.Height;
				}
			}
			else 
			{
				if (b.Height > realThumbWidth)
				{
					hImage = realThumbWidth;
					wImage = b.Width * (float) realThumbWidth / b.Height;
				}
				else 
				{
					wImage = b.Width;
					hImage = b.Height;
				}
			}

			xImage = (realThumbWidth - wImage) / 2;
			yImage = (realThumbWidth - hImage) / 2;

			xImage = xImage + OriginalDrawer.margin;
			yImage = yImage + OriginalDrawer.margin;
		}

		/// <summary>
		/// Draws the image in the specified graphics component with the specified padding.
		/// </summary>
		/// <remarks>
		/// Este método dibuja la imagen y su información adicional.</remarks>
		public virtual void DrawPicture(Graphics g, int x, int y, DrawPictureOptions opts, ImageDisplayInfo pic)
		{
			// Debemos dibujar la imagen en la posición indicada.

			if (pic.Selected && pic.Bitmap != null)
				DrawSelectedImage(g, x, y, opts);

			// Repeats the fitting of GetImageAbsCoords but offsets by the cell origin x, y. The
			// selection drawn above is painted first, so the background square and the image cover
			// its middle.
			float xImage;
			float yImage;
			float wImage;
			float hImage;

			Bitmap b = pic.Bitmap;
			if (b == null) 
				b = noImage;
			try
			{
				Int32 wdth = b.Width;
			}
			catch
			{
				b = noImage;
			}

			if (b.Width > b.Height)
			{
				if (b.Width > realThumbWidth)
				{
					wImage = realThumbWidth;
					hImage = b.Height * (float) realThumbWidth / b.Width;
				}
				else 
				{
					wImage = b.Width;
					hImage = b.Height;
				}
			}
			else 
			{
				if (b.Height > realThumbWidth)
				{
					hImage = realThumbWidth;
					wImage = b.Width * (float) realThumbWidth / b.Height;
				}
				else 
				{
					wImage = b.Width;
					hImage = b.Height;
				}
			}

			xImage = (realThumbWidth - wImage) / 2;
			yImage = (realThumbWidth - hImage) / 2;

			xImage = xImage + x + OriginalDrawer.margin;
			yImage = yImage + y + OriginalDrawer.margin;

			// Damos una imagen de fondo.
			using (SolidBrush back = new SolidBrush(Color.FromArgb(240, 240, 240)))
				g.FillRectangle(back, x + OriginalDrawer.margin, y + OriginalDrawer.margin, realThumbWidth, realThumbWidth);

			// Dibujamos la imagen
			g.DrawImage(b, xImage, yImage, wImage, hImage);
			// The border goes around the whole square, not the fitted image.
			g.DrawRectangle(opts.NormalPictureLinePen, x + OriginalDrawer.margin, y + OriginalDrawer.margin, realThumbWidth, realThumbWidth);

			// Dibujamos el nombre y otra información de la imagen
			string s = pic.Name;
			// Names over 18 characters keep their last 18, so a 25-character name becomes "..."
			// plus its final 18.
			if (s.Length > 18) s = "..." + s.Substring(s.Length - 18);
			// The name line starts below the square plus two margins.
			g.DrawString(s, opts.InfoTextFont, opts.InfoTextBrush, new RectangleF(x + OriginalDrawer.margin, y + realThumbWidth + 2 * OriginalDrawer.margin, realThumbWidth, infoTextHeight), opts.FormatInfo);

			// Extended text is skipped for the noImage placeholder.
			if (pic.Bitmap != null && opts.ShowExtendedText)
				DrawExtendedText(g, x, y, opts, pic);
		}

		/// <summary>
		/// Writes the date on one line, then the pixel size and formatted file size, one
		/// infoTextHeight below the name line, in a box infoTextHeightExtra tall.
		/// </summary>
		protected void DrawExtendedText(Graphics g, int x, int y, DrawPictureOptions opts, ImageDisplayInfo pic)
		{
			g.DrawString(string.Format("{0}\n({1}x{2}) {3}", 
				pic.Date.ToString(), 
				pic.Width, 
				pic.Height, 
				Strings.FormatSize(pic.FileSize, null, 2, true)),
				opts.InfoTextFont, opts.InfoTextBrush, new RectangleF(x + OriginalDrawer.margin, y + infoTextHeight + realThumbWidth + 2 * OriginalDrawer.margin, 
				realThumbWidth, infoTextHeightExtra), opts.FormatInfo);
		}


		/// <summary>
		/// Covers the whole cell inset by 3 px. The gradient rectangle is set first so the gradient
		/// spans this cell, and that setter releases the previous brush. The path has 10 px rounded
		/// corners. The name band is filled with SelectionTextBrush, and the outline is drawn last
		/// so it sits on top.
		/// </summary>
		protected virtual void DrawSelectedImage(Graphics g, int x, int y, DrawPictureOptions opts)
		{
			RectangleF r = new RectangleF(x + 3, y + 3, thumbWidth - 6, thumbHeight - 6);
			if (opts.SelectionBrush is LinearGradientBrush)
				opts.SelectionGradientRectangle = r;
			GraphicsPath gp = fenvavik.CommonControls.ExtendedGraphics.GetRoundedRect(r, 10);
			g.FillPath(opts.SelectionBrush, gp);
			g.FillRectangle(opts.SelectionTextBrush, new RectangleF(x + 3, 
				y + realThumbWidth + 2 * OriginalDrawer.margin, 
				thumbWidth - 6,
				infoTextHeight));
			g.DrawPath(opts.SelectionPen, gp);
			gp.Dispose();
		}

		/// <summary>
		/// Fills the given rectangle with backBrush, which is black at alpha 30 unless BackColor is
		/// set, then outlines it with linePen.
		/// </summary>
		public virtual void DrawSelection(Graphics g, Rectangle rect)
		{
			g.FillRectangle(backBrush, rect);
			g.DrawRectangle(linePen, rect);
		}
	}
}
