#region Using directives

using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinSchedule.Timeline;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Windows.Forms;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region TimeInterval Class


	/// <summary>
	/// Represents an interval of time expressed in minutes or hours.
	/// </summary>
	/// <seealso cref="Infragistics.Win.UltraWinSchedule.TimeIntervalUnits"/>
	/// <seealso cref="Infragistics.Win.UltraWinSchedule.DateTimeInterval.Interval"/>
	[Serializable()]
	[InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	[TypeConverter(typeof(Infragistics.Win.UltraWinSchedule.TimelineView.Design.DateTimeIntervalTypeConverter))]
    public class TimeInterval : 
		DateTimeInterval,
		ISerializable,
        ICloneable
	{
		#region Private Vars

		private TimeZoneInfo			timeZoneInfo = null;
		private string					timeZoneInfoStandardName = null;
		private TimeIntervalUnits		intervalUnits = defaultIntervalUnits;

		private const TimeIntervalUnits defaultIntervalUnits = TimeIntervalUnits.Minutes;
		internal const int defaultIntervalActual = 15;


		#endregion //Private Vars

		#region Constructor

		/// <summary>
		/// Initializes a new <b>TimeInterval</b>
		/// </summary>
		public TimeInterval()
		{
		}


		/// <summary>
		/// Initializes a new <b>TimeInterval</b>
		/// </summary>
		public TimeInterval(int interval, TimeIntervalUnits intervalUnits):base(interval)
		{
			this.intervalUnits = intervalUnits;
		}
		#endregion //Constructor

		#region Base class overrides

		#region DefaultInterval

		/// <summary>
		/// Returns the default interval.
		/// </summary>
		protected internal override int DefaultInterval
		{
			get
			{
				// Only minute units override the default, giving 15; hour units keep the base
				// default.
				return intervalUnits == TimeIntervalUnits.Minutes
					? defaultIntervalActual
					: base.DefaultInterval;
			}
		}
		#endregion //DefaultInterval
		
		#endregion Base class overrides

		#region IntervalUnits

		/// <summary>
		/// Gets/sets a value that determines whether the <see cref="DateTimeInterval.Interval"/> is expressed in hours or minutes.
		/// </summary>
		/// <seealso cref="TimeIntervalUnits"/>
		
		[LocalizedDescription("LD_TimeInterval_IntervalUnits")]
		[LocalizedCategory("LC_DateTimeInterval_Interval")]
		public TimeIntervalUnits IntervalUnits
		{
			get
			{ 
				return this.intervalUnits;
			}
			set
			{
				if ( value != this.intervalUnits )
				{
					this.intervalUnits = value;

					// The header format depends on the units, so it is re-derived when they
					// change.
					this.ResetDefaultHeaderTextFormat();
					
					this.NotifyPropChange( TimelineViewPropertyIds.IntervalUnits );
				}
			}
		}


		/// <summary>
		/// Returns true if we need to serialize <see cref="IntervalUnits"/>.  Invoked by the
		/// Infragistics code dom serializer.
		/// </summary>
		/// <returns>true if we need to serialize <see cref="IntervalUnits"/>.  False otherwise.</returns>
		protected internal bool ShouldSerializeIntervalUnits()
		{
			return this.intervalUnits != defaultIntervalUnits;
		}


		/// <summary>
		/// Restores the <see cref="IntervalUnits"/> property to its default value.  Invoked by the
		/// Infragistics code dom serializer.
		/// </summary>
		public void ResetIntervalUnits()
		{
			this.IntervalUnits = defaultIntervalUnits;
		}

		#endregion // IntervalUnits

		#region NormalSpan

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		
		public override TimeSpan NormalSpan
		{
			get
			{
				// Apply the unit multiplier to the interval
				int i = this.intervalUnits == TimeIntervalUnits.Minutes ? this.Interval : this.Interval * 60;
				return TimeSpan.FromMinutes(i);
			}
		}
		#endregion NormalSpan

		#region HorizontalScrollRange

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		
		internal protected override TimeSpan HorizontalScrollRange 
		{ 
			get { return TimeSpan.Zero; }
		}
		#endregion HorizontalScrollRange

		#region TimeScaleResolution

		internal protected override TimeScaleResolution TimeScaleResolution 
		{
			get 
			{ 
				return this.intervalUnits == TimeIntervalUnits.Minutes  ? TimeScaleResolution.Minute : TimeScaleResolution.Hour; 
			}
		}
		#endregion //TimeScaleResolution

		#region GetTimeSlotAppearanceResolutionContext

		internal override Timeline.TimeSlotAppearanceResolutionContext GetTimeSlotAppearanceResolutionContext(Owner owner, DateTime startTime, DateTime endTime)
		{
			switch (this.TimeScaleResolution)
			{
				case TimeScaleResolution.Minute:
				case TimeScaleResolution.Hour:
					{
						UltraScheduleControlBase scheduleControl = this.Control;
						UltraCalendarInfo calendarInfo = scheduleControl != null ? scheduleControl.CalendarInfo : null;
						if (calendarInfo != null)
						{
							bool match = false;

							// Cross-day dates need to be evaluated differently.
							if (startTime.Date != endTime.Date)
							{
								// A slot crossing midnight counts as working time if either the
								// part up to the end of the start day or the part from midnight on
								// the end day is in working hours.
								match = calendarInfo.IsInWorkingHours(startTime.Date, startTime.TimeOfDay, UltraCalendarInfo.ForceLatestTimeOfDay(startTime).TimeOfDay, owner);

								if (match == false)
									match = calendarInfo.IsInWorkingHours(endTime.Date, TimeSpan.Zero, endTime.TimeOfDay, owner);
							}
							else
							{
								match = calendarInfo.IsInWorkingHours(startTime.Date, startTime.TimeOfDay, endTime.TimeOfDay, owner);
							}

							return match ? TimeSlotAppearanceResolutionContext.TimeSlotWorkingHour : TimeSlotAppearanceResolutionContext.TimeSlotNonWorkingHour;
						}
					}
					break;
			}

			return base.GetTimeSlotAppearanceResolutionContext(owner, startTime, endTime);
		}
		#endregion //GetTimeSlotAppearanceResolutionContext

		#region HasFixedDuration

		internal protected override bool HasFixedDuration 
		{
			get { return true; }
		}
		#endregion HasFixedDuration

		#region TimeZone

		/// <summary>
		/// Gets/sets a <see cref="TimeZoneInfo"/> that is used to determine how an <b>UltraTimelineView</b> interval dates/time
		/// range will translate between itself and the time zone represented by the <see cref="TimeZone"/> property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Editor(typeof(Infragistics.Win.UltraWinSchedule.TimeZoneInfoTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(Infragistics.Win.UltraWinSchedule.TimeZoneStandardNameTypeConverter))]
		[LocalizedDescription("LD_TimeInterval_TimeZone")]
		[LocalizedCategory("LC_DateTimeInterval_TimeZone")]
		public TimeZoneInfo TimeZone 
		{ 
			get
			{
				// The zone is resolved lazily from the stored standard name, so a name set through
				// the designer-serialized property takes effect on the next read. A null lookup
				// result leaves it unresolved, and the next read tries again.
				if (string.IsNullOrEmpty(this.timeZoneInfoStandardName) == false && this.timeZoneInfo == null)
					this.timeZoneInfo = TimeZoneInfo.FromStandardName(this.timeZoneInfoStandardName, false);

				return this.timeZoneInfo; 
			}
			set
			{
				if (value != this.timeZoneInfo)
				{
					// Setting null stores an empty name rather than null. Either way
					// ShouldSerializeTimeZoneInfoStandardName returns false.
					this.timeZoneInfoStandardName = value != null ? value.StandardName : string.Empty;
					this.timeZoneInfo = value; 
					
					this.NotifyPropChange(TimelineViewPropertyIds.TimeZone);
				}
			} 
		}


		/// <summary>
		/// Returns true if we need to serialize <see cref="TimeZone"/>.  Invoked by the
		/// Infragistics code dom serializer.
		/// </summary>
		/// <returns>true if we need to serialize <see cref="TimeZone"/>.  False otherwise.</returns>
		protected internal bool ShouldSerializeTimeZone()
		{
			return this.TimeZone != null;
		}

		/// <summary>
		/// Restores the <see cref="TimeZone"/> property to its default value.  Invoked by the
		/// Infragistics code dom serializer.
		/// </summary>
		public void ResetTimeZone()
		{
			this.TimeZone = null;
		}
		#endregion //TimeZone

		#region TimeZoneInfoStandardName

		/// <summary>
		/// Gets/sets the <see cref="TimeZoneInfo.StandardName"/> of the <b>TimeZoneInfo</b> that is used to determine how the interval 
		/// date/time ranges will translate between itself and the time zone.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Browsable(false)]
		public string TimeZoneInfoStandardName
		{
			get
			{
				return this.timeZoneInfoStandardName;
			}
			set
			{
				if (value != this.timeZoneInfoStandardName)
				{
					// Setting the name does not clear an already resolved timeZoneInfo, so the
					// TimeZone getter keeps returning the old zone until it is set again.
					this.timeZoneInfoStandardName = value;

					this.NotifyPropChange(TimelineViewPropertyIds.TimeZone);
				}
			}
		}

		/// <summary>
		/// Returns true if we need to serialize <see cref="TimeZoneInfoStandardName"/>.  Invoked by the
		/// Infragistics code dom serializer.
		/// </summary>
		/// <returns>true if we need to serialize <see cref="TimeZoneInfoStandardName"/>.  False otherwise.</returns>
		protected internal bool ShouldSerializeTimeZoneInfoStandardName()
		{
			return string.IsNullOrEmpty(this.timeZoneInfoStandardName) == false;
		}

		#endregion //TimeZoneInfoStandardName
   
		internal static TimeSpan NormalSpanMinute
		{
			get{ return TimeSpan.FromMinutes(15); }
		}

		internal static TimeSpan NormalSpanHour
		{
			get{ return TimeSpan.FromHours(1); }
		}

		#region ColumnHeaderAppStylingRole

		internal override TimelineViewApplicationStylingRole ColumnHeaderAppStylingRole
		{
			get
			{
				if (this.intervalUnits == TimeIntervalUnits.Minutes)
					return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderMinutes;

				return TimelineViewApplicationStylingRole.TimelineViewColumnHeaderHours;
			}
		}

		#endregion //ColumnHeaderAppStylingRole

		#region GetDefaultHeaderTextFormat

		protected override string GetDefaultHeaderTextFormat()
		{
			TimeIntervalUnits intervalUnits = this.IntervalUnits;
			string defaultFormat = string.Empty;

			switch (intervalUnits)
			{
				case TimeIntervalUnits.Hours:
					defaultFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;

					// The seconds fields and their separators are removed first; the hour units
					// then also remove the minute fields, leaving only the hour part of the
					// pattern.
					defaultFormat = defaultFormat.Replace(":s", string.Empty);
					// This also strips any literal 's' left in the pattern, not only the seconds
					// field.
					defaultFormat = defaultFormat.Replace("s", string.Empty);
					defaultFormat = defaultFormat.Replace(":m", string.Empty);
					defaultFormat = defaultFormat.Replace("m", string.Empty);
					break;
				default:

					defaultFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
					defaultFormat = defaultFormat.Replace(":s", string.Empty);
					defaultFormat = defaultFormat.Replace("s", string.Empty);
					break;
			}

			// If the user's default format is a single "H", DateTime::ToString will not treat it as a custom format.
			// Instead, it will treat it like a standard format, which will freeze at the culture-specific 24-hour
			// format. Thus, if the user is in a culture with a 12-hour-format by default, but has it set up for
			// 24-hour format, then it will appear in the default 12-hour format instead.
			// 
			if (string.Equals(defaultFormat, "H", StringComparison.InvariantCulture))
				defaultFormat = "HH";

			try
			{
				// Test the format against a sample date to make sure it is in fact valid
				DateTime.Today.ToString(defaultFormat);
			}
			catch
			{
				// If the stripped pattern is rejected, the full culture pattern is used unchanged.
				defaultFormat = CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
			}

			return defaultFormat;
		}

		#endregion //GetDefaultHeaderTextFormat

		#region Floor

		/// <summary>
		/// Returns the <see cref="DateTime"/> representing the lower boundary for the date range indicated by the specified date.
		/// </summary>
		/// <param name="dateTime">The <see cref="DateTime"/> which is contained in the interval whose lower boundary is being determined</param>
		/// <param name="duration">The <see cref="TimeSpan"/> representing the maximum duration in which a date could appear for
		/// the specified result.</param>
		/// <returns>A <see cref="DateTime"/> representing the lower boundary for the date range in which the specified date occurs</returns>
		protected override DateTime Floor(DateTime dateTime, out TimeSpan duration)
		{
			duration = TimeSpan.Zero;

			DateTime day = dateTime.Date;

			// We need to consider logical days in this method to prevent the date from being floored to the prior day.
			#region Adjust logical date

			ITimelineControl timelineControl = this.Control as ITimelineControl;
			if (timelineControl != null && this.SupportsLogicalDay)
			{
				// These defaults are overwritten only when GetLogicalDayExtent succeeds; otherwise
				// the calendar day is the base for flooring.
				DateTime dateTimeLogicalStart = day;
				DateTime dateTimeLogicalEnd = dateTime;
				TimeSpan dateTimeLogicalOffset = TimeSpan.Zero;
				TimeSpan dateTimeLogicalDuration = UltraCalendarInfo.defaultLogicalDayDuration;

				if (UltraScheduleControlBase.GetLogicalDayExtent(timelineControl.CalendarInfo, timelineControl.PrimaryInterval, day,
						out dateTimeLogicalStart, out dateTimeLogicalEnd, out dateTimeLogicalOffset, out dateTimeLogicalDuration, timelineControl.SupportsOnlyEvenlyDivisibleOffsets))
				{
					VerifyLogicalDay(day, ref dateTimeLogicalStart, ref dateTimeLogicalEnd, dateTimeLogicalDuration);
					day = dateTimeLogicalStart;
				}
			}
			#endregion  // Adjust logical date

			// Slot width in minutes: a 2-hour interval gives 120, a 15-minute one gives 15.
			// Seconds are dropped by the int casts, so 10:14:59 with a 15-minute span from
			// midnight gives 14 minutes, multiple 0, floor 10:00 when the day starts at 10:00; in
			// general multiple = diffMinutes / span.
			int span = (int)this.NormalSpan.TotalMinutes;
			TimeSpan diff = dateTime.Subtract(day);
			int diffMinutes = (int)diff.TotalMinutes;
			// A zero span would divide by zero, so it floors to the day start instead.
			int multiple = span > 0 ? diffMinutes / span : 0;
			DateTime floorTime = day.Add(TimeSpan.FromMinutes(multiple * span));
			int upperWindowSeconds = span * 60;

			// With span 15 the duration is 899 seconds, one second under the slot, because the
			// range end is treated as inclusive.
			duration = TimeSpan.FromSeconds(upperWindowSeconds - 1);    // the interval is inclusive, so we just want something just under the span.

			return floorTime;
		}

		#endregion //Floor

		#region GetNextDate

		/// <summary>
		/// Returns the next 'date' based on offset aligned with the specified date.
		/// </summary>
		/// <param name="date">Date represented by the passed in UltraCalendarInfo object.</param>
		/// <param name="forward">Indicates calculations are moving forwards in time, backwards when false.</param>
		/// <returns>The next 'date' specified by Interval from the calendarInfo</returns>
		public override DateTime GetNextDate(DateTime date, bool forward)
		{
			TimeSpan span = this.NormalSpan;
			int minutes = (int)span.TotalMinutes;
			

			ITimelineControl timelineControl = this.Control as ITimelineControl;
			DateTime potentialNextDate = date;

			bool isLogicalDayLessThanDay = false;
			
			DateTime dateTimeLogicalStart = DateTime.MinValue;
			DateTime dateTimeLogicalEnd = DateTime.MinValue;
			TimeSpan dateTimeLogicalOffset = TimeSpan.Zero;
			TimeSpan dateTimeLogicalDuration = UltraCalendarInfo.defaultLogicalDayDuration;

			// When SupportsLogicalDay is true this dereferences timelineControl without a null
			// check, so SupportsLogicalDay must only be true while Control is an ITimelineControl.
			bool supportsLogicalDay = this.SupportsLogicalDay ?
				UltraScheduleControlBase.GetLogicalDayExtent(timelineControl.CalendarInfo, timelineControl.PrimaryInterval, potentialNextDate,
					out dateTimeLogicalStart, out dateTimeLogicalEnd, out dateTimeLogicalOffset, out dateTimeLogicalDuration, timelineControl.SupportsOnlyEvenlyDivisibleOffsets) :
				false;
			

			bool dateChanged = false;

			if (supportsLogicalDay)
			{
				// Verify that the user didn't initiate this call with a date that would
				// result in the logical day needing to be changed
				isLogicalDayLessThanDay = dateTimeLogicalDuration < UltraCalendarInfo.defaultLogicalDayDuration;
				
				if (isLogicalDayLessThanDay)
					dateChanged = TimeInterval.VerifyForLogicalDay(ref potentialNextDate, dateTimeLogicalStart, dateTimeLogicalEnd, dateTimeLogicalOffset, dateTimeLogicalDuration, forward, span);
				else
					TimeInterval.VerifyLogicalDay(potentialNextDate.Date, ref dateTimeLogicalStart, ref dateTimeLogicalEnd, dateTimeLogicalDuration);
			}

			// Even if the original date fell outside its logical day, the VerifyForLogicalDay call told us to return
			// the adjusted date. If we do not return it here, we will add the requested interval to the resolved logical
			// date, which would be one interval too far from the intended date.
			if (dateChanged)
				return potentialNextDate;

			// Alignment is measured from the logical day start when one applies, so slots line up
			// with that start rather than with midnight. For example, a 6:00 start and a 60-minute
			// span give slots at 6:00, 7:00 and so on.
			DateTime baseStart = supportsLogicalDay ? dateTimeLogicalStart : date.Date;

			// Get int value of full minutes since the start of the baseStart 
			// and date and remainder
			int totalMinutes = (int)(potentialNextDate - baseStart).TotalMinutes;
			int remainderInt;
			int multiplier = Math.DivRem(totalMinutes, minutes, out remainderInt);

			// Don't loop we just need to round up or down
			if (remainderInt > 0)
			{
				totalMinutes = multiplier * minutes;

				if (forward)
					totalMinutes += minutes;

				// Get the amount of span to add to the start of the calendar
				span = TimeSpan.FromMinutes(totalMinutes);

				// Add the span to get the new potential date
				potentialNextDate = baseStart.Add(span);
			}

			else
			{
				// If we were already aligned simply call our base's
				// implementation which will increment or decrement
				// by our interval
				potentialNextDate = base.GetNextDate(potentialNextDate, forward);
			}

			// The step may have left the short logical day, so the result is checked again. Its
			// return value is ignored because the date is adjusted in place.
			if (isLogicalDayLessThanDay)
				TimeInterval.VerifyForLogicalDay(ref potentialNextDate, dateTimeLogicalStart, dateTimeLogicalEnd, dateTimeLogicalOffset, dateTimeLogicalDuration, forward, span);


			return potentialNextDate;
		}
   
		#endregion GetNextDate

		#region VerifyLogicalDay

		internal static void VerifyLogicalDay(DateTime date, ref DateTime logicalStart, ref DateTime logicalEnd, TimeSpan logicalDayDuration)
		{
			// Verify that the user didn't initiate this call with a date that would
			// result in the logical day needing to be changed
			if (logicalDayDuration < UltraCalendarInfo.defaultLogicalDayDuration)
				return;

			// The date is compared against the logical bounds, and the range is shifted by at most
			// one day in either direction.
			int dayDiff = date < logicalStart ? -1 : date > logicalEnd ? 1 : 0;

			if (dayDiff != 0)
			{
				logicalStart = logicalStart.AddDays((double)dayDiff);
				logicalEnd = logicalEnd.AddDays((double)dayDiff);
			}
		}
		#endregion // VerifyLogicalDay

		#region VerifyForLogicalDay

		internal static bool VerifyForLogicalDay(ref DateTime date, DateTime logicalStart, DateTime logicalEnd, TimeSpan logicalDayOffset, TimeSpan logicalDayDuration, bool forward, TimeSpan intervalSpan)
		{
			// Just exit if we're fully contained already as we don't need to adjust the data
			DateTime passedDate = date;
			// passedMax is the last second of the slot starting at date, so the whole slot must
			// fit inside the logical day for the early exit.
			DateTime passedMax = date.Add(intervalSpan).AddSeconds(-1);

			// Since a passed in time can extend into the next day we
			// need to exit if it falls within the same duration. That
			// is, if the logical day is from 3/1/07 6 pm to 3/2/07 5 PM
			// and we are passed a start time of 3/2/07 5:15 we will return
			if (passedDate >= logicalStart && passedMax <= logicalEnd)
				return false;

			// Initialize the 'adjustedDate' variable to a null date
			// so we can keep track as to whether we need to return
			// a new date
			DateTime? adjustedDate = null;

			// If the period is less than a day, then we need to account for the last
			// period of the day as well

			if (logicalDayDuration < UltraCalendarInfo.defaultLogicalDayDuration)
			{
				DateTime previousLogicalStart = logicalStart.AddDays(-1.0);
				DateTime nextLogicalStart = logicalStart.AddDays(1.0);

				DateTime previousLogicalEnd = logicalEnd.AddDays(-1.0);
				DateTime nextLogicalEnd = logicalEnd.AddDays(1.0);

				if (forward)
				{
					if (passedMax > logicalEnd)
					{
						// if we're forward and the passed in date is after
						// the end of the logical day, then we should push them
						// to the beginning of the next logical day
						adjustedDate = nextLogicalStart;
					}
					else if (passedMax > previousLogicalEnd)
					{
						// if we're forward, and it falls after the previous logical
						// day, then we should push them to the start of their current
						// logical day - we do this to account for middle of the night
						// period vs. end of day time periods
						adjustedDate = logicalStart;
					}
				}
				else
				{
					// A negative offset means the logical day starts on the previous calendar day,
					// so the gap before logicalStart and the one after logicalEnd are both tested.
					if (logicalDayOffset < TimeSpan.Zero)
					{
						// Since we can have the end of a logical day be after the start of a logical day,
						// we need to do some adjustments here
						// 
						if (passedDate > previousLogicalEnd &&
							passedMax < logicalStart)
						{
							adjustedDate = previousLogicalEnd.Subtract(intervalSpan);
						}

						else if (passedDate > logicalEnd && 
							passedMax < nextLogicalStart)
						{
							// If we're moving backwards and it falls between the end of the
							// logical day and the start of the next one, snap the segment to
							// the end of the logical day
							adjustedDate = logicalEnd.Subtract(intervalSpan);
						}
						
						else if (passedDate > nextLogicalEnd)
						{
							// If we're moving backwards and the passed in date is after
							// the end of the next logical day, snap the segment to
							// the end of that logical day
							adjustedDate = nextLogicalEnd.Subtract(intervalSpan);
						}
					}
					else
					{
						if (passedDate < logicalStart)
						{
							adjustedDate = previousLogicalEnd.Subtract(intervalSpan);
						}
						else if (passedDate > previousLogicalEnd)
						{
							// If we're moving backwards and the passed in date runs past
							// the end of the current logical day, snap the segment to
							// the end of that logical day
							adjustedDate = logicalEnd.Subtract(intervalSpan);
						}
					}
				}
			}

			// If the date got tweaked above assign it to the ref'd date
			// and return
			if (adjustedDate != null)
				 date = adjustedDate.Value;

			// True tells the caller that date was replaced and should be returned as is, without
			// stepping further.
			return adjustedDate != null;
		}
	   
		#endregion //VerifyForLogicalDay

		#region ShouldSerialize

		/// <summary>
		/// Determines whether the properties of this instance differ from those of another instance.
		/// </summary>
		/// <returns>False if the properties of this instance differs from those of a new default instance</returns>
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || 
				this.ShouldSerializeIntervalUnits() || 
				this.ShouldSerializeTimeZone();
		}
		#endregion //ShouldSerialize
	
		#region Reset

		/// <summary>
		/// Resets all the overridable properties on this instance to their default values.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.ResetIntervalUnits();
			this.ResetTimeZone();
		}
		#endregion Reset

		#region ToString

		/// <summary>
		/// Returns the string representation of this instance.
		/// </summary>
		public override string ToString()
		{
			string suffix = null;
			string suffixLocKey = null;
			// An Interval of exactly 1 picks the singular resource key; every other value,
			// including 0, picks the plural.
			if ( 1 == this.Interval )
			{
				switch( this.IntervalUnits )
				{
					case TimeIntervalUnits.Hours:   suffixLocKey = "LOC_Hour"; break;
					case TimeIntervalUnits.Minutes: suffixLocKey = "LOC_Minute"; break;
				}
			}
			else
			{
				switch( this.IntervalUnits )
				{
					case TimeIntervalUnits.Hours:   suffixLocKey  = "LOC_Hours"; break;
					case TimeIntervalUnits.Minutes: suffixLocKey = "LOC_Minutes"; break;
				}
			}

			// The resource string is used as a composite format with the interval as argument {0}.
			suffix = string.Format( Shared.SR.GetString( suffixLocKey ), this.Interval );
			
			
			return string.Format( "{0}: {1}", this.GetType().Name, suffix );
		}
		#endregion //ToString
	
		#region TranslateRangeForTimeZone

		/// <summary>
		/// Translates the specified range from UTC into the time zone of this interval.
		/// </summary>
		/// <param name="start">The start of the range.</param>
		/// <param name="end">The end of the range.</param>
		protected internal override void TranslateRangeForTimeZone(ref DateTime start, ref DateTime end)
		{
			// The primary interval is never translated; only secondary intervals with a zone
			// convert from UTC.
			if (this.HasUtcOffset)
			{
				// This uses the timeZoneInfo field, which HasUtcOffset ensures is populated
				// through the TimeZone getter.
				start = this.timeZoneInfo.ToLocalTime(start, DateTimeKind.Utc);
				end = this.timeZoneInfo.ToLocalTime(end, DateTimeKind.Utc);
			}
		}
		#endregion //TranslateRangeForTimeZone

		#region HasUtcOffset

		internal override bool HasUtcOffset
		{
			get
			{
				return this.IsPrimaryInterval == false && this.TimeZone != null;
			}
		}
		#endregion //HasUtcOffset

		#region Internationalization


		#region ShortTimePattern

		/// <summary>
		/// Gets a string with the short time pattern from the current culture.
		/// </summary>
		public static string ShortTimePattern
		{
			get
			{
				string dtf = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
				
				dtf = dtf.Replace( ":s", string.Empty );
				dtf = dtf.Replace( "s", string.Empty );

				return dtf;
			}
		}
		#endregion //ShortTimePattern

		#endregion Internationalization

		#region ISerializable Members

		/// <summary>
		/// Constructor with parameters need to implement the ISerializable interface
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TimeInterval(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Loop through the set of saved properties looking
			// for ones that we know about.

			// Note: we only needed to deserialize ones that aren't read-only
			SerializationInfoEnumerator enumerator  = info.GetEnumerator();

			while (enumerator.MoveNext())
			{
				SerializationEntry entry = enumerator.Current;

				switch (entry.Name)
				{
					case "IntervalUnits":
						// Entries with unrecognized names are skipped, so older or newer streams
						// still load.
						this.intervalUnits = (TimeIntervalUnits)Utils.DeserializeProperty(entry, typeof(TimeIntervalUnits), TimeIntervalUnits.Minutes);
						break;
					case "TimeZone":
						string timeZoneInfoStandardName = (string)Utils.DeserializeProperty(entry, typeof(string), string.Empty);
						// Both the standard name and the zone object are restored here.
						this.timeZoneInfoStandardName = timeZoneInfoStandardName;
						this.timeZoneInfo = string.IsNullOrEmpty(timeZoneInfoStandardName) == false ?
							TimeZoneInfo.FromStandardName(timeZoneInfoStandardName, false) :
							null;
						break;
				}
			}
		}

		/// <summary>
		/// Called when this instance is being serialized.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Let the base class serialize itself first
			base.GetObjectData(info, context);
		
			if ( this.ShouldSerializeIntervalUnits() ) Utils.SerializeProperty( info, "IntervalUnits", this.intervalUnits );

			if (this.ShouldSerializeTimeZone())
			{
				// The TimeZoneInfo instance is not serializable, but the StandardName property is, so serialize that instead.
				string timeZoneInfoStandardName = this.TimeZone.StandardName;
				Utils.SerializeProperty(info, "TimeZone", timeZoneInfoStandardName);
			}
		}
		#endregion

		#region InitializeFrom

		/// <summary>
		/// Initializes the properties from a source instance.
		/// </summary>
		/// <param name="source"></param>
		public void InitializeFrom(TimeInterval source)
		{
			this.InitializeFrom( (DateTimeInterval)source, false );
			
			// The field is set directly, so the header format is not reset and no IntervalUnits
			// change is raised; the final InitializeFrom notification covers the whole copy.
			this.intervalUnits = source.intervalUnits;

			// Copy the time zone's standard name so this object can serialize and remain functional.
			// Use an intermediate string so we do not lose the source's timeZoneInfoStandardName if its
			// time zone is null.
			string sourceTimeZoneInfoStandardName = source.timeZoneInfo != null ? source.timeZoneInfo.StandardName : source.timeZoneInfoStandardName;
			// The name and the source's zone object are copied; a null zone is resolved from the name on first access.
			this.timeZoneInfoStandardName = sourceTimeZoneInfoStandardName;
			this.timeZoneInfo = source.timeZoneInfo;

			this.NotifyPropChange( TimelineViewPropertyIds.DateTimeInterval_InitializeFrom );
		}
		#endregion // InitializeFrom

		#region Clone

		/// <summary>
		/// Returns a copy of this object.
		/// </summary>
		/// <returns></returns>
		public override DateTimeInterval Clone()
		{
			// The copy starts from defaults and takes every value through InitializeFrom, so the
			// source's settings carry over.
			TimeInterval copy = new TimeInterval();
			copy.InitializeFrom(this);

			return copy;
		}
		#endregion //Clone

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}
	#endregion // TimeInterval Class
}
