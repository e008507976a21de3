using System;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The FilterApplied serverside event arguments class.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// This class is used when the user fires the <b>FilterApplied</b> event. 
	/// <see cref="Filtering.FilterApplied"/>
	/// </para>
    /// <para class="note">
    /// <b>Note:</b> You shouldn't create this object and also it is not settable.
    /// </para>
	/// <seealso cref="Filtering.FilterApplied"/>
	/// </remarks>
	public class FilteredEventArgs : EventArgs
	{
        /// <summary>
        /// Set only in the constructor and exposed without a setter, so the filters stay fixed for
        /// the life of the event.
        /// </summary>
        private ColumnFilters _columnFilters;

		/// <summary>
		/// Constructor for the event arguments class.
		/// </summary>
		/// <param name="columnFilters">The applied column filters.</param>
        public FilteredEventArgs(ColumnFilters columnFilters) 
		{
            // Stored as given; no null check is made here.
            this._columnFilters = columnFilters;
		}

		/// <summary>
        /// Gets the column filters which have been applied to the grid.
		/// </summary>
        public ColumnFilters ColumnFilters
		{
			get
			{
                // Returns the filters after they have been applied, as opposed to
                // FilteringEventArgs, which carries them beforehand.
                return this._columnFilters;
			}
		}
	}
}
