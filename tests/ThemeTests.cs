/*
 * Writes a theme with XmlSerializer and reads it back, builds the folder dialog from the copy that
 * was read, and checks the picture view colours, the tree font and the tree icons. The icon paths
 * are relative and are resolved against the base path given to the controller.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using fenvavik;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace fenvavik.utils.Tests
{
	public class ThemeTests
	{
		[Fact]
		public void ThemeWrittenAndReadBackStylesTheDialogAndFindsItsImagesUnderTheBasePath()
		{
			string basePath = Support.NewFolder();
			Directory.CreateDirectory(Path.Combine(basePath, "icons"));
			// The odd 7 by 5 size lets the assertion below tell this file apart from any other
			// image.
			Support.Picture(Path.Combine(basePath, "icons", "folder.png"), 7, 5, Color.Red, ImageFormat.Png);
			SelectFolderAppearance theme = Support.Theme<SelectFolderAppearance>("theme.xml");
			theme.AppSelectPicturesBackColor = new SerializableColor(Color.Orange);
			theme.AppSelectPicturesNormalPictureLineColor = new SerializableColor(Color.FromArgb(12, 34, 56));
			theme.AppTreeNodesSerializableFont = new SerializableFont(new Font("Arial", 11F, FontStyle.Bold));
			theme.AppTreeFolderIcon = Path.Combine("icons", "folder.png");
			// No file is ever written at this path.
			theme.AppTreeMyPc = Path.Combine("icons", "missing.png");

			StringWriter text = new StringWriter();
			// Only the deserialized copy reaches the dialog, so every assertion checks values that
			// survived the XML round trip.
			new XmlSerializer(typeof(SelectFolderAppearance)).Serialize(text, theme);
			SelectFolderAppearance read = (SelectFolderAppearance)new XmlSerializer(typeof(SelectFolderAppearance)).Deserialize(new StringReader(text.ToString()));
			SelectFolderControllerDialog controller = new SelectFolderControllerDialog(basePath, basePath,
				new SelectFolderLocalization(), read, SelectPicturesSelectionMode.MultipleSelectMultipleFolders);
			SelectFolder form = (SelectFolder)controller.Control;

			// Colours are compared through ToArgb because Color equality also compares names, and
			// Color.Orange is named.
			Assert.Equal(Color.Orange.ToArgb(), form.selectPicturesViewControl1.BackColor.ToArgb());
			Assert.Equal(Color.FromArgb(12, 34, 56).ToArgb(), form.selectPicturesViewControl1.AppNormalPictureLineColor.ToArgb());
			Assert.Equal(11F, form.treeControl.TreeFont.SizeInPoints);
			Assert.True(form.treeControl.TreeFont.Bold);
			Assert.Equal(new Size(7, 5), ((System.Drawing.Image)form.treeControl.NormalNodeAppearance.Image).Size);
			// The missing icon falls back to the one built into the library.
			UltraTreeNode myPc = form.treeControl.tree.GetNodeByKey("MyPC");
			Assert.Equal(new Size(32, 32), ((System.Drawing.Image)myPc.Override.NodeAppearance.Image).Size);
			form.Dispose();
		}
	}
}
