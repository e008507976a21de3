using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Associated with the event handler for <see cref="UltraMonthViewSingleBase.BeforeNoteEdit"/> event.
	/// </summary>
	public class BeforeNoteEditEventArgs : CancelEventArgs
	{
		private UltraMonthViewSingleBase control = null;
		/// <summary>
		/// Handlers receive the live note, so changes they make apply to the note being edited.
		/// </summary>
		private Note note = null;

		/// <summary>
		/// Constructs a new instance of the <see cref="BeforeNoteEditEventArgs"/> class.
		/// </summary>
		/// <param name="control">UltraMonthView control</param>
		/// <param name="note">The <see cref="Note"/> being edited.</param>
		public BeforeNoteEditEventArgs( UltraMonthViewSingleBase control, Note note )
		{
			// Setting Cancel on these args is how a handler stops the edit.
			this.control = control;
			this.note = note;
		}

		/// <summary>
		/// Gets the note being edited.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Note</b> property will tell you the Note that is being edited.  The note is displayed in a <see cref="UltraDropDown"/> control.
		/// </p>
		/// <p class="body">
		/// The property can be modified before the <see cref="UltraDropDown"/> is displayed.
		/// </p>
		/// </remarks>
		public Note Note
		{
			get
			{
				return this.note;
			}
		}
	}
}
