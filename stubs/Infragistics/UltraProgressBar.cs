// Stand-in for the Infragistics UltraProgressBar control, written from what the callers in src/
// use.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	public enum ProgressBarStyle { Default, Continuous }

	/// <summary>
	/// A Windows progress bar: Minimum, Maximum and Value are the ProgressBar's own. Style
	/// Continuous draws a continuous bar; the appearances and border are stored only.
	/// </summary>
	public class UltraProgressBar : ProgressBar
	{
		private ProgressBarStyle style;
		private AppearanceBase appearance = new Appearance();
		private AppearanceBase fillAppearance = new Appearance();
		private UIElementBorderStyle borderStyle;
		private bool supportThemes;

		public new ProgressBarStyle Style
		{
			get { return style; }
			set
			{
				style = value;
				base.Style = value == ProgressBarStyle.Continuous ? System.Windows.Forms.ProgressBarStyle.Continuous : System.Windows.Forms.ProgressBarStyle.Blocks;
			}
		}

		public AppearanceBase Appearance
		{
			get { return appearance; }
			set { appearance = value; }
		}

		public AppearanceBase FillAppearance
		{
			get { return fillAppearance; }
			set { fillAppearance = value; }
		}

		public UIElementBorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; }
		}

		public bool SupportThemes
		{
			get { return supportThemes; }
			set { supportThemes = value; }
		}
	}
}
