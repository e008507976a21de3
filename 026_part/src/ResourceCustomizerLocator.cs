using System.Resources;

/// <summary>
/// Holds the resource customizer shared by this assembly.
/// </summary>
internal class ResourceCustomizerLocator
{
	/// <summary>
	/// Created once and shared by every caller in this assembly.
	/// </summary>
	internal readonly static Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();
}
