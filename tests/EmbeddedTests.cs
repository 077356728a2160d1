/*
 * Tests the embedded SelectFolderControlNew hosted in a plain form, and the bare
 * SelectFolderControl. For the first, continuing with chosen pictures raises OnRight1Click, while
 * continuing after every file was deleted shows one message box and raises nothing. For the
 * second, selecting and clearing go through the control's own members. DismissMessageBoxes wraps a
 * click so a modal box cannot stall the test, and counts the boxes that appeared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace fenvavik.utils.Tests
{
	public class EmbeddedTests
	{
		/// <summary>Closes every open message box from within its modal loop and counts them.</summary>
		static int DismissMessageBoxes(Action action)
		{
			// Ticks run inside the message box's modal loop, which is how they can close a box the
			// action is still waiting on. A box closed on one tick is not found on the next, so it
			// is counted once.
			int shown = 0;
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				// The open forms are matched by runtime type name and copied to an array, so
				// Close, which changes Application.OpenForms, runs outside that enumeration.
				foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
				{
					shown++;
					open.Close();
				}
			};
			timer.Start();
			action();
			// Stopped once the action returns, so boxes opened later are neither closed nor
			// counted.
			timer.Stop();
			return shown;
		}

		[Fact]
		public void EmbeddedControlContinuesWithTheChosenPicturesAndRefusesWhenAllWereDeleted()
		{
			string folder = Support.PictureFolder(2);
			SelectFolderControllerNew controller = new SelectFolderControllerNew(folder, folder,
				new SelectFolderLocalizationNew(), Support.Theme<SelectFolderAppearanceNew>("themeNew.xml"),
				SelectPicturesSelectionMode.MultipleSelectMultipleFolders, new string[] { "png" });
			SelectFolderControlNew control = (SelectFolderControlNew)controller.Control;
			Form host = new Form();
			host.Size = new System.Drawing.Size(1100, 750);
			control.Dock = DockStyle.Fill;
			host.Controls.Add(control);
			bool loaded = false;
			int continued = 0;
			control.selectPicturesViewControl1.OnAllPicturesLoaded += delegate { loaded = true; };
			controller.OnRight1Click += delegate { continued++; };
			host.Show();
			controller.InitialPath = folder;
			controller.Show();
			Support.PumpUntil(() => loaded);

			control.buttonLeft1.PerformClick();
			// The strip's count stays readable above its clear button.
			SelectPicturesImageList strip = control.selectPicturesImageList1;
			Assert.Equal("2", strip.label2.Text);
			// The label and button rectangles are compared in screen coordinates, at the host size
			// set above.
			Assert.False(strip.label2.RectangleToScreen(strip.label2.ClientRectangle).IntersectsWith(strip.button1.RectangleToScreen(strip.button1.ClientRectangle)));
			// With the pictures present, continuing shows no box and raises OnRight1Click once.
			Assert.Equal(0, DismissMessageBoxes(control.ButtonRight1.PerformClick));
			Assert.Equal(1, continued);

			foreach (string picture in Directory.GetFiles(folder))
				File.Delete(picture);
			// With every file gone, continuing shows one box and leaves the count at 1, and no
			// selected paths remain.
			Assert.Equal(1, DismissMessageBoxes(control.ButtonRight1.PerformClick));
			Assert.Equal(1, continued);
			string[] paths;
			controller.GetSelectedPaths(out paths);
			Assert.Empty(paths);
			controller.Reset();
			host.Close();
		}

		[Fact]
		public void SelectFolderControlLoadsSelectsAndClearsThroughItsOwnMembers()
		{
			string folder = Support.PictureFolder(3);
			SelectFolderControl control = new SelectFolderControl();
			Form host = new Form();
			host.Size = new System.Drawing.Size(1100, 750);
			control.Dock = DockStyle.Fill;
			host.Controls.Add(control);
			bool loaded = false;
			control.selectPicturesViewControl1.OnAllPicturesLoaded += delegate { loaded = true; };
			// The test itself forwards the grid's selection to the strip, which is what keeps
			// label2 in step in the asserts below.
			control.selectPicturesViewControl1.OnSelectedChanged += delegate(System.Drawing.Bitmap[] images) { control.selectPicturesImageList1.SelectedPics = images; };
			control.PathCodecs = folder;
			control.SelectionMode = SelectPicturesSelectionMode.MultipleSelectOneFolder;
			// In MultipleSelectOneFolder mode the strip's clear button is hidden, checked before
			// the form is shown.
			Assert.False(control.selectPicturesImageList1.button1.Visible);
			host.Show();
			control.selectPicturesViewControl1.Paths = Directory.GetFiles(folder);
			Support.PumpUntil(() => loaded);

			control.SelectAll();
			Assert.Equal(3, control.selectPicturesViewControl1.SelectedPics.Count);
			Assert.Equal("3", control.selectPicturesImageList1.label2.Text);
			control.ClearAllSelected();
			Assert.Empty(control.selectPicturesViewControl1.SelectedPics);
			Assert.Equal("0", control.selectPicturesImageList1.label2.Text);
			// The load thread is stopped before the host closes.
			control.StopLoadThread();
			host.Close();
		}
	}
}
