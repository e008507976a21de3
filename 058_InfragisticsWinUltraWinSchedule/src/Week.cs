using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Week

	/// <summary>
	/// A week of a <see cref="Year"/>, numbered by the calendar's week rule and first day of the week.
	/// </summary>
	[Serializable]
	public class Week : SubObjectBase, ISerializable, ISelectableItem
	{
		#region Private Members

		private const bool enabledDefault = true;

		private UltraCalendarInfo owningCalendarInfo = null;
		private Year owningYear = null;
		private int weekNumber;
		private bool enabled = enabledDefault;
		private bool wasInitializeEventInvoked = false;

		private AppointmentsSubsetCollection appointments = null;
		private HolidaysSubsetCollection holidays = null;
		private NotesSubsetCollection notes = null;
		private WeekSelectableItemProxy selectableItemProxy = null;

		#endregion // Private Members

		#region Constructors

		internal Week( UltraCalendarInfo owningCalendarInfo, Year owningYear, int weekNumber )
		{
			this.owningCalendarInfo = owningCalendarInfo;
			this.owningYear = owningYear;
			this.weekNumber = weekNumber;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected Week( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case "WeekNumber":
						this.weekNumber = (int)Utils.DeserializeProperty( entry, typeof( int ), this.weekNumber );
						break;
					case "Enabled":
						this.enabled = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.enabled );
						break;
					case "Tag":
						this.DeserializeTag( entry );
						break;
					default:
						Debug.Assert( false, "Invalid entry in Week de-serialization ctor" );
						break;
				}
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, "WeekNumber", this.weekNumber );

			if ( this.enabled != enabledDefault )
				Utils.SerializeProperty( info, "Enabled", this.enabled );

			this.SerializeTag( info );
		}

		internal bool ShouldSerialize( )
		{
			return this.enabled != enabledDefault || this.ShouldSerializeTag( );
		}

		#endregion // ISerializable

		#region Properties

		/// <summary>
		/// Returns the number of the week in its year.
		/// </summary>
		public int WeekNumber
		{
			get { return this.weekNumber; }
		}

		/// <summary>
		/// Returns the year of the week.
		/// </summary>
		public Year Year
		{
			get { return this.owningYear; }
		}

		/// <summary>
		/// Returns or sets whether the days of the week may be selected.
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
		/// Returns the first date of the week.
		/// </summary>
		public DateTime FirstDate
		{
			get
			{
				DateTime first = this.owningCalendarInfo != null
					? this.owningCalendarInfo.GetFirstWeekOfYearDate( this.owningYear.YearNumber )
					: new DateTime( this.owningYear.YearNumber, 1, 1 );

				return first.AddDays( 7 * ( this.weekNumber - 1 ) );
			}
		}

		/// <summary>
		/// Returns the last date of the week.
		/// </summary>
		public DateTime LastDate
		{
			get { return this.FirstDate.AddDays( 6 ); }
		}

		/// <summary>
		/// Returns the appointments of the week.
		/// </summary>
		public AppointmentsSubsetCollection Appointments
		{
			get
			{
				if ( this.appointments == null )
					this.appointments = new AppointmentsSubsetCollection( this.owningCalendarInfo, this.FirstDate, UltraCalendarInfo.ForceLatestTimeOfDay( this.LastDate ), false );

				return this.appointments;
			}
		}

		/// <summary>
		/// Returns the holidays of the week.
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
		/// Returns the notes of the week.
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


		/// <summary>
		/// Returns the calendar the week belongs to.
		/// </summary>
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}

		#endregion // Properties

		#region Selected

		/// <summary>
		/// Returns or sets whether all of the enabled days of the week are selected in the
		/// calendar's SelectedDateRanges.
		/// </summary>
		[Browsable( false )]
		public bool Selected
		{
			get { return DateRangeSelection.IsSelected( this.CalendarInfo, this.FirstDate, this.LastDate, false ); }
			set { DateRangeSelection.SetSelected( this.CalendarInfo.SelectedDateRanges, this.FirstDate, this.LastDate, value ); }
		}

		/// <summary>
		/// Returns or sets whether all of the enabled days of the week are selected in the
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
		/// Returns the alternate <see cref="ISelectableItem"/> for this <see cref="Week"/>, which
		/// selects its days in the AlternateSelectedDateRanges.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public ISelectableItem AlternateSelectableItem
		{
			get
			{
				if ( null == this.selectableItemProxy )
					this.selectableItemProxy = new WeekSelectableItemProxy( this );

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
			get { return Week.supportsTabStop; }
		}

		bool ISelectableItem.IsDraggable
		{
			get { return Week.supportsDragging; }
		}

		bool ISelectableItem.IsSelected
		{
			get { return this.Selected; }
		}

		#endregion // ISelectableItem Implementation

		#region Methods

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo, Year year )
		{
			this.owningCalendarInfo = calendarInfo;
			this.owningYear = year;
		}

		/// <summary>
		/// Raises InitializeWeek the first time the week is handed out.
		/// </summary>
		internal void VerifyInitializeEventWasInvoked( )
		{
			if ( ! this.wasInitializeEventInvoked && null != this.owningCalendarInfo )
			{
				this.wasInitializeEventInvoked = true;
				this.owningCalendarInfo.FireInitializeWeek( new InitializeWeekEventArgs( this ) );
			}
		}

		/// <summary>
		/// Resets the week; with resetInitializedFlag InitializeWeek is raised again.
		/// </summary>
		internal void Reset( bool resetInitializedFlag )
		{
			this.Enabled = enabledDefault;
			this.ResetTag( );

			if ( resetInitializedFlag )
				this.wasInitializeEventInvoked = false;
		}

		/// <summary>
		/// Resets the week.
		/// </summary>
		public void Reset( )
		{
			this.Reset( false );
		}

		internal void ResetActivitySubsets( ActivityTypeEnum activityType )
		{
			UltraCalendarInfo.ResetActivitySubset( activityType, ref this.appointments, ref this.holidays, ref this.notes );
		}

		/// <summary>
		/// Returns the week and year numbers.
		/// </summary>
		public override string ToString( )
		{
			return this.weekNumber.ToString( ) + "/" + this.owningYear.YearNumber.ToString( );
		}

		#endregion // Methods
	}

	#endregion // Week
}
