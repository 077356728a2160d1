namespace fenvavik.ViewInterfaces
{
	/// <summary>
	/// Marks a set of appearance settings that a view controller can take through its Appearance
	/// property. Each controller casts it to the appearance class it knows.
	/// </summary>
	public interface IAppearanceBase
	{
	}
}
