using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using MetadataExtractor;
using MetadataExtractor.Formats.Exif;
using MetadataExtractor.Formats.Jpeg;

namespace fenvavik.utils.Image
{
	/// <summary>
	/// Reads pictures for the picture view: size, date, thumbnails and the EXIF camera data.
	/// System.Drawing decodes the pictures and MetadataExtractor reads their EXIF data.
	/// </summary>
	public class ImageProcessing
	{
		private string pathCodecs;

		public ImageProcessing(string pathCodecs)
		{
			this.pathCodecs = pathCodecs;
		}

		/// <summary>
		/// Folder given at construction; the loader opens one of its files first.
		/// </summary>
		public string PathCodecs
		{
			get
			{
				return pathCodecs;
			}
		}

		/// <summary>
		/// Returns false when the file cannot be decoded as a picture. Otherwise gives its size as
		/// shown, that is with width and height swapped when the EXIF orientation turns it a
		/// quarter, and puts the EXIF orientation value (or null) in exif.
		/// </summary>
		public bool GetImageInfo(string path, ref int width, ref int height, ref string exif)
		{
			try
			{
				using (FileStream fs = File.OpenRead(path))
				using (System.Drawing.Image img = System.Drawing.Image.FromStream(fs, false, false))
				{
					width = img.Width;
					height = img.Height;
				}
			}
			catch (ArgumentException)
			{
				return false;
			}
			catch (OutOfMemoryException)
			{
				return false;
			}
			exif = ReadTag(path, ExifDirectoryBase.TagOrientation);
			int orientation;
			if (int.TryParse(exif, out orientation) && orientation >= 5 && orientation <= 8)
			{
				int w = width;
				width = height;
				height = w;
			}
			return true;
		}

		/// <summary>
		/// The EXIF date the picture was taken, else the EXIF date it was written, else the date
		/// the file was last written.
		/// </summary>
		public DateTime ObtainDate(string path)
		{
			DateTime date;
			ExifDirectoryBase dir = FindTag(path, ExifDirectoryBase.TagDateTimeOriginal);
			if (dir != null && dir.TryGetDateTime(ExifDirectoryBase.TagDateTimeOriginal, out date)) return date;
			dir = FindTag(path, ExifDirectoryBase.TagDateTime);
			if (dir != null && dir.TryGetDateTime(ExifDirectoryBase.TagDateTime, out date)) return date;
			return File.GetLastWriteTime(path);
		}

		/// <summary>
		/// The thumbnail stored in the EXIF data of a JPEG. Throws when there is none.
		/// </summary>
		public Bitmap ReadStampAsBitmap(string path)
		{
			ExifThumbnailDirectory thumbDir = ReadMetadata(path).OfType<ExifThumbnailDirectory>().FirstOrDefault();
			int offset, length;
			if (thumbDir == null
				|| !thumbDir.TryGetInt32(ExifThumbnailDirectory.TagThumbnailOffset, out offset)
				|| !thumbDir.TryGetInt32(ExifThumbnailDirectory.TagThumbnailLength, out length))
			{
				throw new InvalidOperationException("No embedded thumbnail in " + path);
			}
			// The offset counts from the TIFF header, which follows the "Exif\0\0" preamble of
			// the APP1 segment.
			byte[] preamble = System.Text.Encoding.ASCII.GetBytes(ExifReader.JpegSegmentPreamble);
			JpegSegment app1 = JpegSegmentReader.ReadSegments(path, new[] { JpegSegmentType.App1 })
				.First(s => s.Bytes.Take(preamble.Length).SequenceEqual(preamble));
			using (MemoryStream ms = new MemoryStream(app1.Bytes, preamble.Length + offset, length))
			using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
			{
				return new Bitmap(img);
			}
		}

		/// <summary>
		/// Decodes the picture and scales it down to fit a square of width pixels, keeping its shape.
		/// </summary>
		public Bitmap GenerateBitmapThumbnail(string path, int width)
		{
			using (System.Drawing.Image img = System.Drawing.Image.FromFile(path))
			{
				double scale = Math.Min(1, Math.Min((double)width / img.Width, (double)width / img.Height));
				return new Bitmap(img, Math.Max(1, (int)(img.Width * scale)), Math.Max(1, (int)(img.Height * scale)));
			}
		}

