using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Class that extends CancelEventArgs and provides a message edit for tooltips.
	/// </summary>
	public class DayToolTipEventArgs : CancelEventArgs
	{
		private string toolTip = String.Empty;
		private DateTime date = DateTime.Today;
		private UltraMonthViewMultiBase monthViewMulti = null;
		private Day day = null;
		
		/// <summary>
		/// Constructor for the DayToolTipEventArgs object.
		/// </summary>
		/// <param name="date">The date of the day.</param>
		/// <param name="message">The initial tooltip text.</param>
		/// <param name="owningControl">The control that owns the day.</param>
		public DayToolTipEventArgs( DateTime date, string message, UltraMonthViewMultiBase owningControl )
		{
			// Checked here because the Day getter later dereferences the owner to look up the day.
			if ( null == owningControl )
				throw new ArgumentNullException();

			this.date = date;
			// Stored as given, so ToolTip returns null when a null message is passed.
			this.toolTip = message;
			this.monthViewMulti = owningControl;
		}

		/// <summary>
		/// Used to Get or Set the string that is returned as the tooltip.
		/// </summary>
		public string ToolTip
		{
			get
			{
				return this.toolTip;
			}
			set
			{
				this.toolTip = value;
			}
		}

		/// <summary>
		/// Returns the date pertaining to the day.
		/// </summary>
		public DateTime Date
		{
			get
			{
				return this.date;
			}
		}

		/// <summary>
		/// Returns the pointed to Day object.
		/// </summary>
		public Day Day
		{
			get
			{
				if ( null == this.day )
					this.day = this.monthViewMulti.CalendarInfo.GetDay( this.date, true );

				return this.day;
			}
		}
	}

	#region BeforeMonthScrollEventArgs



	/// <summary>
	/// Event arguments for the BeforeMonthScroll event.
	/// </summary>
	public class BeforeMonthScrollEventArgs : CancelEventArgs
	{
		private Month newFirstMonth = null;

		/// <summary>
		/// Constructor for the BeforeMonthScrollEventArgs object.
		/// </summary>
		/// <param name="newFirstMonth">Should contain the month about to be scrolled to.</param>
		public BeforeMonthScrollEventArgs( Month newFirstMonth )
		{
			// The constructor accepts null, yet the setter rejects it, so NewFirstMonth may be
			// null only when it was never reassigned.
			this.newFirstMonth = newFirstMonth;
		}

		/// <summary>
		/// Gets/sets the month about to be scrolled to.
		/// </summary>
		public Month NewFirstMonth
		{
			get { return this.newFirstMonth; }
			set
			{
				if ( null == value )
					throw new ArgumentNullException();

				this.newFirstMonth = value;
			}
		}
	}

	#endregion BeforeMonthScrollEventArgs

	#region BeforeDisplayMonthPopupEventArgs

	/// <summary>
	/// Event arguments for the BeforeDisplayMonthPopup event.
	/// </summary>
	public class BeforeDisplayMonthPopupEventArgs : CancelEventArgs
	{
		private Month month = null;

		/// <summary>
		/// Constructor for the BeforeDisplayMonthPopupEventArgs object.
		/// </summary>
		/// <param name="monthClickedOn">Should contain the month about to be viewed in detail.</param>
		public BeforeDisplayMonthPopupEventArgs( Month monthClickedOn )
		{
			// Month has no setter, so this check means Month is never null.
			if ( null == monthClickedOn )
				throw new ArgumentNullException();

			this.month = monthClickedOn;
		}

		/// <summary>
		/// Returns the month that was clicked on.
		/// </summary>
		public Month Month
		{
			get { return this.month; }
		}
	}

	#endregion BeforeDisplayMonthPopupEventArgs

	#region AfterDisplayMonthPopupEventArgs

	/// <summary>
	/// Event arguments for the AfterDisplayMonthPopup event.
	/// </summary>
	public class AfterDisplayMonthPopupEventArgs : EventArgs
	{
		private Month monthClickedUpon = null;
		private Month monthToScrollTo = null;

		/// <summary>
		/// Constructor for the AfterDisplayMonthPopupEventArgs object.
		/// </summary>
		/// <param name="monthClickedOn">Should contain the month about to be viewed in detail.</param>
		/// <param name="monthScrollingTo">The month to scroll to.</param>
		public AfterDisplayMonthPopupEventArgs( Month monthClickedOn, Month monthScrollingTo )
		{
			// Only the clicked month is required; monthScrollingTo may be null, and
			// MonthScrollingTo then returns null.
			if ( null == monthClickedOn )
				throw new ArgumentNullException(); 
			
			this.monthClickedUpon = monthClickedOn;
			this.monthToScrollTo = monthScrollingTo;
		}

		/// <summary>
		/// Returns the month that was clicked on.
		/// </summary>
		public Month Month
		{
			get { return this.monthClickedUpon; }
		}

		/// <summary>
		/// Returns the month we should scroll to due to the one we clicked on.
		/// </summary>
		public Month MonthScrollingTo
		{
			get { return this.monthToScrollTo; }
		}
	}

	#endregion AfterDisplayMonthPopupEventArgs

	#region Cancelable UIElement Event Args

	/// <summary>
	/// Provides information on a cancelable event for which a UIElement is needed.
	/// </summary>
	public class CancelableUIElementEventArgs : CancelEventArgs
	{
		private UIElement element = null;
		
		/// <summary>
		/// Underlying constructor for the CancelableUIElementEventArgs class.
		/// </summary>
		/// <param name="element">The UIElement the event pertains to.</param>
		public CancelableUIElementEventArgs( UIElement element )
		{
			// Null is accepted, so handlers should check UIElement before using it.
			this.element = element;
		}

		/// <summary>
		/// Gets a UIElement.
		/// </summary>
		public UIElement UIElement { get { return this.element; } }
	}

	#endregion Cancelable UIElement Event Args

	#region MonthViewMultiActionEventArgs



	/// <summary>
	/// Event arguments for the BeforeMonthViewMultiPerformAction event.
	/// </summary>
	public class BeforeMonthViewMultiPerformActionEventArgs : CancelEventArgs
	{
		private MonthViewMulti.MonthViewMultiAction action;
		
		/// <summary>
		/// Constructor for the BeforeMonthViewMultiPerformActionEventArgs object.
		/// </summary>
		/// <param name="action">Should contain the MonthViewMulti action.</param>
		public BeforeMonthViewMultiPerformActionEventArgs( Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthViewMultiAction action )
		{
			this.action = action;
		}

		/// <summary>
		/// Returns the action about to be performed.
		/// </summary>
		public MonthViewMulti.MonthViewMultiAction Action
		{
			get { return this.action; }
		}
	}

	#endregion BeforeMonthViewMultiPerformActionEventArgs

	#region AfterMonthViewMultiActionEventArgs

	/// <summary>
	/// Event arguments for the AfterMonthViewMultiPerformAction event.
	/// </summary>
	public class AfterMonthViewMultiPerformActionEventArgs : EventArgs
	{
		private MonthViewMulti.MonthViewMultiAction action;

		/// <summary>
		/// Constructor for the AfterMonthViewMultiPerformActionEventArgs object.
		/// </summary>
		/// <param name="action">Should contain the MonthViewMulti action.</param>
		public AfterMonthViewMultiPerformActionEventArgs( Infragistics.Win.UltraWinSchedule.MonthViewMulti.MonthViewMultiAction action )
		{
			this.action = action;
		}

		/// <summary>
		/// Returns the action that was performed.
		/// </summary>
		public MonthViewMulti.MonthViewMultiAction Action
		{
			get { return this.action; }
		}
	}

	#endregion AfterMonthViewMultiPerformActionEventArgs
}
