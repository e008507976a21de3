/*
 * Builds a flat, navigation-ordered list of the timeline's column headers, with an interval's
 * label element placed just before the first header of that interval, and answers arrow-key
 * navigation over that list. Populate clears and refills the same list, so it can be rerun on
 * every read of the manager's Intervals property. Left, Right, Next and Previous step through the
 * list, and stepping forward past its end hands off to the first owner element. Up and Down
 * instead search for an element that overlaps the current one horizontally.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Section508
{
	/// <summary>
	/// A specific list that extends the AccessibleElementListBase to provide the particulars of finding the accessible UIElements.
	/// </summary>
	internal class IntervalList : AccessibleElementListBase
	{
		internal IntervalList( UltraTimelineView control ) : base( control )
		{
		}

		/// <summary>
		/// The base constructor calls this before any subclass constructor body runs; flatList is
		/// still null on that first call and is created here, and later calls reuse it.
		/// </summary>
		internal override void Populate( UltraTimelineView control )
		{
			if ( this.flatList == null )
				this.flatList = new List< UIElement >( 10 );
			else
				this.flatList.Clear();

			DateTimeIntervalsCollectionBase visibleIntervals = control.VisibleIntervals;
			UIElement uiElement = control.UIElement;
			UIElementsCollection uiElements = null; 
			Dictionary< DateTimeInterval, DateTimeIntervalLabelUIElement > allAreaLabelElements = null;

			DateTimeIntervalLabelAreaUIElement allAreaLabelAreaElement = uiElement.GetDescendant( typeof( DateTimeIntervalLabelAreaUIElement ) ) as DateTimeIntervalLabelAreaUIElement;
			if ( allAreaLabelAreaElement != null )
			{
				// Maps each interval to its label element so the header loop below can look labels
				// up by interval; sized to the count of visible intervals.
				allAreaLabelElements = new Dictionary< DateTimeInterval, DateTimeIntervalLabelUIElement >( visibleIntervals.Count );
				uiElements = allAreaLabelAreaElement.ChildElements;

				foreach ( UIElement item in uiElements )
				{
					DateTimeIntervalLabelUIElement label = item as DateTimeIntervalLabelUIElement;
					if ( label != null )
						allAreaLabelElements.Add( label.DateTimeInterval, label );
				}
			}

			ColumnHeaderAreaUIElement headerArea = uiElement.GetDescendant( typeof(ColumnHeaderAreaUIElement) ) as ColumnHeaderAreaUIElement;
			if ( headerArea != null )
			{
				uiElements = headerArea.ChildElements;
				DateTimeInterval currentInterval = null;

				foreach( UIElement item in uiElements )
				{
					ColumnHeaderUIElement header = item as ColumnHeaderUIElement;
					if ( header != null )
					{
						// A label is added only when the header's interval differs from the
						// previous header's; e.g. headers H1(A), H2(A), H3(B) give [LabelA, H1,
						// H2, LabelB, H3] when both intervals have label text and label elements.
						if ( currentInterval != header.DateTimeInterval )
						{
							currentInterval = header.DateTimeInterval;

							// The lookup is skipped when no label area was found, in which case
							// only headers go into the list.
							if ( allAreaLabelElements != null 
								&& !String.IsNullOrEmpty(currentInterval.LabelText) )
							{
								DateTimeIntervalLabelUIElement labelElem = null;
								if ( allAreaLabelElements.TryGetValue( currentInterval, out labelElem ) )
								{
									this.flatList.Add(labelElem);
								}
							}
						}

						this.flatList.Add( item );
					}
				}
			}
		}

		internal UIElement GetNavigationTarget( UIElement item, System.Windows.Forms.AccessibleNavigation direction )
		{
			int targetIndex = -1;
			int currentItemIndex = this.flatList.IndexOf( item );

			// Return null if the item is not found or invalid.
			if ( currentItemIndex < 0 )
				return null;

			switch (direction)
			{
				case System.Windows.Forms.AccessibleNavigation.Left:
				case System.Windows.Forms.AccessibleNavigation.Right:
				case System.Windows.Forms.AccessibleNavigation.Next:
				case System.Windows.Forms.AccessibleNavigation.Previous:
				{
					// Left and Previous move backward in list order; Right and Next move forward.
					bool isNext = direction == System.Windows.Forms.AccessibleNavigation.Right || direction == System.Windows.Forms.AccessibleNavigation.Next;
					UIElement nextItem = this.GetNextOrPreviousItem( item, isNext ); 
						
					if ( nextItem != null )
						return nextItem;

					// If we don't have a next item, and we're currently going to the next item, go to the owner collection.
					return isNext ? this.control.AccessibleObjectManager.Owners.First : null;
				}
				case System.Windows.Forms.AccessibleNavigation.Up:
				case System.Windows.Forms.AccessibleNavigation.Down:
				{
					bool up = direction == System.Windows.Forms.AccessibleNavigation.Up; 
					System.Drawing.Rectangle rect = item.Rect;
					// Up scans from the current index toward 0 and Down toward the end, so the
					// first match is the nearest element in list order in that direction.
					int endIndex = up ? -1 : this.flatList.Count;
					int increment = up ? -1 : 1;
					UIElement nextItem = null;
					System.Drawing.Rectangle nextRect;
                    int index = currentItemIndex;
					while ( index != endIndex )
					{
						nextItem = this.flatList[ index ];
						if ( nextItem != item )
						{
							nextRect = nextItem.Rect;
							// The candidate is given the item's vertical extent, so IntersectsWith
							// tests only horizontal overlap; e.g. an item spanning X 100–150
							// matches a candidate spanning X 140–200.
							nextRect.Y = rect.Top;
							nextRect.Height = rect.Height;
							if ( nextRect.IntersectsWith( rect ) )
							{
								targetIndex = index;
								break;
							}
						}

                        index += increment;
					}	
				}
					// targetIndex stays -1 if the scan found no overlapping element.
					break;

			}
			
			// The Up/Down scan records targetIndex; null is returned when no match was found and
			// for any other direction.
			return targetIndex >= 0 ? this.flatList[ targetIndex ] : null;
		}
	}
}
