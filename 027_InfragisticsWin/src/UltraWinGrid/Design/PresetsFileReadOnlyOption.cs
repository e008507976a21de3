namespace Infragistics.Win.UltraWinGrid.Design
{
	/// <summary>
	/// Specifies the ReadOnly attribute of the layout file being saved. 
	/// </summary>
	public enum PresetsFileReadOnlyOption
	{
		/// <summary>
		/// Read-only attribute will be set for all files. This is the default.
		/// </summary>
		MakeReadOnly,
		/// <summary>
		/// If file being saved already exists with a Read-only attribute, the setting will be preserved; 
		/// otherwise, the Read-only attribute will not be applied.
		/// </summary>
		MatchReadOnlyAttributeOfExistingFileElseNotReadOnly,
		/// <summary>
		/// If file being saved already exists, its Read-only setting will be preserved; 
		/// otherwise, the Read-only attribute will be applied.
		/// </summary>
		MatchReadOnlyAttributeOfExistingFileElseReadOnly,
		/// <summary>
		/// Read-only attribute will not be applied for any file being saved.
		/// </summary>
		DontMakeReadOnly
	}
}
