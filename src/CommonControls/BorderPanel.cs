using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// A PanelEx that also draws a line in ForeColor along each side named in BordersToDraw
	/// (all four by default).
	/// </summary>
	public class BorderPanel : PanelEx
	{
		private AnchorStyles bordersToDraw = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

		[
		Bindable(true), DefaultValue(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right),
		Browsable(true),
		Description("Bordes a dibujar"),
		Category("Personalización")
		]
		public AnchorStyles BordersToDraw
		{
			get
			{
				return this.bordersToDraw;
			}
			set
			{
				this.bordersToDraw = value;
				this.Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int r = this.Width - 1, b = this.Height - 1;
			using (Pen pen = new Pen(this.ForeColor))
			{
				if ((this.bordersToDraw & AnchorStyles.Top) != 0)
					e.Graphics.DrawLine(pen, 0, 0, r, 0);
				if ((this.bordersToDraw & AnchorStyles.Bottom) != 0)
					e.Graphics.DrawLine(pen, 0, b, r, b);
				if ((this.bordersToDraw & AnchorStyles.Left) != 0)
					e.Graphics.DrawLine(pen, 0, 0, 0, b);
				if ((this.bordersToDraw & AnchorStyles.Right) != 0)
					e.Graphics.DrawLine(pen, r, 0, r, b);
			}
		}
	}
}
