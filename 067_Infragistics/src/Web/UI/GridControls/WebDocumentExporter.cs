/*
 * Turns a flat or hierarchical grid into a PDF or XPS document and hands the bytes to the base
 * class's DownloadDocument. Every public Export overload ends in one of three section-taking
 * overloads. Each of these raises the cancellable Exporting event, then renders each grid into the
 * section, raises Exported, publishes the section's parent report into memory and downloads the
 * result. During rendering, paging and virtual scrolling may be switched off so all data is read,
 * and the page is sized from pixel column widths. The grid, hGrid and section fields carry the
 * current target between the configure methods and the page-sizing helpers, so those helpers only
 * work after a configure method has set them. Event subscriptions live in delegate fields updated
 * by lock-free compare-and-swap loops and are raised by the On* methods.
 */
namespace Infragistics.Web.UI.GridControls
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.IO;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Infragistics.Documents;
    using Infragistics.Documents.Report;
    using Infragistics.Documents.Report.Section;
    using Infragistics.Documents.Report.Table;
    using Infragistics.Web.UI.Framework;
    using Infragistics.Shared;

    /// <summary>
    /// Exporter component whose paper orientation and format are kept in view state, while paper
    /// size, margins and custom font are plain fields. It exposes events for the export as a whole
    /// and for single rows and cells.
    /// </summary>
    [UltraLicense("WebDocumentExporter")]
    [LicenseProvider(typeof(UltraLicenseProvider))]
    [Designer("Infragistics.Web.UI.Design.BaseExporterDesigner,Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    [ToolboxData("<{0}:WebDocumentExporter runat=\"server\"></{0}:WebDocumentExporter>")]
    [System.Drawing.ToolboxBitmap(typeof(WebDocumentExporter), "Export.WebDocumentExporter.bmp")]
    public class WebDocumentExporter : BaseExporter
    {
        #region Member Variables

        /// <summary>
        /// Flat grid most recently passed to ConfigureFlatSection; it is assigned on each flat
        /// export and never cleared afterwards.
        /// </summary>
        private WebDataGrid grid;
        /// <summary>
        /// Hierarchical grid most recently passed to ConfigureHierarchicalSection; assigned per
        /// export and never cleared.
        /// </summary>
        private WebHierarchicalDataGrid hGrid;
        /// <summary>
        /// Section being filled by the current configure call; PageStyling writes margins into it,
        /// so it must be assigned before PageStyling runs.
        /// </summary>
        private ISection section;

        /// <summary>
        /// Backing field for Margins; null makes the Margins getter fall back to
        /// PageMargins.Narrow.
        /// </summary>
        private PageMargins pageMargins;
        /// <summary>
        /// Backing field for TargetPaperSize; null makes the getter fall back to PageSizes.Letter.
        /// </summary>
        private PageSize targetPaperSize;
        /// <summary>
        /// Backing field for CustomFont, with no fallback: it stays null until assigned.
        /// </summary>
        private System.Drawing.Font _customFont;

        #endregion // Member Variables

        #region Properties

        /// <summary>
        /// Gets or sets the orientation of the target printer paper.
        /// </summary>
        [DefaultValue(PageOrientation.Portrait)]
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_TargetPaperOrientation")]
        public PageOrientation TargetPaperOrientation
        {
            // Reads from view state so the value survives postbacks; a missing entry yields
            // Portrait, matching the DefaultValue attribute.
            get
            {
                if (this.ViewState["TargetPaperOrientation"] != null)
                {
                    return (PageOrientation)this.ViewState["TargetPaperOrientation"];
                }
                return PageOrientation.Portrait;
            }
            set
            {
                // Stores the enum in view state; the getter casts it back.
                this.ViewState["TargetPaperOrientation"] = value;
            }
        }
        /// <summary>
        /// Gets or sets the paper size of the target printer paper.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_TargetPaperSize")]
        public PageSize TargetPaperSize
        {
            // Unlike orientation and format, the size lives in a plain field rather than view
            // state, so it has to be set again on each request. The getter never returns null: an
            // unset or null field yields Letter.
            get
            {
                if (this.targetPaperSize != null)
                {
                    return this.targetPaperSize;
                }
                return PageSizes.Letter;
            }
            // Assigning null restores the Letter fallback.
            set { this.targetPaperSize = value; }
        }

        /// <summary>
        /// Page size after orientation is applied, used by CalculateIdealPageSize as the target
        /// paper. Example: a 600 by 800 size in Landscape comes back as 800 by 600. Each read
        /// builds a new PageSize, so changing the result leaves TargetPaperSize untouched.
        /// </summary>
        internal PageSize TargetPaperSizeResolved
        {
            get
            {
                float width, height;
                PageSize pageSize = this.TargetPaperSize;

                // Any orientation other than Portrait takes the swap branch.
                if (this.TargetPaperOrientation == PageOrientation.Portrait)
                {
                    width = pageSize.Width;
                    height = pageSize.Height;
                }
                else
                {
                    // Swap the width and height if landscape
                    width = pageSize.Height;
                    height = pageSize.Width;
                }

                return new PageSize(width, height);
            }
        }

        /// <summary>
        /// Gets or sets the format of the exported document.
        /// </summary>
        [DefaultValue(FileFormat.PDF)]
        [LocalizedDescription("LD_P_Format")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Behaviour")]
        public FileFormat Format
        {
            // Same view state pattern as TargetPaperOrientation; a missing entry yields PDF,
            // matching DefaultValue.
            get
            {
                if (this.ViewState["Format"] != null)
                {
                    return (FileFormat)this.ViewState["Format"];
                }
                return FileFormat.PDF;
            }
            set
            {
                this.ViewState["Format"] = value;
            }
        }

        #region Overrides

        /// <summary>
        /// Content type for the download, chosen from Format; a format other than PDF or XPS gets
        /// null.
        /// </summary>
        protected override string MimeType
        {
            get
            {
                switch (this.Format)
                {
                    case FileFormat.PDF:
                        return "application/pdf";
                    case FileFormat.XPS:
                        return "application/vnd.ms-xpsdocument";
                }

                return null;
            }
        }
        /// <summary>
        /// File extension for the download; a format other than PDF or XPS gets an empty string,
        /// where MimeType returns null in that case.
        /// </summary>
        protected override string DownloadExtension
        {
            get
            {
                switch (this.Format)
                {
                    case FileFormat.PDF:
                        return "pdf";
                    case FileFormat.XPS:
                        return "xps";
                }

                return String.Empty;
            }
        }

        #endregion
        #region DocumentFont

        /// <summary>
        /// Gets or sets a custom font for the text in PDF document.
        /// </summary>
        /// <remarks>If this value is set, it will override any font properties for all cells. </remarks>
        [LocalizedDescription("LD_P_CustomFont")]
        [DefaultValue(null)]
        [LocalizedCategory("LC_Appearance")]
        public System.Drawing.Font CustomFont
        {
            get { return this._customFont; }
            set { this._customFont = value; }
        }

        #endregion

        #endregion // Properties

        #region Methods

        #region Public

        /// <summary>
        /// Exports WebDataGrid to WebDocument document format and outputs it using the target Response object.
        /// </summary>
        /// <param name="grid">WebDataGrid to be exported.</param>
        /// <param name="report">Report that will contain the exported WebDataGrid.</param>
        public virtual void Export(WebDataGrid grid, Report report)
        {
            // Adds a new section to the caller's report and passes it on, so the caller's report,
            // with whatever it already holds, is what gets published.
            ISection section = report.AddSection();
            this.Export(grid, report, section);
        }

        /// <summary>
        /// Exports WebDataGrid to WebDocument document format and outputs it using the target Response object.
        /// </summary>
        /// <param name="grid">WebDataGrid to be exported.</param>
        /// <param name="report">Report that will contain the exported WebDataGrid.</param>
        /// <param name="section">Section where the WebDataGrid will be exported (loaded).</param>
        public virtual void Export(WebDataGrid grid, Report report, ISection section)
        {
            // Exporting is raised first with the report, so handlers can inspect or change it or
            // set Cancel; a cancel returns before anything is rendered, published or downloaded.
            DocumentExportingEventArgs exportingEventArgs = new DocumentExportingEventArgs(report);
            this.OnExporting(exportingEventArgs);
            {
                if (exportingEventArgs.Cancel)
                {
                    return;
                }
            }

            // Renders the grid into the section, lifting paging and virtual scrolling for the
            // duration when all data in the source is exported.
            this.ConfigureFlatSection(grid, report, section);
            // Exported is raised after rendering but before publishing, so changes a handler makes
            // to the report still reach the output.
            this.OnExported(new DocumentExportedEventArgs(report));

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Publishes the whole report that owns the section, not only this section, in the
                // library format mapped from Format.
                section.Parent.Publish(memoryStream, this.GetReportFileFormat(this.Format));
                // ToArray copies the bytes out, so the download does not depend on the stream,
                // which is disposed when the using block ends.
                this.DownloadDocument(memoryStream.ToArray());
            } // end using
        }

        /// <summary>
        /// Exports WebHierarchicalDataGrid to WebDocument document format and outputs it using the target Response object.
        /// </summary>
        /// <param name="grid">WebHierarchicalDataGrid to be exported.</param>
        /// <param name="report">Report that will contain the exported WebDataGrid.</param>
        public virtual void Export(WebHierarchicalDataGrid grid, Report report)
        {
            // Adds a new section to the caller's report and passes it to the section overload
            // below.
            ISection section = report.AddSection();
            this.Export(grid, report, section);
        }

        /// <summary>
        /// Exports WebHierarchicalDataGrid to WebDocument document format and outputs it using the target Response object.
        /// </summary>
        /// <param name="grid">WebHierarchicalDataGrid to be exported.</param>
        /// <param name="report">Report that will contain the exported WebDataGrid.</param>
        /// <param name="section">Section where the WebDataGrid will be loaded.</param>
        public virtual void Export(WebHierarchicalDataGrid grid, Report report, ISection section)
        {
            // Same cancellable Exporting step as the flat overload: a cancel leaves the report
            // unrendered and sends nothing.
            DocumentExportingEventArgs exportingEventArgs = new DocumentExportingEventArgs(report);
            this.OnExporting(exportingEventArgs);
            {
                if (exportingEventArgs.Cancel)
                {
                    return;
                }
            }

            // Besides rendering, the hierarchical configure step expands all rows when all data is
            // exported and sizes the page from the widest band.
            this.ConfigureHierarchicalSection(grid, report, section);
            this.OnExported(new DocumentExportedEventArgs(report));

            using (MemoryStream memoryStream = new MemoryStream())
            {
                // As in the flat overload, the owning report is published whole in the mapped
                // format.
                section.Parent.Publish(memoryStream, this.GetReportFileFormat(this.Format));
                this.DownloadDocument(memoryStream.ToArray());
            } // end using
        }

        /// <summary>
        /// Exports the controls to WebDocument format and outputs it using the target Response object.
        /// </summary>
        /// <param name="report">Report that will contain the exported WebDataGrid.</param>
        /// <param name="grids">Controls to be exported.</param>
        public virtual void Export(Report report, params WebControl[] grids)
        {
            // Adds one new section that all passed controls will share.
            ISection section = report.AddSection();
            this.Export(report, section, grids);
        }

        /// <summary>
        /// Exports the controls to WebDocument format and outputs it using the target Response object.
        /// </summary>
        /// <param name="report">Report that will contain the exported WebDataGrid.</param>
        /// <param name="section">Section where the WebDataGrid will be loaded.</param>
        /// <param name="grids">Controls to be exported.</param>
        public virtual void Export(Report report, ISection section, params WebControl[] grids)
        {
            MemoryStream msPDF = new MemoryStream();
            // Exporting is raised once for the whole batch, before any control is rendered; a
            // cancel skips every control.
            DocumentExportingEventArgs exportingEventArgs = new DocumentExportingEventArgs(report);
            this.OnExporting(exportingEventArgs);
            {
                if (exportingEventArgs.Cancel)
                {
                    return;
                }
            }

            // All controls go into the same section in array order, and a control that is neither
            // grid type is skipped without error. Each configure call reassigns the section's page
            // size, so the last grid that sets it decides the page size for the whole section.
            foreach (WebControl control in grids)
            {
                if (control is WebDataGrid)
                {
                    this.ConfigureFlatSection(control as WebDataGrid, report, section);
                }
                if (control is WebHierarchicalDataGrid)
                {
                    this.ConfigureHierarchicalSection(control as WebHierarchicalDataGrid, report, section);
                }
            }

            // Exported is raised once for the batch, not once per grid.
            this.OnExported(new DocumentExportedEventArgs(report));
            // Publishes the owning report in the mapped format; the bytes are then copied out for
            // the download.
            section.Parent.Publish(msPDF, this.GetReportFileFormat(this.Format));
            this.DownloadDocument(msPDF.ToArray());
        }

        /// <summary>
        /// Exports WebDataGrid to WebDocument document format and outputs it using the target Response object.
        /// </summary>
        /// <param name="grid">WebDataGrid to be exported.</param>
        public override void Export(WebDataGrid grid)
        {
            // Creates a report holding one section, so the published document contains only this
            // grid.
            Report report = new Report();
            ISection section = report.AddSection();
            this.Export(grid, report, section);
        }

        /// <summary>
        /// Exports WebHierarchicalDataGrid to WebDocument document format and outputs it using the target Response object.
        /// </summary>
        /// <param name="grid">WebHierarchicalDataGrid to be exported.</param>
        public override void Export(WebHierarchicalDataGrid grid)
        {
            // Creates a report holding one section, so the published document contains only this
            // hierarchical grid.
            Report report = new Report();
            ISection section = report.AddSection();
            this.Export(grid, report, section);
        }

        /// <summary>
        /// Exports the controls to WebDocument format and outputs it using the target Response object.
        /// </summary>
        /// <param name="grids">Controls to be exported.</param>
        public override void Export(params WebControl[] grids)
        {
            // Creates a report holding one section that every passed control is rendered into.
            Report report = new Report();
            ISection section = report.AddSection();
            this.Export(report, section, grids);
        }

        #endregion //Public

        #region Private

        /// <summary>
        /// Maps the exporter's own FileFormat onto the document library's enum. Any value other
        /// than PDF or XPS falls back to PDF, so Publish always receives a valid format even in
        /// cases where MimeType returns null.
        /// </summary>
        private Infragistics.Documents.Report.FileFormat GetReportFileFormat(FileFormat format)
        {
            switch (format)
            {
                case FileFormat.PDF:
                    return Infragistics.Documents.Report.FileFormat.PDF;
                case FileFormat.XPS:
                    return Infragistics.Documents.Report.FileFormat.XPS;
                default:
                    return Infragistics.Documents.Report.FileFormat.PDF;
            }
        }
        /// <summary>
        /// Renders one flat grid into a section and returns the section it used, which is a new one
        /// added to the report when fSection is null. It stores the grid and section in fields, and
        /// may disable paging or virtual scrolling. It then sets margins and page size, builds the
        /// optional style sheet, renders, and re-enables whatever it disabled.
        /// </summary>
        private ISection ConfigureFlatSection(WebDataGrid grid, Report report, ISection fSection)
        {
            var section = fSection;
            if (section == null)
            {
                section = report.AddSection();
            }
            // Both fields must be set before PageStyling, which writes margins into this.section.
            this.grid = grid;
            this.section = section;

            bool shouldEnableVirtualScrolling = false, shouldEnablePaging = false;
            // Either behavior may come back null when the grid lacks it; RebindToAllData sets a
            // flag only for a non-null behavior, which lets RestoreBinding use the behaviors
            // without null checks.
            var virtualScrolling = this.grid.Behaviors.GetBehavior<VirtualScrolling>();
            var paging = this.grid.Behaviors.GetBehavior<Paging>();

            // Runs before rendering so the renderer reads every row rather than only the current
            // page or scroll window.
            this.RebindToAllData(ref shouldEnableVirtualScrolling, ref shouldEnablePaging, virtualScrolling, paging);

            RowSelectors rowSelectors = null;
            if (this.grid.Behaviors != null && this.grid.Behaviors.RowSelectors != null)
            {
                rowSelectors = this.grid.Behaviors.RowSelectors;
            }
            // Row selectors are passed only to widen the computed page; see CalculateBandExtent.
            this.section.PageSize = this.PageStyling(grid.Columns, rowSelectors);

            Infragistics.Documents.StyleSheet styleSheet = null;
            // With style export off, the renderer receives a null style sheet.
            if (this.EnableStylesExport)
            {
                styleSheet = new Infragistics.Documents.StyleSheet();
                styleSheet.LinkedClasses.AddStyles(LoadLinkedStyles(grid.RunBot));
                styleSheet.PageClasses.AddStyles(LoadPageStyles());
            }

            // The exporter passes itself to the renderer together with the grid, the section and
            // the style sheet, then renders in one call.
            Infragistics.Documents.ReportRenderer renderer = new Infragistics.Documents.ReportRenderer(this, grid, this.section, styleSheet);
            renderer.Render();

            // Turns back on only the behaviors that RebindToAllData switched off above.
            RestoreBinding(shouldEnableVirtualScrolling, shouldEnablePaging, virtualScrolling, paging);
            return section;
        }
        /// <summary>
        /// Sets Enabled back to true only for behaviors whose flag is set. A flag is set only after
        /// its behavior was found non-null and enabled, so the behavior is never null here, and a
        /// behavior that was already off before the export stays off.
        /// </summary>
        private static void RestoreBinding(bool shouldEnableVirtualScrolling, bool shouldEnablePaging, VirtualScrolling virtualScrolling, Paging paging)
        {
            //Get all behavior switch back to original state
            if (shouldEnableVirtualScrolling)
            {
                virtualScrolling.Enabled = shouldEnableVirtualScrolling;
            }

            if (shouldEnablePaging)
            {
                paging.Enabled = shouldEnablePaging;
            }
        }
        /// <summary>
        /// Acts only in AllDataInDataSource mode. For each behavior that exists and is enabled, it
        /// disables it and sets the matching ref flag. Flags are never set back to false here, so
        /// callers must pass them in as false. Example: paging enabled and no virtual scrolling
        /// turns paging off and sets only shouldEnablePaging.
        /// </summary>
        private void RebindToAllData(ref bool shouldEnableVirtualScrolling, ref bool shouldEnablePaging, VirtualScrolling virtualScrolling, Paging paging)
        {
            if (this.DataExportMode == DataExportMode.AllDataInDataSource)
            {
                if (virtualScrolling != null)
                {
                    if (virtualScrolling.Enabled)
                    {
                        virtualScrolling.Enabled = false;
                        shouldEnableVirtualScrolling = true;
                    }
                }
                if (paging != null)
                {
                    if (paging.Enabled)
                    {
                        paging.Enabled = false;
                        shouldEnablePaging = true;
                    }
                }
            }
        }
        /// <summary>
        /// Copies the exporter's margins onto this.section and returns the ideal page size for the
        /// given columns without assigning it; each caller decides whether and how to apply the
        /// result.
        /// </summary>
        private PageSize PageStyling(GridFieldCollection columns, RowSelectors rowSelectors)
        {
            #region Layout Styles

            // Each side is read through Margins, so an unset value gives the PageMargins.Narrow
            // sides.
            this.section.PageMargins.Left = this.Margins.Left;
            this.section.PageMargins.Right = this.Margins.Right;
            this.section.PageMargins.Top = this.Margins.Top;
            this.section.PageMargins.Bottom = this.Margins.Bottom;

            #endregion //Layout Styles
            return this.CalculateIdealPageSize(columns, rowSelectors);
        }
        /// <summary>
        /// Hierarchical counterpart of ConfigureFlatSection. In AllDataInDataSource mode it also
        /// expands every row. It sizes the page from the widest band instead of a single column
        /// set, and returns the section used, which is new when hSection is null.
        /// </summary>
        private ISection ConfigureHierarchicalSection(WebHierarchicalDataGrid grid, Report report, ISection hSection)
        {
            // If a section is provided use it, otherwise create a new one
            var section = hSection;
            if (section == null)
            {
                section = report.AddSection();
            }

            this.hGrid = grid;
            this.section = section;

            bool shouldEnableVirtualScrolling = false, shouldEnablePaging = false;
            VirtualScrolling virtualScrolling = this.hGrid.Behaviors.GetBehavior<VirtualScrolling>();
            Paging paging = this.hGrid.Behaviors.GetBehavior<Paging>();

            this.RebindToAllData(ref shouldEnableVirtualScrolling, ref shouldEnablePaging, virtualScrolling, paging);
            // Expansion happens only in AllDataInDataSource mode; in other modes the grid's
            // expansion state is left as it is.
            if (this.DataExportMode == DataExportMode.AllDataInDataSource)
            {
                if (shouldEnablePaging || shouldEnableVirtualScrolling)
                {
                    // Paging or virtual scrolling was disabled, so the behaviors are refreshed before expanding, otherwise expanded nodes may be lost
                    grid.RefreshBehaviors();
                }
                // Expanding after the refresh lets the rendered output include child rows from
                // every level.
                grid.ExpandAll();
            }

            RowSelectors rowSelectors = null;
            if (this.hGrid.Behaviors != null && this.hGrid.Behaviors.RowSelectors != null)
            {
                rowSelectors = this.hGrid.Behaviors.RowSelectors;
            }
            // Tracks the widest band result; it stays null only when GridView.Bands is empty, in
            // which case the section keeps its existing page size.
            PageSize maxSectionWidth = null;
            foreach (Band band in grid.GridView.Bands)
            {
                // PageStyling writes the same margins onto the section for every band; only the
                // returned size differs per band.
                PageSize bandSize = this.PageStyling(band.Columns, rowSelectors);
                // Strict comparison keeps the first of equally wide bands. Example: if band one
                // returns the target paper at 600 wide and band two returns 900 by 1200, band
                // two's whole size, height included, is used.
                if (bandSize != null && (maxSectionWidth == null || maxSectionWidth.Width < bandSize.Width))
                {
                    maxSectionWidth = bandSize;
                }
            }
            if (maxSectionWidth != null)
            {
                this.section.PageSize = maxSectionWidth;
            }

            Infragistics.Documents.StyleSheet styleSheet = null;
            if (this.EnableStylesExport)
            {
                styleSheet = new Infragistics.Documents.StyleSheet();
                styleSheet.LinkedClasses.AddStyles(LoadLinkedStyles(grid.RunBot));
                styleSheet.PageClasses.AddStyles(LoadPageStyles());
            }

            // Same renderer call as the flat path, with the hierarchical grid as source.
            Infragistics.Documents.ReportRenderer renderer = new Infragistics.Documents.ReportRenderer(this, grid, this.section, styleSheet);
            renderer.Render();

            // Re-enables only the behaviors RebindToAllData switched off for this export.
            RestoreBinding(shouldEnableVirtualScrolling, shouldEnablePaging, virtualScrolling, paging);
            return section;
        }


        /// <summary>
        /// True when no visible, non-template column has a pixel width, which includes an empty
        /// collection and one where every column is hidden; in that case CalculateIdealPageSize
        /// returns the target paper unchanged.
        /// </summary>
        private bool HasAllRelativeWidthColumns(GridFieldCollection Columns)
        {
            foreach (GridField col in Columns)
            {
                if (!col.Hidden && !(col is TemplateDataField))
                {
                    if (col.Width.Type == UnitType.Pixel)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sums pixel widths, converts the sum to points and adds the left and right margins. If
        /// that fits the target paper width the paper is returned. Otherwise the width grows to fit
        /// and the height is scaled by the same ratio, keeping the paper's proportions. Example:
        /// target 600 by 800, content 860 points plus 40 of margins gives 900, ratio 1.5, page 900
        /// by 1200.
        /// </summary>
        private PageSize CalculateIdealPageSize(GridFieldCollection Columns, RowSelectors rowSelectors)
        {
            float calculatedWidth = this.CalculateBandExtent(Columns, rowSelectors);
            PageSize targetPaperSize = this.TargetPaperSizeResolved;

            if (this.HasAllRelativeWidthColumns(Columns))
            {
                return targetPaperSize;
            }

            // Column widths are in pixels while page sizes and margins are in points, so the sum
            // is converted before the margins are added.
            float pageWidth = Infragistics.Documents.Utils.Converter.PixelsToPoints(calculatedWidth);
            pageWidth += this.Margins.Left + this.Margins.Right;
            // A page exactly as wide as the paper counts as fitting.
            if (pageWidth <= targetPaperSize.Width)
            {
                return targetPaperSize;
            }

            // Always above 1 here, because the fitting case returned above.
            float ratio = pageWidth / targetPaperSize.Width;
            return new PageSize(pageWidth, targetPaperSize.Height * ratio);
        }

        /// <summary>
        /// Adds the pixel widths of visible, non-template columns; columns sized in other units add
        /// nothing. Each width is truncated to an int, so 120.6 counts as 120. A fixed 22 pixels is
        /// added when row selectors exist. Example: pixel columns of 150 and 200, a percent column
        /// and row selectors give 372.
        /// </summary>
        private float CalculateBandExtent(GridFieldCollection Columns, RowSelectors rowSelectors)
        {
            float calculatedWidth = 0;
            foreach (GridField col in Columns)
            {
                if (!col.Hidden && !(col is TemplateDataField))
                {
                    Unit width = col.Width;
                    if (width.Type == UnitType.Pixel)
                    {
                        calculatedWidth += (int)col.Width.Value;
                    }
                }
            }
            if (rowSelectors != null)
            {
                calculatedWidth += 22;
            }
            return calculatedWidth;
        }
        /// <summary>
        /// Gets or sets the width of page margins.
        /// </summary>
        [LocalizedDescription("LD_P_Margins")]
        [NotifyParentProperty(true)]
        [LocalizedCategory("LC_Appearance")]
        public PageMargins Margins
        {
            // Falls back to PageMargins.Narrow when nothing is assigned; like TargetPaperSize, it
            // lives in a plain field and not in view state.
            get
            {
                if (this.pageMargins != null)
                {
                    return this.pageMargins;
                }
                return PageMargins.Narrow;
            }
            set { this.pageMargins = value; }
        }
        #endregion Private

        #endregion // Methods

        #region Events

        #region Export Event

        /// <summary>
        /// Backing delegate for Exporting; the accessors below change it without taking a lock.
        /// </summary>
        private EventHandler<DocumentExportingEventArgs> _event_WebDocumentExporter_Exporting;
        /// <summary>
        /// Exporting event is fired before the WebDataGrid is exported.
        /// </summary>
        [LocalizedDescription("LD_E_Exporting")]
        [LocalizedCategory("LC_Behavior")]
        public event EventHandler<DocumentExportingEventArgs> Exporting
        {
            // Combine builds a new delegate, and CompareExchange installs it only if the field
            // still holds the value that was read. If another thread changed the field meanwhile,
            // the loop retries with the newer value, so no concurrent subscription is lost.
            add { EventHandler<DocumentExportingEventArgs> eventHandler = this._event_WebDocumentExporter_Exporting; EventHandler<DocumentExportingEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentExportingEventArgs> eventHandlerTemp = (EventHandler<DocumentExportingEventArgs>)Delegate.Combine(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_Exporting, eventHandlerTemp, prev); } while (eventHandler != prev); }
            // Same retry loop with Delegate.Remove; removing a handler that is not subscribed
            // leaves the delegate list as it was.
            remove { EventHandler<DocumentExportingEventArgs> eventHandler = this._event_WebDocumentExporter_Exporting; EventHandler<DocumentExportingEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentExportingEventArgs> eventHandlerTemp = (EventHandler<DocumentExportingEventArgs>)Delegate.Remove(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_Exporting, eventHandlerTemp, prev); } while (eventHandler != prev); }
        }

        /// <summary>
        /// Backing delegate for Exported, using the same lock-free accessors as Exporting.
        /// </summary>
        private EventHandler<DocumentExportedEventArgs> _event_WebDocumentExporter_Exported;
        /// <summary>
        /// Exported event is fired after the WebDataGrid is exported.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_E_Exported")]
        public event EventHandler<DocumentExportedEventArgs> Exported
        {
            add { EventHandler<DocumentExportedEventArgs> eventHandler = this._event_WebDocumentExporter_Exported; EventHandler<DocumentExportedEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentExportedEventArgs> eventHandlerTemp = (EventHandler<DocumentExportedEventArgs>)Delegate.Combine(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_Exported, eventHandlerTemp, prev); } while (eventHandler != prev); }
            remove { EventHandler<DocumentExportedEventArgs> eventHandler = this._event_WebDocumentExporter_Exported; EventHandler<DocumentExportedEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentExportedEventArgs> eventHandlerTemp = (EventHandler<DocumentExportedEventArgs>)Delegate.Remove(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_Exported, eventHandlerTemp, prev); } while (eventHandler != prev); }
        }

        /// <summary>
        /// Backing delegate for CellExported, using the same lock-free accessors as Exporting.
        /// </summary>
        private EventHandler<DocumentCellExportedEventArgs> _event_WebDocumentExporter_CellExported;
        /// <summary>
        /// The CellExported event is fired after a DataGridCell is exported to the PDF document.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_E_CellExported")]
        public event EventHandler<DocumentCellExportedEventArgs> CellExported
        {
            add { EventHandler<DocumentCellExportedEventArgs> eventHandler = this._event_WebDocumentExporter_CellExported; EventHandler<DocumentCellExportedEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentCellExportedEventArgs> eventHandlerTemp = (EventHandler<DocumentCellExportedEventArgs>)Delegate.Combine(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_CellExported, eventHandlerTemp, prev); } while (eventHandler != prev); }
            remove { EventHandler<DocumentCellExportedEventArgs> eventHandler = this._event_WebDocumentExporter_CellExported; EventHandler<DocumentCellExportedEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentCellExportedEventArgs> eventHandlerTemp = (EventHandler<DocumentCellExportedEventArgs>)Delegate.Remove(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_CellExported, eventHandlerTemp, prev); } while (eventHandler != prev); }
        }

        /// <summary>
        /// Backing delegate for CellExporting, using the same lock-free accessors as Exporting.
        /// </summary>
        private EventHandler<DocumentCellExportingEventArgs> _event_WebDocumentExporter_CellExporting;
        /// <summary>
        /// The CellExporting event is fired before a DataGridCell is exported to the WebDocument document.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_E_CellExporting")]
        public event EventHandler<DocumentCellExportingEventArgs> CellExporting
        {
            add { EventHandler<DocumentCellExportingEventArgs> eventHandler = this._event_WebDocumentExporter_CellExporting; EventHandler<DocumentCellExportingEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentCellExportingEventArgs> eventHandlerTemp = (EventHandler<DocumentCellExportingEventArgs>)Delegate.Combine(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_CellExporting, eventHandlerTemp, prev); } while (eventHandler != prev); }
            remove { EventHandler<DocumentCellExportingEventArgs> eventHandler = this._event_WebDocumentExporter_CellExporting; EventHandler<DocumentCellExportingEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentCellExportingEventArgs> eventHandlerTemp = (EventHandler<DocumentCellExportingEventArgs>)Delegate.Remove(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_CellExporting, eventHandlerTemp, prev); } while (eventHandler != prev); }
        }

        /// <summary>
        /// Backing delegate for RowExporting, using the same lock-free accessors as Exporting.
        /// </summary>
        private EventHandler<DocumentRowExportingEventArgs> _event_WebDocumentExporter_RowExporting;
        /// <summary>
        /// The RowExporting event is fired before a DataGridRow is exported to the WebDocument document.
        /// </summary>
        [LocalizedDescription("LD_E_RowExporting")]
        [LocalizedCategory("LC_Behavior")]
        public event EventHandler<DocumentRowExportingEventArgs> RowExporting
        {
            add { EventHandler<DocumentRowExportingEventArgs> eventHandler = this._event_WebDocumentExporter_RowExporting; EventHandler<DocumentRowExportingEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentRowExportingEventArgs> eventHandlerTemp = (EventHandler<DocumentRowExportingEventArgs>)Delegate.Combine(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_RowExporting, eventHandlerTemp, prev); } while (eventHandler != prev); }
            remove { EventHandler<DocumentRowExportingEventArgs> eventHandler = this._event_WebDocumentExporter_RowExporting; EventHandler<DocumentRowExportingEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentRowExportingEventArgs> eventHandlerTemp = (EventHandler<DocumentRowExportingEventArgs>)Delegate.Remove(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_RowExporting, eventHandlerTemp, prev); } while (eventHandler != prev); }
        }

        /// <summary>
        /// Backing delegate for RowExported, using the same lock-free accessors as Exporting.
        /// </summary>
        private EventHandler<DocumentRowExportedEventArgs> _event_WebDocumentExporter_RowExported;
        /// <summary>
        /// The RowExported event is fired after a DataGridRow is exported to the WebDocument document.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_DocumentExporter_E_RowExported")]
        public event EventHandler<DocumentRowExportedEventArgs> RowExported
        {
            add { EventHandler<DocumentRowExportedEventArgs> eventHandler = this._event_WebDocumentExporter_RowExported; EventHandler<DocumentRowExportedEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentRowExportedEventArgs> eventHandlerTemp = (EventHandler<DocumentRowExportedEventArgs>)Delegate.Combine(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_RowExported, eventHandlerTemp, prev); } while (eventHandler != prev); }
            remove { EventHandler<DocumentRowExportedEventArgs> eventHandler = this._event_WebDocumentExporter_RowExported; EventHandler<DocumentRowExportedEventArgs> prev; do { prev = eventHandler; EventHandler<DocumentRowExportedEventArgs> eventHandlerTemp = (EventHandler<DocumentRowExportedEventArgs>)Delegate.Remove(prev, value); eventHandler = System.Threading.Interlocked.CompareExchange(ref this._event_WebDocumentExporter_RowExported, eventHandlerTemp, prev); } while (eventHandler != prev); }
        }

        #endregion //Export Event

        /// <summary>
        /// Raised before the WebDataGrid is exported.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual Boolean OnExporting(DocumentExportingEventArgs e)
        {
            // Handlers run in subscription order on one shared args object, so a later handler
            // sees, and can undo, a Cancel set by an earlier one. Returns true when the export
            // should go on; the Export overloads read e.Cancel directly instead of this result.
            if (this._event_WebDocumentExporter_Exporting != null)
            {
                this._event_WebDocumentExporter_Exporting(this, e);
            }
            return !e.Cancel;
        }

        /// <summary>
        /// Raised after the WebDataGrid is exported.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual void OnExported(DocumentExportedEventArgs e)
        {
            // Notification only: there is no Cancel to read and nothing is returned.
            if (this._event_WebDocumentExporter_Exported != null)
            {
                this._event_WebDocumentExporter_Exported(this, e);
            }
        }

        /// <summary>
        /// Raised before the GridCell is exported.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual Boolean OnCellExporting(DocumentCellExportingEventArgs e)
        {
            // Same pattern as OnExporting: returns false when a handler left Cancel set on the
            // shared args.
            if (this._event_WebDocumentExporter_CellExporting != null)
            {
                this._event_WebDocumentExporter_CellExporting(this, e);
            }
            return !e.Cancel;
        }

        /// <summary>
        /// Raised after the GridCell is exported.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual void OnCellExported(DocumentCellExportedEventArgs e)
        {
            // Passes the args, whose ReportCell may already be filled in, to every subscriber; no
            // result is read back.
            if (this._event_WebDocumentExporter_CellExported != null)
            {
                this._event_WebDocumentExporter_CellExported(this, e);
            }
        }

        /// <summary>
        /// Raised after the GridRow is exported.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual void OnRowExported(DocumentRowExportedEventArgs e)
        {
            // Notification only; nothing is read back from the args.
            if (this._event_WebDocumentExporter_RowExported != null)
            {
                this._event_WebDocumentExporter_RowExported(this, e);
            }
        }

        /// <summary>
        /// Raised before the GridRow is exported.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public virtual Boolean OnRowExporting(DocumentRowExportingEventArgs e)
        {
            // Returns false when a handler left Cancel set, the same way as OnCellExporting.
            if (this._event_WebDocumentExporter_RowExporting != null)
            {
                this._event_WebDocumentExporter_RowExporting(this, e);
            }
            return !e.Cancel;
        }

        #endregion //Events
    }
}
