/*
 * Describes one all-day event row: its top and height, which are compared with the area's metric
 * heights, and the index of its first event.
 */
namespace Infragistics.Win.UltraWinSchedule
{
	internal struct AllDayEventRow
	{
		private int height;
		private int top;
		private int firstEventIndex;

		public int Top { get {return this.top;} set { this.top = value; } }

		public int Height { get {return this.height;} set { this.height = value; } }

		public int FirstEventIndex { get {return this.firstEventIndex;} set { this.firstEventIndex = value; } }

        /// <summary>
        /// Shows only Top and Height, leaving out FirstEventIndex.
        /// </summary>
        public override string ToString()
		{
            return string.Format("Top = {0}; Height = {1}", this.Top, this.Height);
        }
	}
}
