namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    /// <summary>
    /// Identifies a property in a settings object.
    /// </summary>
	public enum PropertyIds
    {
        /// <summary>
        /// Identifies the <see cref="AutoSize"/> property.
        /// </summary>
        AutoSize = 1,

        /// <summary>
        /// Identifies the <see cref="FileBuffer"/> property.
        /// </summary>
        FileBuffer,

        /// <summary>
        /// Identifies the image compression property.
        /// </summary>
		ImageCompressorType,

        /// <summary>
        /// Identifies the <see cref="ImageTransparentMapColor"/>  property.
        /// </summary>
		ImageTransparentMapColor,

        /// <summary>
        /// Identifies the <see cref="Margins"/> property.
        /// </summary>
        Margins,

        /// <summary>
        /// Identifies the <see cref="TargetPaperOrientation"/> property.
        /// </summary>
		TargetPaperOrientation,

        /// <summary>
        /// Identifies the <see cref="TargetPaperSize"/> property.
        /// </summary>
        TargetPaperSize,

        /// <summary>
        /// Identifies the <see cref="UseFileBuffer"/> property.
        /// </summary>
		UseFileBuffer 
    }
}
