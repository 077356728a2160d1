namespace fenvavik.CommonControls
{
	/// <summary>
	/// The application's button, styled entirely through its Appearance.
	/// </summary>
	public class ButtonIDesk : Infragistics.Win.Misc.UltraButton
	{
	}
}
