/*
 * A single shared Windows Forms timer wakes reminder handlers when the earliest pending due time
 * arrives. Callers attach a handler with a due time, and the timer interval is set to the time
 * left until the earliest stored reminder. On each tick or system clock change, the handlers run
 * and report their next due time through TimeElapsedEventArgs. That time becomes the new reminder,
 * and the timer stops once the last handler detaches.
 */
namespace Infragistics.Win.UltraWinSchedule
{
	using System;
	using Microsoft.Win32;
	using System.Windows.Forms;

	internal class TimerServer
	{
		static TimerServer ()
		{
			TimerServer.timer = Utilities.CreateTimer();

			TimerServer.timer.Interval = intervalDefault;
			TimerServer.timer.Tick += new EventHandler(OnTimerElapsed);
			SystemEvents.TimeChanged += new EventHandler( OnSystemTimeChanged );			
		}

		private static event TimeElapsedEventHandler TimeElapsed;

		public static void Attach(DateTime reminderTime, TimeElapsedEventHandler timeElapsedHandler )
		{
				TimerServer.NextNotification = reminderTime;
				TimerServer.timer.Interval = GetInterval();

			TimerServer.TimeElapsed += timeElapsedHandler;
			
			if( !TimerServer.timer.Enabled )
				TimerServer.timer.Enabled = true;
		}

		private static DateTime NextReminder
		{
			get 
			{
				return TimerServer.nextReminder;
			}
			// A stored reminder already in the past is dropped first, so any new value replaces
			// it. Otherwise only an earlier value wins, except MaxValue, which clears. Example:
			// with 10:00 stored and 9:00 now, 11:00 leaves 10:00, while 9:30 or MaxValue replaces
			// it.
			set
			{
				if ( TimerServer.nextReminder <  DateTime.Now )
					TimerServer.nextReminder = DateTime.MaxValue;

				if ( value < TimerServer.nextReminder )
					TimerServer.nextReminder = value;

				if ( value == DateTime.MaxValue )
					TimerServer.nextReminder = value;
			}
		}

		public static DateTime NextNotification
		{
			get
			{
				return TimerServer.NextReminder;				
			}
			set 
			{
				// A later time is ignored while the timer is running. An earlier time, a stored
				// MinValue or a stopped timer still goes through.
				if ( value >= NextReminder && NextReminder != DateTime.MinValue && timer.Enabled )
					return;

				TimerServer.NextReminder = value;
				TimerServer.timer.Interval = GetInterval();

				if ( !TimerServer.timer.Enabled )
					TimerServer.timer.Enabled = true;
			}
		}

		internal static void CheckAppointmentReminders( DateTime time )
		{
			// Handlers run at once with the immediate flag set, whether or not a reminder is due.
			TimerServer.FireTimeElapsedEvent( time, true );
			TimerServer.timer.Interval = GetInterval();
		}

		public static void Detach( TimeElapsedEventHandler timeElapsedHandler )
		{																
			TimerServer.TimeElapsed -= timeElapsedHandler;

			if ( TimerServer.TimeElapsed == null )
			{
				TimerServer.timer.Enabled = false;
				TimerServer.NextReminder = DateTime.MaxValue;
			}
		}

		private static System.Windows.Forms.Timer timer;
		private static DateTime nextReminderDefault = System.DateTime.MaxValue;
		private static DateTime nextReminder = nextReminderDefault;
		private const int intervalDefault = 60000;
		private const int intervalMin = 1000;

		private static void OnTimerElapsed(object sender, EventArgs e)
		{	
			InternalTimeElapsed();
		}

		private static void OnSystemTimeChanged( object sender, EventArgs e )
		{
			InternalTimeElapsed();
		}

		private static void InternalTimeElapsed()
		{
			// Clock-change notifications also land here, so they do nothing while no reminder is
			// scheduled.
			if ( !TimerServer.timer.Enabled )
				return;

			TimerServer.timer.Stop();

			if ( TimerServer.TimeElapsed == null )
				return;

			DateTime signalTime = DateTime.Now;
			
			if( TimerServer.NextReminder <= signalTime )
				TimerServer.FireTimeElapsedEvent(signalTime);

			// The timer restarts only if the handlers reported a due time after now; otherwise it
			// stays stopped.
			if ( TimerServer.NextReminder > signalTime )
			{
				TimerServer.timer.Interval = GetInterval();
				TimerServer.timer.Start();
			}
		}
		
		/// <summary>
		/// The interval is clamped to between intervalMin and int.MaxValue milliseconds. Example: a
		/// reminder 90.4 s away gives 90400, a past reminder gives 1000, and MaxValue gives
		/// int.MaxValue.
		/// </summary>
		private static int GetInterval()
		{
			int interval = intervalMin;
			TimeSpan tSpan = TimerServer.NextReminder.Subtract( System.DateTime.Now );
			
			if ( tSpan.TotalMilliseconds > int.MaxValue )				
				interval = int.MaxValue;
			else if ( tSpan.TotalMilliseconds < intervalMin )
				interval = intervalMin;
			else 
			{ 				
				interval = (int)(System.Math.Round( tSpan.TotalMilliseconds ));
			}

			return interval;
		}

		private static void FireTimeElapsedEvent( DateTime signalTime )
		{
			FireTimeElapsedEvent( signalTime, false );
		}
		
		private static void FireTimeElapsedEvent( DateTime signalTime, bool immediate )
		{
			if ( TimerServer.TimeElapsed == null )
				return ;
		
			TimeElapsedEventArgs e = new TimeElapsedEventArgs( signalTime, immediate );
			TimerServer.TimeElapsed( null, e ); 

			// MinValue means no handler asked for another notification.
			if ( e.NextNotification ==  DateTime.MinValue )
				TimerServer.NextReminder = DateTime.MaxValue;
			else
				TimerServer.NextReminder = e.NextNotification;
			
		}
	}

	internal class TimeElapsedEventArgs : EventArgs
	{
		private DateTime signalTime;
		private DateTime nextDueTime = DateTime.MinValue;
		private bool immediate = false;

		internal TimeElapsedEventArgs( DateTime signalTime, bool immediate )
		{
			this.signalTime = UltraCalendarInfo.RemoveSeconds( signalTime );
			this.immediate = immediate;
		}

		public DateTime NextNotification
		{
			get
			{
				return UltraCalendarInfo.RemoveSeconds( this.nextDueTime );
			}
			// Across several handlers this keeps the earliest due time that is not before the
			// signal time. Example: with signal 9:00, setting 9:30 then 9:15 then 8:50 leaves
			// 9:15. While still unset, a value equal to the signal time is ignored.
			set 
			{
				this.nextDueTime = UltraCalendarInfo.RemoveSeconds( this.nextDueTime );
				this.signalTime = UltraCalendarInfo.RemoveSeconds( this.signalTime );
				value = UltraCalendarInfo.RemoveSeconds( value );
				
				if ( this.nextDueTime < this.signalTime )
				{
					if ( value > this.signalTime )
						this.nextDueTime = value;
				}
				else if ( value < this.nextDueTime && value >= this.signalTime )
				{
					this.nextDueTime =  value;
				}
			}
		}

		public DateTime SignalTime
		{
			get {return UltraCalendarInfo.RemoveSeconds( this.signalTime ); }
		}

		public bool Immediate
		{
			get { return this.immediate ; }
		}
	}
}
