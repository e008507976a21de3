using System;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// EventArgs class for the OnValueChanged and OnValueChanging events of the Calendar.
	/// </summary>
	public class ValueChangedEventArgs : EventArgs
	{
		WebCalendar calendar;
		DateTime  oldValue;
		DateTime  value;
		bool cancel;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="calendar">The Calendar which owns the event.</param>
		/// <param name="oldValue">The value prior to the event.</param>
		/// <param name="value">The new value.</param>
		internal ValueChangedEventArgs( WebCalendar calendar, DateTime value, DateTime oldValue )
		{
			this.calendar = calendar;
			this.oldValue = oldValue;
			this.value = value;
		}

		/// <summary>
		/// The Calendar which owns the event.
		/// </summary>
		public WebCalendar Calendar{ get{ return this.calendar; } }

		/// <summary>
		/// The value prior to the event.
		/// </summary>
		public DateTime OldValue{ get{ return this.oldValue; } }

		/// <summary>
		/// The new value.
		/// </summary>
		public DateTime Value{ get{ return this.value; } set{ this.value = value; } }

		/// <summary>
		/// Gets/sets whether the event is canceled.
		/// </summary>
		public bool Cancel{ get{ return this.cancel; } set{ this.cancel = value; } }
    }

    /// <summary>
    /// EventArgs class for OnVisibleMonthChanged events.
    /// </summary>
    public class VisibleMonthChangedEventArgs : ValueChangedEventArgs
    {
        /// <summary>
        /// Adds no members; the month change carries the same calendar, old value, new value and
        /// cancel data as a value change.
        /// </summary>
        internal VisibleMonthChangedEventArgs( WebCalendar calendar, DateTime value, DateTime oldValue )
            : base( calendar, value , oldValue )
        { }
    }
}
