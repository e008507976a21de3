namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    /// <summary>
    /// Defines the output format of an export operation.
    /// </summary>
	public enum GridExportFileFormat
    {
		#region PDF
		/// <summary>
		/// Specifies that a PDF document should be exported.
		/// </summary>
		PDF,
		#endregion //PDF

		#region XPS
		/// <summary>
		/// Specifies that an XPS document should be exported.
		/// </summary>
		XPS
		#endregion //XPS
	}
}
