/*
 * Defines a single constant resource base name string for this namespace.
 */
namespace Infragistics.UltraChart.Resources
{
    internal class AssemblyRef
    {
        public const string BaseResourceName = "Infragistics.WebUI.UltraWebChart.ChartCore.Strings";
    }
}
