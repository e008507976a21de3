namespace Infragistics.Win
{
	/// <summary>
	/// A boolean setting that can be left to its default, so that it resolves from an owner or from the
	/// control's own default.
	/// </summary>
	public enum DefaultableBoolean
	{
		Default = 0,
		True = 1,
		False = 2,
	}
}
