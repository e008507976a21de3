using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region DaySelectableItemProxy

	/// <summary>
	/// Proxy for <see cref="Day"/> that implements <see cref="ISelectableItem"/> using the AlternateSelectedDateRanges.
	/// </summary>
	/// <seealso cref="Day.AlternateSelectableItem"/>
	/// <seealso cref="ISelectableItem"/>
	/// <seealso cref="Day"/>
	public class DaySelectableItemProxy : ISelectableItem
	{
		/// <summary>
		/// Mirrors Day's selection rules but works against AlternateSelectedDateRanges and
		/// MaxAlternateSelectedDays. The &lt;= test again allows a day to be selectable when the
		/// count is exactly at the maximum.
		/// </summary>
		private Day day = null;

		internal DaySelectableItemProxy( Day day )
		{
			this.day = day;
		}

		/// <summary>
		/// Day to get the selectable item for.
		/// </summary>
		public Day Day 
		{ 
			get 
			{
				return this.day;
			} 
		}

		bool ISelectableItem.IsSelectable 
		{
			get
			{
				if ( this.day.CalendarInfo.AlternateSelectedDateRanges.SelectedDaysCount <= this.day.CalendarInfo.MaxAlternateSelectedDays
					&& this.day.EnabledResolved 
					&& this.day.Date <= this.day.CalendarInfo.MaxDate && this.day.Date >= this.day.CalendarInfo.MinDate )
					return true;

				return false;
			}
		}

		bool ISelectableItem.IsTabStop
		{
			get 
			{
				return Day.supportsTabStop;
			}
		}
        
		bool ISelectableItem.IsDraggable
		{
			get 
			{
				return Day.supportsDragging;
			}
		}
		
		bool ISelectableItem.IsSelected
		{
			get 
			{ 
				// Unlike Day.SelectedInAlternateDateRanges, this does not check EnabledResolved,
				// so a disabled day inside an alternate range reports true.
				return this.day.CalendarInfo.AlternateSelectedDateRanges.Exists( this.day.Date ); 
			}
		}
	}

	#endregion // DaySelectableItemProxy
}
