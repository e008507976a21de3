using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.Misc.CommonControls;
using Msg = System.Windows.Forms.Message;

namespace Infragistics.Win.Misc
{
    /// <summary>
    /// Zooming scales the child controls directly through the ZoomManager, and the enlarged area is
    /// reached by scrolling the client area. Touch and mouse panning therefore move the client
    /// area's scrollbars.
    /// </summary>
    [DefaultEvent("ZoomFactorChanged")]
    [LicenseProvider(typeof(UltraLicenseProvider))]
    [ToolboxItem(true)]
    [DefaultProperty("ZoomProperties")]
    [LocalizedDescription("LD_UltraZoomPanel")]
    public class UltraZoomPanel : UltraPanel, IZoomProvider, ISupportInitialize
    {
        /// <summary>
        /// This is a fraction of the whole scrollable range, not a pixel count. A move smaller than
        /// 0.1% of the range is dropped so that mouse jitter does not scroll.
        /// </summary>
        private const double    PAN_TRESHOLD            = 0.001;    // the pan using the mouse should not occur unless the pixels to move are beyond this rate.
        /// <summary>
        /// One wheel notch changes ZoomFactor by 1/10. For example, a delta of 120 with a
        /// MouseWheelScrollDelta of 120 adds 0.1, and -240 subtracts 0.2.
        /// </summary>
        private const float     MOUSEWHEEL_ZOOM_DIVIDER = 10f;      // Mouse delta value will be divided with this value
        private const string    HIDDEN_CONTROL_NAME     = "Infragistics.UltraZoomPanel.Hidden.Internal.ScrollControl";

		/// <summary>
		/// This is the key for this event in EventsOptimized. It is shared by all instances, so it
		/// must stay static and readonly.
		/// </summary>
		private static readonly object EVENT_ZOOMFACTORCHANGED  = new object();

        private ZoomProperties zoomProperties;
        private ZoomManager manager;
        private bool mousePanningInProcess;
        private Point lastMouseDownPoint = Point.Empty;
        private bool isInitializing;
        /// <summary>
        /// This holds a zoom factor that arrived between BeginInit and EndInit. EndInit applies it
        /// again once the children exist. It is null when nothing is waiting.
        /// </summary>
        private float? pendingZoomFactorToApply = null;
        
		public UltraZoomPanel()
        {		
            // The manager must exist before any zoom factor change is applied, because
            // OnZoomFactorChanged calls it for every child.
            this.manager = new ZoomManager( this ); 
            // The panel always scrolls, so that zoomed content larger than the client area can be
            // reached. The AutoScroll property below therefore cannot turn scrolling off.
            this.ClientArea.InternalSetAutoScroll(true);
        }

        [LocalizedDescription("UltraZoomPanel_P_ZoomProperties")]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		[LocalizedCategory("LC_Behavior")]
        public ZoomProperties ZoomProperties
        {
            get
            {
                // The zoom properties object is created lazily on first access. Code that must not
                // create it, such as serialization, Dispose and ShouldProvideHiddenControl, reads
                // the field instead of this property.
                if ( null == this.zoomProperties )
                {
                    this.zoomProperties = new ZoomProperties( );
                    // Every property change on the object comes back through
                    // OnSubObjectPropChange. Dispose must remove this same handler.
                    this.zoomProperties.SubObjectPropChanged += new SubObjectPropChangeEventHandler( this.SubObjectPropChangeHandler );
                }
                return this.zoomProperties;
            }
        }

        /// <summary>
        /// Indicates if the ZoomProperties property should be serialized
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeZoomProperties()
        {
            // If there is anything to serialize call ZoomProperties.ShouldSerialize(),
            // otherwise we can return false
            return this.zoomProperties != null && this.zoomProperties.ShouldSerialize();
        }

        /// <summary>
        /// Resets this subobject to its default values
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetZoomProperties()
        {
            // If nothing differs from the defaults, or the object was never created, there is
            // nothing to reset. This check also avoids creating the object just to reset it.
            if ( this.ShouldSerializeZoomProperties() )
                this.zoomProperties.Reset();
        }

