using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	#region Holiday

	/// <summary>
	/// A holiday: a named span of one or more whole days, shown for every owner.
	/// </summary>
	[Serializable]
	public partial class Holiday : ActivityBase, ISerializable
	{
		#region Private Members

		private const int numberOfDaysDefault = 1;
		private const bool visibleDefault = true;

		private UltraCalendarInfo owningCalendarInfo = null;
		private DateTime startDate = DateTime.Today;
		private int numberOfDays = numberOfDaysDefault;
		private string name = string.Empty;
		private bool visible = visibleDefault;
		private AppearanceHolder appearance = null;
		private int originalIndex = 0;

		// serialization support
		private const string serializeStartDate = "StartDate";
		private const string serializeNumberOfDays = "NumberOfDays";
		private const string serializeName = "Name";
		private const string serializeVisible = "Visible";
		private const string serializeAppearance = "Appearance";
		private const string serializeTag = "Tag";

		#endregion // Private Members

		#region Constructors

		/// <summary>
		/// Creates a one-day holiday on today's date.
		/// </summary>
		public Holiday( ) : this( null, DateTime.Today, numberOfDaysDefault, string.Empty )
		{
		}

		internal Holiday( UltraCalendarInfo calendarInfo, DateTime startDate, int numberOfDays, string name )
		{
			if ( numberOfDays < 1 )
				throw new ArgumentOutOfRangeException( "numberOfDays", numberOfDays, "The number of days of a holiday must be at least one." );

			this.owningCalendarInfo = calendarInfo;
			this.startDate = startDate.Date;
			this.numberOfDays = numberOfDays;
			this.name = name == null ? string.Empty : name;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected Holiday( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case serializeStartDate:
						this.startDate = (DateTime)Utils.DeserializeProperty( entry, typeof( DateTime ), this.startDate );
						break;
					case serializeNumberOfDays:
						this.numberOfDays = (int)Utils.DeserializeProperty( entry, typeof( int ), this.numberOfDays );
						break;
					case serializeName:
						this.name = (string)Utils.DeserializeProperty( entry, typeof( string ), this.name );
						break;
					case serializeVisible:
						this.visible = (bool)Utils.DeserializeProperty( entry, typeof( bool ), this.visible );
						break;
					case serializeAppearance:
						this.appearance = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), this.appearance );
						if ( this.appearance != null )
							this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;
					case serializeTag:
						this.DeserializeTag( entry );
						break;
					default:
						Debug.Assert( false, "Invalid entry in Holiday de-serialization ctor" );
						break;
				}
			}
		}

		#endregion // Constructors

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, serializeStartDate, this.startDate );
			Utils.SerializeProperty( info, serializeNumberOfDays, this.numberOfDays );
			Utils.SerializeProperty( info, serializeName, this.name );

			if ( this.visible != visibleDefault )
				Utils.SerializeProperty( info, serializeVisible, this.visible );

			if ( this.HasAppearance )
				Utils.SerializeProperty( info, serializeAppearance, this.appearance );

			this.SerializeTag( info );
		}

		#endregion // ISerializable

		#region CalendarInfo

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;

			if ( this.appearance != null && calendarInfo != null )
				this.appearance.Collection = calendarInfo.Appearances;
		}

		/// <summary>
		/// Returns the UltraCalendarInfo that the holiday belongs to.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}

		#endregion // CalendarInfo

		#region Public Properties

		/// <summary>
		/// Returns or sets the first day of the holiday.
		/// </summary>
		public DateTime StartDate
		{
			get { return this.startDate; }
			set
			{
				if ( value.Date != this.startDate )
				{
					this.startDate = value.Date;
					this.NotifyPropChange( PropertyIds.StartDate );
				}
			}
		}

		/// <summary>
		/// Returns the last day of the holiday.
		/// </summary>
		public DateTime EndDate
		{
			get { return this.startDate.AddDays( this.numberOfDays - 1 ); }
		}

		/// <summary>
		/// Returns or sets the number of days the holiday spans; at least one.
		/// </summary>
		public int NumberOfDays
		{
			get { return this.numberOfDays; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "value", value, "The number of days of a holiday must be at least one." );

				if ( value != this.numberOfDays )
				{
					this.numberOfDays = value;
					this.NotifyPropChange( PropertyIds.EndDate );
				}
			}
		}

		/// <summary>
		/// Returns or sets the name of the holiday.
		/// </summary>
		public string Name
		{
			get { return this.name; }
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value != this.name )
				{
					this.name = value;
					this.NotifyPropChange( PropertyIds.Name );
				}
			}
		}

		/// <summary>
		/// Returns or sets whether the holiday is selected.
		/// </summary>
		[ Browsable( false ) ]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public override bool Selected
		{
			get { return this.IsSelected; }
			set
			{
				if ( this.owningCalendarInfo == null || value == this.IsSelected )
					return;

				if ( value )
					this.owningCalendarInfo.SelectedHolidays.Add( this );
				else
					this.owningCalendarInfo.SelectedHolidays.Remove( this );
			}
		}

		/// <summary>
		/// Returns or sets the appearance of the holiday.
		/// </summary>
		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearance == null )
				{
					this.appearance = new AppearanceHolder( );
					this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.owningCalendarInfo != null )
					this.appearance.Collection = this.owningCalendarInfo.Appearances;

				return this.appearance.Appearance;
			}
			set
			{
				if ( !this.HasAppearance || value != this.appearance.Appearance )
				{
					if ( this.appearance == null )
					{
						this.appearance = new AppearanceHolder( );
						this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.owningCalendarInfo != null )
						this.appearance.Collection = this.owningCalendarInfo.Appearances;

					this.appearance.Appearance = value;
					this.NotifyPropChange( PropertyIds.Appearance );
				}
			}
		}

		/// <summary>
		/// Returns whether an appearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasAppearance
		{
			get { return this.appearance != null && this.appearance.HasAppearance; }
		}

		#endregion // Public Properties

		#region Internal Members

		/// <summary>
		/// The order in which the holiday was added; it breaks ties between holidays with equal dates.
		/// </summary>
		internal int OriginalIndex
		{
			get { return this.originalIndex; }
			set { this.originalIndex = value; }
		}

		/// <summary>
		/// Returns whether any day of the holiday falls between the two dates (inclusive).
		/// </summary>
		internal bool IsInRange( DateTime startDate, DateTime endDate )
		{
			return this.startDate <= endDate.Date && this.EndDate >= startDate.Date;
		}

		#endregion // Internal Members

		#region ActivityBase Members

		/// <summary>
		/// Returns the start of the first day of the holiday.
		/// </summary>
		public override DateTime Start
		{
			get { return this.startDate; }
		}

		/// <summary>
		/// Returns the end of the last day of the holiday.
		/// </summary>
		public override DateTime End
		{
			get { return this.startDate.AddDays( this.numberOfDays ); }
		}

		/// <summary>
		/// A holiday belongs to every owner, so it returns the unassigned owner; setting it has no effect.
		/// </summary>
		public override Owner Owner
		{
			get { return this.owningCalendarInfo != null ? this.owningCalendarInfo.Owners.UnassignedOwner : null; }
			set { }
		}

		/// <summary>
		/// Returns the name of the holiday.
		/// </summary>
		public override string Text
		{
			get { return this.name; }
		}

		internal override int SortWeight
		{
			get { return 0; }
		}

		internal override SelectedActivitiesCollectionBase GetSelectionCollection( UltraCalendarInfo calendarInfo )
		{
			return calendarInfo != null ? calendarInfo.SelectedHolidays : null;
		}

		/// <summary>
		/// Returns or sets whether the holiday is shown.
		/// </summary>
		public override bool Visible
		{
			get { return this.visible; }
			set
			{
				if ( value != this.visible )
				{
					this.visible = value;
					this.NotifyPropChange( PropertyIds.Visible );
				}
			}
		}

		internal override ActivityTypeEnum ActivityType
		{
			get { return ActivityTypeEnum.Holiday; }
		}

		/// <summary>
		/// Returns whether the holiday is in the calendar's selected holidays.
		/// </summary>
		public override bool IsSelected
		{
			get
			{
				return this.owningCalendarInfo != null &&
					this.owningCalendarInfo.SelectedHolidays.Exists( this );
			}
		}

		#endregion // ActivityBase Members

		#region OnSubObjectPropChanged

		/// <summary>
		/// Passes on a change of the holiday's appearance.
		/// </summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Appearance, propChange );
		}

		#endregion // OnSubObjectPropChanged

		#region ToString

		/// <summary>
		/// Returns the name and dates of the holiday.
		/// </summary>
		public override string ToString( )
		{
			return this.name + " (" + this.startDate.ToShortDateString( ) +
				( this.numberOfDays > 1 ? " - " + this.EndDate.ToShortDateString( ) : string.Empty ) + ")";
		}

		#endregion // ToString
	}

	#endregion // Holiday
}
