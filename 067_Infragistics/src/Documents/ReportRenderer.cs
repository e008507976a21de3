/*
 * Writes a grid control into a report section as nested tables, rows and cells, handling either a
 * flat WebDataGrid or a WebHierarchicalDataGrid. Render records the table class string, then hands
 * off to ExportGrid or ExportHierarchicalGrid. Those two fill the class-string fields that the
 * shared row, cell, selector, footer and summary helpers read later. Each element is opened with
 * AddTable, AddRow or AddCell on the ReportWrapper and closed with EndCurrentElement, so the order
 * of those calls decides the nesting. The exporter is asked before each row and cell whether to
 * write it, and is told afterwards. Expanded hierarchical records recurse, placing each child grid
 * as a whole table inside a cell.
 */
using System;
using System.Web.UI.WebControls;
using Infragistics.Documents.Report;
using Infragistics.Web.UI.GridControls;
using Infragistics.Documents.Graphics;
using Infragistics.Web.UI;

namespace Infragistics.Documents
{
    /// <summary>
    /// Keeps per-export state in its fields, so the class strings from one Render call are what
    /// every helper in that call uses.
    /// </summary>
    internal class ReportRenderer
    {
        /// <summary>
        /// Render only produces tables when this is a WebDataGrid or a WebHierarchicalDataGrid.
        /// </summary>
        private WebControl grid;
        private ReportWrapper wrapper;
        /// <summary>
        /// The report section the wrapper writes into; it is passed straight to ReportWrapper in
        /// the constructor.
        /// </summary>
        private Infragistics.Documents.Report.Section.ISection section;
        private WebDocumentExporter exporter;
        private StyleBuilder styles;
        /// <summary>
        /// Loaded only by ExportHierarchicalGrid, and only when the wrapper has a stylesheet; while
        /// either image is null, ExportRow leaves expander cells without an image.
        /// </summary>
        private Graphics.Image expandImg, collapseImg;

        // tables
        private string tableStyle;
        /// <summary>
        /// The first class in tableStyle that does not start with "igg". It stays null if there is
        /// no such class, and header cells use it as their first class.
        /// </summary>
        private string controlStyle;
        /// <summary>
        /// A fixed 25px width, shared by every expander cell in data rows, child-island rows,
        /// headers, footers and summary rows.
        /// </summary>
        private StyleBuilder expansionColumnStyle = new StyleBuilder();
        /// <summary>
        /// This and the class strings below are set by ExportGrid or ExportHierarchicalGrid before
        /// any row is written. The three group strings are set only when the hierarchical grid has
        /// grouped rows.
        /// </summary>
        private string rowSelectorStyle;
        private string headerRowSelectorStyle;
        private string expansionStyle;
        private string groupRowStyle;
        private string groupIndentCellStyle;
        private string groupIndentHeaderCellStyle;
        private string headerCellClass;
        private string headerRowClass;
        private string itemClass;
        private string altClass;
        private string footerAreaClass;
        private string footerCaptionClass;

        /// <summary>
        /// Sets up the wrapper around the target section with AutoSize on. The grid is only stored
        /// here; nothing is read from it until Render.
        /// </summary>
        public ReportRenderer(WebDocumentExporter exporter, WebControl grid, Infragistics.Documents.Report.Section.ISection section, StyleSheet stylesheet)
        {
            this.exporter = exporter;
            this.section = section;
            this.wrapper = new ReportWrapper(section, stylesheet, exporter);
            this.wrapper.AutoSize = true;
            this.grid = grid;

            // The 25px expansion-column width is built once and reused as an inline style string.
            expansionColumnStyle.AddStyle("width", Unit.Pixel(25));
        }

