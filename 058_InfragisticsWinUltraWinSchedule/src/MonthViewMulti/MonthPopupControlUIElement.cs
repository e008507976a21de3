namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Control UI Element for Month Popup rows drop down.
    /// </summary>
    public class MonthPopupControlUIElement 
        : ControlUIElementBase
    {
        /// <summary>
        /// Creates a new MonthPopupControlUIElement.
        /// </summary>
        public MonthPopupControlUIElement(UltraMonthPopupControl owningControl, IUltraControl ultraControl) 
            : base(owningControl, ultraControl)
        { }

        /// <summary>
        /// The UltraMonthPopupControl represented by this UIElement.
        /// </summary>
        public UltraMonthPopupControl MonthPopupControl
        {
            get { return (UltraMonthPopupControl)this.Control; }
        }
        

        /// <summary>
        /// Returns the current border style. Overrides <see cref="UIElement.BorderStyle"/>.
        /// </summary>
        public override UIElementBorderStyle BorderStyle 
        {
            get { return this.MonthPopupControl.MonthViewMulti.BorderStyleMonthPopupResolved; }
        }

        /// <summary>
        /// Initializes the appearance data
        /// </summary>
        /// <param name="appearance"></param>
        /// <param name="requestedProps"></param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.MonthPopupControl.MonthViewMulti.ResolveMonthPopupAppearance(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// Positions child elements.
        /// </summary>
        protected override void PositionChildElements()
        {
            // The old children are kept aside and the collection nulled so that items can be
            // recycled from the old list while a fresh list is rebuilt; any old item left
            // unextracted is dropped from the new list.
            UIElementsCollection oldChildren = this.childElementsCollection;
            this.childElementsCollection = null;

            Rectangle availRect = this.RectInsideBorders;
            int count = this.MonthPopupControl.ItemCount;
            Size itemSize = this.MonthPopupControl.GetItemSize();
            for (int i = 0; i < count; i++)
            {
                // Items are reused in whatever order they are extracted and are re-indexed through
                // Reset, so an item's index always matches its slot, never its previous position.
                MonthPopupItemUIElement item = (MonthPopupItemUIElement)UIElement.ExtractExistingElement(
                    oldChildren, typeof(MonthPopupItemUIElement), true);
                if (item == null || item.Disposed)
                    item = new MonthPopupItemUIElement(this, this.MonthPopupControl, i);
                else
                    item.Reset(i);

                // Items stack top to bottom with no gap; each takes the full item size, starting
                // from the top-left corner inside the borders, whatever the available height.
                item.Rect = new Rectangle(availRect.Location, itemSize);
                availRect.Y += itemSize.Height;
                this.ChildElements.Add(item);
            }
        }

        #region AppStyling

        /// <summary>
        /// Returns the current role.
        /// </summary> 
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                UltraMonthViewMultiBase monthViewMultiBase = this.MonthPopupControl.MonthViewMulti;
                // A missing owner or a role of another type yields a null role instead of
                // throwing.
                UltraMonthViewMultiBaseRole uiRole = monthViewMultiBase != null ?
                    monthViewMultiBase.ComponentRole as UltraMonthViewMultiBaseRole : null;
                return uiRole != null ? uiRole.GetRole(MonthViewMultiBaseApplicationStylingRole.MonthViewMultiMonthPopup) : null;
            }
        }
        #endregion //AppStyling
    }

    /// <summary>
    /// Element used to represent the UltraMonthViewMulti in the scheduling user interface.
    /// </summary>
    public class UltraMonthViewMultiUIElement 
        : ControlUIElementBase
    {
        private MonthAreaUIElement monthArea = null;



        /// <summary>
        /// Creates a new UltraMonthViewMultiUIElement.
        /// </summary>
        /// <param name="ultraMonthViewMulti">The month view multi represented by this element.</param>
        public UltraMonthViewMultiUIElement( UltraMonthViewMulti ultraMonthViewMulti ) 
			: base (ultraMonthViewMulti, ultraMonthViewMulti)
		{
		}
        
	
        /// <summary>
        /// Returns the UltraMonthViewMulti represented by this UIElement.
        /// </summary>
        public UltraMonthViewMulti UltraMonthViewMulti
        {
            get { return (UltraMonthViewMulti)this.UltraControl; }
        }

        /// <summary>
        /// Returns the current border style. Overrides <see cref="UIElement.BorderStyle"/>.
        /// </summary>
        public override UIElementBorderStyle BorderStyle 
        {
            get { return this.UltraMonthViewMulti.BorderStyleResolved; }
        }


        /// <summary>
        /// Initializes the appearance from the control.
        /// </summary>
        /// <param name="appearance">The appearance data to be populated.</param>
        /// <param name="requestedProps">The property flags for the uninitialized appearance props.</param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            this.UltraMonthViewMulti.ResolveCalendarAppearance(ref appearance, ref requestedProps, false);

            // Call the base class.
            //
            base.InitAppearance( ref appearance, ref requestedProps );
        }
		

		/// <summary>
        /// UI Element creation method.
        /// </summary>
        protected override void PositionChildElements()
        {
            // The previous children are captured before the collection is cleared so that scroll
            // buttons can be recycled from them further down.
            UIElementsCollection oldChildren = this.ChildElements;

            this.childElementsCollection = null;

            // The month area is created once and kept in a field, so it survives every
            // repositioning and is re-added each time.
            if (this.monthArea == null)
                this.monthArea = new MonthAreaUIElement(this);

            UltraMonthViewMultiBase.MetricInfo metrics = this.UltraMonthViewMulti.MonthSizeInfo;

            Rectangle rectAvail = this.RectInsideBorders;

            // With a calendar border style, the month area is sized to its content plus borders
            // and aligned inside the element, not stretched to fill it.
            if (this.UltraMonthViewMulti.UseCalendarBorderStyle)
            {
                // the rectangle will be shrunk by the month area
                // so we probably want to be able to fit the max width so make the month area
                // rect include the border. this will require an updated 
                // month area positioning routine
                //
                // also need to take the alignment into account when they set some value
                // for the calendarborderstyle
                // determine the size of the border
                //
                Size borders = metrics.BorderWidth(this.UltraMonthViewMulti.BorderStyleCalendarResolved, false);

                // determine the size of the control content area
                //
                Size control;
                
                if (this.UltraMonthViewMulti.ResizeMode == ResizeMode.UseMonthDimensions)
                {
                    // use the month dimensions to determine the size with borders
                    //
                    Size dims = this.UltraMonthViewMulti.MonthDimensions;
                    // The potential size is computed from the month dimensions; the calendar
                    // borders are then added on top of it.
                    control = metrics.GetPotentialControlSize(dims.Width, dims.Height, this.UltraMonthViewMulti.DayOfWeekDisplayStyle, ResizeMode.UseMonthDimensions, this.UltraMonthViewMulti.BorderStyle, this.UltraMonthViewMulti.BorderStyleCalendar);
                    control += borders;
                }
                else
                {
                    // otherwise use the max month area size
                    //
                    control = metrics.MaxMonthAreaSize + borders;
                }

                // create the control rect
                //
                Rectangle rectControl = new Rectangle(new Point(0, 0), control);


                HAlign hAlign;
                VAlign vAlign;
                // The alignment only moves the fixed-size rectangle within the available area; its
                // size stays the same.
                AppearanceData.HVAlignFromContentAlignment(this.UltraMonthViewMulti.CalendarAlign, out hAlign, out vAlign);

                DrawUtility.AdjustHAlign(hAlign, ref rectControl, rectAvail);
                DrawUtility.AdjustVAlign(vAlign, ref rectControl, rectAvail);

                this.monthArea.Rect = rectControl;
            }
            else
            {
                this.monthArea.Rect = rectAvail;
            }

            // The month area must be added before the scroll buttons are positioned, because the
            // buttons read the month area's inner rectangle.
            this.ChildElements.Add(this.monthArea);
            
            // handle the scroll buttons
            //
            UltraMonthViewMulti control2 = this.UltraMonthViewMulti;
            Size dims2 = control2.MonthDimensionsResolved;
            bool hasMonthButtons = control2.MonthScrollButtonsVisibleResolved;
            bool hasYearButtons = control2.YearScrollButtonsVisibleResolved;

            // In UseMonthDimensions mode the month area's children are verified first, so its
            // inner rectangle is current before the buttons are laid out against it.
            bool useMonthDimensions = control2.ResizeMode == ResizeMode.UseMonthDimensions;

            // don't position them unless the dims are set on the control
            //
            if ((hasMonthButtons || hasYearButtons) && dims2.IsEmpty == false)
            {
                // verify the child elements if offset will b factored into the month area rect
                //
                if (useMonthDimensions)
                    this.monthArea.VerifyChildElements(true);

                rectAvail = this.monthArea.RectInsideBorders;

                int headerXPadding = metrics.MonthHeaderPadding.Width;
                int headerYPadding = metrics.MonthHeaderPadding.Height;
                // Half the month header border width is passed on as a horizontal adjustment for
                // the button positions.
                int headerBorderXAdjust = metrics.BorderWidth(this.UltraMonthViewMulti.BorderStyleMonthHeaderResolved, false).Width/2;

                int buttonArea = metrics.ScrollButtonSize.Width;

                MonthViewMultiScrollButtonUIElementBase.PositionElementHelper(this, this.UltraMonthViewMulti, hasMonthButtons, hasYearButtons, buttonArea, useMonthDimensions, rectAvail, headerBorderXAdjust, new Size(headerXPadding, headerYPadding), metrics.MaxMonthAreaSize.Width * dims2.Width, oldChildren);
            }
		}

        #region IsPrint

        /// <summary>
        /// Used to determine if the element is part of the printing
        /// </summary>
        public override bool IsPrint
        {
            get { return this.UltraMonthViewMulti.IsPrint; }
        }

        /// <summary>
        /// Indicates what colors to draw this element in when printing.
        /// </summary>
        public override ColorRenderMode PrintColorMode
        {
            get
            {
                UltraScheduleControlBase control = this.UltraMonthViewMulti;

                if (control.PrintDocument != null)
                    return control.PrintDocument.PrintColorStyle;

                return base.PrintColorMode;
            }
        }
        #endregion //IsPrint	 

        /// <summary>
        /// Returns/sets whether elements are to be clipped to the client rectangle. If they are not clipped they can overflow their parents, which is not normally exepected in a user interface.
        /// </summary>
        protected override bool ClipChildren 
        {
            // Children are clipped only in UseMonthDimensions mode, where the month area may be
            // larger than the element.
            get { return this.UltraMonthViewMulti.ResizeMode == ResizeMode.UseMonthDimensions; }
        }

        /// <summary>
        /// Extracts an existing scroll button
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="scrollButton"></param>
        /// <param name="oldElements"></param>
        /// <returns></returns>
        internal static MonthViewMultiScrollButtonUIElementBase ExtractScrollElement(MonthViewMultiScrollButtonType buttonType, ScrollButton scrollButton, UIElementsCollection oldElements)
        {
            // Returns null when no old element of the requested type and direction exists; other
            // button types also yield null.
            MonthViewMultiScrollButtonUIElementBase element = null;

            switch (buttonType)
            {
                case MonthViewMultiScrollButtonType.Month:
                    for (int i = 0; i < oldElements.Count; i++)
                    {
                        MonthScrollButtonUIElement scrollElement = oldElements[i] as MonthScrollButtonUIElement;

                        if (scrollElement == null || scrollElement.ScrollButtonType != scrollButton)
                            continue;

                        element = scrollElement;
                        break;
                    }
                    break;

                case MonthViewMultiScrollButtonType.Year:
                    for (int i = 0; i < oldElements.Count; i++)
                    {
                        YearScrollButtonUIElement scrollElement = oldElements[i] as YearScrollButtonUIElement;

                        if (scrollElement == null || scrollElement.ScrollButtonType != scrollButton)
                            continue;

                        element = scrollElement;
                        break;
                    }
                    break;
            }

            return element;
        }

		#region    Private/Internal !FxCop
        /// <summary>
        /// Returns the key mappings to be used for key action handling.
        /// </summary>
        protected override KeyActionMappingsBase KeyActionMappings
        {
            get
            { 
                return this.UltraMonthViewMulti.KeyActionMappings; 
            }
        }

        /// <summary>
        /// A bit flag that represents the common state of items in the schedule control used for key action handling.
        /// </summary>
        protected override long CurrentState
        {
            get
            {
                // The state is cast to int before widening to long, so only the low 32 bits are
                // kept.
                return (int)this.UltraMonthViewMulti.CurrentState;
            }
        }

		/// <summary>
		/// Performs the specified custom key action.
		/// </summary>
        /// <param name="actionCode"></param>
        /// <param name="shift">Whether the shift key is currently in the down position.</param>
        /// <param name="control">Whether the control key is currently in the down position.</param>
		/// <returns>True if the specified key action was performed; false otherwise.</returns>
		protected override bool PerformKeyAction( Enum actionCode, bool shift, bool control )
		{
            return this.UltraMonthViewMulti.PerformKeyAction( (MonthViewMultiAction)actionCode, shift, control );
		}
        #endregion //Private/Internal !FxCop

        #region AppStyling

        /// <summary>
        /// Returns the current role. 
        /// </summary> 
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                // Both casts assume the control and its role have the expected types; a mismatch
                // makes the next line throw.
                UltraMonthViewMulti monthViewMulti = this.Control as UltraMonthViewMulti;
                UltraMonthViewMultiRole uiRole = monthViewMulti.ComponentRole as UltraMonthViewMultiRole;
                return uiRole.GetRole(MonthViewMultiApplicationStylingRole.MonthViewMultiControlArea);
            }
        }

	#endregion //AppStyling
  }

}