        private ZoomPanelMessageFilter Filter
        {
            get { return ZoomPanelMessageFilter.Instance; }
        }

        /// <summary>
        /// This method applies a new factor: it resizes the scrollable area, rescales each direct
        /// child of the client area, and then raises ZoomFactorChanged.
        /// </summary>
        internal void OnZoomFactorChanged( float newZoomFactor)
        {
            // During initialization the factor is recorded so that EndInit can apply it again. Any
            // other call clears the pending value, so EndInit does not apply a stale one.
            if (this.isInitializing)
                this.pendingZoomFactorToApply = newZoomFactor;
            else
                this.pendingZoomFactorToApply = null;

            try
            {
                // Painting and scrollbar recalculation are suspended while all children change
                // size, and the finally block resumes them. This way a single layout pass follows
                // instead of one per child.
                this.BeginUpdate();

                this.ClientArea.AdjustFormScrollbarsSuspended = true;
                // The scroll size is set before the children are rescaled, so that the scrollbars
                // already cover the zoomed extent.
                this.VerifyScrollableArea(newZoomFactor);

                foreach (Control item in this.ClientArea.Controls )
                {
                    this.manager.ZoomControl(item);
                }
            }
            finally
            {
                this.ClientArea.AdjustFormScrollbarsSuspended = false;
                this.EndUpdate();
            }

            // The event is raised only after the update has ended. Handlers therefore see the
            // children already zoomed and painting resumed.
            this.RaiseZoomFactorChangedEvent();
        }

        /// <summary>
        /// A pinch counts as zoom-in when half the gesture distance exceeds how far the center
        /// moved from the origin. For example, with a distance of 100 and a center shift of 30, 50
        /// &gt; 30 gives true.
        /// </summary>
        private bool IsZoomInMovement( Infragistics.Win.Touch.ZoomGestureEventArgs eventArgs )
        {
            int distance = eventArgs.Distance;
            Point origin = eventArgs.Origin;
            Point center = eventArgs.Center;

            double cursorMoveDist = Utilities.GetDistance( center, origin);
            return distance / 2 > cursorMoveDist;
        }

        /// <summary>
        /// This method converts a pixel movement into scrollbar units, in proportion to the
        /// scrollable pixel span. It returns 0 for zero pixels or for a move below PAN_TRESHOLD of
        /// that span.
        /// </summary>
        private int GetScrollUnitsFromPixels(Orientation orientation, int pixels)
        {
            if (pixels == 0)
                return 0;

            // get the scrollbar info which will contain the range of scroll units available for this orientation
            ScrollBarInfo info = orientation == Orientation.Horizontal ? this.ClientArea.GetHorizontalScrollbarInfo() : this.ClientArea.GetVerticalScrollbarInfo();
            // This pixel span comes from the scrollbar info. The thickness of the opposite
            // scrollbar is subtracted next.
            int totalScrollableUnits = info.Maximum - info.MaximumDragValue;

            // get the size of the scroll arrows and subtract the appropriate dimension from our scroll available pixel count
            // since our properties represent the UIElement display area where the scroll arrows are hidden
            ScrollBarLook look = this.HasScrollBarLook ? this.ScrollBarLook : null;
            // The horizontal direction subtracts the vertical scrollbar width, and the vertical
            // direction subtracts the horizontal scrollbar height. If no ScrollBarLook is set, the
            // system metrics are used.
            totalScrollableUnits -= orientation == Orientation.Horizontal ? 
                ( look != null ? look.GetVerticalScrollBarWidthResolved( this ) : SystemInformation.VerticalScrollBarWidth ) : 
                ( look != null ? look.GetHorizontalScrollBarHeightResolved( this ) : SystemInformation.HorizontalScrollBarHeight );

            // compute proportion of pixels that have moved compared to the total available
            double proportion = (double)pixels / (double)totalScrollableUnits;

            // if the proportion of pixels is very small we should not do anything
            if (Math.Abs(proportion) < PAN_TRESHOLD)
                return 0;

            // now multiply this proportion by the range of the current scrollbar
            int range = info.MaximumDragValue - info.Minimum;
            // Worked example: 50 pixels over a span of 500 gives 0.1. With a drag range of 0 to
            // 300, the result is 30 units.
            return (int)Math.Round(range * proportion);
        }

