using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Associated with the event handler for <see cref="UltraMonthViewSingleBase.BeforeScroll"/> event.
	/// </summary>
	public class BeforeScrollEventArgs : CancelEventArgs
	{
		#region member variables

		/// <summary>
		/// This default is always overwritten by either constructor.
		/// </summary>
		private ScrollEventType scrollAction = ScrollEventType.SmallDecrement;
		private UltraMonthViewSingleBase control = null;
		/// <summary>
		/// Defaults to false when the two-argument constructor is used.
		/// </summary>
		private bool ownerScroll = false;

		#endregion // member variables

		#region Constructors
		/// <summary>
		/// Constructs a new instance of the <see cref="BeforeScrollEventArgs"/> class.
		/// </summary>
		/// <param name="control">UltraMonthView control</param>
		/// <param name="scrollAction">Scroll action being performed</param>
		public BeforeScrollEventArgs( UltraMonthViewSingleBase control, ScrollEventType scrollAction )
		{
			// Ownerscroll stays false through this overload.
			this.control = control;
			this.scrollAction = scrollAction;
		}

		/// <summary>
		/// Constructs a new instance of the <see cref="BeforeScrollEventArgs"/> class.
		/// </summary>
		/// <param name="control">UltraMonthView control</param>
		/// <param name="scrollAction">Scroll action being performed</param>
		/// <param name="ownerScroll">Indicates whether the scrolling is for an owner</param>
		public BeforeScrollEventArgs(UltraMonthViewSingleBase control, ScrollEventType scrollAction, bool ownerScroll)
		{
			this.control = control;
			this.scrollAction = scrollAction;
			this.ownerScroll = ownerScroll;
		}
		#endregion // Constructors

		#region Public Properties
		/// <summary>
		/// Gets scroll action being performed.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>ScrollAction</b> property returns the type of scroll action being performed.
		/// </p>
		/// <p class="body">
		/// Cancelling the <see cref="UltraMonthViewSingleBase.BeforeScroll"/> event will prevent the requested scrolling from occurring, otherwise the requested scrolling will occur.
		/// </p>
		/// </remarks>
		public ScrollEventType ScrollAction
		{
			get
			{
				return this.scrollAction;
			}
		}

		/// <summary>
		/// <p class="body">
		/// Indicates whether the scrolling will occur in ownerscroll if <see cref="UltraMonthView.Owners"/> collection has atleast 1 owner.
		/// </p>
		/// <p class="body">
		/// Cancelling the <see cref="UltraMonthViewSingleBase.BeforeScroll"/> event will prevent the requested scrolling from occurring, otherwise the requested scrolling will occur.
		/// </p>
		/// </summary>
		public bool OwnerScroll
		{
			get
			{
				return this.ownerScroll;
			}
		}
		#endregion // Public Properties
	}
}
