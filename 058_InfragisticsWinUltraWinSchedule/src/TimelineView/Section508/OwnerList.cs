/*
 * Collects the timeline's owner-level elements into one flat list for forward and back navigation.
 * For each owner element under the client area it adds, in this order: the owner header when owner
 * headers are shown, then the activity elements, then the activity scroll buttons. At either end
 * of the list, navigation moves to a neighbouring region. Moving forward goes to the horizontal
 * scroll bar, or the vertical one if there is none, and moving back goes to the last interval
 * element.
 */
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Section508
{
	/// <summary>
	/// A specific list that extends the AccessibleElementListBase to provide the particulars of finding the accessible UIElements.
	/// </summary>
	internal class OwnerList : AccessibleElementListBase
	{
		internal OwnerList( UltraTimelineView control ) : base( control )
		{
		}

		internal override void Populate( UltraTimelineView control )
		{
			if ( this.flatList == null )
				this.flatList = new List< UIElement >( 10 );
			else
				this.flatList.Clear();

			UIElement uiElement = control.UIElement;
			VisibleOwnersCollection visibleOwners = control.VisibleOwners;

			// Only a capacity hint for the list below: one element when owners are merged,
			// otherwise the number of owners in view.
			int elemCount = control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Merged ? 1 : control.OwnersInView;
			List< OwnerUIElement > elements = new List< OwnerUIElement >( elemCount );

			ClientAreaUIElement clientArea = uiElement.GetDescendant( typeof( ClientAreaUIElement ) ) as ClientAreaUIElement;
			if ( clientArea != null )
			{
				foreach ( UIElement owner in clientArea.ChildElements )
					if ( owner is OwnerUIElement )
						elements.Add( owner as OwnerUIElement );
			}

			if ( elements.Count > 0 )
			{
				// When headers are hidden, each owner contributes only its activities and scroll
				// buttons.
				bool showHeaders = control.OwnerHeadersVisibleResolved;
				List< ActivityScrollButtonUIElement > scrollButtons;

				foreach ( OwnerUIElement ownerElem in elements )
				{
					if ( showHeaders )
					{
						OwnerHeaderUIElement headerElem = ownerElem.GetDescendant( typeof( OwnerHeaderUIElement ) ) as OwnerHeaderUIElement;
						if ( headerElem != null )
							this.flatList.Add( headerElem );
					}
					
					ActivityAreaUIElement activityAreaElem = ownerElem.GetDescendant( typeof( ActivityAreaUIElement ) ) as ActivityAreaUIElement;

					if ( activityAreaElem != null )
					{
						// Scroll buttons are held back and appended after the loop, so they follow
						// every activity of this owner whatever the child order; e.g. children
						// [ScrollUp, A1, A2] give [A1, A2, ScrollUp].
						scrollButtons = new List< ActivityScrollButtonUIElement >( 2 );
						
						foreach ( UIElement item in ( (UIElement)activityAreaElem ).ChildElements )
						{
							if ( item is ActivityUIElementBase )
								this.flatList.Add( item as ActivityUIElementBase );

							if ( item is ActivityScrollButtonUIElement )
								scrollButtons.Add( item as ActivityScrollButtonUIElement );
						}

						foreach ( ActivityScrollButtonUIElement scrollButton in scrollButtons )
						{
							this.flatList.Add( scrollButton );
						}
					}

				}
			}
		}

		internal UIElement GetNavigationTarget( UIElement item, System.Windows.Forms.AccessibleNavigation direction )
		{
			switch (direction)
			{
				case System.Windows.Forms.AccessibleNavigation.Left:
				case System.Windows.Forms.AccessibleNavigation.Right:
				case System.Windows.Forms.AccessibleNavigation.Next:
				case System.Windows.Forms.AccessibleNavigation.Previous:
				{
					bool isNext = direction == System.Windows.Forms.AccessibleNavigation.Right || direction == System.Windows.Forms.AccessibleNavigation.Next;
					UIElement nextItem = this.GetNextOrPreviousItem( item, isNext ); 
						
					if ( nextItem != null )
						return nextItem;
						
					// If we don't have a next item, go to the scroll bar when moving forward, or to the last interval when moving back.
					
					return isNext ? control.AccessibleObjectManager.GetScrollBarElement( true ) : control.AccessibleObjectManager.Intervals.Last;
				}
				// Up and Down have no target among owner elements.
				default:
					return null;
			}

		}
	}
}
