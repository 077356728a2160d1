using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// A panel that draws its background image stretched or tiled, as BackgroundImageStyle says.
	/// </summary>
	public class PanelEx : Panel
	{
		private RepeatingBackground backStyle = RepeatingBackground.None;

		public PanelEx()
		{
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		[
		Bindable(true), DefaultValue(RepeatingBackground.None),
		Browsable(true),
		Description("Define como dibujar la imagen de fondo"),
		Category("Personalización")
		]
		public RepeatingBackground BackgroundImageStyle
		{
			get
			{
				return this.backStyle;
			}
			set
			{
				this.backStyle = value;
				this.Invalidate();
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			Image img = this.BackgroundImage;
			if (img == null)
			{
				base.OnPaintBackground(pevent);
				return;
			}
			Graphics g = pevent.Graphics;
			g.Clear(this.BackColor);
			// A stretched mode spans the whole panel in that direction; a tiled one steps by the
			// image size and rounds up so the last, partly visible tile reaches the edge.
			bool across = this.backStyle == RepeatingBackground.Horizontal || this.backStyle == RepeatingBackground.Both;
			bool down = this.backStyle == RepeatingBackground.Vertical || this.backStyle == RepeatingBackground.Both;
			int w = across ? img.Width : this.Width;
			int h = down ? img.Height : this.Height;
			// Smoothed stretching fades each tile towards the back colour at its edges, which
			// shows as seams between tiles.
			GraphicsState state = g.Save();
			g.InterpolationMode = InterpolationMode.NearestNeighbor;
			g.PixelOffsetMode = PixelOffsetMode.Half;
			for (int y = 0; y < this.Height; y += h)
			{
				for (int x = 0; x < this.Width; x += w)
					g.DrawImage(img, new Rectangle(x, y, w, h));
			}
			g.Restore(state);
		}
	}
}
