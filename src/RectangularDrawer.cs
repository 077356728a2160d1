/*
 * Paints thumbnails with the layout of OriginalDrawer, but the selection behind a selected item is
 * a plain rectangle instead of a rounded path; only DrawSelectedImage differs.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using fenvavik.CommonControls;
using fenvavik.ProfessionalAlbumModel;

namespace fenvavik.utils
{
	public class RectangularDrawer : OriginalDrawer
	{
		public RectangularDrawer()
        {
        }
	
		/// <summary>
		/// Uses the same 3 px inset and gradient-rectangle update as the base class, but no
		/// GraphicsPath, so nothing is left to dispose.
		/// </summary>
		protected override void DrawSelectedImage(Graphics g, int x, int y, DrawPictureOptions opts)
		{
			RectangleF r = new RectangleF(x + 3, y + 3, thumbWidth - 6, thumbHeight - 6);
			if (opts.SelectionBrush is LinearGradientBrush)
				opts.SelectionGradientRectangle = r;
			g.FillRectangle(opts.SelectionBrush, r);
			g.FillRectangle(opts.SelectionTextBrush, new RectangleF(x + 3, 
				y + realThumbWidth + 2 * OriginalDrawer.margin, 
				thumbWidth - 6,
				infoTextHeight));
			// The outline is drawn after the name band so it stays visible over it.
			g.DrawRectangle(opts.SelectionPen, r.X, r.Y, r.Width, r.Height);
		}
	}
}
