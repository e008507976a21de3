#region Using directives

using System;
using System.Diagnostics;

using System.Drawing;

using System.Windows.Forms;





using Infragistics.Shared;
using Infragistics.Win;

using Infragistics.Win.UltraWinSchedule;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
    #region MonthScrollButtonUIElement Class

    /// <summary>
    /// Represents the scroll within the scroll bar button UI element.
    /// </summary>
    public class MonthScrollButtonUIElement : MonthViewMultiScrollButtonUIElementBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="MonthScrollButtonUIElement"/> instance
        /// </summary>
        /// <param name="parent">Parent of the <see cref="MonthScrollButtonUIElement"/></param>
        /// <param name="scrollButtonType">The type of scroll button i.e. the position relative to the other scroll buttons</param>
        public MonthScrollButtonUIElement(UIElement parent, ScrollButton scrollButtonType)
            : base(parent, scrollButtonType)
        {
        }

        #endregion // Constructor

        #region Base class overrides

        #region InitAppearance

        /// <summary>
        /// Initializes the appearance for the element. This allows a UI element to supply its own default appearance.
        /// </summary>
        /// <param name="appearance">Appearance that is to be initialized</param>
        /// <param name="requestedPropFlags">Property flags that are being requested</param>
        /// <remarks>
            /// This method provides UI element an opportunity to provide a default value for an appearance property when it is being resolved and the appropriate 
            /// object model (cascading) has no value to return. In this case, the cascading stops and this method is called to ask the element for a value for the 
            /// given property. If an element does not provide a value for a supplied requestedPropFlags value, it gets removed from the flags before the method 
            /// returns to inform the caller that the property is now resolved.
        /// </remarks>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags)
        {
            // Ask the MonthViewMulti to resolve the scroll button appearance
            MonthViewMulti.ResolveScrollButtonAppearanceHelper(MonthViewMultiScrollButtonType.Month,
                                                               ScrollButtonType,
                                                               ref appearance,
                                                               ref requestedPropFlags);

            // The owner's helper runs first. The base call then resolves only the flags the helper
            // left unresolved.
            base.InitAppearance(ref appearance, ref requestedPropFlags);
        }

        #endregion // InitAppearance

        #region OnButtonClick
        /// <summary>
        /// This method is called when the button is clicked
        /// </summary>
        protected override void OnButtonClick()
        {
            // After scrolling, the button disables itself once no further scrolling is possible in
            // its direction, and it clears its capture flags so it no longer tracks the pressed
            // mouse.
            this.MonthViewMulti.ScrollMonths(this.ScrollButtonType);

            // Update whether the control is enabled
            if (!this.MonthViewMulti.CanScroll(MonthViewMultiScrollButtonType.Month, this.ScrollButtonType))
            {
                this.Enabled = false;

                // Reset mouse captures
                this.ResetCaptureFlags();
            }
        }
        #endregion //OnButtonClick

        #region ApplicationStylingRole

        internal override MonthViewMultiBaseApplicationStylingRole ApplicationStylingRole
        {
            get
            {
                switch (this.ScrollButtonType)
                {
                    case ScrollButton.Left:
                        return MonthViewMultiBaseApplicationStylingRole.MonthViewMultiMonthScrollButtonPrevious;

                    case ScrollButton.Right:
                        return MonthViewMultiBaseApplicationStylingRole.MonthViewMultiMonthScrollButtonNext;
                }

                // An unexpected button type asserts in debug builds and falls back to the general
                // month scroll button role.
                Debug.Fail("Unknown ScrollButtonType");

                return MonthViewMultiBaseApplicationStylingRole.MonthViewMultiMonthScrollButton;
            }
        }

        #endregion // ApplicationStylingRole

        #region AccessibilityInstance

        /// <summary>
        /// Gets an <see cref="System.Windows.Forms.AccessibleObject"/> reference that can be used to access information relative to this element. Returns null if no accessibility object is available.
        /// </summary>
        public override System.Windows.Forms.AccessibleObject AccessibilityInstance
        {
            get
            {
                // The accessible object is created once and cached. The owner supplies it when
                // present, and otherwise a default wrapper is built.
                if (accessibleObject == null)
                {
                    if (this.MonthViewMulti != null)
                        accessibleObject = this.MonthViewMulti.CreateAccessibilityInstance(this);
                    else
                        accessibleObject = new MonthScrollButtonAccessibleObject(this).AccessibleObject;
                }

                return accessibleObject;
            }
        }
        #endregion //AccessibilityInstance

        #endregion // Base class overrides

        #region MonthScrollButtonAccessibleObject Class

        /// <summary>
        /// Accessible object containing instructions on how to navigation to and from this UIElement.
        /// </summary>
        public class MonthScrollButtonAccessibleObject : AccessibleObjectWrapper
        {
            private MonthScrollButtonUIElement monthScrollButtonUIElement;
            private ScrollButton scrollButtonType;
            #region Constructor

            /// <summary>
            /// Constructs the AccessibleObjectWrapper
            /// </summary>
            /// <param name="monthScrollButtonUIElement">MonthScrollButtonUIElement to navigation to or from.</param>
            public MonthScrollButtonAccessibleObject(MonthScrollButtonUIElement monthScrollButtonUIElement)
            {
                if (monthScrollButtonUIElement == null)
                    throw new ArgumentNullException("scrollButton");

                this.monthScrollButtonUIElement = monthScrollButtonUIElement;
                // The button type is captured at construction and used afterwards by DefaultAction
                // and DoDefaultAction.
                this.scrollButtonType = monthScrollButtonUIElement.ScrollButtonType;
            }
            #endregion //Constructor

            #region Methods

                #region Base Class Overrides
            /// <summary>
            /// Gets the current screen location of the object (in pixels).
            /// </summary>
            public override Rectangle Bounds
            {
                get
                {
                    UIElement element = this.MonthScrollButtonUIElement;
                    Control control = element.Control;

                    // Without a created handle there are no screen coordinates to map to, so empty
                    // bounds are reported. State then marks the button Offscreen.
                    if (control == null || !control.IsHandleCreated)
                        return Rectangle.Empty;

                    return control.RectangleToScreen(element.ClipRect);
                }
            }

            /// <summary>
            /// Gets a string describing the default action of this object (Prev or Next).
            /// </summary>
            public override string DefaultAction
            {
                get
                {
                    switch (this.ScrollButtonType)
                    {
                        case ScrollButton.Left:
                            return SR.GetString("Accessible_DefaultAction_ScrollPrevious");
                        case ScrollButton.Right:
                            return SR.GetString("Accessible_DefaultAction_ScrollNext");
                    }

                    return string.Empty;
                }
            }

            /// <summary>
            /// Gets a string that describes the visual appearance of the specified object
            /// </summary>
            public override string Description
            {
                get
                {
                    string elementName = SR.GetString("MonthScrollButtonUIElement_Accessibility_DisplayName");
                    string navigationDirection = monthScrollButtonUIElement.ScrollButtonType == ScrollButton.Left ?
                                                    SR.GetString("Accessible_Name_ScrollPrevious") :
                                                    SR.GetString("Accessible_Name_ScrollNext");

                    return String.Format("{0}: {1}", elementName, navigationDirection);
                }
            }

            /// <summary>
            /// When overridden in a derived class, performs the object's default action.
            /// </summary>
            public override void DoDefaultAction()
            {
                UltraMonthViewMultiBase monthViewMulti = this.MonthScrollButtonUIElement.MonthViewMulti;

                if (monthViewMulti == null)
                    return;
                //If the parent and the element are enabled then perform the default action
                if (this.MonthScrollButtonUIElement.Enabled && this.MonthScrollButtonUIElement.CanClickButton)
                    monthViewMulti.ScrollMonths(this.ScrollButtonType);
            }

            /// <summary>
            /// Retrieves the child object at the specified index.
            /// </summary>
            /// <param name="index">Child Object Index.</param>
            /// <returns>Returns the child object at the specified index.</returns>
            public override AccessibleObject GetChild(int index)
            {
                return null;
            }

            /// <summary>
            /// Retrieves the number of children belonging to an accessible object.
            /// </summary>
            /// <returns>Returns the number of children belonging to an accessible object.  This number does NOT include scrollbars.</returns>
            public override int GetChildCount()
            {
                //Scroll buttons do not contain children
                return 0;
            }

            /// <summary>
            /// When overridden in a derived class, gets the object that has the keyboard focus.
            /// </summary>
            public override AccessibleObject GetFocused()
            {
                return null;
            }

            /// <summary>
            /// Returns the control to use for asynchronous notifications
            /// </summary>
            protected override System.Windows.Forms.Control GetMarshallingControl()
            {
                return this.MonthScrollButtonUIElement.Control;
            }

            /// <summary>
            /// When overridden in a derived class, gets the currently selected child.
            /// </summary>
            public override AccessibleObject GetSelected()
            {
                return null;
            }

            /// <summary>
            /// Gets a description of what the object does or how the object is used.
            /// </summary>
            public override string Help
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Navigates to another accessible object.
            /// </summary>
            /// <param name="x">x coordinate</param>
            /// <param name="y">y coordinate</param>
            /// <returns>Returns null. Derived classes will override the method.</returns>
            public override AccessibleObject HitTest(int x, int y)
            {
                return base.HitTest(x, y);
            }

            /// <summary>
            /// Gets or sets the object name.
            /// </summary>
            public override string Name
            {
                get
                {
                    // A name assigned explicitly wins. Otherwise the name comes from the button's
                    // direction.
                    return base.Name ?? (this.MonthScrollButtonUIElement.ScrollButtonType == ScrollButton.Left ? SR.GetString("Accessible_Name_ScrollPrevious") : SR.GetString("Accessible_Name_ScrollNext"));
                }
                set
                {
                    base.Name = value;
                }
            }

            /// <summary>
            /// Navigates to another accessible object.
            /// </summary>
            /// <param name="navdir">Navigation Direction.</param>
            /// <returns>Returns the UIElementTracker navigation object.</returns>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                return this.monthScrollButtonUIElement.AccessibilityNavigationHelper(navdir);
            }


            /// <summary>
            /// Gets the parent of an accessible object.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    Control control = this.MonthScrollButtonUIElement.Control;
                    // Without a handle the control has no accessible parent to return.
                    if (control == null || !control.IsHandleCreated)
                        return null;

                    return this.MonthScrollButtonUIElement.Control.AccessibilityObject;
                }
            }

            /// <summary>
            /// Gets the role of this accessible object.
            /// </summary>
            public override AccessibleRole Role
            {
                get
                {
                    return AccessibleRole.PushButton;
                }
            }

            /// <summary>
            /// Modifies the selection or moves the keyboard focus of the accessible object.
            /// </summary>
            /// <param name="flags">Flags</param>
            public override void Select(AccessibleSelection flags)
            {
                //Scroll button does not have a select method
            }

            /// <summary>
            /// Gets the state of this accessible object.
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = AccessibleStates.None;

                    // Invisible is reported only for an enabled button whose owner hides month
                    // scroll buttons. A disabled button reports Unavailable instead.
                    if (!this.MonthScrollButtonUIElement.Enabled)
                    {
                        state |= AccessibleStates.Unavailable;
                    }
                    else
                    {
                        if (this.MonthScrollButtonUIElement.MonthViewMulti != null)
                        {
                            if (!this.MonthScrollButtonUIElement.MonthViewMulti.MonthScrollButtonsVisibleResolved)
                                state |= AccessibleStates.Invisible;
                        }
                    }

                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;

                    return state;
                }
            }

            /// <summary>
            /// Gets or sets the value of an accessible object.
            /// </summary>
            public override string Value
            {
                get { return string.Empty; }
                set { }
            }
                #endregion //Base Class Overrides
            #endregion

            #region Properties

            internal MonthScrollButtonUIElement MonthScrollButtonUIElement
                {
                    get { return monthScrollButtonUIElement; }
                }

            internal ScrollButton ScrollButtonType
            {
                get { return scrollButtonType; }
            }
            #endregion //Properties
        }
        #endregion //MonthScrollButtonAccessibleObject Class
    }

    #endregion // MonthScrollButtonUIElement Class

    #region YearScrollButtonUIElement Class

    /// <summary>
    /// Represents the scroll within the scroll bar button UI element.
    /// </summary>
    public class YearScrollButtonUIElement : MonthViewMultiScrollButtonUIElementBase, IToolTipItem
    {
        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="YearScrollButtonUIElement"/> instance
        /// </summary>
        /// <param name="parent">Parent of the <see cref="YearScrollButtonUIElement"/></param>
        /// <param name="scrollButtonType">The type of scroll button i.e. the position relative to the other scroll buttons</param>
        public YearScrollButtonUIElement(UIElement parent, ScrollButton scrollButtonType)
            : base(parent, scrollButtonType)
        {
            // Initialize runs from the constructor, so the tooltip hookup exists from the moment
            // the element is built.
            Initialize();
        }
        #endregion // Constructor

        #region Base Class Overrides
        #region Initalize

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();

            // The element serves as its own tooltip provider through IToolTipItem.GetToolTipInfo.
            ToolTipItem = this;
        }


        #endregion //Initalize

        #region InitAppearance



        /// <summary>
        /// Initializes the appearance for the element. This allows a UI element to supply its own default appearance.
        /// </summary>
        /// <param name="appearance">Appearance that is to be initialized</param>
        /// <param name="requestedPropFlags">Property flags that are being requested</param>
        /// <remarks>
            /// This method provides UI element an opportunity to provide a default value for an appearance property when it is being resolved and the appropriate 
            /// object model (cascading) has no value to return. In this case, the cascading stops and this method is called to ask the element for a value for the 
            /// given property. If an element does not provide a value for a supplied requestedPropFlags value, it gets removed from the flags before the method 
            /// returns to inform the caller that the property is now resolved.
        /// </remarks>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags)
        {
            // Ask the MonthViewMulti to resolve the scroll button appearance
            MonthViewMulti.ResolveScrollButtonAppearanceHelper(MonthViewMultiScrollButtonType.Year,
                                                               ScrollButtonType,
                                                               ref appearance,
                                                               ref requestedPropFlags);

            // This has the same order as the month button: owner resolution first, then the base
            // class for the remaining flags.
            base.InitAppearance(ref appearance, ref requestedPropFlags);
        }

        #endregion // InitAppearance

        #region OnButtonClick
        /// <summary>
        /// This method is called when the button is clicked
        /// </summary>
        protected override void OnButtonClick()
        {
            // This works the same way as the month button, but it scrolls by years and checks the
            // year limit.
            this.MonthViewMulti.ScrollYears(this.ScrollButtonType);

            // Update whether the control is enabled
            if (!this.MonthViewMulti.CanScroll(MonthViewMultiScrollButtonType.Year, this.ScrollButtonType))
            {
                this.Enabled = false;

                // Reset mouse captures
                this.ResetCaptureFlags();
            }
        }
        #endregion //OnButtonClick

        #region ApplicationStylingRole

        internal override MonthViewMultiBaseApplicationStylingRole ApplicationStylingRole
        {
            get
            {
                switch (this.ScrollButtonType)
                {
                    case ScrollButton.Left:
                        return MonthViewMultiBaseApplicationStylingRole.MonthViewMultiYearScrollButtonPrevious;

                    case ScrollButton.Right:
                        return MonthViewMultiBaseApplicationStylingRole.MonthViewMultiYearScrollButtonNext;
                }

                // An unexpected button type asserts in debug builds and falls back to the general
                // year scroll button role.
                Debug.Fail("Unknown ScrollButtonType");

                return MonthViewMultiBaseApplicationStylingRole.MonthViewMultiYearScrollButton;
            }
        }

        #endregion // ApplicationStylingRole

        #region DrawForeground

        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            this.DrawForegroundHelper(ref drawParams, false);
        }

        private void DrawForegroundHelper(ref UIElementDrawParams drawParams, bool drawThemed)
        {
            //Frame the drawing region
            bool isEnabled = this.Enabled;

            Color color = isEnabled ? drawParams.AppearanceData.ForeColor : drawParams.AppearanceData.ForeColorDisabled;

            // Themed drawing takes its colours from the theme instead of the appearance. The alpha
            // blend is applied either way.
            if (drawThemed)
                color = isEnabled ? XPThemes.Button.ScrollButtonForeColor : XPThemes.Button.ScrollButtonForeColorDisabled;

            color = drawParams.GetAlphaBlendColor(color);

            //Calculate the arrow
            Point[] triangle = new Point[3];

            ScrollButton scrollButtonKind = this.ScrollButtonType;
            Rectangle arrowRect = this.RectInsideBorders;
            // The arrow is drawn 4 px inside the borders on each side. For example, a 20 x 20
            // interior leaves a 12 x 12 arrow area whose centre is the arrow's tip.
            arrowRect.Inflate(-4, -4);

            Point middle = new Point(arrowRect.Left + (arrowRect.Width / 2), arrowRect.Top + (arrowRect.Height / 2));

            // The left button's tip points left, toward the centre, with its two arms ending on
            // the right edge. The right button is the mirror image.
            if (scrollButtonKind == ScrollButton.Left)
            {
                triangle[0] = middle;
                triangle[1] = new Point(arrowRect.Right, arrowRect.Top);
                triangle[2] = new Point(arrowRect.Right, arrowRect.Bottom);
            }
            else
            {
                triangle[0] = middle;
                triangle[1] = new Point(arrowRect.Left, arrowRect.Top);
                triangle[2] = new Point(arrowRect.Left, arrowRect.Bottom);
            }

            //Create a pen to be used to draw the arrow
            Graphics g = drawParams.Graphics;
            // The loop draws the same two strokes four times with horizontal offsets. For a right
            // button (xShift 1) the offsets are 0, -1, 2 and 3. For a left button (xShift -1) they
            // are 0, 1, -2 and -3, and the decrement below turns them into -1, 0, -3 and -4.
            int xShift = (scrollButtonKind == ScrollButton.Left ? -1 : 1);

            // The Graphics object is shared with other drawing, so its smoothing mode is saved
            // here and restored in finally.
            System.Drawing.Drawing2D.SmoothingMode savedSmoothingMode = g.SmoothingMode;
            Pen clrPenShadow = null;

            try
            {
                clrPenShadow = new Pen(color);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                int shift = 0;
                Point[] t = new Point[3];
                for (int line = 1; line <= 4; line++)
                {
                    if (line == 1)
                        shift = 0;
                    if (line == 2)
                        shift = xShift * -1;
                    else if (line == 3)
                        shift = xShift * 2;
                    else if (line == 4)
                        shift = xShift * 3;


                    // shift left button to the left since AntiAlias shifts it
                    // to the right for some odd reason.
                    if (scrollButtonKind == ScrollButton.Left)
                        shift--;

                    // The points are copied from the triangle every pass, so each offset starts
                    // from the unshifted triangle and the shifts do not add up.
                    t[0] = triangle[0];
                    t[1] = triangle[1];
                    t[2] = triangle[2];
                    t[0].Offset(shift, 0);
                    t[1].Offset(shift, 0);
                    t[2].Offset(shift, 0);

                    g.DrawLine(clrPenShadow, t[0], t[1]);
                    g.DrawLine(clrPenShadow, t[0], t[2]);
                }

            }
            finally
            {
                g.SmoothingMode = savedSmoothingMode;

                if (clrPenShadow != null)
                    clrPenShadow.Dispose();
            }
        }


        #endregion //DrawForeground

        #region DrawTheme

        /// <summary>
        /// Called when the element should draw the themed part of its UI.
        /// </summary>
        /// <param name="drawParams">Provides information about the current drawing operation.</param>
        /// <returns>True if the element processed the themed drawing, false otherwise.</returns>
        protected override bool DrawTheme(ref UIElementDrawParams drawParams)
        {
            // The arrow is drawn over the thumb only when the theme drew it. Returning false
            // leaves the element to draw without a theme.
            bool success = XPThemes.ScrollBar.DrawScrollThumb(System.Windows.Forms.Orientation.Horizontal, ref drawParams, this.Rect, drawParams.InvalidRect, this.ButtonState, false);
            if (success)
                this.DrawForegroundHelper(ref drawParams, true);

            return success;
        }

        #endregion //DrawTheme
        #endregion //Base Class Overrides

        #region IToolTipItem Members

        ToolTipInfo IToolTipItem.GetToolTipInfo(Point mousePosition, UIElement element,
            UIElement previousToolTipElement, ToolTipInfo toolTipInfo)
        {
            UltraMonthViewMultiBase monthViewMulti = this.MonthViewMulti;

            if (monthViewMulti == null)
                return toolTipInfo;

            // Disabled buttons, and buttons with no owner, show no year-scroll tip.
            if (!this.Enabled)
                return toolTipInfo;

            // An empty resource format means no text and no location are set, so the caller's
            // tooltip info is returned unchanged.
            string formatString = Shared.SR.GetString("YearScrollButtonUIElement_ToolTipText", string.Empty);

            // if there is a format specified then construct the tooltip text
            if (formatString != null && formatString.Length > 0)
            {
                int yearChange = monthViewMulti.YearScrollChangeResolved;

                // A change of exactly one year uses the singular resource, and anything else uses
                // the plural.
                string yearText = yearChange == 1 ? Shared.SR.GetString("LOC_Year", yearChange) :
                    Shared.SR.GetString("LOC_Years", yearChange);

                toolTipInfo.ToolTipText = Shared.SR.GetString("YearScrollButtonUIElement_ToolTipText", yearText);

                // set the location of the tip if it was overriden
                Point location = System.Windows.Forms.Control.MousePosition;
                // The tip is placed one cursor height below the pointer so it does not sit under
                // the cursor.
                location.Offset(0, SystemInformation.CursorSize.Height);
                toolTipInfo.Location = location;
            }

            return toolTipInfo;
        }
        #endregion

        #region AccessibilityInstance

        /// <summary>
        /// Gets an <see cref="System.Windows.Forms.AccessibleObject"/> reference that can be used to access information relative to this element.
        /// </summary>
        public override System.Windows.Forms.AccessibleObject AccessibilityInstance
        {
            get
            {
                // The cached accessible object is always the year wrapper. It is never supplied by
                // the owner.
                if (accessibleObject == null)
                    accessibleObject = new YearScrollButtonAccessibleObject(this).AccessibleObject;

                return accessibleObject;
            }
        }
        #endregion //AccessibilityInstance

        #region YearMultiButtonAccessibleObject

        /// <summary>
        /// Accessible object containing instructions on how to navigation to and from this UIElement.
        /// </summary>
        public class YearScrollButtonAccessibleObject : AccessibleObjectWrapper
        {
            private YearScrollButtonUIElement yearScrollButtonUIElement;

            #region Constructor

            /// <summary>
            /// Constructs the AccessibleObjectWrapper
            /// </summary>
            /// <param name="yearScrollButtonUIElement">YearScrollButtonUIElement to navigation to or from.</param>
            public YearScrollButtonAccessibleObject(YearScrollButtonUIElement yearScrollButtonUIElement)
            {
                if (yearScrollButtonUIElement == null)
                    throw new ArgumentNullException("yearScrollButtonUIElement");

                this.yearScrollButtonUIElement = yearScrollButtonUIElement;
            }
            #endregion //Constructor

            #region Methods

                #region Base Class Overrides
            /// <summary>
            /// Gets the current screen location of the object (in pixels).
            /// </summary>
            public override Rectangle Bounds
            {
                get
                {
                    YearScrollButtonUIElement monthYearView = this.yearScrollButtonUIElement;
                    UltraMonthViewMultiBase monthViewMulti = monthYearView.MonthViewMulti;
                    // These bounds are mapped through the owner control rather than
                    // element.Control, and they are empty when there is no owner.
                    return monthViewMulti != null ? monthViewMulti.RectangleToScreen(monthYearView.ClipRect) : Rectangle.Empty;
                }
            }

            /// <summary>
            /// Gets a string describing the default action of this object (Prev or Next).
            /// </summary>
            public override string DefaultAction
            {
                get
                {
                    switch (this.yearScrollButtonUIElement.ScrollButtonType)
                    {
                        case ScrollButton.Left:
                            return SR.GetString("Accessible_DefaultAction_ScrollPrevious");
                        case ScrollButton.Right:
                            return SR.GetString("Accessible_DefaultAction_ScrollNext"); 
                    }

                    return string.Empty;
                }
            }

            /// <summary>
            /// Gets a string that describes the visual appearance of the specified object
            /// </summary>
            public override string Description
            {
                get
                {
                    string elementName = SR.GetString("YearScrollButtonUIElement_Accessibility_DisplayName");
                    string navigationDirection = this.yearScrollButtonUIElement.ScrollButtonType == ScrollButton.Left ? 
                                                 SR.GetString("Accessible_Name_ScrollPrevious") : 
                                                 SR.GetString("Accessible_Name_ScrollNext");

                    return string.Format("{0}: {1}", elementName, navigationDirection);
                }
            }

            /// <summary>
            /// When overridden in a derived class, performs the object's default action.
            /// </summary>
            public override void DoDefaultAction()
            {
                // A disabled button ignores the default action. An enabled one scrolls years
                // through the owner, when one exists.
                if (!yearScrollButtonUIElement.Enabled)
                    return;

                UltraMonthViewMultiBase monthViewMulti = this.yearScrollButtonUIElement.MonthViewMulti;
                if (monthViewMulti != null)
                    monthViewMulti.ScrollYears(this.yearScrollButtonUIElement.ScrollButtonType); 
            }

            /// <summary>
            /// Retrieves the child object at the specified index.
            /// </summary>
            /// <param name="index">Child Object Index.</param>
            /// <returns>Returns the child object at the specified index.</returns>
            public override AccessibleObject GetChild(int index)
            {
                return null;
            }

            /// <summary>
            /// Retrieves the number of children belonging to an accessible object.
            /// </summary>
            /// <returns>Returns the number of children belonging to an accessible object.  This number does NOT include scrollbars.</returns>
            public override int GetChildCount()
            {
                //YearScrollButtonUIElement children do not have any child ui elements
                return 0;
            }

            /// <summary>
            /// When overridden in a derived class, gets the object that has the keyboard focus.
            /// </summary>
            public override AccessibleObject GetFocused()
            {
                return null;
            }

            /// <summary>
            /// Returns the control to use for asynchronous notifications
            /// </summary>
            protected override System.Windows.Forms.Control GetMarshallingControl()
            {
                return this.yearScrollButtonUIElement.MonthViewMulti;
            }

            /// <summary>
            /// When overridden in a derived class, gets the currently selected child.
            /// </summary>
            public override AccessibleObject GetSelected()
            {
                return null;
            }

            /// <summary>
            /// Gets a description of what the object does or how the object is used.
            /// </summary>
            public override string Help
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Gets or sets the object name.
            /// </summary>
            public override string Name
            {
                get
                {
                    // A name assigned explicitly wins. Otherwise the name comes from the button's
                    // direction.
                    return base.Name ?? (this.yearScrollButtonUIElement.ScrollButtonType == ScrollButton.Left ? SR.GetString("Accessible_Name_ScrollPrevious") : SR.GetString("Accessible_Name_ScrollNext"));
                }
                set
                {
                    base.Name = value;
                }
            }

            /// <summary>
            /// Navigates to another accessible object.
            /// </summary>
            /// <param name="navdir">Navigation Direction.</param>
            /// <returns>Returns the UIElementTracker navigation object.</returns>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                return this.yearScrollButtonUIElement.AccessibilityNavigationHelper(navdir);
            }

            /// <summary>
            /// Gets the parent of an accessible object.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    Control control = this.yearScrollButtonUIElement.Control;
                    if (control == null || !control.IsHandleCreated)
                        return null;

                    return this.yearScrollButtonUIElement.Control.AccessibilityObject;
                }
            }

            /// <summary>
            /// Gets the role of this accessible object.
            /// </summary>
            public override AccessibleRole Role
            {
                get
                {
                    return AccessibleRole.PushButton;
                }
            }

            /// <summary>
            /// Modifies the selection or moves the keyboard focus of the accessible object.
            /// </summary>
            /// <param name="flags">Flags</param>
            public override void Select(AccessibleSelection flags)
            {
                //Scroll button does not have a select method
            }

            /// <summary>
            /// Gets the state of this accessible object.
            /// </summary>
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = AccessibleStates.None;

                    // This follows the same rules as the month button, using the owner's year
                    // scroll button visibility.
                    if (!this.yearScrollButtonUIElement.Enabled)
                    {
                        state |= AccessibleStates.Unavailable;
                    }
                    else
                    {
                        if (this.yearScrollButtonUIElement.MonthViewMulti != null)
                        {
                            if (!this.yearScrollButtonUIElement.MonthViewMulti.YearScrollButtonsVisibleResolved)
                                state |= AccessibleStates.Invisible;
                        }
                    }

                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;

                    return state;
                }
            }

            /// <summary>
            /// Gets or sets the value of an accessible object.
            /// </summary>
            public override string Value
            {
                get { return string.Empty; }
                set { }
            }

            /// <summary>
            /// Navigates to another accessible object.
            /// </summary>
            /// <param name="x">x coordinate</param>
            /// <param name="y">y coordinate</param>
            /// <returns>Returns null. Derived classes will override the method.</returns>
            public override AccessibleObject HitTest(int x, int y)
            {
                return base.HitTest(x, y);
            }
                #endregion //Base Class Overrides
            #endregion
        }
        #endregion //YearMonthButtonAccessibleObject
    }

    #endregion // YearScrollButtonUIElement class

    #region UltraMonthPopupControl
    
    /// <summary>
    /// Represents a control allowing the user to select a month.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]        
    public class UltraMonthPopupControl : UltraControlBase, IUIElementTextProvider, IUIElementProvider
    {
        #region Variables

        private DateTime       minDate;
        private DateTime       maxDate;        
        private const int       itemCount = 7;
        private MonthPopupControlUIElement controlUIElement = null;        
        private UltraMonthViewMultiBase monthViewMulti = null;
        private int            originalVisibleMonthIndex = 0;        
        private DateTime       firstAllowedMonth = DateTime.MinValue;
        private DateTime       lastAllowedMonth  = DateTime.MaxValue;
        private DateTime       firstVisibleMonth = DateTime.Today;
        private System.Windows.Forms.Timer timer = null;
        private bool           aboveControl = true;
        private bool           timerStarted = false;
        private const int      middleItem = 3;
        private const int      monthCaptionPadding = 5;        
        private Month          selectedMonth = null;

        #endregion // Variables
        
        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="UltraMonthPopupControl"/>
        /// </summary>
        internal UltraMonthPopupControl(UltraMonthViewMultiBase owningControl)
        {
            // The popup cannot work without its owner, because appearance, calendar info and month
            // arithmetic all come from it.
            if (owningControl == null )
                throw new ArgumentNullException();

            monthViewMulti = owningControl;
        }
        #endregion //Constructor

        #region Overrides
		
            #region OnMouseUp

        /// <summary>
        /// Overridden. Closes the popup and selects the month that's currently over the popup.
        /// </summary>
        protected override void OnMouseUp( System.Windows.Forms.MouseEventArgs e )
        {
            // if the mouse is inside the popup then it may need to update the 
            // selected month.
            this.ClosePopup();

            // Capture is released first. The hit test then uses the release point in client
            // coordinates, and releasing outside any row leaves selectedMonth null.
            MonthPopupItemUIElement commandItemUI = this.ControlUIElement.ElementFromPoint( new Point(e.X, e.Y) ) as MonthPopupItemUIElement;
			
            if ( commandItemUI != null )
            {
                this.selectedMonth = this.GetMonthFromIndex(commandItemUI.Index);
            }

            // The owner is told to close only after selectedMonth is set, so it can read
            // SelectedMonth when it handles the close.
            this.MonthViewMulti.CloseMonthPopup();
        }
            #endregion //OnMouseUp

            #region OnMouseMove
        
        /// <summary>
        /// Overridden. Invoked when the mouse is moved over the popup. This will cause the 
        /// popup to scroll if the mouse is outside the bounds along the y axis.
        /// </summary>
            protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
            {
            base.OnMouseMove (e);
    
            if ( this.IsMouseOverControl() )
                {
                this.EndTimer();
                return;
                }

            int deltaY = this.GetDistanceYFromControl();
            
            // A zero distance means the mouse is level with the popup but beside it horizontally,
            // so no scrolling takes place there.
            if (deltaY == 0 )
                {
                this.EndTimer();
                return;
                }

            // A positive distance means the mouse is above the popup, which scrolls toward earlier
            // months. A negative distance means below, which scrolls toward later months.
            aboveControl = deltaY > 0;

            deltaY = System.Math.Abs( deltaY );

            // The interval grows shorter the farther the mouse is from the popup vertically. For
            // example, 3 px away gives a 500 ms tick, 10 px gives 250 ms and 40 px gives 50 ms.
            // Each tick scrolls one month.
            int interval = 500;

            if ( deltaY > 35 )
                interval = 50;
            else if ( deltaY > 25 )
                interval = 75;
            else if ( deltaY > 15)
                interval = 125;
            else if ( deltaY > 5 )
                interval = 250;
            else 
                interval = 500;

            this.StartTimer(interval);
		}
        #endregion //OnMouseMove

        #endregion //Overrides

        #region Base Class Overrides

            #region ControlUIElement
        /// <summary>
        /// The UIElement to which the control's UI is attached.
        /// </summary>
        protected override ControlUIElementBase ControlUIElement 
        {
            get 
            {
                if ( this.controlUIElement == null )
                {
                    // The element is built lazily on first access and again after Initialize
                    // clears it.
                    this.controlUIElement = new MonthPopupControlUIElement( this, monthViewMulti );
                }

                return this.controlUIElement;
            }
        }
             #endregion //ControlUIElement

        #endregion //Base Class Overrides

        #region Private Methods

            #region GetDistanceYFromControl
        /// <summary>
        /// Returns the y distance from the popup control.
        /// </summary>
        /// <returns>the y distance from the popup control.</returns>
        private int GetDistanceYFromControl()
        {
            Rectangle myBounds = this.ClientRectangle;
            myBounds = this.RectangleToScreen(myBounds);

            Point mousePosition = System.Windows.Forms.Control.MousePosition;
            
            if ( myBounds.Contains(mousePosition) )
                return 0;
            
            // A pointer inside the vertical span but outside the horizontal span counts as no
            // distance, so scrolling happens only above or below the popup.
            if ( myBounds.Y <= mousePosition.Y && myBounds.Bottom >= mousePosition.Y )
                return 0;
            
            // If the bounds span Y 100 to 200, a mouse at Y 90 returns 10 (above).
            if (myBounds.Y > mousePosition.Y)
                return myBounds.Y - mousePosition.Y;
			
            // At Y 215 this returns -15 (below). The sign is what OnMouseMove uses to pick the
            // scroll direction.
            return myBounds.Bottom - mousePosition.Y;
        }
            #endregion //GetDistanceYFromControl

            #region IsMouseOverControl
        /// <summary>
        /// Returns a value indicating whether the mouse is over the popup control.
        /// </summary>
        private bool IsMouseOverControl()
        {
            Rectangle myBounds = this.ClientRectangle;
            myBounds = this.RectangleToScreen(myBounds);

            Point mousePosition = System.Windows.Forms.Control.MousePosition;
            
            return myBounds.Contains(mousePosition);
        }
            #endregion //IsMouseOverControl
        
            #region StartTimer
        /// <summary>
        /// Starts the timer used to determine whether the drop-down needs scrolling.
        /// </summary>
        private void StartTimer( int interval )
        {
            if ( this.timer == null)
            {
                // The timer is created once and reused. Tick is hooked here only, so the handler
                // is never attached twice.
                this.timer = Utilities.CreateTimer();
			this.timer.Tick += new EventHandler(this.OnTimerElapsed);
            }
            else if ( this.timer.Interval == interval && this.timerStarted )
                return;

            this.timer.Interval = interval;
            this.timer.Start();
            this.timerStarted = true;
        }
        #endregion //StartTimer

        #region EndTimer
        private void EndTimer()
        {
            if ( this.timer == null)
                return;

            this.timer.Stop();
            this.timerStarted = false;
        }
        #endregion //EndTimer
        
            #region OnTimerElapsed
        /// <summary>
        /// Triggers a scroll to the drop-down if the mouse is outside the bounds of the drop down
        /// along the y axis.
        /// </summary>
        private void OnTimerElapsed(object sender, EventArgs e)
        {
            Point mousePosition = System.Windows.Forms.Control.MousePosition;
            
            // The candidate window moves one month per tick. Its last month lies ItemCount - 1
            // months after its first, so for 7 rows that is first + 6.
            DateTime newFirstVisibleMonth = firstVisibleMonth.AddMonths( this.aboveControl ? -1 : 1 );
            DateTime newLastVisibleMonth = newFirstVisibleMonth.AddMonths( this.ItemCount - 1 );

            // Scrolling up stops once the new first row would be earlier than the first allowed
            // month. Scrolling down stops once the new last row would pass the last allowed month.
            // In both cases the window is left unchanged.
            if ( this.aboveControl && this.IsBeforeFirst( newFirstVisibleMonth) )
                return;
            
            if ( !this.aboveControl && this.IsAfterLast( newLastVisibleMonth ) )
                return;            
            
            this.firstVisibleMonth = newFirstVisibleMonth;

            // The rows take their dates from firstVisibleMonth through GetMonthDateFromIndex, so
            // invalidating is enough to redraw the shifted months.
            this.ControlUIElement.Invalidate();
        }

        private bool IsBeforeFirst(DateTime date)
        {
            // Only year and month are compared, so any day within the first allowed month counts
            // as in range.
            return (date.Year < this.firstAllowedMonth.Year ||
                    date.Year == this.firstAllowedMonth.Year && date.Month < this.firstAllowedMonth.Month );
        }

        private bool IsAfterLast(DateTime date)
        {
            return (date.Year > this.lastAllowedMonth.Year ||
                    date.Year == this.lastAllowedMonth.Year && date.Month > this.lastAllowedMonth.Month );
        }
            #endregion //OnTimerElapsed

            #region GetMonthFromIndex
        private Month GetMonthFromIndex(int index) 
        { 
            DateTime date = this.GetMonthDateFromIndex(index);

            // Rows outside the allowed range return null, so releasing the mouse over a greyed row
            // selects nothing.
            if ( this.IsBeforeFirst(date ) || this.IsAfterLast(date) )
                return null;

            // The month is found through the owner's month arithmetic from the first visible month
            // plus the row index, then looked up in the calendar info.
            DateTime monthDate = this.monthViewMulti.AddMonths(firstVisibleMonth.Month, firstVisibleMonth.Year, index);            
                
            return this.MonthViewMulti.CalendarInfo.GetMonth(monthDate);
        }
            #endregion //GetMonthFromIndex

            #region GetMonthDateFromIndex
        /// <summary>
        /// Returns the date represented by the specified index.
        /// </summary>
        private DateTime GetMonthDateFromIndex(int index)
        {
            return this.firstVisibleMonth.AddMonths(index);
        }
            #endregion //GetMonthDateFromIndex
        
            #region ResolveMonthPopupItemAppearance

        private void ResolveMonthPopupItemAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool selected, bool enabled)
        {
            this.MonthViewMulti.ResolveMonthPopupItemAppearance(ref appearance, ref requestedProps);

            // force some default settings since an item is essentially a day caption
            if ((requestedProps & AppearancePropFlags.TextHAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
            {
                appearance.TextHAlign = HAlign.Center;
                requestedProps &= ~AppearancePropFlags.TextHAlign;
            }

            if ((requestedProps & AppearancePropFlags.TextVAlign) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
            {
                appearance.TextVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }

            // now resolve the caption appearance given the remaining requested props
            AppearancePropFlags captionFlags = (AppearancePropFlags)65011720;
            // The requested flags are split in two: those inside the mask go to the calendar
            // appearance resolution, and they are removed from requestedProps so they are not
            // resolved twice.
            captionFlags &= requestedProps;
            requestedProps &= ~(requestedProps & (AppearancePropFlags)65011720);
            this.MonthViewMulti.ResolveCalendarAppearance(ref appearance, ref captionFlags);
			
            // Only an enabled row under the mouse gets swapped colours. Out-of-range rows keep
            // their normal colours even when hovered.
            if ( selected && enabled )
            {
                // if the item is selected then swap the 2 back colors so that the caption is effectively
                // rendered with the same forecolor as the caption for highlighted days, since they are show 
                // for the selected date.
                if (appearance.ForeColor != appearance.BackColor)
                {
                    Color backColor = appearance.ForeColor;
                    appearance.ForeColor = appearance.BackColor;
                    appearance.BackColor = backColor;
                }
            }
        }
            #endregion //ResolveMonthPopupItemAppearance
        
        #endregion //Private Methods

        #region Internal Methods

            #region GetItemSize

        /// <summary>
        /// Returns the size for the popup item
        /// </summary>
        internal Size GetItemSize()
        {
            Font font  = null;
            Font baseFont = this.MonthViewMulti.Font;
            AppearanceData captionAppear = new AppearanceData();
            AppearancePropFlags flags = (AppearancePropFlags)137438953471L;

            this.ResolveMonthPopupItemAppearance(ref captionAppear, ref flags, false, true);

            // the monthPopUp items uses the caption appearance. we need to create
            // a font based on what may have been set via the control.
            font = captionAppear.CreateFont(baseFont);

            if ( font != null )
                baseFont = font; // this should be released

            System.Drawing.Graphics graphics = this.MonthViewMulti.GetCachedGraphics();

            int height = 0;
            int width  = 0;
            Size dimension;

            // enumerate the collection of months for a year from some 
            // known year rather than the year the user is currently viewing
            // since the monthsofYear collection is for the entire year we're just calculating
            // the size of the item. they may or may not be the same size depending on the 
            // kind of month name being displayed.. we're just calculating 1 that can be applied 
            // uniformly to all items

            foreach ( MonthOfYear monthOfYear in this.monthViewMulti.CalendarInfo.MonthsOfYear )
            {
                // I'll just use the year number as being the max year.
                string monthText = this.monthViewMulti.GetMonthCaption(monthOfYear, 8888 );
				
                dimension = monthViewMulti.MeasureString(graphics, monthText, baseFont);

                height = Math.Max(dimension.Height, height);
                width  = Math.Max(dimension.Width, width);
            }

            if ( font != null )
                font.Dispose();

            // The cached graphics is handed back after measuring, and the temporary font is
            // disposed before it.
            this.MonthViewMulti.ReleaseCachedGraphics(graphics);

            // The padding is added on both sides, matching the text padding given to each row. For
            // example, a 60 px widest caption becomes 70 px wide.
            Size result = new Size( width + monthCaptionPadding * 2, height );
			
            return this.MonthViewMulti.AdjustForTouchMode( result );
        }
        #endregion //GetItemSize
    
        #endregion // Internal Methods

        #region Public Methods

            #region Initialize
        
        /// <summary>
        /// Initializes the control. This must be called prior to displaying the control 
        /// in order to specify the source object and specific settings.
        /// </summary>
        public void Initialize( VisibleMonth visibleMonth )
        {
            // Clearing the element forces the ControlUIElement getter to build a fresh one for
            // this showing, so no rows carry over from the previous popup.
            this.controlUIElement  = null;
            UltraCalendarInfo calendarInfo = this.MonthViewMulti.CalendarInfo;
            this.selectedMonth     = null;

            this.originalVisibleMonthIndex = visibleMonth.Index;

            this.minDate = calendarInfo.MinDate;
            DateTime currentMonth = new DateTime(visibleMonth.Month.Year.YearNumber, visibleMonth.Month.MonthNumber, 1 );
            // The offset is the number of visible months after the one this popup was opened from.
            // The latest month the popup offers is pulled back by that many months, so the months
            // to its right still fit before the calendar's MaxDate. For example, with 3 visible
            // months opened from index 0, the offset is 2, so a MaxDate in December limits the
            // popup to October.
            int offset = this.monthViewMulti.VisibleMonths.Count - 1 - this.originalVisibleMonthIndex;
            this.maxDate = calendarInfo.MaxDate.AddMonths(-offset);

            // adjust these dates if they're get out of range. we don't want to restrict the visible
            // months based on the calendarinfo range necessarily, so keep the visible months in 
            // range no matter what the original config of the max/min. the first visible month
            // is always the current month here.
            if ( this.maxDate < currentMonth )
                this.maxDate = currentMonth;

            // This mirrors the limit above: the earliest month moves forward by the index of the
            // opened month, so the months to its left still fall on or after MinDate. For example,
            // opening from index 2 moves a January MinDate to March.
            this.minDate = calendarInfo.MinDate.AddMonths(this.originalVisibleMonthIndex );

            // This clamp does the same for the lower limit. It guarantees that the allowed range
            // always contains the current month.
            if ( this.minDate > currentMonth )
                this.minDate = currentMonth;

            // Only the year and month of these bounds are ever compared, so both are normalised to
            // the first day of the month.
            this.firstAllowedMonth = new DateTime( this.minDate.Year, this.minDate.Month, 1 );
            this.lastAllowedMonth  = new DateTime( this.maxDate.Year, this.maxDate.Month, 1 );
            // This starts the list middleItem months earlier, so the current month sits in the
            // middle of the seven rows. For example, opening on June shows March through
            // September.
            this.firstVisibleMonth = this.monthViewMulti.AddMonths( visibleMonth.Month.MonthNumber, visibleMonth.Month.Year.YearNumber, -middleItem );

            // The popup copies the owner's filters and alpha blend mode so that it draws, creates
            // elements and shows cursors the same way the owner does.
            this.DrawFilter = this.monthViewMulti.DrawFilter;
            this.CreationFilter = this.monthViewMulti.CreationFilter;
            this.CursorFilter = this.monthViewMulti.CursorFilter;
            this.AlphaBlendMode = this.monthViewMulti.AlphaBlendMode;
        }
            #endregion //Initialize

            #region ClosePopup
        /// <summary>
        /// Closes the control.
        /// </summary>
        public void ClosePopup()
        {            
            // Capture is released and the timer stopped together, so no scroll tick fires after
            // the popup closes.
            ScheduleUtilities.SetControlCapture( this, false);
            this.EndTimer();            
        }
            #endregion //ClosePopup

            #region ShowPopup
        /// <summary>
        /// Displays the control.
        /// </summary>
        public void ShowPopup()
        {
            // When the pointer is already over or level with the popup, any running scroll timer
            // is stopped before capture is taken.
            if ( this.IsMouseOverControl() || this.GetDistanceYFromControl() == 0)
                this.EndTimer();

            // Capture makes mouse moves outside the popup still arrive here, which drives the
            // hold-to-scroll behaviour.
            ScheduleUtilities.SetControlCapture( this, true);
        }
            #endregion //ShowPopup            

            #region GetRequiredSize
        /// <summary>
        /// Returns the size required to display the control.
        /// </summary>
        /// <returns>the size required to display the control.</returns>
        public Size GetRequiredSize()
        {
            Size itemSize = this.GetItemSize();

            // The required height is the height of all seven rows plus the borders. For example,
            // an 18 px row gives 126 px before borders are added.
            Size itemsSize = new Size(itemSize.Width, itemSize.Height * this.ItemCount );

            Size borderSize = this.monthViewMulti.MonthSizeInfo.BorderWidth(this.MonthViewMulti.BorderStyleMonthPopupResolved, false );

            return new Size( itemsSize.Width + borderSize.Width, itemsSize.Height + borderSize.Height  );
        }
            #endregion //GetRequiredSize

        #endregion //Public Methods

        #region Properties

            #region Public Properties

            #region SelectedMonth
            /// <summary>
            /// Returns the value that was selected by the popup.
            /// </summary>
        public Month SelectedMonth
        { 
            get { return this.selectedMonth; }
        }
            #endregion //SelectedMonth
        
            #region MinDate
            /// <summary>
            /// Returns the minimum date.
            /// </summary>
            public DateTime MinDate
        {
            get
            {
                return this.minDate;
            }
        }
            #endregion //MinDate

            #region MaxDate
            /// <summary>
            /// Returns the maximum date.
            /// </summary>
            public DateTime MaxDate
            {
                get
                {
                    return this.maxDate;
                }
            }
            #endregion //MaxDate

            #region FirstAllowedMonth
            public Month FirstAllowedMonth
            {
                get
                {
                // These return null until both an owner and its calendar info exist.
                if (this.monthViewMulti == null || this.monthViewMulti.CalendarInfo == null)
                    return null;

                return  this.monthViewMulti.CalendarInfo.GetMonth(this.firstAllowedMonth.Month, this.firstAllowedMonth.Year );
                }
            }
            #endregion //FirstAllowedMonth

            #region LastAllowedMonth
            public Month LastAllowedMonth
            {
                get
                {
                    if (this.monthViewMulti == null || this.monthViewMulti.CalendarInfo == null)
                        return null;

                    return  this.monthViewMulti.CalendarInfo.GetMonth(this.lastAllowedMonth.Month, this.lastAllowedMonth.Year);
                }
            }
            #endregion //LastAllowedMonth

            #region ItemCount
        public int ItemCount
        {
            get { return itemCount; }
        }
            #endregion //ItemCount
        
            #region OriginalVisibleMonthIndex
        public int OriginalVisibleMonthIndex
        {
            get { return this.originalVisibleMonthIndex; }
        }
            #endregion //OriginalVisibleMonthIndex

            #region MonthViewMulti
        public UltraMonthViewMultiBase MonthViewMulti
        {
            get { return this.monthViewMulti; }
        }
            #endregion //MonthViewMulti

            #endregion //Public Properties

        #endregion // Properties
    
        #region IUIElementProvider Members

        UIElementBorderStyle IUIElementProvider.GetBorderStyle(UIElement element)
        {
            return UIElementBorderStyle.None;
        }

        System.Windows.Forms.Border3DSide IUIElementProvider.GetBorderSides(UIElement element)
        {
            return 0;
        }

        System.Windows.Forms.Cursor IUIElementProvider.GetCursor(UIElement element)
        {
            return Cursors.Default;
        }

        void IUIElementProvider.InitElementAppearance(UIElement element, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            MonthPopupItemUIElement monthPopupItemElement = element as MonthPopupItemUIElement;
            DateTime date = this.GetMonthDateFromIndex(monthPopupItemElement.Index);

            // Determines whether it is a ghost month
            element.Enabled = (!this.IsBeforeFirst(date) && !this.IsAfterLast(date));

            this.ResolveMonthPopupItemAppearance(ref appearance, ref requestedProps, monthPopupItemElement.IsMouseOver, element.Enabled);
        }

        #endregion // IUIElementProvider Members

        #region IUIElementTextProvider Members

        string IUIElementTextProvider.GetText(DependentTextUIElement element)
        {

            MonthPopupItemUIElement monthPopupItemElement = element as MonthPopupItemUIElement;

            // Any other element kind gets empty text.
            if (monthPopupItemElement == null)
                return "";

            DateTime date = this.GetMonthDateFromIndex(monthPopupItemElement.Index);

            // MonthsOfYear is indexed by the month number of the row's date, which runs 1 through
            // 12.
            return this.monthViewMulti.GetMonthCaption(this.MonthViewMulti.CalendarInfo.MonthsOfYear[date.Month], date.Year);
        }

        bool IUIElementTextProvider.IsMultiLine(DependentTextUIElement element)
        {
            return false;
        }

        bool IUIElementTextProvider.WrapText(DependentTextUIElement element)
        {
            return ((IUIElementTextProvider)this).IsMultiLine(element);
        }

        void IUIElementTextProvider.GetTextPadding(DependentTextUIElement element, ref Size padding)
        {
            padding.Width = monthCaptionPadding;
        }

        void IUIElementTextProvider.AdjustTextDisplayRect(DependentTextUIElement element, ref Rectangle displayRect)
        {
        }

        bool IUIElementTextProvider.IsVertical(DependentTextUIElement element)
        {
            return false;
        }

        System.Drawing.Text.HotkeyPrefix IUIElementTextProvider.HotkeyPrefix(DependentTextUIElement element)
        {
            return System.Drawing.Text.HotkeyPrefix.None;
        }

        #endregion // IUIElementTextProvider Members
    }
    #endregion //UltraMonthPopupControl
}
