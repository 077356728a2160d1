using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using fenvavik.utils;

namespace fenvavik.utils.Example
{
	/// <summary>
	/// A host program's part: opens one of the picture selectors on a folder, prints each chosen
	/// path on its own line and exits 0 on Accept/Continue, or prints nothing and exits 1 on
	/// Cancel/Back. Usage: Example.exe dialog|nobanner|embedded FOLDER
	/// </summary>
	static class Program
	{
		static readonly string[] PictureExtensions = { "jpg", "jpeg", "png", "bmp", "gif" };

		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length != 2 || !Directory.Exists(args[1]))
			{
				Console.Error.WriteLine("usage: Example.exe dialog|nobanner|embedded FOLDER");
				return 2;
			}
			string folder = Path.GetFullPath(args[1]);
			// The program's own folder holds the theme files; it also serves as the codecs folder.
			string here = AppDomain.CurrentDomain.BaseDirectory;
			const SelectPicturesSelectionMode mode = SelectPicturesSelectionMode.MultipleSelectMultipleFolders;
			string[] chosen = null;

			switch (args[0])
			{
				case "dialog":
					SelectFolderControllerDialog dialog = new SelectFolderControllerDialog(here, here,
						new SelectFolderLocalization(), Load<SelectFolderAppearance>(here, "theme.xml"), mode, PictureExtensions);
					dialog.InitialPath = folder;
					if (dialog.ShowDialog() == DialogResult.OK)
						dialog.GetSelectedPaths(out chosen);
					dialog.Reset();
					break;

				case "nobanner":
					SelectFolderControllerDialog2 noBanner = new SelectFolderControllerDialog2(here,
						new SelectFolderLocalization(), mode, PictureExtensions);
					noBanner.InitialPath = folder;
					noBanner.OnRight1Click += delegate { noBanner.GetSelectedPaths(out chosen); Application.ExitThread(); };
					noBanner.OnRight2Click += delegate { Application.ExitThread(); };
					noBanner.Show();
					Application.Run();
					noBanner.Reset();
					break;

				case "embedded":
					SelectFolderControllerNew embedded = new SelectFolderControllerNew(here, here,
						new SelectFolderLocalizationNew(), Load<SelectFolderAppearanceNew>(here, "themeNew.xml"), mode, PictureExtensions);
					Form host = new Form();
					host.Size = new System.Drawing.Size(1100, 750);
					embedded.Control.Dock = DockStyle.Fill;
					host.Controls.Add(embedded.Control);
					embedded.InitialPath = folder;
					embedded.OnRight1Click += delegate { embedded.GetSelectedPaths(out chosen); host.Close(); };
					embedded.OnRight2Click += delegate { host.Close(); };
					host.Shown += delegate { embedded.Reset(); embedded.Show(); };
					Application.Run(host);
					embedded.Reset();
					break;

				default:
					Console.Error.WriteLine("usage: Example.exe dialog|nobanner|embedded FOLDER");
					return 2;
			}

			if (chosen == null)
				return 1;
			foreach (string path in chosen)
				Console.WriteLine(path);
			return 0;
		}

		static T Load<T>(string folder, string file)
		{
			using (StreamReader reader = new StreamReader(Path.Combine(folder, file)))
				return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
		}
	}
}