        /// <summary>
        /// Runs the whole export: it resolves the table class and width, writes the grid, then
        /// disposes the wrapper's stylesheet.
        /// </summary>
        public void Render()
        {
            WebDataGrid dataGrid = null;
            WebHierarchicalDataGrid hDataGrid = null;
            this.styles = new StyleBuilder();

            if (this.grid is WebDataGrid)
            {
                dataGrid = (WebDataGrid)grid;
                // Index 0 asks the grid's StyleBot for the table-level class string, merged with
                // the control's own CssClass.
                this.tableStyle = dataGrid.RunBot.StyleBot.GetStyleClassString(0, dataGrid.ControlStyle.CssClass);
                // The grid's width goes into the shared styles builder, whose string is the inline
                // style of the outer table and, for flat grids, of the tbody part too.
                this.styles.AddStyle("width", dataGrid.Width);
            }

            if (this.grid is WebHierarchicalDataGrid)
            {
                hDataGrid = (WebHierarchicalDataGrid)grid;
                this.tableStyle = hDataGrid.GridView.RunBot.StyleBot.GetStyleClassString(0, hDataGrid.ControlStyle.CssClass);
                this.styles.AddStyle("width", hDataGrid.Width);
            }
            // Picks the first class without the "igg" prefix. For example, for "igg_A custom" the
            // loop skips "igg_A" and stores "custom".
            string[] classes = this.tableStyle.Split(' ');
            foreach (string s in classes)
            {
                if (!s.StartsWith("igg"))
                {
                    this.controlStyle = s;
                    break;
                }
            }

            if (dataGrid != null)
            {
                this.ExportGrid(dataGrid);
            }
            if (hDataGrid != null)
            {
                this.ExportHierarchicalGrid(hDataGrid);
            }

            // The stylesheet is disposed only after all tables are written. This matters because
            // ExportHierarchicalGrid loads the expander images from its graphics cache before the
            // rows are exported.
            if (wrapper.StyleSheet != null)
            {
                ((IDisposable)wrapper.StyleSheet).Dispose();
            }
        }

        /// <summary>
        /// Reads every class string from the GridView's StyleBot, loads the expander images, and
        /// then exports the top-level GridView as the first row island.
        /// </summary>
        private void ExportHierarchicalGrid(WebHierarchicalDataGrid hGrid)
        {
            //get classes
            this.headerCellClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(2);
            this.headerRowClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(1);
            this.itemClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(5, hGrid.ItemCssClass);
            this.altClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(6, hGrid.AltItemCssClass);
            this.rowSelectorStyle = hGrid.GridView.RunBot.StyleBot.GetStyleClassString("RowSelector");
            this.expansionStyle = hGrid.GridView.RunBot.StyleBot.GetStyleClassString("ExpansionColumn");
            this.footerAreaClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(3);
            this.footerCaptionClass = hGrid.GridView.RunBot.StyleBot.GetStyleClassString(4);
            this.headerRowSelectorStyle = hGrid.GridView.RunBot.StyleBot.GetStyleClassString("HeaderRowSelector");
            // The group classes come from the top control's StyleBot rather than the GridView's.
            // They are fetched only when grouping is present, because only the grouped paths read
            // them.
            if (hGrid.GridView.HasGroupedRows)
            {
                this.groupIndentCellStyle = hGrid.RunBot.StyleBot.GetStyleClassString("GroupIndentCell");
                this.groupIndentHeaderCellStyle = hGrid.RunBot.StyleBot.GetStyleClassString("GroupIndentHeaderCell");
                this.groupRowStyle = hGrid.RunBot.StyleBot.GetStyleClassString("GroupedRow");
            }
            // Images are looked up by the button's URL or its default name. A Flate compressor is
            // set on each image that was found, so it is compressed when embedded.
            if (wrapper.StyleSheet != null)
            {
                expandImg = wrapper.StyleSheet.GraphicsCache.GetImage(GetImageButtonName(hGrid.ExpandButton));
                collapseImg = wrapper.StyleSheet.GraphicsCache.GetImage(GetImageButtonName(hGrid.CollapseButton));
                if (expandImg != null)
                    expandImg.Preferences.Compressor = new FlateCompressor();
                if (collapseImg != null)
                    collapseImg.Preferences.Compressor = new FlateCompressor();
            }

            this.ExportRowIslands(hGrid.GridView);
        }

        /// <summary>
        /// Returns the button's ImageUrl when it has one. Otherwise it builds a relative path, so
        /// an empty ImageUrl with DefaultImageName "a.gif" gives "images/a.gif".
        /// </summary>
        private string GetImageButtonName(GridBehaviorsImageButton button)
        {
            if (!String.IsNullOrEmpty(button.ImageUrl))
                return button.ImageUrl;

            return String.Format("images/{0}", button.DefaultImageName);
        }

