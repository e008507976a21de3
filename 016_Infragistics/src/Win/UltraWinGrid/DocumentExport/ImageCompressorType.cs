namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    /// <summary>
    /// Used to specify the type of compression used on an document image.
    /// </summary>
	public enum ImageCompressorType
    {
        /// <summary>
        /// Specifies Flate Compression.
        /// </summary>
        Flate,

        /// <summary>
        /// Specifies JPEG compression.
        /// </summary>
        JPEG
    }
}
