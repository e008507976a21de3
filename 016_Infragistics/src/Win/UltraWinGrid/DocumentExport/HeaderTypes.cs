namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    /// <summary>
    /// Indicates what type of header is currently being exported.
    /// </summary>
    public enum HeaderTypes
    {
        /// <summary>
        /// A band header is being exported.
        /// </summary>
        BandHeader,

        /// <summary>
        /// A group header is being exported.
        /// </summary>
		GroupHeader,

        /// <summary>
        /// A column header is being exported.
        /// </summary>
		ColumnHeader 
    }
}