        /// <summary>
        /// Writes a flat grid in this order: an outer table, a tbody part, an optional header, the
        /// data rows, an optional footer and optional summary rows.
        /// </summary>
        private void ExportGrid(WebDataGrid grid)
        {
            footerAreaClass = grid.RunBot.StyleBot.GetStyleClassString(3);
            footerCaptionClass = grid.RunBot.StyleBot.GetStyleClassString(4);
            this.rowSelectorStyle = grid.RunBot.StyleBot.GetStyleClassString("RowSelector");
            this.expansionStyle = grid.RunBot.StyleBot.GetStyleClassString("ExpansionColumn");
            this.headerCellClass = grid.RunBot.StyleBot.GetStyleClassString(2);

            // The selector column appears only when Behaviors, RowSelectors and
            // RowSelectors.Enabled are all present and true. The same test decides the matching
            // cell in the header, footer and summary rows.
            bool showSelector = grid.Behaviors != null && grid.Behaviors.RowSelectors != null && grid.Behaviors.RowSelectors.Enabled;

            // adds a table...
            wrapper.AddTable(this.tableStyle, styles.ToString(), false);
            // adds a table part - default <tbody>
            wrapper.AddTable(null, styles.ToString(), false);
            // The header row uses style index 1 and header cells use index 2, and header cells get
            // controlStyle as their first class.
            if (grid.ShowHeader)
                this.ExportHeader(grid.Fields, grid.RunBot.StyleBot.GetStyleClassString(1), this.controlStyle,
                grid.RunBot.StyleBot.GetStyleClassString(2), showSelector, false);

            this.ExportFlatRows(grid);

            if (grid.ShowFooter)
                this.ExportFooter(grid.Fields, showSelector);
            // Summary rows are written only when the SummaryRow behavior exists and is enabled.
            // They follow the footer.
            SummaryRow summaryRow = grid.Behaviors.GetBehavior<SummaryRow>();
            if (summaryRow != null && summaryRow.Enabled)
                this.ExportSummaries(grid, showSelector, false, false);

            this.wrapper.EndCurrentElement();
        }

        /// <summary>
        /// Writes one header row: an optional empty selector cell, then one cell per visible,
        /// non-hidden field, in field order.
        /// </summary>
        private void ExportHeader(FieldCollection fields, string headerRowClass, string controlClass, string headerCellClass, bool showSelector, bool showExpander)
        {
            //headerRow
            this.wrapper.AddRow(null, headerRowClass);
            //selector if needed
            if (showSelector)
            {
                // The selector header cell takes the headerCellClass field, not the parameter of
                // the same name, combined with the expansion style.
                this.ExportRowSelector(null, true, this.headerCellClass + " " + this.expansionStyle, null);
            }
            foreach (ControlDataField field in (IVisibleItemsEnumerable)fields)
            {
                if (field.Hidden)
                    continue;
                this.ExportHeaderCell(field as GridField, controlClass, headerCellClass);
            }

            this.wrapper.EndCurrentElement();
        }

        /// <summary>
        /// Writes the footer row with the same column layout as the header, so footer cells line up
        /// under the header cells.
        /// </summary>
        private void ExportFooter(FieldCollection fields, bool showSelector)
        {
            this.wrapper.AddRow(null, this.footerAreaClass);

            if (showSelector)
            {
                this.ExportRowSelector(null, false, this.footerCaptionClass, null);
            }

            foreach (ControlDataField field in (IVisibleItemsEnumerable)fields)
            {
                if (field.Hidden)
                    continue;

                this.ExportFooterCell(field as GridField, this.footerCaptionClass);
            }

            this.wrapper.EndCurrentElement();
        }

        /// <summary>
        /// Writes one report row per grid record. A row can be vetoed by the exporter's
        /// row-exporting handler.
        /// </summary>
        private void ExportFlatRows(WebDataGrid grid)
        {
            // rowIndex counts every record, vetoed ones included, so the striping follows the grid
            // position. Rows 2, 4 and so on get the alternate class added after the item class.
            int rowIndex = 1;
            string cellClass = grid.RunBot.StyleBot.GetStyleClassString(5, grid.ItemCssClass);
            string altCellClass = grid.RunBot.StyleBot.GetStyleClassString(6, grid.AltItemCssClass);
            bool showSelector = grid.Behaviors != null && grid.Behaviors.RowSelectors != null && grid.Behaviors.RowSelectors.Enabled;
            FieldCollection fields = grid.Fields;

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                GridRecord rec = grid.Rows[i];
                DocumentRowExportingEventArgs rowExportingArgs = new DocumentRowExportingEventArgs(rec, null, false, false, false);
                // When the handler returns false, nothing is written for the record and no
                // exported event fires, but rowIndex still advances.
                if (this.exporter.OnRowExporting(rowExportingArgs))
                {
                    string classForRow = cellClass;
                    if (rowIndex % 2 == 0)
                        classForRow = classForRow + " " + altCellClass;
                    ReportRow docRow = wrapper.AddRow();

                    if (showSelector)
                    {
                        // The selector cell always gets both the item and the alternate class,
                        // whatever the row's parity.
                        this.ExportRowSelector(rec, false, this.rowSelectorStyle + " " + cellClass + " " + altCellClass, grid.Behaviors);
                    }

                    foreach (ControlDataField field in (IVisibleItemsEnumerable)fields)
                    {
                        if (field.Hidden)
                            continue;
                        // Cells are looked up by field.Index, so the visible field order decides
                        // the column order while the index picks the record item.
                        ExportCell(rec.Items[field.Index], classForRow);
                    }
                    wrapper.EndCurrentElement();
                    // The exported event carries the finished row element so handlers can adjust
                    // it.
                    this.exporter.OnRowExported(new DocumentRowExportedEventArgs(rec, docRow.RowElement, null, false, false, false));
                }
                rowIndex++;
            }
        }

