using System.Collections;
using System.Windows.Forms;

using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	///  Enumerator class for the DaysOfYearCollection.
	/// </summary>
	public class DayOfYearEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	{
		/// <summary>
		/// Internal, so only this assembly creates it from a DaysOfYearCollection.
		/// </summary>
		internal DayOfYearEnumerator( DaysOfYearCollection days ) : base ( (Infragistics.Shared.DisposableObjectCollectionBase)days )
		{     
		}

		/// <summary>
		/// Gets the current element in the collection.
		/// </summary>
		public DayOfYear Current
		{ 
			// The interface cast avoids self-recursion. A non-DayOfYear item throws
			// InvalidCastException.
			get{ return (DayOfYear)((System.Collections.IEnumerator)this).Current; }
		}
	}
}
