/*
 * Holds one shared resource customizer, created when this class is first used.
 */
namespace Infragistics
{
    using Infragistics.Shared;

    internal class ResourceCustomizerLocator
    {
        internal static readonly Infragistics.Shared.ResourceCustomizer Customizer =

            new Infragistics.Shared.ResourceCustomizer();
    }
}
