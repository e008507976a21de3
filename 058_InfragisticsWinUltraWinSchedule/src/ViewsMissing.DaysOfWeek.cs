namespace Infragistics.Win.UltraWinSchedule
{
	public partial class DaysOfWeekCollection
	{
		/// <summary>The first visible day of the week, from the calendar's first day of the week on; null when every day is hidden.</summary>
		public DayOfWeek GetFirstVisibleDay( )
		{
			DayOfWeekEnum first = this.CalendarInfo != null ? this.CalendarInfo.FirstDayOfWeekResolved : DayOfWeekEnum.Sunday;
			DayOfWeek day = this[first];

			return day.Visible ? day : this.GetNextVisibleDay( first );
		}

		/// <summary>The next visible day of the week after <paramref name="dayOfWeek"/>, going round the week; null when every other day is hidden.</summary>
		public DayOfWeek GetNextVisibleDay( DayOfWeekEnum dayOfWeek )
		{
			return this.GetVisibleDay( dayOfWeek, 1 );
		}

		/// <summary>The visible day of the week before <paramref name="dayOfWeek"/>, going round the week; null when every other day is hidden.</summary>
		public DayOfWeek GetPreviousVisibleDay( DayOfWeekEnum dayOfWeek )
		{
			return this.GetVisibleDay( dayOfWeek, 6 );
		}

		private DayOfWeek GetVisibleDay( DayOfWeekEnum dayOfWeek, int step )
		{
			for ( int i = 1; i < 7; i++ )
			{
				DayOfWeek day = this[(int)( ( (int)dayOfWeek + i * step ) % 7 )];

				if ( day.Visible )
					return day;
			}

			return null;
		}
	}
}
