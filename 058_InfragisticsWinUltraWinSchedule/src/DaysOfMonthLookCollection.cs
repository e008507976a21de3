using System;
using Infragistics.Shared;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: DaysOfMonthLookCollection

	/// <summary>
	/// The looks of the days (1 to 31) of a month.
	/// </summary>
	[ Serializable()]
	public class DaysOfMonthLookCollection : CalendarLookArrayBase, ISerializable
	{
		private const int NumberOfItems = 31;

		internal DaysOfMonthLookCollection(UltraCalendarLook owningCalendarLook) : base(owningCalendarLook, NumberOfItems) { this.ArrayBase = 1; }

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected DaysOfMonthLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>
		/// Returns the DayLook of the specified day number, creating it when it does not exist yet.
		/// </summary>
		public DayLook this[int index]
		{
			get { return (DayLook)this.GetItem( index, true ); }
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
			this.NotifyPropChange(PropertyIds.DaysOfMonthLook, propChange);
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange(PropertyIds.DaysOfMonthLook);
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

	#endregion // CLASS: DaysOfMonthLookCollection
}
