namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An enumerator that can enumerate both DaysOfMonthLookCollection and DaysOfYearLookCollection.
	/// </summary>
    public class DayLookEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
    {
        #region Constructor
        /// <summary>
        /// Two constructors allow only these two look collections to be enumerated, so Current can
        /// always be cast to DayLook.
        /// </summary>
        internal DayLookEnumerator(DaysOfMonthLookCollection daysOfMonth) : base(daysOfMonth) { }
        internal DayLookEnumerator(DaysOfYearLookCollection daysOfYear) : base(daysOfYear) { }
        #endregion // Constructor

        #region Base class overridees

        #region Current

        /// <summary>
        /// Gets the current DayLook in the <see cref="DaysOfMonthLookCollection"/> or the <see cref="DaysOfYearLookCollection"/>.
        /// </summary>
        public DayLook Current
        {
            get { return (DayLook)((System.Collections.IEnumerator)this).Current; }
        }
    #endregion // Current

    #endregion // Base class overridees	
	}
}
