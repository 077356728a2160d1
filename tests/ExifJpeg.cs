using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using OpenMcdf;

namespace fenvavik.utils.Tests
{
/// <summary>
/// Writes test JPEGs with camera EXIF data and an embedded thumbnail, built by hand, and a
/// Windows XP Thumbs.db in its compound-file layout.
/// </summary>
static class ExifJpeg
{
	// One IFD entry: tag, TIFF type (2 ASCII, 3 SHORT, 4 LONG, 5 RATIONAL), count, value bytes.
	class IfdEntry { public ushort Tag, Type; public uint Count; public byte[] Value; }
	static IfdEntry Ascii(ushort t, string s) => new IfdEntry { Tag = t, Type = 2, Count = (uint)s.Length + 1, Value = Encoding.ASCII.GetBytes(s.Length % 2 == 0 ? s + "\0\0" : s + "\0") };
	static IfdEntry Short(ushort t, ushort v) => new IfdEntry { Tag = t, Type = 3, Count = 1, Value = BitConverter.GetBytes(v) };
	static IfdEntry Long(ushort t, uint v) => new IfdEntry { Tag = t, Type = 4, Count = 1, Value = BitConverter.GetBytes(v) };
	static IfdEntry Rat(ushort t, uint n, uint d) => new IfdEntry { Tag = t, Type = 5, Count = 1, Value = BitConverter.GetBytes(n).Concat(BitConverter.GetBytes(d)).ToArray() };

	static int Size(List<IfdEntry> ifd) => 6 + 12 * ifd.Count + ifd.Where(e => e.Value.Length > 4).Sum(e => e.Value.Length);

	// Writes the IFD that starts at TIFF offset 'start', followed by its long values.
	static void Write(BinaryWriter w, List<IfdEntry> ifd, int start, uint next)
	{
		int data = start + 6 + 12 * ifd.Count;
		w.Write((ushort)ifd.Count);
		foreach (IfdEntry e in ifd.OrderBy(e => e.Tag))
		{
			w.Write(e.Tag); w.Write(e.Type); w.Write(e.Count);
			if (e.Value.Length > 4) { w.Write((uint)data); data += e.Value.Length; }
			else w.Write(e.Value.Concat(new byte[4 - e.Value.Length]).ToArray());
		}
		w.Write(next);
		foreach (IfdEntry e in ifd.OrderBy(e => e.Tag)) if (e.Value.Length > 4) w.Write(e.Value);
	}

	static byte[] Jpeg(int w, int h, Color c)
	{
		using (Bitmap b = new Bitmap(w, h))
		using (MemoryStream ms = new MemoryStream())
		{
			using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
			b.Save(ms, ImageFormat.Jpeg);
			return ms.ToArray();
		}
	}

	/// <summary>
	/// Writes a width x height JPEG with camera EXIF data (Canon / Canon EOS Test, 1/250 s,
	/// f/2.8, 50 mm, program Normal, metering Pattern, flash 0x19, taken 2004:05:06 07:08:09) and
	/// a 40x30 EXIF thumbnail, with the given ExposureMode. Pass orientation 0 to leave that tag out.
	/// </summary>
	public static void Create(string path, int width, int height, ushort orientation = 0, ushort exposureMode = 0)
	{
		byte[] thumb = Jpeg(40, 30, Color.Red);
		var ifd0 = new List<IfdEntry> { Ascii(0x010F, "Canon"), Ascii(0x0110, "Canon EOS Test"), Ascii(0x0132, "2004:05:06 07:08:09"), Long(0x8769, 0) };
		if (orientation != 0) ifd0.Add(Short(0x0112, orientation));
		var exif = new List<IfdEntry> { Rat(0x829A, 1, 250), Rat(0x829D, 28, 10), Short(0x8822, 2), Ascii(0x9003, "2004:05:06 07:08:09"),
			Ascii(0x9004, "2004:05:06 07:08:10"), Short(0x9207, 5), Short(0x9209, 0x19), Rat(0x920A, 50, 1), Short(0xA402, exposureMode) };
		var ifd1 = new List<IfdEntry> { Short(0x0103, 6), Long(0x0201, 0), Long(0x0202, (uint)thumb.Length) };
		int exifAt = 8 + Size(ifd0), ifd1At = exifAt + Size(exif), thumbAt = ifd1At + Size(ifd1);
		ifd0.Single(e => e.Tag == 0x8769).Value = BitConverter.GetBytes((uint)exifAt);
		ifd1.Single(e => e.Tag == 0x0201).Value = BitConverter.GetBytes((uint)thumbAt);

		MemoryStream tiff = new MemoryStream();
		BinaryWriter w = new BinaryWriter(tiff);
		w.Write(Encoding.ASCII.GetBytes("II*\0")); w.Write(8u);
		Write(w, ifd0, 8, (uint)ifd1At);
		Write(w, exif, exifAt, 0);
		Write(w, ifd1, ifd1At, 0);
		w.Write(thumb);

		byte[] main = Jpeg(width, height, Color.Blue);
		int app1Length = 2 + 6 + (int)tiff.Length;
		using (FileStream f = File.Create(path))
		{
			f.Write(main, 0, 2);
			f.Write(new byte[] { 0xFF, 0xE1, (byte)(app1Length >> 8), (byte)app1Length }, 0, 4);
			f.Write(Encoding.ASCII.GetBytes("Exif\0\0"), 0, 6);
			tiff.WriteTo(f);
			f.Write(main, 2, main.Length - 2);
		}
	}

	/// <summary>
	/// Writes a Thumbs.db holding, for each name, a JPEG thumbnail of the given size: a Catalog
	/// stream listing the names by id, and one stream per id named by its reversed digits.
	/// </summary>
	public static void ThumbsDb(string path, string[] names, Size size)
	{
		MemoryStream cat = new MemoryStream();
		BinaryWriter w = new BinaryWriter(cat);
		w.Write((short)16); w.Write((short)7); w.Write(names.Length); w.Write(96); w.Write(96);
		using (RootStorage root = RootStorage.Create(path))
		{
			for (int i = 0; i < names.Length; i++)
			{
				int id = i + 1;
				byte[] name = Encoding.Unicode.GetBytes(names[i] + "\0");
				w.Write(16 + name.Length + 4); w.Write(id); w.Write(DateTime.Now.ToFileTime()); w.Write(name); w.Write(0);
				byte[] img = Jpeg(size.Width, size.Height, Color.Green);
				char[] digits = id.ToString().ToCharArray();
				Array.Reverse(digits);
				using (CfbStream s = root.CreateStream(new string(digits)))
				{
					BinaryWriter sw = new BinaryWriter(s);
					sw.Write(12); sw.Write(id); sw.Write(img.Length); sw.Write(img); sw.Flush();
				}
			}
			using (CfbStream s = root.CreateStream("Catalog"))
				s.Write(cat.ToArray(), 0, (int)cat.Length);
		}
	}
}
}
