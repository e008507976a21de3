using System;
using System.ComponentModel;
using APIConverters = Infragistics.APIConverters;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Arguments for a series mouse event.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ChartMouseEventArgs : System.EventArgs
    {
        /// <summary>
        /// Every property reads the engine event live; nothing is copied when the wrapper is
        /// created.
        /// </summary>
        private Ig.ChartMouseEventArgs originalEvent;
        
        internal ChartMouseEventArgs(Ig.ChartMouseEventArgs originalEvent)
        {
            this.originalEvent = originalEvent;
        }

        /// <summary>
        /// Returns a System.String that represents the current System.Object.
        /// </summary>
        /// <returns>The System.String that represents the current System.Object.</returns>
        public override string ToString()
        {
            // This throws if the series or chart has no external wrapper, because the cast then
            // fails.
            return ((System.Windows.Forms.Control)this.Chart).Name + ", " + this.Series.Name + ", " + 
                (this.Item != null ? this.Item.ToString() : "") + ", " +
                this.GetPosition().ToString();
        }

        /// <summary>
        /// The item from the data source the mouse is over.
        /// </summary>
        public object Item
        {
            get { return originalEvent.Item; }
        }

        /// <summary>
        /// The series the mouse is over.
        /// </summary>
        public Series Series
        {
            // Returns the wrapper that belongs to the engine series; the cast fails if that object
            // is not a Series.
            get { return (Series)originalEvent.Series.ExternalObject; }
        }

        /// <summary>
        /// The chart the mouse is over.
        /// </summary>
        public SeriesViewer Chart
        {
            get { return (SeriesViewer)originalEvent.Chart.ExternalObject; }
        }

        /// <summary>
        /// The position of the mouse relative to the  chart.
        /// </summary>
        public System.Drawing.PointF GetPosition()
        {
            // The position is taken relative to the chart and converted to a System.Drawing point.
            return APIConverters.ConvertPoint(originalEvent.GetPosition(originalEvent.Chart));
        }
    }
}
