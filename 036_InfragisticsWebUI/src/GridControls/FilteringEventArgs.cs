/*
 * Event data pairing a ColumnFilters collection, fixed at construction, with a writable Cancel
 * flag that a handler can set. The flag starts false because the constructor never assigns it, and
 * nothing here acts on it, so it only has an effect if the code raising the event reads it
 * afterwards.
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
    public class FilteringEventArgs : EventArgs
    {
        private ColumnFilters _columnFilters;
        private bool _cancel;

        /// <summary>
        /// Constructor
        /// </summary>
        public FilteringEventArgs(ColumnFilters columnFilters)
            : base()
        {
            // Stored without a check, so a null argument makes ColumnFilters return null.
            this._columnFilters = columnFilters;
        }

        /// <summary>
        /// Gets the ColumnFilters collection object.
        /// </summary>
        public ColumnFilters ColumnFilters
        {
            get { return _columnFilters; }
        }

        /// <summary>
        /// Gets/sets whether cancel the event or not
        /// </summary>
        public bool Cancel
        {
            get { return this._cancel; }
            set { this._cancel = value; }
        }
    }
}
