namespace Infragistics.Win
{
	/// <summary>The hatch over an appearance's background: Default leaves it to the appearances merged after, None draws none.</summary>
	public enum BackHatchStyle { Default, None }
}
