using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{

    #region DateRecurrence

    /// <summary>
    /// Contains information regarding an appointment's recurrence.
    /// </summary>
    [Serializable()]
    public class DateRecurrence : SubObjectBase, ISerializable, IDeserializationCallback
    {
        internal static readonly int defaultPatternDayOfMonth = 0;
        internal static readonly RecurrencePatternDaysOfWeek defaultPatternDaysOfWeek = RecurrencePatternDaysOfWeek.None;
        internal static readonly RecurrencePatternFrequency defaultPatternFrequency = RecurrencePatternFrequency.Weekly;
        internal static readonly int defaultPatternInterval = 1;
        internal static readonly int defaultPatternMonthOfYear = 0;
        internal static readonly RecurrencePatternOccurrenceOfDayInMonth defaultPatternOccurrenceOfDayInMonth = RecurrencePatternOccurrenceOfDayInMonth.None;
        internal static readonly RecurrencePatternType defaultPatternType = RecurrencePatternType.Explicit;
        internal static readonly int maxPatternDayOfMonth = 31;
        internal static readonly int maxPatternMonthOfYear = 12;
        internal static readonly int maxMaxOccurrences = 999;
        internal static readonly DateTime defaultRangeEndDate = DateTime.MinValue;
        internal static readonly DateTime defaultRangeStartDate = DateTime.MinValue;

        #region Private Variables

        private int patternDayOfMonth = defaultPatternDayOfMonth;
        private RecurrencePatternDaysOfWeek patternDaysOfWeek = defaultPatternDaysOfWeek;
        private RecurrencePatternFrequency patternFrequency = defaultPatternFrequency;
        private int patternInterval = defaultPatternInterval;
        private int patternMonthOfYear = defaultPatternMonthOfYear;
        private RecurrencePatternOccurrenceOfDayInMonth patternOccurrenceOfDayInMonth = defaultPatternOccurrenceOfDayInMonth;
        private RecurrencePatternType patternType = defaultPatternType;
        private DateTime rangeEndDate = defaultRangeEndDate;
        private DateTime rangeStartDate = defaultRangeStartDate;
        private bool isInVerifyPropertySetting = false;

        #endregion Private Variables

        #region Constructor/Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DateRecurrence" /> class.
        /// </summary>
        public DateRecurrence()
            : this(defaultRangeStartDate)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DateRecurrence" /> class.
        /// </summary>
        /// <param name="rangeStartDate"></param>
        public DateRecurrence(DateTime rangeStartDate)
            : this(rangeStartDate, true)
        {
            this.rangeEndDate = UltraCalendarInfo.maxDateDefault;
        }

        internal DateRecurrence(DateTime rangeStartDate, bool adjustRangeStartDate)
        {
            // A MinValue start is replaced with the calendar's minimum default unless the caller
            // asks to keep it. The parameterless constructor relies on this, since its default
            // start is MinValue.
            if ( adjustRangeStartDate &&
                rangeStartDate == DateTime.MinValue )
                rangeStartDate = UltraCalendarInfo.minDateDefault;

            this.rangeStartDate =rangeStartDate;

            this.rangeEndDate =  UltraCalendarInfo.maxDateDefault;
        }

        /// <summary>
        /// 'Duration' property for the recurrence object. This property is appointment dependent.
        /// </summary>
        internal virtual TimeSpan _OccurrenceDuration { get { return TimeRange.MaxValue; } }

        internal virtual DateTime _OccurrenceStartTime { get { return DateTime.MinValue; } } 

        #endregion Constructor/Destructor

        #region Properties


        #region PatternDayOfMonth

        /// <summary>
        /// Returns/sets the day of the month.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">If the value assigned is less than 1 or greater than 31.</exception>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PatternDayOfMonth
        {
            get { return this.patternDayOfMonth; }
            set
            {
                if (value == this.patternDayOfMonth)
                    return;

                // Verification runs before the field changes and may throw, leaving the old value
                // in place. The same pattern applies to every Pattern setter below.
                this.VerifyPropertySetting(PropertyIds.PatternDayOfMonth, value);

                this.patternDayOfMonth = value;

                // need to reget the recurrence summary
                this.NotifyPropChange(PropertyIds.PatternDayOfMonth);
            }
        }

        /// <summary>
        /// Determines whether the PatternDayOfMonth property should be persisted.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializePatternDayOfMonth()
        {
            return this.PatternDayOfMonth != defaultPatternDayOfMonth;
        }

        /// <summary>
        /// Resets the PatternDayOfMonth property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPatternDayOfMonth()
        {
            if (this.patternDayOfMonth == defaultPatternDayOfMonth)
                return;

            this.patternDayOfMonth = defaultPatternDayOfMonth;
            this.NotifyPropChange(PropertyIds.PatternDayOfMonth);
        }

        #endregion // PatternDayOfMonth

        #region PatternDaysOfWeek

        /// <summary>
        /// Returns/sets the day or days of the week.
        /// </summary>
        /// <exception cref="Exception">If the value assigned to this property is not supported by the type of recurrence represented by the current appointment.</exception>
        /// <remarks>
        /// <p class="body">If the frequency of recurrence (<see cref="PatternFrequency"/> property) is <b>Daily</b>, valid values for this property are <b>All</b> (for every day) and <b>AllWeekdays</b> (for every weekday).</p>
        /// <p class="body">If the frequency of recurrence (<see cref="PatternFrequency"/> property) is <b>Weekly</b>, valid values are <b>All</b>, <b>AllWeekdays</b>, <b>AllWeekendDays</b>, <b>Sunday,</b> <b>Monday</b>, <b>Tuesday</b>, <b>Wednesday, Thursday, Friday,</b> and <b>Saturday</b>.</p>
        /// <p class="body">If the frequency of recurrence (<see cref="PatternFrequency"/> property) is <b>Monthly</b> or <b>Yearly</b>, valid values are <b>AllWeekendDays</b>, <b>Sunday,</b> <b>Monday</b>, <b>Tuesday</b>, <b>Wednesday, Thursday, Friday,</b> and <b>Saturday</b>.</p>
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual RecurrencePatternDaysOfWeek PatternDaysOfWeek
        {
            get { return this.patternDaysOfWeek; }
            set
            {
                if (value == this.patternDaysOfWeek)
                    return;

                this.VerifyPropertySetting(PropertyIds.PatternDaysOfWeek, value);

                this.patternDaysOfWeek = value;

                // need to reget the recurrence summary
                this.NotifyPropChange(PropertyIds.PatternDaysOfWeek);
            }
        }

        /// <summary>
        /// Determines whether the PatternDaysOfWeek property should be persisted.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializePatternDaysOfWeek()
        {
            return this.PatternDaysOfWeek != defaultPatternDaysOfWeek;
        }

        /// <summary>
        /// Resets the PatternDaysOfWeek property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPatternDaysOfWeek()
        {
            if (this.patternDaysOfWeek == defaultPatternDaysOfWeek)
                return;

            this.patternDaysOfWeek = defaultPatternDaysOfWeek;
            this.NotifyPropChange(PropertyIds.PatternDaysOfWeek);
        }

        #endregion // PatternDaysOfWeek

        #region PatternFrequency

        /// <summary>
        /// Returns/sets how often the appointment occurs.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">If the value assigned is not defined in the <see cref="RecurrencePatternFrequency"/> enumeration.</exception>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual RecurrencePatternFrequency PatternFrequency
        {
            get { return this.patternFrequency; }
            set
            {
                if (value == this.patternFrequency)
                    return;

                this.VerifyPropertySetting(PropertyIds.PatternFrequency, value);

                this.patternFrequency = value;

                // need to reget the recurrence summary
                this.NotifyPropChange(PropertyIds.PatternFrequency);
            }
        }

        /// <summary>
        /// Determines whether the PatternFrequency property should be persisted.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializePatternFrequency()
        {
            return this.PatternFrequency != defaultPatternFrequency;
        }

        /// <summary>
        /// Resets the PatternFrequency property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPatternFrequency()
        {
            this.PatternFrequency = defaultPatternFrequency;
        }

        #endregion // PatternFrequency

        #region PatternInterval

        /// <summary>
        /// Returns/sets for what interval the appointment is recurring.
        /// </summary>
        /// <exception cref="Exception">If the value assigned is less than <b>1</b> or greater than <b>99</b>, or the value is greater than <b>999</b>
        /// and PatternFrequency is set to <b>Daily</b>.</exception>
        /// <remarks>
        /// <p class="body">If the <see cref="PatternFrequency"/> is set to <b>Daily</b>, the value of this property indicates the number of days in between the recurrences. The maximum value for the PatternInterval property with a PatternFrequency set to <b>Daily</b> is 999.</p>
        /// <p class="body">If the <see cref="PatternFrequency"/> is set to <b>Weekly</b>, the value of this property indicates the number of weeks in between the recurrences. The maximum value for the PatternInterval property with a PatternFrequency set to <b>Weekly</b> is 99.</p>
        /// <p class="body">If the <see cref="PatternFrequency"/> is set to <b>Monthly</b>, the value of this property indicates the number of months in between the recurrences. The maximum value for the PatternInterval property with a PatternFrequency set to <b>Monthly</b> is 99.</p>
        /// <p class="body">If the <see cref="PatternFrequency"/> is set to <b>Yearly</b>, the value of this property indicates the number of years in between the recurrences. The maximum value for the PatternInterval property with a PatternFrequency set to <b>Yearly</b> is 99.</p>
	    /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PatternInterval
        {
            get { return this.patternInterval; }
            set
            {
                if (value == this.patternInterval)
                    return;

                this.VerifyPropertySetting(PropertyIds.PatternInterval, value);

                this.patternInterval = value;

                // need to reget the recurrence summary
                this.NotifyPropChange(PropertyIds.PatternInterval);
            }
        }

        /// <summary>
        /// Determines whether the PatternInterval property should be persisted.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializePatternInterval()
        {
            return this.PatternInterval != defaultPatternInterval;
        }

        /// <summary>
        /// Resets the PatternInterval property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPatternInterval()
        {
            this.PatternInterval = defaultPatternInterval;
        }

        #endregion // PatternInterval

        #region PatternMonthOfYear

        /// <summary>
        /// The month the recurrence occurs. This property is only supported for a <see cref="PatternFrequency"/> of <see cref="RecurrencePatternFrequency.Yearly"/>.
        /// </summary>
        /// <exception cref="Exception">If the value assigned is less than 1 or greater than 12.</exception>
        /// <remarks>
        /// <note>The days range will automatically change in the editor based on how many days there are in the month selected. For example, if you select February, the highest day in the range will be either 28 or 29, depending on whether this is a leap year.</note>
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PatternMonthOfYear
        {
            get { return this.patternMonthOfYear; }
            set
            {
                if (value == this.patternMonthOfYear)
                    return;

                this.VerifyPropertySetting(PropertyIds.PatternMonthOfYear, value);

                this.patternMonthOfYear = value;

                // need to reget the recurrence summary
                this.NotifyPropChange(PropertyIds.PatternMonthOfYear);
            }
        }

        /// <summary>
        /// Determines whether the PatternMonthOfYear should be persisted.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializePatternMonthOfYear()
        {
            return this.PatternMonthOfYear != defaultPatternMonthOfYear;
        }

        /// <summary>
        /// Resets the PatternMonthOfYear property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPatternMonthOfYear()
        {
            if (this.patternMonthOfYear == defaultPatternMonthOfYear)
                return;

            this.patternMonthOfYear = defaultPatternMonthOfYear;
            this.NotifyPropChange(PropertyIds.PatternMonthOfYear);
        }

        #endregion // PatternMonthOfYear

        #region PatternOccurrenceOfDayInMonth

        /// <summary>
        /// The occurrence of day in a month. This property only applies if the <see cref="PatternType" /> Is set to <b>Calculated</b>.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">If the value assigned is not defined in the <see cref="RecurrencePatternOccurrenceOfDayInMonth" /> enumeration.</exception>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual RecurrencePatternOccurrenceOfDayInMonth PatternOccurrenceOfDayInMonth
        {
            get { return this.patternOccurrenceOfDayInMonth; }
            set
            {
                if (value == this.patternOccurrenceOfDayInMonth)
                    return;

                this.VerifyPropertySetting(PropertyIds.PatternOccurrenceOfDayInMonth, value);

                this.patternOccurrenceOfDayInMonth = value;

                // need to reget the recurrence summary
                this.NotifyPropChange(PropertyIds.PatternOccurrenceOfDayInMonth);
            }
        }

        /// <summary>
        /// Determines whether the PatternOccurrenceOfDayInMonth property should be persisted.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializePatternOccurrenceOfDayInMonth()
        {
            return this.PatternOccurrenceOfDayInMonth != defaultPatternOccurrenceOfDayInMonth;
        }

        /// <summary>
        /// Resets the PatternOccurrenceOfDayInMonth property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPatternOccurrenceOfDayInMonth()
        {
            this.PatternOccurrenceOfDayInMonth = defaultPatternOccurrenceOfDayInMonth;
        }

        #endregion // PatternOccurrenceOfDayInMonth

        #region PatternType

        /// <summary>
        /// Returns/sets how the pattern should be kept current.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">If the value assigned is not defined in the <see cref="RecurrencePatternType"/> enumeration.</exception>
        /// <remarks>
        /// <p class="body">If this property is set to <b>Explicit</b>, the pattern keeps the same day of the week (and month and/or year) in spite of how many weeks/months/years pass by. For example, if Mother's day is set with the <b>PatternType</b> property set to <b>Explicit</b> and the <b>RangeStartDate</b> property set to May 9, 2004, the event is set for Sunday, May 9, 2004, and is always on that day of the week. As time passes, going from week to week or month to month, the day will remain the same (day = 9), but the day of the week will not (day of the week = Sunday).</p>
        /// <p class="body">If this property is set to <b>Calculated</b>, the pattern keeps the same day of the week (and month and/or year) in spite of how many weeks/months/years pass by. For example, if Mother's day is set with the <b>PatternType</b> property set to <b>Calculated</b> and the <b>RangeStartDate</b> property set to May 9, 2004, the event is set for the second Sunday in May, and is always on the second Sunday of the month.</p>
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual RecurrencePatternType PatternType
        {
            get { return this.patternType; }
            set
            {
                if (value == this.patternType)
                    return;

                this.VerifyPropertySetting(PropertyIds.PatternType, value);

                this.patternType = value;

                // need to reget the recurrence summary
                this.NotifyPropChange(PropertyIds.PatternType);
            }
        }

        /// <summary>
        /// Determines whether the PatternType property should be persisted.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializePatternType()
        {
            return this.PatternType != defaultPatternType;
        }

        /// <summary>
        /// Resets the PatternType property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPatternType()
        {
            this.PatternType = defaultPatternType;
        }

        #endregion // PatternType

        #region RangeEndDate

        internal virtual RecurrenceRangeLimit _RangeLimit { get { return RecurrenceRangeLimit.LimitByDate; } }
        internal virtual int _RangeMaxOccurrences { get { return int.MaxValue; } }

        /// <summary>
        /// Gets/sets the date when the recurrence pattern ends.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException">If the value assigned is less than the range start date.</exception>
        /// <remarks>
        /// <p class="note"><b>Note:</b> If you set the time of day for the specified end date then only occurrences that occur on or before the end date and come before the end time will be generated (if the recurrence has an end date).</p>
        /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("LD_P_AppointmentRecurrence_RangeEndDate")]
        [LocalizedCategory("LC_Behavior")]
        public virtual DateTime RangeEndDate
        {

            get { return this.rangeEndDate; } 

            set
            {
                // The comparison uses the raw value with time, so assigning the same date with a
                // different time still runs verification and notification.
                if (value != this.rangeEndDate)
                {
                    // If the time is set, then that limits further the occurrences generated. The user
                    // still get the same number of occurrences even if we have odd dates. Change
                    // to strip time information.
                    //
                    DateTime dt = value.Date;
                    this.VerifyPropertySetting(PropertyIds.RangeEndDate, dt);

                    this.rangeEndDate = dt; 

                    // need to reget the recurrence summary
                    this.NotifyPropChange(PropertyIds.RangeEndDate);
                }
            }
        }

        /// <summary>
        /// Determines whether the RangeEndDate property should be persisted.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeRangeEndDate()
        {
            return this.rangeEndDate != defaultRangeEndDate;
        }

        /// <summary>
        /// Resets the RangeEndDate property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRangeEndDate()
        {
            this.RangeEndDate = defaultRangeEndDate;
        }

        /// <summary>
        /// An end date of MinValue means no end is set and resolves to DateTime.MaxValue.
        /// </summary>
        internal virtual DateTime RangeEndDateResolved
        {
            get
            {
                DateTime rangeEnd = this.RangeEndDateRaw;

                // Trying to cut down on conversions just calling directly the internal rangeEndDate
                // instead of the property.
                return rangeEnd != DateTime.MinValue
                    ? rangeEnd
                    : DateTime.MaxValue;
            }
        }

        internal DateTime RangeEndDateRaw
        {
            get
            {
                return this.rangeEndDate;
            }
        }

        #endregion // RangeEndDate

        #region RangeStartDate

        /// <summary>
        /// Gets/sets the date when the recurrence pattern begins (can be set in the root appointment only; applies to the entire series).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [LocalizedDescription("LD_P_AppointmentRecurrence_RangeStartDate")]
        [LocalizedCategory("LC_Behavior")]
        public virtual DateTime RangeStartDate
        {
            get { return this.rangeStartDate; } 
            set
            {
                if (value != this.rangeStartDate)
                {
                    // If the time is set, then that limits further the occurrences generated. The user
                    // still get the same number of occurrences even if we have odd dates. Change
                    // to strip time information.
                    //
                    DateTime dt = value.Date;
                    this.VerifyPropertySetting(PropertyIds.RangeStartDate, dt);

                    this.rangeStartDate = dt; 

                    this.VerifyRootAppointmentTimes();

                    // need to reget the recurrence summary
                    this.NotifyPropChange(PropertyIds.RangeStartDate);
                }
            }
        }

        /// <summary>
        /// Determines whether the RangeStartDate property should be persisted.
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeRangeStartDate()
        {
            return this.RangeStartDate != defaultRangeStartDate;
        }

        /// <summary>
        /// Resets the RangeStartDate property to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRangeStartDate()
        {
            this.RangeStartDate = defaultRangeStartDate;
        }

        #endregion // RangeStartDate


        #region Description
        /// <summary>
        /// Returns a string representing the recurrence properties of the appointment. 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Description
        {
            get
            {
                const int initBuilderSize = 50;

                // build the descriptive part
                StringBuilder partFrequency = new StringBuilder(" ", initBuilderSize);
                StringBuilder partRangeStart = new StringBuilder(" ", initBuilderSize);
                StringBuilder partRangeEnd = new StringBuilder(" ", initBuilderSize);
                StringBuilder partRangeOccurrenceDuration = new StringBuilder(" ", initBuilderSize);

                switch (this.PatternFrequency)
                {
                    case RecurrencePatternFrequency.Daily:
                        {
                            if (this.PatternDaysOfWeek == RecurrencePatternDaysOfWeek.All)
                            {
                                partFrequency.Append("every");
                                if (this.PatternInterval == 1)
                                    partFrequency.Append(" day");
                                else
                                {
                                    partFrequency.Append(" ");
                                    partFrequency.Append(this.PatternInterval.ToString());
                                    partFrequency.Append(" days");
                                }
                            }
                            else if (this.PatternDaysOfWeek == RecurrencePatternDaysOfWeek.AllWeekdays)
                                partFrequency.Append("every weekday");

                            break;
                        }

                    case RecurrencePatternFrequency.Weekly:
                        {
                            partFrequency.Append("every");
                            if (this.PatternInterval > 1)
                            {
                                partFrequency.Append(" ");
                                partFrequency.Append(this.PatternInterval.ToString());
                                partFrequency.Append(" weeks on");
                            }
                            partFrequency.Append(" ");
                            partFrequency.Append(GetRecurrencePatternDaysOfWeekString(this.PatternDaysOfWeek));
                            break;
                        }

                    case RecurrencePatternFrequency.Monthly:
                        {
                            if (this.PatternType == RecurrencePatternType.Explicit)
                            {
                                partFrequency.Append("day ");
                                partFrequency.Append(this.PatternDayOfMonth.ToString());
                            }
                            else
                            {
                                partFrequency.Append("the ");
                                partFrequency.Append(this.PatternOccurrenceOfDayInMonth.ToString().ToLower());
                                partFrequency.Append(" ");
                                partFrequency.Append(GetRecurrencePatternDaysOfWeekString(this.PatternDaysOfWeek));
                            }
                            partFrequency.Append(" of every");
                            if (this.PatternInterval == 1)
                                partFrequency.Append(" month");
                            else
                            {
                                partFrequency.Append(" ");
                                partFrequency.Append(this.PatternInterval.ToString());
                                partFrequency.Append(" months");
                            }
                            break;
                        }

                    case RecurrencePatternFrequency.Yearly:
                        {
                            // An unset month (0) is clamped to January so the index stays in
                            // range.
                            string month = DateRecurrence.MonthsOfYear[Math.Max(this.PatternMonthOfYear, 1) - 1];
                            if (this.PatternType == RecurrencePatternType.Explicit)
                            {
                                partFrequency.Append("every ");
                                partFrequency.Append(month);
                                partFrequency.Append(" ");
                                partFrequency.Append(this.PatternDayOfMonth.ToString());
                            }
                            else
                            {
                                partFrequency.Append("the ");
                                partFrequency.Append(this.PatternOccurrenceOfDayInMonth.ToString().ToLower());
                                partFrequency.Append(" ");
                                partFrequency.Append(GetRecurrencePatternDaysOfWeekString(this.PatternDaysOfWeek));
                                partFrequency.Append(" of ");
                                partFrequency.Append(month);
                            }
                            break;
                        }

                    default:
                        break;
                }

                partRangeStart.Append("effective ");
                partRangeStart.Append(this.RangeStartDate.ToShortDateString());

                // VerifyRangeEndDate must run before RangeEndDate is read so the text shows the
                // adjusted end.
                if (this._RangeLimit != RecurrenceRangeLimit.NoLimit)
                {
                    // Also call the VerifyRangeEndDate because when accessing parent appointment
                    // we need to call VerifyRangeEndDate on the parent appointment. Basically
                    // the _RangeLimit getter fiddles with the range end limit so we need to call
                    // VerifyRangeEndDate to have the recurrence verify that it's range end date
                    // doesn't go past the parent appointment's resolved end date.
                    //
                    this.VerifyRangeEndDate( );

                    partRangeEnd.Append("until ");
                    partRangeEnd.Append(this.RangeEndDate.ToShortDateString());
                }
                else
                    partRangeEnd.Remove(0, partRangeEnd.Length);

                if (this.IncludeTimeSpanInDescription)
                {
                    TimeSpan span = this._OccurrenceDuration;
                    DateTime startTime = this._OccurrenceStartTime;

                    // A one-day span starting at midnight reads as all-day, and no time part is
                    // added.
                    bool timeSpanIsAllDay = 
                        span.TotalDays == 1 && 
                        startTime.Hour == 0 && 
                        startTime.Minute == 0;

                    if (!timeSpanIsAllDay)
                    {
                        partRangeOccurrenceDuration.Append("from ");
                        partRangeOccurrenceDuration.Append(startTime.ToShortTimeString());
                        if (span.TotalDays >= 1)
                        {
                            partRangeOccurrenceDuration.Append(" for ");
                            partRangeOccurrenceDuration.Append(DateRecurrence.FormatTimeSpan(span, false));
                        }
                        else
                        {
                            partRangeOccurrenceDuration.Append(" to ");
                            partRangeOccurrenceDuration.Append(startTime.Add(span).ToShortTimeString());
                        }
                    }
                    else
                        partRangeOccurrenceDuration.Remove(0, partRangeOccurrenceDuration.Length);
                }

                StringBuilder partFinalResult = new StringBuilder("Occurs", 200);

                if (partFrequency.Length > 0)
                    partFinalResult.Append(partFrequency);

                if (partRangeStart.Length > 0)
                    partFinalResult.Append(partRangeStart);

                if (partRangeEnd.Length > 0)
                    partFinalResult.Append(partRangeEnd);

                if (partRangeOccurrenceDuration.Length > 0)
                    partFinalResult.Append(partRangeOccurrenceDuration);

                partFinalResult.Append(".");

                return partFinalResult.ToString();
            }
        }
        #endregion // Description

        #endregion Properties

        #region Methods

        #region Base Class Overrides

        #region OnDispose

        /// <summary>
        /// Called internally when the object is being disposed.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose ();
        }

        #endregion OnDispose

        #endregion Base Class Overrides

        #region Public

        #region Reset

        /// <summary>
        /// Resets all properties to their default values.
        /// </summary>
        public virtual void Reset()
        {
            this.ResetPatternDayOfMonth ();
            this.ResetPatternDaysOfWeek ();
            this.ResetPatternFrequency ();
            this.ResetPatternInterval ();
            this.ResetPatternMonthOfYear ();
            this.ResetPatternOccurrenceOfDayInMonth ();
            this.ResetPatternType ();
            this.ResetRangeEndDate ();
            this.ResetRangeStartDate ();

            this.ResetTag ();
        }

        #endregion Reset

        #region ShouldSerialize

        /// <summary>
        /// Indicates whether any property should be persisted.
        /// </summary>
        /// <returns></returns>
        public virtual bool ShouldSerialize()
        {
            return this.ShouldSerializePatternDayOfMonth() ||
                this.ShouldSerializePatternDaysOfWeek() ||
                this.ShouldSerializePatternFrequency() ||
                this.ShouldSerializePatternInterval() ||
                this.ShouldSerializePatternMonthOfYear() ||
                this.ShouldSerializePatternOccurrenceOfDayInMonth() ||
                this.ShouldSerializePatternType() ||
                this.ShouldSerializeRangeEndDate() ||
                this.ShouldSerializeRangeStartDate() ||
                this.ShouldSerializeTag();
        }

        #endregion ShouldSerialize

        #endregion Public
        
        #region Internal

		internal virtual DateTime EndOfRecurrence
		{
			get
			{
				DateTime endOfRecurrence = this.RangeEndDateResolved;

                // A set end date is widened to the end of that day so occurrences on the last day
                // are still included.
                if ( endOfRecurrence != DateTime.MaxValue )
                    endOfRecurrence = UltraCalendarInfo.ForceLatestTimeOfDay( endOfRecurrence );

                return endOfRecurrence;
			}
		}

        internal int MaxPatternInterval
        {
            get { return this.PatternFrequency == RecurrencePatternFrequency.Daily ? 999 : 99; }
        }

        internal virtual bool IncludeTimeSpanInDescription
        {
            get { return false; }
        }
        
        /// <summary>
        /// Validates a new value before it is stored. A nested call made while validating, such as
        /// the automatic PatternDaysOfWeek change below, is not checked again, so the new frequency
        /// and the adjusted days are not tested against each other.
        /// </summary>
        internal virtual void VerifyPropertySetting(PropertyIds propId, object propVal)
        {
            // When calling these properties programmatically from within this method, we need to check
            // to see if we're already in the middle of verifying a property (to prevent any infinite loops).
            //
            if (this.isInVerifyPropertySetting)
                return;

            try
            {
                this.isInVerifyPropertySetting = true;

                switch (propId)
                {
                    case PropertyIds.RangeEndDate:
                    case PropertyIds.RangeStartDate:
                    {
                        break;
                    }

                    case PropertyIds.PatternDayOfMonth:
                    {
                        int PatternDayOfMonth = (int)propVal;
                        if (PatternDayOfMonth < 1 || PatternDayOfMonth > DateRecurrence.maxPatternDayOfMonth)
                            throw new ArgumentOutOfRangeException(SR.GetString("LE_AppointmentRecurrence_PatternDayOfMonth_OutOfRange", DateRecurrence.maxPatternDayOfMonth));

                        break;
                    }

                    case PropertyIds.PatternDaysOfWeek:
                    {
                        // Any combination of the seven day bits (0 to 127) is accepted here; the
                        // frequency checks below narrow it further.
                        if ((int)propVal < 0 || (int)propVal > 127)
                            throw new ArgumentOutOfRangeException();

                        RecurrencePatternDaysOfWeek daysOfWeek = (RecurrencePatternDaysOfWeek)propVal;

                        // PatternFrequency is the pattern frequency that's currently being used for
                        // the recurrence we are verifying a new pattern days of week property against
                        // this.PatternFrequency.
                        //
                        if (this.PatternFrequency == RecurrencePatternFrequency.Daily)
                        {
                            if (daysOfWeek != RecurrencePatternDaysOfWeek.All &&
                                daysOfWeek != RecurrencePatternDaysOfWeek.AllWeekdays)
                                throw new Exception(SR.GetString("LE_AppointmentRecurrence_InvalidPatternDaysOfWeekValue_Daily"));
                        }
                        else if (this.PatternFrequency == RecurrencePatternFrequency.Weekly)
                        {
                            if (daysOfWeek == RecurrencePatternDaysOfWeek.None)
                            {
                                throw new Exception(SR.GetString("LE_AppointmentRecurrence_InvalidPatternDaysOfWeekValue_Weekly"));
                            }

                            // In a weekly pattern an occurrence must not last longer than the
                            // shortest gap between selected days, or occurrences would overlap.
                            // For example, Mon+Tue rejects a duration over 1 day.
                            if (GetShortestDurationFromDaysOfWeek(daysOfWeek).TotalMinutes < _OccurrenceDuration.TotalMinutes)
                            {
                                throw new Exception(SR.GetString("LE_AppointmentRecurrence_PatternDaysOfWeek_DurationCannotExceedFrequency"));
                            }
                        }
                        else
                        {
                            if (daysOfWeek == RecurrencePatternDaysOfWeek.All ||
                                daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekdays ||
                                daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekendDays ||
                                daysOfWeek == RecurrencePatternDaysOfWeek.Sunday ||
                                daysOfWeek == RecurrencePatternDaysOfWeek.Monday ||
                                daysOfWeek == RecurrencePatternDaysOfWeek.Tuesday ||
                                daysOfWeek == RecurrencePatternDaysOfWeek.Wednesday ||
                                daysOfWeek == RecurrencePatternDaysOfWeek.Thursday ||
                                daysOfWeek == RecurrencePatternDaysOfWeek.Friday ||
                                daysOfWeek == RecurrencePatternDaysOfWeek.Saturday
                                )
                            {
                                break;
                            }
                            throw new Exception(SR.GetString("LE_AppointmentRecurrence_InvalidPatternDaysOfWeekValue_MonthlyYearly"));
                        }
                        break;
                    }

                    case PropertyIds.PatternFrequency:
                    {
                        RecurrencePatternFrequency PatternFrequency = (RecurrencePatternFrequency)propVal;

                        if (!Enum.IsDefined(typeof(RecurrencePatternFrequency), propVal))
                            throw new ArgumentOutOfRangeException();

                        // If the PatternDaysOfWeek is not allowed for the specified PatternFrequency
                        // however it is valid in general, then automatically set it to a valid day of week
                        // value. 
                        //
                        if (PatternFrequency == RecurrencePatternFrequency.Daily &&
                            this.PatternDaysOfWeek != RecurrencePatternDaysOfWeek.AllWeekdays)
                        {
                            this.PatternDaysOfWeek = RecurrencePatternDaysOfWeek.All;
                        }
                        
                        if (PatternFrequency == RecurrencePatternFrequency.Weekly &&
                            this.PatternDaysOfWeek == RecurrencePatternDaysOfWeek.None)
                        {
                            // Switching to Weekly with no day selected picks the series start's
                            // weekday when there is a root appointment, otherwise today's weekday.
                            if (this._RootAppointment != null)
                                this.PatternDaysOfWeek = DateRecurrence.GetRecurrencePatternDaysOfWeekFromDayOfWeek(this.RangeStartDate.DayOfWeek);
                            else
                                this.PatternDaysOfWeek = DateRecurrence.GetRecurrencePatternDaysOfWeekFromDayOfWeek(DateTime.Today.DayOfWeek);
                        }

                        break;
                    }

                    case PropertyIds.PatternInterval:
                        int PatternInterval = (int)propVal;
                        if (PatternInterval < 1 || PatternInterval > this.MaxPatternInterval)
                            throw new ArgumentOutOfRangeException(SR.GetString("LE_AppointmentRecurrence_PatternInterval_OutOfRange", this.MaxPatternInterval));
                        break;

                    case PropertyIds.PatternMonthOfYear:
                        int PatternMonthOfYear = (int)propVal;
                        if (PatternMonthOfYear < 1 || PatternMonthOfYear > DateRecurrence.maxPatternMonthOfYear)
                            throw new ArgumentOutOfRangeException(SR.GetString("LE_AppointmentRecurrence_PatternMonthOfYear_OutOfRange", DateRecurrence.maxPatternMonthOfYear));

                        break;

                    case PropertyIds.PatternOccurrenceOfDayInMonth:
                        if (!Enum.IsDefined(typeof(RecurrencePatternOccurrenceOfDayInMonth), propVal))
                            throw new ArgumentOutOfRangeException();

                        break;

                    case PropertyIds.PatternType:
                        if (!Enum.IsDefined(typeof(RecurrencePatternType), propVal))
                            throw new ArgumentOutOfRangeException();

                        break;

                    default:
                        Debug.Assert(false, "Unknown PropertyId specified in DateRecurrence.VerifyPropertySetting (" + propId.ToString() + ")");
                        break;
                }
            }
            finally
            {
                this.isInVerifyPropertySetting = false;
            }
        }

        /// <summary>
        /// Determines whether the duration of an appointment's recurrence is valid based on the appointment's <see cref="PatternFrequency"/> property and pattern days of week. 
        /// </summary>
        /// <param name="value">Contains the duration of the appintment's occurrence to verify.</param>
        /// <param name="longestValidDuration">Returns the maximum valid TimeSpan provided the PatternDaysOfWeek property.</param>
        /// <returns>Returns true if the duration of the appointment's occurrence is valid. If the method returns false, the longestValidDuration parameter will return the maximum valid TimeSpan provided the PatternDaysOfWeek property.</returns>
        internal virtual bool IsOccurrenceDurationValid(TimeSpan value, out TimeSpan longestValidDuration)
        {
            longestValidDuration = TimeRange.MaxValue;
            return true;
        }
        
        internal bool HasOccurrence(DateTime date)
        {
            DateTime rangeStart = date.Date;
            DateTime rangeEnd = UltraCalendarInfo.ForceLatestTimeOfDay( rangeStart );
            return this.DoesDateRangeHaveActivity( rangeStart, rangeEnd );
        }

        internal bool DoesDateRangeHaveActivity(DateTime rangeStartDate, DateTime rangeEndDate)
        {
            return this.DoesDateRangeHaveActivity( rangeStartDate, rangeEndDate, true );
        }

        internal virtual bool DoesDateRangeHaveActivity(DateTime rangeStartDate, DateTime rangeEndDate, bool includeHidden)
        {
            bool hasOccurrence = this.GenerateOccurrences(null,  rangeStartDate, rangeEndDate, RecurrenceEngineTaskType.QueryHasActivity );
            return hasOccurrence;
        }

        /// <summary>
        /// When true, generation needs a root appointment and puts appointments in the list instead
        /// of dates.
        /// </summary>
        internal virtual bool SupportsAppointments { get { return false; } } 

        /// <summary>
        /// Overridden where appointments are supported; this class has none.
        /// </summary>
        internal virtual Appointment _RootAppointment { get { return null; } } 

        internal virtual UltraCalendarInfo CalendarInfoForAppointments { get { return null; } }

        /// <summary>
        /// A non-null result means this date has its own variance appointment, which replaces the
        /// generated occurrence.
        /// </summary>
        internal virtual Appointment GetVariance(DateTime occurrenceDate)
        {
            return null;
        }

        internal virtual Appointment GetAppointmentForOccurrence(DateTime occurrenceDate)
        {
            return null;
        }

        internal virtual List<Appointment> GetVariances( DateTime occurrenceDate )
        {
            return null;
        }
        
        /// <summary>
        /// Core engine behind every query: walks the pattern from a computed start point and,
        /// depending on task, fills the list, answers whether anything falls in the range, finds
        /// the first occurrence on or after the range start, or rewrites rangeEndDate to the date
        /// of the _RangeMaxOccurrences-th occurrence. Returns true only if a non-removed occurrence
        /// landed in the range (or, for CalculateRangeEndDate, whether the last counted occurrence
        /// was in range).
        /// </summary>
        internal bool GenerateOccurrences(
            ArrayList list,
            DateTime rangeStartDate,
            DateTime rangeEndDate,
            RecurrenceEngineTaskType task )
        {
            Debug.Assert( task != RecurrenceEngineTaskType.PopulateList || null != list
                , "GenerateOccurrences was called to populate a list, but the list is null.");
            // Populating with no list would have nowhere to put results, so the call is treated as
            // finding nothing rather than throwing.
            if ( task == RecurrenceEngineTaskType.PopulateList && null == list )
                return false;

            // Seconds are dropped from both bounds so comparisons against occurrence times, which
            // are built with zero seconds in the monthly/yearly branch, are not thrown off by a
            // few seconds.
            rangeStartDate = UltraCalendarInfo.RemoveSeconds( rangeStartDate );
            rangeEndDate = UltraCalendarInfo.RemoveSeconds( rangeEndDate );

            bool supportsAppointments = this.SupportsAppointments;

			if( supportsAppointments && (null == this._RootAppointment) )
				return false;
			
			// A reversed range is swapped rather than rejected, so callers may pass the bounds in
			// either order.
			if( rangeStartDate > rangeEndDate )
            {
                DateTime tmp = rangeStartDate;
                rangeStartDate = rangeEndDate;
                rangeEndDate = tmp;
            }

            UltraCalendarInfo calInfo = this.CalendarInfoForAppointments;
            if ( null != calInfo )
            {
                if ( rangeEndDate < calInfo.MinDate || rangeStartDate > calInfo.MaxDate )
                    return false;
            }

            // Computing the end date or looking for the next occurrence must be able to run past
            // the current end of the range, so the limit is lifted to DateTime.MaxValue for those
            // two tasks.
            DateTime endOfRecurrence = 
                task == RecurrenceEngineTaskType.CalculateRangeEndDate || 
                task == RecurrenceEngineTaskType.GetNextOccurrence
                ? DateTime.MaxValue
                : this.EndOfRecurrence;

            // Early out when the query range lies wholly outside the recurrence. A range that
            // starts exactly at the end of the recurrence only counts when the occurrence has zero
            // length.
            if ( rangeEndDate < this.RangeStartDate ||
                rangeStartDate > endOfRecurrence || 
                ( rangeStartDate == endOfRecurrence && this._OccurrenceDuration > TimeSpan.Zero ) )
                return false;

            int occurrencesGenerated = 0;

            DateTime occurrenceDate = this.GetExactOccurrenceStartDateTime( rangeStartDate.Date );
            // Starts no more than about one interval (or one year for monthly/yearly) before the
            // query, instead of walking from RangeStartDate every time.
            occurrenceDate = this.GetFirstOccurrenceDateForDateRange( occurrenceDate );
            // With a count limit, every occurrence from the start of the series must be counted,
            // or the count would restart at the query range and more than the maximum would be
            // listed.
            if ( RecurrenceRangeLimit.LimitByNumberOfOccurrences == this._RangeLimit && task == RecurrenceEngineTaskType.PopulateList )
            {
                // If we need to limit the occurrences by count, then generate from the first occurrence
                // instead of the date. This is to bypass list's limit of max 999,999 items.
                //
                occurrenceDate = this.RangeStartDate;
                occurrenceDate = occurrenceDate.Date;
            }
            bool anythingAdded = false;

            int PatternInterval = this.PatternInterval;
            int maxOccurrences = this._RangeMaxOccurrences;
            RecurrenceRangeLimit rangeLimit = this._RangeLimit;

            switch ( this.PatternFrequency )
            {
                case RecurrencePatternFrequency.Daily:
                {
                    // Loop through all of the days until we hit the end range or an exception date.
                    int dateIncrement = 1;
                    //
                    TimeSpan intervalIncrement = new TimeSpan( dateIncrement, 0, 0, 0 );

                    // The backtracked start may come before the series start; occurrences never
                    // begin before RangeStartDate.
                    if ( occurrenceDate < this.RangeStartDate )
                        occurrenceDate = this.RangeStartDate;

                    // Keep track of which dates we've generated so we don't generate the same
                    // date twice for recurring appointments. Bug with '1 day every other day' appointments.
                    //
                    Hashtable generatedOccurrences = supportsAppointments ?
                        ( ( null != list ) ? new Hashtable( list.Capacity ) : new Hashtable( 32 ) )
                        : null;
                   
                    while ( occurrenceDate <= rangeEndDate )
                    {
                        // Weekday-only daily patterns step over Saturday and Sunday without
                        // counting them as occurrences.
                        if ( ( RecurrencePatternDaysOfWeek.AllWeekdays == this.PatternDaysOfWeek ) &&
                            ( ( System.DayOfWeek.Saturday == occurrenceDate.DayOfWeek || System.DayOfWeek.Sunday == occurrenceDate.DayOfWeek ) ) )
                        {
                            occurrenceDate = occurrenceDate.Add( intervalIncrement );
                            continue;
                        }


                        DateTime occurrenceStartDate = occurrenceDate;
                        bool shouldSkipOccurrence = this.ShouldSkipOccurrence( occurrenceDate, generatedOccurrences, out occurrenceStartDate );

                        // Use the occurrence date expanded to cover the entire date. Hiding of
                        // generated appointments is already handled by ShouldSkipOccurrence.
                        //
                        bool occurrenceInRange = IsOccurrenceInRange( occurrenceStartDate, rangeStartDate, rangeEndDate );
                        
                        if ( !shouldSkipOccurrence )
                        {
                            occurrencesGenerated++;

                            // Needed to do this check here since the user needs a number of occurrences
                            // of say 5. IMO the code for not skipping occurrence slipped below and therefore
                            // it appeared as though it generated 6 occurrences which it did but the 6th one
                            // was skipped since the user asked for only 5 occurrences.
                            //
                            if ( occurrencesGenerated == this._RangeMaxOccurrences && task == RecurrenceEngineTaskType.CalculateRangeEndDate )
                            {
                                // Writes the field directly so no verification or change
                                // notification runs while occurrences are being generated.
                                this.rangeEndDate = occurrenceDate;
                                return occurrenceInRange;
                            }

                            if ( RecurrenceRangeLimit.LimitByNumberOfOccurrences == rangeLimit && occurrencesGenerated > maxOccurrences )
                            {
                                break;
                            }
                            else if ( RecurrenceRangeLimit.LimitByDate == rangeLimit && occurrenceDate > endOfRecurrence )
                            {
                                break;
                            }
                            else if ( !this.IsDateInMinMaxRange( occurrenceDate ) )
                                break;

                            if ( occurrenceInRange )
                            {
                                Appointment sourceAppt = this.GetVariance( occurrenceStartDate );

                                bool variesFromException = null != sourceAppt;
                                // A variance that exists but is marked removed means this date
                                // produces nothing, so anythingAdded is false for it.
                                bool removedVariance = variesFromException && sourceAppt.IsRemoved;
                                anythingAdded = !removedVariance;

                                if ( !variesFromException )
                                {
                                    if ( supportsAppointments )
                                        generatedOccurrences.Add( occurrenceStartDate, null );

                                    if ( list != null )
                                        list.Add( supportsAppointments ? this.GetAppointmentForOccurrence( occurrenceStartDate ) : (object)occurrenceStartDate );

                                    // The first date added fixes the step. For an "every N days"
                                    // pattern the walk then jumps N days at a time instead of
                                    // testing each day, e.g. interval 3 after a match on the 1st
                                    // visits the 4th, 7th, 10th. Weekday-only patterns keep
                                    // stepping one day because they must skip weekends.
                                    if  ( dateIncrement == 1 )
                                    {
                                        // Handle the case where there may be an interval but dates should be skipped
                                        // (i.e. appointments recurring every weekday every other week). In this case
                                        // it should only be a process of incrementing the interval.
                                        //
                                        if ( 1 < PatternInterval && 
                                            RecurrencePatternDaysOfWeek.All == this.PatternDaysOfWeek )
                                        {
                                            dateIncrement = PatternInterval;
                                            intervalIncrement = new TimeSpan( dateIncrement, 0, 0, 0 );
                                        }
                                    }
                                }

                                if ( task == RecurrenceEngineTaskType.GetNextOccurrence && anythingAdded )
                                {
                                    // When a moved variance exists for this date, the first one
                                    // starting at or after the query start replaces the plain
                                    // occurrence in the result.
                                    List<Appointment> variances = this.GetVariances( occurrenceStartDate );
                                    if ( null != variances && 0 < variances.Count )
                                    {
                                        foreach ( Appointment variance in variances )
                                        {
                                            if ( variance.StartDateTime < rangeStartDate )
                                                continue;

                                            list.Clear( );
                                            list.Add( supportsAppointments ? variance : (object)occurrenceStartDate );
                                            break;
                                        }
                                    }

                                    return true;
                                }
                                else if ( task == RecurrenceEngineTaskType.QueryHasActivity && anythingAdded )
                                    return true;
                            }
                        }

                        occurrenceDate = occurrenceDate.Add( intervalIncrement );
                    }

                    break;
                }

                case RecurrencePatternFrequency.Weekly:
                {
                    // Increment by the PatternInterval weeks and days within that week that we've determined
                    // will be valid dates (based on the day of week flags).
                    //
                    TimeSpan intervalIncrement = new TimeSpan( 7, 0, 0, 0 );

                    // To be exact, move to the beginning of the week based on the calendar's
                    // first day of the week.
                    //
                    System.DayOfWeek currentWeekStart = null != calInfo ? (System.DayOfWeek)calInfo.FirstDayOfWeekResolved : System.DayOfWeek.Sunday;
                    RecurrencePatternDaysOfWeek patternDaysOfWeekStart = GetRecurrencePatternDaysOfWeekFromDayOfWeek( currentWeekStart );

                    while ( occurrenceDate.DayOfWeek != currentWeekStart )
                        occurrenceDate = occurrenceDate.AddDays( -1 );

                    // Loop through all weeks... the inner loop will iterate through the days of the week based
                    // on the pattern.
                    //
                    while ( occurrenceDate <= rangeEndDate )
                    {
                        // Determine what days fall within this week to check.
                        //
                        int weekStartDiff = 0;
                        bool endLoop = false;

                        // The seven single-day flags in order starting at the week's first day,
                        // e.g. a week starting Monday gives Monday through Saturday, then Sunday.
                        List<RecurrencePatternDaysOfWeek> recurrencePatternDaysOfWeek = GetRecurrencePatternDaysOfWeek( patternDaysOfWeekStart );
                        foreach ( RecurrencePatternDaysOfWeek daysOfWeek in recurrencePatternDaysOfWeek )
                        {
                            DateTime weekDate = 0 == weekStartDiff ? occurrenceDate : occurrenceDate.AddDays( weekStartDiff );
                            
                            if ( weekDate > rangeEndDate )
                            {
                                endLoop = true;
                                break;
                            }

                            weekStartDiff++;

                            bool occurrenceInRange = IsOccurrenceInRange( weekDate, rangeStartDate, rangeEndDate );
                            // Whole weeks that fall between intervals are skipped here; the
                            // remaining days are then tested against the day-of-week flags.
                            bool shouldSkipOccurrence = this.ShouldSkipOccurrence( weekDate );

                            if ( shouldSkipOccurrence )
                                continue;

                            // An occurrence starting after the end of the recurrence ends this
                            // week only. The outer loop stops once a later check sets endLoop.
                            DateTime occurrenceEndDateTime = weekDate.Date;
                            occurrenceEndDateTime = occurrenceEndDateTime.Add( this._OccurrenceStartTime.TimeOfDay );
                            if ( occurrenceEndDateTime > endOfRecurrence )
                                break;

                            // Calendar is not supposed to look at time. It's supposed to look at only date.
                            //
                            bool isPatternDay = ( ( this.PatternDaysOfWeek & daysOfWeek ) == daysOfWeek ) &&
                                weekDate.Date >= this.RangeStartDate.Date;

                            if ( isPatternDay )
                                occurrencesGenerated++;

                            if ( occurrencesGenerated == this._RangeMaxOccurrences && task == RecurrenceEngineTaskType.CalculateRangeEndDate )
                            {
                                this.rangeEndDate = weekDate;
                                return occurrenceInRange;
                            }

                            if ( RecurrenceRangeLimit.LimitByNumberOfOccurrences == rangeLimit && occurrencesGenerated > maxOccurrences )
                            {
                                endLoop = true;
                                break;
                            }
                            else if ( RecurrenceRangeLimit.LimitByDate == rangeLimit && weekDate.Date > endOfRecurrence )
                            {
                                endLoop = true;
                                break;
                            }
                            else if ( !this.IsDateInMinMaxRange( weekDate ) )
                                occurrenceInRange = false;

                            if ( isPatternDay && occurrenceInRange )
                            {
                                Appointment sourceAppt = this.GetVariance( weekDate );

                                bool variesFromException = null != sourceAppt;
                                bool removedVariance = variesFromException && sourceAppt.IsRemoved;
                                anythingAdded = !removedVariance;

                                if ( !variesFromException )
                                {
                                    if ( null != list )
                                        list.Add( supportsAppointments ? this.GetAppointmentForOccurrence( weekDate ) : (object)weekDate );

                                    // The outer step widens to PatternInterval weeks only after
                                    // the first real occurrence, so the walk does not jump past
                                    // the first matching week. For example, with interval 2 the
                                    // step goes from 7 to 14 days.
                                    intervalIncrement = new TimeSpan( PatternInterval * 7, 0, 0, 0 );
                                }

                                if ( task == RecurrenceEngineTaskType.GetNextOccurrence && anythingAdded )
                                    return true;
                                else if ( task == RecurrenceEngineTaskType.QueryHasActivity && anythingAdded )
                                    return true;
                            }
                        }
                        
                        if ( endLoop )
                            break;

                        occurrenceDate = occurrenceDate.Add( intervalIncrement );
                    }

                    break;
                }

                case RecurrencePatternFrequency.Monthly:
                case RecurrencePatternFrequency.Yearly:
                {
                    bool isYearly = this.PatternFrequency == RecurrencePatternFrequency.Yearly;
                    // What we need to do here is first get what month it is, then get the 'day'
                    // and then determine how far into the week or month it that occurs
                    //
                    occurrenceDate = new DateTime( occurrenceDate.Year, isYearly ? 1 : occurrenceDate.Month, 1, occurrenceDate.Hour, occurrenceDate.Minute, 0 );

                    // Have to add 12 however so that we count by years correctly
                    // For example, we need to make sure we gen for interal 4 years (which equals 48 months???)
                    //
                    DateTime rangeStart = this.RangeStartDate;
                    // Months are counted as year*12+month so the interval modulo works across year
                    // boundaries, e.g. March 2024 is 24291 and May 2024 is 24293.
                    int origMonth = (rangeStart.Year * 12) + rangeStart.Month;

                    int PatternMonthOfYear = this.PatternMonthOfYear;
                    // An unset month of year (0) is treated as January, which is also what
                    // Description shows.
                    if ( PatternMonthOfYear < 1 )
                        PatternMonthOfYear = 1;

                    while ( occurrenceDate <= rangeEndDate )
                    {
                        bool validMonth = false;

                        // Yearly patterns accept only the pattern month; PatternInterval is not
                        // tested here, so every year matches.
                        if ( isYearly )
                            validMonth = PatternMonthOfYear == occurrenceDate.Month;
                        else
                        {
                            int currMonth = (occurrenceDate.Year * 12) + occurrenceDate.Month;

                            int monthsAway = currMonth - origMonth;

                            // Fix for the case in which yearly interval is 2. When we should generate new
                            // dates at every 2 year interval but the last generation of an appointment was
                            // in the same year as the current occurrence... we should generate a new occurrence.
                            //
                            validMonth = 1 == PatternInterval || 0 == (monthsAway % PatternInterval);
                        }

                        if ( !validMonth )
                        {
                            occurrenceDate = occurrenceDate.AddMonths( 1 );
                            continue;
                        }

                        DateTime occurrenceDateModified = occurrenceDate;

                        // Reset the date to 1 and then add the correct number of days.
                        //
                        int patternDayOfMonth = this.PatternDayOfMonth;
                        // Day of month is clamped to the month's length, e.g. day 31 falls on 30
                        // April, or on 28 or 29 February.
                        patternDayOfMonth = Math.Min( patternDayOfMonth, DateRecurrence.GetTotalNumberOfDaysInMonth( occurrenceDate ) );
                        patternDayOfMonth = Math.Max( patternDayOfMonth, 1 );

                        if ( isYearly )
                            occurrenceDateModified = new DateTime( occurrenceDate.Year, PatternMonthOfYear, patternDayOfMonth, occurrenceDate.Hour, occurrenceDate.Minute, 0 );
                        else
                            occurrenceDateModified = new DateTime( occurrenceDate.Year, occurrenceDate.Month, patternDayOfMonth, occurrenceDate.Hour, occurrenceDate.Minute, 0 );

                        // We need to do things differently based on pattern type
                        //
                        if ( this.PatternType == RecurrencePatternType.Calculated )
                        {
                            // A calculated pattern ignores the clamped day and looks up the nth
                            // given weekday of the month.
                            occurrenceDateModified = GetDateByDayOfWeekAndOccurrenceOfDayInMonth( occurrenceDate, this.PatternDaysOfWeek, this.PatternOccurrenceOfDayInMonth );
                        }

                        bool isSeriesOccurrence = occurrenceDateModified.Date >= this.RangeStartDate.Date;
                        bool occurrenceInRange = isSeriesOccurrence && this.IsOccurrenceInRange( occurrenceDateModified, rangeStartDate, rangeEndDate );

                        // As in the daily and weekly branches, every occurrence from the series
                        // start is counted, whether or not it falls inside the query range.
                        if ( isSeriesOccurrence )
                            occurrencesGenerated++;

                        if ( occurrencesGenerated == maxOccurrences && task == RecurrenceEngineTaskType.CalculateRangeEndDate )
                        {
                            this.rangeEndDate = occurrenceDateModified;
                            return occurrenceInRange;
                        }

                        if ( RecurrenceRangeLimit.LimitByNumberOfOccurrences == rangeLimit && occurrencesGenerated > maxOccurrences )
                        {
                            break;
                        }
                        else if ( RecurrenceRangeLimit.LimitByDate == rangeLimit && occurrenceDateModified > endOfRecurrence )
                        {
                            break;
                        }
                        else if ( !this.IsDateInMinMaxRange( occurrenceDateModified ) )
                            break;

                        if ( occurrenceInRange )
                        {
                            Appointment sourceAppt = this.GetVariance( occurrenceDateModified );

                            bool variesFromException = null != sourceAppt;
                            bool removedVariance = variesFromException && sourceAppt.IsRemoved;
                            anythingAdded = !removedVariance;

                            if ( !variesFromException )
                            {
                                if ( list != null )
                                    list.Add( supportsAppointments ? this.GetAppointmentForOccurrence( occurrenceDateModified ) : (object)occurrenceDateModified );
                            }

                            // We need to make sure Exception/Removed/Variance dates are checked when get next occurrence
                            // or have activity is checked
                            if ( task == RecurrenceEngineTaskType.GetNextOccurrence && anythingAdded )  
                                return true;
                            else if ( task == RecurrenceEngineTaskType.QueryHasActivity && anythingAdded )
                                return true;
                        }

                        occurrenceDate = occurrenceDate.AddMonths( 1 );
                    }

                    break;
                }
            }

            // A calculated end date outside the calendar's min/max is pulled back to the
            // calendar's MaxDate.
            if ( task == RecurrenceEngineTaskType.CalculateRangeEndDate && null != calInfo )
            {
                if ( this.rangeEndDate < calInfo.MinDate || this.rangeEndDate > calInfo.MaxDate )
                    this.rangeEndDate = calInfo.MaxDate;
            }

            // If an occurrence hasn't been generated yet, just return false.
            return anythingAdded;
        }

        /// <summary>
        /// Walks the single-day flags by doubling, wrapping from Saturday back to Sunday. This
        /// relies on Sunday through Saturday being consecutive powers of two, which is how
        /// GetRecurrencePatternDaysOfWeekFromDayOfWeek builds them.
        /// </summary>
        private static List<RecurrencePatternDaysOfWeek> GetRecurrencePatternDaysOfWeek( RecurrencePatternDaysOfWeek start )
        {
            List<RecurrencePatternDaysOfWeek> currWeekDaysOfWeek = new List<RecurrencePatternDaysOfWeek>( 7 );
            
            RecurrencePatternDaysOfWeek day = start;
            for ( int j = 0; j < 7; j++ )
            {
                currWeekDaysOfWeek.Add( day );
                day = day != RecurrencePatternDaysOfWeek.Saturday ? (RecurrencePatternDaysOfWeek)( (int)day * 2 ) : RecurrencePatternDaysOfWeek.Sunday;
            }

            return currWeekDaysOfWeek;
        }

        /// <summary>
        /// Chooses where generation should begin for a query starting at rangeStart: far enough
        /// back that an occurrence starting earlier but still running into the range is not missed,
        /// and never before RangeStartDate.
        /// </summary>
        internal DateTime GetFirstOccurrenceDateForDateRange(DateTime rangeStart)
        {
            DateTime origDate = this.RangeStartDate;

            // Determine how many days into the future the requested rangeStart date is
            // compared to the pattern.
            //
            TimeSpan daysIntoFuture = rangeStart.Subtract( origDate );

            int days = (int)daysIntoFuture.TotalDays;
            // Within a week of the series start, starting at the series start costs little.
            if ( days < 7f )
                return origDate;

            // For every frequency, go back the right interval (i.e. 1 day, 1 week, 1 month, 1 year).
            // Also, remember to always go back at LEAST one week if the duration of the occurrence
            // spans across a week boundary. For example an appointment that lasts from
            // Sunday at 4 p.m. until Monday at 4 p.m. should go back at least 2 weeks.
            //
            RecurrencePatternFrequency patternFrequency = this.PatternFrequency;
            int patternInterval = this.PatternInterval;
            // occurrenceDiff is computed but not read below.
            int occurrenceDiff = (int)this._OccurrenceDuration.TotalDays;

            DateTime occurrenceDate = rangeStart;

            switch ( patternFrequency )
            {
                case RecurrencePatternFrequency.Daily:
                case RecurrencePatternFrequency.Weekly:
                {
                    int mult = patternFrequency == RecurrencePatternFrequency.Weekly ? 7 : 1;
                    mult *= patternInterval;
                    // Goes back at least 7 days and at least one full interval, but never past the
                    // series start. For example, weekly with interval 2 goes back 14 days, but
                    // only 10 if rangeStart is 10 days in.
                    int min = Math.Max( mult, 7 );
                    min = Math.Min( min, days );
                    occurrenceDate = rangeStart.AddDays(-1 * min);
                    break;
                }
                default:
                    occurrenceDate = rangeStart.AddYears(-1);
                    break;
            }

            if ( occurrenceDate < origDate )
                occurrenceDate = origDate;

            return occurrenceDate;
        }

        internal virtual bool IsDateInMinMaxRange( DateTime date )
        {
            return true;
        }

        /// <summary>
        /// Any occurrence that touches the range on its calendar day counts; the time of day is
        /// ignored.
        /// </summary>
        internal virtual bool IsOccurrenceInRange( DateTime occurrenceDate, DateTime rangeStart, DateTime rangeEnd )
        {
            DateTime occurrenceDateTmp = occurrenceDate.Date;
            DateTime occurrenceDateEnd = UltraCalendarInfo.ForceLatestTimeOfDay( occurrenceDateTmp );

            return UltraCalendarInfo.DoDateRangesIntersect( occurrenceDateTmp, occurrenceDateEnd, rangeStart, rangeEnd );
        }

        internal virtual DateTime GetExactOccurrenceStartDateTime( DateTime occurrenceDate )
        {
            return occurrenceDate.Date;
        }

        internal virtual DateTime GetExactOccurrenceEndDateTime( DateTime occurrenceDate )
        {
            return UltraCalendarInfo.ForceLatestTimeOfDay( occurrenceDate );
        }

        internal virtual void VerifyRootAppointmentTimes( )
        {
        }

        internal bool ShouldSkipOccurrence( DateTime occurrenceDate )
        {
            DateTime dummy = occurrenceDate;
            return this.ShouldSkipOccurrence( occurrenceDate, null, out dummy );
        }

        
        /// <summary>
        /// Decides whether a date falls between intervals. For daily patterns it also returns the
        /// occurrence start (the date plus the occurrence start time) in occurrenceStartDate, and
        /// skips dates already generated.
        /// </summary>
        internal bool ShouldSkipOccurrence( DateTime occurrenceDate, Hashtable generatedOccurrences, out DateTime occurrenceStartDate )
        {
            occurrenceDate = occurrenceDate.Date;
            occurrenceStartDate = occurrenceDate;

            RecurrencePatternFrequency patternFrequency = PatternFrequency;

            // If the pattern frequency is yearly or monthly, we don't need to 
            // skip any occurrences they are already skipped based on the interval.
            //
            if ( RecurrencePatternFrequency.Yearly == patternFrequency )
                return false;
            else if ( RecurrencePatternFrequency.Monthly == patternFrequency )
            {
                Debug.Assert( false, "ShouldSkipOccurrence not supported for RecurrencePatternFrequency.Monthly" );
                return false;
            }

            int patternInterval = PatternInterval;
            
            // Division by 1 is usually the biggest count for a check so quicken the test
            // for it.
            //
            if ( 1 == patternInterval )
                return false;

            DateTime origDate = this.RangeStartDate;
            origDate = origDate.Date;
            
            bool result = false;

            TimeSpan diff = TimeSpan.Zero;

            switch ( patternFrequency )
            {
                case RecurrencePatternFrequency.Daily:
                    
                    // For a daily frequency simply divide and skip if there is a remainder.
                    //
                    occurrenceStartDate = occurrenceDate;
                    occurrenceStartDate = occurrenceStartDate.Date.Add( this._OccurrenceStartTime.TimeOfDay );
                    // Because the time of day was stripped above, occurrenceStartDate is never
                    // earlier than occurrenceDate here, so this check does not fire as written.
                    if ( occurrenceStartDate < occurrenceDate )
                    {
                        TimeSpan ts = occurrenceDate.Subtract( occurrenceStartDate );
                        if ( ts > _OccurrenceDuration )
                        {
                            result = true;
                            break;
                        }
                    }

                    // If appointment's start/end time don't fall within the same day then we need
                    // to adjust how occurrences are generated to not mark a variance where in fact
                    // it's just the original occurrence. When a variance occurs, generating occurrences
                    // and determining whether to skip a particular occurrence does not take into account
                    // the start/end time. So for example on Apr 25, 2004 we generate variance at 6 PM
                    // for an appointment with occurrence start/end time between 10 PM - 3 AM. When we
                    // generate occurrence on Apr 26, 2004 the code checks if a variance occurred on that
                    // day but it it only checks start/end time and doesn't take into account the occurrence
                    // start/end time. So it thinks a variance occurred at 10 PM on Apr 25, 2004 and 
                    // generates an variance which is the same occurrence but just moved to 3 AM.
                    // To fix the problem add the occurrence start/end time to the occurrenceStart.
                    //
                    if ( null != generatedOccurrences && generatedOccurrences.ContainsKey( occurrenceStartDate ) )
                    {
                        result = true;
                    }
                    else
                    {
                        diff = occurrenceStartDate.Subtract(origDate);
                        int days = (int)diff.TotalDays;
                        // Skips days that are not a whole number of intervals from the series
                        // start, e.g. interval 3 with start on the 1st keeps the 4th and 7th and
                        // skips the 5th.
                        result = days % patternInterval != 0;
                    }
                    break;

                case RecurrencePatternFrequency.Weekly:
                    // For "weekly" frequency it gets more complicated. Here interval specifies how many
                    // weeks to skip in between actual generation of occurrences. So you actually have to
                    // do a remainder modulus operation on the actual weeks and not the days.
                    //
                    UltraCalendarInfo calInfo = CalendarInfoForAppointments;
                    System.DayOfWeek weekStartDay = null != calInfo ? (System.DayOfWeek)calInfo.FirstDayOfWeekResolved : System.DayOfWeek.Sunday;
                    // Aligns the series start to the start of its week so that every day in a week
                    // shares the same week number. Without this, a Wednesday start with interval 2
                    // would split weeks in the middle.
                    while ( origDate.DayOfWeek != weekStartDay )
                        origDate = origDate.AddDays( -1 );

                    diff = occurrenceDate.Subtract( origDate );
                    int weeks = diff.Days / 7;
                    result = 0 != weeks % patternInterval;
                    break;

            }

            return result;
        }


        internal virtual void VerifyRangeEndDate()
        {
        }

        internal static RecurrencePatternDaysOfWeek GetRecurrencePatternDaysOfWeekFromDayOfWeek(System.DayOfWeek dayOfWeek)
        {
            // calls to Enum.ToObject slow performance (significantly), use the calls below instead
            int db = (int)dayOfWeek;
            // Builds the flag as 2^day, Sunday=1 up to Saturday=64; Math.Pow returns an exact
            // double for these small powers.
            int b = (int) Math.Pow(2, db);

            return (RecurrencePatternDaysOfWeek)b;
        }

        internal static System.DayOfWeek GetDayOfWeekFromRecurrencePatternDaysOfWeek(RecurrencePatternDaysOfWeek daysOfWeek)
        {
            switch (daysOfWeek)
            {
                case RecurrencePatternDaysOfWeek.Sunday:    return System.DayOfWeek.Sunday;
                case RecurrencePatternDaysOfWeek.Monday:    return System.DayOfWeek.Monday;
                case RecurrencePatternDaysOfWeek.Tuesday:   return System.DayOfWeek.Tuesday;
                case RecurrencePatternDaysOfWeek.Wednesday: return System.DayOfWeek.Wednesday;
                case RecurrencePatternDaysOfWeek.Thursday:  return System.DayOfWeek.Thursday;
                case RecurrencePatternDaysOfWeek.Friday:    return System.DayOfWeek.Friday;
                case RecurrencePatternDaysOfWeek.Saturday:  return System.DayOfWeek.Saturday;
            }

            Debug.Assert( false, "Unknown value passed to AppointmentRecurrence.GetDayOfWeekRecurrencePatternDaysOfWeek");
            return System.DayOfWeek.Sunday;
        }

        /// <summary>
        /// Classifies a date as First through Fourth by which weekly slot it falls in, or Last when
        /// no later same weekday fits in the month. A date in the fourth slot with a fifth after it
        /// still returns Fourth; a date in the fifth slot returns Last.
        /// </summary>
        internal static RecurrencePatternOccurrenceOfDayInMonth GetOccurrenceOfDayInMonth(DateTime date)
        {
            DateTime firstDayOfMonth = new DateTime(date.Year, date.Month, 1, 0, 0, 0);

            // Moves to the first day in the month that shares the date's weekday; at most 7 steps.
            for (int i = 1; i <= 7; i++)
            {
                if (firstDayOfMonth.DayOfWeek == date.DayOfWeek)
                {
                    break;
                }
                firstDayOfMonth = firstDayOfMonth.AddDays(1);
            }

            if (firstDayOfMonth.Date == date.Date)
                return RecurrencePatternOccurrenceOfDayInMonth.First;

            DateTime dateToTest = firstDayOfMonth.Date.AddDays(7);

            // this is the condition for last occurrence of the day in month check
            if (dateToTest.Month != date.Month)
                return RecurrencePatternOccurrenceOfDayInMonth.Last;

            if (dateToTest == date.Date)
                return RecurrencePatternOccurrenceOfDayInMonth.Second;

            dateToTest = firstDayOfMonth.Date.AddDays(14);

            // this is likely the second condition for last occurrence of the day in month check
            if (dateToTest.Month != date.Month)
                return RecurrencePatternOccurrenceOfDayInMonth.Last;

            if (dateToTest == date.Date)
                return RecurrencePatternOccurrenceOfDayInMonth.Third;

            dateToTest = firstDayOfMonth.Date.AddDays(21);

            // this is possibly the third condition for last occurrence of the day in month check
            if (dateToTest.Month != date.Month)
                return RecurrencePatternOccurrenceOfDayInMonth.Last;

            if (dateToTest == date.Date)
                return RecurrencePatternOccurrenceOfDayInMonth.Fourth;

            // if we hit this case, we're in the fifth possible week of the month, meaning it's an occurrence of last
            return RecurrencePatternOccurrenceOfDayInMonth.Last;
        }

        /// <summary>
        /// Returns the smallest gap in days between two selected weekdays, counting the wrap into
        /// next week. For example, Monday+Thursday gives 3 (Mon to Thu), and a single day gives 7.
        /// Used to stop an occurrence from lasting longer than the gap to the next one.
        /// </summary>
        internal static TimeSpan GetShortestDurationFromDaysOfWeek(RecurrencePatternDaysOfWeek daysOfWeek)
        {
            // build an array representing the pattern
            bool[] exceedsWeekly = new bool[14];

            // initialize all days to false for a quick testing of days
            for (int i = 0; i < 14; i++)
            {
                exceedsWeekly[i] = false;
            }

            // cycle through days of the week from RecurrencePatternDaysOfWeek.Sunday to RecurrencePatternDaysOfWeek.Saturday
            for (int i = 0; i < 7; i++)
            {
                int daysOfWeekInt = (int)Math.Pow(2, (double)i);

                exceedsWeekly[i] = ((int)daysOfWeek & daysOfWeekInt) == daysOfWeekInt;
            }

            // copy the array to days 8 - 14 for a wrap-around
            for (int i = 7; i < 14; i++)
            {
                exceedsWeekly[i] = exceedsWeekly[i - 7];
            }

            int firstTrue = -1;
            // Starts at 7 so that no selected days, or only one, gives a full week.
            int smallest = 7;

            for (int i = 0; i < 14; i++)
            {
                if (exceedsWeekly[i] == false)
                {
                    continue;
                }
                else if (exceedsWeekly[i] == true && firstTrue == -1)
                {
                    firstTrue = i;
                }
                else if (exceedsWeekly[i] == true && firstTrue >= 0)
                {
                    int temp = i - firstTrue;

                    smallest = Math.Min(smallest, temp);

                    firstTrue = i;
                }
            }

            return new TimeSpan(smallest, 0, 0, 0);
        }

        /// <summary>
        /// Finds the date in initialDate's month that matches the weekday selection and occurrence.
        /// Returns initialDate unchanged when no day matches.
        /// </summary>
        internal static DateTime GetDateByDayOfWeekAndOccurrenceOfDayInMonth(DateTime initialDate, RecurrencePatternDaysOfWeek daysOfWeek, RecurrencePatternOccurrenceOfDayInMonth occurrence)
        {
            // get the total number of days in initialDate's month.
            int totalDays = DateRecurrence.GetTotalNumberOfDaysInMonth(initialDate);

            // first day of initialDate's month
            DateTime date = new DateTime(initialDate.Year, initialDate.Month, 1);

            if (occurrence != RecurrencePatternOccurrenceOfDayInMonth.Last)
            {
                if ( daysOfWeek == RecurrencePatternDaysOfWeek.All || 
                    daysOfWeek == RecurrencePatternDaysOfWeek.None ||
                    daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekdays || 
                    daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekendDays)
                {
                    if (daysOfWeek == RecurrencePatternDaysOfWeek.All || daysOfWeek == RecurrencePatternDaysOfWeek.None)
                    {
                        int day = 1;  // default to first day of month.

                        switch (occurrence)
                        {
                            case RecurrencePatternOccurrenceOfDayInMonth.First:
                            case RecurrencePatternOccurrenceOfDayInMonth.Second:
                            case RecurrencePatternOccurrenceOfDayInMonth.Third:
                            case RecurrencePatternOccurrenceOfDayInMonth.Fourth:
                                // since the enumeration consts map directly to the day value,
                                // cast to int to ensure a valid day number

                                day = (int)occurrence;
                                break;
                        }

                        return new DateTime(initialDate.Year, initialDate.Month, day);
                    }
                    else if (daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekdays || daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekendDays)
                    {
                        int incrementalWeekdayCount = 0;

                        // cycle through all days in initialDate's month
                        for (int i = 1; i <= totalDays; i++)
                        {
                            bool shouldSkipOccurrence = false;

                            if (daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekdays && (date.DayOfWeek == System.DayOfWeek.Saturday || date.DayOfWeek == System.DayOfWeek.Sunday))
                                shouldSkipOccurrence = true;

                            if (daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekendDays && date.DayOfWeek != System.DayOfWeek.Saturday && date.DayOfWeek != System.DayOfWeek.Sunday)
                                shouldSkipOccurrence = true;

                            if (!shouldSkipOccurrence)
                                incrementalWeekdayCount++;

                            // Returns on the nth qualifying day, e.g. the 3rd weekday of a month
                            // that starts on Saturday is Wednesday the 5th.
                            if (incrementalWeekdayCount == (int)occurrence)
                                return date;

                            date = date.AddDays(1);
                        }
                    }
                }
                else
                {
                    System.DayOfWeek dayOfWeek = GetDayOfWeekFromRecurrencePatternDaysOfWeek(daysOfWeek);
                    // The loop stops before the last day of the month, but First through Fourth of
                    // any weekday always fall by day 28, so no match is lost.
                    for (int i = 1; i < totalDays; i++)
                    {
                        if (date.DayOfWeek == dayOfWeek && DateRecurrence.GetOccurrenceOfDayInMonth(date) == occurrence)
                            return date;

                        date = date.AddDays(1);
                    }
                }
            }
            else // occurrence == RecurrencePatternOccurrenceOfDayInMonth.Last
            {
                if (daysOfWeek == RecurrencePatternDaysOfWeek.All)
                    return new DateTime(initialDate.Year, initialDate.Month, totalDays);
                else if (daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekendDays || daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekdays)
                {
                    // cycle through all days in initialDate's month
                    for (int i = totalDays; i >= 1; i--)
                    {
                        date = new DateTime(initialDate.Year, initialDate.Month, i);

                        if (daysOfWeek == RecurrencePatternDaysOfWeek.AllWeekendDays)
                        {
                            if (date.DayOfWeek == System.DayOfWeek.Saturday || date.DayOfWeek == System.DayOfWeek.Sunday)
                                return date;
                        }
                        else // all week days
                        {
                            if (date.DayOfWeek != System.DayOfWeek.Saturday && date.DayOfWeek != System.DayOfWeek.Sunday)
                                return date;
                        }
                    }
                }
                else
                {
                    for (int i = totalDays; i >= 1; i--)
                    {
                        date = new DateTime(initialDate.Year, initialDate.Month, i);
                        System.DayOfWeek dayOfWeek = GetDayOfWeekFromRecurrencePatternDaysOfWeek(daysOfWeek);

                        if (date.DayOfWeek == dayOfWeek)
                        {
                            return date;
                        }
                    }
                }
            }
            return initialDate;
        }

        internal static int GetTotalNumberOfDaysInMonth(DateTime date)
        {
            GregorianCalendar gregCalendar = new GregorianCalendar();

            return gregCalendar.GetDaysInMonth(date.Year, date.Month);
        }

        internal static string[] DaysOfWeek
        {
            get { return CultureInfo.CurrentCulture.DateTimeFormat.DayNames; } 
        }

        /// <summary>
        /// These are the current culture's month names. The copy
        /// keeps only 12, since DateTimeFormat.MonthNames has a 13th entry that is empty in
        /// Gregorian cultures.
        /// </summary>
        internal static string[] MonthsOfYear
        {
            get
            {
                string[] months = new string[12];
                string[] monthNames = CultureInfo.CurrentCulture.DateTimeFormat.MonthNames;

                for (int i = 0; i < 12; i++)
                {
                    months[i] = monthNames[i];
                }

                return months;
            }
        }

        /// <summary>
        /// Returns the British representation of a time span based on the entire duration.
        /// </summary>
        /// <param name="timeSpan"></param>
        /// <param name="encloseInParentheses"></param>
        /// <returns></returns>
        internal static string FormatTimeSpan( TimeSpan timeSpan, bool encloseInParentheses )
        {
            double totalMinutes = timeSpan.TotalMinutes;
            double totalHours = Math.Abs( timeSpan.TotalHours );
            double totalDays = Math.Abs( timeSpan.TotalDays );
            double totalWeeks = Math.Abs( totalDays / 7 );
            double totalMonths = Math.Abs( totalDays / 30 );

            string numberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            if ( 0 == totalMinutes )
            {
                if ( !encloseInParentheses )
                    return SR.GetString( "LOC_ZeroMinutes" );
                else
                    return string.Format( "({0})", SR.GetString( "LOC_ZeroMinutes" ) );
            }
            else
            {
                string formatSpecifier = "f0";

                string returnValue = string.Empty;

                if ( DateRecurrence.IsFormattable( totalMonths, out formatSpecifier) )
                    returnValue = totalMonths > 1 ? SR.GetString( "LOC_Months", totalMonths.ToString(formatSpecifier) ) : SR.GetString( "LOC_Month",totalMonths.ToString(formatSpecifier) );
                
                else if ( DateRecurrence.IsFormattable( totalWeeks, out formatSpecifier) )
                    returnValue = totalWeeks > 1 ? SR.GetString( "LOC_Weeks", totalWeeks.ToString(formatSpecifier) ) : SR.GetString( "LOC_Week", totalWeeks.ToString(formatSpecifier) );
                
                else if ( DateRecurrence.IsFormattable( totalDays, out formatSpecifier ) )
                    returnValue = totalDays > 1 ? SR.GetString( "LOC_Days", totalDays.ToString(formatSpecifier) ) : SR.GetString( "LOC_Day", totalDays.ToString(formatSpecifier) );
                
                else if ( DateRecurrence.IsFormattable( totalHours, out formatSpecifier ) )
                    returnValue = totalHours > 1 ? SR.GetString( "LOC_Hours", totalHours.ToString(formatSpecifier) ) : SR.GetString( "LOC_Hour", totalHours.ToString(formatSpecifier) );
                
                else
                    returnValue = totalMinutes > 1 ? SR.GetString( "LOC_Minutes", totalMinutes.ToString(formatSpecifier) ) : SR.GetString( "LOC_Minute", totalMinutes.ToString(formatSpecifier) );
                
                if ( encloseInParentheses )
                {
                    StringBuilder temp = new StringBuilder( 10 );
                    temp.Append( "(" );
                    temp.Append( returnValue );
                    temp.Append( ")" );
                    returnValue = temp.ToString();
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Determines whether a double value can be represented with up to two decimal places.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="formatSpecifier"></param>
        /// <returns></returns>
        private static bool IsFormattable( double value, out string formatSpecifier )
        {
            formatSpecifier = "f0";
            bool isFormattable = false;

            if ( value < 1 )
                return false;

            if ( value % 1 == 0 )
            {
                isFormattable = true;
                formatSpecifier = "f0";
            }
            else if ( value % .5 == 0 )
            {
                isFormattable = true;
                formatSpecifier = "f1";
            }
            else if ( value % .25 == 0  || value % .75 == 0 )
            {
                isFormattable = true;
                formatSpecifier = "f2";
            }

            return isFormattable;
        }

        /// <summary>
        /// Used to parse a TimeSpan in British format, and convert it to a standard TimeSpan object.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        internal static bool ParseTimeSpan( string value, out TimeSpan timeSpan )
        {
            timeSpan = TimeSpan.Zero;
            // these are formats in which we can recognize the time
            string min = SR.GetString( "LOC_Minute", string.Empty ).Trim();
            string mins = SR.GetString( "LOC_Minutes", string.Empty ).Trim();
            string hour = SR.GetString( "LOC_Hour", string.Empty ).Trim(); 
            string hours = SR.GetString( "LOC_Hours", string.Empty ).Trim();
            string day = SR.GetString( "LOC_Day", string.Empty ).Trim(); 
            string days = SR.GetString( "LOC_Days", string.Empty ).Trim();
            string week = SR.GetString( "LOC_Week", string.Empty ).Trim(); 
            string weeks = SR.GetString( "LOC_Weeks", string.Empty ).Trim();
            string month = SR.GetString( "LOC_Month", string.Empty ).Trim(); 
            string months = SR.GetString( "LOC_Months", string.Empty ).Trim();
            string year = SR.GetString( "LOC_Year", string.Empty ).Trim(); 
            string years = SR.GetString( "LOC_Years", string.Empty ).Trim();

            // Text with no known unit word is rejected; text whose number does not convert returns
            // false.
            if ( value.IndexOf( min ) > -1 || 
                value.IndexOf( hour ) > -1 ||
                value.IndexOf( day ) > -1 ||
                value.IndexOf( week ) > -1 ||
                value.IndexOf( month ) > -1 ||
                value.IndexOf( year ) > -1 )
            {
                // remove time description
                // ie: 4 Hours => 4
                // and convert it to a double
                //
                string numberText = value;
                bool isMinutes = false;
                bool isHours = false;
                bool isDays = false;
                bool isWeeks = false;
                bool isMonths = false;
                bool isYears = false;

                if ( value.IndexOf( mins ) > -1 )
                {
                    numberText = numberText.Replace( mins, string.Empty );
                    isMinutes = true;
                }
                else if ( value.IndexOf( min ) > -1 )
                {
                    numberText = numberText.Replace( min, string.Empty );
                    isMinutes = true;
                }
                else if ( value.IndexOf( hours ) > -1 )
                {
                    numberText = numberText.Replace( hours, string.Empty );
                    isHours = true;
                }
                else if ( value.IndexOf( hour ) > -1 )
                {
                    numberText = numberText.Replace( hour, string.Empty );
                    isHours = true;
                }
                else if ( value.IndexOf( days ) > -1 )
                {
                    numberText = numberText.Replace( days, string.Empty );
                    isDays = true;
                }
                else if ( value.IndexOf( day ) > -1 )
                {
                    numberText = numberText.Replace( day, string.Empty );
                    isDays = true;
                }
                else if ( value.IndexOf( weeks ) > -1 )
                {
                    numberText = numberText.Replace( weeks, string.Empty );
                    isWeeks = true;
                }
                else if ( value.IndexOf( week ) > -1 )
                {
                    numberText = numberText.Replace( week, string.Empty );
                    isWeeks = true;
                }
                else if ( value.IndexOf( months ) > -1 )
                {
                    numberText = numberText.Replace( months, string.Empty );
                    isMonths = true;
                }
                else if ( value.IndexOf( month ) > -1 )
                {
                    numberText = numberText.Replace( month, string.Empty );
                    isMonths = true;
                }
                else if ( value.IndexOf( years ) > -1 )
                {
                    numberText = numberText.Replace( years, string.Empty );
                    isYears = true;
                }
                else if ( value.IndexOf( year ) > -1 )
                {
                    numberText = numberText.Replace( year, string.Empty );
                    isYears = true;
                }

                try
                {
                    double valueParsed = Convert.ToDouble( numberText );
                    if ( isMinutes )
                        timeSpan = TimeSpan.FromMinutes( valueParsed );
                    else if ( isHours )
                        timeSpan = TimeSpan.FromHours( valueParsed );
                    else if ( isDays )
                        timeSpan = TimeSpan.FromDays( valueParsed );
                    else if ( isWeeks )
                        timeSpan = TimeSpan.FromDays( valueParsed * 7 );
                    else if ( isMonths )
                        timeSpan = TimeSpan.FromDays( valueParsed * 30 );
                    else if ( isYears )
                        timeSpan = TimeSpan.FromDays( valueParsed * 365 );
                    return true;
                }
                catch 
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds text such as "Monday, Wednesday and Friday" in week order using current-culture
        /// day names. The named groups and None are handled first so they read as a single phrase.
        /// </summary>
        internal static string GetRecurrencePatternDaysOfWeekString(RecurrencePatternDaysOfWeek patternDaysOfWeek)
        {
            if (patternDaysOfWeek == RecurrencePatternDaysOfWeek.None)
                return patternDaysOfWeek.ToString();
            else if (patternDaysOfWeek == RecurrencePatternDaysOfWeek.All)
                return "day";
            else if (patternDaysOfWeek == RecurrencePatternDaysOfWeek.AllWeekdays)
                return "weekday";
            else if (patternDaysOfWeek == RecurrencePatternDaysOfWeek.AllWeekendDays)
                return "weekend day";
            else
            {
                StringBuilder sbDaysOfWeek = new StringBuilder(string.Empty, 100);

                int numItemsChecked = 0;
                int lastItemChecked = 0;
                int firstItemChecked = 0;

                // this for loop merely checks to see if the flags (2^x, where x is
                // an index of the flag) is valid, and notes how many times it was
                // toggled.  lastItemChecked is used to verify it's a 'the x and'
                // scenario.
                for (int i = 0x1; i <= 0x40; i *= 2)
                {
                    if (((int)patternDaysOfWeek & i) == i)
                    {
                        numItemsChecked++;
                        lastItemChecked = i;

                        if (firstItemChecked == 0)
                            firstItemChecked = i;
                    }
                }

                string[] daysOfWeek = DateRecurrence.DaysOfWeek;

                int pow = 0;

                // pow keeps the day-name index in step with the flag bit (bit 0 is Sunday),
                // whether or not the day is selected.
                for (int i = 0x1; i <= 0x40; i *= 2)
                {
                    if (((int)patternDaysOfWeek & i) == i)
                    {
                        if (i == firstItemChecked || i == lastItemChecked)
                        {
                            // if this is the last item checked and it is
                            // the second item checked, check to see if
                            // we need an 'and' prepended
                            if (i == lastItemChecked && numItemsChecked > 1)
                                sbDaysOfWeek.Append(" and ");
                        }
                        else
                            sbDaysOfWeek.Append(", ");
                        sbDaysOfWeek.Append(daysOfWeek[pow]);
                    }
                    pow++;
                }
                return sbDaysOfWeek.ToString();
            }
        }

        #region Serialization/Deserialization
        /// <summary> 
        /// Constructor to support deserialization 
        /// </summary> 
        /// <param name="info"></param> 
        /// <param name="context"></param> 
        protected DateRecurrence( SerializationInfo info, StreamingContext context )
        {
            this.Reset();

            SerializationInfoEnumerator infoEnum = info.GetEnumerator();

            while( infoEnum.MoveNext() )
            {
                SerializationEntry entry = infoEnum.Current;
                
                switch ( entry.Name )
                {
                    case "PatternDayOfMonth": 
                        this.patternDayOfMonth = (int)Utils.DeserializeProperty( entry, typeof( int ), this.PatternDayOfMonth );
                        break;
                    case "PatternDaysOfWeek": 
                        this.patternDaysOfWeek = (RecurrencePatternDaysOfWeek)Utils.DeserializeProperty( entry, typeof( RecurrencePatternDaysOfWeek ), this.PatternDaysOfWeek );
                        break;
                    case "PatternFrequency": 
                        this.patternFrequency = (RecurrencePatternFrequency)Utils.DeserializeProperty( entry, typeof( RecurrencePatternFrequency ), this.PatternFrequency );
                        break;
                    case "PatternInterval": 
                        this.patternInterval = (int)Utils.DeserializeProperty( entry, typeof( int ), this.PatternInterval );
                        break;
                    case "PatternMonthOfYear": 
                        this.patternMonthOfYear = (int)Utils.DeserializeProperty( entry, typeof( int ), this.PatternMonthOfYear );
                        break;
                    case "PatternOccurrenceOfDayInMonth":
                        this.patternOccurrenceOfDayInMonth = (RecurrencePatternOccurrenceOfDayInMonth)Utils.DeserializeProperty( entry, typeof( RecurrencePatternOccurrenceOfDayInMonth ), this.PatternOccurrenceOfDayInMonth );
                        break;
                    case "PatternType":
                        this.patternType = (RecurrencePatternType)Utils.DeserializeProperty( entry, typeof( RecurrencePatternType ), this.PatternType );
                        break;
                    case "RangeEndDate":
                        this.rangeEndDate = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.RangeEndDate );
                        break;
                    case "RangeStartDate": 
                        this.rangeStartDate = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.RangeStartDate );
                        // Root appointment times are checked against the loaded start date as soon
                        // as it is read, even though other entries may follow.
                        this.VerifyRootAppointmentTimes();
                        break;
                    case "Tag":
                        this.DeserializeTag( entry );
                        break;
                }
            }
        }

        /// <summary> 
        /// ISerializable interface method.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {
            this.GetObjectDataHelper( info, context );
        }

        /// <summary>
        /// Writes only non-default values, matching the ShouldSerialize methods. Derived classes
        /// add their own data through the overridable GetObjectData.
        /// </summary>
        internal virtual void GetObjectDataHelper( SerializationInfo info, StreamingContext context )
        {
            if ( this.ShouldSerializePatternDayOfMonth() )
                Utils.SerializeProperty( info, "PatternDayOfMonth", this.PatternDayOfMonth );
            if ( this.ShouldSerializePatternDaysOfWeek() )
                Utils.SerializeProperty( info, "PatternDaysOfWeek", this.PatternDaysOfWeek );
            if ( this.ShouldSerializePatternFrequency() )
                Utils.SerializeProperty( info, "PatternFrequency", this.PatternFrequency );
            if ( this.ShouldSerializePatternInterval() )
                Utils.SerializeProperty( info, "PatternInterval", this.PatternInterval );
            if ( this.ShouldSerializePatternMonthOfYear() )
                Utils.SerializeProperty( info, "PatternMonthOfYear", this.PatternMonthOfYear );
            if ( this.ShouldSerializePatternOccurrenceOfDayInMonth() )
                Utils.SerializeProperty( info, "PatternOccurrenceOfDayInMonth", this.PatternOccurrenceOfDayInMonth );
            if ( this.ShouldSerializePatternType() )
                Utils.SerializeProperty( info, "PatternType", this.PatternType );
            if ( this.ShouldSerializeRangeEndDate() )
                Utils.SerializeProperty( info, "RangeEndDate", this.RangeEndDate );
            if ( this.ShouldSerializeRangeStartDate() )
                Utils.SerializeProperty( info, "RangeStartDate", this.RangeStartDate );
            if ( this.ShouldSerializeTag() )
                this.SerializeTag( info );

            this.GetObjectData( info, context );
        }

        /// <summary> 
        /// ISerializable interface method.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
        {
        }

        /// <summary>
        /// Runs after the whole object graph is built, so derived classes can convert dates that
        /// depend on other deserialized objects.
        /// </summary>
        void IDeserializationCallback.OnDeserialization( object sender )
        {
            this.ConvertDeserializedDates();
        }

        internal virtual void ConvertDeserializedDates()
        {
            // don't need this here since none of this class's dates are affected by custom calendar
        }
        #endregion

        #region Internal Setting Methods

        internal void SetPatternDayOfMonth( int value )
        {
            this.patternDayOfMonth = value;
        }

        internal void SetPatternDaysOfWeek( RecurrencePatternDaysOfWeek value )
        {
            this.patternDaysOfWeek = value;
        }

        internal void SetPatternFrequency( RecurrencePatternFrequency value )
        {
            this.patternFrequency = value;
        }

        internal void SetPatternInterval( int value )
        {
            this.patternInterval = value;
        }

        internal void SetPatternMonthOfYear( int value )
        {
            this.patternMonthOfYear = value;
        }

        internal void SetPatternOccurrenceOfDayInMonth( RecurrencePatternOccurrenceOfDayInMonth value )
        {
            this.patternOccurrenceOfDayInMonth = value;
        }

        internal void SetPatternType( RecurrencePatternType value )
        {
            this.patternType = value;
        }

        internal void SetRangeEndDate( DateTime value )
        {
            this.rangeEndDate = value;
        }

        internal virtual void SetRangeStartDate( DateTime value )
        {
            this.rangeStartDate = value;
        }

        #endregion Internal Setting Methods

        #region InitializeFrom

        /// <summary>
        /// Initializes the <see cref="DateRecurrence"/> instance from another instance.
        /// </summary>
        /// <param name="source"></param>
        public virtual void InitializeFrom( DateRecurrence source )
        {
            this.InitializeFromHelper( source, true );
        }

        /// <summary>
        /// Copies through the Set methods, so values are not verified and one Recurrence
        /// notification, when requested, replaces one per property. The Tag is not copied.
        /// </summary>
        internal void InitializeFromHelper( DateRecurrence source, bool notify )
        {
            if ( null == source )
                throw new ArgumentNullException( "source" );

            this.SetPatternDayOfMonth( source.PatternDayOfMonth );
            this.SetPatternDaysOfWeek( source.PatternDaysOfWeek );
            this.SetPatternFrequency( source.PatternFrequency );
            this.SetPatternInterval( source.PatternInterval );
            this.SetPatternMonthOfYear( source.PatternMonthOfYear );
            this.SetPatternOccurrenceOfDayInMonth( source.PatternOccurrenceOfDayInMonth );
            this.SetPatternType( source.PatternType );
            this.SetRangeEndDate( source.RangeEndDate );
            this.SetRangeStartDate( source.RangeStartDate );

            if ( notify )
                this.NotifyPropChange( PropertyIds.Recurrence );
        }
        #endregion InitializeFrom

        #region ToString

        /// <summary>
        /// Returns a string representing the object. Typically used for debugging purposes. 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("'{0}' ({1})", this.patternFrequency, this.rangeStartDate.ToShortDateString());
        }

        #endregion ToString

        #region GetDateOfNextOccurrence
        
        /// <summary>
        /// Returns the date of the next occurrence for this appointment. 
        /// </summary>
        /// <param name="startDate">Start date to start processing from. The first occurrence on or after this date is returned.</param>
        /// <returns></returns>
        public virtual DateTime? GetDateOfNextOccurrence( DateTime startDate )
        {
            DateTime? returnValue = null;

            ArrayList list = new ArrayList(1);

            // Nothing can follow a start date later than the end of the recurrence.
            if ( startDate.Date > this.RangeEndDateResolved )
                return returnValue;

            // Searches from the start of startDate's day up to the resolved end, so an occurrence
            // earlier on that day still counts.
            this.GenerateOccurrences( list, startDate.Date, this.RangeEndDateResolved, RecurrenceEngineTaskType.GetNextOccurrence );

            // Only a plain date result is returned; when appointments are supported the list holds
            // an Appointment, and the result is null.
            if (list.Count == 1 && list[0] is DateTime)
                returnValue = (DateTime)list[0];

            return returnValue;
        }
        #endregion GetDateOfNextOccurrence

        #endregion Internal

        #endregion Methods
    }

    #endregion DateRecurrence

}
