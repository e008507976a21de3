using System;
using System.ComponentModel;
using Ig = Infragistics.Controls.Charts;

namespace Infragistics.Win.DataVisualization
{
    /// <summary>
    /// Argument information describing a property change. 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class PropertyUpdatedEventArgs : EventArgs
    {
        private Ig.PropertyUpdatedEventArgs originalEvent;
        /// <summary>
        /// Reads values from the engine event each time a property is accessed.
        /// </summary>
        internal PropertyUpdatedEventArgs(Ig.PropertyUpdatedEventArgs originalEvent)
        {
            this.originalEvent = originalEvent;
        }

        /// <summary>
        /// The name of the property changed.
        /// </summary>
        public string PropertyName
        {
            get
            {
                return originalEvent.PropertyName;
            }
        }

        /// <summary>
        /// The property's previous value.
        /// </summary>
        public object OldValue
        {
            get
            {
                // Returns the value as the engine gives it, with no conversion.
                return originalEvent.OldValue;
            }
        }

        /// <summary>
        /// The property's new value.
        /// </summary>
        public object NewValue
        {
            get
            {
                return originalEvent.NewValue;
            }
        }
    }
}
