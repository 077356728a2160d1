// Stand-in for the Infragistics UltraScrollBar control and its ScrollBarInfo and ScrollBarLook
// settings, written from what the callers in src/ use.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinScrollBar
{
	/// <summary>
	/// Scroll bar look settings; they are stored only.
	/// </summary>
	public class ScrollBarLook
	{
		private AppearanceBase appearance = new Appearance();

		public AppearanceBase Appearance
		{
			get { return appearance; }
			set { appearance = value; }
		}
	}

	/// <summary>
	/// Scroll bar display settings; they are stored only.
	/// </summary>
	public class ScrollBarInfo
	{
		private UIElementButtonStyle buttonStyle;
		private bool enabled = true;
		private Orientation orientation = Orientation.Vertical;
		private ScrollBarLook scrollBarLook = new ScrollBarLook();
		private bool setFocusOnClick;

		public UIElementButtonStyle ButtonStyle
		{
			get { return buttonStyle; }
			set { buttonStyle = value; }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}

		public Orientation Orientation
		{
			get { return orientation; }
			set { orientation = value; }
		}

		public ScrollBarLook ScrollBarLook
		{
			get { return scrollBarLook; }
			set { scrollBarLook = value; }
		}

		public bool SetFocusOnClick
		{
			get { return setFocusOnClick; }
			set { setFocusOnClick = value; }
		}
	}

	/// <summary>
	/// A vertical Windows scroll bar: Value, Minimum, Maximum, LargeChange, Enabled and
	/// ValueChanged are the VScrollBar's own. The other settings are stored only.
	/// </summary>
	public class UltraScrollBar : VScrollBar
	{
		private ScrollBarInfo scrollBarInfo = new ScrollBarInfo();
		private AppearanceBase appearance = new Appearance();
		private Size nonAutoSize;
		private bool supportThemes;

		public ScrollBarInfo ScrollBarInfo
		{
			get { return scrollBarInfo; }
		}

		public AppearanceBase Appearance
		{
			get { return appearance; }
			set { appearance = value; }
		}

		public Size NonAutoSize
		{
			get { return nonAutoSize; }
			set { nonAutoSize = value; }
		}

		public bool SupportThemes
		{
			get { return supportThemes; }
			set { supportThemes = value; }
		}
	}
}
