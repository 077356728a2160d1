using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;

namespace fenvavik
{
	/// <summary>
	/// A colour that XmlSerializer can write: it is stored as the text the Color converter gives
	/// for it ("Red", "255, 128, 0" or, with alpha, "128, 255, 128, 0"), in invariant culture.
	/// </summary>
	public class SerializableColor
	{
		private static readonly TypeConverter converter = TypeDescriptor.GetConverter(typeof(Color));
		private string value;

		public SerializableColor()
		{
		}

		public SerializableColor(Color color)
		{
			this.value = converter.ConvertToInvariantString(color);
		}

		/// <summary>
		/// The colour as text; it is the element's text in the XML.
		/// </summary>
		[XmlText]
		public string Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		/// <summary>
		/// The stored colour; Color.Empty when no colour is stored.
		/// </summary>
		public Color getColor()
		{
			return (Color)converter.ConvertFromInvariantString(this.value ?? "");
		}
	}
}
