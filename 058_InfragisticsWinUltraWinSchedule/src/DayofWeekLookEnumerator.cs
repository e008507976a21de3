using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Permissions;

using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	///     Enumerator class for the DaysOfWeekLookCollection.
	/// </summary>
	public class DayofWeekLookEnumerator : Infragistics.Shared.DisposableObjectEnumeratorBase
	{
		/// <summary>
		/// The collection is passed up as the shared base type, which does the stepping.
		/// </summary>
		internal DayofWeekLookEnumerator( DaysOfWeekLookCollection days ) : base ( (Infragistics.Shared.DisposableObjectCollectionBase)days )
		{     
		}

		/// <summary>
		/// Gets the current element in the collection.
		/// </summary>
		public DayOfWeekLook Current
		{ 
			// The IEnumerator cast avoids recursing into this property. Any item that is not a
			// DayOfWeekLook throws InvalidCastException here.
			get{ return (DayOfWeekLook)((System.Collections.IEnumerator)this).Current; }
		}
	}
}
