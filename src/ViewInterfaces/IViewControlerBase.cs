using System;
using System.Drawing;
using System.Windows.Forms;

namespace fenvavik.ViewInterfaces
{
	/// <summary>
	/// What a host uses of a folder and picture selection controller, whichever view it drives.
	/// </summary>
	public interface IViewControlerBase
	{
		/// <summary>Appearance settings; each controller accepts only its own appearance class.</summary>
		IAppearanceBase Appearance { get; set; }

		/// <summary>Base folder that relative image names in the appearance are combined with.</summary>
		string ImagesBasePath { get; set; }

		/// <summary>The view, to be shown on its own or placed inside another form.</summary>
		ContainerControl Control { get; }

		/// <summary>Picture file extensions to list, e.g. {"jpg","png"}.</summary>
		string[] Extensions { get; set; }

		/// <summary>Folder to select when the view is shown.</summary>
		string InitialPath { set; }

		/// <summary>Folder selected last.</summary>
		string LastSelectedPath { get; }

		event EventHandler OnRight1Click;
		event EventHandler OnRight2Click;

		void GetSelectedPaths(out string[] paths);
		void GetSelectedPathsAndBitmaps(out string[] paths, out Bitmap[] bitmaps);
		void ClearAll();
		void StopLoading();
		void Reset();
		void Show();
		void Hide();
	}
}
