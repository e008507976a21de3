using System;
using Infragistics.Shared;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: DaysOfWeekLookCollection

	/// <summary>
	/// The looks of the seven days of the week of an UltraCalendarLook, indexed by their System.DayOfWeek value.
	/// </summary>
	[ Serializable()]
	public class DaysOfWeekLookCollection : CalendarLookArrayBase, ISerializable
	{
		private const int NumberOfItems = 7;

		internal DaysOfWeekLookCollection(UltraCalendarLook owningCalendarLook) : base(owningCalendarLook, NumberOfItems) { this.ArrayBase = 0; }

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected DaysOfWeekLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>
		/// Returns the DayOfWeekLook of the specified day of the week, creating it when it does not exist yet.
		/// </summary>
		public DayOfWeekLook this[int index]
		{
			get { return (DayOfWeekLook)this.GetItem( index, true ); }
		}

		/// <summary>
		/// Returns the DayOfWeekLook of the specified day of the week.
		/// </summary>
		public DayOfWeekLook this[DayOfWeekEnum dayOfWeek]
		{
			get { return this[(int)dayOfWeek]; }
		}

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new DayOfWeekLook( this.CalendarLook, (DayOfWeekEnum)index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook )
		{
			DayOfWeekLook item = subObject as DayOfWeekLook;
			if ( item != null )
				item.InitCalendarLook( owningCalendarLook );
		}

		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.DaysOfWeekLook, propChange);
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange(PropertyIds.DaysOfWeekLook);
		}

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return (int)((DayOfWeekLook)subObject).DayOfTheWeek;
		}

		protected override bool ShouldSerializeSubObject(SubObjectBase subObject)
		{
			return subObject != null && ((DayOfWeekLook)subObject).ShouldSerialize();
		}

		protected override void ResetSubItem( SubObjectBase subObject )
		{
			DayOfWeekLook item = subObject as DayOfWeekLook;
			if ( item != null )
				item.Reset();
		}
	}

	#endregion // CLASS: DaysOfWeekLookCollection
}
