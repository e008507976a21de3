using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Specifies the view used for a calendar section.
	/// </summary>
	internal enum CalendarSectionStyle
	{
		/// <summary>
		/// Zero-based; positions follow declaration order.
		/// </summary>
		DayView = 0,
		WeekView,
		MonthViewSingle,
		MonthViewMulti,
		TimelineView,
	}

	/// <summary>
	/// Specifies the kind of date header section.
	/// </summary>
	internal enum DateHeaderSection
	{
		Daily = 0,
		Weekly,
		Monthly,
		Yearly,
		CalendarDetails,
		Timeline,
	}

	/// <summary>
	/// Fields of a printed memo.
	/// </summary>
	internal enum MemoField
	{
		/// <summary>
		/// First and Title share 0, and Last and Description share 7, so a loop from First to Last
		/// visits all eight fields; a new field after Description must also move Last.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		First = 0,
		Title = 0,
		Subject = 1,
		Location = 2,
		Start = 3,
		End = 4,
		Recurrence = 5,
		RecurrencePattern = 6,
		Description = 7,
		[EditorBrowsable( EditorBrowsableState.Never )]
		Last = 7,
	}
}