		/// <summary>
		/// Turns and flips the bitmap in place as the EXIF orientation value in exif says.
		/// Values other than 2 to 8 leave it as it is.
		/// </summary>
		public void ApplyManualExifRotationBitmap(Bitmap bitmap, string exif)
		{
			int orientation;
			int.TryParse(exif, out orientation);
			switch (orientation)
			{
				case 2: bitmap.RotateFlip(RotateFlipType.RotateNoneFlipX); break;
				case 3: bitmap.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
				case 4: bitmap.RotateFlip(RotateFlipType.RotateNoneFlipY); break;
				case 5: bitmap.RotateFlip(RotateFlipType.Rotate90FlipX); break;
				case 6: bitmap.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
				case 7: bitmap.RotateFlip(RotateFlipType.Rotate270FlipX); break;
				case 8: bitmap.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
			}
		}

		/// <summary>
		/// The value of an EXIF tag as text, or null when the picture does not have it. tagName is
		/// the tag's EXIF name, such as "DateTimeDigitized" or "Make".
		/// </summary>
		public string ReadExif(string path, string tagName)
		{
			int tag = (int)typeof(ExifDirectoryBase).GetField("Tag" + tagName).GetValue(null);
			return ReadTag(path, tag);
		}

		/// <summary>
		/// Focal length in millimetres, 0 when missing.
		/// </summary>
		public double ObtainFocalLength(string path)
		{
			return ReadRational(path, ExifDirectoryBase.TagFocalLength).ToDouble();
		}

		/// <summary>
		/// EXIF exposure mode (0 auto, 1 manual, 2 auto bracket), -1 when missing.
		/// </summary>
		public int ObtainExposureMode(string path)
		{
			return ReadInt(path, ExifDirectoryBase.TagExposureMode, -1);
		}

		/// <summary>
		/// The f-number, 0 when missing.
		/// </summary>
		public double ObtainAperture(string path)
		{
			return ReadRational(path, ExifDirectoryBase.TagFNumber).ToDouble();
		}

		/// <summary>
		/// Exposure time in seconds as a fraction, 0/0 when missing.
		/// </summary>
		public Leadtools.RasterMetadataURational ObtainExposureTime(string path)
		{
			Rational r = ReadRational(path, ExifDirectoryBase.TagExposureTime);
			return new Leadtools.RasterMetadataURational((uint)r.Numerator, (uint)r.Denominator);
		}

		/// <summary>
		/// EXIF exposure program, 0 (undefined) when missing.
		/// </summary>
		public int ObtainExposureProgram(string path)
		{
			return ReadInt(path, ExifDirectoryBase.TagExposureProgram, 0);
		}

		/// <summary>
		/// EXIF metering mode, 0 (undefined) when missing.
		/// </summary>
		public int ObtainMeteringMode(string path)
		{
			return ReadInt(path, ExifDirectoryBase.TagMeteringMode, 0);
		}

		/// <summary>
		/// The EXIF Flash bits, 0 when missing.
		/// </summary>
		public short ObtainFlash(string path)
		{
			return (short)ReadInt(path, ExifDirectoryBase.TagFlash, 0);
		}

		public string ObtainMake(string path)
		{
			return ReadTag(path, ExifDirectoryBase.TagMake);
		}

		public string ObtainModel(string path)
		{
			return ReadTag(path, ExifDirectoryBase.TagModel);
		}

		/// <summary>
		/// All metadata of the file; none when MetadataExtractor does not know its format.
		/// </summary>
		private static IReadOnlyList<MetadataExtractor.Directory> ReadMetadata(string path)
		{
			try
			{
				return ImageMetadataReader.ReadMetadata(path);
			}
			catch (ImageProcessingException)
			{
				return new MetadataExtractor.Directory[0];
			}
		}

		/// <summary>
		/// The first EXIF directory holding the tag. The main picture's directories come before
		/// the thumbnail's, so their values win.
		/// </summary>
		private static ExifDirectoryBase FindTag(string path, int tag)
		{
			return ReadMetadata(path).OfType<ExifDirectoryBase>().FirstOrDefault(d => d.ContainsTag(tag));
		}

		private static string ReadTag(string path, int tag)
		{
			ExifDirectoryBase dir = FindTag(path, tag);
			return dir == null ? null : dir.GetString(tag);
		}

		private static int ReadInt(string path, int tag, int missing)
		{
			ExifDirectoryBase dir = FindTag(path, tag);
			int value;
			return dir != null && dir.TryGetInt32(tag, out value) ? value : missing;
		}

		private static Rational ReadRational(string path, int tag)
		{
			ExifDirectoryBase dir = FindTag(path, tag);
			Rational value;
			return dir != null && dir.TryGetRational(tag, out value) ? value : new Rational(0, 0);
		}
	}
}
