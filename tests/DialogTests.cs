/*
 * Runs the folder dialogs end to end on folders of generated pictures. Each controller is opened
 * on an initial path and waits until loading ends, either by polling from a timer inside the modal
 * loop or by pumping until the grid raises OnAllPicturesLoaded or Select all is enabled. The test
 * then clicks Select all (buttonLeft1) and an accept button and checks the selected paths. A last
 * test compares the MyPC node's children with the drives that DriveInfo reports. Each dialog test
 * calls Reset before the form is closed or disposed.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace fenvavik.utils.Tests
{
	public class DialogTests
	{
		[Fact]
		public void DialogOpensOnTheFolderAndAcceptGivesTheChosenPictures()
		{
			string folder = Support.PictureFolder(3);
			// A text file sits beside the pictures, so the "png" filter must leave it out of the
			// three expected names.
			File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a picture");
			SelectFolderControllerDialog controller = new SelectFolderControllerDialog(folder, folder,
				new SelectFolderLocalization(), Support.Theme<SelectFolderAppearance>("theme.xml"),
				SelectPicturesSelectionMode.MultipleSelectMultipleFolders, new string[] { "png" });
			SelectFolder form = (SelectFolder)controller.Control;
			controller.InitialPath = folder;

			// ShowDialog blocks in its modal loop, so only a timer tick can click the buttons. It
			// polls every 100 ms and stops itself before clicking, so Select all and accept run
			// exactly once.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// Select all is enabled once every picture of the folder has loaded.
				if (!form.buttonLeft1.Enabled)
					return;
				timer.Stop();
				form.buttonLeft1.PerformClick();
				form.ButtonRight1.PerformClick();
			};
			timer.Start();
			Assert.Equal(DialogResult.OK, controller.ShowDialog());

			string[] paths;
			controller.GetSelectedPaths(out paths);
			// Only file names are compared, and they are sorted first, so the order in which the
			// dialog returns paths does not matter.
			Assert.Equal(new[] { "img1.png", "img2.png", "img3.png" }, paths.Select(Path.GetFileName).OrderBy(n => n));
			Assert.Equal("3", form.selectPicturesImageList1.label2.Text);
			Assert.Equal(folder, controller.LastSelectedPath);
			controller.Reset();
			form.Dispose();
		}

		[Fact]
		public void NoBannerDialogListsTheFolderInNaturalOrderAndHandsOnAccept()
		{
			// Ten pictures put img10 after img9 in natural order, where plain text order would put
			// it straight after img1.
			string folder = Support.PictureFolder(10);
			SelectFolderControllerDialog2 controller = new SelectFolderControllerDialog2(folder,
				new SelectFolderLocalization(), SelectPicturesSelectionMode.MultipleSelectMultipleFolders, new string[] { "png" });
			SelectFolderNoBanner form = (SelectFolderNoBanner)controller.Control;
			bool loaded = false, accepted = false;
			form.selectPicturesViewControl1.OnAllPicturesLoaded += delegate { loaded = true; };
			controller.OnRight1Click += delegate { accepted = true; };
			controller.InitialPath = folder;
			controller.Show();
			Support.PumpUntil(() => loaded);

			Assert.Equal(Enumerable.Range(1, 10).Select(i => "img" + i + ".png"),
				form.selectPicturesViewControl1.Paths.Select(Path.GetFileName));
			// The tree node keyed by the full folder path must be selected once InitialPath is
			// set.
			Assert.True(form.treeControl.tree.GetNodeByKey(folder).Selected);
			string[] paths;
			// The strip's button clears the pictures chosen so far.
			form.buttonLeft1.PerformClick();
			Infragistics.Win.Misc.UltraButton clear = form.selectPicturesImageList1.button1;
			Support.XDo(Support.At(clear, new Point(clear.Width / 2, clear.Height / 2)) + " click 1");
			controller.GetSelectedPaths(out paths);
			Assert.Empty(paths);
			// Select all again after the clear, so that accepting hands on all ten pictures.
			form.buttonLeft1.PerformClick();
			form.ButtonRight1.PerformClick();
			Assert.True(accepted);
			Bitmap[] bitmaps;
			// This call returns a bitmap beside each path; the width check relies on the pictures
			// that Support.PictureFolder writes.
			controller.GetSelectedPathsAndBitmaps(out paths, out bitmaps);
			Assert.Equal(10, paths.Length);
			Assert.All(bitmaps, b => Assert.Equal(64, b.Width));
			controller.Reset();
			form.Close();
		}

		[Fact]
		public void ShownSelectorsOpenAFolderWithoutATreeNodeAndStayOpenOnTheirRightButtons()
		{
			string folder = Support.PictureFolder(2);
			// The working folder is changed below and restored in finally, so later tests keep it
			// even when an assertion fails.
			string workingFolder = Environment.CurrentDirectory;
			// A path relative to the working folder has no drive node to start from.
			Environment.CurrentDirectory = Path.GetDirectoryName(folder);
			try
			{
				SelectFolderControllerDialog dialog = new SelectFolderControllerDialog(folder, folder,
					new SelectFolderLocalization(), Support.Theme<SelectFolderAppearance>("theme.xml"),
					SelectPicturesSelectionMode.MultipleSelectMultipleFolders, new string[] { "png" });
				SelectFolder form = (SelectFolder)dialog.Control;
				bool loaded = false;
				form.selectPicturesViewControl1.OnAllPicturesLoaded += delegate { loaded = true; };
				dialog.Show();
				// Only the folder's name is given, which resolves against the working folder set
				// above; both pictures must still load.
				dialog.InitialPath = Path.GetFileName(folder);
				Support.PumpUntil(() => loaded);
				Assert.Equal(2, form.selectPicturesViewControl1.Paths.Length);
				// Accepting leaves this form visible, which is what the assertion after it checks.
				form.ButtonRight1.PerformClick();
				Assert.True(form.Visible);
				dialog.Reset();
				form.Close();

				// Built on an ImageProcessing, Select All is enabled again once the folder has loaded.
				SelectFolderControllerDialog2 noBanner = new SelectFolderControllerDialog2(new fenvavik.utils.Image.ImageProcessing(folder),
					new SelectFolderLocalization(), SelectPicturesSelectionMode.MultipleSelectMultipleFolders, new string[] { "png" });
				SelectFolderNoBanner noBannerForm = (SelectFolderNoBanner)noBanner.Control;
				// Here InitialPath is set before Show, the reverse of the order used for the
				// dialog above.
				noBanner.InitialPath = Path.GetFileName(folder);
				noBanner.Show();
				// This waits for Select all to become enabled rather than for OnAllPicturesLoaded.
				Support.PumpUntil(() => noBannerForm.buttonLeft1.Enabled);
				Assert.Equal(2, noBannerForm.selectPicturesViewControl1.Paths.Length);
				noBannerForm.ButtonRight2.PerformClick();
				Assert.True(noBannerForm.Visible);
				noBanner.Reset();
				noBannerForm.Close();
			}
			finally
			{
				Environment.CurrentDirectory = workingFolder;
			}
		}

		[Fact]
		public void MyPcListsTheDrivesThatDriveInfoGives()
		{
			string folder = Support.NewFolder();
			SelectFolderControllerDialog controller = new SelectFolderControllerDialog(folder, folder,
				new SelectFolderLocalization(), Support.Theme<SelectFolderAppearance>("theme.xml"),
				SelectPicturesSelectionMode.MultipleSelectMultipleFolders);
			SelectFolder form = (SelectFolder)controller.Control;

			UltraTreeNode myPc = form.treeControl.tree.GetNodeByKey("MyPC");
			// Only fixed, CD, network and removable drives are expected, so a RAM disk or a drive
			// of unknown type must get no node. Order matters too, since the keys are compared as
			// a sequence.
			string[] expected = DriveInfo.GetDrives()
				.Where(d => d.DriveType == System.IO.DriveType.Fixed || d.DriveType == System.IO.DriveType.CDRom
					|| d.DriveType == System.IO.DriveType.Network || d.DriveType == System.IO.DriveType.Removable)
				.Select(d => d.Name).ToArray();
			Assert.NotEmpty(expected);
			Assert.Equal(expected, myPc.Nodes.Cast<UltraTreeNode>().Select(n => n.Key));
			Assert.Equal(myPc, form.treeControl.tree.GetNodeByKey(expected[0]).Parent);
			// MyDocuments must be a sibling of MyPC, under the same parent.
			Assert.Equal(myPc.Parent, form.treeControl.tree.GetNodeByKey("MyDocuments").Parent);
			form.Dispose();
		}
	}
}
