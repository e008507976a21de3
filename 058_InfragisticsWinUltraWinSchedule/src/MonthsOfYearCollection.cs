using System;
using Infragistics.Shared;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: MonthsOfYearCollection

	/// <summary>
	/// The months of the year (1 to 12) of an UltraCalendarInfo.
	/// </summary>
	[ Serializable()]
	public class MonthsOfYearCollection : UltraScheduleInfoArray, ISerializable
	{
		#region CONSTANTS

		private const int NumberOfMonths = 12;

		#endregion

		#region CONSTRUCTORS

		internal MonthsOfYearCollection(UltraCalendarInfo owningCalendarInfo) : base(owningCalendarInfo, NumberOfMonths) { this.ArrayBase = 1; }

		#endregion // CONSTRUCTORS

		#region De-Serialization Ctor

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected MonthsOfYearCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		#endregion // De-Serialization Ctor

		#region PROPERTIES

		/// <summary>
		/// Returns the MonthOfYear of the specified month number, creating it when it does not exist yet.
		/// </summary>
		public MonthOfYear this[int index]
		{
			get { return (MonthOfYear)this.GetItem( index, true ); }
		}

		/// <summary>
		/// Returns the MonthOfYear of the specified month.
		/// </summary>
		public MonthOfYear this[YearMonthEnum month]
		{
			get { return this[(int)month]; }
		}

		#endregion // PROPERTIES

		#region CreateSubItem

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new MonthOfYear( this.CalendarInfo, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarInfo owningCalendarInfo )
		{
			MonthOfYear item = subObject as MonthOfYear;
			if ( item != null )
				item.InitCalendarInfo( owningCalendarInfo );
		}

		#endregion

		#region OnSubObjectPropChanged

		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.MonthsOfYear, propChange);
		}

		#endregion

		#region ArrayChanged

		protected override void ArrayChanged()
		{
			this.NotifyPropChange(PropertyIds.MonthsOfYear);
		}

		#endregion // ArrayChanged

		#region GetSubObjectPosition

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return ((MonthOfYear)subObject).MonthNumber;
		}

		#endregion GetSubObjectPosition

		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator of all the items, in order.
		/// </summary>
		public new System.Collections.Generic.IEnumerator<MonthOfYear> GetEnumerator()
		{
			for ( int i = 1; i <= NumberOfMonths; i++ )
				yield return this[i];
		}

		#endregion

		#region ShouldSerializeSubObject

		protected override bool ShouldSerializeSubObject(SubObjectBase subObject)
		{
			if (subObject == null) return false;
			return ((MonthOfYear)subObject).ShouldSerialize();
		}

		#endregion ShouldSerializeSubObject

		#region ResetSubItem

		protected override void ResetSubItem( SubObjectBase subObject )
		{
			MonthOfYear item = subObject as MonthOfYear;
			if ( item != null )
				item.Reset();
		}

		#endregion // ResetSubItem

		#region CopyTo

		/// <summary>
		/// Copies the items to the array.
		/// </summary>
		public void CopyTo(MonthOfYear[] array, int index)
		{
			base.CopyTo(array, index);
		}

		#endregion CopyTo
	}

	#endregion // CLASS: MonthsOfYearCollection
}
