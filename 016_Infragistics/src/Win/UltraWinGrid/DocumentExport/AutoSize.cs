namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    /// <summary>
    /// Specifies the auto size mode for the exported document.
    /// </summary>
    public enum AutoSize
    {
        /// <summary>
        /// No resize is performed. 
        /// </summary>
        None = 0,

        /// <summary>
        /// The exporter tries to size the columns' width to fit the column's content.
        /// </summary>
        SizeColumnsToContent = 1,

        /// <summary>
        /// The exporter tries to size the rows' height to fit the row's content.
        /// </summary>
        SizeRowsToContent = 2,

        /// <summary>
        /// The columns and rows are sized to fit their content.
        /// </summary>
		SizeColumnsAndRowsToContent = 3
    }
}
