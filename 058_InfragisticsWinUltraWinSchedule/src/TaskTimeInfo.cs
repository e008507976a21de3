/*
 * Holds a fixed start and duration for a task, built from a start plus either a duration or an end
 * time.
 */
using System;

namespace Infragistics.Win.UltraWinSchedule
{
    	internal class TaskTimeInfo
	{
        private DateTime	start;
		private TimeSpan	duration;

        public TaskTimeInfo(DateTime start, TimeSpan duration)
        {
            this.start  = start;
            this.duration = duration;
        }

        public TaskTimeInfo(DateTime start, DateTime end)
        {
			// An end before the start throws; equal times give a zero duration.
			if (end < start)
				throw new ArgumentException("end");

            this.start  = start;
            this.duration = end.Subtract(this.start);
        }



		public DateTime Start
		{
            get { return this.start; }
		}



		public TimeSpan Duration
		{
            get { return ActivityBase.Ceiling( this.duration); }
		}



		public DateTime End
		{
            // Adds the stored duration, not the Ceiling-adjusted value that Duration returns.
            get { return this.start.Add(this.duration); }
		}
	}

}
