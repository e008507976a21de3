namespace Infragistics.Win.UltraWinSchedule
{
    using System;

    using Infragistics.Win.UIActionNotification;

	/// <summary>
	/// Provides data for the <see cref="DayView.VisibleDateTimeRangeChanged"/>. 
    /// </summary>
	/// <remarks>
    /// <p class="body">This class provides an event data for the <see cref="DayView"/> component's 
    /// <see cref="DayView.VisibleDateTimeRangeChanged"/> event.</p>
    /// </remarks>
    /// <seealso cref="DayView.VisibleDateTimeRangeChanged"/>
	/// <seealso cref="DayView"/>
	/// <seealso cref="VisibleDateTimeRange"/>
    public class VisibleDateTimeRangeChangedEventArgs : System.EventArgs, IUIActionEventArgs
	{
		/// <summary>
		/// Creates a new <see cref="VisibleDateTimeRangeChangedEventArgs"/>
		/// </summary>
		public VisibleDateTimeRangeChangedEventArgs( DateTimeRange range )
			: this( range, UIAction.Unspecified )
		{}

		#region Members

		private DateTimeRange range = null;

		private UIAction uiAction = UIAction.Unspecified;

		/// <summary>
		/// None is only the field default; every constructor path assigns a reason.
		/// </summary>
		private VisibleDateTimeRangeChangedReason reason = VisibleDateTimeRangeChangedReason.None;

		#endregion // Members

		#region Constructors

		/// <summary>
		/// Without an explicit reason, the change is attributed to ScrollPosition, not None.
		/// </summary>
		internal VisibleDateTimeRangeChangedEventArgs ( DateTimeRange range, UIAction uiAction )
			: this( range, 
					VisibleDateTimeRangeChangedReason.ScrollPosition, 
					uiAction)
		{}


		internal VisibleDateTimeRangeChangedEventArgs ( DateTimeRange range, VisibleDateTimeRangeChangedReason reason, UIAction uiAction )
		{
			this.range = range;
			this.reason = reason;
			this.uiAction = uiAction;
		}

		#endregion // Constructors
			
		#region Properties
		#region VisibleDateTimeRange

		/// <summary>
		/// Returns the <see cref="DayView"/> instances current visible <see cref="DateTimeRange"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property retursn the current visible <see cref="DateTimeRange"/> of the referenced 
		/// <see cref="DayView"/> object.</p>
		/// <p class="note">Since all time information in the <b>DayView</b> object is stored as UTC time, if there is an
		/// <see cref="Owner"/> object with a <see cref="Owner.TimeZone"/> object specified, then the visible 
		/// <see cref="DateTimeRange"/> is converted from the UTC time zone to the <see cref="Owner"/> of any
		/// multiple time zones specified.</p>
		/// </remarks>
		public DateTimeRange VisibleDateTimeRange
		{
			get
			{
				return this.range;
			}
		}

		#endregion // VisibleDateTimeRange
		#region Reason

		/// <summary>
		/// Returns the reason the <see cref="DayView.VisibleDateTimeRangeChanged"/> event got fired.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to determine the reason for the <see cref="DayView.VisibleDateTimeRangeChanged"/> event firing.</p>
		/// </remarks>
		/// <seealso cref="VisibleDateTimeRangeChangedReason"/>
		public VisibleDateTimeRangeChangedReason Reason
		{
			get
			{
				return this.reason;
			}
		}

		#endregion Reason
		#endregion // Properties

		#region IUIActionEventArgs Members

		/// <summary>
		/// Explicit interface implementation, reachable only through IUIActionEventArgs.
		/// </summary>
		Infragistics.Win.UIActionNotification.UIAction IUIActionEventArgs.Action
		{
			get
			{
				return this.uiAction;
			}
		}

		#endregion
	}
}
