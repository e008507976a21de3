using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Month

	/// <summary>
	/// A month of a <see cref="Year"/>, with its days and the activities that fall in it.
	/// </summary>
	[Serializable]
	public class Month : SubObjectBase, ISerializable, ISelectableItem
	{
		#region Private Members

		private const bool enabledDefault = true;

		private UltraCalendarInfo owningCalendarInfo = null;
		private Year owningYear = null;
		private int monthNumber;
		private bool enabled = enabledDefault;
		private Day[] days = null;
		private bool wasInitializeEventInvoked = false;

		private AppointmentsSubsetCollection appointments = null;
		private HolidaysSubsetCollection holidays = null;
		private NotesSubsetCollection notes = null;
		private MonthSelectableItemProxy selectableItemProxy = null;

		#endregion // Private Members

		#region Constructors

		internal Month( UltraCalendarInfo owningCalendarInfo, Year owningYear, int monthNumber )
		{
			this.owningCalendarInfo = owningCalendarInfo;
			this.owningYear = owningYear;
			this.monthNumber = monthNumber;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected Month( SerializationInfo info, StreamingContext context )
		{
			System.Collections.ArrayList deserializedDays = null;

			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case "MonthNumber":
						this.monthNumber = (int)Utils.DeserializeProperty( entry, typeof( int ), this.monthNumber );
						break;
					case "Enabled":
						this.enabled = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.enabled );
						break;
					case "Tag":
						this.DeserializeTag( entry );
						break;
					default:
						Day day = Utils.DeserializeProperty( entry, typeof( Day ), null ) as Day;
						if ( day != null )
						{
							if ( deserializedDays == null )
								deserializedDays = new System.Collections.ArrayList( );
							deserializedDays.Add( day );
						}
						else
							Debug.Assert( false, "Invalid entry in Month de-serialization ctor" );
						break;
				}
			}

			if ( deserializedDays != null )
			{
				this.days = new Day[ 31 ];
				foreach ( Day day in deserializedDays )
					this.days[ day.DayNumber - 1 ] = day;
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, "MonthNumber", this.monthNumber );

			if ( this.enabled != enabledDefault )
				Utils.SerializeProperty( info, "Enabled", this.enabled );

			this.SerializeTag( info );

			if ( this.days != null )
			{
				for ( int i = 0; i < this.days.Length; i++ )
				{
					if ( this.days[i] != null && this.days[i].ShouldSerialize( ) )
						Utils.SerializeProperty( info, "Day" + ( i + 1 ).ToString( ), this.days[i] );
				}
			}
		}

		/// <summary>
		/// Returns whether the month or one of its days differs from its defaults.
		/// </summary>
		internal bool ShouldSerialize( )
		{
			if ( this.enabled != enabledDefault || this.ShouldSerializeTag( ) )
				return true;

			if ( this.days != null )
			{
				for ( int i = 0; i < this.days.Length; i++ )
				{
					if ( this.days[i] != null && this.days[i].ShouldSerialize( ) )
						return true;
				}
			}

			return false;
		}

		#endregion // ISerializable

		#region Properties

		/// <summary>
		/// Returns the number (1 to 12) of the month.
		/// </summary>
		public int MonthNumber
		{
			get { return this.monthNumber; }
		}

		/// <summary>
		/// Returns the year of the month.
		/// </summary>
		public Year Year
		{
			get { return this.owningYear; }
		}

		/// <summary>
		/// Returns the number of days of the month.
		/// </summary>
		public int DaysInMonth
		{
			get { return DateTime.DaysInMonth( this.owningYear.YearNumber, this.monthNumber ); }
		}

		/// <summary>
		/// Returns the UltraCalendarInfo that the month belongs to.
		/// </summary>
		[ Browsable( false ) ]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}

		/// <summary>
		/// Returns or sets whether the days of the month may be selected.
		/// </summary>
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if ( value != this.enabled )
				{
					this.enabled = value;
					this.NotifyPropChange( PropertyIds.Enabled );
				}
			}
		}

		/// <summary>
		/// Returns the appointments of the month.
		/// </summary>
		public AppointmentsSubsetCollection Appointments
		{
			get
			{
				if ( this.appointments != null && this.owningCalendarInfo != null &&
					this.appointments.LogicalDayVersion != this.owningCalendarInfo.LogicalDayVersion )
				{
					this.appointments.Dispose( );
					this.appointments = null;
				}

				if ( this.appointments == null )
					this.appointments = new AppointmentsSubsetCollection( this.owningCalendarInfo, this.FirstDate, this.LastDate, false );

				return this.appointments;
			}
		}

		/// <summary>
		/// Returns the holidays of the month.
		/// </summary>
		public HolidaysSubsetCollection Holidays
		{
			get
			{
				if ( this.holidays == null )
					this.holidays = new HolidaysSubsetCollection( this.owningCalendarInfo, this.FirstDate, this.LastDate );

				return this.holidays;
			}
		}

		/// <summary>
		/// Returns the notes of the month.
		/// </summary>
		public NotesSubsetCollection Notes
		{
			get
			{
				if ( this.notes == null )
					this.notes = new NotesSubsetCollection( this.owningCalendarInfo, this.FirstDate, this.LastDate );

				return this.notes;
			}
		}

		internal DateTime FirstDate
		{
			get { return new DateTime( this.owningYear.YearNumber, this.monthNumber, 1 ); }
		}

		internal DateTime LastDate
		{
			get { return UltraCalendarInfo.ForceLatestTimeOfDay( this.FirstDate.AddDays( this.DaysInMonth - 1 ) ); }
		}


		#endregion // Properties

		#region Selected

		/// <summary>
		/// Returns or sets whether all of the enabled days of the month are selected in the
		/// calendar's SelectedDateRanges.
		/// </summary>
		[Browsable( false )]
		public bool Selected
		{
			get { return DateRangeSelection.IsSelected( this.CalendarInfo, this.FirstDate, this.LastDate, false ); }
			set { DateRangeSelection.SetSelected( this.CalendarInfo.SelectedDateRanges, this.FirstDate, this.LastDate, value ); }
		}

		/// <summary>
		/// Returns or sets whether all of the enabled days of the month are selected in the
		/// calendar's AlternateSelectedDateRanges.
		/// </summary>
		[Browsable( false )]
		public bool SelectedInAlternateDateRanges
		{
			get { return DateRangeSelection.IsSelected( this.CalendarInfo, this.FirstDate, this.LastDate, true ); }
			set { DateRangeSelection.SetSelected( this.CalendarInfo.AlternateSelectedDateRanges, this.FirstDate, this.LastDate, value ); }
		}

		#endregion // Selected

		#region AlternateSelectableItem

		/// <summary>
		/// Returns the alternate <see cref="ISelectableItem"/> for this <see cref="Month"/>, which
		/// selects its days in the AlternateSelectedDateRanges.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public ISelectableItem AlternateSelectableItem
		{
			get
			{
				if ( null == this.selectableItemProxy )
					this.selectableItemProxy = new MonthSelectableItemProxy( this );

				return this.selectableItemProxy;
			}
		}

		#endregion // AlternateSelectableItem

		#region ISelectableItem Implementation

		internal static readonly bool supportsTabStop = false;
		internal static readonly bool supportsDragging = false;

		bool ISelectableItem.IsSelectable
		{
			get { return DateRangeSelection.IsSelectable( this.CalendarInfo, this.Enabled, this.FirstDate, this.LastDate, false ); }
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
			get { return this.Selected; }
		}

		#endregion // ISelectableItem Implementation

		#region Methods

		/// <summary>
		/// Returns the day (1 to the number of days) of the month; null when it does not exist yet,
		/// createIfNull is false and no activity falls on it (the views skip such days).
		/// </summary>
		public Day GetDay( int day, bool createIfNull )
		{
			if ( day < 1 || day > this.DaysInMonth )
				throw new ArgumentOutOfRangeException( "day", day, SR.GetString( "LER_Exception_364", 1, this.DaysInMonth ) );

			createIfNull = createIfNull || this.DoesDayHaveActivity( this.FirstDate.AddDays( day - 1 ), true );

			if ( this.days == null )
			{
				if ( ! createIfNull )
					return null;

				this.days = new Day[ 31 ];
			}

			Day result = this.days[ day - 1 ];
			if ( result == null )
			{
				if ( ! createIfNull )
					return null;

				result = new Day( this.owningCalendarInfo, this, day );
				this.days[ day - 1 ] = result;
				result.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			result.VerifyInitializeEventWasInvoked( );
			return result;
		}

		/// <summary>
		/// Returns whether an appointment, note or holiday falls on the date.
		/// </summary>
		internal bool DoesDayHaveActivity( DateTime date, bool includeHidden )
		{
			DateTime start = date.Date;
			DateTime end = UltraCalendarInfo.ForceLatestTimeOfDay( start );

			foreach ( Appointment appointment in this.Appointments )
			{
				if ( appointment.DoesDateRangeHaveActivity( start, end, includeHidden ) )
					return true;
			}

			foreach ( Note note in this.Notes )
			{
				if ( note.Date == start && ( includeHidden || note.VisibleResolved ) )
					return true;
			}

			foreach ( Holiday holiday in this.Holidays )
			{
				if ( ( includeHidden || holiday.Visible ) && holiday.IsInRange( start, end ) )
					return true;
			}

			return false;
		}

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo, Year year )
		{
			this.owningCalendarInfo = calendarInfo;
			this.owningYear = year;

			if ( this.days != null )
			{
				for ( int i = 0; i < this.days.Length; i++ )
				{
					if ( this.days[i] != null )
					{
						this.days[i].InitCalendarInfo( calendarInfo, this );
						this.days[i].SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}
				}
			}
		}

		/// <summary>
		/// Raises InitializeMonth the first time the month is handed out.
		/// </summary>
		internal void VerifyInitializeEventWasInvoked( )
		{
			if ( ! this.wasInitializeEventInvoked && null != this.owningCalendarInfo )
			{
				this.wasInitializeEventInvoked = true;
				this.owningCalendarInfo.FireInitializeMonth( new InitializeMonthEventArgs( this ) );
			}
		}

		/// <summary>
		/// Resets the month and its days; with resetInitializedFlag the Initialize events are raised again.
		/// </summary>
		internal void Reset( bool resetInitializedFlag )
		{
			this.Enabled = enabledDefault;
			this.ResetTag( );

			if ( resetInitializedFlag )
				this.wasInitializeEventInvoked = false;

			if ( this.days != null )
			{
				for ( int i = 0; i < this.days.Length; i++ )
				{
					if ( this.days[i] != null )
						this.days[i].Reset( resetInitializedFlag );
				}
			}
		}

		internal void ResetActivitySubsets( ActivityTypeEnum activityType )
		{
			UltraCalendarInfo.ResetActivitySubset( activityType, ref this.appointments, ref this.holidays, ref this.notes );

			if ( this.days != null )
			{
				for ( int i = 0; i < this.days.Length; i++ )
				{
					if ( this.days[i] != null )
						this.days[i].ResetActivitySubsets( activityType );
				}
			}
		}

		/// <summary>
		/// Passes on a change of a day.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Enabled, propChange );
		}

		/// <summary>
		/// Returns the month and year.
		/// </summary>
		public override string ToString( )
		{
			return this.FirstDate.ToString( "Y", System.Globalization.CultureInfo.CurrentCulture );
		}

		#endregion // Methods
	}

	#endregion // Month
}
