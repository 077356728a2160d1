using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// A panel with a title band at the top. Its frame comes from the images TopLeft.png, Top.png,
	/// TopRight.png, Left.png, Right.png, BottomLeft.png, Bottom.png and BottomRight.png in
	/// PathToImagesFolder: corners at their own size, sides stretched between them, and the title
	/// band as tall as Top.png. When any of them is missing (or the folder does not exist) a plain
	/// frame in ForeColor is drawn instead. The title is written in ForeColor.
	/// </summary>
	public class PanelIDesk : Panel
	{
		private static readonly string[] frameNames = { "TopLeft", "Top", "TopRight", "Left", "Right", "BottomLeft", "Bottom", "BottomRight" };

		private string title = "";
		private Font titleFont = Control.DefaultFont;
		private ContentAlignment titleTextAlign = ContentAlignment.MiddleLeft;
		private string pathToImagesFolder;
		private Image[] frame;

		public PanelIDesk()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
		}

		[Browsable(true), Category("Personalización"), Description("Título del panel")]
		public string Title
		{
			get { return this.title; }
			set
			{
				this.title = value;
				this.Invalidate();
			}
		}

		[Browsable(true), Category("Personalización"), Description("Fuente del título")]
		public Font TitleFont
		{
			get { return this.titleFont; }
			set
			{
				this.titleFont = value;
				this.Invalidate();
			}
		}

		[Browsable(true), Category("Personalización"), Description("Alineación del título en su banda"), DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment TitleTextAlign
		{
			get { return this.titleTextAlign; }
			set
			{
				this.titleTextAlign = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Folder holding the frame images. The images are loaded when this is set.
		/// </summary>
		[Browsable(true), Category("Personalización"), Description("Carpeta con las imágenes del marco")]
		public string PathToImagesFolder
		{
			get { return this.pathToImagesFolder; }
			set
			{
				this.pathToImagesFolder = value;
				this.frame = LoadFrame(value);
				this.Invalidate();
			}
		}

		/// <summary>
		/// The eight frame images of a folder, or null when the folder or any image is missing.
		/// </summary>
		private static Image[] LoadFrame(string folder)
		{
			if (folder == null || !Directory.Exists(folder))
				return null;
			foreach (string name in frameNames)
			{
				if (!File.Exists(Path.Combine(folder, name + ".png")))
					return null;
			}
			return Array.ConvertAll(frameNames, name => Image.FromFile(Path.Combine(folder, name + ".png")));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int w = this.Width, h = this.Height, band;
			if (this.frame != null)
			{
				Image tl = frame[0], t = frame[1], tr = frame[2], l = frame[3], r = frame[4], bl = frame[5], b = frame[6], br = frame[7];
				// Stretching without smoothing keeps the sides from fading out at their ends.
				GraphicsState state = g.Save();
				g.InterpolationMode = InterpolationMode.NearestNeighbor;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				g.DrawImage(tl, 0, 0, tl.Width, tl.Height);
				g.DrawImage(t, new Rectangle(tl.Width, 0, w - tl.Width - tr.Width, t.Height));
				g.DrawImage(tr, w - tr.Width, 0, tr.Width, tr.Height);
				g.DrawImage(l, new Rectangle(0, tl.Height, l.Width, h - tl.Height - bl.Height));
				g.DrawImage(r, new Rectangle(w - r.Width, tr.Height, r.Width, h - tr.Height - br.Height));
				g.DrawImage(bl, 0, h - bl.Height, bl.Width, bl.Height);
				g.DrawImage(b, new Rectangle(bl.Width, h - b.Height, w - bl.Width - br.Width, b.Height));
				g.DrawImage(br, w - br.Width, h - br.Height, br.Width, br.Height);
				g.Restore(state);
				band = t.Height;
			}
			else
			{
				band = this.titleFont.Height + 8;
				using (Pen pen = new Pen(this.ForeColor))
				{
					g.DrawRectangle(pen, 0, 0, w - 1, h - 1);
					g.DrawLine(pen, 0, band, w - 1, band);
				}
			}
			// ContentAlignment uses one hex digit per row (top, middle, bottom) holding 1, 2 or 4
			// for left, center or right.
			int a = (int)this.titleTextAlign;
			using (StringFormat sf = new StringFormat())
			using (Brush brush = new SolidBrush(this.ForeColor))
			{
				sf.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
				sf.LineAlignment = a < 0x10 ? StringAlignment.Near : a < 0x100 ? StringAlignment.Center : StringAlignment.Far;
				sf.Trimming = StringTrimming.EllipsisCharacter;
				sf.FormatFlags = StringFormatFlags.NoWrap;
				g.DrawString(this.title, this.titleFont, brush, new RectangleF(8, 0, w - 16, band), sf);
			}
		}
	}
}
