namespace Infragistics.Web.UI.GridControls
{
    using System;
    using Infragistics.Documents.Report;
    using Infragistics.Documents.Report.Table;

    /// <summary>
    /// Raised before a grid is exported into a report; Cancel stops the export.
    /// </summary>
    public class DocumentExportingEventArgs : DocumentExportedEventArgs
    {
        public DocumentExportingEventArgs(Report report)
            : base(report)
        {
        }

        public Boolean Cancel { get; set; }
    }

    /// <summary>
    /// Raised after a grid was exported into a report.
    /// </summary>
    public class DocumentExportedEventArgs : EventArgs
    {
        private Report _report;

        public DocumentExportedEventArgs(Report report)
        {
            this._report = report;
        }

        public Report Report
        {
            get { return this._report; }
        }
    }

    /// <summary>
    /// Raised after a row was exported: the grid row (null for header, footer and summary rows)
    /// and the report row it became.
    /// </summary>
    public class DocumentRowExportedEventArgs : EventArgs
    {
        private GridRecord _gridRow;
        private ITableRow _reportRow;
        private object _tag;

        public DocumentRowExportedEventArgs(GridRecord gridRow, ITableRow reportRow, object tag, Boolean isHeader, Boolean isFooter, Boolean isSummary)
        {
            this._gridRow = gridRow;
            this._reportRow = reportRow;
            this._tag = tag;
            this.IsHeaderRow = isHeader;
            this.IsFooterRow = isFooter;
            this.IsSummaryRow = isSummary;
        }

        public GridRecord GridRow { get { return this._gridRow; } }
        public ITableRow ReportRow { get { return this._reportRow; } }
        public object Tag { get { return this._tag; } }
        public Boolean IsHeaderRow { get; set; }
        public Boolean IsFooterRow { get; set; }
        public Boolean IsSummaryRow { get; set; }
    }

    /// <summary>
    /// Raised before a row is exported; Cancel leaves the row out.
    /// </summary>
    public class DocumentRowExportingEventArgs : DocumentRowExportedEventArgs
    {
        public DocumentRowExportingEventArgs(GridRecord gridRow, object tag, Boolean isHeader, Boolean isFooter, Boolean isSummary)
            : base(gridRow, null, tag, isHeader, isFooter, isSummary)
        {
        }

        public Boolean Cancel { get; set; }
    }
}
