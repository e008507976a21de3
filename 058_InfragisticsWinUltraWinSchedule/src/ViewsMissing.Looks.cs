using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region LookObjects

	/// <summary>
	/// The date looks that <see cref="UltraCalendarLook.ResetDateLooks"/> resets.
	/// </summary>
	[Flags]
	public enum LookObjects
	{
		/// <summary>The year looks, with everything they hold.</summary>
		YearLooks = 1,
		/// <summary>The month looks of every year look.</summary>
		MonthLooks = 2,
		/// <summary>The week looks of every year look.</summary>
		WeekLooks = 4,
	}

	#endregion // LookObjects

	#region UltraCalendarLookArray

	/// <summary>
	/// Base of the fixed size collections of looks an <see cref="UltraCalendarLook"/> holds
	/// (days of the week, month and year, months and weeks of the year).
	/// </summary>
	[Serializable()]
	public abstract class UltraCalendarLookArray : SubObjectsArrayBase, ISerializable
	{
		private UltraCalendarLook owningCalendarLook = null;

		internal UltraCalendarLookArray( UltraCalendarLook owningCalendarLook, int dimensions, int arrayBase ) : base( dimensions )
		{
			this.owningCalendarLook = owningCalendarLook;
			this.ArrayBase = arrayBase;
		}

		/// <summary>
		/// Constructor used during deserialization.
		/// </summary>
		protected UltraCalendarLookArray( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>
		/// Returns the <see cref="UltraCalendarLook"/> the collection belongs to.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public UltraCalendarLook CalendarLook { get { return this.owningCalendarLook; } }

		protected override bool IsDesignMode()
		{
			return this.owningCalendarLook != null && this.owningCalendarLook.IsDesignMode;
		}

		protected override void InitSubObject( SubObjectBase subObject )
		{
			if ( this.owningCalendarLook != null )
				this.InitializeSubObject( subObject, this.owningCalendarLook );
		}

		protected override void ResetSubItem( SubObjectBase subObject )
		{
			DateLookBase look = subObject as DateLookBase;
			if ( look != null )
				look.Reset();
			else if ( subObject is DayLook )
				((DayLook)subObject).Reset();
			else if ( subObject is DayOfWeekLook )
				((DayOfWeekLook)subObject).Reset();
		}

		protected override bool ShouldSerializeSubObject( SubObjectBase subObject )
		{
			if ( subObject is DateLookBase )
				return ((DateLookBase)subObject).ShouldSerialize();
			if ( subObject is DayLook )
				return ((DayLook)subObject).ShouldSerialize();
			if ( subObject is DayOfWeekLook )
				return ((DayOfWeekLook)subObject).ShouldSerialize();
			return false;
		}

		/// <summary>
		/// Attaches the collection and the looks it already holds (after deserialization) to their calendar look.
		/// </summary>
		internal void InitCalendarLook( UltraCalendarLook calendarLook )
		{
			this.owningCalendarLook = calendarLook;

			for ( int i = 0; i < this.Count; i++ )
			{
				SubObjectBase subObject = this.GetItem( i + this.ArrayBase, false );
				if ( subObject != null )
				{
					this.InitializeSubObject( subObject, calendarLook );
					subObject.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
					subObject.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
			}
		}

		/// <summary>
		/// Attaches one look of the collection to the calendar look.
		/// </summary>
		protected abstract void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook );

		/// <summary>
		/// Returns the look at the index, creating it when <paramref name="createIfNull"/> is true.
		/// </summary>
		internal SubObjectBase GetLook( int index, bool createIfNull )
		{
			return this.GetItem( index, createIfNull );
		}
	}

	#endregion // UltraCalendarLookArray

	#region DaysOfWeekLookCollection

	/// <summary>
	/// The looks of the seven days of the week.
	/// </summary>
	[Serializable()]
	public class DaysOfWeekLookCollection : UltraCalendarLookArray, ISerializable
	{
		internal DaysOfWeekLookCollection( UltraCalendarLook owningCalendarLook ) : base( owningCalendarLook, 7, 0 ) { }

		protected DaysOfWeekLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>Returns the look of the day of the week (0 = Sunday).</summary>
		public DayOfWeekLook this[int index] { get { return (DayOfWeekLook)this.GetItem( index, true ); } }

		/// <summary>Returns the look of the day of the week.</summary>
		public DayOfWeekLook this[DayOfWeekEnum dayOfWeek] { get { return this[(int)dayOfWeek]; } }

		/// <summary>Returns the look of the day of the week.</summary>
		public DayOfWeekLook this[System.DayOfWeek dayOfWeek] { get { return this[(int)dayOfWeek]; } }

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new DayOfWeekLook( this.CalendarLook, (DayOfWeekEnum)index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook )
		{
			((DayOfWeekLook)subObject).InitCalendarLook( owningCalendarLook );
		}

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return (int)((DayOfWeekLook)subObject).DayOfWeek;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.DaysOfWeekLook, propChange );
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange( PropertyIds.DaysOfWeekLook );
		}

		/// <summary>Returns an enumerator over the looks.</summary>
		public DayofWeekLookEnumerator GetEnumerator()
		{
			return new DayofWeekLookEnumerator( this );
		}
	}

	#endregion // DaysOfWeekLookCollection

	#region DaysOfMonthLookCollection

	/// <summary>
	/// The looks of the days 1 to 31 of a month.
	/// </summary>
	[Serializable()]
	public class DaysOfMonthLookCollection : UltraCalendarLookArray, ISerializable
	{
		internal DaysOfMonthLookCollection( UltraCalendarLook owningCalendarLook ) : base( owningCalendarLook, 31, 1 ) { }

		protected DaysOfMonthLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>Returns the look of the day of the month.</summary>
		public DayLook this[int day] { get { return (DayLook)this.GetItem( day, true ); } }

		/// <summary>Returns the look of the day of the month, or null when it has none and <paramref name="createIfNull"/> is false.</summary>
		public DayLook GetDayLook( int day, bool createIfNull )
		{
			return (DayLook)this.GetItem( day, createIfNull );
		}

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new DayLook( this.CalendarLook, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook )
		{
			((DayLook)subObject).InitCalendarLook( owningCalendarLook );
		}

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return ((DayLook)subObject).DayNumber;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.DaysOfMonthLook, propChange );
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange( PropertyIds.DaysOfMonthLook );
		}

		/// <summary>Returns an enumerator over the looks.</summary>
		public DayLookEnumerator GetEnumerator()
		{
			return new DayLookEnumerator( this );
		}
	}

	#endregion // DaysOfMonthLookCollection

	#region DaysOfYearLookCollection

	/// <summary>
	/// The looks of the days of the year, indexed 1 to 366 with February counted as 29 days
	/// (<see cref="UltraCalendarLook.DayOfYearIndexFromMonthAndDay"/>), so that a date has one index in every year.
	/// </summary>
	[Serializable()]
	public class DaysOfYearLookCollection : UltraCalendarLookArray, ISerializable
	{
		internal DaysOfYearLookCollection( UltraCalendarLook owningCalendarLook ) : base( owningCalendarLook, 366, 1 ) { }

		protected DaysOfYearLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>Returns the look of the day of the year.</summary>
		public DayLook this[int dayOfYear] { get { return (DayLook)this.GetItem( dayOfYear, true ); } }

		/// <summary>Returns the look of the day of the month of the year.</summary>
		public DayLook this[int month, int day] { get { return this[UltraCalendarLook.DayOfYearIndexFromMonthAndDay( month, day )]; } }

		/// <summary>Returns the look of the day of the year, or null when it has none and <paramref name="createIfNull"/> is false.</summary>
		public DayLook GetDayLook( int dayOfYear, bool createIfNull )
		{
			return (DayLook)this.GetItem( dayOfYear, createIfNull );
		}

		internal bool Exists( int month, int day )
		{
			return this.Exists( UltraCalendarLook.DayOfYearIndexFromMonthAndDay( month, day ) );
		}

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new DayLook( this.CalendarLook, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook )
		{
			((DayLook)subObject).InitCalendarLook( owningCalendarLook );
		}

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return ((DayLook)subObject).DayNumber;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.DaysOfYearLook, propChange );
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange( PropertyIds.DaysOfYearLook );
		}

		/// <summary>Returns an enumerator over the looks.</summary>
		public DayLookEnumerator GetEnumerator()
		{
			return new DayLookEnumerator( this );
		}
	}

	#endregion // DaysOfYearLookCollection

	#region MonthsOfYearLookCollection

	/// <summary>
	/// The looks of the twelve months of a year.
	/// </summary>
	[Serializable()]
	public class MonthsOfYearLookCollection : UltraCalendarLookArray, ISerializable
	{
		internal MonthsOfYearLookCollection( UltraCalendarLook owningCalendarLook ) : base( owningCalendarLook, 12, 1 ) { }

		protected MonthsOfYearLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>Returns the look of the month (1 = January).</summary>
		public MonthLook this[int month] { get { return (MonthLook)this.GetItem( month, true ); } }

		/// <summary>Returns the look of the month.</summary>
		public MonthLook this[YearMonthEnum month] { get { return this[(int)month]; } }

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new MonthLook( this.CalendarLook, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook )
		{
			((MonthLook)subObject).InitCalendarLook( owningCalendarLook );
		}

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return ((MonthLook)subObject).Month;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.MonthsOfYearLook, propChange );
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange( PropertyIds.MonthsOfYearLook );
		}
	}

	#endregion // MonthsOfYearLookCollection

	#region WeeksOfYearLookCollection

	/// <summary>
	/// The looks of the weeks of a year, numbered from 1; a year that starts late in a week with
	/// partial weeks counted reaches week 54.
	/// </summary>
	[Serializable()]
	public class WeeksOfYearLookCollection : UltraCalendarLookArray, ISerializable
	{
		internal WeeksOfYearLookCollection( UltraCalendarLook owningCalendarLook ) : base( owningCalendarLook, 54, 1 ) { }

		protected WeeksOfYearLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>Returns the look of the week of the year.</summary>
		public WeekLook this[int week] { get { return (WeekLook)this.GetItem( week, true ); } }

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new WeekLook( this.CalendarLook, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook )
		{
			((WeekLook)subObject).InitCalendarLook( owningCalendarLook );
		}

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return ((WeekLook)subObject).WeekNumber;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.WeeksOfYearLook, propChange );
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange( PropertyIds.WeeksOfYearLook );
		}
	}

	#endregion // WeeksOfYearLookCollection

	#region DateLookBase

	/// <summary>
	/// Base of the looks of a year, a month and a week: their appearances are held by
	/// <see cref="AppearanceHolder"/>s in the calendar look's <see cref="UltraCalendarLook.Appearances"/>.
	/// </summary>
	[Serializable()]
	public abstract class DateLookBase : SubObjectBase, ISerializable
	{
		private const string serializeNumber = "Number";
		private const string serializeAppearancePrefix = "Appearance.";

		private UltraCalendarLook owningCalendarLook = null;
		private int number = 0;
		private AppearanceHolder[] holders;

		internal DateLookBase( UltraCalendarLook owningCalendarLook, int number, int appearanceCount )
		{
			this.owningCalendarLook = owningCalendarLook;
			this.number = number;
			this.holders = new AppearanceHolder[appearanceCount];
		}

		/// <summary>
		/// Constructor used during deserialization.
		/// </summary>
		protected DateLookBase( SerializationInfo info, StreamingContext context, int appearanceCount )
		{
			this.holders = new AppearanceHolder[appearanceCount];

			SerializationInfoEnumerator e = info.GetEnumerator();
			while ( e.MoveNext() )
			{
				SerializationEntry entry = e.Current;

				if ( entry.Name == serializeNumber )
					this.number = (int)Utils.DeserializeProperty( entry, typeof( int ), this.number );
				else if ( entry.Name.StartsWith( serializeAppearancePrefix ) )
				{
					int index = int.Parse( entry.Name.Substring( serializeAppearancePrefix.Length ) );
					this.holders[index] = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof( AppearanceHolder ), null );
					this.holders[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				else if ( entry.Name == "Tag" )
					this.DeserializeTag( entry );
				else
					this.DeserializeDerived( entry );
			}
		}

		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, serializeNumber, this.number );
			this.SerializeTag( info );

			for ( int i = 0; i < this.holders.Length; i++ )
			{
				if ( this.ShouldSerializeAppearance( i ) )
					Utils.SerializeProperty( info, serializeAppearancePrefix + i.ToString(), this.holders[i] );
			}

			this.SerializeDerived( info );
		}

		/// <summary>Reads an entry that belongs to the derived look.</summary>
		internal virtual void DeserializeDerived( SerializationEntry entry ) { }

		/// <summary>Writes what belongs to the derived look.</summary>
		internal virtual void SerializeDerived( SerializationInfo info ) { }

		/// <summary>
		/// Returns the <see cref="UltraCalendarLook"/> the look belongs to.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraCalendarLook CalendarLook { get { return this.owningCalendarLook; } }

		/// <summary>The year, month or week number of the look.</summary>
		internal int Number { get { return this.number; } }

		internal virtual void InitCalendarLook( UltraCalendarLook owningCalendarLook )
		{
			this.owningCalendarLook = owningCalendarLook;

			if ( owningCalendarLook != null )
			{
				foreach ( AppearanceHolder holder in this.holders )
				{
					if ( holder != null )
						holder.Collection = owningCalendarLook.Appearances;
				}
			}
		}

		internal AppearanceBase GetAppearance( int index )
		{
			AppearanceHolder holder = this.holders[index];
			if ( holder == null )
			{
				this.holders[index] = holder = new AppearanceHolder();
				holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			if ( this.CalendarLook != null )
				holder.Collection = this.CalendarLook.Appearances;

			return holder.Appearance;
		}

		internal void SetAppearance( int index, AppearanceBase value, PropertyIds propertyId )
		{
			if ( this.HasAppearanceAt( index ) && value == this.holders[index].Appearance )
				return;

			this.GetAppearance( index );
			this.holders[index].Appearance = value;
			this.NotifyPropChange( propertyId );
		}

		internal bool HasAppearanceAt( int index )
		{
			return this.holders[index] != null && this.holders[index].HasAppearance;
		}

		internal bool ShouldSerializeAppearance( int index )
		{
			return this.HasAppearanceAt( index ) && this.holders[index].ShouldSerialize();
		}

		internal void ResetAppearance( int index, PropertyIds propertyId )
		{
			if ( this.HasAppearanceAt( index ) )
			{
				this.holders[index].Reset();
				this.NotifyPropChange( propertyId );
			}
		}

		/// <summary>
		/// Resets the look's appearances and tag.
		/// </summary>
		public virtual void Reset()
		{
			for ( int i = 0; i < this.holders.Length; i++ )
			{
				if ( this.holders[i] != null )
					this.holders[i].Reset();
			}

			this.ResetTag();
		}

		/// <summary>
		/// Returns true when any of the look's settings differs from its default.
		/// </summary>
		public virtual bool ShouldSerialize()
		{
			for ( int i = 0; i < this.holders.Length; i++ )
			{
				if ( this.ShouldSerializeAppearance( i ) )
					return true;
			}

			return this.ShouldSerializeTag();
		}
	}

	#endregion // DateLookBase

	#region WeekLook

	/// <summary>
	/// The look of one week of a year: its appearance, the appearance of its header (the week
	/// number) and the appearance of its days.
	/// </summary>
	[Serializable()]
	public class WeekLook : DateLookBase, ISerializable
	{
		private const int appearanceIndex = 0;
		private const int headerAppearanceIndex = 1;
		private const int dayAppearanceIndex = 2;

		internal WeekLook( UltraCalendarLook owningCalendarLook, int weekNumber ) : base( owningCalendarLook, weekNumber, 3 ) { }

		protected WeekLook( SerializationInfo info, StreamingContext context ) : base( info, context, 3 ) { }

		/// <summary>The number of the week in its year.</summary>
		public int WeekNumber { get { return this.Number; } }

		/// <summary>The appearance of the week.</summary>
		public AppearanceBase Appearance
		{
			get { return this.GetAppearance( appearanceIndex ); }
			set { this.SetAppearance( appearanceIndex, value, PropertyIds.Appearance ); }
		}

		/// <summary>The appearance of the week's header.</summary>
		public AppearanceBase HeaderAppearance
		{
			get { return this.GetAppearance( headerAppearanceIndex ); }
			set { this.SetAppearance( headerAppearanceIndex, value, PropertyIds.HeaderAppearance ); }
		}

		/// <summary>The appearance of the days of the week.</summary>
		public AppearanceBase DayAppearance
		{
			get { return this.GetAppearance( dayAppearanceIndex ); }
			set { this.SetAppearance( dayAppearanceIndex, value, PropertyIds.DayAppearance ); }
		}

		/// <summary>True when the week has an appearance of its own.</summary>
		[Browsable(false)]
		public bool HasAppearance { get { return this.HasAppearanceAt( appearanceIndex ); } }

		/// <summary>True when the week's header has an appearance of its own.</summary>
		[Browsable(false)]
		public bool HasHeaderAppearance { get { return this.HasAppearanceAt( headerAppearanceIndex ); } }

		/// <summary>True when the days of the week have an appearance of their own.</summary>
		[Browsable(false)]
		public bool HasDayAppearance { get { return this.HasAppearanceAt( dayAppearanceIndex ); } }
	}

	#endregion // WeekLook

	#region MonthLook

	/// <summary>
	/// The look of one month: its appearance, its header's, its days' and the looks of its days.
	/// </summary>
	[Serializable()]
	public class MonthLook : DateLookBase, ISerializable
	{
		private const string serializeDaysOfMonth = "DaysOfMonth";
		private const int appearanceIndex = 0;
		private const int headerAppearanceIndex = 1;
		private const int dayAppearanceIndex = 2;

		private DaysOfMonthLookCollection daysOfMonth = null;

		internal MonthLook( UltraCalendarLook owningCalendarLook, int month ) : base( owningCalendarLook, month, 3 ) { }

		protected MonthLook( SerializationInfo info, StreamingContext context ) : base( info, context, 3 ) { }

		internal override void DeserializeDerived( SerializationEntry entry )
		{
			if ( entry.Name == serializeDaysOfMonth )
			{
				this.daysOfMonth = (DaysOfMonthLookCollection)Utils.DeserializeProperty( entry, typeof( DaysOfMonthLookCollection ), null );
				this.daysOfMonth.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		internal override void SerializeDerived( SerializationInfo info )
		{
			if ( this.daysOfMonth != null && this.daysOfMonth.ShouldSerialize() )
				Utils.SerializeProperty( info, serializeDaysOfMonth, this.daysOfMonth );
		}

		internal override void InitCalendarLook( UltraCalendarLook owningCalendarLook )
		{
			base.InitCalendarLook( owningCalendarLook );

			if ( this.daysOfMonth != null )
				this.daysOfMonth.InitCalendarLook( owningCalendarLook );
		}

		/// <summary>The month (1 = January).</summary>
		public int Month { get { return this.Number; } }

		/// <summary>The looks of the days of the month.</summary>
		public DaysOfMonthLookCollection DaysOfMonth
		{
			get
			{
				if ( this.daysOfMonth == null )
				{
					this.daysOfMonth = new DaysOfMonthLookCollection( this.CalendarLook );
					this.daysOfMonth.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.daysOfMonth;
			}
		}

		/// <summary>The appearance of the month.</summary>
		public AppearanceBase Appearance
		{
			get { return this.GetAppearance( appearanceIndex ); }
			set { this.SetAppearance( appearanceIndex, value, PropertyIds.Appearance ); }
		}

		/// <summary>The appearance of the month's header.</summary>
		public AppearanceBase HeaderAppearance
		{
			get { return this.GetAppearance( headerAppearanceIndex ); }
			set { this.SetAppearance( headerAppearanceIndex, value, PropertyIds.HeaderAppearance ); }
		}

		/// <summary>The appearance of the days of the month.</summary>
		public AppearanceBase DayAppearance
		{
			get { return this.GetAppearance( dayAppearanceIndex ); }
			set { this.SetAppearance( dayAppearanceIndex, value, PropertyIds.DayAppearance ); }
		}

		/// <summary>True when the month has an appearance of its own.</summary>
		[Browsable(false)]
		public bool HasAppearance { get { return this.HasAppearanceAt( appearanceIndex ); } }

		/// <summary>True when the month's header has an appearance of its own.</summary>
		[Browsable(false)]
		public bool HasHeaderAppearance { get { return this.HasAppearanceAt( headerAppearanceIndex ); } }

		/// <summary>True when the days of the month have an appearance of their own.</summary>
		[Browsable(false)]
		public bool HasDayAppearance { get { return this.HasAppearanceAt( dayAppearanceIndex ); } }

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			if ( propChange.Source == this.daysOfMonth )
				this.NotifyPropChange( PropertyIds.DaysOfMonth, propChange );
			else
				base.OnSubObjectPropChanged( propChange );
		}

		/// <summary>Resets the month's appearances and the looks of its days.</summary>
		public override void Reset()
		{
			base.Reset();

			if ( this.daysOfMonth != null )
				this.daysOfMonth.ResetExistingItems();
		}

		/// <summary>True when the month or one of its days has a setting of its own.</summary>
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize() || ( this.daysOfMonth != null && this.daysOfMonth.ShouldSerialize() );
		}
	}

	#endregion // MonthLook

	#region YearLook

	/// <summary>
	/// The look of one year: the appearances of its days, months and month headers, and the looks
	/// of its months and weeks. <see cref="UltraCalendarLook.GetYearLook"/> creates it.
	/// </summary>
	[Serializable()]
	public class YearLook : DateLookBase, ISerializable
	{
		private const string serializeMonthsOfYear = "MonthsOfYear";
		private const string serializeWeeksOfYear = "WeeksOfYear";
		private const int dayAppearanceIndex = 0;
		private const int monthAppearanceIndex = 1;
		private const int monthHeaderAppearanceIndex = 2;

		private MonthsOfYearLookCollection monthsOfYear = null;
		private WeeksOfYearLookCollection weeksOfYear = null;

		internal YearLook( UltraCalendarLook owningCalendarLook, int year ) : base( owningCalendarLook, year, 3 ) { }

		protected YearLook( SerializationInfo info, StreamingContext context ) : base( info, context, 3 ) { }

		internal override void DeserializeDerived( SerializationEntry entry )
		{
			if ( entry.Name == serializeMonthsOfYear )
			{
				this.monthsOfYear = (MonthsOfYearLookCollection)Utils.DeserializeProperty( entry, typeof( MonthsOfYearLookCollection ), null );
				this.monthsOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			else if ( entry.Name == serializeWeeksOfYear )
			{
				this.weeksOfYear = (WeeksOfYearLookCollection)Utils.DeserializeProperty( entry, typeof( WeeksOfYearLookCollection ), null );
				this.weeksOfYear.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		internal override void SerializeDerived( SerializationInfo info )
		{
			if ( this.monthsOfYear != null && this.monthsOfYear.ShouldSerialize() )
				Utils.SerializeProperty( info, serializeMonthsOfYear, this.monthsOfYear );
			if ( this.weeksOfYear != null && this.weeksOfYear.ShouldSerialize() )
				Utils.SerializeProperty( info, serializeWeeksOfYear, this.weeksOfYear );
		}

		internal override void InitCalendarLook( UltraCalendarLook owningCalendarLook )
		{
			base.InitCalendarLook( owningCalendarLook );

			if ( this.monthsOfYear != null )
				this.monthsOfYear.InitCalendarLook( owningCalendarLook );
			if ( this.weeksOfYear != null )
				this.weeksOfYear.InitCalendarLook( owningCalendarLook );
		}

		/// <summary>The year.</summary>
		public int Year { get { return this.Number; } }

		/// <summary>The looks of the months of the year.</summary>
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

		/// <summary>The looks of the weeks of the year.</summary>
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

		/// <summary>The appearance of the days of the year.</summary>
		public AppearanceBase DayAppearance
		{
			get { return this.GetAppearance( dayAppearanceIndex ); }
			set { this.SetAppearance( dayAppearanceIndex, value, PropertyIds.DayAppearance ); }
		}

		/// <summary>The appearance of the months of the year.</summary>
		public AppearanceBase MonthAppearance
		{
			get { return this.GetAppearance( monthAppearanceIndex ); }
			set { this.SetAppearance( monthAppearanceIndex, value, PropertyIds.MonthAppearance ); }
		}

		/// <summary>The appearance of the headers of the months of the year.</summary>
		public AppearanceBase MonthHeaderAppearance
		{
			get { return this.GetAppearance( monthHeaderAppearanceIndex ); }
			set { this.SetAppearance( monthHeaderAppearanceIndex, value, PropertyIds.MonthHeaderAppearance ); }
		}

		/// <summary>True when the days of the year have an appearance of their own.</summary>
		[Browsable(false)]
		public bool HasDayAppearance { get { return this.HasAppearanceAt( dayAppearanceIndex ); } }

		/// <summary>True when the months of the year have an appearance of their own.</summary>
		[Browsable(false)]
		public bool HasMonthAppearance { get { return this.HasAppearanceAt( monthAppearanceIndex ); } }

		/// <summary>True when the month headers of the year have an appearance of their own.</summary>
		[Browsable(false)]
		public bool HasMonthHeaderAppearance { get { return this.HasAppearanceAt( monthHeaderAppearanceIndex ); } }

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			if ( propChange.Source == this.monthsOfYear )
				this.NotifyPropChange( PropertyIds.MonthsOfYear, propChange );
			else if ( propChange.Source == this.weeksOfYear )
				this.NotifyPropChange( PropertyIds.WeeksOfYear, propChange );
			else
				base.OnSubObjectPropChanged( propChange );
		}

		/// <summary>Resets the year's appearances and the looks of its months and weeks.</summary>
		public override void Reset()
		{
			base.Reset();

			if ( this.monthsOfYear != null )
				this.monthsOfYear.ResetExistingItems();
			if ( this.weeksOfYear != null )
				this.weeksOfYear.ResetExistingItems();
		}

		/// <summary>True when the year, one of its months or one of its weeks has a setting of its own.</summary>
		public override bool ShouldSerialize()
		{
			return base.ShouldSerialize()
				|| ( this.monthsOfYear != null && this.monthsOfYear.ShouldSerialize() )
				|| ( this.weeksOfYear != null && this.weeksOfYear.ShouldSerialize() );
		}
	}

	#endregion // YearLook
}
