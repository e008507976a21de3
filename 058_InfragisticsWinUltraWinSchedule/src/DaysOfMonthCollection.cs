using System;
using Infragistics.Shared;
using System.Runtime.Serialization;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: DaysOfMonthCollection

	/// <summary>
	/// DaysOfMonthCollection
	/// </summary>
	[ Serializable()]
	public class DaysOfMonthCollection : UltraScheduleInfoArray, ISerializable		
	{
		#region CONSTANTS

		private const int NumberOfDays = 31;

		#endregion 

		#region CONSTRUCTORS

		/// <summary>
		/// ArrayBase of 1 makes indexes run 1 to 31 matching day numbers, so index 0 is not a valid
		/// day.
		/// </summary>
		internal DaysOfMonthCollection(UltraCalendarInfo owningCalendarInfo) : base(owningCalendarInfo, NumberOfDays) { this.ArrayBase = 1; }

		#endregion // CONSTRUCTORS

		#region De-Serialization Ctor
		protected DaysOfMonthCollection( SerializationInfo info, StreamingContext context ) : base( info, context ) { }		
		#endregion // De-Serialization Ctor

		#region PROPERTIES

		/// <summary>
		/// Returns a DayOfMonth object for a specific data item record.
		/// </summary>
		public DayOfMonth this[int index] 
		{ 
			// The true flag appears to ask for the DayOfMonth to be created on demand through
			// CreateSubObject when not yet present.
			get { return (DayOfMonth)this.GetItem( index, true ); }
		}
		#endregion // PROPERTIES

        #region CreateSubItem

        /// <summary>
        ///   Delgate to the overridable function.
        /// </summary>
        protected override SubObjectBase CreateSubObject( int index )
        {
            // The index passed in becomes the day number, so positions and day numbers must agree.
            return new DayOfMonth( this.CalendarInfo, index );
        }

		/// <summary>
		/// Called when a new sub object is created and needs to be initialized.
		/// </summary>
		protected override void InitializeSubObject( SubObjectBase subObject, UltraCalendarInfo owningCalendarInfo )
		{
			DayOfMonth dm = subObject as DayOfMonth;

			if ( dm != null )
				dm.InitCalendarInfo( owningCalendarInfo );
		}
        #endregion 

        #region OnSubObjectPropChanged

        /// <summary>
        /// Called when a property has changed on a sub-object attached to this
        /// </summary>
        protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
        {
            // Any change in a single day is reported upward as a DayOfMonth change with the
            // original details attached.
            this.NotifyPropChange(PropertyIds.DayOfMonth, propChange);
        }

        #endregion 

        #region ArrayChanged

        /// <summary>
        /// Called when this array is changed as a whole
        /// </summary>
        protected override void ArrayChanged()
        {
            this.NotifyPropChange(PropertyIds.DayOfMonth);
        }
        #endregion // ArrayChanged

        #region GetSubObjectPosition

        /// <summary>
        /// Implementaiton of calling GetPosition() and returns the position 
        /// where the sub object is in this array.
        /// </summary>
        protected override int GetSubObjectPosition( SubObjectBase subObject )
        {
            DayOfMonth dayOfMonth = subObject as DayOfMonth;
            if (dayOfMonth == null) System.Diagnostics.Debug.Fail("Failed to convert to DayOfMonth in GetSubObjectPosition", "SubObject is not of type DayOfMonth");
            // Position is taken from the day number, matching the 1-based indexing set in the
            // constructor.
            return dayOfMonth.DayNumber;
        }

        #endregion GetSubObjectPosition

        #region GetEnumerator
        /// <summary>
        /// Returns an enumerator over the DayOfMonth objects in this collection.
        /// </summary>
        /// <returns></returns>
        public DayOfMonthEnumerator GetEnumerator()
        {
            return new DayOfMonthEnumerator(this);
        }
        #endregion

        #region ShouldSerializeSubObject

        protected override bool ShouldSerializeSubObject(SubObjectBase subObject)
        {
            // Empty slots hold null and are skipped when saving.
            if (subObject == null) return false;

            return ((DayOfMonth)subObject).ShouldSerialize();
        }

        #endregion ShouldSerializeSubObject

        #region ResetSubItem

        protected override void ResetSubItem( SubObjectBase subObject )
        {
            DayOfMonth day = subObject as DayOfMonth;

            if ( day != null )
                day.Reset();
        }

        #endregion // ResetSubItem

        #region CopyTo
        /// <summary>
        /// Copies the items of the collection to the specified array.
        /// </summary>
        /// <param name="array">Destination array.</param>
        /// <param name="index">Destination index.</param>
        public void CopyTo(DayOfMonth[] array, int index)
        {
            base.CopyTo(array, index);
        }
        #endregion CopyTo
	}
	#endregion // CLASS: DaysOfMonthCollection

}
