using System;
using System.Drawing;
using System.Xml.Serialization;

namespace fenvavik
{
	/// <summary>
	/// A font that XmlSerializer can write as its family name, size in points and style.
	/// </summary>
	public class SerializableFont
	{
		private string name;
		private float size;
		private FontStyle style;

		public SerializableFont()
		{
		}

		public SerializableFont(Font font)
		{
			// OriginalFontName keeps the family asked for when the system substituted another one.
			this.name = font.OriginalFontName ?? font.Name;
			this.size = font.SizeInPoints;
			this.style = font.Style;
		}

		[XmlAttribute]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		[XmlAttribute]
		public float Size
		{
			get { return this.size; }
			set { this.size = value; }
		}

		[XmlAttribute]
		public FontStyle Style
		{
			get { return this.style; }
			set { this.style = value; }
		}

		/// <summary>
		/// A new Font built from the stored values.
		/// </summary>
		public Font getFont()
		{
			return new Font(this.name, this.size, this.style);
		}
	}
}
