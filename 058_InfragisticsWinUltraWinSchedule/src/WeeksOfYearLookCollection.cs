/*
 * Holds the looks of the 53 weeks of a year in a fixed array that the base class fills on demand.
 * Each slot is created as a WeekLook that carries its own week number. Setting the array base to 1
 * makes indexes run 1 to 53 instead of 0 to 52. A property change in any week look, or a change to
 * the array itself, is reported upward under the single id WeeksOfYearLook.
 */
using System;
using Infragistics.Shared;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: WeeksOfYearLookCollection

	/// <summary>
	/// The looks of the weeks (1 to 53) of a year.
	/// </summary>
	[ Serializable()]
	public class WeeksOfYearLookCollection : CalendarLookArrayBase, ISerializable
	{
		private const int NumberOfItems = 53;

		/// <summary>
		/// The base is set after the base constructor runs, so the base sees a zero-based array
		/// until this line completes.
		/// </summary>
		internal WeeksOfYearLookCollection(UltraCalendarLook owningCalendarLook) : base(owningCalendarLook, NumberOfItems) { this.ArrayBase = 1; }

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected WeeksOfYearLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>
		/// Returns the WeekLook of the specified week number, creating it when it does not exist yet.
		/// </summary>
		public WeekLook this[int index]
		{
			get { return (WeekLook)this.GetItem( index, true ); }
		}

		protected override SubObjectBase CreateSubObject( int index )
		{
			// The index given here is stored as the week number, which GetSubObjectPosition later
			// reads back as the slot position.
			return new WeekLook( this.CalendarLook, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook )
		{
			WeekLook item = subObject as WeekLook;
			if ( item != null )
				item.InitCalendarLook( owningCalendarLook );
		}

		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.WeeksOfYearLook, propChange);
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange(PropertyIds.WeeksOfYearLook);
		}

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			// The slot of a look is its WeekNumber, so a look placed anywhere else would be found
			// at the wrong position.
			return ((WeekLook)subObject).WeekNumber;
		}

		protected override bool ShouldSerializeSubObject(SubObjectBase subObject)
		{
			// An empty slot is a week that was never created, and it is not serialized.
			return subObject != null && ((WeekLook)subObject).ShouldSerialize();
		}

		protected override void ResetSubItem( SubObjectBase subObject )
		{
			WeekLook item = subObject as WeekLook;
			if ( item != null )
				item.Reset();
		}
	}

	#endregion // CLASS: WeeksOfYearLookCollection
}