        /// <summary>
        /// Picks the cell text in this order: a value the exporting handler replaced, then the
        /// rendered template, then DataFormatString applied to the raw value, then the item's Text.
        /// For example, with DataFormatString "{0:N2}" and value 3 the text is "3.00".
        /// </summary>
        private void ExportCell(GridRecordItem gridCell, string cellStyle)
        {
            StyleBuilder cellStyleBuilder = new StyleBuilder();
            // Each cell carries its column's width as an inline style.
            cellStyleBuilder.AddStyle("width", gridCell.Column.Width);
            DocumentCellExportingEventArgs cellExportingArgs = new DocumentCellExportingEventArgs(gridCell, gridCell.Value, false, false, false);
            if (this.exporter.OnCellExporting(cellExportingArgs))
            {
                // The column's CssClass and the row class are both passed, and the cell is opened
                // before the text is added.
                ReportCell reportCell = wrapper.AddCell(gridCell.Column.CssClass, cellStyle, cellStyleBuilder.ToString());
                if (cellExportingArgs.HasExportValueChanged)
                    wrapper.AddText(cellExportingArgs.ExportValue);
                else
                {
                    string cellText = string.Empty;
                    if (gridCell.HasTemplate)
                        cellText = this.RenderTemplate(gridCell.TemplateContainer); // render whole template
                    else
                    {
                        if (gridCell.Column is BoundDataField && !string.IsNullOrEmpty(((BoundDataField)gridCell.Column).DataFormatString))
                            cellText = String.Format(((BoundDataField)gridCell.Column).DataFormatString, gridCell.Value);
                        else
                            cellText = gridCell.Text;
                    }
                    wrapper.AddText(cellText);
                }

                wrapper.EndCurrentElement();
                // The exported event gets the created cell element through ReportCell.
                this.exporter.OnCellExported(new DocumentCellExportedEventArgs(gridCell, false, false, false) { ReportCell = reportCell.CellElement });
            }
            else
            {
                wrapper.EndCurrentElement();
            }
        }

        /// <summary>
        /// Renders the template container to markup and trims it. A null result or any exception
        /// gives an empty string, so a failing template leaves the cell blank instead of stopping
        /// the export.
        /// </summary>
        protected virtual string RenderTemplate(TemplateContainer container)
        {
            try
            {
                string res = BaseGrid.RenderControlToString(container);
                if (res != null)
                    return res.Trim();
                return string.Empty;
            }
            catch { return string.Empty; }
        }

        /// <summary>
        /// Writes one selector cell, 36px wide for flat grids and 50px for hierarchical ones.
        /// Header-row selectors are always empty.
        /// </summary>
        private void ExportRowSelector(GridRecord row, bool isHeaderRow, string style, Behaviors behaviors)
        {
            int rowSelectorWidth = 36;
            if (this.grid is WebHierarchicalDataGrid)
                rowSelectorWidth = 50;
            StyleBuilder rowSelectorStyleBuilder = new StyleBuilder();
            rowSelectorStyleBuilder.AddStyle("width", Unit.Pixel(rowSelectorWidth));
            wrapper.AddCell(null, style, rowSelectorStyleBuilder.ToString());
            if (!isHeaderRow)
            {
                // Numbers appear only when RowNumbering is on. They count across pages: with
                // PageIndex 2, PageSize 10 and RenderIndex 0 the cell shows 21.
                if (behaviors != null && behaviors.RowSelectors != null && behaviors.RowSelectors.RowNumbering)
                {
                    int indexResult = 0;
                    if (behaviors.Paging != null)
                        indexResult = behaviors.Paging.PageIndex * behaviors.Paging.PageSize;
                    // A null row gets an empty numbered cell; footer and summary selectors pass
                    // null this way.
                    if (row != null)
                        wrapper.AddText(row.RenderIndex + 1 + indexResult);
                }
            }

            wrapper.EndCurrentElement();
        }

