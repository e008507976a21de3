using System;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Arguments for a chart cursor event.
    /// </summary>
    public sealed class ChartCursorEventArgs : EventArgs
    {
        private Ig.ChartCursorEventArgs originalEvent;
        /// <summary>
        /// Chart and SeriesViewer are read from separate fields of the engine event.
        /// </summary>
        internal ChartCursorEventArgs(Ig.ChartCursorEventArgs cursorEventArgs)
        {
            this.originalEvent = cursorEventArgs;
        }
        
        /// <summary>
        /// Returns a System.String that represents the current System.Object.
        /// </summary>
        /// <returns>The System.String that represents the current System.Object.</returns>
        public override string ToString()
        {
            // Uses SeriesViewer rather than Chart for the name, so this works for any viewer, not
            // only an UltraDataChart.
            return ((System.Windows.Forms.Control)this.SeriesViewer).Name + ", " + this.Series.Name + ", " + (this.Item != null ? this.Item.ToString() : "");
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
            get { return (Series)originalEvent.Series.ExternalObject; }
        }

        /// <summary>
        /// The chart that cursor is used with.
        /// </summary>
        public UltraDataChart Chart
        {
            // The cast fails if the viewer is not an UltraDataChart.
            get { return (UltraDataChart)originalEvent.Chart.ExternalObject; }
        }

        /// <summary>
        /// The viewer that the cursor is used with.
        /// </summary>
        public SeriesViewer SeriesViewer
        {
            get { return (SeriesViewer)originalEvent.SeriesViewer.ExternalObject; }
        }

    }
}
