using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Associated with the event handler for <see cref="UltraMonthViewSingleBase.AfterScroll"/> event.
	/// </summary>
	public class AfterScrollEventArgs : EventArgs
	{
		#region member variables

		/// <summary>
		/// This default is always overwritten by the constructor.
		/// </summary>
		private ScrollEventType scrollAction = ScrollEventType.SmallDecrement;
		private UltraMonthViewSingleBase control = null;

		#endregion // member variables

		#region Constructors
		/// <summary>
		/// Constructs a new instance of the <see cref="AfterScrollEventArgs"/> class.
		/// </summary>
		/// <param name="control">UltraMonthView control</param>
		/// <param name="scrollAction">Scroll action being performed</param>
		public AfterScrollEventArgs( UltraMonthViewSingleBase control, ScrollEventType scrollAction )
		{
			// No OwnerScroll here, unlike BeforeScrollEventArgs.
			this.control = control;
			this.scrollAction = scrollAction;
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
		/// </remarks>
		public ScrollEventType ScrollAction
		{
			get
			{
				return this.scrollAction;
			}
		}
		#endregion // Public Properties
	}
}
