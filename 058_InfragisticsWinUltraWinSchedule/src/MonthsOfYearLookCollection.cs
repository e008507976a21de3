using System;
using Infragistics.Shared;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: MonthsOfYearLookCollection

	/// <summary>
	/// The looks of the months (1 to 12) of a year.
	/// </summary>
	[ Serializable()]
	public class MonthsOfYearLookCollection : CalendarLookArrayBase, ISerializable
	{
		private const int NumberOfItems = 12;

		internal MonthsOfYearLookCollection(UltraCalendarLook owningCalendarLook) : base(owningCalendarLook, NumberOfItems) { this.ArrayBase = 1; }

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected MonthsOfYearLookCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		/// <summary>
		/// Returns the MonthLook of the specified month number, creating it when it does not exist yet.
		/// </summary>
		public MonthLook this[int index]
		{
			get { return (MonthLook)this.GetItem( index, true ); }
		}

		/// <summary>
		/// Returns the MonthLook of the specified month.
		/// </summary>
		public MonthLook this[YearMonthEnum month]
		{
			get { return this[(int)month]; }
		}

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new MonthLook( this.CalendarLook, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarLook owningCalendarLook )
		{
			MonthLook item = subObject as MonthLook;
			if ( item != null )
				item.InitCalendarLook( owningCalendarLook );
		}

		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.MonthsOfYearLook, propChange);
		}

		protected override void ArrayChanged()
		{
			this.NotifyPropChange(PropertyIds.MonthsOfYearLook);
		}

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return ((MonthLook)subObject).MonthNumber;
		}

		protected override bool ShouldSerializeSubObject(SubObjectBase subObject)
		{
			return subObject != null && ((MonthLook)subObject).ShouldSerialize();
		}

		protected override void ResetSubItem( SubObjectBase subObject )
		{
			MonthLook item = subObject as MonthLook;
			if ( item != null )
				item.Reset();
		}
	}

	#endregion // CLASS: MonthsOfYearLookCollection
}
