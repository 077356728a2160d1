using System.ComponentModel;
using System.Drawing;
using Infragistics.Win.Misc;

namespace fenvavik.CommonControls
{
	/// <summary>
	/// The flat image button of the picture panels, skinned in one call by LoadAppearance.
	/// </summary>
	public class iDeskInfraButtonStyle3 : UltraButton
	{
		public iDeskInfraButtonStyle3()
		{
		}

		public iDeskInfraButtonStyle3(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// Sets the text font and colours (normal and under the pointer), the shape image, the icon
		/// and the background images (normal and under the pointer).
		/// </summary>
		public void LoadAppearance(Font font, Color foreColor, Color hotTrackForeColor, Image shapeImage, Image image, Image imageBackground, Image hotTrackImageBackground)
		{
			Font = font;
			Appearance.ForeColor = foreColor;
			HotTrackAppearance.ForeColor = hotTrackForeColor;
			ShapeImage = shapeImage;
			Appearance.Image = image;
			Appearance.ImageBackground = imageBackground;
			HotTrackAppearance.ImageBackground = hotTrackImageBackground;
		}
	}
}
