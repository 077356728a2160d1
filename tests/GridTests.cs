using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace fenvavik.utils.Tests
{
	public class GridTests
	{
		[Fact]
		public void GridTakesAClickAShiftRangeACtrlToggleAndADragRectangle()
		{
			string folder = Support.PictureFolder(6);
			SelectFolderControllerDialog controller = new SelectFolderControllerDialog(folder, folder,
				new SelectFolderLocalization(), Support.Theme<SelectFolderAppearance>("theme.xml"),
				SelectPicturesSelectionMode.MultipleSelectMultipleFolders);
			SelectFolder form = (SelectFolder)controller.Control;
			SelectPicturesViewControl grid = form.selectPicturesViewControl1;
			bool loaded = false;
			grid.OnAllPicturesLoaded += delegate { loaded = true; };
			controller.Show();
			controller.InitialPath = folder;
			Support.PumpUntil(() => loaded);
			Assert.True(grid.Width / 128 >= 5);

			// Cells are 128 x 179 pixels; the pictures fill the first row from the left.
			Func<int, Point> cell = i => new Point(i * 128 + 64, 60);
			Func<int[]> chosen = () => Enumerable.Range(0, 6).Where(i => grid.SelectedPics.ContainsKey(grid.Paths[i])).ToArray();

			// The first mouse-up after the grid was sized is ignored, by design.
			Support.XDo(Support.At(grid, new Point(2 * 128 + 64, 179 + 60)) + " click 1");
			Assert.Empty(chosen());
			Support.XDo(Support.At(grid, cell(0)) + " click 1");
			Assert.Equal(new[] { 0 }, chosen());
			Support.XDo(Support.At(grid, cell(2)) + " keydown shift click 1 keyup shift");
			Assert.Equal(new[] { 0, 1, 2 }, chosen());
			Support.XDo(Support.At(grid, cell(1)) + " keydown ctrl click 1 keyup ctrl");
			Assert.Equal(new[] { 0, 2 }, chosen());

			// A drag over the cells 3 and 4 replaces the selection with them.
			Support.XDo(Support.At(grid, new Point(3 * 128 + 20, 20)) + " mousedown 1 "
				+ Support.At(grid, new Point(4 * 128, 60)) + " " + Support.At(grid, new Point(4 * 128 + 100, 100)) + " mouseup 1");
			Assert.Equal(new[] { 3, 4 }, chosen());
			Assert.Equal("2", form.selectPicturesImageList1.label2.Text);
			controller.Reset();
			form.Close();
		}

		[Fact]
		public void GridOnItsOwnDrawsEachThumbnailInsideItsCell()
		{
			string folder = Support.PictureFolder(1);
			Form host = new Form();
			SelectPicturesViewControl grid = new SelectPicturesViewControl();
			grid.Size = new Size(400, 300);
			host.Controls.Add(grid);
			grid.BackColor = Color.White;
			grid.BackColor2 = Color.White;
			grid.AppInfoTextColor = Color.Black;
			bool loaded = false;
			grid.OnAllPicturesLoaded += delegate { loaded = true; };
			grid.PathCodecs = folder;
			host.Show();
			grid.Paths = Directory.GetFiles(folder);
			Support.PumpUntil(() => loaded);

			// The thumbnail's area starts 8 pixels into the 128-pixel cell and ends 8 before its line.
			using (Bitmap shot = Shot(grid))
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(124, 60).ToArgb());
			grid.StopLoadThread();
			host.Close();
		}

		static Color Shade(int i)
		{
			return Color.FromArgb(255, 10 + 5 * i, 100, 200);
		}

		static Bitmap[] Squares(int n)
		{
			return Enumerable.Range(0, n).Select(i =>
			{
				Bitmap b = new Bitmap(20, 20);
				using (Graphics g = Graphics.FromImage(b))
					g.Clear(Shade(i));
				return b;
			}).ToArray();
		}

		static Bitmap Shot(Control c)
		{
			Bitmap b = new Bitmap(c.Width, c.Height);
			c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
			return b;
		}

		[Fact]
		public void StripLaysTheChosenPicturesOutInSquaresThatShrinkToFitButNotBelowTheLimit()
		{
			Form host = new Form();
			SelectPicturesImageList strip = new SelectPicturesImageList();
			host.Controls.Add(strip);
			strip.gbBottomGradient.Visible = false;
			strip.BackColor = Color.White;
			strip.Size = new Size(300, 100);
			strip.LeftMargin = 100;
			strip.Margin = 8;
			strip.LimitPixels = 30;
			host.Show();

			// Pictures go into the area right of LeftMargin, inset by Margin: 184 x 84 here.
			strip.SelectedPics = Squares(1);
			Assert.Equal("1", strip.label2.Text);
			using (Bitmap shot = Shot(strip))
			{
				Assert.Equal(Shade(0).ToArgb(), shot.GetPixel(108 + 80, 8 + 80).ToArgb());
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(108 + 88, 50).ToArgb());
			}

			// Five do not fit in one row of 84: the cells shrink to 38 in two rows, filled
			// column by column.
			strip.SelectedPics = Squares(5);
			Assert.Equal("5", strip.label2.Text);
			using (Bitmap shot = Shot(strip))
			{
				Assert.Equal(Shade(1).ToArgb(), shot.GetPixel(108 + 19, 54 + 19).ToArgb());
				Assert.Equal(Shade(2).ToArgb(), shot.GetPixel(154 + 19, 8 + 19).ToArgb());
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(108 + 41, 20).ToArgb());
			}

			// Forty would need smaller cells than the limit: they stay at 30.
			strip.SelectedPics = Squares(40);
			using (Bitmap shot = Shot(strip))
			{
				Assert.Equal(Shade(0).ToArgb(), shot.GetPixel(108 + 26, 8 + 26).ToArgb());
				Assert.Equal(Color.White.ToArgb(), shot.GetPixel(108 + 34, 8 + 10).ToArgb());
			}
			host.Close();
		}
	}
}