        /// <summary>
        /// Panning runs in the same direction as the drag. The content follows the mouse, so the
        /// scroll value moves by the opposite of the cursor delta.
        /// </summary>
        private void PeformMousePan(Point currentLocation)
        {
            // first pan horizontally
            int deltaX = lastMouseDownPoint.X - currentLocation.X;
            // A drag to the right gives a negative delta, which lowers the horizontal scroll
            // value.
            int deltaOffset = this.GetScrollUnitsFromPixels(Orientation.Horizontal, deltaX);

            if (deltaOffset != 0)
            {
                ScrollBarInfo hInfo = this.ClientArea.GetHorizontalScrollbarInfo();
                this.ClientArea.UpdateScrollInfo(new ScrollEventArgs(ScrollEventType.ThumbPosition, hInfo.Value + deltaOffset), false, hInfo);
                // The anchor advances only on an axis that actually scrolled. Moves below the
                // threshold keep adding up until they are large enough to count.
                lastMouseDownPoint.X = currentLocation.X;
            }

            // now pan vertically
            int deltaY = lastMouseDownPoint.Y - currentLocation.Y;
            deltaOffset = this.GetScrollUnitsFromPixels(Orientation.Vertical, deltaY);

            if (deltaOffset != 0)
            {
                ScrollBarInfo vInfo = this.ClientArea.GetVerticalScrollbarInfo();
                this.ClientArea.UpdateScrollInfo(new ScrollEventArgs(ScrollEventType.ThumbPosition, vInfo.Value + deltaOffset), true, vInfo);
                lastMouseDownPoint.Y = currentLocation.Y;
            }
        }

        /// <summary>
        /// This clears the drag state. Until the next left button press with Ctrl, mouse moves will
        /// not pan.
        /// </summary>
        private void StopMousePan()
        {
            this.mousePanningInProcess = false;
            lastMouseDownPoint = Point.Empty;
        }

