/*
 * Holds the 53 WeekOfYear objects of an UltraCalendarInfo in a base array indexed from 1. The
 * indexer asks the base for an item with GetItem( index, true ). The base class calls the
 * overrides here to create, initialize, position, reset and check the items for serialization. A
 * change to an item, or to the array itself, is reported upward as a WeeksOfYear property change.
 * Enumeration walks numbers 1 to 53 through the indexer.
 */
using System;
using Infragistics.Shared;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: WeeksOfYearCollection

	/// <summary>
	/// The weeks of the year (1 to 53) of an UltraCalendarInfo.
	/// </summary>
	[ Serializable()]
	public class WeeksOfYearCollection : UltraScheduleInfoArray, ISerializable
	{
		#region CONSTANTS

		private const int NumberOfWeeks = 53;

		#endregion

		#region CONSTRUCTORS

		/// <summary>
		/// An array base of 1 makes the index equal the week number, so this[1] is week 1 and
		/// this[53] is the last.
		/// </summary>
		internal WeeksOfYearCollection(UltraCalendarInfo owningCalendarInfo) : base(owningCalendarInfo, NumberOfWeeks) { this.ArrayBase = 1; }

		#endregion // CONSTRUCTORS

		#region De-Serialization Ctor

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected WeeksOfYearCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		#endregion // De-Serialization Ctor

		#region PROPERTIES

		/// <summary>
		/// Returns the WeekOfYear of the specified week number, creating it when it does not exist yet.
		/// </summary>
		public WeekOfYear this[int index]
		{
			get { return (WeekOfYear)this.GetItem( index, true ); }
		}

		#endregion // PROPERTIES

		#region CreateSubItem

		protected override SubObjectBase CreateSubObject( int index )
		{
			// The index is used as the week number, so the WeekOfYear constructor throws
			// ArgumentOutOfRangeException for anything outside 1 to 53.
			return new WeekOfYear( this.CalendarInfo, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarInfo owningCalendarInfo )
		{
			WeekOfYear item = subObject as WeekOfYear;
			if ( item != null )
				item.InitCalendarInfo( owningCalendarInfo );
		}

		#endregion

		#region OnSubObjectPropChanged

		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			// The item's change is passed along inside a WeeksOfYear change, so owners of the
			// collection hear of it.
			this.NotifyPropChange(PropertyIds.WeeksOfYear, propChange);
		}

		#endregion

		#region ArrayChanged

		protected override void ArrayChanged()
		{
			this.NotifyPropChange(PropertyIds.WeeksOfYear);
		}

		#endregion // ArrayChanged

		#region GetSubObjectPosition

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			// The position is the week number itself, which matches the base of 1 set in the
			// constructor.
			return ((WeekOfYear)subObject).WeekNumber;
		}

		#endregion GetSubObjectPosition

		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator of all the items, in order.
		/// </summary>
		public new System.Collections.Generic.IEnumerator<WeekOfYear> GetEnumerator()
		{
			// Each step goes through the indexer, so a foreach reaches all 53 weeks.
			for ( int i = 1; i <= NumberOfWeeks; i++ )
				yield return this[i];
		}

		#endregion

		#region ShouldSerializeSubObject

		protected override bool ShouldSerializeSubObject(SubObjectBase subObject)
		{
			// A null slot is a week with no object, which has nothing to save.
			if (subObject == null) return false;
			return ((WeekOfYear)subObject).ShouldSerialize();
		}

		#endregion ShouldSerializeSubObject

		#region ResetSubItem

		protected override void ResetSubItem( SubObjectBase subObject )
		{
			WeekOfYear item = subObject as WeekOfYear;
			if ( item != null )
				item.Reset();
		}

		#endregion // ResetSubItem

		#region CopyTo

		/// <summary>
		/// Copies the items to the array.
		/// </summary>
		public void CopyTo(WeekOfYear[] array, int index)
		{
			base.CopyTo(array, index);
		}

		#endregion CopyTo
	}

	#endregion // CLASS: WeeksOfYearCollection
}
