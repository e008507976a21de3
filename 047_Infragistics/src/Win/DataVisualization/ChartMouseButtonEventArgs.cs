using System;
using System.ComponentModel;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Arguments for a series mouse button event.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ChartMouseButtonEventArgs : EventArgs
    {
        private Ig.DataChartMouseButtonEventArgs originalEvent;

        internal ChartMouseButtonEventArgs(Ig.DataChartMouseButtonEventArgs mouseButtonEventArgs)
        {
            // Every property reads and writes the engine event, so setting Handled here reaches
            // the engine's own event.
            this.originalEvent = mouseButtonEventArgs;
        }

        /// <summary>
        /// Returns a System.String that represents the current System.Object.
        /// </summary>
        /// <returns>The System.String that represents the current System.Object.</returns>
        public override string ToString()
        {
            // A null Item appears as an empty field, so the string always has four comma-separated
            // parts.
            return ((System.Windows.Forms.Control)this.Chart).Name + ", " + this.Series.Name + ", " +
                (this.Item != null ? this.Item.ToString() : "") + ", " +
                this.GetPosition().ToString();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the event has been handled.
        /// </summary>
        /// <value>Returns/sets an bool that represents a value indicating whether the event has been handled.</value>
        public bool Handled
        {
            get
            {
                return this.originalEvent.Handled;
            }
            set
            {
                // Written straight through to the engine event, so the engine sees the change.
                this.originalEvent.Handled = value;
            }
        }

        /// <summary>
        /// The original source of the event.
        /// </summary>
        /// <value>Returns a System.Object that represents the original source of the event.</value>
        public object OriginalSource
        {
            get
            {
                return this.originalEvent.OriginalSource;
            }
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
        /// The chart the mouse is over.
        /// </summary>
        public SeriesViewer Chart
        {
            get { return (SeriesViewer)originalEvent.Chart.ExternalObject; }
        }

        /// <summary>
        /// The position of the mouse relative to the chart.
        /// </summary>
        public System.Drawing.PointF GetPosition()
        {            
            // The position is taken relative to the chart the event came from.
            return Infragistics.APIConverters.ConvertPoint(this.originalEvent.GetPosition(originalEvent.Chart));
        }
    }
}
