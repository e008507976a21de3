using System;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Arguments for a render request event.
    /// </summary>
    public class RenderRequestedEventArgs : System.EventArgs
    {
        private Ig.RenderRequestedEventArgs originalEvent;
        internal RenderRequestedEventArgs(Ig.RenderRequestedEventArgs originalEvent)
        {
            // Setting Animate writes to the engine event, so a handler can change how this render
            // is done.
            this.originalEvent = originalEvent;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the render event is animated.
        /// </summary>
        public bool Animate
        {
            get { return originalEvent.Animate; }
            set { originalEvent.Animate = value; }
        }
    }
}
