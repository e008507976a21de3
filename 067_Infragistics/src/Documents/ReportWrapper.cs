namespace Infragistics.Documents
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Infragistics.Documents.Report.Section;
    using Infragistics.Documents.Report.Table;
    using Infragistics.Web.UI.GridControls;

    /// <summary>
    /// A row that the wrapper added to the report.
    /// </summary>
    internal class ReportRow
    {
        private ITableRow rowElement;

        public ReportRow(ITableRow rowElement)
        {
            this.rowElement = rowElement;
        }

        public ITableRow RowElement
        {
            get { return this.rowElement; }
        }
    }

    /// <summary>
    /// A cell that the wrapper added to the report.
    /// </summary>
    internal class ReportCell
    {
        private ITableCell cellElement;

        public ReportCell(ITableCell cellElement)
        {
            this.cellElement = cellElement;
        }

        public ITableCell CellElement
        {
            get { return this.cellElement; }
        }

        public void AddText(object value)
        {
            this.cellElement.AddText(ReportWrapper.ToText(value));
        }
    }

    /// <summary>
    /// Builds the tables of a report section element by element, as a page's markup would open and
    /// close them, and styles each cell from the css classes of the cell and of the elements around it.
    /// </summary>
    internal class ReportWrapper
    {
        private class Element
        {
            public object Item;
            public List<string> ClassNames = new List<string>();
            public bool AutoSize;
        }

        private ISection section;
        private StyleSheet styleSheet;
        private WebDocumentExporter exporter;
        private Stack<Element> elements = new Stack<Element>();
        private InlineStyleCollection inlineStyles = new InlineStyleCollection();

        public ReportWrapper(ISection section, StyleSheet styleSheet, WebDocumentExporter exporter)
        {
            this.section = section;
            this.styleSheet = styleSheet;
            this.exporter = exporter;
        }

        /// <summary>
        /// Whether the tables size their cells themselves instead of taking the cells' css widths.
        /// </summary>
        public bool AutoSize { get; set; }

        public StyleSheet StyleSheet
        {
            get { return this.styleSheet; }
        }

        private Element Current
        {
            get { return this.elements.Count == 0 ? null : this.elements.Peek(); }
        }

        private InlineStyleCollection InlineStyles
        {
            get { return this.styleSheet == null ? this.inlineStyles : this.styleSheet.InlineClasses; }
        }

        private Element Push(object item, bool autoSize, params string[] classNames)
        {
            Element element = new Element { Item = item, AutoSize = autoSize };
            if (this.Current != null)
                element.ClassNames.AddRange(this.Current.ClassNames);
            foreach (string name in classNames)
                if (!string.IsNullOrEmpty(name))
                    element.ClassNames.Add(name);
            this.elements.Push(element);
            return element;
        }

        private string InlineClass(string style)
        {
            return string.IsNullOrEmpty(style) ? null : this.InlineStyles.GetClassName(style);
        }

        /// <summary>
        /// Opens a table in the current cell, or in the section where no cell is open.
        /// </summary>
        public void AddTable(string cssClass, string style, bool autoSize)
        {
            ITableCell cell = this.Current == null ? null : this.Current.Item as ITableCell;
            ITable table = cell != null ? cell.AddTable() : this.section.AddTable();
            this.Push(table, autoSize || this.AutoSize, cssClass, this.InlineClass(style));
        }

        public ReportRow AddRow()
        {
            return this.AddRow(null, null);
        }

        /// <summary>
        /// Opens a row in the current table.
        /// </summary>
        public ReportRow AddRow(string cssClass, string rowClass)
        {
            ITable table = (ITable)this.Current.Item;
            ITableRow row = table.AddRow();
            this.Push(row, this.Current.AutoSize, cssClass, rowClass);
            return new ReportRow(row);
        }

        public ReportCell AddCell()
        {
            return this.AddCell(null, null, null, null);
        }

        public ReportCell AddCell(string cssClass, string cellClass)
        {
            return this.AddCell(cssClass, cellClass, null, null);
        }

        public ReportCell AddCell(string cssClass, string cellClass, string style)
        {
            return this.AddCell(cssClass, cellClass, style, null);
        }

        /// <summary>
        /// Opens a cell in the current row, styled from its classes, its style text and the
        /// classes of the row and table it is in.
        /// </summary>
        public ReportCell AddCell(string cssClass, string cellClass, string style, string inlineStyle)
        {
            Element row = this.Current;
            List<string> inherited = new List<string>(row.ClassNames);
            ITableCell cell = ((ITableRow)row.Item).AddCell();
            Element element = this.Push(cell, row.AutoSize, cssClass, cellClass, this.InlineClass(style), this.InlineClass(inlineStyle));
            List<string> own = element.ClassNames.GetRange(inherited.Count, element.ClassNames.Count - inherited.Count);
            CssStyle cssStyle;
            if (this.styleSheet != null)
                cssStyle = this.styleSheet.GetStyleObject(new CssSelector(own, inherited));
            else
            {
                cssStyle = new CssStyle();
                this.inlineStyles.ApplyStyles(cssStyle, own, true);
            }
            if (cssStyle != null)
                cssStyle.ApplyTo(cell, element.AutoSize);
            return new ReportCell(cell);
        }

        /// <summary>
        /// Adds <paramref name="value"/> as text to the current cell.
        /// </summary>
        public void AddText(object value)
        {
            ((ITableCell)this.Current.Item).AddText(ToText(value));
        }

        /// <summary>
        /// Closes the current table, row or cell.
        /// </summary>
        public void EndCurrentElement()
        {
            if (this.elements.Count > 0)
                this.elements.Pop();
        }

        internal static string ToText(object value)
        {
            return value == null ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }
}
