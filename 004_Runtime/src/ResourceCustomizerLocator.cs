/// <summary>
/// Holds the single ResourceCustomizer instance returned by Resources.Customizer.
/// </summary>
internal class ResourceCustomizerLocator
{
	public ResourceCustomizerLocator() { }
	internal static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
}
