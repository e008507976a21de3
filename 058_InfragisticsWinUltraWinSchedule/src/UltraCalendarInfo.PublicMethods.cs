using System;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using System.ComponentModel;
using System.Security.Permissions;
using System.Globalization;
using System.ComponentModel.Design.Serialization;
using System.Configuration;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

using Design = System.ComponentModel.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarInfo : Component, IUltraLicensedComponent, IPersistComponentSettings, IProvideCustomColumns, IUltraComponent
	{
        #region Methods

        #region OnSubObjectPropChanged
        /// <summary>
        /// Called when one of the sub objects (i.e. Appearance), has a property change
        /// </summary>
        /// <param name="propChangeInfo">A PropChangeInfo listing all of the history of the property change</param>
        protected virtual void OnSubObjectPropChanged(PropChangeInfo propChangeInfo)
		{
			if (this.isResettingYears)
				return;

            this.NotifyDesignEnvironmentOfChange();

			object source = propChangeInfo.Source;

			if (source is DaysOfWeekCollection)
			{
				DayOfWeek dayOfWeek = propChangeInfo.FindSource(typeof(DayOfWeek)) as DayOfWeek;
				if (dayOfWeek != null)
				{
					if (!dayOfWeek.Visible || !dayOfWeek.Enabled)
					{
						if (this.activeDay != null && (int)activeDay.Date.DayOfWeek == (int)dayOfWeek.DayOfTheWeek)
						{
							DateTime holder = this.activeDay.Date;
							this.GetClosestSelectableDate(holder, Infragistics.Win.UltraWinSchedule.ClosestDayToReturn.After, ref holder);
							this.activeDay = this.GetDay(holder, true);
						}
					}
				}
			}

            if ( propChangeInfo.FindPropId( PropertyIds.Enabled ) != null )
            {
                Day activeDay = this.ActiveDay;
                if ( !activeDay.EnabledResolved )
                {
                    DateTime activeDayDate = activeDay.Date;
                    this.GetClosestSelectableDate( activeDayDate, Infragistics.Win.UltraWinSchedule.ClosestDayToReturn.After, ref activeDayDate );
                    if ( activeDayDate != activeDay.Date )
                        this.ActiveDay = this.GetDay( activeDayDate, true );
                }
            }

			if (this.CalendarInfoChanged != null)
			{
				Type sourceType = source.GetType();

				if (sourceType == typeof(Year))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.YearsList);
				else if (sourceType == typeof(AppearancesCollection))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Appearances);
				else if (sourceType == typeof(AppointmentsCollection))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Appointments);
				else if (sourceType == typeof(HolidaysCollection))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.Holidays);
                else if ( sourceType == typeof( NotesCollection ) )
                    FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Notes );
                else if (sourceType == typeof(DaysOfWeekCollection))
                {
					OnWorkingHoursChanged(true);
                    FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DaysOfWeek);
                }
				else if (sourceType == typeof(DaysOfMonthCollection))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DaysOfMonth);
				else if (sourceType == typeof(DaysOfYearCollection))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DaysOfYear);
				else if (sourceType == typeof(MonthsOfYearCollection))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.MonthsOfYear);
				else if (sourceType == typeof(WeeksOfYearCollection))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.WeeksOfYear);
				else if (sourceType == typeof(SelectedDateRanges))
				{
					PropertyIds prop = (source == (object)this.SelectedDateRanges ? 
						PropertyIds.SelectedDays : 
						PropertyIds.AlternateSelectedDays);
					FireCalendarInfoChangedEventHelper(propChangeInfo, prop);
				}
				else if (sourceType == typeof(SelectedAppointmentsCollection))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.SelectedAppointments);
				else if (sourceType == typeof(SelectedHolidaysCollection))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.SelectedHolidays);
                else if ( sourceType == typeof( SelectedNotesCollection ) )
                    FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.SelectedNotes );
                else if (sourceType == typeof(AppointmentsDataBinding))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DataBindingsForAppointments);
				else if (sourceType == typeof(OwnersDataBinding))
					FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DataBindingsForOwners);
                else if ( source == (object)this.owners )
                {
                    if (colorSchemeManager != null)
                        this.Outlook2007ColorSchemeManager.IsDirty = true;

                    FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Owners );
                }
                else if ( source == (object)this.tasks )
                    FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Tasks );
                else if ( source == (object)this.projects )
                    FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.Projects );
                else if (source == (object)this.dateSettings)
                {
                    OnWorkingHoursChanged(false);
                    FireCalendarInfoChangedEventHelper(propChangeInfo, PropertyIds.DateSettings);
                }
                else if ( source == (object)this.customTaskColumns )
                    FireCalendarInfoChangedEventHelper( propChangeInfo, PropertyIds.CustomTaskColumns );
			}
		}
		#endregion //OnSubObjectPropChanged

        #region FireCalendarInfoChangedEventHelper

        private void FireCalendarInfoChangedEventHelper(PropChangeInfo propChangeInfo, PropertyIds propId)
        {
            if (propId == PropertyIds.CalendarInfoStreamer)
                this.Appointments.BumpVersionNumber();

            if (propId == Infragistics.Win.UltraWinSchedule.PropertyIds.Appointments ||
                propId == Infragistics.Win.UltraWinSchedule.PropertyIds.Notes ||
                propId == Infragistics.Win.UltraWinSchedule.PropertyIds.Holidays)
            {
                PropChangeInfo tempInfo = propChangeInfo != null ? propChangeInfo.Trigger : null;
                if (tempInfo != null && tempInfo.PropId is Infragistics.Win.UltraWinSchedule.PropertyIds )
                    if ((Infragistics.Win.UltraWinSchedule.PropertyIds)tempInfo.PropId == Infragistics.Win.UltraWinSchedule.PropertyIds.Visible)
                    {
                        this.visibleActivityVersion++;
                        if (this.visibleActivityVersion == 0)
                            this.visibleActivityVersion = int.MinValue;
                    }
            }

            if ( propId == Infragistics.Win.UltraWinSchedule.PropertyIds.MinDate ||
                propId == Infragistics.Win.UltraWinSchedule.PropertyIds.MaxDate )
                this.BumpMinDateMaxDateVersion();

			// Defer calling the event handler(s) until loading has completed.
			if (this.loadingDeserializedProps)
				return;

			if (this.CalendarInfoChanged != null)
			{
                PropChangeInfo pci = new PropChangeInfo(this, propId, propChangeInfo);
				CalendarInfoChangedEventArgs calendarInfoChangedArgs = new CalendarInfoChangedEventArgs(pci);
				this.OnCalendarInfoChanged(calendarInfoChangedArgs);
			}
        }

        #endregion // FireCalendarInfoChangedEventHelper

        #region GetDay
		/// <summary>
		/// Retrieves a Day instance relative to a supplied DateTime instance.
		/// </summary>
		/// <param name="date">The DateTime instance that represents the date to retrieve.</param>
		/// <param name="createIfNull">A value indicating if a Day should be created if one could not be found for the supplied date.</param>
		/// <returns>A Day instance.</returns>
        public Day GetDay(System.DateTime date, bool createIfNull)
        {
            return this.GetYear(date.Year).GetMonth(date.Month).GetDay(date.Day, createIfNull);
        }
		#endregion//GetDay
        
        #region GetYear
		/// <summary>
		/// Retrieves a Year instance for the supplied year.
		/// </summary>
		/// <param name="year">The year whose Year instance should be retrieved.</param>
		/// <returns>A Year instance identified by the supplied year.</returns>
        public Year GetYear(int year)
        {
			if (this.YearHash.ContainsKey(year.ToString()))
			{
				Year priorYear = (Year)this.YearHash[year.ToString()];
				priorYear.VerifyInitializeEventWasInvoked();
				return priorYear;
			}
			else
			{
				Year newYear = new Year(this, year);
				this.YearHash.Add(year.ToString(), newYear);
				newYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				newYear.VerifyInitializeEventWasInvoked();
				return newYear;
			}
        }
		#endregion//GetYear

		#region GetMonth
		/// <summary>
		/// Retrieves a Month instance for the supplied year and month.
		/// </summary>
		/// <param name="month">The month whose Month instance should be retrieved.</param>
		/// <param name="year">The year whose Month instance should be retrieved.</param>
		/// <returns>A Month instance identified by the supplied month and year.</returns>
        public Month GetMonth(int month, int year)
        {
            Year currentYear = this.GetYear(year);
            Month currentMonth = currentYear.GetMonth(month);
            return currentMonth;
        }
		/// <summary>
		/// Retrieves a Month instance for the supplied year and month.
		/// </summary>
		/// <param name="year">The year whose Month instance should be retrieved.</param>
		/// <param name="month">The month whose Month instance should be retrieved.</param>
		/// <returns>A Month instance identified by the supplied month and year.</returns>
        public Month GetMonth(YearMonthEnum month, int year)
        {
            return this.GetMonth((int)month, year);
        }
		/// <summary>
		/// Retrieves a Month instance for the supplied DateTime instance.
		/// </summary>
		/// <param name="date">The DateTime instance whose Month instance should be retrieved.</param>
		/// <returns>A Month instance for the month in the supplied DateTime instance.</returns>
        public Month GetMonth(System.DateTime date)
        {
            return this.GetMonth(date.Month, date.Year);
        }
		#endregion// GetMonth
        
        #region GetWeek

        /// <summary>
        /// Retrieves a Week instance for the supplied year and week.
        /// For all intents and purposes this method simply invokes
        /// GetYear(year).GetWeek(week).
        /// </summary>
        /// <param name="week">The week of the year whose Week instance should be retrieved.</param>
        /// <param name="year">The year whose Week instance should be retrieved.</param>
        /// <returns>A Week instance identified by the supplied week and year.</returns>
        public Week GetWeek(int week, int year)
        {
            return this.GetYear(year).GetWeek(week);
        }
        /// <summary>
        /// Retrieves a Week instance for the supplied DateTime instance.
        /// </summary>
        /// <param name="date">The DateTime instance whose Week instance should be retrieved.</param>
        /// <returns>A Week instance for the week in the supplied DateTime instance.</returns>
        public Week GetWeek(DateTime date)
        {
            int year = date.Year;
            int week = this.GetWeekNumberForDate(date, out year);
            return this.GetWeek(week, year);
        }
        #endregion // GetWeek

        #region GetClosestSelectableDate
        /// <summary>
        /// Returns true if a Selectable date could be found (taking into account all of the other available calendarinfo settings (min property,
        /// max property, disabled week days, dynamically disabled dates, and other factors)) given the supplied starting date.
        /// If no Selectable date could be found, false is returned.
        /// </summary>
        /// <param name="startDate">DateTime instance containing the starting date used to determine the next available Day</param>
        /// <param name="direction">ClosestDayToReturn value containing the direction to move for finding the closest available day instance.</param>
        /// <param name="closestDate">Output parameter, holds the closest selectable date</param>
        /// <returns>True if a selectable date was found and stored in <paramref name="closestDate"/>, otherwise false.</returns>
		public bool GetClosestSelectableDate(System.DateTime startDate, Infragistics.Win.UltraWinSchedule.ClosestDayToReturn direction, ref System.DateTime closestDate)
		{
            if (IsDateSelectable(startDate) && (direction & ClosestDayToReturn.CurrentDay) == ClosestDayToReturn.CurrentDay)
			{
				closestDate = startDate;
				return true;
			}
            else if ((direction & ClosestDayToReturn.BeforeOrAfter) == 0)
				return false;

			System.Diagnostics.Debug.Assert(this.minDate <= this.maxDate, "MinDate is greater than MaxDate");

			if (startDate < this.minDate)
			{
                return GetClosestSelectableDate(this.minDate, ClosestDayToReturn.OnOrAfter, ref closestDate);
			}
			else if (startDate > this.maxDate)
			{
                return GetClosestSelectableDate(this.maxDate, ClosestDayToReturn.OnOrBefore, ref closestDate);
			}
			else
			{
				try
				{
                    if ((direction & ClosestDayToReturn.BeforeOrAfter) == ClosestDayToReturn.After)
					{
						DateTime holder = startDate;
						do
						{
							holder = holder.AddDays(1);
							if (IsDateSelectable(holder))
							{
								closestDate = holder;
								return true;
							}
						}
						while(holder <= this.maxDate);
					}
					else if ((direction & ClosestDayToReturn.BeforeOrAfter) == ClosestDayToReturn.Before)
					{
						DateTime holder = startDate;
						do
						{
							holder = holder.AddDays(-1);
							if (IsDateSelectable(holder))
							{
								closestDate = holder;
								return true;
							}
						}
						while(holder >= this.minDate);
					}
                    else if ((direction & ClosestDayToReturn.BeforeOrAfter) == ClosestDayToReturn.BeforeOrAfter)
					{
						DateTime backHolder = startDate;
						DateTime forwHolder = startDate;
						bool backDone = true;
						bool forwDone = true;

						do
						{
							backDone = backHolder != DateTime.MinValue;
							forwDone = forwHolder != DateTime.MaxValue;

							if (backDone)
							{
								backHolder = backHolder.AddDays(-1);
								if (IsDateSelectable(backHolder))
								{
									closestDate = backHolder;
									return true;
								}
							}

							if (forwDone)
							{
								forwHolder = forwHolder.AddDays(1);
								if (IsDateSelectable(forwHolder))
								{
									closestDate = forwHolder;
									return true;
								}
							}
						}
						while (backDone || forwDone);
					}
				}
				catch (ArgumentException) { }
				return false;
			}
		}
		#endregion//GetClosestSelectableDate
        
        #region GetClosestSelectableDay
        /// <summary>
		/// Retrieves a Day instance relative to a supplied DateTime instance.
        /// </summary>
		/// <param name="date">The DateTime instance used to determine the next available Day.</param>
		/// <param name="direction">Indicates the direction of the calendar in which to move to find a Selectable Day instance.</param>
        /// <returns>Day instance containing the next available Day instance if one exists, otherwise, if one could not be found,
        /// a null value is returned.</returns>
		public Day GetClosestSelectableDay(System.DateTime date, Infragistics.Win.UltraWinSchedule.ClosestDayToReturn direction)
        {
            System.DateTime dateHolder = DateTime.Today;
			bool closestSelectableDateFound = this.GetClosestSelectableDate(date, direction, ref dateHolder);

			if (closestSelectableDateFound)
				return this.GetDay(dateHolder, true);
			else
				return null;
        }
        #endregion // GetClosestSelectableDay
        #region Static Members

		#region RemoveSeconds
        /// <summary>Static methods that discards the seconds and milliseconds
        /// of the given DateTime. This is performed by returning a new DateTime instance.
        /// </summary>
        /// <param name="dateTime">The DateTime instance from which the seconds and milliseconds are removed</param>
        /// <returns>DateTime containing a clone of the given DateTime with the seconds and milliseconds removed</returns>
        internal static DateTime RemoveSeconds(DateTime dateTime)
        {
            if (dateTime.Second == 0 && dateTime.Millisecond == 0)
                return dateTime;

            DateTime returnDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0);
            return returnDateTime;
        }
		#endregion//RemoveSeconds

		#region RemoveTime
		/// <summary>Static methods that discards the hours, minutes, seconds, and milliseconds
		/// of the given DateTime. This is performed by returning a new DateTime instance.
		/// </summary>
		/// <param name="dateTime">The DateTime instance from which the time is removed</param>
		/// <returns>DateTime containing a clone of the given DateTime with the time (hours, minutes, seconds, and ms) removed</returns>
		internal static DateTime RemoveTime(DateTime dateTime)
		{
			return dateTime.Date;
		}
		#endregion//RemoveTime

        #region RemoveDate
       /// <summary>Static methods that discards the date
        /// of the given DateTime. This is performed by returning a new DateTime instance.
        /// </summary>
        /// <param name="dateTime">The DateTime instance from which the date is removed</param>
        /// <returns>DateTime containing the hour and minute of the given DateTime on a fixed date</returns>
        internal static DateTime RemoveDate(DateTime dateTime)
        {
            DateTime returnDateTime = new DateTime(2001, 12, 31, dateTime.Hour, dateTime.Minute, 0);
            return returnDateTime;
        }
        #endregion//RemoveDate

        #region ForceLatestTimeOfDay
        /// <summary>
		/// <p class="body">
		/// Forces the latest time of the supplied date and returns the updated instance.
		/// </p>
		/// </summary>
        /// <param name="dateTime">The DateTime instance that will be converted to have the 'latest time' of its date.</param>
        /// <seealso cref="ForceEarliestTimeOfDay"/>
        /// <returns>The new DateTime instance with the 'latest time' from the supplied DateTime instance.</returns>
        public static DateTime ForceLatestTimeOfDay(DateTime dateTime)
        {
            DateTime returnDateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 23, 59, 59);
            return returnDateTime;
        }
        #endregion//ForceLatestTimeOfDay

        #region ForceEarliestTimeOfDay
		/// <summary>
		/// <p class="body">
		/// Sets the time portion of a DateTime instance to 00:00:00.
		/// </p>
		/// </summary>
		/// <param name="dateTime">The DateTime instance that will be converted to have the 'earliest time' of its date.</param>
		/// <seealso cref="ForceLatestTimeOfDay"/>
		/// <returns>The new DateTime instance with the 'earliest time' from the supplied DateTime instance.</returns>
		public static DateTime ForceEarliestTimeOfDay(DateTime dateTime)
		{
			return dateTime.Date;
		}

        #endregion//ForceEarliestTimeOfDay

        #endregion//Static Members

        #region Load / Save Calendar Data From/To Stream/File
        /// <summary>
        /// Loads the calendar information from a stream.
        /// </summary>
        /// <param name="stream">Stream instance from which the calendar information is read.</param>
        /// <param name="categories">Enumeration indicating what categories should be loaded.</param>
		public void Load(Stream stream, CalendarInfoCategories categories)
        {
			if ( categories == CalendarInfoCategories.None )
				return;

            BinaryFormatter formatter = new BinaryFormatter();
			CalendarInfoStreamerAllProps allProps = null;

            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            formatter.Binder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();

			allProps = formatter.Deserialize( stream ) as CalendarInfoStreamerAllProps;

			if (allProps != null)
			{
				// The allProps object might be null if the user doesn't select any columns
				// from the Save dialog.  In this case, the user's choice produces an empty
				// file.
				DeSerializationHelper( allProps, categories );
			}

			this.FireCalendarInfoChangedEventHelper(null, PropertyIds.CalendarInfoStreamer);
        }
        
        /// <summary>
        /// Loads the calendar information from a filename.
        /// </summary>
		/// <param name="filename">A filename from which the calendar information is read.</param>
        /// <param name="categories">Enumeration indicating what categories should be loaded.</param>
		public void Load(string filename, CalendarInfoCategories categories)
        {
            FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            try
            {
				this.Load(fileStream, categories);
            }
            finally
            {
                fileStream.Close();
            }
        }

		/// <summary>
		/// Saves the calendar information to a stream.
		/// </summary>
		/// <param name="stream">Stream to which the calendar information is saved.</param>
		/// <param name="categories">Enumeration indicating what categories should be saved.</param>
		public void Save(Stream stream, CalendarInfoCategories categories)
		{
            this.Save(stream, categories, false);
        }

		/// <summary>
		/// Saves the calendar information to a file.
		/// </summary>
		/// <param name="filename">The name of the file to which the calendar information is saved.</param>
		/// <param name="categories">Enumeration indicating what categories should be saved.</param>
		public void Save(string filename, CalendarInfoCategories categories)
		{
			this.Save(filename, categories, false);
		}

        /// <summary>
        /// Saves the calendar information to a stream.
        /// </summary>
        /// <param name="stream">Stream instance to which the calendar information is saved.</param>
        /// <param name="categories">Enumeration indicating what categories should be saved.</param>
        /// <param name="serializeDatesAsUniversalTime">Indicates whether the DateTimes of the calendar
        /// activities are to be serialized as local time or universal time.  The resulting file 
        /// will deserialize faster if the activities are saved in universal time.  However, if it is 
        /// to be deserialized by an older version of the component you may want to save it as local time.
        /// </param>
		public void Save(Stream stream, CalendarInfoCategories categories, bool serializeDatesAsUniversalTime)
		{
			if ( categories == CalendarInfoCategories.None )
				return;

			CalendarInfoStreamerAllProps allProps = new CalendarInfoStreamerAllProps( this, categories );

			BinaryFormatter formatter = 
			    new BinaryFormatter(null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Persistence, serializeDatesAsUniversalTime));

            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

			formatter.Serialize(stream, allProps);
		}

		/// <summary>
		/// Saves the calendar information to a file.
		/// </summary>
		/// <param name="filename">The name of the file to which the calendar information is saved.</param>
		/// <param name="categories">Enumeration indicating what categories should be saved.</param>
		/// <param name="serializeDatesAsUniversalTime">Indicates whether the DateTimes of the calendar
		/// activities are to be serialized as local time or universal time.  The resulting file 
		/// will deserialize faster if the activities are saved in universal time.  However, if it 
		/// is to be deserialized by an older version of the component you may want to save it as local time.
		/// </param>
		public void Save(string filename, CalendarInfoCategories categories, bool serializeDatesAsUniversalTime)
		{
            FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
            try
            {
                this.Save(fileStream, categories, serializeDatesAsUniversalTime);
            }
            finally
            {
                fileStream.Close();
            }
        }

		/// <summary>
		/// Saves the calendar information to a stream in Xml format.
		/// </summary>
		/// <param name="stream">Stream to which the calendar information is saved.</param>
		/// <param name="categories">Enumeration indicating what categories should be saved.</param>
		public void SaveAsXml(Stream stream, CalendarInfoCategories categories)
		{
			this.SaveAsXml(stream, categories, false);
        }

		/// <summary>
		/// Saves the calendar information to a file in Xml format.
		/// </summary>
		/// <param name="filename">The name of the file to which the calendar information is saved.</param>
		/// <param name="categories">Enumeration indicating what categories should be saved.</param>
		public void SaveAsXml(string filename, CalendarInfoCategories categories)
		{
			this.SaveAsXml(filename, categories, false);
        }

		/// <summary>
		/// Saves the calendar information to a stream in Xml format.
		/// </summary>
		/// <param name="stream">Stream to which the calendar information is saved.</param>
		/// <param name="categories">Enumeration indicating what categories should be saved.</param>
		/// <param name="serializeDatesAsUniversalTime">Indicates whether the DateTimes of the calendar 
		/// activities are to be serialized as local time or universal time.  The resulting file 
		/// will deserialize faster if the activities are saved in universal time.  However, if it 
		/// is to be deserialized by an older version of the component you may want to save it as local time.</param>
		public void SaveAsXml(Stream stream, CalendarInfoCategories categories, bool serializeDatesAsUniversalTime)
        {
			if ( categories == CalendarInfoCategories.None )
				return;

			CalendarInfoStreamerAllProps allProps = new CalendarInfoStreamerAllProps( this, categories );

            SoapFormatter formatter = 
                new SoapFormatter( null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Persistence, serializeDatesAsUniversalTime) );

            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;

            formatter.Serialize(stream, allProps);
        }

		/// <summary>
		/// Saves the calendar information to a file in Xml format.
		/// </summary>
		/// <param name="filename">The name of the file to which the calendar information is saved.</param>
		/// <param name="categories">Enumeration indicating what categories should be saved.</param>
		/// <param name="serializeDatesAsUniversalTime">Indicates whether the DateTimes of the calendar 
		/// activities are to be serialized as local time or universal time.  The resulting file 
		/// will deserialize faster if the activities are saved in universal time.  However, if it 
		/// is to be deserialized by an older version of the component you may want to save it as local time.</param>
		public void SaveAsXml(string filename, CalendarInfoCategories categories, bool serializeDatesAsUniversalTime)
		{
            FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
            try
            {
				this.SaveAsXml( fileStream, categories, serializeDatesAsUniversalTime );
            }
            finally
            {
                fileStream.Close();
            }
        }

        /// <summary>
        /// Loads the calendar information from a stream.
        /// </summary>
        /// <param name="stream">Stream instance from which the calendar information is read.</param>
        /// <param name="categories">Enumeration indicating what categories should be loaded.</param>
        public void LoadFromXml(Stream stream, CalendarInfoCategories categories)
        {
			if ( categories == CalendarInfoCategories.None )
				return;

            SoapFormatter formatter = new SoapFormatter();
			   CalendarInfoStreamerAllProps allProps = null;

            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            formatter.Binder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();
         
			allProps = formatter.Deserialize(stream) as CalendarInfoStreamerAllProps;

			if (allProps != null)
			{
				// The allProps object might be null if the user doesn't select any columns
				// from the Save dialog.  In this case, the user's choice produces an empty
				// file.
				DeSerializationHelper( allProps, categories );
			}

			this.FireCalendarInfoChangedEventHelper(null, PropertyIds.CalendarInfoStreamer);
        }
        /// <summary>
        /// Loads the calendar information from a filename.
        /// </summary>
		/// <param name="filename">A filename from which the calendar information is read.</param>
        /// <param name="categories">Enumeration indicating what categories should be loaded.</param>
		public void LoadFromXml(string filename, CalendarInfoCategories categories)
        {
            FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            try
            {
                this.LoadFromXml(fileStream, categories);
            }
            finally
            {
                fileStream.Close();
            }
        }
		#endregion//Load / Save Calendar Data From/To Stream/File      

        #region GetAppointmentsInRange

        /// <summary>
        /// Returns an AppointmentsSubsetCollection containing all of the appointment instances in
        /// the calendar component that are on or between the supplied start and end DateTime instances.
        /// </summary>
        /// <param name="startDateTime">The starting range DateTime instance</param>
        /// <param name="endDateTime">The ending range DateTime instance</param>
        /// <returns>An AppointmentsSubsetCollection instance containing any appointments that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
        public AppointmentsSubsetCollection GetAppointmentsInRange(System.DateTime startDateTime, System.DateTime endDateTime)
        {
            return GetAppointmentsInRange(startDateTime, endDateTime, false, true);
        }

        /// <summary>
		/// Returns an AppointmentsSubsetCollection containing all of the appointment instances in
		/// the calendar component that are on or between the supplied start and end DateTime instances.
        /// </summary>
        /// <param name="startDateTime">The starting range DateTime instance</param>
        /// <param name="endDateTime">The ending range DateTime instance</param>
		/// <param name="includeNonVisibleOwners">Indicates whether Appointments whose owners are not visible should be included.</param>
		/// <returns>An AppointmentsSubsetCollection instance containing any appointments that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
		public AppointmentsSubsetCollection GetAppointmentsInRange(System.DateTime startDateTime, System.DateTime endDateTime, 
																	bool includeNonVisibleOwners)
        {
			return GetAppointmentsInRange(startDateTime, endDateTime, includeNonVisibleOwners, true);
        }
        
        /// <summary>
		/// Returns an AppointmentsSubsetCollection containing all of the appointment instances in
		/// the calendar component that are on or between the supplied start and end DateTime instances.
        /// </summary>
        /// <param name="startDateTime">The starting range DateTime instance</param>
        /// <param name="endDateTime">The ending range DateTime instance</param>
		/// <param name="includeNonVisibleOwners">Indicates whether Appointments whose owners are not visible should be included.</param>
		/// <param name="includeVisibleOwners">Indicates whether Appointments whose owners are visible should be included.</param>
		/// <returns>An AppointmentsSubsetCollection instance containing any appointments that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
		public AppointmentsSubsetCollection GetAppointmentsInRange(System.DateTime startDateTime, System.DateTime endDateTime,
																	bool includeNonVisibleOwners,
																	bool includeVisibleOwners)
        {
			if ( startDateTime <= endDateTime )
				return new AppointmentsSubsetCollection( this, startDateTime, endDateTime, false, includeVisibleOwners, includeNonVisibleOwners, null);
			else
				return new AppointmentsSubsetCollection( this, endDateTime, startDateTime, false, includeVisibleOwners, includeNonVisibleOwners, null);
        }

		/// <summary>
		/// Returns an AppointmentsSubsetCollection containing all of the appointment instances in
		/// the calendar component that are on or between the supplied start and end DateTime instances.
		/// </summary>
		/// <param name="startDateTime">The starting range DateTime instance</param>
		/// <param name="endDateTime">The ending range DateTime instance</param>
		/// <param name="owner">The Owner for appointments that should be returned.</param>
		/// <returns>An AppointmentsSubsetCollection instance containing any appointments that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
        public AppointmentsSubsetCollection GetAppointmentsInRange(System.DateTime startDateTime, System.DateTime endDateTime,
        														Owner owner)
        {
			return GetAppointmentsInRange(startDateTime, endDateTime, owner, false);
        }

		/// <summary>
		/// Returns an AppointmentsSubsetCollection containing all of the appointment instances in
		/// the calendar component that are on or between the supplied start and end DateTime instances.
		/// </summary>
		/// <param name="startDateTime">The starting range DateTime instance</param>
		/// <param name="endDateTime">The ending range DateTime instance</param>
		/// <param name="owner">The Owner for appointments that should be returned.</param>
		/// <param name="adjustAllDayEvents">Indicates whether all-day events that overlap the supplied range are adjusted to fit entirely in the supplied range.  Use this value if you are populating WinDayView.</param>
		/// <returns>An AppointmentsSubsetCollection instance containing any appointments that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
		/// will return an empty SubCollection instance.</returns>
        public AppointmentsSubsetCollection GetAppointmentsInRange(System.DateTime startDateTime, System.DateTime endDateTime,
			Owner owner, bool adjustAllDayEvents)
        {
			Owner[] tmpOwners = (owner == null ? null : new Owner[] { owner } );
			return GetAppointmentsInRange(startDateTime, endDateTime, tmpOwners, adjustAllDayEvents);
        }

		/// <summary>
		/// Returns an AppointmentsSubsetCollection containing all of the appointment instances in
		/// the calendar component that are on or between the supplied start and end DateTime instances.
		/// </summary>
		/// <param name="startDateTime">The starting range DateTime instance</param>
		/// <param name="endDateTime">The ending range DateTime instance</param>
		/// <param name="owners">An array of Owner objects to which the returned Appointments must be associated.
		/// If the specified array is null, this method returns all calendar Appointment objects
		/// in the specified date range.</param>
		/// <returns>An AppointmentsSubsetCollection instance containing any appointments that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
		public AppointmentsSubsetCollection GetAppointmentsInRange(System.DateTime startDateTime, System.DateTime endDateTime, Owner[] owners)
		{
			return GetAppointmentsInRange(startDateTime, endDateTime, owners, false);
		}

		/// <summary>
		/// Returns an AppointmentsSubsetCollection containing all of the appointment instances in
		/// the calendar component that are on or between the supplied start and end DateTime instances.
		/// </summary>
		/// <param name="startDateTime">The starting range DateTime instance</param>
		/// <param name="endDateTime">The ending range DateTime instance</param>
		/// <param name="owners">An array of Owner objects to which the returned Appointments must be associated.
		/// If the specified array is null, this method returns all calendar Appointment objects
		/// in the specified date range.</param>
		/// <param name="adjustAllDayEvents">Indicates whether all-day events that overlap the supplied range are adjusted to fit entirely in the supplied range.  Use this value if you are populating WinDayView.</param>
		/// <returns>An AppointmentsSubsetCollection instance containing any appointments that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
		/// will return an empty SubCollection instance.</returns>
		public AppointmentsSubsetCollection GetAppointmentsInRange(System.DateTime startDateTime, System.DateTime endDateTime, Owner[] owners,
			bool adjustAllDayEvents)
		{
			if ( startDateTime <= endDateTime )
				return new AppointmentsSubsetCollection( this, startDateTime, endDateTime, false, true, false, owners, adjustAllDayEvents);
			else
				return new AppointmentsSubsetCollection( this, endDateTime, startDateTime, false, true, false, owners, adjustAllDayEvents);
		}
        #endregion//GetAppointmentsInRange

        #region GetNotesInRange
        /// <summary>
        /// Returns a NotesSubsetCollection containing all of the note instances in
        /// the calendar component that are on or between the supplied start and end DateTime instances.
        /// </summary>
        /// <param name="startDateTime">The starting range DateTime instance</param>
        /// <param name="endDateTime">The ending range DateTime instance</param>
        /// <returns>A NotesSubsetCollection instance containing any notes that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
        public NotesSubsetCollection GetNotesInRange(System.DateTime startDateTime, System.DateTime endDateTime)
        {
            return GetNotesInRange(startDateTime, endDateTime, false, true);
        }

        /// <summary>
        /// Returns a NotesSubsetCollection containing all of the note and appointment instances in
        /// the calendar component that are on or between the supplied start and end DateTime instances.
        /// </summary>
        /// <param name="startDateTime">The starting range DateTime instance</param>
        /// <param name="endDateTime">The ending range DateTime instance</param>
        /// <param name="includeNonVisibleOwners">Indicates whether Notes whose owners are not visible should be included.</param>
        /// <returns>A NotesSubsetCollection instance containing any notes and appointments that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
        public NotesSubsetCollection GetNotesInRange(DateTime startDateTime, DateTime endDateTime,
                                                                    bool includeNonVisibleOwners)
        {
            return GetNotesInRange(startDateTime, endDateTime, includeNonVisibleOwners, true);
        }

        /// <summary>
        /// Returns a NotesSubsetCollection containing all of the note and appointment instances in
        /// the calendar component that are on or between the supplied start and end DateTime instances.
        /// </summary>
        /// <param name="startDateTime">The starting range DateTime instance</param>
        /// <param name="endDateTime">The ending range DateTime instance</param>
        /// <param name="includeNonVisibleOwners">Indicates whether Notes whose owners are not visible should be included.</param>
        /// <param name="includeVisibleOwners">Indicates whether Notes whose owners are visible should be included.</param>
        /// <returns>A NotesSubsetCollection instance containing any notes that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
        public NotesSubsetCollection GetNotesInRange(DateTime startDateTime, DateTime endDateTime,
                                                                    bool includeNonVisibleOwners,
                                                                    bool includeVisibleOwners)
        {
            if (startDateTime <= endDateTime)
                return new NotesSubsetCollection(this, startDateTime, endDateTime, includeVisibleOwners, includeNonVisibleOwners, null);
            else
                return new NotesSubsetCollection(this, endDateTime, startDateTime, includeVisibleOwners, includeNonVisibleOwners, null);
        }

        /// <summary>
        /// Returns a NotesSubsetCollection containing all of the appointment instances in
        /// the calendar component that are on or between the supplied start and end DateTime instances.
        /// </summary>
        /// <param name="startDateTime">The starting range DateTime instance</param>
        /// <param name="endDateTime">The ending range DateTime instance</param>
        /// <param name="owner">The Owner for notes that should be returned.</param>
        /// <returns>A NotesSubsetCollection instance containing any notes that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
        public NotesSubsetCollection GetNotesInRange(DateTime startDateTime, DateTime endDateTime,
                                                                    Owner owner)
        {
            if (owner == null)
                return GetNotesInRange(startDateTime, endDateTime);
            else
                return GetNotesInRange(startDateTime, endDateTime, new Owner[] { owner });
        }

        /// <summary>
        /// Returns a NotesSubsetCollection containing all of the appointment instances in
        /// the calendar component that are on or between the supplied start and end DateTime instances.
        /// </summary>
        /// <param name="startDateTime">The starting range DateTime instance</param>
        /// <param name="endDateTime">The ending range DateTime instance</param>
        /// <param name="owners">An array of Owner objects to which the returned Notes must be associated.
        /// If the specified array is null, this method returns all calendar Appointment objects
        /// in the specified date range.</param>
        /// <returns>A NotesSubsetCollection instance containing any notes that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not appointments are found, this method
        /// will return an empty SubCollection instance.</returns>
        public NotesSubsetCollection GetNotesInRange(DateTime startDateTime, DateTime endDateTime, Owner[] owners)
        {
            if (startDateTime <= endDateTime)
                return new NotesSubsetCollection(this, startDateTime, endDateTime, true, false, owners);
            else
                return new NotesSubsetCollection(this, endDateTime, startDateTime, true, false, owners);
        }
        #endregion

        #region GetHolidaysInRange
        /// <summary>
		/// Returns a HolidaysSubsetCollection containing all of the holiday instances
		/// the calendar component that are on or between the supplied start and end DateTime instances.
        /// </summary>
        /// <param name="startDateTime">The starting range DateTime instance</param>
        /// <param name="endDateTime">The ending range DateTime instance</param>
		/// <returns>A HolidaysSubsetCollection instance containing any holidays that are on or between
        /// the starting and ending DateTime instance ranges. Note: If not holidays are found, this method
        /// will return an empty SubCollection instance.</returns>
		public HolidaysSubsetCollection GetHolidaysInRange(System.DateTime startDateTime, System.DateTime endDateTime)
        {
			if ( startDateTime <= endDateTime )
				return new HolidaysSubsetCollection( this, startDateTime, endDateTime );
			else
				return new HolidaysSubsetCollection( this, endDateTime, startDateTime );
        }
		#endregion//GetHolidaysInRange

		#region DisplayAppointmentDialog
		/// <summary>
		/// Displays a dialog for the given Appointment to let the user modify the Subject, Description, Location, StartDate, or EndDate.
		/// </summary>
		public void DisplayAppointmentDialog(Appointment appointment)
		{
			if (appointment == null)
				throw new ArgumentNullException();

            _appointmentDialog = null;

			AppointmentDialog appointmentDialog = appointment.apptDialog != null ? appointment.apptDialog : 
                ( appointment.RecurringAppointmentRoot != null && appointment.RecurringAppointmentRoot.apptDialog != null ? appointment.RecurringAppointmentRoot.apptDialog : null );

			// Create a new dialog if one did not exist for this appointment or it was disposed.
			if (appointmentDialog == null || appointmentDialog.IsDisposed)
			{
				DisplayAppointmentDialogEventArgs e = new DisplayAppointmentDialogEventArgs(appointment, true);
				this.OnBeforeDisplayAppointmentDialog(e);
				if (e.Cancel)
					return;

				if (appointment.RecurringAppointmentRoot != null)
				{
					if (e.RecurrenceEditType == RecurrenceEditType.UserSelect)
					{
						Infragistics.Win.UltraWinSchedule.RecurrenceEditTypeDialogResult editTypeResult = 
							Infragistics.Win.UltraWinSchedule.RecurrenceEditTypeDialogResult.Cancel;

						using (Infragistics.Win.UltraWinSchedule.RecurrenceEditTypeDialog editTypeDialog = 
                            new Infragistics.Win.UltraWinSchedule.RecurrenceEditTypeDialog(appointment, Infragistics.Win.UltraWinSchedule.RecurrenceEditTypeDialogType.Open))
						{
							editTypeDialog.StyleSetName = this.StyleSetName;
							editTypeDialog.UseAppStyling = this.UseAppStyling;

							if (this.DialogOwner != null)
								editTypeDialog.Owner = this.DialogOwner;

							editTypeDialog.TouchEnabled = Infragistics.Win.Touch.TouchProviderManager.AreTouchMetricsEnabled(this.Container);

							editTypeDialog.ShowDialog();
							editTypeResult = editTypeDialog.Result;
						}

						if (editTypeResult == Infragistics.Win.UltraWinSchedule.RecurrenceEditTypeDialogResult.Cancel)
							return;

						e.RecurrenceEditType = (Infragistics.Win.UltraWinSchedule.RecurrenceEditType)editTypeResult;
					}

					if (e.RecurrenceEditType == RecurrenceEditType.Series)
						appointment = appointment.RecurringAppointmentRoot;
				}

				this._appointmentDialog = new AppointmentDialog(this, appointment, true);
                appointment.apptDialog = this._appointmentDialog;
            }
            else
            {
                this._appointmentDialog = appointmentDialog;
                this._appointmentDialog.UseAppStyling = this.UseAppStyling;
                this._appointmentDialog.StyleSetName = this.StyleSetName;
            }

            try
            {
                if (this._appointmentDialog.WindowState == FormWindowState.Minimized)
                    this._appointmentDialog.WindowState = FormWindowState.Normal;

				this._appointmentDialog.TouchEnabled = Infragistics.Win.Touch.TouchProviderManager.AreTouchMetricsEnabled(this.Container);

				this._appointmentDialog.StartPosition = FormStartPosition.CenterScreen;

				this._appointmentDialog.ShowDialog();
                this._appointmentDialog.Activate();
            }
            catch
            {
                this._appointmentDialog = null;
            }
		}

        /// <summary>
		/// Displays a dialog for the given Appointment to let the user modify the Subject, Description, Location, StartDate, or EndDate.
		/// </summary>
		/// <param name="startDate">The appointment's start date/time.</param>
		/// <param name="endDate">The appointment's end date/time.</param>
		/// <param name="allDayEvent">Boolean value indicating whether the appointment is an all-day event.</param>
		public void DisplayAppointmentDialog(System.DateTime startDate, System.DateTime endDate, bool allDayEvent)
		{
            this.DisplayAppointmentDialog( startDate, endDate, allDayEvent, null );
		}

		/// <summary>
		/// Displays a dialog for the given Appointment to let the user modify the Subject, Description, Location, StartDate, or EndDate.
		/// </summary>
		/// <param name="startDate">The appointment's start date/time.</param>
		/// <param name="endDate">The appointment's end date/time.</param>
		/// <param name="allDayEvent">Boolean value indicating whether the appointment is an all-day event.</param>
		/// <param name="owner">The appointment's owner</param>
		public void DisplayAppointmentDialog(System.DateTime startDate, System.DateTime endDate, bool allDayEvent, Owner owner)
		{
            // We can't handle anything but an allDayEvent of false
            if (allDayEvent)
                return;

            Appointment appointment = new Appointment(startDate, endDate);
            appointment.AllDayEvent = allDayEvent;

            if (owner != null)
                appointment.Owner = owner;

            DisplayAppointmentDialogEventArgs e = new DisplayAppointmentDialogEventArgs(appointment, false);
            this.OnBeforeDisplayAppointmentDialog(e);

            if (e.Cancel)
            {
                // If we created the appointment and it is not part of the calendar,
                // dispose it.
                if (!this.Appointments.Contains(e.Appointment))
                    appointment.Dispose();
            }
            else
            {
                if (this.NewAppointmentOnDoubleClick != null)
                {
                    appointment = this.NewAppointmentOnDoubleClick(appointment);
                }

                if (appointment != null)
                {
                    this.appointments.Add(appointment);
                }
                else
                {
                    e.Cancel = true;
                }

                this.OnBeforeDisplayAppointmentDialogEnded(e);
            }
		}

        public event NewAppointmentOnDoubleClickDel NewAppointmentOnDoubleClick;
		#endregion//DisplayAppointmentDialog
        
        #endregion Methods
    }
}
