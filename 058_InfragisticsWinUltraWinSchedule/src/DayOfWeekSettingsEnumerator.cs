using System.Collections;

using System.Runtime.CompilerServices;

using Infragistics.Shared.Serialization;
using System.Collections.Generic;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Enumerator class for the DayOfWeekSettingsCollection.
	/// </summary>
	public class DayOfWeekSettingsEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	{
		/// <summary>
		/// Internal, so only code in this assembly can create the enumerator over a
		/// DayOfWeekSettingsCollection.
		/// </summary>
		internal DayOfWeekSettingsEnumerator( DayOfWeekSettingsCollection daysOfWeek ) : base ( (Infragistics.Shared.DisposableObjectCollectionBase)daysOfWeek )
		{     
		}

		/// <summary>
		/// Gets the current element in the collection.
		/// </summary>
		public DayOfWeekSettings Current
		{ 
			// Casting to IEnumerator reaches the base's untyped Current; plain this.Current would
			// call this property again and recurse. A null item stays null, and an item of another
			// type throws InvalidCastException.
			get{ return (DayOfWeekSettings)((System.Collections.IEnumerator)this).Current; }
		}
	}
}
