/*
 * Wraps the inner marker-style assignment event so the inherited base properties read and write
 * its style data.
 */
using Ig = Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Provides data when assigning marker styles.
    /// </summary>
    [DontObfuscate]
    public class AssigningCategoryMarkerStyleEventArgs : AssigningCategoryStyleEventArgsBase
    {
        internal AssigningCategoryMarkerStyleEventArgs(Ig.AssigningCategoryMarkerStyleEventArgs originalEvent)
        {
            // The base class forwards every property through this field.
            this.originalEvent = originalEvent;
        }
    }
}
