using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace fenvavik
{
	/// <summary>
	/// Property grid editor for an image file name. The chosen file is given back relative to
	/// the current directory when it lies under it, otherwise as a full path; the controllers
	/// combine such names with their own ImagesBasePath when they load them.
	/// </summary>
	public class RelativeFileNameEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			string folder = Path.GetFullPath(Directory.GetCurrentDirectory());
			if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
				folder += Path.DirectorySeparatorChar;
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.InitialDirectory = folder;
				if (dialog.ShowDialog() != DialogResult.OK)
					return value;
				string file = Path.GetFullPath(dialog.FileName);
				return file.StartsWith(folder, StringComparison.OrdinalIgnoreCase) ? file.Substring(folder.Length) : file;
			}
		}
	}
}
