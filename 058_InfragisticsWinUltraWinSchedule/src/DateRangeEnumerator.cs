using System.Collections;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Strongly-typed implementation of IEnumerator for  a DateRange collection.
	/// </summary>
	public class DateRangeEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	{
		internal DateRangeEnumerator( SelectedDateRanges ranges ) : base( ranges ) {}

		/// <summary>
		/// Returns the current item in the collection.
		/// </summary>
		public DateRange Current
		{
			get
			{
				// The cast fails with an InvalidCastException if the underlying item is not a
				// DateRange.
				return ( DateRange ) ( ( IEnumerator ) this ).Current;
			}
		}
	}
}