        private void RaiseZoomFactorChangedEvent()
        {
            // The handler is looked up at call time, so subscriptions made during the update are
            // honoured.
            EventHandler eventHandler = (EventHandler)this.EventsOptimized[EVENT_ZOOMFACTORCHANGED];

            if (eventHandler != null)
                eventHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// This path runs only when wheel zooming is allowed and Ctrl alone is held. The ZoomFactor
        /// setter clamps the sum into the Min/Max range.
        /// </summary>
        private void PerformMouseWheelZoom(MouseEventArgs e)
        {
            ZoomProperties props = this.ZoomProperties;
            
            if (props.MouseInteractionIsAllowed(true))
            {
                // The cast of e to HandledMouseEventArgs assumes the wheel arguments come from
                // Windows Forms, which passes that type for wheel messages.
                props.ZoomFactor += (e.Delta / SystemInformation.MouseWheelScrollDelta / MOUSEWHEEL_ZOOM_DIVIDER);
                // Marking the event as handled, so it won't be sent to base class, which will scroll the panel
                ((HandledMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// The minimum scroll size is the client size scaled by the zoom factor. For example,
        /// 400x300 at 2.0 gives 800x600.
        /// </summary>
        private void VerifyScrollableArea(float zoomFactor)
		{
			int calculatedWidth, calculatedHeight;

            Size panelSize = this.ClientSize;

            calculatedWidth = Utilities.GetZoomedValue(panelSize.Width, zoomFactor, false);
            calculatedHeight = Utilities.GetZoomedValue(this.ClientSize.Height, zoomFactor, false);

            this.ClientArea.InternalSetAutoScrollMinSize(new Size(calculatedWidth, calculatedHeight));
		}

        #region Events

        [LocalizedDescription("LD_UltraZoomPanel_E_ZoomFactorChanged")]
        [LocalizedCategory("LC_PropertyChanged")]
		public event EventHandler ZoomFactorChanged
        {
            // Handlers are stored in the shared EventsOptimized list instead of a field, keyed by
            // EVENT_ZOOMFACTORCHANGED.
            add { this.EventsOptimized.AddHandler( EVENT_ZOOMFACTORCHANGED, value ); }
            remove { this.EventsOptimized.RemoveHandler( EVENT_ZOOMFACTORCHANGED, value ); }
        }

        #endregion Events

        #region OnSubObjectPropChanged

        /// <summary>
        /// Called when one of this control's subobject properties has changed.
        /// </summary>
        /// <param name="propChangeInfo">Contains information about what object was modified and the specific change that occurred.</param>		
        protected override void OnSubObjectPropChange(PropChangeInfo propChangeInfo)
        {
            // See if it is a subobject of our property
            if ( propChangeInfo.Source == this.zoomProperties )
            {
                // Only ZoomFactor changes trigger work here. The other ids, such as min, max and
                // the allow flags, need no relayout. A min or max change that moves the factor
                // arrives separately as its own ZoomFactor change.
                ZoomPropertyIds propId = (ZoomPropertyIds)propChangeInfo.PropId;

                switch ( propId )
                {
                    case ZoomPropertyIds.ZoomFactor:
                        this.OnZoomFactorChanged(this.zoomProperties.ZoomFactor);
                        break;
                }
            }
            else
            {
                // It isn't one of our subobject's properties so let the base class 
                // check it (the appearances collection will check its appearances).
                // 
                base.OnSubObjectPropChange(propChangeInfo);
            }
        }

        #endregion //OnSubObjectPropChanged
        
        #region Dispose

        /// <summary>
        /// Disposes off the object.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.zoomProperties != null)
                {
                    // The handler is removed before disposal, so that notifications raised during
                    // Dispose do not come back into a control that is going away.
                    this.zoomProperties.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                    this.zoomProperties.Dispose();
                    this.zoomProperties = null;
                }

                if (this.manager != null)
                {
                    this.manager.Dispose();
                    this.manager = null;
                }
            }

            base.Dispose(disposing);
            // Finalization is suppressed after the base Dispose has run.
            GC.SuppressFinalize(this);
        }
        #endregion Dispose

        #region ShouldProvideHiddenControl

        internal protected override bool ShouldProvideHiddenControl
        {
            // The field is read directly, so this check never creates the properties object. The
            // answer is true only when zoomed in beyond 1.
            get { return null != this.zoomProperties && this.zoomProperties.ZoomFactor > 1f; }
        } 

        #endregion // ShouldProvideHiddenControl

        #region Overrides

        #region SupportsZooming

        /// <summary>
        /// This property reports false, so the inherited zoom mechanism stays out of the way.
        /// Scaling is done by ZoomManager through IZoomProvider instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable( false )]        
        public override bool SupportsZooming { get{ return false; } }
        #endregion SupportsZooming

        #region ZoomFactor

        /// <summary>
        /// This inherited-style factor always returns 1. The real factor is exposed through
        /// IZoomProvider.ZoomFactor and ZoomProperties.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public float ZoomFactor { get{ return 1f; } }
        #endregion ZoomFactor

        #region AutoScroll

        /// <summary>
        /// Overridden. Valid only to expose in derived classes to be set to True and False. This control always zooms and scrolls so this property is basically not used.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public new bool AutoScroll { get { return true; } set { } }
        #endregion //AutoScroll

        #region PreventScrollingWithMouseWheel

        /// <summary>
        /// Overridden. Returns true if mouse zooming is on using control key otherwise returns false.
        /// </summary>
        protected internal override bool PreventScrollingWithMouseWheel
        {
            get
            {
                // This returns true only while Ctrl is held and wheel zooming is allowed. In every
                // other case the wheel scrolls normally.
                return this.ZoomProperties.MouseInteractionIsAllowed(true);
            }
        }

        #endregion PreventScrollingWithMouseWheel

        #region GetGestureInfoHelper
        /// <summary>
        /// Overridden. If touch events are switched on through the property then returns new instances of <see cref="Win.Touch.GestureInfo"/>,  else preforms the default obtaining of enabled gesture information.
        /// </summary>
        /// <param name="clientPos">A point in alternate client coordinates</param>
        /// <returns>A GestureInfo instance to get information about the supported gestures.</returns>
        protected override Win.Touch.GestureInfo GetGestureInfoHelper(Point clientPos)
        {
            // When gesture panning is off, the base class decides which gestures apply.
            if (!this.ZoomProperties.AllowPanningWithGestures)
                return base.GetGestureInfoHelper(clientPos);

			Infragistics.Win.Touch.GestureInfo info = null;
            UIElement root  = this.ControlUIElement;
            // The hit element is walked up toward the root. A scrollbar in the chain disables all
            // gestures. Otherwise the first panel control element found becomes the gesture
            // target.
            UIElement current = (root != null) ? root.ElementFromPoint(clientPos) : null;
            Infragistics.Win.Touch.GestureModes gestureModes = Infragistics.Win.Touch.GestureModes.Pan | Infragistics.Win.Touch.GestureModes.Zoom | Infragistics.Win.Touch.GestureModes.Rotate | Infragistics.Win.Touch.GestureModes.TwoFingerTap | Infragistics.Win.Touch.GestureModes.PressAndTap | Infragistics.Win.Touch.GestureModes.PressAndHold | Infragistics.Win.Touch.GestureModes.TapRightClick;
			UltraPanelClientArea clientArea = this.ClientArea;
            UIElement controlElement = null;
            //while it is not the root element
            for (; current != null; current = current.Parent)
            {
                //if the hit point belongs to the scrollbar, no gestures are supported
                if (current is ScrollBarUIElement)
                {
                    gestureModes = Infragistics.Win.Touch.GestureModes.None;
                    break;
                }
                controlElement = current as UltraPanelControlUIElement;
                if (controlElement != null)
                    break;
            }
			// Only scrollbars that are visible and enabled are handed to the gesture info. A null
			// value means there is no panning on that axis.
			ScrollBarInfo vInfo = clientArea.IsVerticalScrollbarVisible   ? clientArea.GetVerticalScrollbarInfo() : null;
            vInfo = (vInfo == null || vInfo.EnabledResolved == false) ? null : vInfo;
            ScrollBarInfo hInfo = clientArea.IsHorizontalScrollbarVisible ? clientArea.GetHorizontalScrollbarInfo() : null;
            hInfo = (hInfo == null || hInfo.EnabledResolved == false) ? null : hInfo;
            info = new Infragistics.Win.Touch.GestureInfo(hInfo, vInfo, gestureModes, controlElement);
            return info;
        }
        #endregion GetGestureInfoHelper

        #region GetSupportedPanningActionsHelper

        /// <summary>
        /// Overridden. Returns panning if touch is enabled through the property.
        /// </summary>
        /// <param name="containerElement">The containing elements for the corresponding point.</param>
        /// <param name="clientPos">The point in the alternate client coordinates</param>
        /// <returns>A SupportedPanningActions instance that contains all of the actions that are supported.</returns>
        protected override Infragistics.Win.Touch.SupportedPanningActions GetSupportedPanningActionsHelper(UIElement containerElement, Point clientPos)
        {
            return this.ZoomProperties.AllowPanningWithGestures ? Infragistics.Win.Touch.SupportedPanningActions.PanningEnabled : Infragistics.Win.Touch.SupportedPanningActions.None;
        }
        #endregion GetSupportedPanningActionsHelper

        #region ConvertItemsToScrollUnitsHelper

        /// <summary>
        /// Overridden. Performs the units claculation taking into account if zooming is enabled
        /// </summary>
        /// <remarks>
        /// <para CLASS="body">
        /// <p>
        /// The framework will call this function each time is needs to perform some unit calculation. This allows fine
        /// grained control over these calculation for advanced functionality.
        /// </p>
        /// <p>
        /// Note: This function is called carefully balancing performance and flexibility. Please make sure the overriden
        /// this function performs only the necessary actions required to do the unit calculation.
        /// </p>
        /// </para>
        /// </remarks>
        /// <param name="containerElement">The containing elements for the corresponding point.</param>
        /// <param name="orientation">The orientation of where the translation will take place</param>
        /// <param name="items">The current number of items to translate</param>
        /// <returns>Returns the items after this has been translated </returns>
        protected override int ConvertItemsToScrollUnitsHelper(UIElement containerElement, Orientation orientation, int items)
        {
            // Item counts are scaled by the current zoom factor, so that scrolling by items stays
            // in step with the enlarged content.
            return Utilities.GetZoomedValue(items, this.ZoomProperties.ZoomFactor, false);
        }

        #endregion ConvertItemsToScrollUnitsHelper

        #region ConvertPixelsToScrollUnitsHelper

        /// <summary>
        /// Overridden. Performs the pixel calculation taking into account that it is an ultrawppanel instead of a scrollable control
        /// </summary>
        /// <param name="containerElement">The containing elements for the corresponding point.</param>
        /// <param name="orientation">The orientation of where the translation will take place</param>
        /// <param name="pixels">The current number of pixles to translate</param>
        /// <returns>Returns the pixels after thhe are translated</returns>
        protected override int ConvertPixelsToScrollUnitsHelper(UIElement containerElement, Orientation orientation, int pixels)
        {
            return this.GetScrollUnitsFromPixels(orientation, pixels);
        }

        #endregion  ConvertPixelsToScrollUnitsHelper

        #region PerformDefaultActionHelper
        /// <summary>
        /// Overridden. Performs the custom zoom action
        /// </summary>
        /// <remarks>
        /// <p class="body">This function is provided to allow the developer to fully implement any custom actions for gestures that they may
        /// override this function to provide. Developers can optionally call the base implementation if needed to share the minimal gesture
        /// support functionality.
        /// </p>
        /// <p class="body">Note: This function will be called on the UI thread only</p>
        /// </remarks>
        /// <param name="eventArgs">Event context</param>
        /// <returns>Returns true if the operation was handled</returns>
        protected override bool PerformDefaultActionHelper(Infragistics.Win.Touch.GestureEventArgs eventArgs)
        {
            // When zooming is not requested or gestures are not allowed, the call falls through to
            // the base behavior.
            if (eventArgs.Gesture == Infragistics.Win.Touch.Gesture.ZoomMotion && this.ZoomProperties.AllowZoomingWithGestures)
            {
                Infragistics.Win.Touch.ZoomGestureEventArgs zoomEventArgs = (Infragistics.Win.Touch.ZoomGestureEventArgs)eventArgs;
                float newFactor = this.ZoomProperties.ZoomFactor;
                int distance = zoomEventArgs.Distance;
                if (!this.IsZoomInMovement(zoomEventArgs))
                    distance *= -1;
                // The pinch distance is taken relative to the client width. For example, 100
                // pixels on a 400-pixel-wide panel adds 0.25 to the factor; zooming out subtracts
                // it.
                newFactor = (float)distance / this.ClientSize.Width + newFactor;
                // The clamp here mirrors the setter's own validation.
                newFactor = Math.Max(newFactor, this.ZoomProperties.MinZoomFactor);
                newFactor = Math.Min(newFactor, this.ZoomProperties.MaxZoomFactor);
                this.ZoomProperties.ZoomFactor = newFactor;
                return true;
            }
            return base.PerformDefaultActionHelper(eventArgs);
        }
        #endregion PerformDefaultActionHelper

        #region OnMouseDown

        /// <summary>
        /// Overridden. Checks if all requirements are met and starts the panning process.
        /// </summary>
        /// <param name="e">Mouse event arguments.</param>
        protected internal override void OnMouseDownClient(MouseEventArgs e)
        {
            // The client area takes focus on every press, so that keyboard and wheel input reach
            // the panel.
            this.ClientArea.Focus();
            ZoomProperties props = this.ZoomProperties;

            // Panning starts only for a left press while Ctrl alone is held and mouse panning is
            // allowed.
            if (e.Button == MouseButtons.Left && props.MouseInteractionIsAllowed(false))
            {
                this.lastMouseDownPoint = e.Location;
                this.mousePanningInProcess = true;
            }

            // The base handler always runs, whether or not panning began.
            base.OnMouseDownClient(e);
        } 

        #endregion //OnMouseDown

        #region OnMouseUp
        
        /// <summary>
        /// Overridden. Preforms the event and also checks if the mouse panning process should be aborted.
        /// </summary>
        /// <param name="e">Mouse event arguments.</param>
        protected internal override void OnMouseUpClient(MouseEventArgs e)
        {
            if (this.mousePanningInProcess)
                this.StopMousePan();
            
            base.OnMouseUpClient(e);
        }

        #endregion //OnMouseUp
        
        #region OnMouseWheel

        /// <summary>
        /// Overridden. Preforms the event and checks if the mouse zoom process preconditions are meet and if so zooms in or out.
        /// </summary>
        /// <param name="e">Mouse event arguments.</param>
        protected internal override void OnMouseWheelClient(MouseEventArgs e)
        {
            // Zooming runs first, so that it can mark the event handled before the base class
            // would scroll with it.
            this.PerformMouseWheelZoom(e);
            base.OnMouseWheelClient( e );
        } 

        /// <summary>
        /// Calls PerformMouseWheelZoom and if appropriate that preventes scrolling
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Wheel messages can reach both the control and its client area. Both entry points
            // zoom in the same way.
            this.PerformMouseWheelZoom(e);
            
            base.OnMouseWheel(e);
        }

        #endregion //OnMouseWheel
        
        #region OnMouseMove
        /// <summary>
        /// Overridden. Preforms panning if the validations are succedded.
        /// </summary>
        /// <param name="e">Mouse event arguments.</param>
        protected internal override void OnMouseMoveClient(MouseEventArgs e)
        {
            // Check for AllowPanningWithMouse as well.
            // 
            if (this.mousePanningInProcess && this.ZoomProperties.MouseInteractionIsAllowed(false))
                this.PeformMousePan(e.Location);

            base.OnMouseMoveClient(e);
        }

        #endregion //OnMouseMove

        #region OnHandleCreated

        /// <summary>
        /// Overridden.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Each handle registers with the shared filter, which counts how many panels hold it.
            // Remove must be called once for every Install.
            this.Filter.Install();
        }
        #endregion //OnHandleCreated

        #region OnHandleDestroyed
        /// <summary>
        /// Overridden.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The filter is removed before the base runs, while the panel still counts as
            // installed.
            this.Filter.Remove();
            base.OnHandleDestroyed(e);
        }
        #endregion //OnHandleDestroyed

