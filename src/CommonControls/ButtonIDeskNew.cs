using System;
using System.Drawing;
using System.IO;
using Infragistics.Win;
using Infragistics.Win.Misc;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// A button whose colours, image and hot-tracked look are set from skin values: colours and
	/// image paths go into Appearance and HotTrackAppearance.
	/// </summary>
	public class ButtonIDeskNew : UltraButton
	{
		private string imagesBasePath;
		private string appearanceImagePath;
		private string hotTrackAppearanceImagePath;

		/// <summary>
		/// Applies the style's back colours and shows image as the button image. imagesBasePath is
		/// kept to resolve the relative paths given later to the ImagePath properties.
		/// </summary>
		public void LoadStyle(string imagesBasePath, IDeskButtonStyleNew style, Bitmap image)
		{
			this.imagesBasePath = imagesBasePath;
			if (style == IDeskButtonStyleNew.iDeskColor1)
			{
				Appearance.BackColor = Color.DarkGreen;
				Appearance.BackColor2 = Color.YellowGreen;
			}
			else
			{
				Appearance.BackColor = Color.DarkRed;
				Appearance.BackColor2 = Color.Red;
			}
			Appearance.BackGradientStyle = GradientStyle.Vertical;
			Appearance.BorderColor = Color.White;
			Appearance.Image = image;
		}

		/// <summary>
		/// The font the text is drawn with.
		/// </summary>
		public Font FontText
		{
			get { return Font; }
			set { Font = value; }
		}

		public Color AppearanceForeColor
		{
			get { return Appearance.ForeColor; }
			set { Appearance.ForeColor = value; }
		}

		public Color HotTrackAppearanceForeColor
		{
			get { return HotTrackAppearance.ForeColor; }
			set { HotTrackAppearance.ForeColor = value; }
		}

		/// <summary>
		/// The button image's file; a missing file leaves the button without an image.
		/// </summary>
		public string AppearanceImagePath
		{
			get { return appearanceImagePath; }
			set
			{
				appearanceImagePath = value;
				Appearance.Image = LoadImage(value);
			}
		}

		/// <summary>
		/// The image file shown while the pointer is over the button.
		/// </summary>
		public string HotTrackAppearanceImagePath
		{
			get { return hotTrackAppearanceImagePath; }
			set
			{
				hotTrackAppearanceImagePath = value;
				HotTrackAppearance.Image = LoadImage(value);
			}
		}

		// A path that is not rooted is taken relative to the images base path given to LoadStyle.
		private Image LoadImage(string path)
		{
			if (String.IsNullOrEmpty(path))
				return null;
			if (imagesBasePath != null && !Path.IsPathRooted(path))
				path = Path.Combine(imagesBasePath, path);
			return File.Exists(path) ? new Bitmap(path) : null;
		}
	}
}
