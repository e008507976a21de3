namespace Infragistics.Win.UltraWinGanttView
{
	/// <summary>
	/// The feature names that the Gantt settings classes tag themselves with: the UltraGanttView
	/// feature and its task settings sub-feature (the same values as Infragistics.FeatureInfo's
	/// FeatureName_UltraGanttView and SubFeatureName_UltraGanttView_TaskSettings).
	/// </summary>
	internal static class FeatureInfo
	{
		internal const string FeatureName = "UltraGanttView";
		internal const string SubFeatureName_TaskSettings = "TaskSettings";
	}
}
