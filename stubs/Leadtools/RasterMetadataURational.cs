// Stand-in for the LEADTOOLS type Leadtools.RasterMetadataURational, written from its one caller (SelectFolder_util.cs).
namespace Leadtools
{
	/// <summary>
	/// An unsigned fraction, such as an exposure time of 1/250 second.
	/// </summary>
	public struct RasterMetadataURational
	{
		public RasterMetadataURational(uint numerator, uint denominator)
		{
			Numerator = numerator;
			Denominator = denominator;
		}

		public uint Numerator { get; }
		public uint Denominator { get; }
	}
}