        #region OnClientSizeChanged
		/// <summary>
		/// Overridden. Validates the scrollable area.
		/// </summary>
		/// <param name="e"></param>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            // This reapplies the scroll minimum size, because it is derived from ClientSize.
            this.VerifyScrollableArea(((IZoomProvider)this).ZoomFactor);
        }

        #endregion //OnClientSizeChanged

        #endregion Overrides
        
        #region IZoomProvider Impelemntation

        float IZoomProvider.ZoomFactor
        {
            // This is the factor that ZoomManager uses when it scales the children.
            get { return this.ZoomProperties.ZoomFactor; }
        }

        Point IZoomProvider.Offsets
        {
            get
            {
                // An axis whose scrollbar is hidden reports an offset of 0.
                return new Point(
                    this.HorizontalScrollProperties.Visible ? this.HorizontalScrollProperties.Value : 0,
                    this.VerticalScrollProperties.Visible ? this.VerticalScrollProperties.Value : 0);
            }
        }

        #endregion // IZoomProvider Impelemntation

        #region ISupportInitialize Members

        void ISupportInitialize.BeginInit()
        {
            // Zoom changes are recorded rather than applied until EndInit, when the designer has
            // finished adding children.
            this.isInitializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            this.isInitializing = false;

            // If there was a pending zoom factor, apply it now.
            //
            if (this.pendingZoomFactorToApply.HasValue)
                this.OnZoomFactorChanged(this.pendingZoomFactorToApply.Value);
        }
        #endregion // ISupportInitialize Members
    }
}
