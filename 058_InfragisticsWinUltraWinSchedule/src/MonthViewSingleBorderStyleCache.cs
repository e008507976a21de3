namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Helper class used to cache border styles for drawing. 
    /// </summary>
    internal class MonthViewSingleBorderStyleCache : UltraMonthViewSingleBase.MonthViewSingleBaseBorderStyleCache
    {
        /// <summary>
        /// The cached border style for the day of week headers.
        /// </summary>
        public UIElementBorderStyle borderStyleDayOfWeekHeader = UIElementBorderStyle.Default;

        /// <summary>
        /// The cached border style for the week headers.
        /// </summary>
        public UIElementBorderStyle borderStyleWeekHeader = UIElementBorderStyle.Default;

		/// <summary>
		/// Resets the cache.
		/// </summary>
		public override void Reset()
		{
			// Clears the cached styles owned by the base cache first, so after a reset every
			// cached value, base and derived, is back to Default.
			base.Reset();

			// Default means the style is not yet resolved; reset so the next draw resolves it
			// again.
			this.borderStyleDayOfWeekHeader = UIElementBorderStyle.Default;
			this.borderStyleWeekHeader = UIElementBorderStyle.Default;
		}
    }
}
