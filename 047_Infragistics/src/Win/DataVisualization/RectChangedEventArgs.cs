using Ig = Infragistics;
using System;
using System.Drawing;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Arguments for a rectangle change event.
    /// </summary>
    public sealed class RectChangedEventArgs : System.EventArgs
    {
        private Ig.RectChangedEventArgs _inner;

        internal RectChangedEventArgs(Ig.RectChangedEventArgs inner)
        {
            // The old and new rectangles are read from the engine event each time.
            _inner = inner;
        }

        /// <summary>
        /// Gets the older Rectangle value.
        /// </summary>
        public Rectangle OldRect
        {
            get { return _inner.OldRect; }
        }

        /// <summary>
        /// Gets the newer Rectangle value.
        /// </summary>
        public Rectangle NewRect
        {
            get { return _inner.NewRect; }
        }
    }
}
