/*
 * Lays out the owner columns of a month or week view side by side, starting from the owner at the
 * current horizontal scroll position, and places one horizontal scroll bar beneath them when the
 * control calls for it. PositionChildElements walks the visible owners and reuses OwnerUIElement
 * and scroll bar children from the previous layout where it can. It gives each column the width
 * the control reports for its visible slot and stops once the control's resolved visible owner
 * count is filled. The control is looked up from Control once and cached for later passes.
 */
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A UIElement containing the regions of a <see cref="UltraMonthViewSingle"/> where owners are displayed.
	/// </summary>
	public class OwnerAreaUIElement : UIElement
	{
		/// <summary>
		/// Cache filled on the first read of the UltraMonthViewSingleBase property;
		/// PositionChildElements reads that property before it uses this field directly.
		/// </summary>
		private UltraMonthViewSingleBase ultraMonthViewSingleBase = null;

		public OwnerAreaUIElement( UIElement parent ) : base( parent )
		{
		}

        /// <summary>
        /// Index into CalendarInfo.VisibleOwners of the first owner column shown; the layout loop
        /// starts there.
        /// </summary>
        internal int HorizontalScrollPos
        {
            get
            {
				return this.UltraMonthViewSingleBase.HorizontalScrollPos;
            }
        }

        /// <summary>
        /// returns the <see cref="UltraMonthViewSingleBase"/> instance to which this element instance belongs.
        /// </summary>
        public UltraMonthViewSingleBase UltraMonthViewSingleBase
        {
            get
            {
				if ( null == this.ultraMonthViewSingleBase )
					this.ultraMonthViewSingleBase = this.Control as UltraMonthViewSingleBase;

				return this.ultraMonthViewSingleBase;
            }
        }

		#region Overrides

		/// <summary>
		/// Overridden. Allows the element to calculate its logical <see cref="UIElement.Rect"/>.
		/// </summary>
		protected override void PositionChildElements( )
		{
			// Get the existing collection so we can reuse it if possible.
			//
			UIElementsCollection oldElements = this.childElementsCollection;

			// Cleared so the Add calls below build the child list anew, while oldElements still
			// holds the previous children for ExtractExistingElement to hand back.
			this.childElementsCollection = null;

			Rectangle rect = this.RectInsideBorders;

			// position all the months, count in the owner headers and pre-week area width
			//
			UltraMonthViewSingleBase monthViewSingleBase = this.UltraMonthViewSingleBase;

			UltraCalendarInfo calendarInfo = monthViewSingleBase.CalendarInfo;

				// Reads the field rather than the property; the property read just above has
				// already filled it.
				bool showHorizontalScrollbar = 
					this.ultraMonthViewSingleBase.ShouldDisplayHorizontalScrollBar;
				int horizontalScrollbarHeight;
				// When a bar is shown, every column is shortened by its height so the bar fits
				// below them; with no bar the height stays zero and columns keep the full height.
				if ( showHorizontalScrollbar )
				{
					Infragistics.Win.UltraWinScrollBar.ScrollBarLook horizontalScrollBarLook = monthViewSingleBase.HasCalendarLook ? monthViewSingleBase.CalendarLook.GetScrollBarLookIfAllocated( ) : null;
					horizontalScrollbarHeight = Infragistics.Win.UltraWinScrollBar.ScrollBarLook.GetHorizontalScrollBarHeightResolved(horizontalScrollBarLook, monthViewSingleBase.ComponentRole);
				}
				else
					horizontalScrollbarHeight = 0;

				int startIdx = this.HorizontalScrollPos;
				int restWidth = 0;
				for ( int i = startIdx; i < monthViewSingleBase.CalendarInfo.VisibleOwners.Count; i++ )
				{
					int visiblePos = i - startIdx;

					// Leaves the method as soon as the resolved visible owner count is filled, so
					// later owners get no element. Example: scroll position 2 and a count of 3
					// place owners 2, 3 and 4 at visible positions 0, 1 and 2.
					if ( visiblePos == monthViewSingleBase.VisibleOwnerCountResolved )
						return;

					Owner owner = calendarInfo.VisibleOwners[i];

					OwnerUIElement ownerUIElement = UIElement.ExtractExistingElement( oldElements, typeof( OwnerUIElement ), true ) as OwnerUIElement;
					if ( ownerUIElement == null )
						ownerUIElement = new OwnerUIElement( this, owner, visiblePos );
					else
						ownerUIElement.Initialize( owner, visiblePos );

					// Columns go left to right from restWidth, the running total of earlier widths
					// plus spacing. Example: a first column 100 wide puts the second at X + 100 +
					// INTER_OWNER_HORIZONTAL_SPACING.
					Rectangle ownerItemRect = rect;
					ownerItemRect.Width = this.UltraMonthViewSingleBase.GetOwnerColumnWidth( visiblePos );
					ownerItemRect.X += restWidth;
					restWidth += ownerItemRect.Width;
					// The final column is stretched or clipped to end exactly at rect.Right, so it
					// takes up any leftover pixels; every other column adds the spacing gap after
					// itself.
					if ( visiblePos == this.UltraMonthViewSingleBase.VisibleOwnerCountResolved - 1 ) // last month cannot Extend beyond rect
						ownerItemRect.Width = rect.Right - ownerItemRect.X;
					else
						restWidth += UltraMonthViewSingleBase.INTER_OWNER_HORIZONTAL_SPACING;

					ownerItemRect.Height -= horizontalScrollbarHeight;

					ownerUIElement.Rect = ownerItemRect;

					this.ChildElements.Add( ownerUIElement );

					// The bar's top is the first column's shortened bottom, which is rect.Bottom
					// minus the bar height, so it fills the strip that every column left free.
					if ( showHorizontalScrollbar && visiblePos == 0 )
					{
						Rectangle horizontalScrollbarRect = rect;
						horizontalScrollbarRect.Y = ownerItemRect.Bottom;

						horizontalScrollbarRect.Height = horizontalScrollbarHeight;
						// This runs for the first column only; one scroll bar spans the full width.
						this.AddHorizontalScrollbarUIElement( oldElements, horizontalScrollbarRect );
					}
				}
		}

		#endregion Overrides

		#region AddHorizontalScrollbarUIElement

		/// <summary>
		/// Reuses a scroll bar element from the previous layout when one exists; a new one is bound
		/// to the control's HorizontalScrollbar. Either way it gets the given rect and joins the
		/// current children.
		/// </summary>
		private void AddHorizontalScrollbarUIElement( UIElementsCollection oldElements, Rectangle rect )
		{
			Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement horzScrollbarUIElement = 
				(Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement)UIElement.ExtractExistingElement( 
				oldElements, typeof( Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement ), true );
			if ( horzScrollbarUIElement == null )
				horzScrollbarUIElement = new Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement( this, 
					this.UltraMonthViewSingleBase.HorizontalScrollbar );

			horzScrollbarUIElement.Rect = rect;

			this.ChildElements.Add( horzScrollbarUIElement );
		}

		#endregion AddHorizontalScrollbarUIElement
	}
}
