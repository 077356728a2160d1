namespace fenvavik.CommonControls
{
	/// <summary>
	/// Colour styles for ButtonIDeskNew.LoadStyle: iDeskColor1 is the green "go on" style,
	/// iDeskColor2 the red "go back / cancel" style.
	/// </summary>
	public enum IDeskButtonStyleNew
	{
		iDeskColor1,
		iDeskColor2
	}
}
