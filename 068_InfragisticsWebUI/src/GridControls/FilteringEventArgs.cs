using System;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Event arguments for the FilterApplying serverside event.
	/// </summary>
	public class FilteringEventArgs : EventArgs
	{
        private ColumnFilters _columnFilters;
        /// <summary>
        /// Defaults to false, so filtering goes ahead unless a handler sets it.
        /// </summary>
        private bool _cancel = false;

		/// <summary>
		/// Constructor for the event args.
		/// </summary>
		/// <param name="columnFilters">The column filters</param>
		public FilteringEventArgs(ColumnFilters columnFilters) 
        {
            // Stored as given; no null check is made here.
            this._columnFilters = columnFilters;
		}

		/// <summary>
        /// Gets the column filters which the user interface client code has applied to the columns.
		/// </summary>
        public ColumnFilters ColumnFilters
		{
			get
			{
                // The same collection passed in, so server code sees the filters about to be
                // applied and can look at them before choosing to cancel.
                return this._columnFilters;
			}
		}


        /// <summary>
        /// Gets or sets whether the server side event has been canceled.
        /// </summary>
        /// <remarks>
        /// <para class="note">
        /// Note: By setting this property to true, the server side event will be cancelled and thus not update the data source.
        /// </para>
        /// </remarks>
        public bool Cancel
        {
            get
            {
                return this._cancel;
            }
            // Last writer wins: if several handlers are attached, the value left after the final
            // one runs is the one seen.
            set
            {
                this._cancel = value;
            }
        }

	}
}
