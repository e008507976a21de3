using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// DayOfWeekEnumerator is a well typed enumerator for the DaysOfWeekCollection
	/// </summary>
    public class DayOfWeekEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
    {
        #region Constructor
        internal DayOfWeekEnumerator(DaysOfWeekCollection daysOfWeek) : base(daysOfWeek) { }
        #endregion // Constructor

        #region Base class overridees

        #region Current

        /// <summary>
        /// Gets the current <see cref="DayOfWeek"/> in the <see cref="DaysOfWeekCollection"/>.
        /// </summary>
        public new DayOfWeek Current
        {
            // The cast throws if an item in the collection is not a DayOfWeek.
            get { return (DayOfWeek)((System.Collections.IEnumerator)this).Current; }
        }
        #endregion // Current

        #endregion // Base class overridees	
	}
}
