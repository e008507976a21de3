/*
 * Represents one owner row, created and recycled by ClientAreaUIElement; in Merged grouping a
 * single row stands for all owners. The owner is stored as PrimaryContext. Owner falls back to the
 * unassigned owner when none is set, and ActivityOwner returns null in Merged grouping, which
 * ActivityAreaUIElement reads to choose its activities and scroll position. Layout places an
 * optional owner header at the left and the activity area over the rest.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.Layout;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.Misc;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// UI element which represents a merged or separate activity owner.
	/// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public class OwnerUIElement : ContainerUIElementBase, ISelectableItem
	{
		#region Constructor
		
		/// <summary>
		/// Constructor. Called from <see cref="ClientAreaUIElement"/>'s PositionChildElements.
		/// </summary>
		/// <param name="owner">The underlying <see cref="Owner"/>.</param>
		/// <param name="parent">The parent <see cref="ClientAreaUIElement"/>.</param>        
		public OwnerUIElement( Owner owner, ClientAreaUIElement parent )
            : base( parent )
		{
			// The constructor and recycling both store the owner through Initialize.
			this.Initialize( owner );
		}
		#endregion

		#region Base Class Overrides

		#region PositionChildElements

		internal override void PositionChildElements(
			ITimelineControl timelineControl, 
			TimelineMetricsBase metrics, 
			UIElementsCollection oldElements, 
			Rectangle rectInsideBorders)
		{
			// Layout runs from left to right, narrowing rect as each part is placed.
			Rectangle rect = rectInsideBorders;

			// create the column headers rect if the column headers are visible
			if (timelineControl.OwnerHeadersVisibleResolved)
			{
				UIElement existingElement = ExtractExistingElement(oldElements, typeof(OwnerHeaderUIElement), true);
				OwnerHeaderUIElement ownerHeaderUI = existingElement as OwnerHeaderUIElement;
				if (null == ownerHeaderUI)
					ownerHeaderUI = new OwnerHeaderUIElement( this );
				else
					ownerHeaderUI.Initialize();

				// the header occupies the full height of the client area
				int headerWidth			= metrics.OwnerHeaderHeight;
				Rectangle headerRect	= rect;
				// The header spans the full row height, and its width is OwnerHeaderHeight. For
				// example, a row with X = 0 and width 600 and a header of 80 leaves the activity
				// area at X = 80 with width 520.
				headerRect.Width		= headerWidth;

				// shrink the remaining rect area
				rect.X		+= headerWidth;
				rect.Width	-= headerWidth;
				
				ownerHeaderUI.Rect = headerRect;
				this.ChildElements.Add(ownerHeaderUI);
			}

            // The activity area is always added; with headers hidden it covers the whole row.
            ActivityAreaUIElement activityAreaUI = ExtractExistingElement( oldElements, typeof(ActivityAreaUIElement), true ) as ActivityAreaUIElement;
            if ( activityAreaUI == null )
                activityAreaUI = new ActivityAreaUIElement( this );

            Rectangle activityRect = rect;
            activityAreaUI.Rect = activityRect;
            this.ChildElements.Add(activityAreaUI);
	    }
        #endregion
        #endregion
		#region Interface Implementations

        #region ISelectableItem Interface Implementations

            /// <summary>
            /// The row can be selected but is never draggable or a tab stop, and it always reports
            /// itself as not selected.
            /// </summary>
            bool ISelectableItem.IsDraggable
		{
			get { return false; }
		}

            bool ISelectableItem.IsSelectable
		{
			get { return true; }
		}

            bool ISelectableItem.IsSelected
		{
			get { return false; }
		}

            bool ISelectableItem.IsTabStop
		{
			get { return false; }
		}
		#endregion
		#endregion
		#region Properties

		#region Public Properties
		/// <summary>
		/// Returns the underlying <see cref="Owner"/>
		/// </summary>
		public Owner Owner
		{
			get
			{
				UltraTimelineView timelineView = this.Control as UltraTimelineView;
				// A recycled or merged row without an Owner context falls back to the calendar's
				// unassigned owner.
				Owner owner = this.PrimaryContext as Owner;

				return owner == null ? timelineView.CalendarInfo.Owners.UnassignedOwner : owner;
			}
		}
		#endregion // Public Properties

		#region Internal Properties

		#region ActivityOwner

		internal Owner ActivityOwner
		{
			get
			{
				UltraTimelineView timelineView = this.Control as UltraTimelineView;

				// Also null outside a timeline view, so callers treat null as no specific owner.
				return timelineView == null || timelineView.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Merged 
					? null																// return null if we are merged..
					: this.Owner;
			}
		}
		#endregion // ActivityOwner
		#endregion // Internal Properties

        #region Base Class Overrides

        public override ISelectableItem SelectableItem
        {
            // The element acts as its own selectable item through the ISelectableItem members
            // above.
            get { return this; }
        }

        #region UIRole

        public override UIRole UIRole
        {
            get
            {
                UltraTimelineView timeline = this.Control as UltraTimelineView;
                if (timeline != null)
                {
                    UltraTimelineViewRole role = timeline.ComponentRole as UltraTimelineViewRole;

                    // Uses the ScheduleOwner role from the view's styling role, or null when that
                    // role is unavailable.
                    return role != null ? role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleOwner) : null;
                }

                return null;
            }
        }
        #endregion //UIRole

        #endregion Base Class Overrides

        #region Methods

        #region Public Methods
		/// <summary>
		/// Initializes the element
		///	<remarks>Called when a cached element is being recycled.</remarks>
		/// </summary>
		/// <param name="owner">The underlying <see cref="Owner"/>.</param>
		public void Initialize( Owner owner )
		{
			// Replacing the context changes what Owner and ActivityOwner return, which is how a
			// recycled element is repointed to a different owner.
			this.PrimaryContext = owner;
		}

		#endregion // Public Methods

		#endregion // Methods	
		#endregion // Properties
	}
}
