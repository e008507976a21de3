using System;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Arguments for series or axis range events.
    /// </summary>
    public class AxisRangeChangedEventArgs : System.EventArgs
    {
        private Ig.AxisRangeChangedEventArgs originalEvent;
        internal AxisRangeChangedEventArgs(Ig.AxisRangeChangedEventArgs args)
        {
            this.originalEvent = args;
        }
        
        /// <summary>
        /// The old minimum value in the range.
        /// </summary>
        public double OldMinimumValue
        {
            // These values are read-only: old and new minimum and maximum as the engine reports
            // them.
            get
            {
                return originalEvent.OldMinimumValue;
            }
        }
        
        /// <summary>
        /// The new minimum value in the range.
        /// </summary>
        public double MinimumValue
        {
            get
            {
                return originalEvent.MinimumValue;
            }
        }
        
        /// <summary>
        /// The old maximum value in the range.
        /// </summary>
        public double OldMaximumValue
        {
            get
            {
                return originalEvent.OldMaximumValue;
            }
        }
        
        /// <summary>
        /// The new maximum value in the range.
        /// </summary>
        public double MaximumValue
        {
            get
            {
                return originalEvent.MaximumValue;
            }
        }
    }
}
