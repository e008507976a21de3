using System.Collections;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Strongly typed implementation of the DisposableObjectEnumeratorBase class for
	/// the NotesCollection and SelectedNotesCollection.
	/// </summary>
	public class NoteEnumerator : DisposableObjectEnumeratorBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NoteEnumerator"/> class.
		/// </summary>
		/// <param name="notes">The <see cref="NotesCollection"/> over which the class will iterate.</param>
		internal NoteEnumerator( NotesCollection  notes) : base(notes)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NoteEnumerator"/> class.
		/// </summary>
		/// <param name="notes">The <see cref="SelectedNotesCollection"/> over which the class will iterate.</param>
		internal NoteEnumerator( SelectedNotesCollection  notes) : base(notes)
		{
		}

		/// <summary>
		/// Gets the current note in collection.
		/// </summary>
		public Note Current
		{ 
			get
			{
				// The cast is unchecked here; the enumerator is only constructed over note
				// collections, so every item is a Note.
				return (Note) ((IEnumerator)this).Current;
			}
		}
	}
}