        /// <summary>
        /// Writes a header cell holding the field's header text, or the handler's replacement. The
        /// args mark the cell as a header.
        /// </summary>
        private void ExportHeaderCell(GridField column, string controlClass, string headerCellClass)
        {
            StyleBuilder cellStyleBuilder = new StyleBuilder();
            cellStyleBuilder.AddStyle("width", column.Width);
            DocumentCellExportingEventArgs cellExportingArgs = new DocumentCellExportingEventArgs(null, column.Header.Text, true, false, false);
            if (this.exporter.OnCellExporting(cellExportingArgs))
            {
                // The header's own resolved class, if any, is appended after the row-level header
                // cell class.
                if (!string.IsNullOrEmpty(column.Header.CssClassResolved))
                    headerCellClass = headerCellClass + " " + column.Header.CssClassResolved;
                ReportCell reportCell = wrapper.AddCell(controlClass, headerCellClass, cellStyleBuilder.ToString());
                object val = cellExportingArgs.HasExportValueChanged ? cellExportingArgs.ExportValue : column.Header.Text;
                wrapper.AddText(val);
                wrapper.EndCurrentElement();
                this.exporter.OnCellExported(new DocumentCellExportedEventArgs(null, true, false, false) { ReportCell = reportCell.CellElement });
            }
            else
            {
                wrapper.EndCurrentElement();
            }
        }

        /// <summary>
        /// Writes a footer cell from the field's footer text. The exporting args are flagged as a
        /// footer cell.
        /// </summary>
        private void ExportFooterCell(GridField column, string footerCaptionClass)
        {
            StyleBuilder cellStyleBuilder = new StyleBuilder();
            cellStyleBuilder.AddStyle("width", column.Width);

            string footerText = column.Footer.Text;
            DocumentCellExportingEventArgs cellExportingArgs = new DocumentCellExportingEventArgs(null, footerText, false, true, false);
            if (this.exporter.OnCellExporting(cellExportingArgs))
            {
                ReportCell reportCell = wrapper.AddCell(column.Footer.CssClassResolved, footerCaptionClass, cellStyleBuilder.ToString());
                object val = cellExportingArgs.HasExportValueChanged ? cellExportingArgs.ExportValue : footerText;
                // An empty footer value becomes a single space, so the cell still receives text.
                if (string.IsNullOrEmpty(val.ToString()))
                {
                    val = " ";
                }

                wrapper.AddText(val);
                wrapper.EndCurrentElement();
                this.exporter.OnCellExported(new DocumentCellExportedEventArgs(null, false, true, false) { ReportCell = reportCell.CellElement });
            }
            else
            {
                wrapper.EndCurrentElement();
            }
        }

        /// <summary>
        /// Writes one container grid as its own table. The top-level GridView comes in this way,
        /// and so does each expanded child island through ExportRow, which makes the method
        /// recursive.
        /// </summary>
        private void ExportRowIslands(ContainerGrid container)
        {
            // adds a table...
            wrapper.AddTable(this.tableStyle, this.styles.ToString(), false);

            // The expander column is added for the whole table as soon as one record is an empty
            // parent or has at least one row island. The loop stops at the first such record.
            bool hasRowExpanders = false;
            bool hasGroups = container.HasGroupedRows;
            bool hasSelector = container.Behaviors != null && container.Behaviors.RowSelectors != null && container.Behaviors.RowSelectors.Enabled;

            foreach (ContainerGridRecord rec in container.Rows)
            {
                if (rec.IsEmptyParent || (rec.HasRowIslands && rec.RowIslands.Count > 0))
                {
                    hasRowExpanders = true;
                    break;
                }
            }

            // The header, rows, footer and summaries all receive the same three flags, so they get
            // the same leading columns and stay aligned.
            if (container.ShowHeader)
                this.ExportHierarchicalHeader(container, hasRowExpanders, hasSelector, hasGroups);

            if (hasGroups)
                this.ExportGroups(container.GroupedRows, hasRowExpanders, hasGroups, hasSelector);
            else
            {
                // Without grouping, counting starts at 1, so the second, fourth and later records
                // get the alternate class, placed before the item class.
                int rowIndex = 1;
                foreach (ContainerGridRecord rec in container.Rows)
                {
                    string classForRow = this.itemClass;
                    if (rowIndex % 2 == 0)
                        classForRow = this.altClass + " " + this.itemClass;

                    this.ExportRow(rec, classForRow, hasRowExpanders, hasGroups, hasSelector);
                    rowIndex++;
                }
            }

            if (container.ShowFooter)
                this.ExportHierarchicalFooter(container, hasRowExpanders, hasSelector, hasGroups);

            // Summaries are written after the footer, inside this container's table.
            SummaryRow summaryRow = container.Behaviors.GetBehavior<SummaryRow>();
            if (summaryRow != null && summaryRow.Enabled)
                this.ExportSummaries(container, hasSelector, hasGroups, hasRowExpanders);

            this.wrapper.EndCurrentElement(); // </table>
        }

