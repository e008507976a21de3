namespace Infragistics.Win.UltraWinSchedule
{
	#region DayOfMonthEnumerator

	/// <summary>
	/// Enumerator for enumerating over DayOfMonth objects.
	/// </summary>
    public class DayOfMonthEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
    {
        #region Constructor
        internal DayOfMonthEnumerator(DaysOfMonthCollection days) : base(days) { }
        #endregion // Constructor

    #region Base class overridees

        /// <summary>
        /// Gets the current <see cref="DayOfMonth"/>
        /// </summary>
        public new DayOfMonth Current
        {
            // Hides the untyped Current; the cast throws if the collection yields something other
            // than a DayOfMonth.
            get { return (DayOfMonth)((System.Collections.IEnumerator)this).Current; }
        }
    #endregion // Base class overridees	
	}
	#endregion // DayOfMonthEnumerator 
}
