/*
 * Event data that wraps a ColumnFilters collection handed in at construction and exposes it
 * through a read-only property. Unlike FilteringEventArgs, it has no Cancel flag, so a handler has
 * no way to signal cancellation through it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Infragistics.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
    public class FilteredEventArgs : EventArgs
    {
        private ColumnFilters _columnFilters;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="columnFilters"></param>
        public FilteredEventArgs(ColumnFilters columnFilters)
            : base()
        {
            // The reference is stored as given, with no null check, so ColumnFilters returns null
            // if null was passed.
            this._columnFilters = columnFilters;
        }
		
		/// <summary>
		/// Gets the ColumnFilters collection object.
		/// </summary>
		public ColumnFilters ColumnFilters
		{
			get{ return _columnFilters; }
		}
	}
}
