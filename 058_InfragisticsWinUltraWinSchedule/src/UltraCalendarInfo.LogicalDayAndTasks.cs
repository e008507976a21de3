#region Using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Diagnostics;
using System.IO;
using System.Configuration;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Serialization;
using Infragistics.Shared.Serialization;
using Infragistics.Win;

#endregion Using directives
namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarInfo : Component, IUltraLicensedComponent, IPersistComponentSettings, IProvideCustomColumns, IUltraComponent

	{
        #region Property Serialization Methods
        /// <summary>
        /// Resets the DataBindingsForNotes object to its default state.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetDataBindingsForNotes()
		{
			if ( this.dataBindingsForNotes != null )
				this.dataBindingsForNotes.Reset();
		}
        #endregion Property Serialization Methods
		#region IPersistComponentSettings

		/// <summary>
		/// The <see cref="SaveSettingsFormat"/> indicates the storage format to be 
		/// used when saving/loading the object.
		/// </summary>
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettingsFormat"), LocalizedCategory("LC_Serialization"), DefaultValue(SaveSettingsFormat.Binary)]
		public SaveSettingsFormat SaveSettingsFormat
		{
			get
			{
				return this.saveSettingsFormat; 
			}
			set
			{ 
				this.saveSettingsFormat = value; 
			}
		}

		/// <summary>
		/// <p class="body">When loading/saving the object, the <see cref="SaveSettingsCategories"/>
		/// property can be used to specify what data will be loaded/saved.</p>
		/// <p class="body">Several categories can be specified, utilizing bitwise operators.</p>
		/// <p class="note"><b>Note:</b> Unless specified otherwise, all settings categories are persisted by default.</p>
		/// </summary>
		[Editor(typeof(Infragistics.Shared.FlagsEnumUITypeEditor), typeof(UITypeEditor))]
		[LocalizedDescription("LD_UltraCalendarInfo_P_SaveSettingsCategories"), LocalizedCategory("LC_Serialization"), DefaultValue( CalendarInfoCategories.General | CalendarInfoCategories.AppearancesCollection | CalendarInfoCategories.DaysOfWeek | CalendarInfoCategories.DaysOfMonth | CalendarInfoCategories.DaysOfYear | CalendarInfoCategories.MonthsOfYear | CalendarInfoCategories.WeeksOfYear) ]
		public CalendarInfoCategories SaveSettingsCategories
		{
			get
			{
				return this.saveSettingsCatagories; 
			}
			set
			{ 
				this.saveSettingsCatagories = value; 
			}
		}


		/// <summary>
		/// The settings object is created on first use with whatever settingsKey holds at that
		/// moment. Changing SettingsKey afterwards does not rebuild it.
		/// </summary>
		private UltraCalendarInfoApplicationSettings Settings
		{
			get
			{
				if ( null == this.settings )
					this.settings = new UltraCalendarInfoApplicationSettings( this, this.settingsKey );

				return this.settings;
			}
		}


		/// <summary>
		/// Loads the component based on the settings provided.
		/// </summary>
		public void LoadComponentSettings()
		{
			Debug.WriteLine( "Loading Configuration" );
			bool success = false;
			bool binaryFormatIsAcceptable = false;
			bool xmlFomatIsAcceptable = false;

			// Binary and Xml fall through to each other through goto, so a failed or empty load in
			// the selected format retries the other format once. Each case sets its own
			// "acceptable" flag before it tries, so the second attempt never jumps back and the
			// switch always ends after at most two attempts.
			switch (this.saveSettingsFormat)
			{
				case (SaveSettingsFormat.Binary):
				{
					binaryFormatIsAcceptable = true;
					byte[] data = Settings.BinaryData;
					if ( null != data && 0 < data.Length )
					{
						using ( MemoryStream ms = new MemoryStream( ) )
						{
							ms.Write( data, 0, data.Length );
							ms.Position = 0;

							// A load failure is swallowed so that the other format can still be
							// tried. If both attempts fail, the component keeps its current state
							// and no exception reaches the caller.
							try
							{
								this.Load( ms, this.saveSettingsCatagories );
								success = true;
							}
							catch
							{
							}
						}
					}
					// Xml has not been tried yet on this path, so a failed binary load moves on to
					// it. Coming here from the Xml case, xmlFomatIsAcceptable is already true and
					// the break ends the switch.
					if (!success && !xmlFomatIsAcceptable)
						goto case SaveSettingsFormat.Xml;
					break;
				}
				case (SaveSettingsFormat.Xml):
				{
					xmlFomatIsAcceptable = true;
					string data = Settings.XmlData;
					if ( null != data && 0 < data.Length )
					{
						using ( MemoryStream ms = new MemoryStream( ) )
						{
							// The writer is left undisposed on purpose, because disposing it would
							// also close the MemoryStream before LoadFromXml reads it. Flush
							// pushes the text into the stream, and the position is then rewound to
							// zero.
							StreamWriter sw = new StreamWriter( ms );
							sw.Write( data );
							sw.Flush( );
							ms.Position = 0;

							try
							{
								this.LoadFromXml( ms, this.saveSettingsCatagories );
								success = true;
							}
							catch
							{
							}
						}
					}
					// This mirrors the binary case: Binary is tried only if it has not been tried
					// already. That guard is what stops the two cases from jumping back and forth
					// forever.
					if (!success && !binaryFormatIsAcceptable)
						goto case SaveSettingsFormat.Binary;
					break;
				}
			}
		}

		/// <summary>
		/// Erases any existing settings.
		/// </summary>
		public void ResetComponentSettings()
		{
			Settings.Reset();
		}

		/// <summary>
		/// Saves the component based on the settings provided.
		/// </summary>
		public void SaveComponentSettings()
		{
            System.Diagnostics.Debug.WriteLine("Saving Configuration");

			using ( MemoryStream ms = new MemoryStream( ) )
			{
				switch ( this.saveSettingsFormat )
				{
					case SaveSettingsFormat.Binary:
					{
                        
						this.Save( ms, this.saveSettingsCatagories );

						// now store the data in the user configuration file
						ms.Position = 0;
						// The buffer is sized from the stream length. That holds as long as the
						// saved settings stay below 2 GB, since the length is cast to int for
						// Read.
						byte[ ] data = new byte[ ms.Length ];
						ms.Read( data, 0, ( int ) ms.Length );

						this.Settings.BinaryData = data;
						this.Settings.Save( );
						break;
					}

					case SaveSettingsFormat.Xml:
					{
						this.SaveAsXml( ms, this.saveSettingsCatagories );

						// now store the data in the user configuration file
						ms.Position = 0;
						// The reader is not disposed, and the using block on ms still owns the
						// stream. The XML text is stored whole as a string in the user settings.
						StreamReader reader = new StreamReader( ms );

						this.Settings.XmlData = reader.ReadToEnd( );						
						this.Settings.Save( );
						break;
					}
				}
			}
		}

		/// <summary>
		/// <p class="body">Setting the <see cref="SaveSettings"/> to <b>true</b> informs the
		/// control that it should monitor any changes made to it and store them.</p>
		/// <p class="note"><b>Note:</b> By default, this property is set to <b>false</b>, indicating
		/// that the control should not save any user initiated setting changes.</p>
		/// </summary>
		[LocalizedDescription("LD_UltraWinSchedule_P_SaveSettings"), LocalizedCategory("LC_Serialization"), DefaultValue(false)]
		public bool SaveSettings
		{
			get
			{
				return this.saveSettings;
			}
			set
			{
				this.saveSettings = value;
			}
		}


		/// <summary>
		/// <p class="body">The <see cref="SettingsKey"/> indicates the user persisted string that should be 
		/// used to uniquely identify data about the control that was user modified.  For example, this
		/// value should be unique for each instance of control in your application in order to allow
		/// that control to restore its unique settings from a previous session.</p>
		/// </summary>
		[LocalizedDescription("LD_UltraWinSchedule_P_SettingsKey"), LocalizedCategory("LC_Serialization")]
		public string SettingsKey
		{
			get
			{
				return this.settingsKey;
			}
			set
			{
				this.settingsKey = value;
			}
		}

		#endregion IPersistComponentSettings

		#region LogicalDayOffset

        /// <summary>
        /// Returns or sets the time used to determine the logical beginning of each logical day.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// <see cref="LogicalDayOffset"/> represents the number of hours and minutes after 00:00:00 that a logical day begins.
        /// Likewise, a negative value for the property indicates the hours and minutes <b>before</b> midnight when the logical day begins.
        /// </para>
        /// <para class="body">
        /// The amount of time that a logical day consists of is determined by the value of the
        /// <see cref="UltraCalendarInfo.LogicalDayDuration"/> property.
        /// </para>
        /// <para class="body">
        /// Valid values are from -23:59 to 23:59. To maintain compatibility with
        /// Microsoft Project, only non-fractional values are allowed. During run-time, assigned fractional values
        /// will be truncated to the whole minute.
        /// </para>
        /// </remarks>
        [Editor( typeof( LogicalDayOffsetTypeEditor ), typeof( UITypeEditor ) ), TypeConverter( typeof( LogicalDayOffsetTypeConverter ) ), LocalizedDescription( "LD_UltraCalendarInfo_P_LogicalDayOffset" ), LocalizedCategory( "LC_Data" )]
		public TimeSpan LogicalDayOffset
		{
			get
			{
				return this.logicalDayOffset;
			}

			set
			{
				// Don't do anything if the specified value will not change anything.
				if (value == this.logicalDayOffset)
					return;

				// The magnitude is checked in whole minutes, so the allowed range is from -23:59
				// to +23:59. Casting to int drops the fraction before the check, so a value such
				// as 1439.5 minutes still passes.
				int logicalDayOffsetMinutes = (int)Math.Abs(value.TotalMinutes);

				if (logicalDayOffsetMinutes > 1439)
					throw new Exception(SR.GetString("UltraCalendarInfo_Exception_InvalidLogicalDayOffset"));

				// Math.Floor rounds toward negative infinity, so negative fractional offsets move
				// further from zero. For example, -90.5 minutes is stored as -91 minutes and +90.5
				// minutes as +90.
				this.logicalDayOffset = TimeSpan.FromMinutes(Math.Floor(value.TotalMinutes));

				// The version is bumped so that anything keyed on LogicalDayVersion can see that
				// the logical day definition changed.
				this.BumpLogicalDayVersion();

				// fire off the event
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.LogicalDayOffset);
			}
		}

		/// <summary>
		/// Determines if <see cref="LogicalDayOffset"/> should be serialized 
		/// </summary>
		protected bool ShouldSerializeLogicalDayOffset()
		{
			return this.logicalDayOffset != TimeSpan.Zero;
		}

		/// <summary>
		/// Resets the <see cref="LogicalDayOffset"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLogicalDayOffset()
		{
			this.LogicalDayOffset = TimeSpan.Zero;
		}
        #endregion LogicalDayOffset
        #region LogicalDayDuration

        /// <summary>
        /// Returns or sets the number of hours and minutes that an activity's logical day will consist of.
        /// </summary>
        /// <remarks>
        /// <p class="body">A maximum of <b>24:00</b> is allowed, and a minimum of <b>00:01</b> (1 minute) is allowed.  Note that
        /// during run-time the property will automatically adjust the specified value to assure that it is a integral value like
        /// those in Microsoft Project.</p>
        /// </remarks>
        [Editor( typeof( LogicalDayDurationTypeEditor ), typeof( UITypeEditor ) ), TypeConverter( typeof( LogicalDayDurationTypeConverter ) ), LocalizedDescription( "LD_UltraCalendarInfo_P_LogicalDayDuration" ), LocalizedCategory( "LC_Data" )]
		public TimeSpan LogicalDayDuration
		{
			get
			{
				return this.logicalDayDuration;
			}

			set
			{
				// Don't do anything if the specified value won't change anything.
				if (value == this.logicalDayDuration)
					return;

				// The cast truncates toward zero, so any value under one whole minute (for example
				// 0:00:30) is rejected. The upper limit of 1440 allows exactly 24:00.
				int logicalDayDurationMinutes = (int)value.TotalMinutes;

				if (logicalDayDurationMinutes < 1 ||
					logicalDayDurationMinutes > 1440)
					throw new Exception(SR.GetString("UltraCalendarInfo_Exception_InvalidLogicalDayDuration"));

				this.logicalDayDuration = TimeSpan.FromMinutes(Math.Floor(value.TotalMinutes));

				this.BumpLogicalDayVersion();

				// fire off the event
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.LogicalDayDuration);
			}
		}

		/// <summary>
		/// Determines if <see cref="LogicalDayDuration"/> should be serialized 
		/// </summary>
		protected bool ShouldSerializeLogicalDayDuration()
		{
			return this.logicalDayDuration != UltraCalendarInfo.defaultLogicalDayDuration;
		}

		/// <summary>
		/// Resets the <see cref="LogicalDayDuration"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetLogicalDayDuration()
		{
			this.LogicalDayDuration = UltraCalendarInfo.defaultLogicalDayDuration;
		}
        #endregion LogicalDayDuration
        #region Internal methods

        #region ApplyLogicalDayOffset
        internal void ApplyLogicalDayOffset(ref DateTime date)
		{
			TimeSpan actualLogicalDayOffset = this.LogicalDayOffset;

			// If the logical day has no offset, then there is nothing to change.
			double totalMinutesAbs = Math.Abs(actualLogicalDayOffset.TotalMinutes);
			// Offsets smaller than one minute in magnitude are treated as zero. Because the
			// setters only ever store whole minutes, this in practice means exactly zero.
			if (totalMinutesAbs < 1)
				return;

			date = date.Add(actualLogicalDayOffset);
		}
        #endregion ApplyLogicalDayOffset
        #region GetLogicalDayExtent

        internal bool GetLogicalDayExtent(DateTime date, out DateTime startDateTime, out DateTime endDateTime)
		{
			return this.GetLogicalDayExtent(date, out startDateTime, out endDateTime, true);
		}

		internal bool GetLogicalDayExtent(DateTime date, out DateTime startDateTime, out DateTime endDateTime, bool adjustEndDateTime)
		{
			// Get just the date portion of the given date.
			date = date.Date;

			// Start out with the beginning of the given day.
			startDateTime = date;

			// Apply the logical day offset.
			this.ApplyLogicalDayOffset(ref startDateTime);

			if (adjustEndDateTime)
			{
				// we need to calculate the day appropriately when we have a larger offset.
				// if we have an offset of -20 hours and a duration of 24 ours
				// then we want the second day to end with the negative offset.
				long ticks = startDateTime.Ticks + -1L + this.LogicalDayDuration.Ticks;// -1 for DateTime precision
				endDateTime = new DateTime(ticks);
			}
			else
				endDateTime = startDateTime.Add(this.LogicalDayDuration);

			// If either the logical day duration or the logical day offset are different than
			// the default values, then we will need to use the logical day calculations.
			return this.logicalDayDuration != UltraCalendarInfo.defaultLogicalDayDuration || this.logicalDayOffset != TimeSpan.Zero;
		}

        #endregion GetLogicalDayExtent
        #region BumpLogicalDayVersion
        internal int LogicalDayVersion
		{
			get { return this.logicalDayVersion; }
		}

		internal void BumpLogicalDayVersion()
		{
			// The counter wraps back to zero instead of overflowing, so callers should only
			// compare it for inequality and never for ordering.
			if (this.logicalDayVersion == int.MaxValue)
				this.logicalDayVersion = 0;
			else
				this.logicalDayVersion++;
		}
        #endregion BumpLogicalDayVersion
        #region VerifyTimeForLogicalDayStart
        internal void VerifyTimeForLogicalDayStart(ref DateTime dateTime)
		{
			DateTime actualLogicalDayStartTime = dateTime.Date;
			this.ApplyLogicalDayOffset(ref actualLogicalDayStartTime);

			// If the given time is earlier than the logical day start time,
			// then we will make it take on the logical day start time.
			// Notice, though, that we don't modify the date here (which is what 
			// the ApplyLogicalDayOffset call above might have modified).
			if (dateTime < actualLogicalDayStartTime)
				dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, actualLogicalDayStartTime.Hour, actualLogicalDayStartTime.Minute, 0);
		}
        #endregion VerifyTimeForLogicalDayStart
        #region VerifyTimeForLogicalDayEnd
        internal void VerifyTimeForLogicalDayEnd(ref DateTime dateTime)
		{
			// Determine the logical end date time for this date-time.
			DateTime logicalDayStartTime = dateTime.Date;
			DateTime logicalDayEndTime = dateTime.Date;

			// This uses the default form, where the end is one tick early. For example, with
			// offset zero and duration 24h the end is 23:59:59.9999999, so the clamp gives
			// 23:59:00 on the same date.
			this.GetLogicalDayExtent(dateTime.Date, out logicalDayStartTime, out logicalDayEndTime);

			if (dateTime > logicalDayEndTime)
				dateTime = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, logicalDayEndTime.Hour, logicalDayEndTime.Minute, 0);
		}

        #endregion VerifyTimeForLogicalDayEnd
        #region PopulateListWithAppointmentTimes

        internal static void PopulateListWithAppointmentTimes(UltraCalendarInfo calendarInfo, ArrayList times)
		{
			PopulateListWithAppointmentTimes(calendarInfo, times, DateTime.MinValue);
		}

		/// <summary>
		/// The list is built on a fixed reference date, so only times of day matter. It contains 48
		/// half-hour entries, plus dt in the slot strictly between two marks when dt is given.
		/// </summary>
		internal static void PopulateListWithAppointmentTimes(UltraCalendarInfo calendarInfo, ArrayList times, DateTime dt)
		{
			// We will list times from 12:00 AM to 11:30 PM (11 PM - to make things easier for us, we will start at 2005, 1, 1 midnight).
			DateTime startTime = new DateTime(2005, 1, 1, 0, 0, 0);

			// Make sure any time with a seconds value shows up in the list.
			// The half-hour steps don't take into account the seconds that may be part of
			// the time being checked, so a time like 12:20:01 would otherwise be skipped.
			// The given time keeps its seconds and is inserted where it belongs.
			if ( DateTime.MinValue != dt )
			{
				// dt is moved onto the reference date so that it can be compared with the
				// half-hour marks. Its seconds are kept, so a time such as 12:20:01 lands between
				// 12:00 and 12:30.
				dt = new DateTime( 2005, 1, 1, dt.Hour, dt.Minute, dt.Second );
			}

			if (calendarInfo == null || !calendarInfo.IsLogicalDayDifferent)
			{
				for (int i = 0; i < 24 * 2; i++)
				{
					times.Add(startTime.ToString(AppointmentDialog.TimeFormatString));
					DateTime priorAppTime = startTime;
					startTime = startTime.AddMinutes(30);
					if ( DateTime.MinValue != dt && dt.CompareTo( priorAppTime ) > 0 && dt.CompareTo( startTime ) < 0  )
					{
						times.Add( dt.ToString(AppointmentDialog.TimeFormatString) );
					}
				}
			}
			else
			{
				DateTime logicalDayStart = startTime;
				DateTime logicalDayEnd = startTime;

				calendarInfo.GetLogicalDayExtent(startTime, out logicalDayStart, out logicalDayEnd, false);

				TimeSpan logicalDayOffset = calendarInfo.LogicalDayOffset;
				TimeSpan logicalDayDuration = calendarInfo.LogicalDayDuration;

				double minuteInterval = 0;

				// A negative offset starts the first scan at midnight. The time before midnight
				// that belongs to the previous logical day is listed afterwards by the second
				// loop.
				DateTime scanDateTime1 = logicalDayOffset <= TimeSpan.Zero ? startTime : startTime.Add(logicalDayOffset);
				DateTime scanDateTime = scanDateTime1; 

				for (int i = 0; i < 24 * 2; i++)
				{
					scanDateTime = scanDateTime.AddMinutes(minuteInterval);
					times.Add(scanDateTime.ToString(AppointmentDialog.TimeFormatString));

					// The first time through, we need to make the minute interval
					// the number of minutes to get to the next half-hour mark.
					if (i == 0 && (scanDateTime1.Minute % 30) != 0)
						minuteInterval = 30 - (scanDateTime1.Minute % 30);
					else
						minuteInterval = 30;

					// The scan stops before a step would reach or pass the logical end. The end
					// here is start plus duration with no tick adjustment, because
					// adjustEndDateTime is false.
					if (scanDateTime.AddMinutes(minuteInterval) >= logicalDayEnd)
					{
						break;
					}
				}

				// If the logical day offset is negative, then we need to add in the times from the logical day that starts
				// at the very beginning of the calendar day.
				// 
				// For example, lets say the offset is -1 hour and the logical day duration is normal.  
				// The project's time setup would look something like this:
				// 
				// | Start: 0:00:00| Start LDay 1: -1:00:00 | Start LDay 2: 0:00:00 | Start LDay 3: 1:00:00 |
				// |---------------|

				if (logicalDayOffset < TimeSpan.Zero)
				{
					// logicalDayStart is startTime plus a negative offset, so it falls on the
					// previous reference day. Only the time of day is written out, so for an
					// offset of -1h this lists 23:00 and 23:30.
					scanDateTime1 = logicalDayStart;
					scanDateTime = scanDateTime1;

					minuteInterval = 0;

					for (int i=0; i<24 * 2; i++)
					{
						scanDateTime = scanDateTime.AddMinutes(minuteInterval);
						times.Add(scanDateTime.ToString(AppointmentDialog.TimeFormatString));

						// The first time through, we need to make the minute interval
						// the number of minutes to get to the next half-hour mark.
						if (i == 0 && (scanDateTime1.Minute % 30) != 0)
							minuteInterval = 30 - (scanDateTime1.Minute % 30);
						else
							minuteInterval = 30;

						// Once we reach the logical day offset, we are done.
						if (scanDateTime.AddMinutes(minuteInterval) >= startTime)
							break;
					}
				}
			}
		}
        #endregion PopulateListWithAppointmentTimes
        #region IsTimeInLogicalDay
        /// <summary>
		/// Determines if the given time is within the
		/// logical day that is based on the given date.
		/// </summary>
		/// <param name="dateTime">DateTime value that represents the date and time to test.</param>
		internal bool IsTimeInLogicalDay(DateTime dateTime)
		{
			if (!this.IsLogicalDayDifferent)
				return true;

			DateTime effectiveLogicalDayStart = dateTime.Date;
			DateTime effectiveLogicalDayEnd = dateTime.Date;

			this.GetLogicalDayExtent(dateTime.Date, out effectiveLogicalDayStart, out effectiveLogicalDayEnd);

			return (dateTime >= effectiveLogicalDayStart &&
					dateTime <= effectiveLogicalDayEnd);
		}
        #endregion IsTimeInLogicalDay
        #region DoesDateIntersectWithAnyLogicalDay

		internal bool DoesDateIntersectWithAnyLogicalDay(DateTime dateToTest)
		{
			// Get the effective logical day start and end time for the specified date.
			DateTime effectiveLogicalDayStart = dateToTest.Date;
			DateTime effectiveLogicalDayEnd = dateToTest.Date;

			this.GetLogicalDayExtent(dateToTest.Date, out effectiveLogicalDayStart, out effectiveLogicalDayEnd, false);

			TimeSpan duration = effectiveLogicalDayEnd.Subtract(effectiveLogicalDayStart);
			// A duration equal to the default covers a full day, so every date intersects some
			// logical day.
			if (duration == UltraCalendarInfo.defaultLogicalDayDuration)
				return true;

			// Inside one given logical day
			if (dateToTest >= effectiveLogicalDayStart &&
				dateToTest <= effectiveLogicalDayEnd)
				return true;

			// Day before one given logical day
			DateTime prevLogicalDayStart = effectiveLogicalDayStart.AddDays(-1);
			DateTime prevLogicalDayEnd = effectiveLogicalDayEnd.AddDays(-1);
			if (dateToTest >= prevLogicalDayStart &&
				dateToTest <= prevLogicalDayEnd)
				return true;

			// Date after one given logical day
			DateTime nextLogicalDayStart = effectiveLogicalDayStart.AddDays(1);
			DateTime nextLogicalDayEnd = effectiveLogicalDayEnd.AddDays(1);
			if (dateToTest >= nextLogicalDayStart &&
				dateToTest <= nextLogicalDayEnd)
				return true;

			// We didn't find a match; return false.
			return false;
		}

		internal bool DoesDateRangeIntersectWithAnyLogicalDay(DateTime startDate, DateTime endDate)
		{
			TimeSpan effectiveLogicalDayDuration = this.LogicalDayDuration;

			// If either of these conditions are true, then everything in the range can intersect.
			if (effectiveLogicalDayDuration == UltraCalendarInfo.defaultLogicalDayDuration)
				return true;

			// Duration() takes the absolute value, so the argument order does not matter. A range
			// longer than one logical day must overlap at least one of them.
			if (endDate.Subtract(startDate).Duration() > effectiveLogicalDayDuration)
				return true;

			return this.DoesDateIntersectWithAnyLogicalDay(startDate) || this.DoesDateIntersectWithAnyLogicalDay(endDate);
		}
        #endregion DoesDateIntersectWithAnyLogicalDay
        #region GetResolvedWorkDayTimes
        internal void GetResolvedWorkDayTimes(System.DayOfWeek dayOfTheWeek, Owner owner, bool adjustEndTime, out DateTime startTime, out DateTime endTime)
		{
			// Use the defaults to begin with, then work toward resolving them
			startTime = UltraCalendarInfo.workDayStartTimeDefault;
			endTime = UltraCalendarInfo.workDayEndTimeDefault;

			bool resolvedStartTime = false;
			bool resolvedEndTime = false;

			// First, check to see if there's an owner-based setting and make any valid values take
			// precedence over the current calendar values
			DayOfWeekSettings specialOwnerTimes = owner != null ? owner.DayOfWeekSettings[dayOfTheWeek] : null;
			if (specialOwnerTimes != null)
			{
				if (specialOwnerTimes.ShouldSerializeWorkDayStartTime())
				{
					startTime = specialOwnerTimes.WorkDayStartTime;
					resolvedStartTime = true;
				}

				if (specialOwnerTimes.ShouldSerializeWorkDayEndTime())
				{
					endTime = specialOwnerTimes.WorkDayEndTime;
					resolvedEndTime = true;
				}
			}


			// Next, if if any times are still not resolved, we need to check the day of week applied to the calendar object
			// and make any valid settings takes precedence over the current calendar values.
			if (!resolvedStartTime || !resolvedEndTime)
			{
				DayOfWeek calendarDayOfTheWeek = this.DaysOfWeek[dayOfTheWeek];

				if (!resolvedStartTime)
					startTime = calendarDayOfTheWeek.WorkDayStartTime;

				if (!resolvedEndTime)
					endTime = calendarDayOfTheWeek.WorkDayEndTime;
			}

			// We need to subtract 1 minute from the end time to get the 
			// drawing bounds how the user expects them.
			if (adjustEndTime)
				endTime = endTime.AddMinutes(-1);

			// Make sure the dates on the datetimes are removed.
			startTime = RemoveDate(startTime);
			endTime = RemoveDate(endTime);
		}
        #endregion GetResolvedWorkDayTimes
        #region NA 7.3

        internal bool GetResolvedIsWorkDay(System.DayOfWeek dayOfTheWeek, Owner owner)
		{
			DayOfWeekSettings specialOwnerSettings = owner != null ? owner.DayOfWeekSettings[dayOfTheWeek] : null;
			// The owner override applies only when it was explicitly set. Otherwise the calendar's
			// day-of-week value decides.
			if (specialOwnerSettings != null && specialOwnerSettings.ShouldSerializeIsWorkDay())
				return specialOwnerSettings.IsWorkDay == DefaultableBoolean.True;
			else
				return this.DaysOfWeek[dayOfTheWeek].IsWorkDay;
		}

        #endregion NA 7.3
        #region Outlook2007SchemeManager
        internal Outlook2007ColorSchemeManager Outlook2007ColorSchemeManager
		{
			get
			{
				// We have to lazily create this because we won't know when we are in the constructor if we
				// are going to use the loaded settings (and therefore it might get created twice).
				if (this.colorSchemeManager == null)
					this.colorSchemeManager = new Outlook2007ColorSchemeManager(this);

				return this.colorSchemeManager;
			}
		}
        #endregion Outlook2007SchemeManager
        #region CheckAppointmentReminders
        /// <summary>
		/// Checks if any reminders are due to be reminded
		/// </summary>
		public void CheckAppointmentReminders()
		{
			// Seconds are removed so the reminder check works on whole minutes.
			TimerServer.CheckAppointmentReminders(RemoveSeconds(DateTime.Now));
		}
        #endregion CheckAppointmentReminders
        #region IsPopulatingCollectionFromDataSource
        internal bool IsPopulatingCollectionFromDataSource
		{
			get
			{
				// This is true while any of the appointment, owner or note bindings is
				// synchronizing with its data source.
				return (this.DataBindingsForAppointments.IsSynchronizingWithDataSource
					|| this.DataBindingsForOwners.IsSynchronizingWithDataSource
                    || this.DataBindingsForNotes.IsSynchronizingWithDataSource);
			}
		}
        #endregion IsPopulatingCollectionFromDataSource
        #region VisibleActivityVersion
        internal int VisibleActivityVersion
		{
			get { return this.visibleActivityVersion; }
		}
        #endregion VisibleActivityVersion
        #region MinDateMaxDateVersion
        internal int MinDateMaxDateVersion
		{
			get { return this.minDateMaxDateVersion; }
		}

		private void BumpMinDateMaxDateVersion()
		{
			this.minDateMaxDateVersion++;
			// Zero is skipped after wrap-around, so zero can serve as a "never seen" marker for
			// cached copies of this version.
			if (this.minDateMaxDateVersion == 0)
				this.minDateMaxDateVersion++;
		}
        #endregion MinDateMaxDateVersion
        #region DeserializationBinder

        internal Infragistics.Win.UltraWinSchedule.Serialization.Binder DeserializationBinder
		{
			get
			{
				if (this.deserializationBinder == null)
					this.deserializationBinder = new Infragistics.Win.UltraWinSchedule.Serialization.Binder();

				return this.deserializationBinder;
			}
		}

        #endregion DeserializationBinder
        #region IsInWorkingHours (new method, NA 7.3)

        internal bool IsInWorkingHours(DateTime date, TimeSlot timeSlot)
		{
			if (timeSlot == null)
			{
				Debug.Fail("Expecting a TimeSlot here.");
				return false;
			}

			DateTime startTime = date.Add(timeSlot.StartTime.TimeOfDay);
			DateTime endTime = date.Add(timeSlot.EndTime.TimeOfDay);

			return this.IsInWorkingHours(date, startTime, endTime, true);
		}


		internal bool IsInWorkingHours(DateTime date, DateTime startTime, DateTime endTime, bool observeTime)
		{
			// The day of the week comes from startTime, while the per-date settings lookup uses
			// date. Callers are expected to pass values that fall on the same calendar day.
			System.DayOfWeek dayOfWeek = startTime.DayOfWeek;
			DayOfWeek calendarDayOfTheWeek = this.DaysOfWeek[dayOfWeek];

			TimeSpan startTimeOfDay = startTime.TimeOfDay;
			TimeSpan endTimeOfDay = endTime.TimeOfDay;

			CalendarDateSettings timeSlot = this.dateSettings != null ? this.dateSettings[date] : null;
			if (timeSlot != null)
			{
				// A date explicitly marked as non-working overrides every time check. Any other
				// definite answer from the date settings also wins. Only a Default result falls
				// through to the day-of-week rules.
				if (timeSlot.IsWorkDay == DefaultableBoolean.False)
					return false;

				DefaultableBoolean result = timeSlot.IsInWorkingHours(ref startTimeOfDay, ref endTimeOfDay);

				if (result != DefaultableBoolean.Default)
					return result == DefaultableBoolean.True;
			}

			// When there is no entry for the date, the day-of-week rule is treated as fully
			// governing, the same as an entry whose IsWorkDay is Default.
			bool isWorkDayDefault = timeSlot != null ? timeSlot.IsWorkDay == DefaultableBoolean.Default : true;

			return calendarDayOfTheWeek.IsInWorkingHours(ref startTimeOfDay, ref endTimeOfDay, observeTime, true, true, isWorkDayDefault) == DefaultableBoolean.True;
		}

        #endregion IsInWorkingHours (new method, NA 7.3)

        #endregion Internal methods
        #region Public methods

        #region NA 7.3 - UltraGanttView.Model

        /// <summary>
		/// Returns the projects for the calendar.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		[InfragisticsFeature(Version="10.1", FeatureName="UltraGanttView")]
		public ProjectsCollection Projects
		{
			get
			{
				if ( null == this.projects )
				{
					this.projects = new ProjectsCollection( this );
					this.projects.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				// Each access syncs with the data source, except while the binding is already
				// handling a list change, where syncing again would re-enter it.
				if ( null != this.dataBindingsForProjects && ! this.dataBindingsForProjects.IsInOnBindingListChanged )
					this.dataBindingsForProjects.SyncCallback( );

				return this.projects;
			}
		}

        /// <summary>
		/// This method determines whether or not the Projects property should be serialized.
		/// </summary>
		/// <returns>True if members of the collection require serialization, else false is returned.</returns>
		protected internal bool ShouldSerializeProjects()
		{
			return null != this.projects && this.projects.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the collection to its default state.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If the collection contains any items, then all items are removed.
		/// The <b>DataBindingsForProjects</b> property can also be used to reset the 
		/// project collection data bindings.<br />
		/// </p>
		/// <p class="note"><b>Note:</b> If the user has been modifying the underlying 
		/// datasource and has not been refreshing the projects collections using the control,
		/// this call can affect data in the underlying datasource.</p>
		/// </remarks>
		public void ResetProjects()
		{
			if ( null != this.projects )
				this.projects.Reset( true, this.isDisposing );
		}

		/// <summary>
		/// Provides access to all tasks in the calendar.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		[InfragisticsFeature(Version="10.1", FeatureName="UltraGanttView")]
		public RootTasksCollection Tasks
		{
			get
			{
				if ( null == this.tasks )
				{
					this.tasks = new RootTasksCollection( this );
					this.tasks.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				// As with Projects, the collection is synced on access unless the binding is
				// inside OnBindingListChanged.
				if ( null != this.dataBindingsForTasks && ! this.dataBindingsForTasks.IsInOnBindingListChanged )
					this.dataBindingsForTasks.SyncCallback( );

				return this.tasks;
			}
		}

		/// <summary>
		/// This method determines whether or not the Tasks property should be serialized.
		/// </summary>
		/// <returns>True if members of the collection require serialization, else false is returned.</returns>
		protected internal bool ShouldSerializeTasks()
		{
			return null != this.tasks && this.tasks.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the collection to its default state.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If the collection contains any items, then all items are removed.
		/// The <b>DataBindingsForTasks</b> property can also be used to reset the 
		/// task collection data bindings.<br />
		/// </p>
		/// <p class="note"><b>Note:</b> If the user has been modifying the underlying 
		/// datasource and has not been refreshing the tasks collections using the control,
		/// this call can affect data in the underlying datasource.</p>
		/// </remarks>
		public void ResetTasks()
		{
			if ( null != this.tasks )
				this.tasks.Reset( TasksCollection.Notification.All, this.isDisposing );
		}



		/// <summary>
		/// Returns or sets an object that defines how the UltraCalendar object will obtain and populate
		/// the tasks in its <see cref="UltraCalendarInfo.Tasks"/> collection from a datasource.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TasksDataBinding DataBindingsForTasks 
		{
			get
			{
				if ( this.dataBindingsForTasks == null)
				{
					this.dataBindingsForTasks = new TasksDataBinding(this);
					this.dataBindingsForTasks.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}
				return dataBindingsForTasks;
			}
		}


		/// <summary>
		/// This method determines whether or not the DataBindingsForTasks property should be serialized.
		/// </summary>
		/// <returns>True if members of the collection require serialization, else false is returned.</returns>
		protected bool ShouldSerializeDataBindingsForTasks()
		{
			return this.dataBindingsForTasks != null && this.dataBindingsForTasks.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the DataBindingsForTasks object to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDataBindingsForTasks()
		{
			if ( this.dataBindingsForTasks != null)
				this.dataBindingsForTasks.Reset();
		}

		/// <summary>
		/// Returns or sets an object that defines how the UltraCalendar object will obtain and populate
		/// the projects in its <see cref="UltraCalendarInfo.Projects"/> collection from a datasource.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public ProjectsDataBinding DataBindingsForProjects 
		{
			get
			{
				if ( this.dataBindingsForProjects == null)
				{
					this.dataBindingsForProjects = new ProjectsDataBinding(this);
					this.dataBindingsForProjects.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
				}

				return this.dataBindingsForProjects;
			}
		}

		/// <summary>
		/// This method determines whether or not the DataBindingsForProjects property should be serialized.
		/// </summary>
		/// <returns>True if members of the collection require serialization, else false is returned.</returns>
		protected bool ShouldSerializeDataBindingsForProjects()
		{
			return this.dataBindingsForProjects != null && this.dataBindingsForProjects.ShouldSerialize( );
		}

		/// <summary>
		/// Resets the DataBindingsForProjects object to its default state.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDataBindingsForProjects()
		{
			if ( null != this.dataBindingsForProjects )
				this.dataBindingsForProjects.Reset( );
		}






		/// <summary>
		/// <p class="body">
		/// Invokes the <see cref="TaskDataInitialized"/> event.
		/// </p>
		/// </summary>
		protected internal virtual void OnTaskDataInitialized( TaskDataInitializedEventArgs e )
		{
			if ( null == this.TaskDataInitialized )
				return;

			// The event manager can suppress the event. The in-progress count is always
			// decremented, even if a handler throws, so later firings are not blocked.
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskDataInitialized))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskDataInitialized);
			try
			{
				this.TaskDataInitialized( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskDataInitialized);
			}
		}

		/// <summary>
		/// <p class="body">
		/// Invokes the <see cref="ProjectDataInitialized"/> event.
		/// </p>
		/// </summary>
		protected internal virtual void OnProjectDataInitialized( ProjectDataInitializedEventArgs e )
		{
			if ( null == this.ProjectDataInitialized )
				return;
			
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.ProjectDataInitialized))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.ProjectDataInitialized);
			try
			{
				this.ProjectDataInitialized(this, e);
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.ProjectDataInitialized);
			}
		}

		/// <summary>
		/// <p class="body">
		/// Invokes the <see cref="TaskDataError"/> event.
		/// </p>
		/// </summary>
		protected internal virtual void OnTaskDataError( TaskDataErrorEventArgs e )
		{
			if ( null == this.TaskDataError ) 
				return ;
            
			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskDataError))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskDataError);
			try
			{
				this.TaskDataError( this , e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskDataError);
			}
		}

		/// <summary>
		/// <p class="body">
		/// Invokes the <see cref="ProjectDataError"/> event.
		/// </p>
		/// </summary>
		protected internal virtual void OnProjectDataError( ProjectDataErrorEventArgs e )
		{
			if ( null == this.ProjectDataError ) 
				return ;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.ProjectDataError))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.ProjectDataError);
			try
			{
				this.ProjectDataError( this , e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.ProjectDataError);
			}
		}

		/// <summary>
		/// <p class="body">
		/// Invokes the <see cref="TaskConstraintViolation"/> event.
		/// </p>
		/// </summary>
		protected internal virtual void OnTaskConstraintViolation( TaskConstraintViolationEventArgs e )
		{
			if ( null == this.TaskConstraintViolation ) 
				return ;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskConstraintViolation))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskConstraintViolation);
			try
			{
				this.TaskConstraintViolation( this , e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskConstraintViolation);
			}
		}

		internal void FireTaskConstraintViolation(TaskConstraintViolationEventArgs args)
		{
			// This raises the event directly, bypassing the EventManager checks and in-progress
			// counting that OnTaskConstraintViolation applies.
			if (null != this.TaskConstraintViolation)
				this.TaskConstraintViolation(this, args);
		}

		/// <summary>
		/// <p class="body">
		/// Invokes the <see cref="TaskWorkingHourViolation"/> event.
		/// </p>
		/// </summary>
		protected internal virtual void OnTaskWorkingHourViolation( TaskWorkingHourViolationEventArgs e )
		{
			if ( null == this.TaskWorkingHourViolation ) 
				return ;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskWorkingHourViolation))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskWorkingHourViolation);
			try
			{
				this.TaskWorkingHourViolation( this , e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskWorkingHourViolation);
			}
		}

		internal void FireTaskWorkingHourViolation(TaskWorkingHourViolationEventArgs args)
		{
			// This raises the event directly, skipping the EventManager gating used by
			// OnTaskWorkingHourViolation.
			if (null != this.TaskWorkingHourViolation)
				this.TaskWorkingHourViolation(this, args);
		}

		/// <summary>
		/// Occurs when the text of a task's bar is asked for; a handler may replace it.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_E_TaskBarTextNeeded")]
		public event TaskBarTextNeededEventHandler TaskBarTextNeeded;

		/// <summary>
		/// Invokes the <see cref="TaskBarTextNeeded"/> event.
		/// </summary>
		protected internal virtual void OnTaskBarTextNeeded( TaskBarTextNeededEventArgs e )
		{
			if ( null == this.TaskBarTextNeeded )
				return;

			if (!this.EventManager.CanFireEvent(CalendarInfoEventIds.TaskBarTextNeeded))
				return;

			this.EventManager.IncrementInProgress(CalendarInfoEventIds.TaskBarTextNeeded);
			try
			{
				this.TaskBarTextNeeded( this, e );
			}
			finally
			{
				this.EventManager.DecrementInProgress(CalendarInfoEventIds.TaskBarTextNeeded);
			}
		}

		internal ValueList TaskContraintValueList
		{
			get
			{
				if ( null == this.taskContraintValueList )
					this.taskContraintValueList = Task.GetValueList( TaskPropertyIds.Constraint );

				return this.taskContraintValueList;
			}
		}

		internal ValueList TaskContraintValueListSummary
		{
			get
			{
				if ( null == this.taskContraintValueListSummary )
					this.taskContraintValueListSummary = Task.GetValueList( TaskPropertyIds.Constraint, true );

				return this.taskContraintValueListSummary;
			}
		}

		internal ValueList TaskDependencyTypeValueList
		{
			get
			{
				if ( null == this.taskDependencyTypeValueList )
					this.taskDependencyTypeValueList = Task.GetValueList( TaskPropertyIds.DependencyType );

				return this.taskDependencyTypeValueList;
			}
		}




		#endregion NA 7.3 - UltraGanttView.Model


		#region NA 10.2 - Task Duration Working Time

		[ Infragistics.InfragisticsFeature( Version="10.2", FeatureName="UltraGanttView_TaskWorkingHourMode" ) ]
		[LocalizedDescription( "LD_UltraCalendarInfo_P_TaskWorkingHourMode" ) ]
        [LocalizedCategory( "LC_Behavior" ) ]
		public TaskWorkingHourMode TaskWorkingHourMode
		{
			get
			{
				return this.taskWorkingHourMode;
			}
			set
			{
				if ( this.taskWorkingHourMode == value )
					return;

				if ( ! Enum.IsDefined( typeof( TaskWorkingHourMode ), value ) )
					throw new ArgumentException( );

				this.taskWorkingHourMode = value;

				// Task schedules are recalculated only when there are tasks that would be
				// serialized. The change event is raised either way.
				if ( this.ShouldSerializeTasks( ) )
					this.OnWorkingHoursChanged( false );

				this.FireCalendarInfoChangedEventHelper( null, PropertyIds.TaskWorkingHourMode );
			}
		}

		/// <summary>
		/// Determines if <see cref="TaskWorkingHourMode"/> should be serialized 
		/// </summary>
		protected bool ShouldSerializeTaskWorkingHourMode( )
		{
			return TaskWorkingHourMode.Manual != this.TaskWorkingHourMode;
		}

		/// <summary>
		/// Resets the <see cref="TaskWorkingHourMode"/> to its default value.
		/// </summary>
		 
		public void ResetTaskWorkingHourMode( )
		{
			this.TaskWorkingHourMode = TaskWorkingHourMode.Manual;
		}


		[ Infragistics.InfragisticsFeature( Version="10.2", FeatureName="UltraGanttView_TaskWorkingHourMode" ) ]
		[LocalizedDescription( "LD_UltraCalendarInfo_P_TaskDurationWorkingTimePerDay" ) ]
        [LocalizedCategory( "LC_Behavior" ) ]
		public TimeSpan TaskDurationWorkingTimePerDay
		{
			get
			{
				return this.taskDurationWorkingTimePerDay;
			}
			set
			{
				if ( value == this.taskDurationWorkingTimePerDay )
					return;

				// The allowed range is zero to one day. Zero means "unset", and the resolved
				// property then falls back to the default working span.
				if ( value < TimeSpan.Zero || value > ActivityBase.OneDay )
					throw new ArgumentOutOfRangeException( "value" );

				// When working hours are enabled, then the minimum allowed value is
				// one minute.
				if ( value > TimeSpan.Zero && value.TotalMinutes < 1 )
					value = TimeSpan.FromMinutes( 1 );

				this.taskDurationWorkingTimePerDay = value;

				// Task schedules are always recalculated here, unlike TaskWorkingHourMode, which
				// only recalculates when tasks exist.
				this.OnWorkingHoursChanged( true );

				this.FireCalendarInfoChangedEventHelper( null, PropertyIds.TaskDurationWorkingTimePerDay );
			}
		}

		/// <summary>
		/// Determines if <see cref="TaskDurationWorkingTimePerDay"/> should be serialized 
		/// </summary>
		protected bool ShouldSerializeTaskDurationWorkingTimePerDay( )
		{
			return TimeSpan.Zero != this.TaskDurationWorkingTimePerDay;
		}

		/// <summary>
		/// Resets the <see cref="TaskDurationWorkingTimePerDay"/> to its default value.
		/// </summary>
		 
		public void ResetTaskDurationWorkingTimePerDay( )
		{
			this.TaskDurationWorkingTimePerDay = TimeSpan.Zero;
		}

		/// <summary>
		/// Returns the resolved value of <see cref="TaskDurationWorkingTimePerDay"/>
		/// </summary>
		/// <seealso cref="TaskDurationWorkingTimePerDay"/>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public TimeSpan TaskDurationWorkingTimePerDayResolved
		{
			get
			{
				TimeSpan d = TaskDurationWorkingTimePerDay;
				if ( d > TimeSpan.Zero )
					return d;

				return DefaultTaskDurationWorkingTimePerDay;
			}
		}

		internal static TimeSpan DefaultTaskDurationWorkingTimePerDay
		{
			get
			{
				// This is the span between the component's default work-day start and end times.
				return UltraCalendarInfo.workDayEndTimeDefault.Subtract( UltraCalendarInfo.workDayStartTimeDefault );
			}
		}


		/// <summary>
		/// Returns the number of week days that are considered work days. For example, if
		/// only 4 days of the week are considered working days, then this will return 4.
		/// </summary>
		[ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public int WorkDaysPerWeek
		{
			get
			{
				// The count is computed once and cached. It is recomputed only when something else
				// clears workDaysPerWeek.
				if ( !this.workDaysPerWeek.HasValue )
				{
					DaysOfWeekCollection workDays = this.DaysOfWeek;

					int workDayCount = 0;

					foreach ( DayOfWeek day in workDays )
					{
						if ( day.IsWorkDay )
							workDayCount++;
					}

					this.workDaysPerWeek = workDayCount;
				}

				return this.workDaysPerWeek.Value;
			}
		}

		/// <summary>
		/// Returns the closest work time.
		/// </summary>
		/// <param name="value">The date time value.</param>
		/// <param name="later">Whether to get the work time after or before <paramref name="value"/>.</param>
		 
		[ Infragistics.InfragisticsFeature( Version="10.2", FeatureName="UltraGanttView_TaskWorkingHourMode" ) ]
		public DateTime GetClosestWorkTime( DateTime value, bool later )
		{
			bool unused;
			return this.GetClosestWorkTime( value, later, out unused );
		}


		#endregion // NA 10.2 - Task Duration Working Time

        #endregion Public methods
    }
}
