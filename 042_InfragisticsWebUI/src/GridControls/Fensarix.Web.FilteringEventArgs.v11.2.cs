namespace Infragistics.Web.UI.GridControls
{
    using System;

    /// <summary>
    /// Encapsulates information for the data filter event.
    /// </summary>
    public class FilteringEventArgs : EventArgs
    {
        /// <summary>
        /// Kept exactly as passed to the constructor; this class does not copy it or check it for
        /// null.
        /// </summary>
        private ColumnFilters _columnFilters;
        private bool _cancel;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilteringEventArgs"/> class.
        /// </summary>
        /// <param name="columnFilters"></param>
        public FilteringEventArgs( ColumnFilters columnFilters )
        {
            // A null collection is stored unchanged, so handlers reading ColumnFilters must allow
            // for null.
            this._columnFilters = columnFilters;
        }

        /// <summary>
        /// Gets the filters used for data filtering.
        /// </summary>
        public ColumnFilters ColumnFilters
        {
            get
            {
                return this._columnFilters;
            }
        }

        /// <summary>
        /// Gets or sets the cancel flag for the event.
        /// </summary>
        /// <value><c>true</c> if the event process should be cancelled; otherwise <c>false</c>.</value>
        public bool Cancel
        {
            get
            {
                return this._cancel;
            }
            set
            {
                // Starts as false. Setting it to true is how a server-side handler asks for the
                // filtering to be cancelled; whoever raises the event has to read the value back
                // for that to happen.
                this._cancel = value;
            }
        }
    }

    /// <summary>
    /// Provides information for the post filtering operation event.
    /// </summary>
    public class FilteredEventArgs : EventArgs
    {
        /// <summary>
        /// Unlike FilteringEventArgs, this one has no Cancel flag, because the filtering has
        /// already been applied by the time this event is raised.
        /// </summary>
        private ColumnFilters _columnFilters;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilteredEventArgs"/> class.
        /// </summary>
        /// <param name="columnFilters"></param>
        public FilteredEventArgs( ColumnFilters columnFilters )
        {
            this._columnFilters = columnFilters;
        }

        /// <summary>
        /// Gets the filters used for data filtering.
        /// </summary>
        public ColumnFilters ColumnFilters
        {
            get
            {
                return this._columnFilters;
            }
        }
    }
}
