namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// Accessibility roles of the timeline's column headers beyond their styling roles: the primary interval's
	/// header, which shows the start and end times. Its value lies above every styling role's.
	/// </summary>
	internal enum HeaderAccessibilityRole
	{
		PrimaryInterval_StartEndTimes = 1000,
	}
}
