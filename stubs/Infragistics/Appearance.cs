// Stand-in for the Infragistics Appearance, AppearanceBase and FontData classes and the
// Infragistics.Win enums, written from what the callers in src/ use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }

	public enum UIElementButtonStyle { Default, Flat, FlatBorderless, OfficeXPToolbarButton, ScrollBarTabFlatXP, WindowsVista }

	public enum UIElementBorderStyle { Default, None, Solid, InsetSoft }

	public enum Alpha { Default, Transparent }

	public enum HAlign { Default, Left, Center, Right }

	public enum VAlign { Default, Top, Middle, Bottom }

	public enum GradientStyle { Default, None, Vertical }

	/// <summary>
	/// Font settings of an appearance; they are stored only.
	/// </summary>
	public class FontData
	{
		private string boldAsString;

		public string BoldAsString
		{
			get { return boldAsString; }
			set { boldAsString = value; }
		}

		public void Reset()
		{
			boldAsString = null;
		}
	}

	/// <summary>
	/// A set of display settings. An empty colour, a null image and a Default enum mean "not set",
	/// so the owner (or a lower appearance in Merge) decides. Every change raises Changed so the
	/// controls showing it can repaint.
	/// </summary>
	public abstract class AppearanceBase
	{
		private Color backColor, backColor2, borderColor, borderColor3DBase, foreColor;
		private GradientStyle backGradientStyle;
		private Alpha borderAlpha;
		private object image;
		private Image imageBackground;
		private HAlign imageHAlign, textHAlign;
		private VAlign imageVAlign, textVAlign;
		private FontData fontData = new FontData();

		internal event EventHandler Changed;

		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
		public GradientStyle BackGradientStyle { get { return backGradientStyle; } set { backGradientStyle = value; OnChanged(); } }
		public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
		public Color BorderColor3DBase { get { return borderColor3DBase; } set { borderColor3DBase = value; OnChanged(); } }
		public Alpha BorderAlpha { get { return borderAlpha; } set { borderAlpha = value; OnChanged(); } }
		public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
		public Image ImageBackground { get { return imageBackground; } set { imageBackground = value; OnChanged(); } }
		public HAlign ImageHAlign { get { return imageHAlign; } set { imageHAlign = value; OnChanged(); } }
		public VAlign ImageVAlign { get { return imageVAlign; } set { imageVAlign = value; OnChanged(); } }
		public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; OnChanged(); } }
		public VAlign TextVAlign { get { return textVAlign; } set { textVAlign = value; OnChanged(); } }
		public FontData FontData { get { return fontData; } }

		/// <summary>
		/// An Image, or an int index into the owning tree's ImageList.
		/// </summary>
		public object Image { get { return image; } set { image = value; OnChanged(); } }

		private void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}

		/// <summary>
		/// Moves handler from old to value and returns value, for owners replacing an appearance.
		/// </summary>
		internal static AppearanceBase Watch(AppearanceBase old, AppearanceBase value, EventHandler handler)
		{
			if (old != null)
				old.Changed -= handler;
			if (value != null)
				value.Changed += handler;
			return value;
		}

		/// <summary>
		/// A new appearance holding top's settings where set and bottom's elsewhere.
		/// </summary>
		internal static AppearanceBase Merge(AppearanceBase top, AppearanceBase bottom)
		{
			Appearance a = new Appearance();
			a.backColor = top.backColor.IsEmpty ? bottom.backColor : top.backColor;
			a.backColor2 = top.backColor2.IsEmpty ? bottom.backColor2 : top.backColor2;
			a.backGradientStyle = top.backGradientStyle == GradientStyle.Default ? bottom.backGradientStyle : top.backGradientStyle;
			a.borderColor = top.borderColor.IsEmpty ? bottom.borderColor : top.borderColor;
			a.borderAlpha = top.borderAlpha == Alpha.Default ? bottom.borderAlpha : top.borderAlpha;
			a.foreColor = top.foreColor.IsEmpty ? bottom.foreColor : top.foreColor;
			a.image = top.image ?? bottom.image;
			a.imageBackground = top.imageBackground ?? bottom.imageBackground;
			a.imageHAlign = top.imageHAlign == HAlign.Default ? bottom.imageHAlign : top.imageHAlign;
			a.imageVAlign = top.imageVAlign == VAlign.Default ? bottom.imageVAlign : top.imageVAlign;
			a.textHAlign = top.textHAlign == HAlign.Default ? bottom.textHAlign : top.textHAlign;
			a.textVAlign = top.textVAlign == VAlign.Default ? bottom.textVAlign : top.textVAlign;
			return a;
		}

		/// <summary>
		/// Fills r with the back colour (a vertical gradient to BackColor2 when asked), draws the
		/// background image stretched over it and the border.
		/// </summary>
		internal void PaintBackground(Graphics g, Rectangle r)
		{
			if (r.Width <= 0 || r.Height <= 0)
				return;
			if (!backColor.IsEmpty)
			{
				Brush brush;
				if (!backColor2.IsEmpty && backGradientStyle == GradientStyle.Vertical)
					brush = new LinearGradientBrush(r, backColor, backColor2, LinearGradientMode.Vertical);
				else
					brush = new SolidBrush(backColor);
				using (brush)
					g.FillRectangle(brush, r);
			}
			if (imageBackground != null)
				g.DrawImage(imageBackground, r);
			if (!borderColor.IsEmpty && borderAlpha != Alpha.Transparent)
			{
				using (Pen pen = new Pen(borderColor))
					g.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
			}
		}
	}

	public class Appearance : AppearanceBase
	{
	}
}
