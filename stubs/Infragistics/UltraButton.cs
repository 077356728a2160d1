// Stand-in for the Infragistics UltraButton control, written from what the callers in src/ use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A Windows button drawn from its Appearance: back colour or gradient, background image,
	/// border, Image (at ImageSize when set) and text with their alignments and ForeColor. While the
	/// pointer is over it and HotTracking is on, HotTrackAppearance's settings win. With no back
	/// colour and no background image it draws a plain button face. The other style settings are
	/// stored only.
	/// </summary>
	public class UltraButton : Button
	{
		private AppearanceBase appearance, hotTrackAppearance;
		private UIElementButtonStyle buttonStyle;
		private bool flatMode, showFocusRect = true, showOutline = true, supportThemes = true, hotTracking, hovering;
		private Size imageSize;
		private Image shapeImage;

		public UltraButton()
		{
			Appearance = new Appearance();
			HotTrackAppearance = new Appearance();
		}

		public AppearanceBase Appearance
		{
			get { return appearance; }
			set { appearance = AppearanceBase.Watch(appearance, value, AppearanceChanged); Invalidate(); }
		}

		public AppearanceBase HotTrackAppearance
		{
			get { return hotTrackAppearance; }
			set { hotTrackAppearance = AppearanceBase.Watch(hotTrackAppearance, value, AppearanceChanged); Invalidate(); }
		}

		public bool HotTracking
		{
			get { return hotTracking; }
			set { hotTracking = value; Invalidate(); }
		}

		/// <summary>
		/// The size the Image is drawn at; empty draws it at its own size.
		/// </summary>
		public Size ImageSize
		{
			get { return imageSize; }
			set { imageSize = value; Invalidate(); }
		}

		public UIElementButtonStyle ButtonStyle
		{
			get { return buttonStyle; }
			set { buttonStyle = value; }
		}

		public bool FlatMode
		{
			get { return flatMode; }
			set { flatMode = value; }
		}

		public bool ShowFocusRect
		{
			get { return showFocusRect; }
			set { showFocusRect = value; }
		}

		public bool ShowOutline
		{
			get { return showOutline; }
			set { showOutline = value; }
		}

		public bool SupportThemes
		{
			get { return supportThemes; }
			set { supportThemes = value; }
		}

		public Image ShapeImage
		{
			get { return shapeImage; }
			set { shapeImage = value; }
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			hovering = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			hovering = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			AppearanceBase a = hotTracking && hovering ? AppearanceBase.Merge(hotTrackAppearance, appearance) : appearance;
			Rectangle area = ClientRectangle;
			if (a.BackColor.IsEmpty && a.ImageBackground == null)
				ControlPaint.DrawButton(e.Graphics, area, ButtonState.Normal);
			a.PaintBackground(e.Graphics, area);

			Rectangle textArea = area;
			Image image = a.Image as Image;
			if (image != null)
			{
				Size size = imageSize.IsEmpty ? image.Size : imageSize;
				int x = area.Left;
				if (a.ImageHAlign == HAlign.Right)
					x = area.Right - size.Width;
				else if (a.ImageHAlign == HAlign.Center)
					x = (area.Width - size.Width) / 2;
				int y = (area.Height - size.Height) / 2;
				if (a.ImageVAlign == VAlign.Top)
					y = area.Top;
				else if (a.ImageVAlign == VAlign.Bottom)
					y = area.Bottom - size.Height;
				e.Graphics.DrawImage(image, new Rectangle(x, y, size.Width, size.Height));
				if (a.ImageHAlign != HAlign.Center)
				{
					textArea.Width -= size.Width;
					if (a.ImageHAlign != HAlign.Right)
						textArea.X += size.Width;
				}
			}

			Color fore = !Enabled ? SystemColors.GrayText : a.ForeColor.IsEmpty ? ForeColor : a.ForeColor;
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(fore))
			{
				format.Alignment = a.TextHAlign == HAlign.Left ? StringAlignment.Near : a.TextHAlign == HAlign.Right ? StringAlignment.Far : StringAlignment.Center;
				format.LineAlignment = a.TextVAlign == VAlign.Top ? StringAlignment.Near : a.TextVAlign == VAlign.Bottom ? StringAlignment.Far : StringAlignment.Center;
				e.Graphics.DrawString(Text, Font, brush, textArea, format);
			}
		}

		private void AppearanceChanged(object sender, EventArgs e)
		{
			Invalidate();
		}
	}
}
