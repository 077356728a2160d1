using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using OpenMcdf;

namespace fenvavik.ThumbDBLib
{
	/// <summary>
	/// Reads the thumbnails Windows XP keeps in a folder's Thumbs.db. The file is an OLE compound
	/// file: its "Catalog" stream lists the file names with an id each, and the thumbnail of id 12
	/// is in the stream named "21" (the id's digits reversed) as a JPEG after a small header.
	/// </summary>
	public class ThumbDB
	{
		private string path;

		/// <summary>
		/// Id of each file name in the catalog, the name compared ignoring case; null until read.
		/// </summary>
		private Dictionary<string, int> ids;

		/// <summary>
		/// Keeps the path only: the catalog is read when the first thumbnail is asked for, so a
		/// file that cannot be read throws from GetThumbnailImage.
		/// </summary>
		public ThumbDB(string pathToThumbsDb)
		{
			path = pathToThumbsDb;
		}

		private Dictionary<string, int> Ids()
		{
			if (ids != null) return ids;
			// Catalog: short header size, short version, int count, then per entry: int entry
			// length, int id, 8-byte FILETIME and the UTF-16 name ending in NUL, then padding up
			// to the entry length.
			byte[] catalog = ReadStream("Catalog");
			Dictionary<string, int> read = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
			int pos = BitConverter.ToInt16(catalog, 0);
			int count = BitConverter.ToInt32(catalog, 4);
			for (int i = 0; i < count; i++)
			{
				int entryLength = BitConverter.ToInt32(catalog, pos);
				int id = BitConverter.ToInt32(catalog, pos + 4);
				int nameStart = pos + 16;
				int nameEnd = nameStart;
				while (nameEnd + 1 < pos + entryLength && (catalog[nameEnd] != 0 || catalog[nameEnd + 1] != 0)) nameEnd += 2;
				read[Encoding.Unicode.GetString(catalog, nameStart, nameEnd - nameStart)] = id;
				pos += entryLength;
			}
			return ids = read;
		}

		/// <summary>
		/// The thumbnail stored for a file name of the folder. Throws KeyNotFoundException when
		/// the catalog does not list it, and OpenMcdf's or IO's exceptions when the file cannot be read.
		/// </summary>
		public System.Drawing.Image GetThumbnailImage(string fileName)
		{
			char[] digits = Ids()[fileName].ToString().ToCharArray();
			Array.Reverse(digits);
			// Thumbnail stream: int header length, int id, int image length, then the JPEG.
			byte[] data = ReadStream(new string(digits));
			int headerLength = BitConverter.ToInt32(data, 0);
			int imageLength = BitConverter.ToInt32(data, 8);
			// The image keeps reading from its stream, so the stream is not closed here.
			return System.Drawing.Image.FromStream(new MemoryStream(data, headerLength, imageLength));
		}

		private byte[] ReadStream(string name)
		{
			using (RootStorage root = RootStorage.OpenRead(path))
			using (CfbStream stream = root.OpenStream(name))
			using (MemoryStream copy = new MemoryStream())
			{
				stream.CopyTo(copy);
				return copy.ToArray();
			}
		}
	}
}
