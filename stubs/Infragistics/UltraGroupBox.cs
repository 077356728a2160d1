// Stand-in for the Infragistics UltraGroupBox control, written from what the callers in src/
// use.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public enum GroupBoxBorderStyle { Default, RaisedSoft, RectangularRounded8 }

	/// <summary>
	/// A panel that paints its background (colour, vertical gradient, image) and border from
	/// ContentAreaAppearance, falling back to Appearance for what that leaves unset. BorderStyle
	/// is stored only.
	/// </summary>
	public class UltraGroupBox : Panel, ISupportInitialize
	{
		private AppearanceBase appearance, contentAreaAppearance;
		private GroupBoxBorderStyle borderStyle;
		private bool supportThemes;

		public UltraGroupBox()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			Appearance = new Appearance();
			ContentAreaAppearance = new Appearance();
		}

		public AppearanceBase Appearance
		{
			get { return appearance; }
			set { appearance = AppearanceBase.Watch(appearance, value, AppearanceChanged); Invalidate(); }
		}

		public AppearanceBase ContentAreaAppearance
		{
			get { return contentAreaAppearance; }
			set { contentAreaAppearance = AppearanceBase.Watch(contentAreaAppearance, value, AppearanceChanged); Invalidate(); }
		}

		public new GroupBoxBorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; }
		}

		public bool SupportThemes
		{
			get { return supportThemes; }
			set { supportThemes = value; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			AppearanceBase.Merge(contentAreaAppearance, appearance).PaintBackground(e.Graphics, ClientRectangle);
		}

		private void AppearanceChanged(object sender, EventArgs e)
		{
			Invalidate();
		}
	}
}
