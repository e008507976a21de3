using System;
using Infragistics.Shared;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: DaysOfYearLookCollection

	/// <summary>
	/// The looks of the days of the year (1 to 366) of an UltraCalendarLook; each date has its own day number, counted as in a leap year.
	/// </summary>
	[ Serializable()]
	public class DaysOfYearLookCollection : CalendarLookArrayBase, ISerializable
	{
		private const int NumberOfItems = 366;

		internal DaysOfYearLookCollection(UltraCalendarLook owningCalendarLook) : base(owningCalendarLook, NumberOfItems) { this.ArrayBase = 1; }

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected DaysOfYearLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>
		/// Returns the DayLook of the specified day number, creating it when it does not exist yet.
		/// </summary>
		public DayLook this[int index]
		{
			get { return (DayLook)this.GetItem( index, true ); }
		}

		/// <summary>
		/// Returns the DayLook of the day of the month (of a leap year), creating it when it does not exist yet.
		/// </summary>
		public DayLook this[int month, int day]
		{
			get { return this[ new DateTime( 2000, month, day ).DayOfYear ]; }
		}

		/// <summary>
		/// Returns the DayLook of the day number; null when it does not exist yet and createIfNull is false.
		/// </summary>
		public DayLook GetDayLook( int dayNumber, bool createIfNull )
		{
			if ( ! createIfNull && ! this.Exists( dayNumber ) )
				return null;

			return this[ dayNumber ];
		}

		/// <summary>
		/// Returns whether the DayLook of the month and day has been created.
		/// </summary>
		internal bool Exists( int month, int day )
		{
			return this.Exists( new DateTime( 2000, month, day ).DayOfYear );
		}

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new DayLook( this.CalendarLook, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook )
		{
			DayLook item = subObject as DayLook;
			if ( item != null )
				item.InitCalendarLook( owningCalendarLook );
		}

		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.DaysOfYearLook, propChange);
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange(PropertyIds.DaysOfYearLook);
		}

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return ((DayLook)subObject).DayNumber;
		}

		protected override bool ShouldSerializeSubObject(SubObjectBase subObject)
		{
			return subObject != null && ((DayLook)subObject).ShouldSerialize();
		}

		protected override void ResetSubItem( SubObjectBase subObject )
		{
			DayLook item = subObject as DayLook;
			if ( item != null )
				item.Reset();
		}
	}

	#endregion // CLASS: DaysOfYearLookCollection
}
