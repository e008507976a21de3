namespace Infragistics.Win.UltraWinSchedule
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using Infragistics.Shared;
    using System.Windows.Forms;
    using System.Text;
    using Infragistics.Win;


    /// <summary>
    /// CalendarInfo control.
    /// </summary>
    public partial class UltraCalendarInfo : Component,
        IUltraLicensedComponent,
        System.Configuration.IPersistComponentSettings,
        UltraWinSchedule.IProvideCustomColumns,
        IUltraComponent
    {
        #region SerializeHelpers

        /// <summary>
        /// Helper method that deserializes the specified aspects of the object.
        /// </summary>
        /// <param name="cis"></param>
        /// <param name="categories"></param>
        protected internal virtual void DeSerializationHelper(CalendarInfoStreamerAllProps cis, CalendarInfoCategories categories)
        {
            if (categories == CalendarInfoCategories.None)
                return;

            bool initializeTasks = false;
            bool initializeProjects = false;

            if ((categories & CalendarInfoCategories.General) != 0)
            {
                // The logical day offset and duration are restored ahead of the collections, while
                // the remaining General settings come after them.
                this.logicalDayOffset = cis.logicalDayOffset;
                this.logicalDayDuration = cis.logicalDayDuration;
            }

            // The flag is set before any collection is replaced and cleared at the end, so
            // property change handling can tell that a restore is in progress. An exception in the
            // middle skips the reset, and the flag then stays true.
            this.loadingDeserializedProps = true;

            if ((categories & CalendarInfoCategories.AppearancesCollection) != 0)
            {
                if (null != this.appearances)
                    this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.appearances = cis.appearances;
                if (null != cis.appearances)
                    this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }

            if ((categories & CalendarInfoCategories.Appointments) != 0)
            {
                if (null != this.appointments)
                    this.appointments.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.appointments = cis.appointments;

                this.ResetActivitySubsets(ActivityTypeEnum.Appointment);

                if (null != cis.appointments)
                {
                    // Copy calendar info.
                    //
                    this.appointments.InitCalendarInfo(this);

                    this.appointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            // CalendarInfoStreamer has to be set before the Years collection gets deserialized
            // so the Years collection can make use of the correct calendar info streamer.
            // We better set it before deserializing any collection in this calendar info.
            //
            if ( 0 != ( categories & CalendarInfoCategories.Years ) )
                this.CalendarInfoStreamer = cis.calendarInfoStreamer;

            if ((categories & CalendarInfoCategories.DaysOfWeek) != 0)
            {
                // Working hours change invalidate cached overlap data. We need to forcefully dirty all activities
                // since working hours have changed.
                //
                this.OnWorkingHoursChanged(true);

                if (null != this.daysOfWeek)
                    this.daysOfWeek.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.daysOfWeek = cis.daysOfWeek;
                if (null != cis.daysOfWeek)
                {
                    // Copy calendar info.
                    //
                    this.daysOfWeek.InitCalendarInfo(this);

                    this.daysOfWeek.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ((categories & CalendarInfoCategories.DaysOfMonth) != 0)
            {
                if (null != this.daysOfMonth)
                    this.daysOfMonth.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.daysOfMonth = cis.daysOfMonth;
                if (null != cis.daysOfMonth)
                {
                    // Copy calendar info.
                    //
                    this.daysOfMonth.InitCalendarInfo(this);

                    this.daysOfMonth.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ((categories & CalendarInfoCategories.DaysOfYear) != 0)
            {
                if (null != this.daysOfYear)
                    this.daysOfYear.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.daysOfYear = cis.daysOfYear;
                if (null != cis.daysOfYear)
                {
                    //  Copy calendar info.
                    //
                    this.daysOfYear.InitCalendarInfo(this);

                    this.daysOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ((categories & CalendarInfoCategories.DateSettings) != 0)
            {
                // Working hours change invalidate cached overlap data. We need to forcefully dirty all activities
                // since working hours have changed.
                //
                this.OnWorkingHoursChanged(false);

                if (null != this.dateSettings)
                    this.dateSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.dateSettings = cis.dateSettings;
                if (null != this.dateSettings)
                {
                    // Copy calendar info.
                    //
                    this.dateSettings.InitCalendarInfo(this);

                    this.dateSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ((categories & CalendarInfoCategories.WeeksOfYear) != 0)
            {
                if (null != this.weeksOfYear)
                    this.weeksOfYear.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.weeksOfYear = cis.weeksOfYear;
                if (null != cis.weeksOfYear)
                {
                    // Copy calendar info.
                    //
                    this.weeksOfYear.InitCalendarInfo(this);

                    this.weeksOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ((categories & CalendarInfoCategories.MonthsOfYear) != 0)
            {
                if (null != this.monthsOfYear)
                    this.monthsOfYear.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.monthsOfYear = cis.monthsOfYear;
                if (null != cis.monthsOfYear)
                {
                    // Copy calendar info.
                    //
                    this.monthsOfYear.InitCalendarInfo(this);

                    this.monthsOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ((categories & CalendarInfoCategories.Holidays) != 0)
            {
                if (null != this.holidays)
                    this.holidays.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.holidays = cis.holidays;

                this.ResetActivitySubsets(ActivityTypeEnum.Holiday);

                if (null != cis.holidays)
                {
                    // Copy calendar info.
                    //
                    this.holidays.InitCalendarInfo(this);

                    this.holidays.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ((categories & CalendarInfoCategories.Notes) != 0)
            {
                if (null != this.notes)
                    this.notes.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.notes = cis.notes;

                this.ResetActivitySubsets(ActivityTypeEnum.Note);

                if (null != cis.notes)
                {
                    // Copy calendar info.
                    //
                    this.notes.InitCalendarInfo(this);

                    this.notes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ((categories & CalendarInfoCategories.Owners) != 0)
            {
                if ( null != this.owners )
                    this.owners.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.owners = cis.owners;
                if ( null != cis.owners )
                {
                    this.owners.InitCalendarInfo( this );
                    this.owners.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            // Tasks and Projects are checked with an equality test on the masked value, and the
            // other categories with a nonzero test. With a single flag bit the two give the same
            // answer.
            if ( ( categories & CalendarInfoCategories.Tasks ) == CalendarInfoCategories.Tasks )
            {
                // The custom task columns belong to the Tasks category and are replaced with the
                // tasks. They are not passed to InitCalendarInfo here.
                if ( null != this.customTaskColumns )
                    this.customTaskColumns.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.customTaskColumns = cis.customTaskColumns;
                if ( null != cis.customTaskColumns )
                    this.customTaskColumns.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                
                if ( null != this.tasks )
                    this.tasks.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.tasks = cis.tasks;
                if ( null != cis.tasks )
                {
                    // InitCalendarInfo for tasks and projects is held back until every category
                    // has been applied, including the General settings below.
                    initializeTasks = true;
                    this.tasks.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ( ( categories & CalendarInfoCategories.Projects ) == CalendarInfoCategories.Projects )
            {
                if ( null != this.projects )
                    this.projects.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.projects = cis.projects;
                if ( null != cis.projects )
                {
                    initializeProjects = true;
                    this.projects.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }

            if ((categories & CalendarInfoCategories.General) != 0)
            {
                this.appointmentActionsEnabled = cis.appointmentActionsEnabled;
                this.allowRecurringAppointments = cis.allowRecurringAppointments;
                // These go through the public setters, so the usual side effects run: validation,
                // clamping of the min/max pair, and change events. The fields set directly above
                // and below skip those side effects.
                this.FirstDayOfWeek = cis.firstDayOfWeek;
                // MaxDate is assigned before MinDate. If the streamed MaxDate is earlier than the
                // current MinDate, the MaxDate setter first lowers MinDate, and the MinDate
                // assignment then puts its own value in place.
                this.MaxDate = cis.maxDate;
                // The MaxSelectedDays setter throws on a negative value, on a value below the
                // current selected-day count (unless 0), and while a BeforeSelectedDateRangeChange
                // event is in progress. Any of these aborts the rest of the restore.
                this.MaxSelectedDays = cis.maxSelectedDays;
                this.MinDate = cis.minDate;
                this.SelectTypeActivity = cis.selectTypeActivity;
                this.SelectTypeDay = cis.selectTypeDay;
                this.Tag = cis.tagValue;
                this.WeekRule = cis.weekRule;

                // Deserialize the reminder image.
                //
                this.reminderImage = cis.reminderImage;

                // Deserialize AllowAllDayaEvents.
                //
                this.allowAllDayEvents = cis.allowAllDayaEvents;

                // Deserialize new properties.
                //
                this.taskWorkingHourMode = cis.taskWorkingHourMode;
                this.taskDurationWorkingTimePerDay = cis.taskDurationWorkingTimePerDay;
            }

            // Projects are initialized before tasks so the project collection is bound to this
            // calendar when tasks are initialized against it.
            if ( initializeTasks | initializeProjects )
            {
                if ( initializeProjects )
                    this.projects.InitCalendarInfo( this );
                
                if ( initializeTasks )
                {
                    this.tasks.InitCalendarInfo( this, true );

                    // When tasks were replaced but projects were not, each existing project's task
                    // list is marked dirty, because the tasks it referred to came from the old
                    // task collection.
                    if ( null != this.projects && !initializeProjects )
                    {
                        foreach( Project project in this.projects )
                            project.Tasks.Dirty( );
                    }
                }
            }

            this.loadingDeserializedProps = false;
        }

        /// <summary>
        /// Helper method that serializes the specified aspects of the object.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        /// <param name="categories"></param>
        protected internal virtual void SerializationHelper( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context, CalendarInfoCategories categories )
        {
            if (categories == CalendarInfoCategories.None)
                return;

            // Need to serialize the 2 new properties.
            //
            if ( 0 != (categories & CalendarInfoCategories.General) )
            {
                if ( this.ShouldSerializeLogicalDayOffset( ) )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "LogicalDayOffset", this.logicalDayOffset );

                if ( this.ShouldSerializeLogicalDayDuration( ) )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "LogicalDayDuration", this.logicalDayDuration );
            }

            if (this.ShouldSerializeAppearances() && (categories & CalendarInfoCategories.AppearancesCollection) != 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Appearances", this.appearances);

            if (this.ShouldSerializeAppointments() && (categories & CalendarInfoCategories.Appointments) != 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Appointments",this.appointments );

            if ( this.ShouldSerializeCalendarInfoStreamer( ) && (categories & CalendarInfoCategories.Years) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CalendarInfoStreamer", this.CalendarInfoStreamer );

            if (this.ShouldSerializeDaysOfWeek() && (categories & CalendarInfoCategories.DaysOfWeek) != 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DaysOfWeek",this.daysOfWeek);

            if (this.ShouldSerializeDaysOfMonth() && (categories & CalendarInfoCategories.DaysOfMonth) != 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DaysOfMonth",this.daysOfMonth);

            if (this.ShouldSerializeDaysOfYear() && (categories & CalendarInfoCategories.DaysOfYear) != 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "DaysOfYear",this.daysOfYear);

            if (this.ShouldSerializeMonthsOfYear() && (categories & CalendarInfoCategories.MonthsOfYear) != 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MonthsOfYear",this.monthsOfYear );

            if (this.ShouldSerializeWeeksOfYear() && (categories & CalendarInfoCategories.WeeksOfYear) != 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "WeeksOfYear",this.weeksOfYear );

            if (this.ShouldSerializeHolidays() && (categories & CalendarInfoCategories.Holidays) != 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Holidays",this.holidays );

            if (this.ShouldSerializeNotes() && (categories & CalendarInfoCategories.Notes) != 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Notes",this.notes );

            if ( null != this.owners && this.owners.ShouldSerialize( ) && (categories & CalendarInfoCategories.Owners) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Owners", this.owners );

            if ( null != this.tasks && this.tasks.ShouldSerialize( ) &&  ( categories & CalendarInfoCategories.Tasks ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Tasks", this.tasks );

            // Custom task columns are written under the Tasks category, the same mask that
            // restores them.
            if ( null != this.customTaskColumns && this.customTaskColumns.ShouldSerialize( ) &&  ( categories & CalendarInfoCategories.Tasks ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "CustomTaskColumns", this.customTaskColumns );

            if ( null != this.projects && this.projects.ShouldSerialize( ) &&  ( categories & CalendarInfoCategories.Projects ) != 0 )
                Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "Projects", this.projects );

            if ((categories & CalendarInfoCategories.General) != 0)
            {
                // Only the non-default value is written: false here, and true for
                // AllowRecurringAppointments below. A missing entry is read back as the default.
                if ( !this.appointmentActionsEnabled )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AppointmentActionsEnabled", this.appointmentActionsEnabled);

                if ( this.allowRecurringAppointments )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowRecurringAppointments", this.allowRecurringAppointments );

                // Enum values are written as int.
                if (this.ShouldSerializeFirstDayOfWeek())
                    Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "FirstDayOfWeek",(int)this.firstDayOfWeek);

                if (this.ShouldSerializeMaxDate())
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MaxDate",this.maxDate );

                if (this.ShouldSerializeMaxSelectedDays())
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MaxSelectedDays",this.maxSelectedDays);

                if (this.ShouldSerializeMinDate())
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "MinDate",this.minDate);

                if (this.ShouldSerializeSelectTypeActivity())
                    Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "SelectTypeActivity",(int)this.selectTypeActivity);

                if (this.ShouldSerializeSelectTypeDay())
                    Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "SelectTypeDay",(int)this.selectTypeDay);

                if (this.ShouldSerializeTag())
                    Infragistics.Shared.Serialization.Utils.SerializeObjectProperty(info, "Tag",this.Tag );

                if (this.ShouldSerializeWeekRule())
                    Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "WeekRule",(int)this.weekRule);

                // Serialize the reminderImage
                //
                if ( this.ShouldSerializeReminderImage( ) )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "ReminderImage", this.reminderImage );

                // Serialize AllowAllDayEvents.
                //
                if ( this.ShouldSerializeAllowAllDayEvents( ) )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllowAllDayEvents", this.allowAllDayEvents );

                // Serialize new properties.
                //
                if ( this.ShouldSerializeTaskWorkingHourMode( ) )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TaskWorkingHourMode", this.taskWorkingHourMode );

                if ( this.ShouldSerializeTaskDurationWorkingTimePerDay( ) )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "TaskDurationWorkingTimePerDay", this.taskDurationWorkingTimePerDay );

                // AllAllDayEventEndTimeBoundary is written here, but the deserializer above does
                // not assign it.
                if ( this.ShouldSerializeAllDayEventEndTimeBoundary( ) )
                    Infragistics.Shared.Serialization.Utils.SerializeProperty( info, "AllDayEventEndTimeBoundary", this.allDayEventEndTimeBoundary );
            }
        }

        #endregion // SerializeHelpers

        #region DoesDayHaveActivity

        private bool DoesDayHaveActivityHelper( DateTime date, bool includeHidden )
        {
            return this.DoesDayHaveActivityHelper( date, includeHidden, null, false );
        }

        // Added functionality to filter by owners and to check logical day instead
        // of entire calendar day.
        //
        internal bool DoesDayHaveActivityHelper( DateTime date, bool includeHidden, Owner[] filterByOwners, bool logicalDay )
        {
            // The month is looked up from the original value, before the time is stripped.
            Month month = this.GetMonth( date );

            date = date.Date;

            // Fast path: with no owner filter and a logical day that matches the calendar day, the
            // month's own activity check is used. Otherwise each appointment, note and holiday is
            // scanned.
            if ( null == filterByOwners && ( !logicalDay || !this.IsLogicalDayDifferent ) )
                return month.DoesDayHaveActivity( date, includeHidden );
            else
            {
                DateTime startTime = ForceEarliestTimeOfDay(date), endTime = ForceLatestTimeOfDay(date);

                // The appointment window becomes the logical day, which can reach into the
                // neighbouring calendar day.
                if ( logicalDay )
                    this.GetLogicalDayExtent( date, out startTime, out endTime );

                foreach ( Appointment appt in month.Appointments )
                {
                    if ( appt.DoesDateRangeHaveActivity( startTime, endTime, includeHidden ) )
                    {
                        // When an owner filter is given, an appointment in range counts only if it
                        // is tied to one of the listed owners.
                        if ( null != filterByOwners && ! appt.IsAssociatedWithOwners( filterByOwners ) )
                            continue;
                        return true;
                    }
                }

                // Notes can't be limited to the logical day, so the whole calendar day is used
                // from here on.
                //
                if ( logicalDay )
                {
                    startTime = ForceEarliestTimeOfDay( date );
                    endTime   = ForceLatestTimeOfDay( date );
                }

                foreach ( Note note in month.Notes )
                {
                    // Notes use VisibleResolved here, while holidays below and notes in the range
                    // helper use Visible.
                    if ( !includeHidden && !note.VisibleResolved )
                        continue;

                    // Note dates are compared for equality with the midnight-truncated date, so
                    // this relies on Note.Date carrying no time part.
                    if ( note.Date == date )
                    {
                        if ( null != filterByOwners )
                        {
                            foreach ( Owner owner in filterByOwners )
                            {
                                // Owners are matched by reference equality against each filter
                                // entry. An empty filter array matches no note.
                                if ( note.Owner == owner )
                                    return true;
                            }
                        }
                        else
							return true;
                    }
                }

                foreach ( Holiday holiday in month.Holidays )
                {
                    if ( !includeHidden && !holiday.Visible )
                        continue;

                    // Holidays use the full calendar day from above, even when a logical day was
                    // requested.
                    if ( DoDateRangesIntersect( holiday.StartDate, holiday.EndDate, startTime, endTime ) )
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns true if the speicfied date has any activity on it.
        /// DateTime.Today can be passed in to determine if the specified date has any activity associated with it.
        /// This method doesn't limit its search to just the specified date. Appointments, for example,
        /// could span multiple days.
        /// </summary>
        /// <param name="startAndEndDate"></param>
        public bool DoesDateRangeHaveActivity( DateTime startAndEndDate )
        {
            // Hidden activity is included.
            return this.DoesDayHaveActivityHelper( startAndEndDate, true );
        }

        /// <summary>
        /// Determines whether the specified day range has activity.
        /// </summary>
        /// <param name="startDate">The start date of the range.</param>
        /// <param name="endDate">The end date of the range.</param>
        public bool DoesDateRangeHaveActivity( DateTime startDate, DateTime endDate )
        {
            return this.DoesDateRangeHaveActivity( startDate, endDate, false );
        }

        /// <summary>
        /// Determines whether the specified day range has activity.
        /// </summary>
        /// <param name="startDateTime">The start date of the range.</param>
        /// <param name="endDateTime">The end date of the range.</param>
        /// <param name="useTime">Whether or not to consider time while making this determination. If this is true then 
        /// the time of the activity will be inspected instead of just the day.</param>
        public bool DoesDateRangeHaveActivity( DateTime startDateTime, DateTime endDateTime, bool useTime )
        {
            return this.DoesDateRangeHaveActivityHelper( startDateTime, endDateTime, useTime, true );
        }

        /// <summary>
        /// Determines whether the specified day range has activity.
        /// </summary>
        /// <param name="startDateTime">The start date of the range.</param>
        /// <param name="endDateTime">The end date of the range.</param>
        /// <param name="useTime">Whether or not to consider time while making this determination. If this is true then 
        /// the time of the activity will be inspected instead of just the day.</param>
        /// <param name="includeHidden">Whether to include hidden activity.</param>
        internal bool DoesDateRangeHaveActivityHelper( DateTime startDateTime, DateTime endDateTime, bool useTime, bool includeHidden )
        {
            DateTime startDate, endDate;

            // The bounds are swapped when given in reverse, so the range is always ordered. With
            // useTime false, the range grows to whole days; for example, 5 Mar 14:00 to 3 Mar
            // 09:00 becomes the earliest time of 3 Mar through the latest time of 5 Mar. Equal
            // inputs take the else branch, which gives the same result.
            if ( startDateTime < endDateTime )
            {
                startDate   = useTime ? startDateTime : ForceEarliestTimeOfDay( startDateTime );
                endDate     = useTime ? endDateTime   : ForceLatestTimeOfDay( endDateTime );
            }
            else
            {
                startDate   = useTime ? endDateTime   : ForceEarliestTimeOfDay( endDateTime );
                endDate     = useTime ? startDateTime : ForceLatestTimeOfDay( startDateTime );
            }

            // Each collection may be null, and a missing collection counts as having no activity.
            if ( null != this.appointments )
            {
                if ( this.appointments.DoesDateRangeHaveActivity( startDate, endDate, includeHidden ) )
                    return true;
            }

            if ( null != this.holidays )
            {
                foreach ( Holiday holiday in this.holidays )
                {
                    if ( holiday.IsInRange( startDate, endDate ) )
                    {
                        if ( includeHidden || holiday.Visible )
                            return true;
                    }
                }
            }

            if ( null != this.notes )
            {
                foreach ( Note note in this.notes )
                {
                    // The note check includes both ends of the range.
                    if ( note.Date >= startDate && note.Date <= endDate )
                    {
                        if ( includeHidden || note.Visible )
                            return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified day range has active activity which is visible.
        /// </summary>
        /// <param name="startAndEndDate">The start/end date</param>
        internal bool DoesDateRangeHaveVisibleActivity( DateTime startAndEndDate )
        {
            return this.DoesDayHaveActivityHelper( startAndEndDate, false );
        }

        /// <summary>
        /// Determines whether the specified day range has activity which is visible.
        /// </summary>
        /// <param name="startDate">The start date of the range.</param>
        /// <param name="endDate">The end date of the range.</param>
        internal bool DoesDateRangeHaveVisibleActivity( DateTime startDate, DateTime endDate )
        {
            return this.DoesDateRangeHaveVisibleActivity( startDate, endDate, false );
        }

        /// <summary>
        /// Determines whether the specified day range has activity.
        /// </summary>
        /// <param name="startDateTime">The start date of the range.</param>
        /// <param name="endDateTime">The end date of the range.</param>
        /// <param name="useTime">Whether or not to consider time while making this determination. If this is true then 
        /// the time of the activity will be inspected instead of just the day.</param>
        internal bool DoesDateRangeHaveVisibleActivity( DateTime startDateTime, DateTime endDateTime, bool useTime )
        {
            return this.DoesDateRangeHaveActivityHelper( startDateTime, endDateTime, useTime, false );
        }

        #endregion // DoesDayHaveActivity

        #region WorkingHours

        /// <summary>
        /// Determines whether the day is a work-day or not.
        /// </summary>
        /// <param name="date">the date</param>
        public bool IsWorkDay( DateTime date )
        {
            return this.IsWorkDay( date, null );
        }

        /// <summary>
        /// Determines whether the day is a work-day or not.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="owner"></param>
        public bool IsWorkDay( DateTime date, Owner owner )
        {
            bool isWorkDay, isInWorkingHours;
            this.IsInWorkingHoursHelper( date, null, null, owner, out isWorkDay, out isInWorkingHours );
            return isWorkDay;
        }

        /// <summary>
        /// Determines whether the specified day and time range fall within one of the defined
        /// working hour period.
        /// </summary>
        /// <param name="date">Date to consider.</param>
        /// <param name="startTime">The start time of the timespan for the specified date.</param>
        /// <param name="endTime">The end time of the timespan for the specified date.</param>
        public bool IsInWorkingHours( DateTime date, TimeSpan startTime, TimeSpan endTime )
        {
            return this.IsInWorkingHours( date, startTime, endTime, null );
        }

        /// <summary>
        /// Determines whether the specified day and time range fall within one of the defined
        /// working hour period.
        /// </summary>
        /// <param name="date">Date to consider.</param>
        /// <param name="startTime">The start time of the timespan for the specified date.</param>
        /// <param name="endTime">The end time of the timespan for the specified date.</param>
        /// <param name="owner">The specific owner to consider while making this determination.</param>
        public bool IsInWorkingHours( DateTime date, TimeSpan startTime, TimeSpan endTime, Owner owner )
        {
            bool isWorkDay, isInWorkingHours;
            this.IsInWorkingHoursHelper( date, new TimeSpan?(startTime), new TimeSpan?(endTime), owner, out isWorkDay, out isInWorkingHours );
            return isInWorkingHours;
        }
        /// <summary>
        /// Settings are checked from most specific to least: the owner's date settings, then the
        /// calendar's date settings, then the owner's recurring settings, then the owner's
        /// day-of-week settings, and finally the calendar's DaysOfWeek. The first level that is not
        /// Default decides each result. A non-working day found at any level ends the search at
        /// once, and both outputs stay false.
        /// </summary>
        internal void IsInWorkingHoursHelper( DateTime date, TimeSpan? _startTime, TimeSpan? _endTime, Owner owner, out bool isWorkDay, out bool isInWorkingHours )
        {
            // The date is trimmed before it is used as a key into the date settings.
            TimeSlotSettings.TrimDate( ref date );

            isWorkDay = isInWorkingHours = false;
            bool? isWorkDayResult = null;
            bool? isInWorkingHoursResult = null;
            TimeSpan startTime = _startTime.HasValue ? _startTime.Value : TimeRange.MinValue;
            TimeSpan endTime = _endTime.HasValue ? _endTime.Value : TimeRange.MaxValue;
            // With no time range, only the work-day result is worked out, and the in-working-hours
            // result falls back to the work-day result. Null bounds default to the full TimeRange
            // span.
            bool specificTime = _startTime.HasValue;

            // Evaluate the owner specific settings first.
            //
            TimeSlotSettings ts = null;
            DefaultableBoolean defBool = DefaultableBoolean.Default;
            if ( null != owner )
            {
                // An owner's DateSettings are used only when ShouldSerializeDateSettings reports
                // data for it, which avoids creating empty settings.
                ts = owner.ShouldSerializeDateSettings( ) ? owner.DateSettings[date] : null;
                if ( null != ts )
                {
                    if ( DefaultableBoolean.Default != ts.IsWorkDay )
                        isWorkDayResult = ts.IsWorkDay == DefaultableBoolean.True;

                    // If the evaluation of the result is determined by reaching false, don't bother doing
                    // the normal precedence, simply return false.
                    //
                    if ( isWorkDayResult.HasValue && !isWorkDayResult.Value )
                    {
                        isInWorkingHoursResult = false;
                        return;
                    }

                    if ( specificTime )
                    {
                        // startTime and endTime are passed by ref, so each level may narrow the
                        // range that the later levels test.
                        defBool = ts.IsInWorkingHours( ref startTime, ref endTime );
                        if ( DefaultableBoolean.Default != defBool )
                            isInWorkingHoursResult = defBool == DefaultableBoolean.True;
                    }
                }
            }

            // Evaluate the calendar specific settings next.
            //
            ts = this.ShouldSerializeDateSettings( ) ? this.DateSettings[date] : null;
            if ( null != ts )
            {
                if ( !isWorkDayResult.HasValue && DefaultableBoolean.Default != ts.IsWorkDay )
                    isWorkDayResult = ts.IsWorkDay == DefaultableBoolean.True;

                // If the evaluation of the result is determined by reaching false, don't bother doing
                // the normal precedence, simply return false.
                //
                if ( isWorkDayResult.HasValue && !isWorkDayResult.Value )
                {
                    isInWorkingHoursResult = false;
                    return;
                }

                // The non-short-circuit & is used here; with bool operands it gives the same
                // result as &&.
                if ( !isInWorkingHoursResult.HasValue & specificTime )
                {
                    defBool = ts.IsInWorkingHours( ref startTime, ref endTime );
                    if ( DefaultableBoolean.Default != defBool )
                        isInWorkingHoursResult = defBool == DefaultableBoolean.True;
                }
            }

            // If an owner is specified and it has recurring settings, then evalute them next.
            //
            // Check for isWorkDay.
            //
            if ( null != owner && owner.ShouldSerializeRecurringDateSettings( ) )
            {
                System.Collections.Generic.List<OwnerRecurringDateSettings> recurringSettings = owner.RecurringDateSettings.GetDateSettings( date );

                defBool = OwnerRecurringDateSettingsCollection.IsWorkDay( recurringSettings );
                if ( !isWorkDayResult.HasValue && DefaultableBoolean.Default != defBool )
                    isWorkDayResult = defBool == DefaultableBoolean.True;

                // If the evaluation of the result is determined by reaching false, don't bother doing
                // the normal precedence, simply return false.
                //
                if ( isWorkDayResult.HasValue && !isWorkDayResult.Value )
                {
                    isInWorkingHoursResult = false;
                    return;
                }

                if ( !isInWorkingHoursResult.HasValue & specificTime )
                {
                    defBool = OwnerRecurringDateSettingsCollection.IsInWorkingHours( ref startTime, ref endTime, recurringSettings );
                    if ( DefaultableBoolean.Default != defBool )
                        isInWorkingHoursResult = defBool == DefaultableBoolean.True;
                }
            }

            // If an owner is specified and it has day of week settings, then evalute them next.
            //
            // Check for isWorkDay.
            //
            if ( null != owner && owner.ShouldSerializeDayOfWeekSettings( ) )
            {
                // ts.IsWorkDay is read before the null check on ts, so a null entry would throw
                // before that check is reached.
                ts = owner.DayOfWeekSettings[ date.DayOfWeek ];
                defBool = ts.IsWorkDay;
                if ( null != ts  )
                {
                    if ( !isWorkDayResult.HasValue && DefaultableBoolean.Default != defBool )
                        isWorkDayResult = defBool == DefaultableBoolean.True;

                    // If the evaluation of the result is determined by reaching false, don't bother doing
                    // the normal precedence, simply return false.
                    //
                    if ( isWorkDayResult.HasValue && !isWorkDayResult.Value )
                    {
                        isInWorkingHoursResult = false;
                        return;
                    }

                    if ( !isInWorkingHoursResult.HasValue & specificTime )
                    {
                        defBool = ts.IsInWorkingHours( ref startTime, ref endTime );
                        if ( DefaultableBoolean.Default != defBool )
                            isInWorkingHoursResult = defBool == DefaultableBoolean.True;
                    }
                }
            }

            // Evaluate for the day of week.
            //
            DayOfWeek dayInfo = this.DaysOfWeek[date.DayOfWeek];

            // Check for isWorkDay setting.
            //
            if ( !isWorkDayResult.HasValue )
                isWorkDayResult = dayInfo.IsWorkDay;

            // If the evalution of the result is determined by reaching false, don't bother doing
            // the normal precedence, simply return false.
            //
            if ( isWorkDayResult.HasValue && !isWorkDayResult.Value )
            {
                isInWorkingHoursResult = false;
            }
            else
            {
                // Finally evaluate the working hours.
                //
                if ( !isInWorkingHoursResult.HasValue & specificTime )
                {
                    // After the line above, isWorkDayResult always has a value, so useDaySettings
                    // is always false here.
                    bool useDaySettings = !isWorkDayResult.HasValue;
                    defBool = dayInfo.IsInWorkingHours( ref startTime, ref endTime, true, true, true, useDaySettings );
                    // Only an explicit False makes the result false; a Default answer counts as in
                    // working hours.
                    isInWorkingHoursResult = DefaultableBoolean.False != defBool;
                }
            
                isWorkDay   = isWorkDayResult.HasValue   ? isWorkDayResult.Value   : false;
                // When no level gave a time result, being a work day stands in for being within
                // working hours.
                isInWorkingHours  = isInWorkingHoursResult.HasValue  ? isInWorkingHoursResult.Value  : isWorkDay;
            }
        }

        #endregion // WorkingHours

        #region IsAppointmentDialogVisible
        internal bool IsAppointmentDialogVisible
        {
            get
            {
                if ( null == this._appointmentDialog )
                {
                    return false;
                }
				else
				{
					return this._appointmentDialog.Visible;
				}
            }
        }
        #endregion // IsAppointmentDialogVisible

        #region AppointmentDialog
        internal AppointmentDialog AppointmentDialog
        {
            get
            {
                return this._appointmentDialog;
            }
        }
        #endregion // AppointmentDialog

        #region SPECIFIC PROPERTIES

        #region Appearances

        [LocalizedDescription("LD_UltraCalendarInfo_P_Appearances")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearancesCollection Appearances
        {
            get
            {
                if (null == this.appearances)
                {
                    // The collection is created on first access with no image list provider, and
                    // the change handler is attached so edits raise change events.
                    this.appearances = new AppearancesCollection( (IImageListProvider)null );

                    this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.appearances;
            }
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected bool ShouldSerializeAppearances()
		{
			// An empty collection is not serialized.
			if (null != this.appearances && this.appearances.Count > 0)
				return true;

			return false;
		}

        /// <summary>
        /// Resets Appearance property to its default value
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetAppearances()
        {
            if (null != this.appearances)
            {
                this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                // The collection is dropped rather than cleared; the next read of Appearances
                // creates a new empty one.
                this.appearances = null;
                this.FireCalendarInfoChangedEventHelper(null, PropertyIds.Appearances);
            }
        }

        #endregion // Appearances

        #region MinDate

		/// <summary>
		/// Gets/sets the minimum allowable date that this control can display.
		/// </summary>
		[ LocalizedDescription( "LD_UltraCalendarInfo_P_MinDate" ) ]
        [ LocalizedCategory( "LC_Behavior" ) ]
		public DateTime MinDate
		{
			get
			{
				return this.minDate;
			}

            set
            {
                if ( value != this.minDate )
                {
                    // Keeps MinDate <= MaxDate by pulling MaxDate up to the new minimum. The field
                    // is set directly, so no MaxDate change event is raised.
                    if ( value > this.maxDate )
                    {
                        this.maxDate = value;
                    }

                    this.minDate = value;

                    // The active day is checked again after the bounds move.
                    this.VerifyActiveDay();

                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.MinDate);
                }
            }
        }

        /// <summary>
        /// Returns true if the MinDate property has changed from its default value.
        /// </summary>
        protected bool ShouldSerializeMinDate()
        {
            return this.minDate != UltraCalendarInfo.minDateDefault;
        }

        /// <summary>
        /// Resets MinDate property to its default value
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetMinDate()
        {
            MinDate = UltraCalendarInfo.minDateDefault;
        }

        #endregion // MinDate

        #region MaxDate

        /// <summary>
		/// Gets/sets the maximum allowable date that this control can display.
		/// </summary>
		[ LocalizedDescription("LD_UltraCalendarInfo_P_MaxDate") ]
        [ LocalizedCategory("LC_Behavior") ]
		public DateTime MaxDate
		{
			get
			{
                // An unset (MinValue) maxDate is reported as the default. ShouldSerializeMaxDate
                // compares the raw field, so an unset value is treated as different from the
                // default.
                return this.maxDate > DateTime.MinValue ? this.maxDate : UltraCalendarInfo.maxDateDefault;
			}

            set
            {
                if ( value != this.maxDate )
                {
                    // The mirror of MinDate: MinDate is pulled down to the new maximum without a
                    // MinDate change event.
                    if ( value < this.minDate )
                    {
                        this.minDate = value;
                    }

                    this.maxDate = value;

                    this.VerifyActiveDay();

                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.MaxDate);
                }
            }
		}

        /// <summary>
        /// Returns true if MaxDate property is different than its default value.
        /// </summary>
        protected bool ShouldSerializeMaxDate()
        {
            return this.maxDate != UltraCalendarInfo.maxDateDefault;
        }

        /// <summary>
        /// Resets MaxDate property to its default value
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetMaxDate()
        {
            MaxDate = UltraCalendarInfo.maxDateDefault;
        }

        #endregion // MaxDate

        #region MaxSelectedDays
        [LocalizedDescription("LD_UltraCalendarInfo_P_MaxSelectedDays")]
        [LocalizedCategory("LC_Behavior")]
        public int MaxSelectedDays
        {
            get
            {
                return this.maxSelectedDays;
            }
            set
            {
                if (value != this.maxSelectedDays)
                {
                    // 0 means unlimited. A limit below the number of days already selected is
                    // refused rather than cutting the selection down, and the value cannot change
                    // during a BeforeSelectedDateRangeChange event.
                    if (value < 0)
                    {
                        StringBuilder builder = new StringBuilder(100);
                        builder.Append("The value supplied for MaxSelectedDays must be 0 or greater (0 = unlimited)");
                        throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_40"), builder.ToString());
                    }
                    else if (this.EventManager.InProgress(CalendarInfoEventIds.BeforeSelectedDateRangeChange))
                    {
                        throw new NotSupportedException(SR.GetString("LE_NotSupportedException_41"));
                    }
                    else if (value < this.SelectedDateRanges.SelectedDaysCount && value != 0)
                    {
                        throw new NotSupportedException(SR.GetString("LE_NotSupportedException_42"));
                    }

                    this.maxSelectedDays = value;

                    this.FireCalendarInfoChangedEventHelper(null, PropertyIds.MaxSelectedDays);
                }
            }
        }

        /// <summary>
        /// Returns true if value of the MaxSelectedDays property has changed from its default value.
        /// When using the Designer, the Properties window property browser and the serializer use this
        /// method to determine whether to serialize or not. 
        /// </summary>
        protected bool ShouldSerializeMaxSelectedDays()
        {
            return this.maxSelectedDays != UltraCalendarInfo.maxSelectedDaysDefault;
        }
        #endregion // MaxSelectedDays
        #endregion // SPECIFIC PROPERTIES
    }
}