        /// <summary>
        /// Writes a record's cells in the same order as ExportHierarchicalHeader: group indent,
        /// expander, selector, then the visible data cells. It then writes its expanded child
        /// islands.
        /// </summary>
        private void ExportRow(ContainerGridRecord rec, string cellClass, bool showExpanders, bool showGroups, bool showSelector)
        {
            wrapper.AddRow();

            if (showGroups)
            {
                // A fixed 36px indent cell matches the group column opened in the header.
                wrapper.AddCell(null, this.itemClass + " " + this.groupIndentCellStyle, null, "width:36px");
                wrapper.EndCurrentElement();
            }

            if (showExpanders)
            {
                // The expander image is drawn only when both images could be loaded from the
                // stylesheet's graphics cache.
                {
                    string expansionCss = rec.OwnerControl.MainGrid.ExpansionColumnCss;
                    ReportCell cell = wrapper.AddCell(expansionCss, cellClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString());
                    // The image is drawn only for records that can expand, and only when both
                    // images were loaded; otherwise the expander cell is left empty.
                    if (this.collapseImg != null && this.expandImg != null && (rec.IsEmptyParent || (rec.HasRowIslands && rec.RowIslands.Count > 0)))
                    {
                        IImage expander;
                        // An expanded record shows the collapse image and a collapsed one shows
                        // the expand image. Each image uses its own bottom-right pixel as the
                        // transparent color.
                        if (rec.Expanded)
                        {
                            expander = cell.CellElement.AddImage(this.collapseImg);
                            expander.TransparentColor = GetTransparentColor(this.collapseImg);
                        }
                        else
                        {
                            expander = cell.CellElement.AddImage(this.expandImg);
                            expander.TransparentColor = GetTransparentColor(this.expandImg);
                        }
                    }
                    wrapper.EndCurrentElement();
                }
            }

            if (showSelector)
            {
                // Row numbering uses the Behaviors of rec.Owner.ControlMain, so paging from that
                // control sets the number offset.
                this.ExportRowSelector(rec, false, this.rowSelectorStyle + " " + this.itemClass + " " + altClass, rec.Owner.ControlMain.Behaviors);
            }

            FieldCollection columns = rec.OwnerControl.Fields;
            foreach (ControlDataField column in (IVisibleItemsEnumerable)columns)
            {
                if (column.Hidden)
                    continue;
                this.ExportCell(rec.Items[column.Index], cellClass);
            }

            wrapper.EndCurrentElement(); // close the row

            // Child grids are written only for expanded records. Each one goes in its own row: an
            // optional indent cell, a blank expansion cell, then one cell that holds the whole
            // child table.
            if (rec.RowIslands != null && rec.Expanded)
            {
                foreach (ContainerGrid grid in rec.RowIslands)
                {
                    wrapper.AddRow();
                    if (showGroups)
                    {
                        wrapper.AddCell(null, this.itemClass + " " + this.groupIndentCellStyle, null, "width:36px");
                        wrapper.EndCurrentElement();
                    }
                    wrapper.AddCell(null, altClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString());
                    wrapper.EndCurrentElement();
                    wrapper.AddCell();
                    // The child table is nested inside the open cell; the two closes after it end
                    // that cell and then the row.
                    this.ExportRowIslands(grid);
                    wrapper.EndCurrentElement();
                    wrapper.EndCurrentElement();// close the row
                }
            }
        }

        /// <summary>
        /// Takes the color of the bottom-right pixel, at Width-1 and Height-1. A null image gives
        /// null.
        /// </summary>
        protected virtual Graphics.Color GetTransparentColor(Graphics.Image image)
        {
            if (image == null)
                return null;
            return image.GetPixel(image.Width - 1, image.Height - 1);
        }

