namespace Infragistics.Win.UltraWinGrid.Design
{
	/// <summary>
	/// Specifies how to handle activity if the file to which the ultragrid preset is being saved already exists. 
	/// </summary>
	public enum PresetsFileExistsOption
	{
		/// <summary>
		/// Existing file is silently overwritten. This is the default.
		/// </summary>
		Overwrite,
		/// <summary>
		/// User is prompted with a warning and asked whether to overwrite. If user chooses no file in question is skipped.
		/// </summary>
		Prompt,
		/// <summary>
		/// File is skipped silently.
		/// </summary>
		Skip
	}
}
