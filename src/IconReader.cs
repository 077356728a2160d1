using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace fenvavik.utils
{
	public class IconReader
	{
		public enum FolderType
		{
			Open = 0,
			Closed = 1,
		};
		public enum IconSize
		{
			Large = 0,
			Small = 1
		};

		/// <summary>
		/// Returns the shell icon for a file name, or null when neither the name nor a file of that
		/// name in the System folder yields one.
		/// </summary>
		public static Icon GetFileIcon(string name, IconSize size, bool linkOverlay)
		{
			Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();
			// Use this to get the small Icon
			uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

			// Check the size specified for return.
			if (IconReader.IconSize.Small == size) 
			{
				// The size and overlay flags are single bits, so adding them equals OR-ing them,
				// provided each is added once.
				flags += Shell32.SHGFI_SMALLICON; 
			} 
			else 
			{
				flags += Shell32.SHGFI_LARGEICON; 
			}
			if (linkOverlay == true) 
			{
				flags = flags + Shell32.SHGFI_LINKOVERLAY;
			}

			Shell32.SHGetFileInfo
				(name,
				Shell32.FILE_ATTRIBUTE_NORMAL,
				ref shfi,
				(uint)Marshal.SizeOf(shfi),
				flags);
			Icon icon = null;
			if (shfi.hIcon != IntPtr.Zero) 
			{
				// Clone copies the icon so the handle can be destroyed below without breaking the
				// returned Icon.
				icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
			}
			else
			{
				// try to get the icon from the System folder
				string sPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
				sPath = System.IO.Path.Combine(sPath, System.IO.Path.GetFileName(name));
				Shell32.SHGetFileInfo
				(sPath,
					Shell32.FILE_ATTRIBUTE_NORMAL,
					ref shfi,
					(uint)Marshal.SizeOf(shfi),
					flags);
				if(shfi.hIcon != IntPtr.Zero)
					icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();
			}

			// Runs even when no icon was found; the handle is then zero.
			User32.DestroyIcon(shfi.hIcon);
			return icon;
		}

		public static Icon GetFolderIcon(IconSize size, FolderType folderType)
		{
			uint flags = Shell32.SHGFI_ICON | Shell32.SHGFI_USEFILEATTRIBUTES;

			if (FolderType.Open == folderType) 
			{
				flags += Shell32.SHGFI_OPENICON;
			}
			if (IconReader.IconSize.Small == size) 
			{
				flags += Shell32.SHGFI_SMALLICON; 
			} 
			else 
			{
				flags += Shell32.SHGFI_LARGEICON; 
			}
		
			// Get the folder icon
			Shell32.SHFILEINFO shfi = new Shell32.SHFILEINFO();
			// A null path with FILE_ATTRIBUTE_DIRECTORY and USEFILEATTRIBUTES asks for the generic
			// folder icon.
			Shell32.SHGetFileInfo
				(null,
				Shell32.FILE_ATTRIBUTE_DIRECTORY,
				ref shfi,
				(uint) Marshal.SizeOf(shfi),
				flags);

			// This result is discarded; only the clone on the next line is returned.
			Icon.FromHandle(shfi.hIcon);			// Load the icon from an HICON handle
			Icon icon = (Icon)Icon.FromHandle(shfi.hIcon).Clone();

			// Now clone the icon, so that it can be successfully stored in an ImageList
			User32.DestroyIcon(shfi.hIcon);		// Cleanup
			return icon;
		}
	}

	public class User32
    {
        [DllImport("User32.dll")]
        public static extern int DestroyIcon(IntPtr hIcon);
    }

}