        /// <summary>
        /// Writes each group as a header row with an indent cell and the group text. Below it come
        /// either the nested groups, written recursively, or the group's records.
        /// </summary>
        private void ExportGroups(GroupedRecordCollection groupedRows, bool showExpanders, bool showGroups, bool showSelector)
        {
            foreach (GroupedRecord gr in groupedRows)
            {
                this.wrapper.AddRow(null, this.groupRowStyle);
                wrapper.AddCell(null, this.groupIndentCellStyle, null, "width:36px");
                wrapper.EndCurrentElement();
                // The group text cell takes only the item class. Its text is added straight onto
                // the returned cell.
                wrapper.AddCell(null, this.itemClass).AddText(gr.Text);
                wrapper.EndCurrentElement();
                wrapper.EndCurrentElement();
                if (gr.HasChildGroupRows)
                {
                    this.ExportGroups(gr.ChildGroupRows, showExpanders, showGroups, showSelector);
                }
                else
                {
                    // Here counting starts at 0, so the first, third and later records of each
                    // leaf group get the alternate class.
                    int rowIndex = 0;
                    // The group's rows are walked as an enumerator, so Reset puts it back before
                    // the first element ahead of the MoveNext loop.
                    gr.Rows.Reset();
                    while (gr.Rows.MoveNext())
                    {
                        string classForRow = this.itemClass;
                        if (rowIndex % 2 == 0)
                            classForRow = this.altClass + " " + this.itemClass;

                        ContainerGridRecord rec = (ContainerGridRecord)gr.Rows.Current;
                        this.ExportRow(rec, classForRow, showExpanders, showGroups, showSelector);
                        rowIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the hierarchical header row: a 36px group cell, an expander cell, a selector
        /// cell, then the field headers, each leading cell only when its flag is set.
        /// </summary>
        private void ExportHierarchicalHeader(ContainerGrid container, bool showExpanders, bool showSelector, bool showGroups)
        {
            //headerRow
            this.wrapper.AddRow(null, this.headerRowClass);

            if (showGroups)
            {
                StyleBuilder cellStyleBuilder = new StyleBuilder();
                cellStyleBuilder.AddStyle("Width", Unit.Pixel(36));
                // The group column header is styled with the header cell class plus the row
                // selector style.
                this.wrapper.AddCell(null, this.headerCellClass + " " + this.rowSelectorStyle, null, cellStyleBuilder.ToString());
                wrapper.EndCurrentElement();
            }

            if (showExpanders)
            {
                wrapper.AddCell(null, this.headerCellClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString());
                wrapper.EndCurrentElement();
            }

            //selector if needed
            if (showSelector)
            {
                this.ExportRowSelector(null, true, this.headerCellClass + " " + this.expansionStyle, null);
            }

            foreach (ControlDataField field in (IVisibleItemsEnumerable)container.Fields)
            {
                if (field.Hidden)
                    continue;
                this.ExportHeaderCell(field as GridField, this.controlStyle, this.headerCellClass);
            }

            this.wrapper.EndCurrentElement();
        }

        /// <summary>
        /// Mirrors the hierarchical header's leading cells, so footer captions line up with the
        /// data columns. The selector cell here uses the footer caption class.
        /// </summary>
        private void ExportHierarchicalFooter(ContainerGrid container, bool showExpanders, bool showSelector, bool showGroups)
        {
            this.wrapper.AddRow(null, this.footerAreaClass);

            if (showGroups)
            {
                StyleBuilder cellStyleBuilder = new StyleBuilder();
                cellStyleBuilder.AddStyle("Width", Unit.Pixel(36));
                this.wrapper.AddCell(null, this.headerCellClass + " " + this.rowSelectorStyle, null, cellStyleBuilder.ToString());
                wrapper.EndCurrentElement();
            }

            if (showExpanders)
            {
                wrapper.AddCell(null, this.headerCellClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString());
                wrapper.EndCurrentElement();
            }

            //selector if needed
            if (showSelector)
            {
                this.ExportRowSelector(null, false, this.footerCaptionClass, null);
            }

            foreach (ControlDataField field in (IVisibleItemsEnumerable)container.Fields)
            {
                if (field.Hidden)
                    continue;

                this.ExportFooterCell(field as GridField, this.footerCaptionClass);
            }

            this.wrapper.EndCurrentElement();
        }

        /// <summary>
        /// Writes summary rows under the data, one row per summary position. Each row has one cell
        /// per visible column.
        /// </summary>
        private void ExportSummaries(WebDataGrid grid, bool showSelector, bool showGroups, bool showExpanders)
        {
            SummaryRow summaryRow = grid.Behaviors.GetBehavior<SummaryRow>();
            bool enableCompactRow = summaryRow.EnableCompactRenderingResolved;
            int maximumSummaryRowsAvailable = summaryRow.ColumnSummaries.GetMaxSummaryRows();
            int maximumSummaryRowsVisible = summaryRow.ColumnSummaries.GetMaxSummaryNumberVisible();
            string summariesClass = string.Empty;
            // The summaries class is resolved only when style export is on; otherwise the cells
            // get an empty first class.
            if (this.exporter.EnableStylesExport)
                summariesClass = summaryRow.ResolveCssClass(summaryRow.SummariesCssClass, 0);
            // With compact rendering, positions below the visible count are written. For example,
            // with 3 available and 2 visible, rows 0 and 1 are written. Without compact rendering,
            // every position is tested and written only when IsVisibleRow is true.
            for (int i = 0; i < maximumSummaryRowsAvailable; i++)
            {
                //Skip non visible rows
                if (i < maximumSummaryRowsVisible || !enableCompactRow)
                {
                    //There are no events to allow customization of summary rows (for now)
                    //so we are going to go ahead and render all rows, if needed.
                    if (enableCompactRow || summaryRow.ColumnSummaries.IsVisibleRow(i))
                    {
                        //Export Row
                        DocumentRowExportingEventArgs rowExportingEventArgs = new DocumentRowExportingEventArgs(null, null, false, false, true);
                        // Summary rows go through the same row veto as data rows. The args are
                        // flagged as a summary row.
                        if (this.exporter.OnRowExporting(rowExportingEventArgs))
                        {
                            ReportRow rowElement = wrapper.AddRow();

                            if (showGroups)
                            {
                                wrapper.AddCell(null, this.itemClass + " " + this.groupIndentCellStyle, null, "width:36px");
                                wrapper.EndCurrentElement();
                            }

                            if (showExpanders)
                            {
                                wrapper.AddCell(null, this.itemClass + " " + this.expansionStyle, this.expansionColumnStyle.ToString());
                                wrapper.EndCurrentElement();
                            }

                            //selector if needed
                            if (showSelector)
                            {
                                this.ExportRowSelector(null, false, this.rowSelectorStyle + " " + this.itemClass + " " + this.altClass, null);
                            }

                            foreach (ControlDataField column in (IVisibleItemsEnumerable)grid.Fields)
                            {
                                //Skip Hidden Columns
                                if (column.Hidden) continue;

                                //Get summary and column setting
                                Summary summary = summaryRow.ColumnSummaries.GetSummaryByOrder(column.Key, i);
                                SummarySetting summarySetting = null;

                                string sumValue;
                                // Columns without a summary at this position show the behavior's
                                // EmptyFooterText.
                                if (summary == null)
                                    sumValue = summaryRow.EmptyFooterText;
                                else
                                {
                                    SummaryRowSetting settings = summaryRow.ColumnSettings[column.Key];
                                    // Custom summaries look up their setting by name; the others
                                    // are looked up by summary type. With no column settings the
                                    // setting stays null.
                                    summarySetting = settings != null ?
                                        summary.SummaryType == SummaryType.Custom ? settings.SummarySettings.CustomSummaryByName(summary.CustomSummaryName) : settings.SummarySettings[summary.SummaryType]
                                    : null;
                                    sumValue = summaryRow.GetSummaryValue((GridField)column, summary, summaryRow.ColumnSummaries[column.Key], settings, false);
                                }

                                DocumentCellExportingEventArgs cellExportingArgs = new DocumentCellExportingEventArgs(null, sumValue, false, false, true);
                                cellExportingArgs.Summary = summary;
                                if (this.exporter.OnCellExporting(cellExportingArgs))
                                {
                                    string cssClass = string.Empty;
                                    // The setting's class comes first and the summary's class is
                                    // appended after a space. If only the summary has a class, the
                                    // result starts with a space.
                                    if (this.exporter.EnableStylesExport)
                                    {
                                        if (summarySetting != null && !string.IsNullOrEmpty(summarySetting.CssClass))
                                            cssClass = summarySetting.CssClass;
                                        if (summary != null && !string.IsNullOrEmpty(summary.CssClass))
                                            cssClass = cssClass + " " + summary.CssClass;
                                    }
                                    ReportCell reportCell = wrapper.AddCell(summariesClass, cssClass);
                                    if (cellExportingArgs.HasExportValueChanged)
                                        wrapper.AddText(cellExportingArgs.ExportValue);
                                    else
                                        wrapper.AddText(sumValue);

                                    wrapper.EndCurrentElement();
                                    DocumentCellExportedEventArgs exportedArgs = new DocumentCellExportedEventArgs(null, false, false, true);
                                    exportedArgs.Summary = summary;
                                    exportedArgs.ReportCell = reportCell.CellElement;
                                    this.exporter.OnCellExported(exportedArgs);
                                }
                                else
                                {
                                    wrapper.EndCurrentElement();
                                }
                            }
                            // close the summary row
                            wrapper.EndCurrentElement();
                            // The row-exported event passes the written summary row element,
                            // flagged as a summary row.
                            this.exporter.OnRowExported(new DocumentRowExportedEventArgs(null, rowElement.RowElement, null, false, false, true));
                        }
                    }
                }
            }
        }
    }

}
