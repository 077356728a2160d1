namespace fenvavik.ProfessionalAlbumModel
{
	public enum ExposureModeType
	{
		Auto,
		Manual,
		AutoBracket,
		Undefined
	}

	/// <summary>
	/// Values of the EXIF ExposureProgram tag.
	/// </summary>
	public enum ExposureProgramType
	{
		Undefined = 0,
		Manual = 1,
		Normal = 2,
		AperturePriority = 3,
		ShutterSpeedPriority = 4,
		CreativeProgram = 5,
		ActionProgram = 6,
		PortraitMode = 7,
		LandscapeMode = 8
	}

	/// <summary>
	/// Values of the EXIF MeteringMode tag.
	/// </summary>
	public enum MeteringModeType
	{
		Undefined = 0,
		Average = 1,
		CenterWeightedAverage = 2,
		Spot = 3,
		MultiSpot = 4,
		Pattern = 5,
		Partial = 6,
		Other = 255
	}

	/// <summary>
	/// Bits 3 and 4 of the EXIF Flash tag, kept in place (mask 24).
	/// </summary>
	public enum FlashMode
	{
		Unknown = 0,
		Compulsory = 8,
		NoFlashSuppression = 16,
		Automatic = 24
	}
}
