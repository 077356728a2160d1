using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using System.Windows.Forms;

namespace fenvavik
{
	/// <summary>
	/// Property grid editor for an image file name. The chosen file is given back relative to
	/// ImagesBasePath when it lies under that folder, otherwise as a full path; the controllers
	/// combine such names with their own ImagesBasePath when they load them.
	/// </summary>
	public class RelativeFileNameEditor : UITypeEditor
	{
		private static string imagesBasePath;

		/// <summary>
		/// Folder the names are made relative to, normally the same folder a host gives the
		/// controller as ImagesBasePath. When null the current directory is used, which is where
		/// a relative name is looked for when the controller has no base path.
		/// </summary>
		public static string ImagesBasePath
		{
			get { return imagesBasePath; }
			set { imagesBasePath = value; }
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			string folder = Path.GetFullPath(imagesBasePath ?? Directory.GetCurrentDirectory());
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
