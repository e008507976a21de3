using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Strongly typed implementation of the DisposableObjectEnumeratorBase for the NotesCollection class.
	/// </summary>
	public class NotesSubsetEnumerator : DisposableObjectEnumeratorBase
	{
		#region uncommented
		#region Constructors

		internal NotesSubsetEnumerator( NotesSubsetCollection notesSubset ) 
			: base(notesSubset)
		{
		}
		#endregion //Constructors
		#endregion //uncommented
		#region uncommented
		#region Current
		/// <summary>
		/// Gets the current <see cref="Note"/> in the collection.
		/// </summary>
		public Note Current
		{ 
			get
			{
				// Items are always Notes because the enumerator is only built over a notes subset.
				return (Note) ((System.Collections.IEnumerator)this).Current;
			}
		}
		#endregion //Current
		#endregion //uncommented
	}
}
