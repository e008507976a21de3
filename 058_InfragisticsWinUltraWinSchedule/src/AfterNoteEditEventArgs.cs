using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Associated with the event handler for <see cref="UltraMonthViewSingleBase.AfterNoteEdit"/> event.
	/// </summary>
	public class AfterNoteEditEventArgs : EventArgs
	{
		private UltraMonthViewSingleBase control = null;
		private Note note = null;
		/// <summary>
		/// Starts empty; the constructor replaces it with the caller's text, which may be null.
		/// </summary>
		private string oldValue = "";

		/// <summary>
		/// Constructs a new instance of the <see cref="AfterNoteEditEventArgs"/> class.
		/// </summary>
		/// <param name="control">UltraMonthView control</param>
		/// <param name="note">The <see cref="Note"/> being edited.</param>
		/// <param name="oldValue">The old value</param>
		public AfterNoteEditEventArgs( UltraMonthViewSingleBase control, Note note, string oldValue ) 
		{
			this.control = control;
			this.note = note;
			// The old value is text captured by the caller before the edit.
			this.oldValue = oldValue;	
		}
		
		#region Public Properties
		/// <summary>
		/// Gets the note object being edited.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The <b>Note</b> property will tell you the note that was edited.  The note was displayed in a <see cref="UltraDropDown"/> control.
		/// </p>
		/// </remarks>
		public Note Note
		{
			// Returns the note after the edit has been applied.
			get { return this.note; }
		}
	
		/// <summary>
		/// Gets old value of the <b>Note</b>.
		/// </summary>
		/// <remarks>
		/// <p class="body">Returns a string representing the old value that was in the <b>Note</b>.
		/// </p>
		/// </remarks>
		public string OldValue
		{
			get { return this.oldValue; }
		}

		#endregion // Public Properties
	}
}
