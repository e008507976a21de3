/*
 * Supplies one ResourceCustomizer that all code in this assembly shares.
 */
using System.Resources;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    internal class ResourceCustomizerLocator
    {
        /// <summary>
        /// Readonly, so the reference is set once when the type initializes and is never replaced.
        /// </summary>
        static internal readonly ResourceCustomizer Customizer = new ResourceCustomizer();
    }
}
