using System;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// The folder tree of SelectFolder and SelectFolderNoBanner: the tree, its properties and its
	/// events are SelectPicturesBrowser's; this panel draws a title tab above it and a framed
	/// square around it.
	/// </summary>
	public class TreePanel : fenvavik.utils.SelectPicturesBrowser
	{
		private const int tabHeight = 20;
		private const int squarePadding = 4;

		private string titleString = String.Empty;
		private Font titleFont = new Font("Arial", 8F);
		private Color titleColor = Color.White;
		private StringAlignment titleAlignment = StringAlignment.Near;
		private Color tabBackColor = Color.DimGray;
		private Color squareBackColor = Color.WhiteSmoke;
		private Color squareLineColor = Color.DimGray;
		private float lineWidth = 1F;

		public TreePanel()
		{
			// The tree leaves the browser's own titled panel and sits straight in the square.
			this.Controls.Clear();
			this.Controls.Add(this.tree);
			this.LayoutTree();
		}

		public string TitleString
		{
			get { return titleString; }
			set { titleString = value; this.Invalidate(); }
		}

		public Font TitleFont
		{
			get { return titleFont; }
			set { titleFont = value; this.Invalidate(); }
		}

		public Color TitleColor
		{
			get { return titleColor; }
			set { titleColor = value; this.Invalidate(); }
		}

		public StringAlignment TitleAlignment
		{
			get { return titleAlignment; }
			set { titleAlignment = value; this.Invalidate(); }
		}

		public Color TabBackColor
		{
			get { return tabBackColor; }
			set { tabBackColor = value; this.Invalidate(); }
		}

		public Color SquareBackColor
		{
			get { return squareBackColor; }
			set { squareBackColor = value; this.Invalidate(); }
		}

		public Color SquareLineColor
		{
			get { return squareLineColor; }
			set { squareLineColor = value; this.Invalidate(); }
		}

		public float LineWidth
		{
			get { return lineWidth; }
			set { lineWidth = value; this.LayoutTree(); this.Invalidate(); }
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.LayoutTree();
		}

		/// <summary>
		/// Places the tree inside the square, below the tab and clear of the frame line.
		/// </summary>
		private void LayoutTree()
		{
			int inset = (int)Math.Ceiling(lineWidth) + squarePadding;
			this.tree.Bounds = new Rectangle(inset, tabHeight + inset,
				Math.Max(0, this.Width - 2 * inset), Math.Max(0, this.Height - tabHeight - 2 * inset));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;

			Rectangle tab = new Rectangle(0, 0, this.Width, tabHeight);
			using (Brush tabBrush = new SolidBrush(tabBackColor))
				g.FillRectangle(tabBrush, tab);
			using (StringFormat format = new StringFormat())
			using (Brush titleBrush = new SolidBrush(titleColor))
			{
				format.Alignment = titleAlignment;
				format.LineAlignment = StringAlignment.Center;
				g.DrawString(titleString, titleFont, titleBrush, tab, format);
			}

			RectangleF square = new RectangleF(lineWidth / 2, tabHeight + lineWidth / 2,
				this.Width - lineWidth - 1, this.Height - tabHeight - lineWidth - 1);
			using (Brush squareBrush = new SolidBrush(squareBackColor))
				g.FillRectangle(squareBrush, square);
			using (Pen squarePen = new Pen(squareLineColor, lineWidth))
				g.DrawRectangle(squarePen, square.X, square.Y, square.Width, square.Height);
		}
	}
}
