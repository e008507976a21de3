using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Specifies the layout of a printed schedule.
	/// </summary>
	public enum SchedulePrintStyle
	{
		Daily = 0,
		Weekly,
		Monthly,
		Yearly,
		TriFold,
		CalendarDetails,
		Memo,
		Timeline,
	}

	/// <summary>
	/// Specifies which dates are printed: the selected dates of the calendar info, or the document's
	/// StartDate to EndDate.
	/// </summary>
	public enum SchedulePrintRange
	{
		Selection = 0,
		Custom,
	}

	/// <summary>
	/// Specifies the schedule control a place holder of a printed page stands for.
	/// </summary>
	internal enum SchedulePlaceHolderType
	{
		DayView = 0,
		WeekView,
		MonthViewSingle,
		MonthViewMulti,
		MonthViewMultiDateHeader,
		TimelineView,
	}

	/// <summary>
	/// Specifies the layout of a monthly print.
	/// </summary>
	public enum MonthlyLayoutStyle
	{
		FiveWeeksPerPage = 0,
	}

	/// <summary>
	/// Specifies the caption of a date header.
	/// </summary>
	public enum DateHeaderCaptionStyle
	{
		Default = 0,
		DateRange,
		Primary,
	}

	/// <summary>
	/// Specifies where the calendar details of a print break to a new page.
	/// </summary>
	public enum CalendarDetailsBreakMode
	{
		None = 0,
	}

	/// <summary>
	/// Specifies where printed memos break to a new page: where the space ends, or after each memo.
	/// </summary>
	public enum MemoBreakMode
	{
		NoExtraBreaks = 0,
		All,
	}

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
