using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{

	#region UltraMonthViewSingleUIElement Class

	/// <summary>
	/// Main element for the UltraMonthViewSingle control
	/// </summary>
    public class UltraMonthViewSingleUIElement : ControlUIElementBase
    {
		/// <summary>
		/// Creates a new instance of the UltraMonthViewSingleUIElement class.
		/// </summary>
		/// <param name="ultraMonthViewSingle">The owning control.</param>
		public UltraMonthViewSingleUIElement( UltraMonthViewSingle ultraMonthViewSingle )
			: base ( ultraMonthViewSingle, ultraMonthViewSingle )
		{
		}

		#region Base Class Overrides

        #region SupportsVerticalMousePanning [override]

        /// <summary>
        /// Gets a value indicating whether vertical mouse panning operations are supported. 
		/// (Inherited from ControlUIElementBase)
        /// </summary>
        /// <remarks>
        /// <b>Note: </b>Panning should be treated as an advanced feature by the UIElement
        /// and its associated actor. UIElements that implement panning must also
        /// implement the SupportsVerticalMousePanning and/or SupportsHorizontalMousePanning
        /// properties and the OnMousePanVertical and OnMousePanHorizontal methods to
        /// support mouse panning. If the UIElement also implements OnMousePanStarting,
        /// OnMousePanning or OnMousePanEnded, the base UIElement methods of those methods
        /// should be called before performing actor-specific actions, which allows the UIElement
        /// to have default panning behaviors.
        /// </remarks>
        protected override bool SupportsVerticalMousePanning
        {
            get { return true; }
        }

        #endregion //SupportsVerticalMousePanning

        #region OnMousePanVertical [override]

        /// <summary>
        /// Performs mouse panning in the vertical direction. (Inherited from ControlUIElementBase)
        /// </summary>
        /// <param name="delta">The amount of change in the vertical direction.</param>
        /// <remarks>
        /// <b>Note: </b>Panning should be treated as an advanced feature by the UIElement
        /// and its associated actor. UIElements that implement panning must also
        /// implement the SupportsVerticalMousePanning and/or SupportsHorizontalMousePanning
        /// properties and the OnMousePanVertical and OnMousePanHorizontal methods to
        /// support mouse panning. If the UIElement also implements OnMousePanStarting,
        /// OnMousePanning or OnMousePanEnded, the base UIElement methods of those methods
        /// should be called before performing actor-specific actions, which allows the UIElement
        /// to have default panning behaviors.
        /// </remarks>
        protected override void OnMousePanVertical(int delta)
        {
            #region StepSize
            // A zero delta means no movement, so nothing is scrolled and no scroll event type is
            // raised.
            if (delta == 0)
                return;
            #endregion //StepSize

            #region VariableSetUp
            UltraMonthViewSingle viewSingle = this.Control as UltraMonthViewSingle;
            // A negative delta is treated as scrolling down, and it maps to the Decrement event
            // types below.
            bool scrollDown = delta < 0;
            int smallChange = viewSingle.ScrollChangeSmall;
            System.Windows.Forms.ScrollEventType scrollType = System.Windows.Forms.ScrollEventType.SmallIncrement;
            if (scrollDown)
                scrollType = System.Windows.Forms.ScrollEventType.SmallDecrement;
            else
                scrollType = System.Windows.Forms.ScrollEventType.SmallIncrement;
            #endregion //VariableSetUp

            #region SetLarger
            // Small pans move by one ScrollChangeSmall step; past 200 the step grows in proportion
            // to the pan distance.
            if (Math.Abs(delta) > 200)
            {
                // The step is scaled by delta as a percentage, e.g. ScrollChangeSmall 1 and delta
                // -300 gives 1 * 300 / 100 = 3 with scrollDown true. Integer division truncates,
                // so 250 with a step of 1 gives 2.
                smallChange = (viewSingle.ScrollChangeSmall * Math.Abs(delta)) / 100;
                // A scaled step that lands exactly on ScrollChangeLarge is reported as a large
                // step, in the same direction as the pan.
                if (smallChange == viewSingle.ScrollChangeLarge)
                {
                    if (scrollDown)
                        scrollType = System.Windows.Forms.ScrollEventType.LargeDecrement;
                    else
                        scrollType = System.Windows.Forms.ScrollEventType.LargeIncrement;
                }
                else if (smallChange > viewSingle.ScrollChangeLarge)
                    scrollType = System.Windows.Forms.ScrollEventType.ThumbTrack;
            }
            #endregion //SetLarger

            #region AreaScroll
            // smallChange is always positive here; the direction travels separately in scrollDown.
            viewSingle.ScrollControl(smallChange, scrollDown, scrollType, true);
            #endregion //AreaScroll
        }

        #endregion //OnMousePanVertical

        #region BorderStyle [override]

        /// <summary>
        /// Returns the border style for the element.
        /// </summary>
        /// <remarks>Returning UIElementBorderStyle.Default instructs the element to get the border style 
        /// from the next parent element. Returning Dotted, Inset or None modifies the drawing of the 
        /// border managed by the BordersSides property.</remarks>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                UltraMonthViewSingle ultraViewSingle = (UltraMonthViewSingle)this.Control;
                return ultraViewSingle.BorderStyleResolved;
            }
        }

        #endregion // BorderStyle

		#region CurrentState
		/// <summary>
		/// Returns the current state to be used for checking of accelerator keys.
		/// </summary>
		protected override long CurrentState
		{
			get
			{
				UltraMonthViewSingle ultraviewSingle = (UltraMonthViewSingle)this.Control;

				return (long)ultraviewSingle.CurrentState;
			}
		}
		#endregion //CurrentState

		#region KeyActionMappings
		/// <summary>
		/// Returns the key action mappings object used by this control.
		/// </summary>
		protected override KeyActionMappingsBase KeyActionMappings
        {
            get
            {
                UltraMonthViewSingle ultraviewSingle = (UltraMonthViewSingle)this.Control;
                return ultraviewSingle.KeyActionMappings;
            }
        }
        #endregion //KeyActionMappings

        #region PerformKeyAction
        /// <summary>
        /// Performs the given action and returns true if the action was performed successfully.
        /// </summary>
        /// <param name="actionCode">An Enum identifying the action being performed.</param>
        /// <param name="shiftKeyDown">True if the SHIFT key was down when executing this action.</param>
        /// <param name="ctlKeyDown">True if the CTRL key was down when executing this action.</param>
        protected override bool PerformKeyAction(Enum actionCode, bool shiftKeyDown, bool ctlKeyDown)
        {
            UltraMonthViewSingle ultraviewSingle = (UltraMonthViewSingle)this.Control;
            ultraviewSingle.PerformKeyAction(actionCode, shiftKeyDown, ctlKeyDown);

            return true;
        }
        #endregion //PerformKeyAction

		#region BorderSides
		/// <summary>
		/// Gets the sides of the element on which to draw borders. Default to all but may be modified by derived classes for specific behavior. This is a readonly property.
		/// </summary>
		public override System.Windows.Forms.Border3DSide BorderSides
        {
            get
            {
                return System.Windows.Forms.Border3DSide.All;
            }
        }
		#endregion // BorderSides

		#region ChildElementArrayCapacity [override]
		/// <summary>
		/// Returns the initial capacity of the child element array.
		/// </summary>
		protected override int ChildElementArrayCapacity
		{
			get
			{
				return 10;
			}
		}
		#endregion // ChildElementArrayCapacity 

		#region PositionChildElements [override]

		/// <summary>
		/// Adds this element's child elements. (Inherited from UIElement)
		/// </summary>
		/// <remarks> 
		/// <p class="body">This method should be overridden when new child 
		/// elements depend on the parents poisition/size.  When elements 
		/// are added in this method they will have their position and size 
        /// handled automatically during the calculations.</p>
		/// </remarks> 
		protected override void PositionChildElements()
        {
            //Save the child elements
            UIElementsCollection oldElements = this.childElementsCollection;
            // Children are rebuilt from scratch each pass. Old elements are kept in oldElements so
            // the Add helpers can pull out and reuse matching instances.
            this.childElementsCollection = null;

            Rectangle insideBorders = this.RectInsideBorders;

            UltraMonthViewSingle monthViewSingle = this.UltraMonthViewSingle;

            int dayOfWeekHeaderHeight = 0;

            // If there are no visible months then return
            //
            if (monthViewSingle.VisibleWeeks < 1 || monthViewSingle.GetNumberOfVisibleDays() == 0)
                return;

            // If appointment grouping is enabled, the day of week headers are not
            // displayed and instead owner headers are displayed.
            //
            bool isAppointmentGroupingInEffect = monthViewSingle.IsAppointmentGroupingInEffect && monthViewSingle.CalendarInfo.VisibleOwners.Count > 0;
            
            if (!isAppointmentGroupingInEffect)
            {
                // The header height is kept so the week and month areas start below the header; it
                // stays 0 when headers are hidden or grouping is on.
                if (monthViewSingle.DayOfWeekHeadersVisible)
                    dayOfWeekHeaderHeight = this.AddDayOfWeekHeaderAreaUIElement(oldElements).Height;
            }

            Rectangle r;
            // An empty rectangle keeps r.Width at 0 when there is no scrollbar, so the month area
            // then takes the full remaining width.
            r = new Rectangle();

            if (monthViewSingle.ScrollbarVisible)
                r = this.ConfigureScrollbar();

            int weekAreaWidth = 0;

            if (!isAppointmentGroupingInEffect)
            {
                // Week headers are only laid out without grouping; otherwise weekAreaWidth stays 0
                // and the month area starts at the left border.
                if (monthViewSingle.WeekHeadersVisibleResolved)
                {
                    int height = insideBorders.Height;
                    weekAreaWidth = monthViewSingle.GetPreWeekAreaWidth();
                    Rectangle weekAreaRect = new Rectangle(insideBorders.Left, insideBorders.Top + dayOfWeekHeaderHeight, weekAreaWidth, height - dayOfWeekHeaderHeight);
                    this.AddPreWeekAreaUIElement(oldElements, weekAreaRect);
                }
            }

            // The month or owner area fills what is left: it sits right of the week area, below
            // the day-of-week headers, and left of the vertical scrollbar. Example: inside width
            // 500, scrollbar 17 and week area 20 give a width of 463.
            Rectangle monthAreaRect = new Rectangle(insideBorders.Left + weekAreaWidth,
                insideBorders.Top + dayOfWeekHeaderHeight, insideBorders.Width - r.Width - weekAreaWidth, insideBorders.Height - dayOfWeekHeaderHeight);

            if (isAppointmentGroupingInEffect)
            {
                OwnerAreaUIElement ownerAreaElem = this.GetOwnerAreaUIElement(oldElements);
                ownerAreaElem.Rect = monthAreaRect;
                this.ChildElements.Add(ownerAreaElem);
            }
            else
                this.CreateMonthAreaUIElement(oldElements, monthAreaRect);

            if (monthViewSingle.ScrollbarVisible)
            {
                // The vertical scrollbar is shortened by the system horizontal scrollbar height so
                // the two do not overlap at the bottom corner.
                if (monthViewSingle.ShouldDisplayHorizontalScrollBar)
                {
                    r.Height -= SystemInformation.HorizontalScrollBarHeight;
                    monthViewSingle.VerifyHorizontalScrollBar();
                }

                Rectangle scrollbarRect = r;
                this.CreateScrollbarUIElement(oldElements, scrollbarRect);
            }
        }

        #endregion // PositionChildElements

        #region Cursor [override]

        /// <summary>
        /// Returns the cursor to be used when the mouse is over this element. (Inherited from UIElement)
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                UltraMonthViewSingleBase monthViewControl = (UltraMonthViewSingleBase)this.Control;
                AppearanceData appData = new AppearanceData();
                AppearancePropFlags flags = AppearancePropFlags.Cursor;
                monthViewControl.ResolveControlAppearance(ref appData, ref flags);
                // With no resolved cursor in the appearance chain, the cursor falls back to the
                // default arrow.
                if (null != appData.Cursor)
                    return appData.Cursor;

                return Cursors.Default;
            }
        }

        #endregion // Cursor

		#region ClipChildren [override]
		/// <summary> 
		/// Indicates whether the graphics used to paint row objects will be set to clip the area represented by this element. This is a readonly property.
		/// </summary> 
		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}
		#endregion // ClipChildren

        #region IsPrint

        /// <summary>
        /// Gets the resolved print state.
        /// </summary>
        public override bool IsPrint
        {
            get
            {
                return ((UltraScheduleControlBase)Control).IsPrint;
            }
        }

        #endregion // IsPrint

        #region PrintColorMode

        /// <summary>
        /// Overridden to return the resolved color rendering mode.
        /// </summary>
        public override ColorRenderMode PrintColorMode
        {
            get
            {
                // When a print document is set, its color style takes priority over the inherited
                // print color mode.
                if (((UltraScheduleControlBase)Control).PrintDocument != null)
                    return ((UltraScheduleControlBase)Control).PrintDocument.PrintColorStyle;
                return base.PrintColorMode;
            }
        } 

		#endregion	// PrintColorMode

		#region RectInsideBorders

		/// <summary> 
		/// Returns the rectangle inside the element's borders.
		/// </summary>
		public override System.Drawing.Rectangle RectInsideBorders
		{

			get
			{
				Rectangle ret = base.RectInsideBorders;
				
				// An unscaled rectangle is converted by the zoom factor, so children are laid out
				// in zoomed coordinates.
				if ( false == this.RectangleIsScaledDown )
					ret = Utilities.GetRectangleForZoomFactor( ret, this.ZoomFactor, true );

				return ret;
			}
		}
		#endregion RectInsideBorders

        #region DrawBorders [override]
        /// <summary>
        /// Draws Element borders
        /// </summary>
        /// This method behaves different than the base class (UIElement.DrawBorders).
        /// <param name="drawParams">Information about drawing 
        ///   environment</param>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            // Take into account the RectangleScaledDown flag.
            // 
            Rectangle unthemedRect = this.Rect;

            // Borders follow the same zoom adjustment as RectInsideBorders, so they line up with
            // the child layout.
            if ( false == this.RectangleIsScaledDown )
                unthemedRect = Utilities.GetRectangleForZoomFactor( unthemedRect, this.ZoomFactor, true );

            drawParams.DrawBorders(this.BorderStyle, this.BorderSides, unthemedRect);
        }
        #endregion // DrawBorders [override]

        #region ControlElementScalingDirtiesChildElements [override]
        /// <summary>
        /// Returns true if ControlElement's scaling operations dirty child elements. (Inherited from UIElement)
        /// </summary>
        protected override bool ControlElementScalingDirtiesChildElements
        {
            get { return false; }
        }
        #endregion // ControlElementScalingDirtiesChildElements

        #endregion //Base Class Overrides

        #region Methods

        #region ConfigureScrollbar

        private Rectangle ConfigureScrollbar()
        {
            UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;

            Rectangle insideBorders = this.RectInsideBorders;

            // The vertical scrollbar is pinned to the right edge inside the borders and spans the
            // full inside height. PositionChildElements may shorten it later.
            int vertLeftPos = insideBorders.Left + (insideBorders.Width - this.UltraMonthViewSingle.GetScrollbarWidth() );
            int vertTopEnd = insideBorders.Top;

            // Set where the scrollbar should be placed
            Rectangle rect = new Rectangle(vertLeftPos, vertTopEnd, monthViewSingle.GetScrollbarWidth(), insideBorders.Height);

            return rect;
        }
        #endregion // ConfigureScrollbar

        #region AddDayOfWeekHeaderAreaUIElement
        private Rectangle AddDayOfWeekHeaderAreaUIElement(UIElementsCollection oldElements)
        {
            UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)this.Control;

            // Get the relative rectangle for the header.
            //
            Rectangle dayOfWeekHeaderRect = this.UltraMonthViewSingle.GetGenericDayOfWeekHeaderRect();

            int headerHeight = dayOfWeekHeaderRect.Height;

            // Calc what the width should be
            //
            int insideWidth = this.ControlElement.RectInsideBorders.Width;

            if (this.UltraMonthViewSingle.ScrollbarVisible)
                insideWidth -= this.UltraMonthViewSingle.GetScrollbarWidth();

            Rectangle insideBorders = this.RectInsideBorders;
            Rectangle headerAreaRect = new Rectangle(insideBorders.Left, insideBorders.Top, insideWidth, headerHeight);

            // Now re-use the day of week header element if we can
            //
            DayOfWeekHeaderAreaUIElement dowHeaderUIElement = UIElement.ExtractExistingElement(oldElements, typeof(DayOfWeekHeaderAreaUIElement), true) as DayOfWeekHeaderAreaUIElement;
            
			if (null == dowHeaderUIElement)
				dowHeaderUIElement = new DayOfWeekHeaderAreaUIElement(this);

            // Set the rect
            //
            dowHeaderUIElement.Rect = headerAreaRect;

            this.ChildElements.Add(dowHeaderUIElement);

            return headerAreaRect;
        }
        #endregion // AddDayOfWeekHeaderAreaUIElement

        #region AddPreWeekAreaUIElement
        /// <summary>
        /// Reuses an existing week header area if one is found, or creates a new one, and adds it
        /// at the given rectangle.
        /// </summary>
        private void AddPreWeekAreaUIElement(UIElementsCollection oldElements, Rectangle rect)
        {
            PreWeekAreaUIElement preWeekAreaUIElement = UIElement.ExtractExistingElement(oldElements, typeof(PreWeekAreaUIElement), true) as PreWeekAreaUIElement;
            
			if (null == preWeekAreaUIElement)
                preWeekAreaUIElement = new PreWeekAreaUIElement(this);

            preWeekAreaUIElement.Rect = rect;
            this.ChildElements.Add(preWeekAreaUIElement);
        }
        #endregion // AddPreWeekAreaUIElement

        #region CreateScrollbarUIElement
        /// <summary>
        /// The scrollbar element is bound to the control's VerticalScrollBar only when it is first
        /// created; a reused element keeps its existing binding.
        /// </summary>
        private void CreateScrollbarUIElement(UIElementsCollection oldElements, Rectangle rect)
        {
            Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement vert = UIElement.ExtractExistingElement(oldElements, typeof(Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement), true) as Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement;
            
			if (null == vert)
                vert = new Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement(this, this.UltraMonthViewSingle.VerticalScrollBar);

            vert.Rect = rect;
            this.ChildElements.Add(vert);
        }
        #endregion // CreateScrollbarUIElement

        #region CreateMonthAreaUIElement
        private void CreateMonthAreaUIElement(UIElementsCollection oldElements, Rectangle rect)
        {
            MonthAreaUIElement monthAreaUIElement = UIElement.ExtractExistingElement(oldElements, typeof(MonthAreaUIElement), true) as MonthAreaUIElement;
            
			if (null == monthAreaUIElement)
                monthAreaUIElement = new MonthAreaUIElement(this);

			monthAreaUIElement.Rect = rect;
            this.ChildElements.Add(monthAreaUIElement);
        }
        #endregion // CreateMonthAreaUIElement

        #region GetOwnerAreaUIElement

        /// <summary>
        /// Unlike the other helpers, this one does not set Rect or add the element; the caller must
        /// do both.
        /// </summary>
        private OwnerAreaUIElement GetOwnerAreaUIElement(UIElementsCollection oldElements)
        {
            OwnerAreaUIElement ownerViewUIElement =  UIElement.ExtractExistingElement(oldElements, typeof(OwnerAreaUIElement), true) as OwnerAreaUIElement;
            
            if (null == ownerViewUIElement)
                ownerViewUIElement = new OwnerAreaUIElement(this);

            return ownerViewUIElement;
        }

        #endregion // GetOwnerAreaUIElement

        #endregion //Methods

		#region Properties

		#region UltraMonthViewSingle

		/// <summary>
		/// Returns a reference to the UltraMonthViewSingle control
		/// </summary>
		public UltraMonthViewSingle UltraMonthViewSingle
        {
            get
            {
                return (UltraMonthViewSingle)this.Control;
            }
        }

		#endregion UltraMonthViewSingle

        #region InitAppearance [override]
		/// <summary>
        /// Initializes the AppearanceData structure.
        /// </summary>
        /// <param name="appearance"></param>
        /// <param name="requestedProps"></param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            UltraMonthViewSingle ultraViewSingle = (UltraMonthViewSingle)this.Control;
            ultraViewSingle.ResolveControlAppearance(ref appearance, ref requestedProps);
        }
        #endregion // InitAppearance

        #region UIRole

        /// <summary>
        /// Returns the UIRole associated with this element.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                UltraMonthViewSingle viewSingle = this.Control as UltraMonthViewSingle;
                UltraMonthViewSingleRole role = viewSingle.ComponentRole as UltraMonthViewSingleRole;
                // The cast to UltraMonthViewSingleRole expects the control's ComponentRole to be
                // of that type; the month view control area role is taken from it.
                return role.GetRole( MonthViewSingleApplicationStylingRole.MonthViewSingleControlArea );
            }
        }

        #endregion //UIRole	
		#endregion //Properties	
	}
	#endregion //UltraMonthViewSingleUIElement Class
}
