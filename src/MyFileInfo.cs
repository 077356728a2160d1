/*
 * Describes one image file: its thumbnail bitmap, path, pixel size, date and sequence number.
 * Assigning the path through the constructor or FilePath also derives FileName from it.
 */
using System;
using System.Drawing;
using System.IO;

namespace fenvavik.utils
{
	public class MyFileInfo
	{
		private Bitmap bitmap;
		private string fileName;
		private string path;
		private int width;
		private int height;
		private DateTime date;
		private int number;
		
		public Bitmap Picture 
		{
			get { return bitmap; }
			set { bitmap = value; }
		}
		
		public string FileName
		{
			get { return fileName; }
		}
		
		public string FilePath
		{
			get { return path; }
			set
			{
				path = value;
				fileName = Path.GetFileName(value);
			}
		}
		
		public int Width 
		{
			get { return width; }
			set { width = value; }
		}
		
		public int Height
		{
			get { return height; }
			set { height = value; }
		}
		
		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}

		/// <summary>
		/// Treats a width of zero as no known size and shows only the short date. Otherwise an 800
		/// by 600 image gives "(800X600) " followed by the short date.
		/// </summary>
		public string Misc
		{
			get
			{
				if (width == 0)
					return string.Format("{0:d}", date);
				else
					return string.Format("({0}X{1}) {2:d}", width, height, date);
			}
		}

		public int Number
		{
			get { return number; }
			set { number = value; }
		}

		public MyFileInfo() {}

		public MyFileInfo(string path, Bitmap b, int w, int h, DateTime dat)
		{
			this.path = path;
            fileName = Path.GetFileName(path);
			bitmap = b;
			width = w;
			height = h;
			date = dat;
		}
		
		public MyFileInfo(string path, Bitmap b, int w, int h, DateTime dat, int num) : this (path, b, w, h, dat)
		{
			number = num;
		}

		/// <summary>
		/// The copy shares the same Bitmap instance rather than a new image.
		/// </summary>
		public MyFileInfo Clone()
		{
			return new MyFileInfo(path, bitmap, width, height, date, number);
		}
	}
}
