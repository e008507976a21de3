namespace Infragistics.Win.UltraWinGrid.Design
{
	/// <summary>
	/// Specifies which platform to apply the Presets to.
	/// </summary>
	public enum PresetsPlatform
	{
		/// <summary>
		/// The UltraGrid is applying a Win Preset.
		/// </summary>
		Win,
		/// <summary>
		/// The UltraGrid is applying a Web Preset.
		/// </summary>
		Web
	}
}
