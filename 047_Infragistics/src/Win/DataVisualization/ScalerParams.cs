/*
 * Wraps a charting-engine scaler-parameter object so that WinForms code can work with
 * System.Drawing.RectangleF values. The constructor builds the inner object from a window
 * rectangle, a viewport rectangle and an inversion flag. Each property then converts in both
 * directions through explicit casts between RectangleF and Infragistics.Portable.Rect. No state is
 * kept here apart from the Inner reference.
 */
using System.ComponentModel;
using Infragistics.Win.DataVisualization.Design;

using System.Windows.Forms.Design;
using Infragistics.Portable;

namespace Infragistics.Win.DataVisualization
{
    #region ScalerParams
    public class ScalerParams
    {
        /// <summary>
        /// This is the only state the wrapper holds, and every public property reads and writes
        /// through it. Internal code that assigns a different object here changes what all four
        /// properties report.
        /// </summary>
        internal Infragistics.Controls.Charts.ScalerParams Inner
        {
            get;
            set;
        }
        /// <summary>
        /// Create the ScalerParams instance
        /// </summary>
        /// <param name="window">The window rectangle</param>
        /// <param name="viewport">The viewport rectangle</param>
        /// <param name="inverted">Inverted flag</param>
        public ScalerParams(System.Drawing.RectangleF window, System.Drawing.RectangleF viewport, bool inverted)
        {
            // Both rectangles go through the explicit casts to the portable rectangle type, and
            // the inverted flag is passed on unchanged.
            this.Inner = new Infragistics.Controls.Charts.ScalerParams(
                (Infragistics.Portable.Rect)window,
                (Infragistics.Portable.Rect)viewport,
                inverted
                );
        }
        /// <summary>
        /// Returns the window rectangle
        /// </summary>
        [TypeConverterAttribute(typeof(Infragistics.Win.DataVisualization.Design.RectangleConverter))]
        public System.Drawing.RectangleF WindowRect
        {
            get
            {
                // RectangleF is a struct, so each read returns a fresh converted copy. Changing
                // the returned value does not change Inner; the caller must assign it back through
                // the setter.
                return (System.Drawing.RectangleF)Inner.WindowRect;
            }
            set
            {
                Inner.WindowRect = (Infragistics.Portable.Rect)value;
            }
        }
        /// <summary>
        /// Returns the viewport rectangle
        /// </summary>
        [TypeConverterAttribute(typeof(Infragistics.Win.DataVisualization.Design.RectangleConverter))]
        public System.Drawing.RectangleF ViewportRect
        {
            get
            {
                // Like WindowRect, this converts on every read and every write, so the values are
                // never cached on this side.
                return (System.Drawing.RectangleF)Inner.ViewportRect;
            }
            set
            {
                Inner.ViewportRect = (Infragistics.Portable.Rect)value;
            }
        }
        /// <summary>
        /// Returns the properly inverted viewport rectangle
        /// </summary>
        [TypeConverterAttribute(typeof(Infragistics.Win.DataVisualization.Design.RectangleConverter))]
        public System.Drawing.RectangleF EffectiveViewportRect
        {
            get
            {
                return (System.Drawing.RectangleF)Inner.EffectiveViewportRect;
            }
            set
            {
                Inner.EffectiveViewportRect = (Infragistics.Portable.Rect)value;
            }
        }
        /// <summary>
        /// Gets whether the scaler is inverted
        /// </summary>
        public bool IsInverted
        {
            get
            {
                return Inner.IsInverted;
            }
            set
            {
                Inner.IsInverted = value;
            }
        }
    }
    #endregion
}
