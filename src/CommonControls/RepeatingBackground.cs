namespace fenvavik.CommonControls
{
	/// <summary>
	/// How a panel draws its background image. There are four drawing modes; the other names are
	/// aliases of them kept for the designer files that use them.
	/// </summary>
	public enum RepeatingBackground
	{
		/// <summary>The image is stretched over the whole panel.</summary>
		None = 0,
		/// <summary>The image is tiled across, each tile stretched to the panel height.</summary>
		Horizontal = 1,
		/// <summary>The image is tiled down, each tile stretched to the panel width.</summary>
		Vertical = 2,
		/// <summary>The image is tiled across and down at its own size.</summary>
		Both = 3,

		Horizontally = Horizontal,
		AcrossOnly = Horizontal,
		RepeatedProportionally = Horizontal,
		TileVert = Vertical,
		TileBoth = Both,
		Tiled = Both,
		AcrossAndDown = Both,
		RepeatedSameSize = Both
	}
}
