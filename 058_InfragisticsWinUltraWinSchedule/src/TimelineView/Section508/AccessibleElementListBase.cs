using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Section508
{
	/// <summary>
	/// This base class is used for collections of dynamic collections of UIElements for the purpose of ordering the elements for arrow-key navigation.
	/// </summary>
	internal abstract class AccessibleElementListBase
	{
		/// <summary>
		/// The object that populates the list of UIElements and maintains the structure.
		/// </summary>
		/// <param name="control">The current collection of ui elements to filter upon.</param>
		internal abstract void Populate( UltraTimelineView control );

		internal List< UIElement > flatList = null;
		internal UltraTimelineView control = null;

		/// <summary>
		/// Constructor for the class which populates the list.
		/// </summary>
		internal AccessibleElementListBase( UltraTimelineView control )
		{
			this.control = control;
			// Populate is virtual and runs from the base constructor, before derived constructor
			// bodies; overrides must rely only on the control argument, not on derived fields.
			this.Populate( control );
		}

		/// <summary>
		/// Returns the next or previous item in the sorted/flattened list provided.
		/// </summary>
		/// <param name="item">The item for which we wish to find the previous and next items.</param>
		/// <param name="next">A boolean, true to indicate that the Next item should be returned, false for the Previous item.</param>
		internal UIElement GetNextOrPreviousItem( UIElement item, bool next )
		{
			int newIndex = -1;
			int oldIndex = this.flatList.IndexOf( item );

			if ( oldIndex < 0 )
				return null;

			// Clamping keeps the index in range: at index 0 going back or at the last item going
			// forward it lands on the item itself, which the final check turns into null. For
			// example, with 3 items at index 2 going forward, 3 clamps to 2 and null is returned.
			newIndex = !next ? oldIndex - 1 : oldIndex + 1;
			newIndex = System.Math.Max( 0, newIndex );
            newIndex = System.Math.Min(newIndex, this.flatList.Count - 1);
			// newIndex cannot be -1 after the clamp here because the item was found, so the list
			// is not empty.
			UIElement element = newIndex == -1 ? null : this.flatList[ newIndex ];
			return element == item ? null : element;
		}

		/// <summary>
		/// Returns the number of items in the sorted/flattened list.
		/// </summary>
		internal int Count
		{
			get
			{
				return this.flatList.Count;
			}
		}

		/// <summary>
		/// The indexer to return elements from the list.
		/// </summary>
		internal UIElement this[ int index ]
		{
			get
			{
				return index < 0 || index >= this.flatList.Count
					? null
					: this.flatList[ index ];
			}
		}

		/// <summary>
		/// Returns the first element in the list.
		/// </summary>
		internal UIElement First
		{
			get
			{
				return this.flatList.Count == 0
					? null
					: this.flatList[ 0 ];
			}
		}


		/// <summary>
		/// Returns the last element in the list.
		/// </summary>
		internal UIElement Last
		{
			get
			{
				return this.flatList.Count == 0
					? null
					: this.flatList[ this.flatList.Count - 1 ];
			}
		}
	}
}
