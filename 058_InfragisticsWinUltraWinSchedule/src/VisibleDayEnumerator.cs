#region Using directives
using Infragistics.Shared;
using Infragistics.Win;
using System.Collections;
using System.Windows.Forms;
#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region VisibleDayEnumerator

	/// <summary>
	/// An enumerator used for iterating through the items in a VisibleDayCollection.
	/// </summary>
	public class VisibleDayEnumerator : DisposableObjectEnumeratorBase
	{
		/// <summary>
		/// Initializes a new VisibleDayEnumerator.
		/// </summary>
		/// <param name="VisibleDays">The VisibleDaysCollection to enumerate.</param>
		internal VisibleDayEnumerator( VisibleDaysCollection VisibleDays ) :
			base( (DisposableObjectCollectionBase)VisibleDays )
		{
		}

		/// <summary>
		/// Returns the VisibleDay at the current position of the enumerator.
		/// </summary>
		public VisibleDay Current
		{
			// Hides the untyped Current so that foreach over the collection yields VisibleDay
			// without a cast by the caller.
			get
			{
				// The cast throws InvalidCastException if the collection holds an item that is not
				// a VisibleDay.
				return (VisibleDay)((IEnumerator)this).Current;
			}
		}
	}

	#endregion //VisibleDayEnumerator
}
