using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An item in the UltraCalendar's day panels.
	/// </summary>
	[Serializable]
	public class Day : SubObjectBase, ISerializable, ISelectableItem
	{
		#region Constructors

		/// <summary>
		/// The date is built from the owning month's year and month. owningMonth must be non-null,
		/// and an invalid day number makes the DateTime constructor throw
		/// ArgumentOutOfRangeException. owningCalendarInfo has to be assigned before Reset, because
		/// Reset reports the enabled state to it.
		/// </summary>
		internal Day( UltraCalendarInfo owningCalendarInfo, Month owningMonth, int day )
		{
			this.owningCalendarInfo = owningCalendarInfo;
			this.owningMonth = owningMonth; 

			this.date = new DateTime( this.owningMonth.Year.YearNumber, this.owningMonth.MonthNumber, day );

			// now bring all day's properties back to their defaults
			this.Reset( );
		}

		#endregion //Constructors
		
		#region Public methods
		
		#region Reset

		/// <summary>
		/// Resets all non-default properties to their default values.
		/// </summary>
		public void Reset()
		{
			this.Reset( false );
		}

		#endregion //Reset

		#region Reset - internal on purpose

		/// <summary>
		/// ResetEnabled goes through the Enabled setter, which only reports actual changes. The
		/// explicit ProcessDayEnabledStateChanged at the end therefore reports the state even when
		/// it was already true.
		/// </summary>
		internal void Reset( bool resetInitializedFlag )
		{
			this.ResetEnabled( );
			this.ResetTag( );

			// The public Reset passes false, so it keeps the record of whether InitializeDay
			// already fired.
			if ( resetInitializedFlag )
				this.wasInitializeEventInvoked = false;

			this.owningCalendarInfo.ProcessDayEnabledStateChanged( this.date, this.enabled );
		}
		#endregion //Reset	
		#region InitCalendarInfo - internal on purpose

		/// <summary>
		/// Re-attaches the day to its calendar info and month. It then reports the current enabled
		/// state, because the loaded value was assigned without notifying the calendar.
		/// </summary>
		internal void InitCalendarInfo( UltraCalendarInfo owningCalendarInfo, Month owningMonth )
		{
			this.owningCalendarInfo = owningCalendarInfo;
			this.owningMonth = owningMonth; 

			this.owningCalendarInfo.ProcessDayEnabledStateChanged( this.date, this.enabled );
		}

		#endregion //InitCalendarInfo	
		
		#endregion //Public methods				
        
        #region Deserialization constructors

        /// <summary>
        /// Used for de-serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected Day(SerializationInfo info, StreamingContext context)
        {
            // Reset all our properties to their defaults before we de-serialize.
            //
            this.enabled = enabledDefault;
            this.ResetTag();

            // Iterate through all the serialized entries and de-serialize them.
            //
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();
            // Only Date, Enabled and Tag are expected. Any other name trips the debug assertion
            // and is otherwise ignored.
            while (infoEnum.MoveNext())
            {
                SerializationEntry entry = infoEnum.Current;

                // Only properties that are not the default values exist in the 
                // serialized objects, since those that have default values
                // are ignored during serialization. Therefore, either the
                // property deserialization methods will provide the
                // values from the 'info' parameter if they exist there or the
                // constructor in the base subclass has already initialized the
                // member variables with proper default values.
                //

                switch (entry.Name)
                {
                    case "Date":
                        this.date = (DateTime)Utils.DeserializeProperty(entry, typeof(DateTime), this.date);
                        break;

                    case "Enabled":
                        // Assigned to the field directly, bypassing the setter, so neither the
                        // calendar info nor prop-change listeners are told. InitCalendarInfo does
                        // the reporting later.
                        this.enabled = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.enabled);
                        break;

                    case "Tag":
                        this.DeserializeTag(entry);
                        break;
                    default:
                        System.Diagnostics.Debug.Assert(false, "Invalid entry in Day de-serialization ctor");
                        break;

                }
            }
        }
        #endregion //Deserialization constructors	
        
        #region ISerializable Members

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serialize all the property values that rquire persistence.
            //
            if (this.ShouldSerializeEnabled())
                Utils.SerializeProperty(info, "Enabled", this.enabled);

            this.SerializeTag(info);

            // Date is always written. Enabled is written only when it differs from its default of
            // true.
            Utils.SerializeProperty(info, "Date", this.date);
        }

        #endregion

        #region Non-Public Methods
        /// <summary>
        /// Date is not considered, since every day has one. Only Enabled and Tag make a day worth
        /// persisting.
        /// </summary>
        internal bool ShouldSerialize()
		{
			return this.ShouldSerializeEnabled()
				|| this.ShouldSerializeTag();
		}
		#endregion //Non-Public Methods	
    
        #region Public properties
	
		#region DayNumber
		/// <summary>
		/// Returns the day number.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int DayNumber
		{
			get
			{
				return this.date.Day;
			}
		}
		#endregion //Day

		#region Date
		/// <summary>
		/// Returns the DateTime of the day.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DateTime Date
		{
			get
			{
				return this.date;
			}
		}
		#endregion //Date	
        
		#region DayOfWeek
		/// <summary>
		/// Returns the dayOfWeek of the day.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DayOfWeek DayOfWeek
		{
			get
			{
                return this.CalendarInfo.DaysOfWeek[this.date.DayOfWeek];
			}
		}
		#endregion //DayOfWeek

		#region DayOfYear
		/// <summary>
		/// Returns the dayOfYear of the day.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int DayOfYear
		{
			get
			{
				return this.date.DayOfYear;
			}
		}
		#endregion //DayOfYear

		#region Month
		/// <summary>
		/// Returns the month the day occurs in.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Month Month
		{
			get
			{
				return this.owningMonth;
			}
		}
		#endregion //Month	
        
		#region Week
		/// <summary>
		/// Returns the week the day occurs in.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Week Week
		{
			get
			{
				return this.owningCalendarInfo.GetWeek( this.date );
			}
		}
		#endregion //Week	

        #region Appointments

        /// <summary>
        /// Returns a a collection of <see cref="Appointment"/> objects.
        /// </summary>
        [LocalizedDescription("LD_Day_P_Appointments")]
        [LocalizedCategory("LC_Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppointmentsSubsetCollection Appointments
        {
            get
            {
                // Activities on the current logical day are flowed across multiple days,
                // so the subset is recreated whenever the logical day version changes.
                //
                if ( null != this.appointments 
                    && this.appointments.LogicalDayVersion != this.CalendarInfo.LogicalDayVersion )
                {
                    this.appointments.Dispose( );
                    this.appointments = null;
                }

                if (null == this.appointments)
                {
					// Get the extent of the logical day and pass on that to the constructor
					// so we can get the activities within that period of time.
					//
					DateTime minDateTime, maxDateTime;
					// The logical day extent, not the calendar date, bounds the appointments, so
					// the range can reach beyond this date's midnight-to-midnight span.
					this.CalendarInfo.GetLogicalDayExtent( this.date, out minDateTime, out maxDateTime );

                    this.appointments = new AppointmentsSubsetCollection( this.owningCalendarInfo, minDateTime, maxDateTime, false );
                }

                return (AppointmentsSubsetCollection)this.appointments;
            }
        } // Appointments
		#endregion //Appointments

		#region Holidays
		/// <summary>
		/// Returns the holidays that occur on this day.
		/// </summary>
		[LocalizedDescription("LD_Day_P_Holidays")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public HolidaysSubsetCollection Holidays
		{
			get
			{
				if ( this.holidays == null )
				{
					// Holidays and notes cover exactly this date. They stay cached until
					// ResetActivitySubsets clears them.
					this.holidays = new HolidaysSubsetCollection( this.owningCalendarInfo, this.date, this.date );
				}

				return (HolidaysSubsetCollection)this.holidays;
			}
		}
		#endregion //Holidays

		#region Notes
		/// <summary>
		/// Returns the notes that occur on this day.
		/// </summary>
		[LocalizedDescription("LD_Day_P_Notes")]
		[LocalizedCategory("LC_Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NotesSubsetCollection Notes
		{
			get
			{
				if ( this.notes == null )
				{
					this.notes = new NotesSubsetCollection( this.owningCalendarInfo, this.date, this.date );
				}

				return (NotesSubsetCollection)this.notes;
			}
		}
		#endregion //Notes	
    
        #region Enabled

        /// <summary>
        /// Returns or sets the enabled of the day.
        /// </summary>
        [LocalizedDescription("LD_Day_P_Enabled")]
        [LocalizedCategory("LC_Behavior")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Enabled
        {
            get
            {
                return this.enabled;
            } 
            set
            {
                // Nothing happens when the value is unchanged. The calendar info is updated before
                // listeners receive the prop change.
                if (value != this.enabled)
                {
                    this.enabled = value;

                    this.owningCalendarInfo.ProcessDayEnabledStateChanged( this.date, this.enabled );

                    this.NotifyPropChange( PropertyIds.Enabled );
                }
            }
        }
        
        protected bool ShouldSerializeEnabled()
        {
            // The default is true, so only a disabled day is persisted.
            return !this.enabled;
        }
		/// <summary>
		/// Resets the Enabled property to its default value.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetEnabled()
        {
            this.Enabled = true;
        }
		#endregion //Enabled	
        
        #region HasActivity
        /// <summary>
		/// Returns if the day has any activity on it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasActivity
		{
			get
			{
				// Reading this creates all three subsets if they do not exist yet.
				if ( (this.Appointments.Count  > 0 ) ||
                    (this.Holidays.Count > 0) ||
                    (this.Notes.Count > 0 ) )
					return true;
				return false;
			}
		}
		#endregion //HasActivity	
        
		#region CalendarInfo
		/// <summary>
		/// Returns the calendar info that owns the day.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
                return this.owningCalendarInfo;
			}
		}
		#endregion //CalendarInfo	

		#region EnabledResolved		

		/// <summary>
		/// Return the Enabled property resolved by any disabled state of the Week or Month of this Day.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_Day_P_EnabledResolved")]
        [LocalizedCategory("LC_Behavior")]
		public bool EnabledResolved
		{
			get
			{
				return this.CalendarInfo.IsDateEnabled( this.date );
			}
		}
		#endregion //EnabledResolved	
	
        #region Selected
		/// <summary>
		/// Returns or sets a value that determines whether the day will appear selected
		/// </summary>
		public virtual bool Selected
		{
			get
			{
				// A day that is disabled after resolution never reports itself as selected, even
				// if it lies inside a selected range.
				if ( ! this.EnabledResolved )
					return false;

				return this.CalendarInfo.SelectedDateRanges.Exists( this.date );
			}
			set
			{
				if ( value )
				{
					// Add and Remove are only called when membership would actually change, so
					// setting the current value is a no-op.
					if ( ! this.CalendarInfo.SelectedDateRanges.Exists( this.date ) )
						this.CalendarInfo.SelectedDateRanges.Add( this );
				}
				else
				{
					if ( this.CalendarInfo.SelectedDateRanges.Exists( this.date ) )
						this.CalendarInfo.SelectedDateRanges.Remove( this );
				}
			}
		}
		#endregion //Selected

		#region SelectedInAlternateDateRanges

		/// <summary>
		/// Returns or sets a value that determines whether the day will appear selected in an alternate date range
		/// </summary>
		public virtual bool SelectedInAlternateDateRanges
		{
			get
			{
				if ( ! this.EnabledResolved )
					return false;

				return this.CalendarInfo.AlternateSelectedDateRanges.Exists( this.date );				
			}
			set
			{
				if ( value )
				{
					if ( ! this.CalendarInfo.AlternateSelectedDateRanges.Exists( this.date ) )
						this.CalendarInfo.AlternateSelectedDateRanges.Add( this );
				}
				else
				{
					if ( this.CalendarInfo.AlternateSelectedDateRanges.Exists( this.date ) )
						this.CalendarInfo.AlternateSelectedDateRanges.Remove( this );
				}
			}
		}

		#endregion //SelectedInAlternateDateRanges

		#region Activated

		/// <summary>
		/// Returns or sets a value that determines whether the day will appear activated
		/// </summary>
		public virtual bool Activated
		{
			get
			{
				if ( this == this.CalendarInfo.ActiveDay )
					return true;

				return false;
			}
			set
			{
				// Assigns only when this day is not already the active one, so setting it to true
				// again does nothing. Setting it to false is ignored.
				if ( this != this.CalendarInfo.ActiveDay )
				{
					this.CalendarInfo.ActiveDay = this;
				}
			}
		}
		#endregion //Activated
		#endregion //Public properties
		
		#region ISelectableItem Implementation

		bool ISelectableItem.IsSelectable 
		{
			get
			{
				// Also need to take into account the MaxDate/MinDate.
				//
				if ( this.CalendarInfo.SelectedDateRanges.SelectedDaysCount <= this.CalendarInfo.MaxSelectedDays
					&& this.EnabledResolved 
					&& this.Date <= this.CalendarInfo.MaxDate && this.Date >= this.CalendarInfo.MinDate )
					return true;

				return false;
			}
		}

		bool ISelectableItem.IsTabStop
		{
			get 
			{
				return Day.supportsTabStop;
			}
		}
        
		bool ISelectableItem.IsDraggable
		{
			get 
			{
				return Day.supportsDragging;
			}
		}
		
		bool ISelectableItem.IsSelected
		{
			get { return this.Selected; }
		}

		#endregion // ISelectableItem Implementation

		#region IsInMinDateMaxDateRange

		internal bool IsInMinDateMaxDateRange( )
		{
			// The time part is stripped before comparing against MinDate and MaxDate.
			DateTime dateOnly = new DateTime( this.Date.Year, this.Date.Month, this.Date.Day );

			if ( dateOnly >= this.CalendarInfo.MinDate && dateOnly <= this.CalendarInfo.MaxDate )
				return true;

			return false;
		}

		#endregion // IsInMinDateMaxDateRange

		#region ToString

		/// <summary>
		/// Returns a string representation of the day.
		/// </summary>
		/// <returns>A string containing the type name and the date.</returns>
		public override string ToString( )
		{
			// GetType().Name is used so a derived type shows its own name, for example "Day {Date
			// = ...}".
			return this.GetType( ).Name + " {Date = " + this.date.ToString( ) + "}";
		}

		#endregion // ToString

		#region Private members

		internal static readonly bool supportsTabStop = true;
		internal static readonly bool supportsDragging = false;

		private DateTime date;
		private bool enabled;
		private const bool enabledDefault = true;

		internal const string Name = "Infragistics.Win.UltraWinSchedule"; // true name is not aqcuired in .net so just put it here
		private UltraCalendarInfo owningCalendarInfo = null;
		private Month owningMonth = null; // direct reference instead of a lookup to the hash

		// these collections shouldn't be serialized because the days
		// can be re-activated by simply keeping the start and end dates
		// on the merged and sorted subsets
		private AppointmentsSubsetCollection appointments = null;
		private HolidaysSubsetCollection holidays = null;
		private NotesSubsetCollection notes = null;

        private DaySelectableItemProxy daySelectableItemProxy = null;

		// Keeps track of whether the initialize event has been invoked for this day. The event
		// is only invoked for days whose information is actually needed.
		//
		private bool wasInitializeEventInvoked = false;

		#endregion //Private members

		#region WasInitializeEventInvoked

		internal bool WasInitializeEventInvoked
		{
			get
			{
				return this.wasInitializeEventInvoked;
			}
			set
			{
				this.wasInitializeEventInvoked = value;
			}
		}

		#endregion // WasInitializeEventInvoked

		#region VerifyInitializeEventWasInvoked

		internal void VerifyInitializeEventWasInvoked( )
		{
			// Can't invoke the event until the day is created and added to the calendarInfo.
			// This is because the event handler may iterate the calendarInfo properties.
			if ( ! this.wasInitializeEventInvoked && null != this.owningCalendarInfo )
			{
				this.wasInitializeEventInvoked = true;

				this.owningCalendarInfo.FireInitializeDay( new InitializeDayEventArgs( this ) );
			}
		}

		#endregion // VerifyInitializeEventWasInvoked

		#region IsSelectedInControl

		/// <summary>
		/// Returns a boolean value indicating whether this date is selected in the specified schedule control.
		/// </summary>
		/// <param name="control">An <see cref="UltraScheduleControlBase"/> instance.</param>
		/// <remarks>
		/// <para>Returns a boolean value indicating whether this date is selected in the specified schedule control.</para>
		/// </remarks>
		public bool IsSelectedInControl( UltraScheduleControlBase control )
		{
			if ( null == control )
				return false;

			// The control decides which range set counts. A null control always yields false.
			if ( control.UseAlternateSelectedDateRanges )
				return this.SelectedInAlternateDateRanges;
			else
				return this.Selected;
		}

		#endregion // IsSelectedInControl

		#region AlternateSelectableItem

		/// <summary>
		/// Returns the alternate <see cref="ISelectableItem"/> for this <see cref="Day"/>. 
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public ISelectableItem AlternateSelectableItem
		{
			get
			{
				// Created on first use and then reused, so callers always get the same proxy for a
				// given day.
				if ( null == this.daySelectableItemProxy )
					this.daySelectableItemProxy = new DaySelectableItemProxy( this );

				return this.daySelectableItemProxy;
			}
		}

		#endregion // AlternateSelectableItem

		#region ResetActivitySubsets

		/// <summary>
		/// Resets the activity subsets.
		/// </summary>
		/// <param name="activityType"></param>
		internal void ResetActivitySubsets( ActivityTypeEnum activityType )
		{
			// Passed by ref so the helper can clear the cached fields. Cleared subsets are rebuilt
			// the next time their property is read.
			UltraCalendarInfo.ResetActivitySubset( activityType, ref this.appointments, ref this.holidays, ref this.notes );
		}

		#endregion // ResetActivitySubsets
	}
}
