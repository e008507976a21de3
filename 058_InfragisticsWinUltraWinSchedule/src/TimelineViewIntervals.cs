using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.UltraWinSchedule.TimelineView.Design;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule
{
	#region DateInterval

	/// <summary>
	/// Represents an interval of dates.
	/// </summary>
	[Serializable]
	[InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	[TypeConverter(typeof(DateTimeIntervalTypeConverter))]
	public class DateInterval : DateTimeInterval, ISerializable, ICloneable
	{
		#region Private Members

		private static readonly DateTime			defaultSynchronizingDate		= UltraCalendarInfo.minDateDefault;
		private const DateIntervalUnits				defaultIntervalUnits			= DateIntervalUnits.Days;

		private DateIntervalUnits					intervalUnits					= DateIntervalUnits.Days;
		private DateTime?							synchronizingDate				= null;

		#endregion //Private Members

		#region Constructor

		/// <summary>
		/// Creates a new instance of purely days interval with a span of 1 day.
		/// </summary>
		public DateInterval()
		{
		}

		/// <summary>
		/// Creates a new instance initialized with the interval and date units specified.
		/// </summary>
		/// <param name="interval">The number of date units in the interval.</param>
		/// <param name="intervalUnits">The units that the time string is composed of.</param>
		public DateInterval(int interval, DateIntervalUnits intervalUnits)
			: base(interval)
		{
			this.intervalUnits = intervalUnits;
		}

		#endregion //Constructor

		#region Methods

		#region GetDefaultHeaderTextFormat
		protected override string GetDefaultHeaderTextFormat()
		{
			DateIntervalUnits units = this.IntervalUnits;
			string dateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			int interval = this.Interval;

			switch (units)
			{
				case DateIntervalUnits.Days:
					// A single day uses the short date pattern and several days use month-day. A
					// single month shows the month name and several months show year-month. Weeks
					// fall back to the short date pattern.
					return ((int)interval == 1)
						? dateFormat
						: CultureInfo.CurrentCulture.DateTimeFormat.MonthDayPattern;
				case DateIntervalUnits.Months:
					return ((int)interval == 1)
						? "MMMM"
						: CultureInfo.CurrentCulture.DateTimeFormat.YearMonthPattern;
				case DateIntervalUnits.Years:
					return "yyyy";
				default:
					return dateFormat;
			}
		}
		#endregion //GetDefaultHeaderTextFormat
		#region GetNextDate
		/// <summary>
		/// Gets the date resulting from adding this <see cref="DateTimeInterval"/> to the specified date.
		/// </summary>
		/// <param name="date">The start date.</param>
		/// <param name="forward">True to add, false to subtract.</param>
		/// <returns>The start date plus the total span of this <see cref="DateInterval"/></returns>
		public override DateTime GetNextDate(DateTime date, bool forward)
		{
			// The date is floored first, so stepping always starts from a cycle boundary.
			int plusMinus = forward ? 1 : -1;

			// Make sure we floor the incoming date to make it is aligned on any 
			// crosses of the interval duration
			//
			date = this.Floor(date);

			DateTime ret = date;
			int day;
			DateTime dt;
			int month;
			int year;

			// Note that because some intervals, such as "2 Months", can have an
			// arbitrary duration, such as Feb to Apr,  we cannot(not without great
			// difficulty and inaccuracy) convert these into a number of days interval 
			// and therefore we have to handle them separately

			switch (this.intervalUnits)
			{
				// AddMonths clamps to the target month's length, which would make a late
				// synchronizing day drift. The day is re-applied and clamped each step. Example:
				// synchronizing day 31. Jan 31 plus 1 month is Feb 29 (2020), and the next step is
				// Mar 29, corrected back to Mar 31.
				case DateIntervalUnits.Months:
					ret = date.AddMonths(this.Interval * plusMinus);

					if ( this.synchronizingDate != null)
					{
						dt = (DateTime)this.synchronizingDate;
						day = dt.Day;

						if ( day != ret.Day )
						{
							day = Math.Min( day, UltraTimelineView.GetDaysInMonth(ret) );

							ret = new DateTime(ret.Year, ret.Month, day);
						}
					}
					break;

				case DateIntervalUnits.Years:
					// The synchronizing month and day are restored after adding years. Example:
					// synchronizing date Feb 29, 2020-02-29 + 1 year gives 2021-02-28, clamped to
					// 28.
					ret = date.AddYears(this.Interval * plusMinus);

					if ( this.synchronizingDate != null)
					{
						dt = (DateTime)this.synchronizingDate;
						day = dt.Day;
						month = dt.Month;

						if ( day != ret.Day || month != ret.Month)
						{
							day = Math.Min( day, UltraTimelineView.GetDaysInMonth(ret.Year, month));

							ret = new DateTime(ret.Year, month, day);
						}
					}
					break;


					// for days, weeks we can simply convert to days as a number and then add 
					// that number to the date
					//
				default:
					// Days and weeks have fixed lengths, so a week is 7 days times the interval.
					int dayInterval = this.intervalUnits == DateIntervalUnits.Days ? this.Interval : this.Interval * 7;
					ret = date.AddDays(dayInterval * plusMinus);
					break;
			}

			return ret;
		}
		#endregion //GetNextDate
		#region Floor

		/// <summary>
		/// Gets a date that equals or preceeds the specified <paramref name="dateTime"/> and is aligned
		/// on a crossing of this interval's duration relative to midnight of its span.
		/// </summary>
		/// <param name="dateTime">The <see cref="DateTime"/>.</param>
		/// <param name="duration">The duration of the cycle of the interval</param>
		/// <returns>A date aligned on the duration of this interval. </returns>
		protected override DateTime Floor(DateTime dateTime, out TimeSpan duration)
		{
			return this.GetBeginningOfCycle( this.CalendarInfo, dateTime, out duration);
		}

		/// <summary>
		/// Floors as a specific time while using a specific calendar.
		/// </summary>
		/// <param name="calendarInfo">The calendar</param>
		/// <param name="dateTime">The date time to floor</param>
		/// <param name="duration">The duration of the interval cycle.</param>
		/// <returns>The floored date</returns>
		private DateTime GetBeginningOfCycle(UltraCalendarInfo calendarInfo, DateTime dateTime, out TimeSpan duration)
		{
			duration = TimeSpan.Zero;

			int interval = (int)this.Interval;

			DateTime minDate = UltraScheduleControlBase.GetMinDate( calendarInfo );
			bool hasSynchronizingDate = this.HasSynchronizingDate;

			DateTime resolvedSynchronizingDate = this.GetResolvedSynchronizingDate(calendarInfo);

			// Initialize the return value
			//
			DateTime ret = dateTime;

			switch (this.intervalUnits)
			{
				case DateIntervalUnits.Days:
				case DateIntervalUnits.Weeks:
				{
					// With one day per cycle and no synchronizing date, every midnight starts a
					// cycle, so the date part is the floor. Example: Jan 1 14:30 floors to Jan 1
					// 00:00.
					if (this.intervalUnits == DateIntervalUnits.Days &&
						!hasSynchronizingDate && 
						interval == 1)
					{
						// Don't bother going through the math, simply bump the date to the beginning of day
						ret = dateTime.Date;

						// The duration is a day less one second, so Jan 1's cycle ends at 23:59:59
						// and Jan 2 00:00 maps only to the next cycle. The multi-day branch ends
						// its cycles the same way. Example: a 2-week cycle anchored Jan 1 and
						// dateTime Jan 20 give 19 / 14 = 1, so the cycle starts Jan 15 and lasts
						// 14 days less a second.
						duration = TimeSpan.FromDays(1);

						// Speical Scenario: subtract one second from the duration so that days never overlap.
						duration = duration.Subtract(TimeSpan.FromSeconds(1));
					}
					else
					{
						// WEEKS: Unlike all other cycles, weeks are aligned on the FirstDayOfWeek. This may not fall on the 
						//		  beginning of the month.
						int dayMultiplier = (this.intervalUnits == DateIntervalUnits.Weeks) ? 7 : 1;
						
						// factor the interval count into the multiplier
						dayMultiplier *= interval;

#pragma warning disable 436
						// Days and weeks are counted from the resolved synchronizing date, which
						// is the minimum date unless a later synchronizing date is set. If
						// dateTime is before it, the anchor is first moved back by whole cycles so
						// the difference is never negative. Integer division below truncates
						// toward zero, so a negative difference would land on the cycle after
						// dateTime. Example: anchor Jan 10, 3-day cycle, dateTime Jan 5. That gap
						// is 5 days, rounded up to 2 cycles, so 6 days back to Jan 4. Then 1 day /
						// 3 = 0, which gives Jan 4, the cycle holding Jan 5.
						if (dateTime < resolvedSynchronizingDate)
						{
							// Previous to synchronizing date, need to figure out quickly how far to move it back. (before using day multiplier factor)
							TimeSpan derivativeDiff = resolvedSynchronizingDate.Subtract(dateTime);

							// number of days to move back
							int dayDiff = Math.Max((int)Math.Ceiling(derivativeDiff.TotalDays), 1);

							// number of feasible multiples for number of days to move back
							int moveMultiple = (int)Math.Ceiling((double)dayDiff / (double)dayMultiplier);

							// the total number of interval days to substract
							moveMultiple *= dayMultiplier;

							// adjust the synchronizing date to floor from.
							resolvedSynchronizingDate = resolvedSynchronizingDate.AddDays(moveMultiple * -1);
						}
#pragma warning restore 436

						// calculate the diff between dateime and synchronized date.
						TimeSpan diff = dateTime.Subtract(resolvedSynchronizingDate);

						// if syncdate is past dateTime, add negative amount to start day.
						int days = (int)diff.TotalDays;

						// calc the number of feasible multiples that we can displace.
						int dayMoveMultiple = (dayMultiplier > 0) ? days / dayMultiplier : 0;

						// factor the multiple-moves back into the day multiplier.
						int totalMoveDays = dayMultiplier * dayMoveMultiple;

						// calc the result.
						ret = resolvedSynchronizingDate.Add(TimeSpan.FromDays(totalMoveDays));

						// Report a correct duration
						duration = TimeSpan.FromDays((double)dayMultiplier);

						// Special Scenario: substract 1 second from the duration so that our durations
						// dont overlap. If we dont do this then dateTimes that equal the day after
						// adding the interval will map to this duration's GetEndDate() and also
						// map to the next days GetBeginningOfCycle(). 
						//  
						//	LastDay.Date < 2008-01-10 23:59:59.9 < 2008-01-01
						duration = duration.Subtract(TimeSpan.FromSeconds(1));
					}
				}
				break;

				case DateIntervalUnits.Months:
				{
					if (!hasSynchronizingDate && 
						interval == 1)
					{
						// On this shortcut, and the one for single years, duration stays
						// TimeSpan.Zero.
						ret = new DateTime(dateTime.Year, dateTime.Month, 1);
					}
					else
					{
						int dtYear = dateTime.Year;
						// This is the number of whole years one cycle can span, at least 1. The
						// anchor is rebuilt that many years before dateTime, so the month
						// difference below is positive and the division floors.
						int nextYear = (int)Math.Max(1, Math.Ceiling(interval / 12d));


                        // Need to make sure that the date you are calculating is in the
                        // scrolled range.
						dtYear = Math.Max(1, dtYear - nextYear);
                        
						// Only the month of the synchronizing date is kept here, on day 1. The day
						// is applied after the cycle month is found.
						resolvedSynchronizingDate = new DateTime(dtYear, resolvedSynchronizingDate.Month, 1);

						// Months are counted as year*12+month, with the month 1-based. Example:
						// 3-month cycle, synchronizing month Feb, dateTime 2020-07-15. The anchor
						// is Feb 2019, counter 24230, and July 2020 is 24247. The difference is
						// 17, stepped down to 15, giving 24245, which is May 2020.
						int syncDateCouter = (resolvedSynchronizingDate.Year * 12) + (resolvedSynchronizingDate.Month);
						int dateCounter = (dateTime.Year * 12) + (dateTime.Month);

						int diff = dateCounter - syncDateCouter;
						int step = (diff / interval) * interval;
						int newCounter = syncDateCouter + step;

                        // Make sure the number is positive.
						int dtMonth = 0;
						dtYear = Math.DivRem(newCounter, 12, out dtMonth);

						// Because the month is 1-based, a remainder of 0 means December of the
						// previous year. Example: 24252 splits into 2021 rem 0, which is Dec 2020.
						if (dtMonth == 0)
						{
							dtYear = Math.Max(1, dtYear - 1);
							dtMonth = 12;
						}

						int day = hasSynchronizingDate ? synchronizingDate.Value.Day : 1;
						// The synchronizing day is clamped to the month length. Example: day 31 in
						// April becomes 30.
						day = Math.Min(day, UltraTimelineView.GetDaysInMonth(dtYear, dtMonth));

						ret = new DateTime(dtYear, dtMonth, day);

						// With a synchronizing day, the cycle start in the found month can fall
						// after dateTime. It then moves back one cycle and is clamped again.
						// Example: 3-month cycle, synchronizing date Feb 15, dateTime May 10. May
						// 15 is later than May 10, so the result is Feb 15.
						if (hasSynchronizingDate &&
							ret > dateTime)
						{
							DateTime probeDate = new DateTime(ret.Year, ret.Month, 1);
							probeDate = probeDate.AddMonths(interval * -1);

							day = synchronizingDate.Value.Day;
							day = Math.Min(day, UltraTimelineView.GetDaysInMonth(probeDate));

							ret = new DateTime(probeDate.Year, probeDate.Month, day);
						}

						// Months have variable lengths so calc. it off the following date
						DateTime nextDate = ret.AddMonths(interval);
						// The duration is the real span to the next cycle start, with no second
						// removed. Example: Feb 1 2021 to Mar 1 2021 is 28 days.
						duration = nextDate.Subtract(ret);
					}
				}
				break;

				case DateIntervalUnits.Years:
				{
					if (!hasSynchronizingDate && 
						interval == 1)
					{
						ret = new DateTime(dateTime.Year, 1, 1);
					}
					else
					{
						// At this point we are at least past the MinDate. We now need to make sure that the
						// year scroll date is on the interval and past or at the minDate
						if (resolvedSynchronizingDate > minDate)
						{
						// The anchor year is moved to the earliest year on or after the minimum
						// date's year that lies on the same cycle. Example: min year 2000,
						// synchronizing date 2013-03-10, 5-year cycle. 13 mod 5 = 3, so the anchor
						// is 2003-03-10. The day is clamped for Feb 29 in other years.
						var diff = resolvedSynchronizingDate.Year - minDate.Year;
						var mul = 0;
							Math.DivRem(diff, interval, out mul);
						var year = minDate.Year + mul;

						int day = resolvedSynchronizingDate.Day;
						day = Math.Min(day, UltraTimelineView.GetDaysInMonth(year, resolvedSynchronizingDate.Month));

							resolvedSynchronizingDate = new DateTime(year, resolvedSynchronizingDate.Month, day);
						}

						// The year difference is rounded up to whole cycles, then one cycle is
						// stepped back if that passed dateTime. Example: anchor 2003-03-10, cycle
						// 5, dateTime 2020-01-01. 17 years round up to 4 cycles, giving
						// 2023-03-10. That is after dateTime, so the result is 2018-03-10.
						var syncDiff = dateTime.Year - resolvedSynchronizingDate.Year;
						var adjDiff = (int)Math.Ceiling((double)syncDiff/interval);

						ret = resolvedSynchronizingDate.AddYears(adjDiff*interval);
						if (ret > dateTime)
							ret = ret.AddYears(interval*-1);

						//Years have variable lengths so calc. it off the following date
						var nextDate = ret.AddYears(interval);
						// Leap years make cycle lengths differ, so the duration comes from the
						// next start.
						duration = nextDate.Subtract(ret);
					}
				}
				break;

			}

			// return the beginning of the cycle that contains dateTime. 
			return ret;
		}

		#endregion //Floor

		#region GetSynchronizingDate

		internal override DateTime? GetSynchronizingDate()
		{
			return this.synchronizingDate;
		}

		#endregion // GetSynchronizingDate

		#region GetResolvedSynchronizingDate

		internal DateTime GetResolvedSynchronizingDate(UltraCalendarInfo calendarInfo)
		{
			DateTime minDate = UltraScheduleControlBase.GetMinDate(calendarInfo);

			// A synchronizing date is used only when it is on or after the minimum date. Otherwise
			// the minimum date is the anchor.
			if (this.synchronizingDate != null &&
				this.synchronizingDate.Value >= minDate)
				return this.synchronizingDate.Value;

			var week = this.intervalUnits == DateIntervalUnits.Weeks;
			if (week &&
				calendarInfo != null)
			{
				// Week cycles start on the calendar's first day of week, so the minimum date is
				// moved forward 0 to 6 days. Example: min date on Wednesday (3) and weeks starting
				// Sunday (0) give 0-3+7 = 4 days forward. Without a calendar this alignment is
				// skipped.
				var minDay = (int)minDate.DayOfWeek;
				var firstDay = (int)calendarInfo.FirstDayOfWeekResolved;

				// Get the number of days to the first day of the week
				var daysToWeekStart = (firstDay < minDay) ? firstDay - minDay + 7 : firstDay - minDay;

				// Move the date forward to align it on the first day of the week
				if (daysToWeekStart > 0)
					minDate = minDate.AddDays(daysToWeekStart);
			}

			return minDate;
		}

		#endregion // GetResolvedSynchronizingDate

		#region ShouldSerialize

		/// <summary>
		/// Determines if this <see cref="DateTimeInterval"/> should be serialized.
		/// </summary>
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() ||
				this.ShouldSerializeIntervalUnits() ||
				this.ShouldSerializeSynchronizingDate();
		}

		#endregion //ShouldSerialize

		#region Reset

		/// <summary>
		/// Reset properties on the interval to their default values.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.ResetIntervalUnits();
			this.ResetSynchronizingDate();
		}

		#endregion //Reset

		#region ToString

		/// <summary>
		/// Returns a string representation of this interval.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string intervalString = null;
			string unitsString = null;

			if( this.Interval == 1 )
			{
				switch(this.IntervalUnits)
				{
					case DateIntervalUnits.Days:
						unitsString = "LOC_Day";
						break;
					case DateIntervalUnits.Months:
						unitsString = "LOC_Month";
						break;
					case DateIntervalUnits.Weeks:
						unitsString = "LOC_Week";
						break;
					case DateIntervalUnits.Years:
						unitsString = "LOC_Year";
						break;
				}
			}
			else
			{
				switch(this.IntervalUnits)
				{
					case DateIntervalUnits.Days:
						unitsString = "LOC_Days";
						break;
					case DateIntervalUnits.Months:
						unitsString = "LOC_Months";
						break;
					case DateIntervalUnits.Weeks:
						unitsString = "LOC_Weeks";
						break;
					case DateIntervalUnits.Years:
						unitsString = "LOC_Years";
						break;
				}
			}

			intervalString = string.Format(SR.GetString(unitsString), Interval);
			return string.Format("{0}: {1}", this.GetType().Name, intervalString);
		}

		#endregion // ToString

		#region TranslateRangeForLogicalDay

		/// <summary>
		/// Performs the necessary logic to translate the source for a logical day
		/// </summary>
		/// <param name="start">Start date being scrolled to</param>
		/// <param name="end">End date being scrolled to</param>
		/// <param name="logicalDayOffset">Starting date of the logical day</param>
		/// <param name="logicalDayDuration">Duration of the logical day</param>
		protected internal override void TranslateRangeForLogicalDay(ref DateTime start, ref DateTime end, TimeSpan logicalDayOffset, TimeSpan logicalDayDuration)
		{
			// A single day runs from the logical day start to one second before it ends. Example:
			// offset 6h and duration 24h turn Jan 1 into Jan 1 06:00 to Jan 2 05:59:59. Other
			// intervals shift the end by the offset and shorten it by how much the logical day is
			// shorter than the default.
			start = start.Add(logicalDayOffset);

			int interval = this.Interval;
			TimeSpan extra;

			// a day item should end at the end of the logical day, not the end of the day
			if (this.intervalUnits == DateIntervalUnits.Days &&
				 interval == 1)
			{
				end = start.Add(logicalDayDuration).AddSeconds(-1);
			}
			else
			{
				end = end.Add(logicalDayOffset);

				extra =  UltraCalendarInfo.defaultLogicalDayDuration.Subtract(logicalDayDuration);

				end = end.Subtract(extra);
			}
		}

		#endregion //TranslateRangeForLogicalDay

		#region SetSynchronizingDate

		/// <summary>
		/// Sets the value of the <see cref="SynchronizingDate"/> property.
		/// </summary>
		/// <param name="value">The new value</param>
		/// <param name="notify">True to raise PropertyChanged, otherwise false.</param>
		private void SetSynchronizingDate( Nullable<DateTime> value, bool notify)
		{
			Nullable<DateTime> oldValue = this.synchronizingDate;
			Nullable<DateTime> newValue = value;

			// Nullable comparison treats null and a value as different, so clearing a set date
			// notifies. Setting the same date again does not.
			if (newValue != oldValue)
			{
				this.synchronizingDate = value;

				if (notify)
					this.NotifyPropChange(TimelineViewPropertyIds.SynchronizingDate);
			}
		}

		#endregion SetSynchronizingDate

		#endregion //Methods

		#region Properties

		#region Public Properties

		#region TimeScaleResolution
		/// <summary>
		/// Returns the suggested time scale resolution when using this <see cref="DateTimeInterval"/>.
		/// </summary>
		protected internal override TimeScaleResolution TimeScaleResolution
		{
			get
			{
				switch (this.intervalUnits)
				{
					case DateIntervalUnits.Days:
						return TimeScaleResolution.Day;
					case DateIntervalUnits.Weeks:
						return TimeScaleResolution.Week;
					case DateIntervalUnits.Months:
						return TimeScaleResolution.Month;
					case DateIntervalUnits.Years:
						return TimeScaleResolution.Year;
					default:
						return base.TimeScaleResolution;
				}
			}
		}
		#endregion //TimeScaleResolution

		#region NormalSpan

		/// <summary>
		/// Returns a <see cref="TimeSpan"/> representing the span of this
		/// <see cref="DateTimeInterval"/>.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.TimeSpan NormalSpan
		{
			get
			{
				// Months count as 30 days and years as 365. This is only a nominal span. Real
				// cycle lengths come from the duration Floor reports.
				int days = 0;

				switch (this.intervalUnits)
				{
					case DateIntervalUnits.Days:
						days = 1;
						break;

					case DateIntervalUnits.Weeks:
						days = 7;
						break;

					case DateIntervalUnits.Months:
						days = 30;
						break;

					case DateIntervalUnits.Years:
						days = 365;
						break;

					default:
						Debug.Fail("Unknown DateIntervalUnits constant.");
						return TimeSpan.Zero;
				}
				

				return TimeSpan.FromDays(days * this.Interval);
			}
		}

		#endregion //NormalSpan

		#region HasFixedDuration
		/// <summary>
		/// Returns if all the interval's cycles are fixed and identical durations. False indicates that the intervals durations vary. 
		/// </summary>
		protected internal override bool HasFixedDuration
		{
			get 
			{
				return 
					this.IntervalUnits.Equals(DateIntervalUnits.Days) ||
					this.IntervalUnits.Equals(DateIntervalUnits.Weeks);
			}
		}
		#endregion //HasFixedDuration

		#region HeaderTextFormatResolved

		/// <summary>
		/// Gets the resolved value of <see cref="DateTimeInterval.HeaderTextFormat"/>.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override TimelineViewHeaderTextFormatStyle HeaderTextFormatStyleResolved
		{
			get
			{
				// The order is an explicit style first, then the control's default only when no
				// header text format is set. After that, weeks and multi-unit intervals show the
				// full range and single units show the start.
				TimelineViewHeaderTextFormatStyle style = this.HeaderTextFormatStyle;
				if (style != TimelineViewHeaderTextFormatStyle.Default)
					return style;

				// If no header text format was set, use the control's default header text format style.
				// 
				if (!this.ShouldSerializeHeaderTextFormat())
				{
					Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl control
						= this.Control as Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl;
					TimelineViewHeaderTextFormatStyle? controlValue = null != control 
						? control.DefaultHeaderTextFormatStyle : null;
					if ( null != controlValue )
						return controlValue.Value;
				}

				int interval = this.Interval;
				DateIntervalUnits intervalUnits = this.intervalUnits;

				switch (intervalUnits)
				{
					case DateIntervalUnits.Weeks:
						return TimelineViewHeaderTextFormatStyle.FullRange;
				}

				return interval > 1
					? TimelineViewHeaderTextFormatStyle.FullRange
					: TimelineViewHeaderTextFormatStyle.RangeStart;
			}
		}
		#endregion // HeaderTextFormatResolved

		#region HorizontalScrollRange

		/// <summary>
		/// Determine the scroll range of the width of the item
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected internal override TimeSpan HorizontalScrollRange
		{
			get
			{
				return TimeSpan.Zero;
			}
		}
		#endregion //HorizontalScrollRange

		#region NormalSpanDay

		internal static TimeSpan NormalSpanDay
		{
			get
			{
				return TimeSpan.FromDays(1);
			}
		}

		#endregion //NormalSpanDay

		#region NormalSpanWeek

		internal static TimeSpan NormalSpanWeek
		{
			get
			{
				return TimeSpan.FromDays(7);
			}
		}

		#endregion //NormalSpanWeek

		#region NormalSpanMonth

		internal static TimeSpan NormalSpanMonth
		{
			get
			{
				return TimeSpan.FromDays(30);
			}
		}

		#endregion //NormalSpanMonth

		#region NormalSpanYear

		internal static TimeSpan NormalSpanYear
		{
			get
			{
				return TimeSpan.FromDays(365);
			}
		}

		#endregion //NormalSpanYear

		#region ShortDatePattern
		public static string ShortDatePattern
		{
			get
			{
				return CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
			}
		}
		#endregion

		#endregion //Public Properties

		#region Internal Properties

		internal bool HasSynchronizingDate
		{
			get
			{
				return null != this.synchronizingDate;
			}
		}

		#region ColumnHeaderAppStylingRole
		/// <summary>
		/// Role to use for retrieval of Application styling.
		/// </summary>
		internal override TimelineViewApplicationStylingRole ColumnHeaderAppStylingRole
		{
			get
			{
				switch(this.intervalUnits)
				{
					case DateIntervalUnits.Days:
						return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderDays;

					case DateIntervalUnits.Weeks:
						return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderWeeks;

					case DateIntervalUnits.Months:
						return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderMonths;
				}

				// Any units other than days, weeks and months use the years role.
				return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderYears;
			}
		}
		#endregion //ColumnHeaderAppStylingRole

		#endregion //Internal Properties

		#endregion //Properties

		#region ISerializable Members

		#region Constructor (ISerializable Member)
		/// <summary>
		/// Deserialization ctor.
		/// </summary>
		protected DateInterval(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Entries that are absent leave the field defaults, which are Days and no
			// synchronizing date.
			SerializationInfoEnumerator e = info.GetEnumerator();

			while (e.MoveNext())
			{
				SerializationEntry entry = e.Current;

				switch (entry.Name)
				{
					case "IntervalUnits":
						this.intervalUnits = (DateIntervalUnits) Utils.DeserializeProperty(entry, typeof(DateIntervalUnits), DateIntervalUnits.Days);
						break;

					case "SynchronizingDate":
						this.synchronizingDate = (DateTime)Utils.DeserializeProperty(entry, typeof(DateTime), null);
						break;

				}
			}
		}
		#endregion //Constructor (ISerializable Member)

		#region GetObjectData (ISerializable Member)
		/// <summary>
		/// Serialization method.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			// Only values that differ from the defaults are written, matching ShouldSerialize.
			if (this.ShouldSerializeIntervalUnits())
				Utils.SerializeProperty(info, "IntervalUnits", this.intervalUnits);

			if (this.ShouldSerializeSynchronizingDate())
				Utils.SerializeProperty(info, "SynchronizingDate", this.synchronizingDate.Value);
		}
		#endregion //GetObjectData (ISerializable Member)

		#endregion //ISerializable Members

		#region ICloneable Members

		/// <summary>
		/// Initializes this instance from another instance of the same type.
		/// </summary>
		/// <param name="source">The source.</param>
		public void InitializeFrom(DateInterval source)
		{
			// The fields are copied directly rather than through the setters. That raises one
			// InitializeFrom notification instead of one per property and skips the header format
			// reset in the IntervalUnits setter.
			this.InitializeFrom(source, false);

			this.intervalUnits = source.intervalUnits;
			this.synchronizingDate = source.synchronizingDate;

			this.NotifyPropChange(TimelineViewPropertyIds.DateTimeInterval_InitializeFrom);
		}

		/// <summary>
		/// Creates a deep copy of this <see cref="DateTimeInterval"/>
		/// </summary>
		/// <returns>A copy of this instance.</returns>
		public override DateTimeInterval Clone()
		{
			DateInterval clone = new DateInterval();

			clone.InitializeFrom(this);

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion //ICloneable Members

		#region Property Serialization Methods

		#region IntervalUnits

		protected internal bool ShouldSerializeIntervalUnits()
		{
			return IntervalUnits != DateIntervalUnits.Days;
		}

		public void ResetIntervalUnits()
		{
			IntervalUnits = defaultIntervalUnits;
		}

		/// <summary>
		/// Gets or sets the form of unit that will be used to describe the length of the interval.
		/// </summary>
		[LocalizedDescription("LD_DateInterval_IntervalUnits")]
		[LocalizedCategory("LC_DateTimeInterval_Interval")]
		public DateIntervalUnits IntervalUnits
		{
			get
			{
				return this.intervalUnits;
			}

			set
			{
				if (value != this.intervalUnits)
				{
					this.intervalUnits = value;
					// The default header format depends on the units, so it is reset whenever the
					// units change.
					this.ResetDefaultHeaderTextFormat();
					this.NotifyPropChange(TimelineViewPropertyIds.IntervalUnits);
				}
			}
		}

		#endregion //IntervalUnits

		#region SynchronizingDate

		protected internal bool ShouldSerializeSynchronizingDate()
		{
			return this.synchronizingDate.HasValue;
		}

		public void ResetSynchronizingDate()
		{
			this.SetSynchronizingDate(null, true);
		}

		/// <summary>
		/// Gets or sets the value representing the month and day used
		/// by the timeline view to determine where to place ticks in
		/// the column headers. For multi-month
		/// and multi-day intervals, this value specifies a starting
		/// point for the intervals.
		/// </summary>
		[LocalizedDescription("LD_DateInterval_SynchronizingDate")]
		[LocalizedCategory("LC_Misc")]
		public DateTime SynchronizingDate
		{
			get
			{
				// When unset, this returns the default date, so reading it cannot tell unset from
				// set. HasSynchronizingDate tells them apart. Assigning any value, including the
				// default, makes it explicit and serialized.
				return this.synchronizingDate.HasValue ? this.synchronizingDate.Value : defaultSynchronizingDate;
			}

			set
			{
				this.SetSynchronizingDate(value, true);
			}
		}

		#endregion //SynchronizingDate

		#endregion //Property Serialization Methods
	}

	#endregion //DateInterval

	#region DateTimeIntervalsCollection

	/// <summary>
	/// A collection of <see cref="DateTimeInterval"/> objects. This class is used by both the column header display models as well as the
	/// date column scroll, which scrolls by major cycles.
	/// </summary>
	[Serializable]
	[InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public class DateTimeIntervalsCollection : DateTimeIntervalsCollectionBase, IEnumerable<DateTimeInterval>, ISerializable, IList<DateTimeInterval>, ICollection<DateTimeInterval>, IList, ICollection
	{
		#region Constructor

		internal DateTimeIntervalsCollection(Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl control)
			: base(control)
		{
		}

		#endregion //Constructor

		#region Base class method overrides

		/// <summary>
		/// Returns if this collection is readonly or not
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		#endregion //Base class method overrides

		#region Methods

		#region Add

		/// <summary>
		/// Creates a new <see cref="TimeInterval"/> with the specified interval and 
		/// <see cref="TimeIntervalUnits" /> and adds it to the collection.
		/// </summary>
		/// <param name="interval">The number of <see cref="TimeIntervalUnits" /> in the interval.</param>
		/// <param name="intervalUnits">The form of measurement that the time string is composed of.</param>
		public TimeInterval Add(int interval, TimeIntervalUnits intervalUnits)
		{
			TimeInterval newDateTime = new TimeInterval(interval, intervalUnits);

			this.AddHelper(newDateTime, true);

			return newDateTime;
		}

		/// <summary>
		/// Creates a new <see cref="DateInterval"/> with the specified interval and 
		/// <see cref="DateIntervalUnits" /> and adds it to the collection.
		/// </summary>
		/// <param name="interval">The number of <see cref="DateIntervalUnits" /> in the interval.</param>
		/// <param name="intervalUnits">The form of measurement that the time string is composed of.</param>
		public DateInterval Add(int interval, DateIntervalUnits intervalUnits)
		{
			DateInterval newDateTime = new DateInterval(interval, intervalUnits);

			this.AddHelper(newDateTime, true);

			return newDateTime;
		}

		/// <summary>
		/// Adds a <see cref="DateTimeInterval"/> to the collection.
		/// </summary>
		/// <param name="dateTimeInterval"></param>
		public int Add(DateTimeInterval dateTimeInterval)
		{
			this.AddHelper(dateTimeInterval, true);

			// An existing item is moved to the end, so the returned index is always the last
			// position.
			return this.InternalList.IndexOf(dateTimeInterval);
		}

		internal void AddHelper(DateTimeInterval interval, bool notify)
		{
			this.InsertHelper(this.InternalList.Count, interval, notify);
		}

		#endregion //Add
		#region Insert

		/// <summary>
		/// Inserts the specified <see cref="DateTimeInterval"/> into the collection at the given index.
		/// </summary>
		public void Insert(int index, DateTimeInterval dateTimeInterval)
		{
			this.InsertHelper( index, dateTimeInterval, true );
		}

		private void InsertHelper(int index, DateTimeInterval dateTimeInterval, bool notify)
		{
			if (null == dateTimeInterval)
				throw new ArgumentNullException("dateTimeInterval");

			// An interval can belong to only one control. One already attached to another control
			// is rejected.
			if (null != dateTimeInterval.Control && dateTimeInterval.Control != this.Control)
				throw new Exception(SR.GetString("UltraTimelineView_E_DateTimeIntervalAssociatedWithOtherControl"));

			List<DateTimeInterval> list = this.theList ?? this.InternalList;

			// Inserting an item already present moves it, and the index applies after its removal.
			// Example: [A,B,C] with Insert(2, A) gives [B,C,A]. An index at or past the count
			// appends instead of throwing.
			if (list.Contains(dateTimeInterval))
				list.Remove(dateTimeInterval);

			if (index >= list.Count)
				list.Add(dateTimeInterval);
			else
				list.Insert(index, dateTimeInterval);

			dateTimeInterval.SetControl(this.Control);
			dateTimeInterval.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.DirtySort();

			if ( notify )
				this.NotifyPropChange( TimelineViewPropertyIds.DateTimeIntervalsCollection );
		}

		#endregion //Insert

		#region Remove

		/// <summary>
		/// Removes the specified <see cref="DateTimeInterval"/> from the collection.
		/// </summary>
		/// <param name="interval"></param>
		public void Remove(DateTimeInterval interval)
		{
            // An item not in the list gives -1, which makes RemoveAt throw
            // ArgumentOutOfRangeException.
            int index = this.theList != null ? this.theList.IndexOf(interval) : -1;
			this.RemoveAt(index);
		}

		/// <summary>
		/// Removes the <see cref="DateTimeInterval"/> at the specified index from the collection.
		/// </summary>
		/// <param name="index"></param>
		public void RemoveAt( int index )
		{
			this.RemoveHelper( index, true );
		}

		internal void RemoveHelper( int index, bool notify )
		{
			// The item is captured before removal so it can be detached from the control and its
			// change handler.
			DateTimeInterval item = this.theList != null && index >= 0 && index < this.theList.Count 
				? this.theList[ index ] : null;

			if (null != this.theList && index >= 0 && index < this.theList.Count)
				this.theList.RemoveAt(index);
			else
				throw new ArgumentOutOfRangeException("index");

			item.SetControl(null);
			item.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			this.DirtySort();

			if ( notify )
				this.NotifyPropChange( TimelineViewPropertyIds.DateTimeIntervalsCollection );
		}

		#endregion //Remove

		#region Clear

		/// <summary>
		/// Removes all items from the collection
		/// </summary>
		public void Clear()
		{
			this.ClearHelper( true );
		}

		internal void ClearHelper( bool notify )
		{
			int count = this.theList != null ? this.theList.Count : 0;

			if ( count > 0 )
				this.theList.Clear();

			if ( notify )
				this.NotifyPropChange( TimelineViewPropertyIds.DateTimeIntervalsCollection );
		}

		#endregion //Clear
		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a sub object within this collection has been modified.
		/// </summary>
		/// <param name="propChange"><see cref="PropChangeInfo"/> describing the nature of the change.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange(TimelineViewPropertyIds.DateTimeIntervalsCollection, propChange);
		}

		#endregion //OnSubObjectPropChanged

		#region Public

		/// <summary>
		/// Removes all items from the collection and clears the tag.
		/// </summary>
		public void Reset()
		{
			// The list is cleared without the collection notification, then a single
			// AdditionalIntervals notification is raised.
			this.ClearHelper( false );

			this.tagValue = null;
			this.NotifyPropChange(TimelineViewPropertyIds.AdditionalIntervals);
		}

		/// <summary>
		/// Determines whether the collection should be serialized.
		/// </summary>
		public bool ShouldSerialize() { return (this.tagValue != null) || (this.theList != null && this.theList.Count > 0); }

		#endregion //Public
		#endregion //Methods

		#region ISerializable Members

		#region Constructor (ISerializable Member)
		/// <summary>
		/// Deserialization ctor.
		/// </summary>
		protected DateTimeIntervalsCollection(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
		{
			SerializationInfoEnumerator e = info.GetEnumerator();

			while (e.MoveNext())
			{
				SerializationEntry entry = e.Current;

				// Items are recognized by value type, because they are keyed by index. "Count"
				// only presizes the list.
				if (entry.Value is DateTimeInterval)
				{
					// Call AddHelper without notifying so we don't raise a PropertyChanged event
					DateTimeInterval item = Utils.DeserializeProperty(entry, typeof(DateTimeInterval), null) as DateTimeInterval;

					this.AddHelper(item, false);

					continue;
				}

				switch (entry.Name)
				{
					case "Count":
							int count = (int)Utils.DeserializeProperty(entry, typeof(int), 0);

							if (null == this.theList)
								this.theList = new List<DateTimeInterval>(count);

						break;
					case "Tag":
							this.DeserializeTag(entry);
						break;
					default:
						break;
				} 
			}
		}
		#endregion //Constructor (ISerializable Member)

		#region GetObjectData (ISerializable Member)
		/// <summary>
		/// Serialization method.
		/// </summary>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			int count = this.Count;

			Utils.SerializeProperty(info, "Count", count);

			for (int i = 0; i < count; i++)
			{
				DateTimeInterval item = this.GetItem(i) as DateTimeInterval;

				//SPECIAL NOTE: we serialize each item by its index as the key because if there are 2 items with the same value, 
				// it might not work. 
				Utils.SerializeProperty(info, i.ToString(), item);
			}

			if (this.ShouldSerializeTag())
				this.SerializeTag(info);
		}
		#endregion //GetObjectData (ISerializable Member)

		#endregion //ISerializable Members

		#region IList<DateTimeInterval> Members

		int IList<DateTimeInterval>.IndexOf(DateTimeInterval item)
		{
			return this.InternalList.IndexOf(item);
		}

		void IList<DateTimeInterval>.Insert(int index, DateTimeInterval item)
		{
			this.Insert(index, item);
		}

		void IList<DateTimeInterval>.RemoveAt(int index)
		{
			this.RemoveAt(index);
		}

		#region this

		DateTimeInterval IList<DateTimeInterval>.this[int index]
		{
			get
			{
				return this.InternalList[index];
			}

			set
			{
				// Replacing by index is not supported. Insert and RemoveAt are the way to change
				// items.
				throw new NotSupportedException();
			}
		}

		#endregion //this

		#endregion

		#region ICollection<DateTimeInterval> Members

		void ICollection<DateTimeInterval>.Add(DateTimeInterval item)
		{
			this.Add(item);
		}

		void ICollection<DateTimeInterval>.Clear()
		{
			this.Clear();
		}

		bool ICollection<DateTimeInterval>.Contains(DateTimeInterval item)
		{
			return this.InternalList.Contains(item);
		}

		void ICollection<DateTimeInterval>.CopyTo(DateTimeInterval[] array, int arrayIndex)
		{
			this.InternalList.CopyTo(array, arrayIndex);
		}

		#region Count

		int ICollection<DateTimeInterval>.Count
		{
			get { return this.Count; }
		}

		#endregion //Count
		#region IsReadOnly

		bool ICollection<DateTimeInterval>.IsReadOnly
		{
			get { return false; }
		}

		#endregion //IsReadOnly

		bool ICollection<DateTimeInterval>.Remove(DateTimeInterval item)
		{
			this.Remove(item);
			// This returns true only when the item is no longer in the collection.
			return this.Contains(item) == false;
		}

		#endregion

		#region IList Members

		int IList.Add(object value)
		{
			// A value that is not a DateTimeInterval becomes null here, and InsertHelper throws
			// ArgumentNullException.
			this.Add(value as DateTimeInterval);

			return this.IndexOf(value);
		}

		void IList.Clear()
		{
			this.Clear();
		}

		bool IList.Contains(object value)
		{
			return this.Contains(value);
		}

		int IList.IndexOf(object value)
		{
			return this.IndexOf(value);
		}

		void IList.Insert(int index, object value)
		{
			this.Insert(index, value as DateTimeInterval);

		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		bool IList.IsReadOnly
		{
			get { return this.IsReadOnly; }
		}

		void IList.Remove(object value)
		{
			this.Remove(value as DateTimeInterval);

		}

		void IList.RemoveAt(int index)
		{
			this.RemoveAt(index);
		}

		#region this

		object IList.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		#endregion //this

		#endregion

		#region ICollection Members

		void ICollection.CopyTo(Array array, int index)
		{
			// The copy goes through a typed array, so Array.CopyTo enforces the target array's
			// element type.
			DateTimeInterval[] arr = new DateTimeInterval[this.Count];

			this.InternalList.CopyTo(arr, 0);

			arr.CopyTo(array, index);
		}

		#region Count
		int ICollection.Count
		{
			get { return this.Count; }
		}
		#endregion //Count

		bool ICollection.IsSynchronized
		{
			get { return this.IsSynchronized; }
		}

		object ICollection.SyncRoot
		{
			get { return this.SyncRoot; }
		}

		#endregion
	

	}

	#endregion DateTimeIntervalsCollection
}
