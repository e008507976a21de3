using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region DateRangeSelection

	/// <summary>
	/// The selection rules shared by the <see cref="Week"/> and <see cref="Month"/> objects, which
	/// select all of their days at once, in either the SelectedDateRanges or the
	/// AlternateSelectedDateRanges of the calendar.
	/// </summary>
	internal static class DateRangeSelection
	{
		/// <summary>
		/// The days of the range that lie between MinDate and MaxDate, or false when none do.
		/// </summary>
		private static bool ClipToCalendarRange( UltraCalendarInfo calendarInfo, ref DateTime first, ref DateTime last )
		{
			first = first.Date;
			last = last.Date;

			if ( first < calendarInfo.MinDate.Date )
				first = calendarInfo.MinDate.Date;

			if ( last > calendarInfo.MaxDate.Date )
				last = calendarInfo.MaxDate.Date;

			return first <= last;
		}

		/// <summary>
		/// A range can be selected when the object is enabled, part of it lies between MinDate and
		/// MaxDate, at least one of its days is enabled, and its days do not exceed the maximum
		/// number of selected days.
		/// </summary>
		internal static bool IsSelectable( UltraCalendarInfo calendarInfo, bool enabled, DateTime first, DateTime last, bool alternate )
		{
			if ( null == calendarInfo || ! enabled )
				return false;

			if ( ! ClipToCalendarRange( calendarInfo, ref first, ref last ) )
				return false;

			int maxDays = alternate ? calendarInfo.MaxAlternateSelectedDays : calendarInfo.MaxSelectedDays;
			if ( maxDays > 0 && ( last - first ).Days + 1 > maxDays )
				return false;

			for ( DateTime date = first; date <= last; date = date.AddDays( 1 ) )
			{
				if ( calendarInfo.IsDateEnabled( date ) )
					return true;
			}

			return false;
		}

		/// <summary>
		/// A range is selected when each of its enabled days between MinDate and MaxDate is
		/// selected, and there is at least one such day.
		/// </summary>
		internal static bool IsSelected( UltraCalendarInfo calendarInfo, DateTime first, DateTime last, bool alternate )
		{
			if ( null == calendarInfo )
				return false;

			if ( ! ClipToCalendarRange( calendarInfo, ref first, ref last ) )
				return false;

			SelectedDateRanges ranges = alternate ? calendarInfo.AlternateSelectedDateRanges : calendarInfo.SelectedDateRanges;
			bool anyDay = false;

			for ( DateTime date = first; date <= last; date = date.AddDays( 1 ) )
			{
				if ( ! calendarInfo.IsDateEnabled( date ) )
					continue;

				if ( ! ranges.Exists( date ) )
					return false;

				anyDay = true;
			}

			return anyDay;
		}

		/// <summary>
		/// Selects the days from first to last in the ranges, or removes the selected ones of them.
		/// </summary>
		internal static void SetSelected( SelectedDateRanges ranges, DateTime first, DateTime last, bool select )
		{
			if ( select )
			{
				ranges.Add( first.Date, last.Date );
				return;
			}

			for ( DateTime date = first; date <= last; date = date.AddDays( 1 ) )
			{
				if ( ranges.Exists( date ) )
					ranges.Remove( date );
			}
		}
	}

	#endregion // DateRangeSelection

	#region WeekSelectableItemProxy

	/// <summary>
	/// Proxy for <see cref="Week"/> that implements <see cref="ISelectableItem"/> using the AlternateSelectedDateRanges.
	/// </summary>
	/// <seealso cref="Week.AlternateSelectableItem"/>
	/// <seealso cref="DaySelectableItemProxy"/>
	public class WeekSelectableItemProxy : ISelectableItem
	{
		private Week week = null;

		internal WeekSelectableItemProxy( Week week )
		{
			this.week = week;
		}

		/// <summary>
		/// Week to get the selectable item for.
		/// </summary>
		public Week Week
		{
			get { return this.week; }
		}

		bool ISelectableItem.IsSelectable
		{
			get
			{
				return DateRangeSelection.IsSelectable( this.week.CalendarInfo, this.week.Enabled,
					this.week.FirstDate, this.week.LastDate, true );
			}
		}

		bool ISelectableItem.IsTabStop
		{
			get { return Week.supportsTabStop; }
		}

		bool ISelectableItem.IsDraggable
		{
			get { return Week.supportsDragging; }
		}

		bool ISelectableItem.IsSelected
		{
			get { return this.week.SelectedInAlternateDateRanges; }
		}
	}

	#endregion // WeekSelectableItemProxy

	#region MonthSelectableItemProxy

	/// <summary>
	/// Proxy for <see cref="Month"/> that implements <see cref="ISelectableItem"/> using the AlternateSelectedDateRanges.
	/// </summary>
	/// <seealso cref="Month.AlternateSelectableItem"/>
	/// <seealso cref="DaySelectableItemProxy"/>
	public class MonthSelectableItemProxy : ISelectableItem
	{
		private Month month = null;

		internal MonthSelectableItemProxy( Month month )
		{
			this.month = month;
		}

		/// <summary>
		/// Month to get the selectable item for.
		/// </summary>
		public Month Month
		{
			get { return this.month; }
		}

		bool ISelectableItem.IsSelectable
		{
			get
			{
				return DateRangeSelection.IsSelectable( this.month.CalendarInfo, this.month.Enabled,
					this.month.FirstDate, this.month.LastDate, true );
			}
		}

		bool ISelectableItem.IsTabStop
		{
			get { return Month.supportsTabStop; }
		}

		bool ISelectableItem.IsDraggable
		{
			get { return Month.supportsDragging; }
		}

		bool ISelectableItem.IsSelected
		{
			get { return this.month.SelectedInAlternateDateRanges; }
		}
	}

	#endregion // MonthSelectableItemProxy
}
