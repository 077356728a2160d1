namespace fenvavik.ProfessionalAlbumModel
{
	/// <summary>
	/// A fraction such as an exposure time of 1/250 second.
	/// </summary>
	public class Rational
	{
		public int Numerator { get; set; }
		public int Denominator { get; set; }

		public Rational(int numerator, int denominator)
		{
			Numerator = numerator;
			Denominator = denominator;
		}
	}
}
