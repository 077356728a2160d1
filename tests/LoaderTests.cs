using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using fenvavik.ProfessionalAlbumModel;
using Xunit;

namespace fenvavik.utils.Tests
{
	public class LoaderTests
	{
		/// <summary>
		/// Runs the loader over the files as SelectPicturesViewControl hands them on, and returns
		/// their details once it reports that all are loaded.
		/// </summary>
		static ImageDisplayInfo[] Load(string folder, string[] names, int thumbWidth, List<int> progress)
		{
			ImageDisplayInfo[] infos = names.Select((n, i) => new ImageDisplayInfo
			{
				OriginalName = Path.Combine(folder, n),
				OriginalFilePath = Path.Combine(folder, n),
				Name = n,
				Id = i
			}).ToArray();
			SelectPicturesViewControlFileInfoLoader loader = new SelectPicturesViewControlFileInfoLoader(folder);
			ManualResetEvent done = new ManualResetEvent(false);
			loader.ThumbWidth = thumbWidth;
			loader.OnProgress += delegate(int percent) { lock (progress) progress.Add(percent); };
			loader.AllPicturesLoaded += delegate { done.Set(); };
			loader.Infos = infos;
			loader.Start();
			Assert.True(done.WaitOne(30000));
			return infos;
		}

		[Fact]
		public void LoaderFillsSizesDatesCameraTextsAndFallbackIcons()
		{
			string folder = Support.NewFolder();
			ExifJpeg.Create(Path.Combine(folder, "camera.jpg"), 320, 240);
			Support.Picture(Path.Combine(folder, "plain.png"), 64, 48, Color.Red, ImageFormat.Png);
			File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a picture");
			File.WriteAllBytes(Path.Combine(folder, "broken.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 });
			ExifJpeg.Create(Path.Combine(folder, "turned.jpg"), 320, 240, 6, 1);
			List<int> progress = new List<int>();

			ImageDisplayInfo[] infos = Load(folder, new[] { "camera.jpg", "plain.png", "notes.txt", "broken.jpg", "turned.jpg" }, 112, progress);

			Assert.Equal(new[] { 20, 40, 60, 80, 100 }, progress);
			ImageDisplayInfo camera = infos[0];
			Assert.Equal(new Size(320, 240), new Size(camera.Width, camera.Height));
			Assert.Equal(new DateTime(2004, 5, 6, 7, 8, 9), camera.Date);
			Assert.Equal((ulong)new FileInfo(camera.OriginalName).Length, camera.FileSize);
			Assert.True(camera.HasExif);
			// The embedded 40 x 30 thumbnail is taken rather than one made from the picture.
			Assert.Equal(new Size(40, 30), camera.Bitmap.Size);
			Assert.Equal(string.Format(ImageDisplayLocalization.LocaleExposureAperture, "1/250", camera.Aperture), camera.ExposureApertureResolved);
			Assert.Equal(2.8, camera.Aperture, 3);
			// Flash 0x19: fired, automatic mode, no red-eye reduction.
			Assert.Equal(ImageDisplayLocalization.LocaleFlash + ", " + ImageDisplayLocalization.LocaleFlashAutomatic, camera.FlashResolved);
			Assert.Equal(ImageDisplayLocalization.LocaleMeteringMode_Pattern, camera.MeteringModeResolved);
			Assert.Equal(ImageDisplayLocalization.LocaleExposureProgram_Normal, camera.ExposureProgramResolved);
			Assert.Equal(ImageDisplayLocalization.LocaleExposureModeAuto, camera.ExposureModeResolved);
			Assert.Equal("Canon", camera.Make);
			Assert.Equal("Canon EOS Test", camera.Model);

			ImageDisplayInfo plain = infos[1];
			Assert.False(plain.HasExif);
			Assert.Equal(new Size(64, 48), new Size(plain.Width, plain.Height));
			Assert.Equal(new Size(64, 48), plain.Bitmap.Size);

			// A file that is not a picture, or that does not decode, gets the fallback icon.
			foreach (ImageDisplayInfo other in new[] { infos[2], infos[3] })
			{
				Assert.Equal(0, other.Width);
				Assert.Equal(new Size(32, 32), other.Bitmap.Size);
				Assert.Equal(Color.Black.ToArgb(), other.Bitmap.GetPixel(5, 5).ToArgb());
			}

			// A picture taken upright in manual exposure: its landscape thumbnail is turned to match it.
			ImageDisplayInfo turned = infos[4];
			Assert.Equal(new Size(240, 320), new Size(turned.Width, turned.Height));
			Assert.Equal(new Size(30, 40), turned.Bitmap.Size);
			Assert.Equal(ImageDisplayLocalization.LocaleExposureModeManual, turned.ExposureModeResolved);
		}

		[Fact]
		public void LoaderTakesThumbsDbForLargeThumbnailsAndMakesOneForFilesItLacks()
		{
			string folder = Support.NewFolder();
			ExifJpeg.Create(Path.Combine(folder, "camera.jpg"), 320, 240);
			Support.Picture(Path.Combine(folder, "listed.png"), 64, 48, Color.Red, ImageFormat.Png);
			Support.Picture(Path.Combine(folder, "unlisted.png"), 64, 48, Color.Red, ImageFormat.Png);
			ExifJpeg.ThumbsDb(Path.Combine(folder, "Thumbs.db"), new[] { "camera.jpg", "listed.png" }, new Size(10, 8));

			// At 200 pixels the embedded thumbnail is too small and is not read.
			ImageDisplayInfo[] infos = Load(folder, new[] { "camera.jpg", "listed.png", "unlisted.png" }, 200, new List<int>());

			Assert.Equal(new Size(10, 8), infos[0].Bitmap.Size);
			Assert.Equal(new Size(10, 8), infos[1].Bitmap.Size);
			Assert.Equal(new Size(64, 48), infos[2].Bitmap.Size);

			// A Thumbs.db that is not a compound file: the thumbnail is made from the picture.
			string other = Support.NewFolder();
			Support.Picture(Path.Combine(other, "listed.png"), 64, 48, Color.Red, ImageFormat.Png);
			File.WriteAllText(Path.Combine(other, "Thumbs.db"), "not a thumbnail cache");
			Assert.Equal(new Size(64, 48), Load(other, new[] { "listed.png" }, 200, new List<int>())[0].Bitmap.Size);
		}

		[Fact]
		public void NaturalSorterOrdersNumbersInsideNamesByValue()
		{
			string[] names = { "img10.jpg", "IMG2.jpg", "img1.jpg", "b.jpg", "img2a.jpg", "img100.jpg", "A.jpg" };
			Array.Sort(names, new NaturalSorter());
			Assert.Equal(new[] { "A.jpg", "b.jpg", "img1.jpg", "IMG2.jpg", "img2a.jpg", "img10.jpg", "img100.jpg" }, names);
		}
	}
}
