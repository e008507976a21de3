/*
 * Event data that pairs a Task with a settable Text string, plus the matching handler delegate.
 */
using System;

namespace Infragistics.Win.UltraWinSchedule
{
	public class TaskBarTextNeededEventArgs : TaskEventArgs
	{
		internal TaskBarTextNeededEventArgs( Task task ) 
			: base( task )
		{
		}

		/// <summary>
		/// Starts as null until a handler assigns it.
		/// </summary>
		public string Text { get; set; }
	}

	public delegate void TaskBarTextNeededEventHandler( Object sender, TaskBarTextNeededEventArgs e );
}
