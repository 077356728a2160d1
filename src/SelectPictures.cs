using System;
using System.Drawing;

namespace fenvavik.utils
{
	/// <summary>
	/// Delegate SelectedChanged launched when selected pictures are added or removed.
	/// </summary>
	public delegate void SelectedChanged(Bitmap[] images);

	/// <summary>
	/// Delegate Progress to show progress status.
	/// </summary>
	public delegate void Progress(int percent);

	/// <summary>
	/// Select Picture modes
	/// </summary>
	public enum SelectPicturesSelectionMode
	{
		///<Summary>
		/// No selection is available.
		///</Summary>
        NoSelection,
		
		///<Summary>
		/// Only one picture is selected.
		///</Summary>
		SingleSelectOneFolder,
		
		///<Summary>
		/// Multiple selection is available in just one folder.
		/// This is the normal mode for showing pictures.
		///</Summary>
		MultipleSelectOneFolder,

		///<Summary>
		/// Multiple selection is available in more than one folder.
		///</Summary>
		MultipleSelectMultipleFolders,

		///<Summary>
		/// Multiple selection is available in just one folder.
		/// Select Pictures are kept until Unselected.
		///</Summary>
		MultipleSelectStickyOneFolder,

		///<Summary>
		/// Multiple selection is available in more than one folder.
		/// Select Pictures are kept until Unselected.
		///</Summary>
		MultipleSelectStickyMultipleFolders
	};
}
