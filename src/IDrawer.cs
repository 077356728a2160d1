/*
 * Declares what a drawer exposes: a settable Thumbwidth with read-only Thumbheight and
 * RealImageWidth, an event, paint calls that draw onto a Graphics, and a coordinate query
 * returning four floats through out parameters.
 */
using System;
using System.Drawing;
using fenvavik.ProfessionalAlbumModel;

namespace fenvavik.utils
{
	public interface IDrawer
	{
		int Thumbwidth { get; set; }
		int Thumbheight { get; }
		int RealImageWidth { get; }
		event System.EventHandler OnChangeThumbWidth;
		void DrawPicture(Graphics g, int x, int y, DrawPictureOptions opts, ImageDisplayInfo pic);
		void DrawSelection(Graphics g, Rectangle rect);
		void GetImageAbsCoords(ImageDisplayInfo pic, out float xImage, out float yImage, out float wImage, out float hImage);
	}
}
