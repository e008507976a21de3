using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Data passed to a handler for <see cref="WebDataGrid.Filtered"/>
    /// </summary>
    public class FilteredEventArgs : EventArgs 
    {
        private ColumnFilters _columnFilters;

        /// <summary>
        /// Public constructor
        /// </summary>
        /// <param name="columnFilters">Desciption of columns and operants applied to filter data</param>
        public FilteredEventArgs(ColumnFilters columnFilters)
        {
            // Stored as given. No Cancel flag exists here, because this event describes filters
            // that have already been applied.
            this._columnFilters = columnFilters;
        }
        /// <summary>
        /// Gets a description of the columns, conditions and values applied as filters to the data.
        /// </summary>
        public ColumnFilters ColumnFilters
        {
            get { return this._columnFilters; }
        }
    }
}
