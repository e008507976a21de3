using System;
using System.ComponentModel;
using System.Collections;
using System.Text;
using System.Globalization;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;


namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarInfo
	{
		#region PublicPropertiesCategorized

		#region Behavior

		#region MaxSelectedDays

		/// <summary>
		/// Resets the value of MaxSelectedDays to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaxSelectedDays()
		{
			this.MaxSelectedDays = maxSelectedDaysDefault;
		}
		#endregion // MaxSelectedDays

		#region WeekRule

		/// <summary>
		/// Gets/sets how to determine the first week of the year.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_WeekRule")]
		[LocalizedCategory("LC_Behavior")]
		public System.Globalization.CalendarWeekRule WeekRule
		{
			get { return this.weekRule; }
			set
			{
				if (value != this.weekRule)
				{
					if (!System.Enum.IsDefined(typeof(CalendarWeekRule), value))
						throw new ArgumentException();

					this.weekRule = value;
					// Bumping weekVersion marks cached week calculations as stale whenever the
					// week rule changes.
					this.weekVersion++;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.WeekRule);
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the WeekRule property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeWeekRule()
		{
			// The default follows the current culture's week rule, so the value is written out
			// only when it differs from that culture.
			return !(this.weekRule == CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule);
		}

		/// <summary>
		/// Resets the value of WeekRule to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeekRule()
		{
			this.WeekRule = CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule;
		}
		#endregion // WeekRule

		#region FirstDayOfWeekResolved

		/// <summary>
		/// Returns the DayOfWeekEnum specifying what the first day of the week is.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DayOfWeekEnum FirstDayOfWeekResolved
		{
			get
			{
				// Default defers to the current culture's first day of the week. This relies on
				// the DayOfWeekEnum values lining up with System.DayOfWeek.
				if (this.firstDayOfWeek == Infragistics.Win.UltraWinSchedule.FirstDayOfWeek.Default)
				{
					return (DayOfWeekEnum)System.Globalization.DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek;
				}
				else
				{
					return (DayOfWeekEnum)firstDayOfWeek;
				}
			}
		}

		#endregion // FirstDayOfWeekResolved

		#region FirstDayOfWeek

		/// <summary>
		/// Gets/sets the first day of the week.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_FirstDayOfWeek")]
		[LocalizedCategory("LC_Appearance")]
		public FirstDayOfWeek FirstDayOfWeek
		{
			get { return this.firstDayOfWeek; }
			set
			{
				if (value != this.firstDayOfWeek)
				{
					if (!System.Enum.IsDefined(typeof(FirstDayOfWeek), value))
						throw new ArgumentException();

					this.firstDayOfWeek = value;
					// The first day of the week also changes week boundaries, so the same version
					// counter is bumped here.
					this.weekVersion++;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.FirstDayOfWeek);
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the FirstDayOfWeek property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeFirstDayOfWeek()
		{
			return !(this.firstDayOfWeek == Infragistics.Win.UltraWinSchedule.FirstDayOfWeek.Default);
		}

		/// <summary>
		/// Resets the value of FirstDayOfWeek to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFirstDayOfWeek()
		{
			this.FirstDayOfWeek = Infragistics.Win.UltraWinSchedule.FirstDayOfWeek.Default;
		}

		#endregion // FirstDayOfWeek

		#region SelectTypeActivity

		/// <summary>
		/// Gets/sets the selection type to use when selecting an activity with the mouse.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_SelectTypeActivity")]
        [LocalizedCategory("LC_Behavior")]
		public SelectType SelectTypeActivity
		{
			get { return this.selectTypeActivity; }
			set
			{
				if (value != this.selectTypeActivity)
				{
					if (!System.Enum.IsDefined(typeof(SelectType), value))
						throw new ArgumentException();

					// Do not allow this to be changed within BeforeSelectedAppointmentsChange event
					//
					if (this.EventManager.InProgress(CalendarInfoEventIds.BeforeSelectedAppointmentsChange))
						throw new NotSupportedException(SR.GetString("LE_NotSupportedException_43"));
						
					// Do not allow this to be changed within BeforeSelectedNotesChange event
					//
					if (this.EventManager.InProgress(CalendarInfoEventIds.BeforeSelectedNotesChange))
						throw new NotSupportedException(SR.GetString("LE_NotSupportedException_44"));
						
					// Do not allow this to be changed within BeforeSelectedHolidaysChange event
					//
					if (this.EventManager.InProgress(CalendarInfoEventIds.BeforeSelectedHolidaysChange))
						throw new NotSupportedException(SR.GetString("LE_NotSupportedException_45"));

					this.selectTypeActivity = value;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.SelectTypeActivity);
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the SelectTypeActivity property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeSelectTypeActivity()
		{
			return !(this.selectTypeActivity == SelectType.ExtendedAutoDrag);
		}

		/// <summary>
		/// Resets the value of SelectTypeActivity to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectTypeActivity()
		{
			this.SelectTypeActivity = SelectType.ExtendedAutoDrag;
		}
		#endregion // SelectTypeActivity

		#region SelectTypeDay

		/// <summary>
		/// Gets/sets the selection type to use when selecting days with the mouse.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_SelectTypeDay")]
		[LocalizedCategory("LC_Behavior")]
		public SelectType SelectTypeDay
		{
			get { return this.selectTypeDay; }
			set
			{
				if (value != this.selectTypeDay)
				{
					if (!System.Enum.IsDefined(typeof(SelectType), value))
						throw new ArgumentException();

					// Do not allow this to be changed within BeforeSelectedDateRangesChange event
					//
					if (this.EventManager.InProgress(CalendarInfoEventIds.BeforeSelectedDateRangeChange))
						throw new NotSupportedException(SR.GetString("LE_NotSupportedException_46"));

					// A more restrictive selection type is rejected while the current selection
					// already breaks it: None needs zero selected days and Single needs at most
					// one. Other types are accepted unconditionally.
					switch (value)
					{
						case SelectType.None:
							if (this.SelectedDateRanges.SelectedDaysCount > 0)
							throw new NotSupportedException(SR.GetString("LE_NotSupportedException_47"));
							break;

						case SelectType.Single:
							if (this.SelectedDateRanges.SelectedDaysCount > 1)
							throw new NotSupportedException(SR.GetString("LE_NotSupportedException_48"));
							break;
					}
					
					this.selectTypeDay = value;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.SelectTypeDay);
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the SelectTypeDay property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeSelectTypeDay()
		{
			return !(this.selectTypeDay == SelectType.Extended);
		}

		/// <summary>
		/// Resets the value of SelectTypeDay to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectTypeDay()
		{
			this.SelectTypeDay = SelectType.Extended;
		}


		#endregion // SelectTypeDay
		#endregion // Behavior

		#region Data

		#region Appointments

		/// <summary>
		/// Gets a reference to the appointments for the calendar.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public AppointmentsCollection Appointments
		{
			get
			{
				// The collection is created on first access and hooked to the sub-object change
				// handler, so changes made inside it propagate to this component.
				if (null == this.appointments)
				{
					this.appointments = new AppointmentsCollection(this);
					this.appointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// maintain sync
				if (null != this.dataBindingsForAppointments)
				{
					// make sure the binding we are using's are not
					// old
					if (!this.dataBindingsForAppointments.IsInOnBindingListChanged)
						this.dataBindingsForAppointments.SyncCallback();
				}

				return this.appointments;
			}
		}

		/// <summary>
		/// Returns whether the value of the Appointments property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeAppointments()
		{
			return null != this.appointments && this.appointments.Count > 0;
		}

		/// <summary>
		/// Resets the value of Appointments to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppointments()
		{
			// When the collection was never created there is nothing to clear, and no change event
			// is fired.
			if (this.appointments != null)
			{
				this.appointments.Clear();
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.Appointments);
			}
		}

		#endregion // Appointments

		#region AllowAllDayEvents

		/// <summary>
		/// Gets/sets whether appointments are permitted to be defined with the IsAllDayEvent property set to true.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_AllowAllDayEvents")]
		[LocalizedCategory("LC_Behavior")]
		public bool AllowAllDayEvents
		{
			get { return this.allowAllDayEvents; }
			set
			{
				if (value != this.allowAllDayEvents)
				{
					this.allowAllDayEvents = value;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.AllowAllDayEvents);
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the AllowAllDayEvents property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeAllowAllDayEvents()
		{
			return !this.allowAllDayEvents;
		}

		/// <summary>
		/// Resets the value of AllowAllDayEvents to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowAllDayEvents()
		{
			this.AllowAllDayEvents = true;
		}

		#endregion // AllowAllDayEvents

		#region AllDayEventEndTimeBoundary

		/// <summary>
		/// Gets/sets a value to indicate whether an all day event which ends at midnight ends on the previous day or on the day in which midnight occurs..
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_AllDayEventEndTimeBoundary")]
		[LocalizedCategory("LC_Behavior")]
		public AllDayEventEndTimeBoundary AllDayEventEndTimeBoundary
		{
			get { return this.allDayEventEndTimeBoundary; }
			set
			{
				if (value != this.allDayEventEndTimeBoundary)
				{
					this.allDayEventEndTimeBoundary = value;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.AllDayEventEndTimeBoundary);
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the AllDayEventEndTimeBoundary property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeAllDayEventEndTimeBoundary()
		{
			return AllDayEventEndTimeBoundary.PreviousDay != this.AllDayEventEndTimeBoundary;
		}

		/// <summary>
		/// Resets the value of AllDayEventEndTimeBoundary to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllDayEventEndTimeBoundary()
		{
			this.AllDayEventEndTimeBoundary = AllDayEventEndTimeBoundary.PreviousDay;
		}

		#endregion // AllDayEventEndTimeBoundary

		#region Holidays

		/// <summary>
		/// Gets a reference to the holidays for the calendar.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public HolidaysCollection Holidays
		{
			get
			{
				if (null == this.holidays)
				{
					this.holidays = new HolidaysCollection(this);
					this.holidays.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.holidays;
			}
		}

		/// <summary>
		/// Returns whether the value of the Holidays property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeHolidays()
		{
			return null != this.holidays && this.holidays.Count > 0;
		}

		/// <summary>
		/// Resets the value of Holidays to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHolidays()
		{
			if (this.holidays != null)
			{
				this.holidays.Clear();
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.Holidays);
			}
		}

		#endregion // Holidays
		#region Notes

		/// <summary>
		/// Gets a reference to the notes for the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_Notes")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public NotesCollection Notes
		{
			get
			{
				if (null == this.notes)
				{
					this.notes = new NotesCollection(this);
					this.notes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// maintain sync
				if (null != this.dataBindingsForNotes)
				{
					// make sure the binding we are using's are not
					// old
					if (!this.dataBindingsForNotes.IsInOnBindingListChanged)
						this.dataBindingsForNotes.SyncCallback();
				}

				return this.notes;
			}
		}

		/// <summary>
		/// Returns whether the value of the Notes property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeNotes()
		{
			return null != this.notes && this.notes.Count > 0;
		}

		/// <summary>
		/// Resets the value of Notes to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetNotes()
		{
			if (this.notes != null)
			{
				this.notes.Clear();
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.Notes);
			}
		}

		#endregion // Notes

		#region DaysOfWeek

		/// <summary>
		/// Gets a reference to the recurring weekly dates for the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_DaysOfWeek")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DaysOfWeekCollection DaysOfWeek
		{
			get
			{
				if (null == this.daysOfWeek)
				{
					this.daysOfWeek = new DaysOfWeekCollection(this);
					this.daysOfWeek.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.daysOfWeek;
			}
		}

		/// <summary>
		/// Returns whether the value of the DaysOfWeek property has been modified and supperts property modification at design-time.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeDaysOfWeek()
		{
			return null != this.daysOfWeek && this.daysOfWeek.ShouldSerialize();
		}

		/// <summary>
		/// Resets the value of DaysOfWeek to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDaysOfWeek()
		{
			if (this.daysOfWeek != null)
			{
				// Only existing items are reset, so the reset does not create the whole set of
				// day-of-week items.
				this.daysOfWeek.ResetExistingItems();
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.DaysOfWeek);
			}
		}

		#endregion // DaysOfWeek

		#region DaysOfMonth

		/// <summary>
		/// Gets a reference to the recurring monthly dates for the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_DaysOfMonth")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DaysOfMonthCollection DaysOfMonth
		{
			get
			{
				if (null == this.daysOfMonth)
				{
					this.daysOfMonth = new DaysOfMonthCollection(this);
					this.daysOfMonth.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.daysOfMonth;
			}
		}

		/// <summary>
		/// Returns whether the value of the DaysOfMonth property has been modified and supperts property modification at design-time.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeDaysOfMonth()
		{
			return null != this.daysOfMonth && this.daysOfMonth.ShouldSerialize();
		}

		/// <summary>
		/// Resets the value of DaysOfMonth to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDaysOfMonth()
		{
			if (this.daysOfMonth != null)
			{
				// Indexes 1 through Count are visited, but only entries that already exist are
				// reset. Checking Exists first keeps the indexer from being invoked for items that
				// were never created.
				for (int i = 1; i <= this.daysOfMonth.Count; i++)
					if (this.daysOfMonth.Exists(i)) this.daysOfMonth[i].Reset();
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.DaysOfMonth);
			}
		}

		#endregion // DaysOfMonth

		#region DaysOfYear

		/// <summary>
		/// Gets a reference to the recurring yearly dates for the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_DaysOfYear")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DaysOfYearCollection DaysOfYear
		{
			get
			{
				if (null == this.daysOfYear)
				{
					this.daysOfYear = new DaysOfYearCollection(this);
					this.daysOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.daysOfYear;
			}
		}

		/// <summary>
		/// Returns whether the value of the DaysOfYear property has been modified and supperts property modification at design-time.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeDaysOfYear()
		{
			return null != this.daysOfYear && this.daysOfYear.ShouldSerialize();
		}

		/// <summary>
		/// Resets the value of DaysOfYear to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDaysOfYear()
		{
			if (this.daysOfYear != null)
			{
				for (int i = 1; i <= this.DaysOfYear.Count; i++)
					if (this.daysOfYear.Exists(i)) this.daysOfYear[i].Reset();
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.DaysOfYear);
			}
		}

		#endregion // DaysOfYear

		#region MonthsOfYear

		/// <summary>
		/// Gets a reference to the recurring yearly months for the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_MonthsOfYear")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MonthsOfYearCollection MonthsOfYear
		{
			get
			{
				if (null == this.monthsOfYear)
				{
					this.monthsOfYear = new MonthsOfYearCollection(this);
					this.monthsOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.monthsOfYear;
			}
		}

		/// <summary>
		/// Returns whether the value of the MonthsOfYear property has been modified and supperts property modification at design-time.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeMonthsOfYear()
		{
			return null != this.monthsOfYear && this.monthsOfYear.ShouldSerialize();
		}

		/// <summary>
		/// Resets the value of MonthsOfYear to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMonthsOfYear()
		{
			if (this.monthsOfYear != null)
			{
				this.monthsOfYear.ResetExistingItems();
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.MonthsOfYear);
			}
		}

		#endregion // MonthsOfYear

		#region WeeksOfYear

		/// <summary>
		/// Gets a reference to the recurring enabled weeks for the calendar.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_WeeksOfYear")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WeeksOfYearCollection WeeksOfYear
		{
			get
			{
				if (null == this.weeksOfYear)
				{
					this.weeksOfYear = new WeeksOfYearCollection(this);
					this.weeksOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.weeksOfYear;
			}
		}

		/// <summary>
		/// Returns whether the value of the WeeksOfYear property has been modified and supperts property modification at design-time.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Never) ]
		protected bool ShouldSerializeWeeksOfYear()
		{
			return null != this.weeksOfYear && this.weeksOfYear.ShouldSerialize();
		}

		/// <summary>
		/// Resets the value of WeeksOfYear to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWeeksOfYear()
		{
			if (this.weeksOfYear != null)
			{
				this.weeksOfYear.ResetExistingItems();
				this.FireCalendarInfoChangedEventHelper(null, PropertyIds.WeeksOfYear);
			}
		}

		#endregion // WeeksOfYear

		#region CalendarInfoStreamer

		/// <summary>
		/// Gets/Sets inner deserialized data of UltraCalendarInfo.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public CalendarInfoStreamer CalendarInfoStreamer
		{
			get
			{
				// A new streamer wrapping this instance is built on every get; no streamer
				// instance is cached.
				CalendarInfoStreamer temp = new CalendarInfoStreamer(this);
				return temp;
			}
			set
			{
				// Existing years are reset and dropped before the deserialized years are added, so
				// the hash never mixes old and streamed data. Adding a year whose key is already
				// present would throw from the hashtable.
				if (this.yearHash != null)
				{
					this.ResetYears();
					if (this.yearHash != null) this.yearHash.Clear();
				}

				if (value != null && value.DeserializedYears != null)
				{
					for (int i = 0; i <= value.DeserializedYears.GetUpperBound(0); i++)
					{
						// Years are keyed by the string form of their year number, so two
						// deserialized years with the same number would collide on Add.
						this.YearHash.Add(value.DeserializedYears[i].YearNumber.ToString(), value.DeserializedYears[i]);
						// Each deserialized Year is attached to this instance and subscribed to
						// change notifications here, so it behaves like a year created at run
						// time.
						value.DeserializedYears[i].InitCalendarInfo(this);
						value.DeserializedYears[i].SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the CalendarInfoStreamer property has been modified and supperts property modification at design-time.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeCalendarInfoStreamer()
		{
			// Serialization is needed as soon as any single year reports data worth saving. With
			// no years, nothing is written.
			foreach (DictionaryEntry entry in this.YearHash)
			{
				if (((Year)entry.Value).ShouldSerialize())
				{
					return true;
				}
			}

			return false;
		}

		#endregion // CalendarInfoStreamer

		#region Tag

		/// <summary>
		/// Gets or sets a generic tag that can be used for reference purposes.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_Tag")]
        [LocalizedCategory("LC_Data")]
		[TypeConverter(typeof(StringConverter))]
		public object Tag
		{
			get { return this.tagValue; }
			set
			{
				// The comparison is by reference, so an equal but distinct object still counts as
				// a change and fires the event.
				if (value != this.tagValue)
				{
					this.tagValue = value;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.Tag);
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the Tag property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeTag()
		{
			// Tag is written out only when its value can be serialized; other objects are skipped
			// rather than persisted.
			return Utils.IsSafelySerializable(this.Tag);
		}

		/// <summary>
		/// Resets the value of Tag to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetTag()
		{
			this.Tag = null;
		}

		#endregion // Tag

		#endregion // Data

		#region Operation

		#region EventManager

		/// <summary>
		/// Returns the object that manages the events of the component.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CalendarInfoEventManager EventManager
		{
			get
			{
				if (null == this.eventManager)
					this.eventManager = new CalendarInfoEventManager(this);

				return this.eventManager;
			}
		}

		#endregion // EventManager

		#region Years

		/// <summary>
		/// Resets years.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetYears()
		{
			// Cached disabled dates depend on year data, so they are discarded before the years
			// are reset. Setting the field to null lets the cache be rebuilt later.
			if (this.disabledDates != null)
			{
				this.disabledDates.Clear();
				this.disabledDates = null;
			}

			// With no years created yet there is nothing to reset, so the change event is not
			// fired either.
			if (null == this.yearHash)
				return;
			
			// Virtualize some operations by setting this flag.
			// This way Days don't have to remove themselves from our
			// collections.
			//
			this.isResettingYears = true;

			try
			{
				foreach ( DictionaryEntry de in this.yearHash )
				{
					Year year = de.Value as Year;
					if ( year == null )
						continue;

					year.Reset(true);
				}
			}
			finally
			{
				this.isResettingYears = false;
			}
			
			// Clear cached DisplayTexts in case the InitializeDay event
			// will do external calls before preparing for render
			//
			if (null != this.activeDay)
			{
				if ( null != this.activeDay.Month )
				{
					if ( null != this.activeDay.Month.Year )
						this.activeDay.Month.Year.VerifyInitializeEventWasInvoked();

					this.activeDay.Month.VerifyInitializeEventWasInvoked();
				}

				this.activeDay.VerifyInitializeEventWasInvoked();
			}
			
			this.FireCalendarInfoChangedEventHelper(null, PropertyIds.YearsList);
		}
		#endregion // Years

		#region SelectedDateRanges

		/// <summary>
		/// Gets a reference to the currently selected dates for the calendar.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[LocalizedDescription("LD_UltraCalendarInfo_P_SelectedDateRanges")]
		public SelectedDateRanges SelectedDateRanges
		{
			get
			{
				if (null == this.selectedDateRanges)
				{
					// The false and true arguments tell the primary and alternate selected ranges
					// apart; both collections share this owner.
					this.selectedDateRanges = new SelectedDateRanges(this, false);
					this.selectedDateRanges.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.selectedDateRanges;
			}
		}

		#endregion // SelectedDateRanges

		#region AlternateSelectedDateRanges

		/// <summary>
		/// Gets a reference to the currently selected dates for the calendar.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[LocalizedDescription("LD_UltraCalendarInfo_P_AlternateSelectedDateRanges")]
		public SelectedDateRanges AlternateSelectedDateRanges
		{
			get
			{
				if (null == this.alternateSelectedDateRanges)
				{
					this.alternateSelectedDateRanges = new SelectedDateRanges(this, true);
					this.alternateSelectedDateRanges.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.alternateSelectedDateRanges;
			}
		}

		#endregion // AlternateSelectedDateRanges

		#region AlternateSelectTypeDay

		/// <summary>
		/// Gets/sets the selection type to use when selecting days with the mouse.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_AlternateSelectTypeDay")]
		[LocalizedCategory("LC_Behavior")]
		public SelectType AlternateSelectTypeDay
		{
			get { return this.alternateSelectTypeDay; }
			set
			{
				if (value != this.alternateSelectTypeDay)
				{
					if (!System.Enum.IsDefined(typeof(SelectType), value))
						throw new ArgumentException();

					// Do not allow this to be changed within BeforeSelectedDateRangesChange event
					//
					if (this.EventManager.InProgress(CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange))
						throw new NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_AlternateSelectTypeDay_1"));

					// The same checks as for SelectTypeDay apply here, but against the alternate
					// selected date ranges.
					switch (value)
					{
						case SelectType.None:
							if (this.AlternateSelectedDateRanges.SelectedDaysCount > 0)
								throw new NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_AlternateSelectTypeDay_2"));
							break;

						case SelectType.Single:
							if (this.AlternateSelectedDateRanges.SelectedDaysCount > 1)
								throw new NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_AlternateSelectTypeDay_3"));
							break;
					}

					this.alternateSelectTypeDay = value;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.AlternateSelectTypeDay);
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the AlternateSelectTypeDay property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeAlternateSelectTypeDay()
		{
			return !(this.alternateSelectTypeDay == SelectType.Extended);
		}

		/// <summary>
		/// Resets the value of AlternateSelectTypeDay to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAlternateSelectTypeDay()
		{
			this.AlternateSelectTypeDay = SelectType.Extended;
		}

		#endregion // AlternateSelectTypeDay

		#region MaxAlternateSelectedDays

		/// <summary>
		/// Gets and sets the maximum number of alternate dates that can be selected.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_MaxAlternateSelectedDays")]
		[LocalizedCategory("LC_Behavior")]
		public int MaxAlternateSelectedDays
		{
			get { return this.maxAlternateSelectedDays; }
			set
			{
				if (value != this.maxAlternateSelectedDays)
				{
					// Zero means unlimited, so only negative values are rejected.
					if (value < 0)
					{
						StringBuilder stringBuilder = new StringBuilder(100);
						stringBuilder.Append("The value supplied for MaxAlternateSelectedDays must be 0 or greater (0 = unlimited)");

						throw new ArgumentOutOfRangeException(SR.GetString("LE_UltraCalendarInfo_PropertyName_MaxAlternateSelectedDays"), stringBuilder.ToString());
					}

					// Do not allow this to be changed within BeforeAlternateSelectedDateRangeChange event
					// 
					if (this.EventManager.InProgress(CalendarInfoEventIds.BeforeAlternateSelectedDateRangeChange))
						throw new NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_MaxAlternateSelectedDays_1"));

					// A new limit below the current alternate selection count is refused unless it
					// is zero, because the existing selection would otherwise exceed it.
					if (value < this.AlternateSelectedDateRanges.SelectedDaysCount && value != 0)
						throw new NotSupportedException(SR.GetString("LE_UltraCalendarInfo_Exception_MaxAlternateSelectedDays_2"));

					this.maxAlternateSelectedDays = value;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.MaxAlternateSelectedDays);
				}
			}
		}

		/// <summary>
		/// Returns whether the value of the MaxAlternateSelectedDays property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeMaxAlternateSelectedDays()
		{
			// The alternate limit shares its default with MaxSelectedDays.
			return this.maxAlternateSelectedDays != maxSelectedDaysDefault;
		}

		/// <summary>
		/// Resets the value of MaxAlternateSelectedDays to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaxAlternateSelectedDays()
		{
			this.MaxAlternateSelectedDays = maxSelectedDaysDefault;
		}

		#endregion // MaxAlternateSelectedDays

		#region ReminderImage

		/// <summary>
		/// Gets/sets the image to be displayed next to each reminded item.
		/// </summary>
		[LocalizedDescription("LD_UltraCalendarInfo_P_ReminderImage")]
		[LocalizedCategory("LC_Appearance")]
		public Image ReminderImage
		{
			get
			{
				// An unset image falls back to the shared default, so the getter never returns the
				// field's null.
				if (this.reminderImage == null)
					return reminderImageDefault;

				return this.reminderImage;
			}
			set
			{
				if (this.reminderImage != value)
				{
					this.reminderImage = value;

					this.FireCalendarInfoChangedEventHelper(null, PropertyIds.DefaultReminderImage);
				}
			}
		}

		/// <summary>
		/// Resets the value of ReminderImage to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetReminderImage()
		{
			this.ReminderImage = reminderImageDefault;
		}

		/// <summary>
		/// Returns whether the value of the ReminderImage property has been modified and supperts property modification at design-time.
		/// </summary>
		protected bool ShouldSerializeReminderImage()
		{
			return !(this.reminderImage == reminderImageDefault);
		}

		#endregion // ReminderImage

		#region SelectedAppointments

		/// <summary>
		/// Gets a reference to the currently selected appointments for the calendar.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[Browsable(false)]
		public SelectedAppointmentsCollection SelectedAppointments
		{
			get
			{
				if (null == this.selectedAppointments)
				{
					this.selectedAppointments = new SelectedAppointmentsCollection(this);
					this.selectedAppointments.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.selectedAppointments;
			}
		}

		#endregion // SelectedAppointments

		#region SelectedHolidays

		/// <summary>
		/// Gets a reference to the currently selected holidays for the calendar.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[Browsable(false)]
		public SelectedHolidaysCollection SelectedHolidays
		{
			get
			{
				if (null == this.selectedHolidays)
				{
					this.selectedHolidays = new SelectedHolidaysCollection(this);
					this.selectedHolidays.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.selectedHolidays;
			}
		}

		#endregion // SelectedHolidays

		#region SelectedNotes

		/// <summary>
		/// Gets a reference to the currently selected notes for the calendar.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		[Browsable(false)]
		public SelectedNotesCollection SelectedNotes
		{
			get
			{
				if (null == this.selectedNotes)
				{
					this.selectedNotes = new SelectedNotesCollection(this);
					this.selectedNotes.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.selectedNotes;
			}
		}

		#endregion // SelectedNotes

		#region GetDateForFirstDayOfWeek

		/// <summary>
		/// Returns the date for the specified week.
		/// </summary>
		public DateTime GetDateForFirstDayOfWeek( DateTime date )
		{
			int year;
			// The year returned through the out parameter can differ from date.Year, because the
			// first days of January may belong to the previous year's last week. Passing that year
			// on keeps the week and the year consistent.
			int week = this.GetWeekNumberForDate( date, out year );

			return this.GetDateForFirstDayOfWeek( week, year );
		}

		#endregion // GetDateForFirstDayOfWeek

		#region GetDateForFirstDayOfWeek

		/// <summary>
		/// Returns the date for the specified week.
		/// </summary>
		public DateTime GetDateForFirstDayOfWeek(int week, int year)
		{
			// Week numbers from 1 through 54 are accepted; anything outside that range throws
			// before any date arithmetic is done.
			if ( week < 1 || week > 54 )
				throw new ArgumentOutOfRangeException( SR.GetString("LE_ArgumentOutOfRangeException_49"), (object)week, SR.GetString("LE_V2_Exception_137") );

			// The week of the year should be 1 based
			//
			DateTime startDate = this.GetFirstWeekOfYearDate( year ).AddDays( 7 * ( week - 1 ) );

			return startDate;
		}

		#endregion // GetDateForFirstDayOfWeek

		#region IsWeekEnabled
        
		internal bool IsWeekEnabled( int week, int year )
		{
			// A week disabled in the recurring WeeksOfYear collection takes precedence over the
			// per-year week. The year-specific week is checked only when no recurring entry
			// disables it.
			if ( null != this.weeksOfYear && this.weeksOfYear.Exists( week ) && ! this.WeeksOfYear[week].Enabled)
				return false;
			else if ( this.YearExists( year ) && this.GetYear( year ).WeekExists( week ) && ! this.GetWeek( week, year ).Enabled )
				return false;
			else
			{
				// Get the start date for the week
				DateTime startDate = this.GetDateForFirstDayOfWeek( week, year );

				// Skip sunday since most likely that will be off anyway -
				// the weekend test only looks at sat and sun. Since it's already covered
				// by monthly and weekly off days, we can skip it. The idea of this function is to maintain data
				// consistency between enabled months/days of weekly/monthly off days and this function.
				for ( int j = 0; j < 6; j++ )
				{
					if ( this.IsDateEnabled( startDate.AddDays(j) ) )
						return true;
				}
				return false;
			}
		}

		#endregion // IsWeekEnabled

		#endregion // Operation
		
		#endregion // PublicPropertiesCategorized
	}
}
