using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The print document as a schedule control that prints sees it.
	/// </summary>
	internal interface IUltraSchedulePrintDocument
	{
		Graphics GetMeasurementGraphics();

		ColorRenderMode PrintColorStyle { get; set; }

		bool IsDayOfWeekVisible(DayOfWeek dayOfWeek, UltraScheduleControlBase control);
	}
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The range a timeline print covers, and the primary interval it is printed in.
	/// </summary>
	internal static class PrintMetrics
	{
		/// <summary>
		/// The print's dates, from the start of the first to the end of the last.
		/// </summary>
		internal static DateTimeRange GetPrintRange(UltraSchedulePrintDocument document, SchedulePrintRange printRange, UltraCalendarInfo calendarInfo)
		{
			System.DateTime start, end;
			Infragistics.Win.UltraWinSchedule.Printing.PrintManager.GetPrintRange(document, out start, out end);
			return new DateTimeRange(start, end.AddDays(1));
		}

		/// <summary>
		/// The primary interval to print the range in; null keeps the view's own.
		/// </summary>
		internal static DateTimeInterval GetAdjustedPrimaryInterval(UltraTimelineView control, DateTimeRange range)
		{
			return null;
		}
	}
}
