using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Year

	/// <summary>
	/// A year of an UltraCalendarInfo, with its months and weeks, created when first asked for.
	/// </summary>
	[Serializable]
	public class Year : SubObjectBase, ISerializable
	{
		#region Private Members

		private const bool enabledDefault = true;

		private UltraCalendarInfo owningCalendarInfo = null;
		private int yearNumber;
		private bool enabled = enabledDefault;
		private Month[] months = new Month[ 12 ];
		private Hashtable weeks = null;
		private bool wasInitializeEventInvoked = false;

		#endregion // Private Members

		#region Constructors

		internal Year( UltraCalendarInfo owningCalendarInfo, int yearNumber )
		{
			if ( yearNumber < DateTime.MinValue.Year || yearNumber > DateTime.MaxValue.Year )
				throw new ArgumentOutOfRangeException( "yearNumber", yearNumber, SR.GetString( "LER_Exception_364", DateTime.MinValue.Year, DateTime.MaxValue.Year ) );

			this.owningCalendarInfo = owningCalendarInfo;
			this.yearNumber = yearNumber;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected Year( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case "YearNumber":
						this.yearNumber = (int)Utils.DeserializeProperty( entry, typeof( int ), this.yearNumber );
						break;
					case "Enabled":
						this.enabled = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.enabled );
						break;
					case "Tag":
						this.DeserializeTag( entry );
						break;
					default:
						if ( entry.ObjectType == typeof( Month ) )
						{
							Month month = (Month)Utils.DeserializeProperty( entry, typeof( Month ), null );
							if ( month != null )
								this.months[ month.MonthNumber - 1 ] = month;
						}
						else if ( entry.ObjectType == typeof( Week ) )
						{
							Week week = (Week)Utils.DeserializeProperty( entry, typeof( Week ), null );
							if ( week != null )
								this.Weeks[ week.WeekNumber ] = week;
						}
						else
							Debug.Assert( false, "Invalid entry in Year de-serialization ctor" );
						break;
				}
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, "YearNumber", this.yearNumber );

			if ( this.enabled != enabledDefault )
				Utils.SerializeProperty( info, "Enabled", this.enabled );

			this.SerializeTag( info );

			for ( int i = 0; i < 12; i++ )
			{
				if ( this.months[i] != null && this.months[i].ShouldSerialize( ) )
					Utils.SerializeProperty( info, "Month" + ( i + 1 ).ToString( ), this.months[i] );
			}

			if ( this.weeks != null )
			{
				foreach ( Week week in this.weeks.Values )
				{
					if ( week.ShouldSerialize( ) )
						Utils.SerializeProperty( info, "Week" + week.WeekNumber.ToString( ), week );
				}
			}
		}

		/// <summary>
		/// Returns whether the year, one of its months or one of its weeks differs from its defaults.
		/// </summary>
		internal bool ShouldSerialize( )
		{
			if ( this.enabled != enabledDefault || this.ShouldSerializeTag( ) )
				return true;

			for ( int i = 0; i < 12; i++ )
			{
				if ( this.months[i] != null && this.months[i].ShouldSerialize( ) )
					return true;
			}

			if ( this.weeks != null )
			{
				foreach ( Week week in this.weeks.Values )
				{
					if ( week.ShouldSerialize( ) )
						return true;
				}
			}

			return false;
		}

		#endregion // ISerializable

		#region Properties

		/// <summary>
		/// Returns the number of the year.
		/// </summary>
		public int YearNumber
		{
			get { return this.yearNumber; }
		}

		/// <summary>
		/// Returns the UltraCalendarInfo that the year belongs to.
		/// </summary>
		[ Browsable( false ) ]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}

		/// <summary>
		/// Returns or sets whether the days of the year may be selected.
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

		private Hashtable Weeks
		{
			get
			{
				if ( this.weeks == null )
					this.weeks = new Hashtable( );

				return this.weeks;
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Returns the month (1 to 12) of the year.
		/// </summary>
		public Month GetMonth( int month )
		{
			if ( month < 1 || month > 12 )
				throw new ArgumentOutOfRangeException( "month", month, SR.GetString( "LER_Exception_364", 1, 12 ) );

			Month result = this.months[ month - 1 ];
			if ( result == null )
			{
				result = new Month( this.owningCalendarInfo, this, month );
				this.months[ month - 1 ] = result;
				result.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			result.VerifyInitializeEventWasInvoked( );
			return result;
		}

		/// <summary>
		/// Returns the week of the year with the number.
		/// </summary>
		public Week GetWeek( int week )
		{
			int lastWeek = this.owningCalendarInfo != null ? this.owningCalendarInfo.LastWeekNumberInYear( this.yearNumber ) : 53;
			if ( week < 1 || week > lastWeek )
				throw new ArgumentOutOfRangeException( "week", week, SR.GetString( "LER_Exception_364", 1, lastWeek ) );

			Week result = this.Weeks[ week ] as Week;
			if ( result == null )
			{
				result = new Week( this.owningCalendarInfo, this, week );
				this.Weeks[ week ] = result;
				result.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			result.VerifyInitializeEventWasInvoked( );
			return result;
		}

		/// <summary>
		/// Returns whether the month has been created.
		/// </summary>
		internal bool MonthExists( int month )
		{
			return month >= 1 && month <= 12 && this.months[ month - 1 ] != null;
		}

		/// <summary>
		/// Returns whether the week has been created.
		/// </summary>
		internal bool WeekExists( int week )
		{
			return this.weeks != null && this.weeks.ContainsKey( week );
		}

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;

			for ( int i = 0; i < 12; i++ )
			{
				if ( this.months[i] != null )
				{
					this.months[i].InitCalendarInfo( calendarInfo, this );
					this.months[i].SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}

			if ( this.weeks != null )
			{
				foreach ( Week week in this.weeks.Values )
				{
					week.InitCalendarInfo( calendarInfo, this );
					week.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}
		}

		/// <summary>
		/// Raises InitializeYear the first time the year is handed out by its calendar.
		/// </summary>
		internal void VerifyInitializeEventWasInvoked( )
		{
			if ( ! this.wasInitializeEventInvoked && null != this.owningCalendarInfo )
			{
				this.wasInitializeEventInvoked = true;
				this.owningCalendarInfo.FireInitializeYear( new InitializeYearEventArgs( this ) );
			}
		}

		/// <summary>
		/// Resets the year, its months and weeks; with resetInitializedFlag the Initialize events are raised again.
		/// </summary>
		internal void Reset( bool resetInitializedFlag )
		{
			this.Enabled = enabledDefault;
			this.ResetTag( );

			if ( resetInitializedFlag )
				this.wasInitializeEventInvoked = false;

			for ( int i = 0; i < 12; i++ )
			{
				if ( this.months[i] != null )
					this.months[i].Reset( resetInitializedFlag );
			}

			if ( this.weeks != null )
			{
				foreach ( Week week in this.weeks.Values )
					week.Reset( resetInitializedFlag );
			}
		}

		/// <summary>
		/// Resets the year.
		/// </summary>
		public void Reset( )
		{
			this.Reset( false );
		}

		internal void ResetActivitySubsets( ActivityTypeEnum activityType )
		{
			for ( int i = 0; i < 12; i++ )
			{
				if ( this.months[i] != null )
					this.months[i].ResetActivitySubsets( activityType );
			}

			if ( this.weeks != null )
			{
				foreach ( Week week in this.weeks.Values )
					week.ResetActivitySubsets( activityType );
			}
		}

		/// <summary>
		/// Passes on a change of a month or week.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Enabled, propChange );
		}

		/// <summary>
		/// Returns the year number.
		/// </summary>
		public override string ToString( )
		{
			return this.yearNumber.ToString( );
		}

		#endregion // Methods
	}

	#endregion // Year
}
