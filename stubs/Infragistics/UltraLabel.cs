// Stand-in for the Infragistics UltraLabel control, written from what the callers in src/ use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A Windows label that takes its ForeColor, BackColor and text alignment from Appearance.
	/// </summary>
	public class UltraLabel : Label
	{
		private AppearanceBase appearance;
		private Size padding;

		public UltraLabel()
		{
			Appearance = new Appearance();
		}

		public AppearanceBase Appearance
		{
			get { return appearance; }
			set
			{
				appearance = AppearanceBase.Watch(appearance, value, AppearanceChanged);
				AppearanceChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Horizontal and vertical space between the border and the text.
		/// </summary>
		public new Size Padding
		{
			get { return padding; }
			set
			{
				padding = value;
				base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height);
			}
		}

		private void AppearanceChanged(object sender, EventArgs e)
		{
			if (!appearance.ForeColor.IsEmpty)
				ForeColor = appearance.ForeColor;
			if (!appearance.BackColor.IsEmpty)
				BackColor = appearance.BackColor;
			int column = appearance.TextHAlign == HAlign.Center ? 2 : appearance.TextHAlign == HAlign.Right ? 4 : 1;
			int row = appearance.TextVAlign == VAlign.Middle ? 16 : appearance.TextVAlign == VAlign.Bottom ? 256 : 1;
			// ContentAlignment values are a column bit (1, 2, 4) times a row factor (1, 16, 256).
			TextAlign = (ContentAlignment)(column * row);
		}
	}
}
