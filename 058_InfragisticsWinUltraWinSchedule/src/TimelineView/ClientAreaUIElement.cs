/*
 * Lays out the timeline view's client area. An optional header strip along the top holds a
 * date/time interval label box at the left and the column-header area beside it. Below it is a
 * vertical stack of OwnerUIElement rows. In Separate grouping there is one row per visible owner,
 * starting at the vertical scroll value; otherwise a single row for the unassigned owner stands
 * for all owners. Mouse panning is forwarded to the scroll manager.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// Client area element of the timeline view.
	/// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public class ClientAreaUIElement : UIElement
	{
        #region Constructor

        public ClientAreaUIElement(UltraTimelineViewUIElement controlElement)
            : base(controlElement) { }

        #endregion Constructor
        
		#region Base Class Overrides
        #region InitAppearance

        /// <summary>
        /// Uses the control-level appearance; outside a timeline view nothing is resolved.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraTimelineView timelineView = this.Control as UltraTimelineView;
            if (timelineView == null)
                return;

            TimelineViewAppearanceManager appearanceMgr = timelineView.AppearanceManager;
            appearanceMgr.ResolveControlAppearanceHelper(ref appearance, ref requestedProps);
        }
        #endregion // InitAppearance

        #region PositionChildElements
        
        protected override void PositionChildElements()
        {
            // The old children are kept for recycling and the collection is cleared, so any
            // element not re-added is dropped.
            UIElementsCollection oldElements = this.ChildElements;
            childElementsCollection = null;

            object ctl = this.Control;
            UltraTimelineView timelineView = ctl as UltraTimelineView;
			UltraCalendarInfo ci = timelineView.CalendarInfo;
			TimelineViewMetrics metrics = timelineView.Metrics;
            TimelineViewScrollManager scrollMgr = timelineView.ScrollManager;
            Rectangle rectInsideBorders = this.RectInsideBorders;
            Rectangle rect = rectInsideBorders;
			int ownersInView = timelineView.OwnersInView;

			// A zero or negative width leaves the area with no children.
			if ( rect.Width <= 0 )
                return;

            // Create rec elements for column header area if it exists..
            int colHeaderHeight = metrics.ColumnHeaderAreaHeight;

            if (colHeaderHeight > 0)
            {
                // position the date/time interval label area..
                int dateTimeIntervalLabelAreaWidth = metrics.OwnerHeaderHeight;

                // The label box width is OwnerHeaderHeight, the same value OwnerUIElement uses for
                // its header width, so the box sits above the owner header column.
                if (dateTimeIntervalLabelAreaWidth > 0)
                {
                    UIElement existingElement = ExtractExistingElement(oldElements, typeof(DateTimeIntervalLabelAreaUIElement), true);
                    DateTimeIntervalLabelAreaUIElement dtilAreaUI = existingElement as DateTimeIntervalLabelAreaUIElement;
                    if (null == dtilAreaUI)
                        dtilAreaUI = new DateTimeIntervalLabelAreaUIElement(this);

                    Rectangle newRect = rect;

                    newRect.Height = colHeaderHeight;
                    newRect.Width = dateTimeIntervalLabelAreaWidth;

                    dtilAreaUI.Rect = newRect;
                    this.ChildElements.Add(dtilAreaUI);
                }

                // position the header area..
                UIElement chauie = ExtractExistingElement(oldElements, typeof(ColumnHeaderAreaUIElement), true);
                ColumnHeaderAreaUIElement rUI = chauie as ColumnHeaderAreaUIElement;
                if (null == rUI)
                    rUI = new ColumnHeaderAreaUIElement(this);

                Rectangle newRect2 = rect;
                // The header area takes the rest of the strip; with no label box it spans the full
                // width.
                newRect2.X += dateTimeIntervalLabelAreaWidth;
                newRect2.Width -= dateTimeIntervalLabelAreaWidth;

                newRect2.Height = colHeaderHeight;
                rUI.Rect = newRect2;
                this.ChildElements.Add(rUI);

                // The owner rows start directly below the header strip.
                rect.Y += colHeaderHeight;
                rect.Height -= colHeaderHeight;
            }

			// set up the temp rect that will contain all of the row components..
			Rectangle tempRect = rect;


			//////////////////
			// Owner elements
			//////////////////
			//
			{
				bool visibleOwnersOnly		= timelineView.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;
				VisibleOwnersCollection owners = ci.VisibleOwners;

				// in the case we are showing all owners, then create the owner elements, one per vertical space

				// cache the count of owners to create or verify
				int ownerCount  = visibleOwnersOnly 
					? owners.Count
					: 1;							// we're creating only one element for all owners in the merged case

				// In Separate grouping with no visible owners, no rows are created.
				if ( ownerCount == 0 )
					return;

				// get the width of one owner row
				int ownerHeight = metrics.GetOwnerWidth();

				// get the owner scroll value - only matters when visibleOwnerOnly flag is true.
				int vScrollValue = visibleOwnersOnly 
					? scrollMgr.VScrollValue
					: 0;

				for ( int i = vScrollValue; i < ownerCount; i++ )
				{
					Owner owner = visibleOwnersOnly 
						? owners[ i ] 
						: ci.Owners.UnassignedOwner;

					UIElement existingElement = ExtractExistingElement(oldElements, typeof(OwnerUIElement), true);
					OwnerUIElement ownerElement = existingElement as OwnerUIElement;
					if (null == ownerElement)
						ownerElement = new OwnerUIElement( owner, this );
					else
						ownerElement.Initialize(owner);

					// position this owner element
					Rectangle ownerTempRect = tempRect;
					// Each row is one owner-row size tall, from GetOwnerWidth, except the row at
					// position ownersInView - 1, which takes all remaining height. For example,
					// with three owners in view and a scroll value of 2, the row for owner index 4
					// fills the rest. The loop stops once the space left is smaller than a full
					// row or the position passes ownersInView.
					int actualHeight = i - vScrollValue == ownersInView - 1 ? tempRect.Height : ownerHeight;
					ownerTempRect.Height = actualHeight;
					ownerElement.Rect = ownerTempRect;
					this.ChildElements.Add( ownerElement );

					tempRect.Y += actualHeight;
					tempRect.Height -= actualHeight;

					if ( i - vScrollValue > ownersInView || tempRect.Height < ownerHeight )
						break;
				}
			}
		}
        #endregion // PositionChildElements

		#region SupportsVerticalMousePanning

		protected override bool SupportsVerticalMousePanning
		{
			get
			{
				UltraTimelineView timeline = this.Control as UltraTimelineView;

				TimelineViewMetrics metrics = timeline.Metrics;
				bool hasVScroll;
				// Vertical panning is enabled only when both values obtained from
				// HasVerticalScrollBar are true.
				bool hasHScroll = metrics.HasVerticalScrollBar( out hasVScroll );

				return hasVScroll && hasHScroll;
			}
		}

		#endregion // SupportsVerticalMousePanning

		#region OnMousePanVertical

		protected override void OnMousePanVertical( int delta )
		{
			UltraTimelineView timeline = this.Control as UltraTimelineView;

			// Pass the delta along to the Scroll manager
			timeline.ScrollManager.ProcessMousePan( Orientation.Vertical, delta );
		}

		#endregion // OnMousePanVertical

		#region SupportsHorizontalMousePanning

		protected override bool SupportsHorizontalMousePanning
		{
			get
			{
				UltraTimelineView timeline = this.Control as UltraTimelineView;

				TimelineViewMetrics metrics = timeline.Metrics;

				// Horizontal panning follows whether the metrics report a horizontal scroll bar.
				return metrics.HasHorizontalScrollBar;
			}
		}

		#endregion // SupportsHorizontalMousePanning

		#region OnMousePanHorizontal

		protected override void OnMousePanHorizontal( int delta )
		{
			UltraTimelineView timeline = this.Control as UltraTimelineView;

			// Pass the delta along to the Scroll manager
			timeline.ScrollManager.ProcessMousePan( Orientation.Horizontal, delta );
		}

		#endregion // OnMousePanHorizontal
		#endregion // Base Class Overrides		
	}
}
