using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.Timeline;
using System.Drawing.Drawing2D;

using System.Security.Permissions;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using System.Windows.Forms.VisualStyles;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// Main UI element of the <see cref="UltraTimelineView"/> control.
	/// </summary>
    [Infragistics.InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class UltraTimelineViewUIElement : ControlUIElementBase	
    {

        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="UltraTimelineViewUIElement"/>
        /// </summary>
        /// <param name="timeLineView"></param>
        public UltraTimelineViewUIElement(UltraTimelineView timeLineView)
            :base((Control)timeLineView, timeLineView)
        {
            
        }

        #endregion Constructor


        #region ControlUIElementBase Implementation 

        #region Misc

        /// <summary>
        /// This method just doesn't allow this element to paint itself.
        /// </summary>
        /// <param name="drawParams">Drawing parameters</param>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
        }


        /// <summary>
        /// Returns <see cref="UltraTimelineView.BorderStyle"/>
        /// </summary>
        public override UIElementBorderStyle BorderStyle 
        {
            get
            {
                return this.TimelineView.BorderStyle;
            }
        }

        /// <summary>
        /// Returns <see cref="Border3DSide.All"/>
        /// </summary>
        public override Border3DSide BorderSides 
        {
            get
            {
                return Border3DSide.All;
            }
        }


        /// <summary>
        /// Property: Returns the capacity of the child element array passed to
        /// the child element collection constructor
        /// </summary>
        protected override int ChildElementArrayCapacity
        {
            get
            {
                // Room for the client area and two scroll bars, with spare capacity.
                return 6;
            }
        }

        /// <summary>
        /// Calls our <see cref="TimelineViewAppearanceManager"/> to fill in the appearance properties for this UI element.  
        /// </summary>
        /// <param name="appearance"></param>
        /// <param name="requestedProps"></param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Resolve the appearance from the UltraTimelineView's appearance
            // manager, limited to the control element properties.
            //
			AppearancePropFlags requestFlags = requestedProps & TimelineControlAppearanceManagerBase.ControlElementProperties;
			// A masked copy of the flags is passed. Properties outside ControlElementProperties
			// are left unresolved for the base class to handle.
			this.TimelineView.AppearanceManager.ResolveControlAppearanceHelper( ref appearance,
				ref requestFlags );
        }




        /// <summary>
        /// Overridden. Handles setting focus.
        /// </summary>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        protected override bool OnPreMouseDown(ref MouseMessageInfo msgInfo)
        {
            // Allow the user to focus on the control by clicking it
            UltraTimelineView tlv = this.Control as UltraTimelineView;

            // Focus is taken only when the control is enabled and focus is not already inside it.
            // This avoids pulling focus away from a child that already has it.
            if ( tlv.Enabled && ! tlv.ContainsFocus )
            {
                ScheduleUtilities.FocusIGControl( tlv );
            }

            //return false so our the base class doesn't
            //cause the client area elements to lose their
            //selected state
            return false;
        }

        #region Enhanced Grid Look

        /// <summary>
        /// The style this element is in.
        /// </summary>
        protected override long CurrentState
        {
            get
            {
                return (long)this.TimelineView.CurrentState;
            }
        }

        /// <summary>
        /// Returns key action mappings to be used with this element.
        /// </summary>
        protected override KeyActionMappingsBase KeyActionMappings
        {
            get
            {
                return this.TimelineView.KeyActionMappings;
            }
        }

        #region UIRole

        /// <summary>
        /// This method actually handles the keyboard action.
        /// </summary>
        /// <param name="actionCode"></param>
        /// <param name="shift"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        protected override bool PerformKeyAction(System.Enum actionCode, bool shift, bool control)
        {
            // Call PerformActionHelper method and pass more information into that method so the 
            // action can be blocked during print preview mode.
            //
            return this.TimelineView.PerformActionHelper((UltraTimelineViewAction)(object)actionCode, shift, control, UIAction.KeyDown);
        }

        /// <summary>
        /// Returns true if the control is in print mode.
        /// </summary>
        public override bool IsPrint
        {
            get
            {
                // Assumes the hosting control derives from UltraScheduleControlBase. The cast
                // throws otherwise.
                return ((UltraScheduleControlBase)(object)this.Control).IsPrint;
            }
        }

        /// <summary>
        /// Overridden. Returns the print color mode. Uses the print document's print color style setting.
        /// </summary>
        public override ColorRenderMode PrintColorMode
        {
            get
            {
                UltraScheduleControlBase scheduleControl = (UltraScheduleControlBase)(object)this.Control;

                // Uses the print document's color style when one is attached. Otherwise it falls
                // back to the base setting.
                if (scheduleControl.PrintDocument != null)
                    return scheduleControl.PrintDocument.PrintColorStyle;

                return base.PrintColorMode;
            }
        }

        /// <summary>
        /// Returns the UIRole who's resolved properties should be used to render this element.
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                UltraTimelineViewRole role = this.TimelineView.ComponentRole as UltraTimelineViewRole;
                // Returns null when the component role is not an UltraTimelineViewRole, and the
                // element then renders without application styling.
                return role != null ? role.GetRole(TimelineViewApplicationStylingRole.TimelineViewControlArea) : null;
            }
        }

        #endregion UIRole

        #endregion Enhanced Grid Look

        #endregion Misc

        #region Child Elements & Positioning

        /// <summary>
        /// Positions the child elements
        /// </summary>
        protected override void PositionChildElements()
        {
            UltraTimelineView timeLineView	= this.TimelineView;
            UIElementsCollection chElemCol	= this.ChildElements;

            // Clears the cached child list so that only the elements added below stay as children.
            // Reusable elements are pulled from chElemCol, which was captured above.
            this.childElementsCollection	= null;

			// Cache the element's rect and the metrics.
			// 
			Rectangle myRect = this.Rect;
			TimelineViewMetrics metrics = timeLineView.Metrics;

			// Cache the scroll manager.
			//
			TimelineViewScrollManager scrollManager	= timeLineView.ScrollManager;

			// Scales the rect by ZoomFactor only when it has not already been scaled down. Scaling
			// twice would shrink the scroll bars and misplace them.
			if ( !this.RectangleIsScaledDown )
				myRect = Utilities.GetRectangleForZoomFactor( myRect, this.ZoomFactor, true );

			// Make sure we use the same rect around the edge or items can
			// get lost since taking into account the border style causes
			// us to change the edges.
			//
			myRect = Utilities.AdjustRectangleForBorders( this, myRect );

			// The horizontal bar is reserved for every visibility setting except Hide, even when
			// no column scrolling is needed.
			bool needsHorzSB = !( timeLineView.ColumnScrollBarVisibility == TimelineViewColumnScrollBarVisibility.Hide );
			bool scrollingRequired = false;
			// hasVertScrollBar only says whether the bar is shown. scrollingRequired, set through
			// the out parameter, says whether it can scroll and is used later to enable it.
			bool hasVertScrollBar = metrics.HasVerticalScrollBar( out scrollingRequired );

			int horzSbHeight, vertSbWidth;
			// timeLineView comes from the Control cast, so it is null only if this element was
			// built for another control type. In that case both sizes become zero and the bars
			// collapse.
			if ( null != timeLineView )
			{
				// Resolve the scroll bar width and height from the calendar
				// look's scroll bar look, if one has been allocated.
				//
				ScrollBarLook sbl = timeLineView.HasCalendarLook
									? timeLineView.CalendarLook.GetScrollBarLookIfAllocated( )
									: null;
				
				// A null ScrollBarLook is passed when the control has no calendar look or none has
				// been allocated. The resolved sizes then come from the component role.
				horzSbHeight = ScrollBarLook.GetHorizontalScrollBarHeightResolved( sbl, timeLineView.ComponentRole );
				vertSbWidth = ScrollBarLook.GetVerticalScrollBarWidthResolved( sbl, timeLineView.ComponentRole );
			}
			else
			{
				horzSbHeight = 0;
				vertSbWidth  = 0;

				Debug.Fail( "An instance of an UltraTimeLineView must be present in order for an UltraTimeViewUIElement to exist!" );
			}

			// Reuses an existing client area element from the previous child list so it is not
			// allocated on every layout pass.
			ClientAreaUIElement clientArea = ClientAreaUIElement.ExtractExistingElement( chElemCol, typeof( ClientAreaUIElement ), true ) as ClientAreaUIElement;
			if ( null == clientArea )
				clientArea = new ClientAreaUIElement( this );

			// The client area rect comes from the metrics, not from myRect. The scroll bars below
			// are placed inside myRect without changing it.
			clientArea.Rect = metrics.ClientArea;

			this.ChildElements.Add( clientArea );


			#region Horizontal Scroll Bar

            // The horizontal bar sits along the bottom edge of the bordered rect. For example, a
            // bottom of 300 and a height of 17 give Y = 283.
            if ( needsHorzSB )
            {
				ScrollBarInfo sbInfo = scrollManager.HScrollBarInfo;
            
				// Both bars are pulled with the same ScrollBarUIElement type, so the element found
				// may have the other orientation. The orientation check stops a vertical bar from
				// being reused as a horizontal one.
				ScrollBarUIElement hsb = 
					ScrollBarUIElement.ExtractExistingElement( chElemCol, typeof(ScrollBarUIElement), true ) as ScrollBarUIElement;
            
				// When a bar is reused, its ScrollBarInfo is not reassigned. Only a new element is
				// created with HScrollBarInfo.
				if ( null == hsb || hsb.Orientation != Orientation.Horizontal )
					hsb = new ScrollBarUIElement( this, sbInfo );

				Rectangle r = myRect;
				r.Height = horzSbHeight;
				r.Y = myRect.Bottom - horzSbHeight;

				// The width is shortened so the horizontal bar does not run under the vertical bar
				// in the bottom-right corner. For example, a width of 400 less 17 leaves 383.
				if ( hasVertScrollBar )
					r.Width -= vertSbWidth;

				hsb.Rect = r;

				this.ChildElements.Add( hsb );
			}

			#endregion // Horizontal Scroll Bar

			#region Vertical Scroll Bar

			if ( hasVertScrollBar )
			{
				ScrollBarInfo sbInfo = scrollManager.VScrollBarInfo;

				ScrollBarUIElement vsb = 
					ScrollBarUIElement.ExtractExistingElement( chElemCol, typeof(ScrollBarUIElement), true ) as ScrollBarUIElement;

				// The same orientation check applies here, because the extraction may return the
				// horizontal bar.
				if ( null == vsb || vsb.Orientation != Orientation.Vertical )
					vsb = new ScrollBarUIElement( this, sbInfo );

				Rectangle r = myRect;
				r.Width = vertSbWidth;
				r.X = myRect.Right - vertSbWidth;

				// The height is shortened whenever a horizontal bar is reserved, leaving the
				// corner square empty. For example, a height of 300 less 17 leaves 283.
				if ( needsHorzSB )
					r.Height -= horzSbHeight;

				vsb.Rect	= r;


				// Make the scroll bar disabled if there is no scrolling required.
				// hasVertScrollBar is true when the vertical scroll bar is shown. This doesn't mean
				// that there is scrolling required. So check the variable returned from this method
				// called scrollingRequired.
				//
				vsb.Enabled = scrollingRequired;
                
				this.ChildElements.Add(vsb);
			}

			#endregion // Vertical Scroll Bar
		}

		#endregion // Child Elements & Positioning

		#region OnBeforeDisplayToolTip

		/// <summary>
		/// Overridden. Intercepts the element's tool tip.
		/// </summary>
		/// <param name="ultraControl"></param>
		/// <param name="element"></param>
		/// <param name="toolTipInfo"></param>
		/// <param name="trigger"></param>
		/// <returns></returns>
		protected override bool OnBeforeDisplayToolTip( IUltraControl ultraControl, UIElement element
			, ref ToolTipInfo toolTipInfo, ControlUIElementBase.ToolTipTrigger trigger )
		{
			// Tooltip handling is passed to the control, and its result decides whether the
			// tooltip is shown or overridden.
			return this.TimelineView.DisplayToolTipHelper( element, ref toolTipInfo );
		}

		#endregion // OnBeforeDisplayToolTip

        #endregion ControlUIElementBase Implementation 

        /// <summary>
        /// Returns the <see cref="UltraTimelineView"/> this element belongs to.
        /// </summary>
        public UltraTimelineView TimelineView
        {
            get
            {
                return base.Control as UltraTimelineView;
            }
        }
    }
}
