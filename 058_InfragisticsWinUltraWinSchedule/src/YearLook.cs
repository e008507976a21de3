using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region YearLook

	/// <summary>
	/// The look of a year: the appearances of its days and months, and the looks of its months and weeks.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class YearLook : CalendarLookItemBase, ISerializable
	{
		private int year;
		private AppearanceHolder dayAppearance = null;
		private AppearanceHolder monthAppearance = null;
		private AppearanceHolder monthHeaderAppearance = null;
		private MonthsOfYearLookCollection monthsOfYear = null;
		private WeeksOfYearLookCollection weeksOfYear = null;

		internal YearLook( UltraCalendarLook owningCalendarLook, int year ) : base( owningCalendarLook )
		{
			this.year = year;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected YearLook( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case "Year":
						this.year = (int)Utils.DeserializeProperty( entry, typeof( int ), this.year );
						break;
					case "Tag":
						this.DeserializeTag( entry );
						break;
					case "DayAppearance":
						this.dayAppearance = this.DeserializeAppearance( entry );
						break;
					case "MonthAppearance":
						this.monthAppearance = this.DeserializeAppearance( entry );
						break;
					case "MonthHeaderAppearance":
						this.monthHeaderAppearance = this.DeserializeAppearance( entry );
						break;
					case "MonthsOfYear":
						this.monthsOfYear = (MonthsOfYearLookCollection)Utils.DeserializeProperty( entry, typeof( MonthsOfYearLookCollection ), null );
						if ( this.monthsOfYear != null )
							this.monthsOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;
					case "WeeksOfYear":
						this.weeksOfYear = (WeeksOfYearLookCollection)Utils.DeserializeProperty( entry, typeof( WeeksOfYearLookCollection ), null );
						if ( this.weeksOfYear != null )
							this.weeksOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;
					default:
						Debug.Assert( false, "Invalid entry in YearLook de-serialization ctor" );
						break;
				}
			}
		}

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, "Year", this.year );
			this.SerializeTag( info );
			SerializeAppearance( info, "DayAppearance", this.dayAppearance );
			SerializeAppearance( info, "MonthAppearance", this.monthAppearance );
			SerializeAppearance( info, "MonthHeaderAppearance", this.monthHeaderAppearance );
			if ( this.monthsOfYear != null && this.monthsOfYear.ShouldSerialize( ) )
				Utils.SerializeProperty( info, "MonthsOfYear", this.monthsOfYear );
			if ( this.weeksOfYear != null && this.weeksOfYear.ShouldSerialize( ) )
				Utils.SerializeProperty( info, "WeeksOfYear", this.weeksOfYear );
		}

		/// <summary>
		/// Returns the year.
		/// </summary>
		public int Year
		{
			get { return this.year; }
		}

		/// <summary>
		/// Returns or sets the DayAppearance of the year look.
		/// </summary>
		public AppearanceBase DayAppearance
		{
			get { return this.GetAppearance( ref this.dayAppearance ); }
			set { this.SetAppearance( ref this.dayAppearance, value, PropertyIds.DayAppearance ); }
		}

		/// <summary>
		/// Returns whether the DayAppearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasDayAppearance
		{
			get { return HasAppearance( this.dayAppearance ); }
		}

		/// <summary>
		/// Returns or sets the MonthAppearance of the year look.
		/// </summary>
		public AppearanceBase MonthAppearance
		{
			get { return this.GetAppearance( ref this.monthAppearance ); }
			set { this.SetAppearance( ref this.monthAppearance, value, PropertyIds.MonthAppearance ); }
		}

		/// <summary>
		/// Returns whether the MonthAppearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasMonthAppearance
		{
			get { return HasAppearance( this.monthAppearance ); }
		}

		/// <summary>
		/// Returns or sets the MonthHeaderAppearance of the year look.
		/// </summary>
		public AppearanceBase MonthHeaderAppearance
		{
			get { return this.GetAppearance( ref this.monthHeaderAppearance ); }
			set { this.SetAppearance( ref this.monthHeaderAppearance, value, PropertyIds.MonthHeaderAppearance ); }
		}

		/// <summary>
		/// Returns whether the MonthHeaderAppearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasMonthHeaderAppearance
		{
			get { return HasAppearance( this.monthHeaderAppearance ); }
		}

		/// <summary>
		/// Returns the looks of the months of the year.
		/// </summary>
		public MonthsOfYearLookCollection MonthsOfYear
		{
			get
			{
				if ( this.monthsOfYear == null )
				{
					this.monthsOfYear = new MonthsOfYearLookCollection( this.CalendarLook );
					this.monthsOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.monthsOfYear;
			}
		}

		/// <summary>
		/// Returns the looks of the weeks of the year.
		/// </summary>
		public WeeksOfYearLookCollection WeeksOfYear
		{
			get
			{
				if ( this.weeksOfYear == null )
				{
					this.weeksOfYear = new WeeksOfYearLookCollection( this.CalendarLook );
					this.weeksOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.weeksOfYear;
			}
		}

		internal override void InitCalendarLook( UltraCalendarLook calendarLook )
		{
			base.InitCalendarLook( calendarLook );
			if ( this.dayAppearance != null && calendarLook != null )
				this.dayAppearance.Collection = calendarLook.Appearances;
			if ( this.monthAppearance != null && calendarLook != null )
				this.monthAppearance.Collection = calendarLook.Appearances;
			if ( this.monthHeaderAppearance != null && calendarLook != null )
				this.monthHeaderAppearance.Collection = calendarLook.Appearances;
			if ( this.monthsOfYear != null )
				this.monthsOfYear.InitCalendarLook( calendarLook );
			if ( this.weeksOfYear != null )
				this.weeksOfYear.InitCalendarLook( calendarLook );
		}

		/// <summary>
		/// Resets every appearance of the look.
		/// </summary>
		public void Reset( )
		{
			this.ResetTag( );
			this.ResetAppearance( ref this.dayAppearance, PropertyIds.DayAppearance );
			this.ResetAppearance( ref this.monthAppearance, PropertyIds.MonthAppearance );
			this.ResetAppearance( ref this.monthHeaderAppearance, PropertyIds.MonthHeaderAppearance );
			if ( this.monthsOfYear != null )
				this.monthsOfYear.ResetExistingItems( );
			if ( this.weeksOfYear != null )
				this.weeksOfYear.ResetExistingItems( );
		}

		/// <summary>
		/// Returns whether the look has an appearance or a tag to save.
		/// </summary>
		public bool ShouldSerialize( )
		{
			return this.ShouldSerializeTag( ) || HasAppearance( this.dayAppearance ) || HasAppearance( this.monthAppearance ) || HasAppearance( this.monthHeaderAppearance ) || ( this.monthsOfYear != null && this.monthsOfYear.ShouldSerialize( ) ) || ( this.weeksOfYear != null && this.weeksOfYear.ShouldSerialize( ) );
		}

		/// <summary>
		/// Returns the type name and the number.
		/// </summary>
		public override string ToString( )
		{
			return base.GetType( ).Name + "[" + this.year.ToString( ) + "]";
		}
	}

	#endregion // YearLook
}
