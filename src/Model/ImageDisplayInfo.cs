using System;
using System.Drawing;

namespace fenvavik.ProfessionalAlbumModel
{
	/// <summary>
	/// What the picture view knows about one file: its name and thumbnail, its size and date, and
	/// the camera data read from EXIF with the texts built from it.
	/// </summary>
	public class ImageDisplayInfo
	{
		public int Id { get; set; }
		public string OriginalName { get; set; }
		public string OriginalFilePath { get; set; }
		public string Name { get; set; }
		public Bitmap Bitmap { get; set; }
		public bool Selected { get; set; }

		public int Width { get; set; }
		public int Height { get; set; }
		public DateTime Date { get; set; }
		public ulong FileSize { get; set; }

		public bool HasExif { get; set; }
		public double FocalLength { get; set; }
		public ExposureModeType ExposureMode { get; set; }
		public double Aperture { get; set; }
		public Rational Exposure { get; set; }
		public ExposureProgramType ExposureProgram { get; set; }
		public MeteringModeType MeteringMode { get; set; }
		public bool Flash { get; set; }
		public bool RedEyeReduction { get; set; }
		public FlashMode FlashMode { get; set; }
		public string Make { get; set; }
		public string Model { get; set; }

		public string ExposureApertureResolved { get; set; }
		public string FlashResolved { get; set; }
		public string MeteringModeResolved { get; set; }
		public string ExposureProgramResolved { get; set; }
		public string ExposureModeResolved { get; set; }
	}
}
