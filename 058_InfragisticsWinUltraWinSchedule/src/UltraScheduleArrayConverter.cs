using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Shows a fixed-size array of sub-objects (days, weeks, months) as an expandable property.
	/// </summary>
	public class UltraScheduleArrayConverter : ExpandableObjectConverter
	{
	}
}
