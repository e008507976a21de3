/*
 * Extends the cell notification data with what a handler may change before a cell is written: a
 * Cancel flag and the value to export. It also records whether ExportValue was reassigned, so the
 * code raising the event can tell a handler's substitute from the original value.
 */
namespace Infragistics.Web.UI.GridControls
{
    using System;

    /// <summary>
    /// EventArgs class for the CellExporting event.
    /// </summary>
    public class DocumentCellExportingEventArgs : DocumentCellExportedEventArgs
    {
        #region Member Variables

        private Boolean cancel;
        private Object exportValue;
        /// <summary>
        /// Becomes true on the first real change and is never reset, even if the original value is
        /// assigned back.
        /// </summary>
        private Boolean exportValueChanged;

        #endregion //Member Variables


        #region Constructor

        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public DocumentCellExportingEventArgs(GridRecordItem gridCell, Object exportValue, Boolean isHeader, Boolean isFooter, Boolean isSummary)
            : base(gridCell, isHeader, isFooter, isSummary)
        {
            this.exportValue = exportValue;
        }

        #endregion //Constructor


        #region Properties

        /// <summary>
        /// Gets or sets whether the cell export will be cancelled.
        /// </summary>
        public Boolean Cancel
        {
            get { return this.cancel; }
            set
            {
                this.cancel = value;
            }
        }

        /// <summary>
        /// Gets or sets the value that will be exported to the PDF document.
        /// </summary>
        public Object ExportValue
        {
            get { return this.exportValue; }
            set
            {
                // Compares object references. Assigning the same reference is ignored, but a
                // freshly boxed equal value, such as a new boxed 5 replacing a boxed 5, counts as
                // a change.
                if (this.exportValue != value)
                {
                    this.exportValue = value;
                    this.exportValueChanged = true;
                }
            }
        }

        /// <summary>
        /// Gets whether the value of ExportValue has changed.
        /// </summary>
        protected internal Boolean HasExportValueChanged
        {
            get
            {
                return this.exportValueChanged;
            }
        }

        #endregion //Properties

    }
}
