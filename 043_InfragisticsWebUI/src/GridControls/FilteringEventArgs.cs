using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Data passed to a handler for <see cref="WebDataGrid.Filtering"/>
    /// </summary>
    public class FilteringEventArgs : EventArgs
    {
        private ColumnFilters _columnFilters;
        private bool _cancel;

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="columnFilters">Desciption of columns and operants applied to filter data</param>
        public FilteringEventArgs(ColumnFilters columnFilters)
        {
            // The reference is stored as given and not checked for null. A handler sees and can
            // change the same filters the grid applies.
            this._columnFilters = columnFilters;
        }
        /// <summary>
        /// Gets a description of the columns, conditions and values applied as filters to the data.
        /// </summary>
        public ColumnFilters ColumnFilters
        {
            get { return this._columnFilters; }
        }
        /// <summary>
        /// Gets or sets the flag the indicates whether the filtering step should be cancelled (ignored). This is useful for instance when implemeting a set of custom filters in the user interface
        /// </summary>
        public bool Cancel
        {
            // Defaults to false, so filtering proceeds unless a handler sets Cancel to true.
            get { return this._cancel; }
            set { this._cancel = value; }
        }
    }
}
