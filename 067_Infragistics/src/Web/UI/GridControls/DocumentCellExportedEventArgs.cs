namespace Infragistics.Web.UI.GridControls
{
    using System;

    using Infragistics.Documents.Report.Table;

    /// <summary>
    /// EventArgs class for the CellExported event.
    /// </summary>
    public class DocumentCellExportedEventArgs : EventArgs
    {
        #region Member Variables

        private Boolean _isHeaderCell;
        private Boolean _isFooterCell;
        private Boolean _isSummaryCell;
        private Summary _summary;
        private GridRecordItem _gridCell;
        private ITableCell _reportCell;

        #endregion //Member Variables


        #region Constructor

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public DocumentCellExportedEventArgs(GridRecordItem gridCell, bool isHeader, bool isFooter, bool isSummary)
        {
            this._gridCell = gridCell;
            this._isHeaderCell = isHeader;
            this._isFooterCell = isFooter;
            this._isSummaryCell = isSummary;
        }

        #endregion //Constructor


        #region Properties

        /// <summary>
        /// Gets the DataGridCell that's being exported.
        /// </summary>
        public GridRecordItem GridCell
        {
            get { return this._gridCell; }
        }

        /// <summary>
        /// Gets the table cell that's being exported to the document.
        /// </summary>
        public ITableCell ReportCell
        {
            get { return this._reportCell; }
            internal set { this._reportCell = value; }
        }

        /// <summary>
        /// Gets or sets whether the cell that's being exported is a header cell.
        /// </summary>
        public Boolean IsHeaderCell
        {
            get { return this._isHeaderCell; }
            set
            {
                this._isHeaderCell = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the cell that's being exported is a footer cell.
        /// </summary>
        public Boolean IsFooterCell
        {
            get { return this._isFooterCell; }
            set { this._isFooterCell = value; }
        }

        /// <summary>
        /// Gets or sets whether the cell that's being exported is a summary cell.
        /// </summary>
        public Boolean IsSummaryCell
        {
            get { return this._isSummaryCell; }
            set
            { this._isSummaryCell = value; }
        }

        /// <summary>
        /// Gets or sets the summary value for the current column.
        /// </summary>
        public Summary Summary
        {
            get { return this._summary; }
            set
            {
                this._summary = value;
            }
        }

        #endregion //Properties
    }
}
