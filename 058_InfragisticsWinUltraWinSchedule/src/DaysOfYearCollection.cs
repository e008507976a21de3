using System;
using Infragistics.Shared;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: DaysOfYearCollection

	/// <summary>
	/// The days of the year (1 to 366) of an UltraCalendarInfo.
	/// </summary>
	[ Serializable()]
	public class DaysOfYearCollection : UltraScheduleInfoArray, ISerializable
	{
		#region CONSTANTS

		private const int NumberOfDays = 366;

		#endregion

		#region CONSTRUCTORS

		internal DaysOfYearCollection(UltraCalendarInfo owningCalendarInfo) : base(owningCalendarInfo, NumberOfDays) { this.ArrayBase = 1; }

		#endregion // CONSTRUCTORS

		#region De-Serialization Ctor

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected DaysOfYearCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }

		#endregion // De-Serialization Ctor

		#region PROPERTIES

		/// <summary>
		/// Returns the DayOfYear of the specified day number, creating it when it does not exist yet.
		/// </summary>
		public DayOfYear this[int index]
		{
			get { return (DayOfYear)this.GetItem( index, true ); }
		}

		/// <summary>
		/// Returns the DayOfYear of the month and day; each date has its own day number, counted as in
		/// a leap year, so February 29 does not shift the days after it.
		/// </summary>
		public DayOfYear this[int month, int day]
		{
			get { return this[ GetDayNumber( month, day ) ]; }
		}

		/// <summary>
		/// Returns whether the DayOfYear of the month and day has been created.
		/// </summary>
		internal bool Exists( int month, int day )
		{
			return this.Exists( GetDayNumber( month, day ) );
		}

		private static int GetDayNumber( int month, int day )
		{
			return new DateTime( 2000, month, day ).DayOfYear;
		}

		#endregion // PROPERTIES

		#region CreateSubItem

		protected override SubObjectBase CreateSubObject( int index )
		{
			return new DayOfYear( this.CalendarInfo, index );
		}

		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarInfo owningCalendarInfo )
		{
			DayOfYear item = subObject as DayOfYear;
			if ( item != null )
				item.InitCalendarInfo( owningCalendarInfo );
		}

		#endregion

		#region OnSubObjectPropChanged

		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.DaysOfYear, propChange);
		}

		#endregion

		#region ArrayChanged

		protected override void ArrayChanged()
		{
			this.NotifyPropChange(PropertyIds.DaysOfYear);
		}

		#endregion // ArrayChanged

		#region GetSubObjectPosition

		protected override int GetSubObjectPosition( SubObjectBase subObject )
		{
			return ((DayOfYear)subObject).DayNumber;
		}

		#endregion GetSubObjectPosition

		#region GetEnumerator

		/// <summary>
		/// Returns an enumerator of the existing items.
		/// </summary>
		public DayOfYearEnumerator GetEnumerator()
		{
			return new DayOfYearEnumerator(this);
		}

		#endregion

		#region ShouldSerializeSubObject

		protected override bool ShouldSerializeSubObject(SubObjectBase subObject)
		{
			if (subObject == null) return false;
			return ((DayOfYear)subObject).ShouldSerialize();
		}

		#endregion ShouldSerializeSubObject

		#region ResetSubItem

		protected override void ResetSubItem( SubObjectBase subObject )
		{
			DayOfYear item = subObject as DayOfYear;
			if ( item != null )
				item.Reset();
		}

		#endregion // ResetSubItem

		#region CopyTo

		/// <summary>
		/// Copies the items to the array.
		/// </summary>
		public void CopyTo(DayOfYear[] array, int index)
		{
			base.CopyTo(array, index);
		}

		#endregion CopyTo
	}

	#endregion // CLASS: DaysOfYearCollection
}
