using System;
using Infragistics.Shared;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: DaysOfWeekCollection

	/// <summary>
	/// The seven days of the week of an UltraCalendarInfo, indexed by their System.DayOfWeek value.
	/// </summary>
	[ Serializable()]
	public partial class DaysOfWeekCollection : UltraScheduleInfoArray, ISerializable
	{
		#region CONSTANTS

		private const int NumberOfDays = 7;

		#endregion

		#region CONSTRUCTORS

		internal DaysOfWeekCollection(UltraCalendarInfo owningCalendarInfo) : base(owningCalendarInfo, NumberOfDays) { this.ArrayBase = 0; }

		#endregion // CONSTRUCTORS

		#region De-Serialization Ctor

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected DaysOfWeekCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		#endregion // De-Serialization Ctor

		#region PROPERTIES

		/// <summary>
		/// Returns the DayOfWeek of the specified day of the week, creating it when it does not exist yet.
		/// </summary>
		public DayOfWeek this[int index]
		{
			get { return (DayOfWeek)this.GetItem( index, true ); }
		}

		/// <summary>
		/// Returns the DayOfWeek of the specified day of the week.
		/// </summary>
		public DayOfWeek this[DayOfWeekEnum dayOfWeek]
		{
			get { return this[(int)dayOfWeek]; }
		}

		/// <summary>
		/// Returns the DayOfWeek of the specified day of the week.
		/// </summary>
		public DayOfWeek this[System.DayOfWeek dayOfWeek]
		{
			get { return this[(int)dayOfWeek]; }
		}

		#endregion // PROPERTIES

		#region Visible Days

		/// <summary>
		/// Returns the first visible day of the week, counted from the calendar's first day of the week; null
		/// when no day is visible.
		/// </summary>
		public DayOfWeek GetFirstVisibleDay()
		{
			DayOfWeekEnum first = this.CalendarInfo != null ? this.CalendarInfo.FirstDayOfWeekResolved : DayOfWeekEnum.Sunday;
			DayOfWeek day = this[first];

			return day.Visible ? day : this.GetNextVisibleDay( first );
		}

		/// <summary>
		/// Returns the next visible day after <paramref name="dayOfTheWeek"/>, going round the week; null when no
		/// other day is visible.
		/// </summary>
		public DayOfWeek GetNextVisibleDay( DayOfWeekEnum dayOfTheWeek )
		{
			return this.GetVisibleDay( dayOfTheWeek, 1 );
		}

		/// <summary>
		/// Returns the visible day before <paramref name="dayOfTheWeek"/>, going round the week; null when no
		/// other day is visible.
		/// </summary>
		public DayOfWeek GetPreviousVisibleDay( DayOfWeekEnum dayOfTheWeek )
		{
			return this.GetVisibleDay( dayOfTheWeek, -1 );
		}

		private DayOfWeek GetVisibleDay( DayOfWeekEnum from, int step )
		{
			for ( int i = 1; i < NumberOfDays; i++ )
			{
				DayOfWeek day = this[( (int)from + step * i + NumberOfDays ) % NumberOfDays];
				if ( day.Visible )
					return day;
			}

			return null;
		}

		#endregion // Visible Days

		#region CreateSubItem

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new DayOfWeek( this.CalendarInfo, (DayOfWeekEnum)index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarInfo owningCalendarInfo )
		{
			DayOfWeek item = subObject as DayOfWeek;
			if ( item != null )
				item.InitCalendarInfo( owningCalendarInfo );
		}

		#endregion

		#region OnSubObjectPropChanged

		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.DaysOfWeek, propChange);
		}

		#endregion

		#region ArrayChanged

		protected override void ArrayChanged()
		{
			this.NotifyPropChange(PropertyIds.DaysOfWeek);
		}

		#endregion // ArrayChanged

		#region GetSubObjectPosition

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return (int)((DayOfWeek)subObject).DayOfTheWeek;
		}

		#endregion GetSubObjectPosition

		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator of the existing items.
		/// </summary>
		public DayOfWeekEnumerator GetEnumerator()
		{
			return new DayOfWeekEnumerator(this);
		}

		#endregion

		#region ShouldSerializeSubObject

		protected override bool ShouldSerializeSubObject(SubObjectBase subObject)
		{
			if (subObject == null) return false;
			return ((DayOfWeek)subObject).ShouldSerialize();
		}

		#endregion ShouldSerializeSubObject

		#region ResetSubItem

		protected override void ResetSubItem( SubObjectBase subObject )
		{
			DayOfWeek item = subObject as DayOfWeek;
			if ( item != null )
				item.Reset();
		}

		#endregion // ResetSubItem

		#region CopyTo

		/// <summary>
		/// Copies the items to the array.
		/// </summary>
		public void CopyTo(DayOfWeek[] array, int index)
		{
			base.CopyTo(array, index);
		}

		#endregion CopyTo
	}

	#endregion // CLASS: DaysOfWeekCollection
}
