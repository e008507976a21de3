using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinTabs;
using System.Diagnostics;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	#region Base UIElements

    #region GroupColumnHeaderUIElementBase
    /// <summary>
    /// Base element for group and column headers in the day view; border sides depend on view
    /// style, flat mode, and whether the header is a group header or the first or last visible one.
    /// </summary>
    public abstract class GroupColumnHeaderUIElementBase : HotTrackableUIElementBase
    {
        private bool isFirstVisibleHeader;
        private bool isLastVisibleHeader;
        private bool isGroupHeader;

        /// <summary>
        /// Initializes a new <see cref="GroupColumnHeaderUIElementBase"/>
        /// </summary>
        /// <param name="parent">The parent element</param>
        public GroupColumnHeaderUIElementBase(UIElement parent, bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader)
            : base(parent)
        {
            this.isFirstVisibleHeader = isFirstVisibleHeader;
            this.isLastVisibleHeader = isLastVisibleHeader;
            this.isGroupHeader = isGroupHeader;
        }

        /// <summary>
        /// See <see cref="UIElement.BorderSides"/>
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
                // Starts with no sides and adds them by rule; Office2007 always uses every side.
                Border3DSide borderSides = 0;

                UltraDayView dayView = this.DayView;

                if (dayView.ViewStyleResolved == ViewStyle.Office2007)
                {
                    borderSides = Border3DSide.All;
                }
                else
                {
                    if (isGroupHeader)
                    {
                        // Only non-flat mode draws a top border on group headers.
                        if (!dayView.UseFlatModeResolved)
                            borderSides |= Border3DSide.Top;

                        // A bottom border on a group header separates it from the owner headers
                        // shown below it.
                        if (dayView.ShowOwnerHeaderResolved)
                            borderSides |= Border3DSide.Bottom;
                    }

                    // In flat mode only a left edge is drawn, and not on the first visible header,
                    // so adjacent headers share one line.
                    if (dayView.UseFlatModeResolved)
                    {
                        if (!isFirstVisibleHeader)
                            borderSides |= Border3DSide.Left;
                    }
                    else
                    {
                        // In non-flat mode every header gets a left edge and all but the last get
                        // a right edge, so the last header does not double the outer border.
                        borderSides |= Border3DSide.Left;

                        if (!isLastVisibleHeader)
                            borderSides |= Border3DSide.Right;
                    }
                }

                return borderSides;
            }
        }


        /// <summary>
        /// Returns/sets the border style used to draw the current element. Getting/setting the 
        /// border style resolves it via Appearance&lt;UIElementRole&gt;.BorderStyle.Default. 
        /// The resolved value is then cached in the element until ResetBorderStyle is called.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                UltraDayView dayView = this.DayView;
                bool is2007View = dayView.ViewStyleResolved == ViewStyle.Office2007;

                // Flat mode and Office2007 use a solid border; otherwise the raised soft look is
                // used.
                return (dayView.UseFlatModeResolved || is2007View) ? UIElementBorderStyle.Solid : UIElementBorderStyle.RaisedSoft;
            }
        }

        /// <summary>
        /// Draws any borders for the element.
        /// </summary>
        /// <param name="drawParams">Structure containing a standard set of parameters to facilitate drawing.</param>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            UltraDayView dayView = this.DayView;

            // The custom drawing below applies only to non-group headers outside flat mode and
            // outside Office2007; all other cases use the base border drawing.
            if (!(!this.isGroupHeader && !dayView.UseFlatModeResolved) || dayView.ViewStyleResolved == ViewStyle.Office2007)
            {
                base.DrawBorders(ref drawParams);
                return;
            }

            Rectangle rect = this.Rect;
            // AdjustForDrawing is applied before the rectangle is used so the lines land where
            // drawParams expects them.
            drawParams.AdjustForDrawing(ref rect);

            // There is not any horizontal separator which requires the logic for determining the valid
            // border side combinations for group headers. However, we still need to respect the borders passed
            // to us to keep the frozen pane drawing working properly.
            //
            Border3DSide validBorders = this.BorderSides;

            // Draw the left and right borders to give the illusion of an 'empty object' in the middle 
            // of the heading area.
            if ((validBorders & Border3DSide.Left) == Border3DSide.Left)
            {
                Pen pen = drawParams.GetPen(DrawCache.PenType.Solid, SystemColors.ControlLightLight);
                // The line stops 2 pixels short at the top and bottom, so adjacent headers do not
                // form a continuous grid.
                drawParams.Graphics.DrawLine(pen, new Point(rect.Left, rect.Top + 2), new Point(rect.Left, rect.Bottom - 2));
            }

            if ((validBorders & Border3DSide.Right) == Border3DSide.Right)
            {
                Pen pen = drawParams.GetPen(DrawCache.PenType.Solid, SystemColors.ControlDark);
                // Right - 1 is used because Rectangle.Right is one past the last pixel of the
                // element.
                drawParams.Graphics.DrawLine(pen, new Point(rect.Right - 1, rect.Top + 2), new Point(rect.Right - 1, rect.Bottom - 2));
            }
            // Only headers whose primary context is an Owner get the separator shading.
            if (base.PrimaryContext is Owner)
            {
                Color highlight = Color.FromArgb(ScheduleDrawUtility.OFFICE2007_SHADOW_OPACITY_LIGHT, Color.Black);
                Color darkColor = Color.FromArgb(ScheduleDrawUtility.OFFICE2007_SHADOW_OPACITY_DARK, Color.Black);

                Pen pen = drawParams.GetPen(DrawCache.PenType.Solid, SystemColors.ControlDarkDark);

                // Both gradient colors are the dark shadow color, so the brush fills a uniform
                // translucent strip 10 pixels wide.
                LinearGradientBrush gradientBrush = new LinearGradientBrush(new Rectangle(rect.Left, rect.Top + 2, 10, rect.Height - 3), darkColor, darkColor, LinearGradientMode.Vertical);

                Owner owner = base.PrimaryContext as Owner;
                // The seperator style picks which edge gets the strip: Right fills at the left
                // edge and Left fills at the right edge; other values draw no strip.
                switch (owner.OwnerSeperatorStyle)
                {
                    case OwnerSeperatorStyle.Right:
                        drawParams.Graphics.FillRectangle(gradientBrush, rect.Left, rect.Top + 2, 10, rect.Height - 3);
                        break;
                    case OwnerSeperatorStyle.Left:
                        drawParams.Graphics.FillRectangle(gradientBrush, rect.Right - 10, rect.Top + 2, 10, rect.Height - 3);
                        break;
                }
            }

        }

        /// <summary>
        /// Reinitializes the header flags of the element.
        /// </summary>
        protected internal void Initialize(bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader)
        {
            this.isFirstVisibleHeader = isFirstVisibleHeader;
            this.isLastVisibleHeader = isLastVisibleHeader;
            this.isGroupHeader = isGroupHeader;
        }

        /// <summary>
        /// Returns whether this is the first visible header.
        /// </summary>
        public bool IsFirstVisibleHeader
        {
            get { return this.isFirstVisibleHeader; }
        }

        /// <summary>
        /// Returns whether this is a group header.
        /// </summary>
        public bool IsGroupHeader
        {
            get { return this.isGroupHeader; }
        }

        /// <summary>
        /// Returns whether this is the last visible header.
        /// </summary>
        public bool IsLastVisibleHeader
        {
            get { return this.isLastVisibleHeader; }
        }

        /// <summary>
        /// The cast throws if the element is hosted by a control other than UltraDayView.
        /// </summary>
        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }

        /// <summary>
        /// Returns whether the element can be hot tracked.
        /// </summary>
        protected override bool CanHotTrack
        {
            get { return false; }
        }

        /// <summary>
        /// See <see cref="UIElement.IsAccessibleElement"/>.
        /// </summary>
        public override bool IsAccessibleElement { get { return true; } }

        #region Inner Class UIElementAccessibleObject
        /// <summary>
        /// Base accessible object for header elements: it has no children, cannot be selected or
        /// focused, and moves left or right between all-day event columns.
        /// </summary>
        internal abstract class GroupColumnHeaderUIElementAccessibleObjectBase : UIElementAccessibleObject
        {
            protected abstract UIElement Element { get; }

            public GroupColumnHeaderUIElementAccessibleObjectBase(UIElement element, AccessibleRole role, string name, string description)
                : base(element, role, name, description) { }

            #region DayView
            /// <summary>
            /// Gets the <see cref="UltraDayView"/> associated with the element.
            /// </summary>
            internal UltraDayView DayView { get { return this.Element.Control as UltraDayView; } }
            #endregion DayView

            #region GetChild
            public override AccessibleObject GetChild(int index)
            {
                return null;
            }
            #endregion GetChild

            #region GetChildCount
            public override int GetChildCount()
            {
                return 0;
            }
            #endregion GetChildCount

            #region GetFocused
            public override AccessibleObject GetFocused()
            {
                // Return null since no heading element has the focus.
                return null;
            }
            #endregion GetFocused

            #region GetSelected
            public override AccessibleObject GetSelected()
            {
                // Return null since no heading element is selected.
                return null;
            }
            #endregion GetSelected

            #region Parent
            public override AccessibleObject Parent
            {
                get
                {
                    // With grouping in effect the parent is the enclosing group element;
                    // otherwise, or when no group ancestor is found, it is the day view itself.
                    UltraDayView dayView = this.Element.Control as UltraDayView;
                    if (dayView != null)
                    {
                        bool isGroupingInEffect = dayView.IsAppointmentGroupingInEffect;
                        UIElement groupHeadingAreaElement = null;
                        if (isGroupingInEffect)
                            groupHeadingAreaElement = this.Element.GetAncestor(typeof(GroupUIElement));
                        return groupHeadingAreaElement != null ? groupHeadingAreaElement.AccessibilityInstance : dayView.AccessibilityObject;
                    }
                    return null;
                }
            }
            #endregion Parent

            #region Select
            public override void Select(AccessibleSelection flags)
            {
                // Do nothing. These elements cannot be selected.
            }
            #endregion Select

            #region State
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = AccessibleStates.None;

                    UltraDayView control = this.Element.Control as UltraDayView;
                    if (control == null)
                        return state;

                    if (!control.Visible)
                        state |= AccessibleStates.Invisible;
                    // Empty bounds mean the element currently takes no space on screen, so it is
                    // reported offscreen.
                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;
                    if (this.IsReadOnly)
                        state |= AccessibleStates.ReadOnly;

                    return state;
                }
            }

            // Added this to make it easier to override it when we needs to support read-only elements.
            protected internal virtual bool IsReadOnly { get { return false; } }
            #endregion State

            #region Navigate

            // Overrode Navigate to navigate to the all day event area columns based on the AllDayEventAreaDayUIElement.
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                UltraDayView dayView = this.DayView;

                // Without a day view or its root element there is nothing to navigate.
                if (dayView == null || dayView.UIElement == null)
                    return null;

                switch (navdir)
                {
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                        {
                            UIElement elem = dayView.UIElement;

                            if (elem != null)
                            {
                                // The list of day children may not have been prepared for this element.
                                // In AccessibilityInstance we prepare the child elements so it is safe.
                                //
                                ArrayList children = new ArrayList();

                                // The search starts at the root element, so the order of the
                                // resulting list decides which column is left or right.
                                UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(elem, typeof(AllDayEventAreaDayUIElement), ref children, true);

                                // If this element is not in the list, IndexOf gives -1, so Right
                                // moves to the first column and Left falls through to the base.
                                int curIndex = children.IndexOf(this.Element);
                                int newIndex = navdir == AccessibleNavigation.Left
                                    ? curIndex - 1
                                    : curIndex + 1;

                                // Past either end, navigation falls back to the base
                                // implementation.
                                if (newIndex >= 0 && newIndex < children.Count)
                                {
                                    AllDayEventAreaDayUIElement newNode = children[newIndex] as AllDayEventAreaDayUIElement;
                                    return newNode != null ? newNode.AccessibilityInstance : null;
                                }
                            }
                        }
                        break;
                }

                return base.Navigate(navdir);
            }
            #endregion Navigate
        }
        #endregion Inner Class UIElementAccessibleObject
    }
    #endregion GroupColumnHeaderUIElementBase

    #region GroupScrollButtonUIElement
    /// <summary>
    /// Arrow button in a header that moves the group scroll position by one; it draws no
    /// background, image or theme of its own.
    /// </summary>
    public class GroupScrollButtonUIElement : ScrollButtonUIElement
    {
        internal const int PADDING = 1;
        internal const int MAXHEIGHT = 16;

        /// <summary>
        /// Initializes a new <see cref="GroupScrollButtonUIElement"/>
        /// </summary>
        /// <param name="parent">The parent element</param>
        /// <param name="scrollButtonType">The type of scroll button</param>
        public GroupScrollButtonUIElement(UIElement parent, ScrollButton scrollButtonType)
            : base(parent, scrollButtonType)
        {
        }

        /// <summary>
        /// Draws the background color of the element. 
        /// </summary>
        /// <param name="drawParams"></param>
        /// <remarks>
        /// Note: that this method will not be called for any element that returns true from 
        /// its <see cref="UIElement.DrawsBackColor"/> property. As well any element which returns
        /// true from its <see cref="HasTheme"/> property that draws correctly when Microsoft 
        /// Windows XP Visual Styles are enabled will be also be ignored.
        /// </remarks>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // do nothing
        }

        /// <summary>
        /// Draws the image within the element
        /// </summary>
        /// <param name="drawParams">Structure containing a standard set of parameters to facilitate drawing.</param>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
            // This method does not produce anything in a standard element. It can be
            // overridden by derived elements to produce an image inside the element,
            // and is called if the element's DrawImage returns true.
            //
            // do nothing
        }
        /// <summary>
        /// Draws the image using the windows XP themesin the element
        /// </summary>
        /// <param name="drawParams">Structure containing a standard set of parameters to facilitate drawing.</param>
        protected override bool DrawTheme(ref UIElementDrawParams drawParams)
        {
            // Returning false means no theme was drawn here.
            return false;
        }

        /// <summary>
        /// Performs the click action for the element.
        /// </summary>
        protected override void OnClick()
        {
            // The base click runs first, then the day view's group scroll position is stepped by
            // one.
            base.OnClick();

            UltraDayView dayView = this.Control as UltraDayView;
            System.Diagnostics.Debug.Assert(dayView != null);

            if (dayView != null)
            {
                // Left goes back one group; any other button type goes forward.
                if (this.ScrollButtonType == ScrollButton.Left)
                    dayView.GroupScrollPosition--;
                else
                    dayView.GroupScrollPosition++;
            }
        }

        /// <summary>
        /// Returns the UIElementButtonStyle for the scroll button element.
        /// </summary>
        public override UIElementButtonStyle ButtonStyle
        {
            get
            {
                UltraDayView dayView = this.Control as UltraDayView;
                return (dayView != null && dayView.ViewStyleResolved == ViewStyle.Office2007) ? UIElementButtonStyle.Office2007RibbonButton : UIElementButtonStyle.FlatBorderless;
            }
        }

        /// <summary>
        /// Adds a left button for the first visible header or a right button otherwise, and returns
        /// the width it took from the heading.
        /// </summary>
        internal static int AddScrollButton(UIElement parent, UIElementsCollection oldElements, Rectangle rectInsideBorders, bool isFirstVisibleHeader)
        {
            UltraDayView dayView = parent.Control as UltraDayView;
            System.Diagnostics.Debug.Assert(dayView != null);

            if (dayView == null)
                return 0;

            bool enabled;
            ScrollButton scrollType = isFirstVisibleHeader
                ? ScrollButton.Left                                                 // SCROLL LEFT
                : ScrollButton.Right;                                               // SCROLL RIGHT


            // The rect's width and height are based on the height of the heading 
            // area, minus the constant border.
            Rectangle rect = rectInsideBorders;
            // The button is square with a side of the heading height minus 2, capped at MAXHEIGHT;
            // e.g. a 24 pixel tall area gives min(16, 22) = 16, a 12 pixel area gives 10.
            int offset = Math.Min(MAXHEIGHT, rectInsideBorders.Height - 2);
            rect.Width = offset;
            rect.Height = offset;

            // Center the scroll button vertically within the heading area.
            rect.Y += (rectInsideBorders.Height - offset) / 2;

            if (isFirstVisibleHeader)
            {
                // The left button is enabled only when there is a group to scroll back to, that is
                // when the position is above zero.
                enabled = dayView.GroupScrollPosition > 0;

                rect.X += PADDING;

                // These adjustments change only the local copy of rectInsideBorders, since
                // Rectangle is a value type; the caller must use the returned width to shrink its
                // own rectangle.
                rectInsideBorders.Width -= (rect.Width + 2);
                rectInsideBorders.X += rect.Width + 2;
            }
            else
            {
                // The right button is enabled only while the position is below the largest
                // position the day view reports.
                enabled = dayView.GroupScrollPosition < dayView.LargestGroupScrollPosition;

                // The right button is placed against the right edge, leaving PADDING pixels
                // between it and the edge.
                rect.X = rectInsideBorders.Right - (rect.Width + PADDING);

                rectInsideBorders.Width -= (rect.Width + 2);
            }

            // Find the possibly existing element and remove it from the
            // parent's old elements collection.
            //
            GroupScrollButtonUIElement elem = (GroupScrollButtonUIElement) UIElement.ExtractExistingElement(oldElements, typeof(GroupScrollButtonUIElement), true);

            if (elem == null)
                elem = new GroupScrollButtonUIElement(parent, scrollType);

            // The arrow is drawn filled only when the button is enabled, so a disabled button
            // shows a hollow arrow.
            elem.DrawFilledScrollArrow = enabled;
            elem.Enabled = enabled;
            elem.Rect = rect;
            parent.ChildElements.Add(elem); // SCROLL LEFT or SCROLL RIGHT

            // Returns the horizontal space used: the button width plus 2 pixels of spacing, e.g.
            // 18 for a 16 pixel button, or 0 when the control is not a day view.
            return rect.Width + 2;
        }
    }
    #endregion GroupScrollButtonUIElement

    #region GroupUIElement
    /// <summary>
    /// Holds one group of columns: a heading area on top, the day area below, and an optional group
    /// scroll bar at the bottom.
    /// </summary>
    public class GroupUIElement : UIElement
    {
        UltraDayView dayView;
        DateTime firstColumnDate;
        Owner firstColumnOwner;

        #region Member Variables

        private GroupUIElement.GroupUIElementAccessibleObject accessibleInstance = null;
        #endregion Member Variables

        /// <summary>
        /// Initializes a new GroupUIElement
        /// </summary>
        /// <param name="parent">The parent element</param>
        public GroupUIElement(UIElement parent, UltraDayView dayView, DateTime firstColumnDate, Owner firstColumnOwner)
            : base(parent)
        {
            this.dayView = dayView;
            this.firstColumnDate = firstColumnDate;
            this.firstColumnOwner = firstColumnOwner;
        }

        /// <summary>
        /// Draws the background color of the element. 
        /// </summary>
        /// <param name="drawParams"></param>
        /// <remarks>
        /// Note: that this method will not be called for any element that returns true from 
        /// its <see cref="UIElement.DrawsBackColor"/> property. As well any element which returns
        /// true from its <see cref="HasTheme"/> property that draws correctly when Microsoft 
        /// Windows XP Visual Styles are enabled will be also be ignored.
        /// </remarks>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // do nothing
        }

        /// <summary>
        /// Draws the image within the element
        /// </summary>
        /// <param name="drawParams">Structure containing a standard set of parameters to facilitate drawing.</param>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
            // This method does not produce anything in a standard element. It can be
            // overridden by derived elements to produce an image inside the element,
            // and is called if the element's DrawImage returns true.
            //
            // do nothing
        }

        /// <summary>
        /// Display's any borders for the element.
        /// </summary>
        /// <param name="drawParams">Structure containing a standard set of parameters to facilitate drawing.</param>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            // do nothing
        }

        /// <summary>
        /// Draws the foreground image for the element.
        /// </summary>
        /// <param name="drawParams">Structure containing a standard set of parameters to facilitate drawing.</param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            // do nothing
        }

        protected override void PositionChildElements()
        {
            UltraDayView dayView = this.DayView;

            Rectangle rect = this.RectInsideBorders;

            int columnGroupScrollBarHeight = dayView.ColumnGroupScrollBarHeight;

            // When columns scroll across groups, no per-group scroll bar is given space.
            if (columnGroupScrollBarHeight > 0 &&
                dayView.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups)
                columnGroupScrollBarHeight = 0;

            UIElementsCollection oldElements = this.ChildElements;
            this.childElementsCollection = null;  			//NOTE: setting the 'childElementsCollection' field to null for performance reasons, so that 'ChildElements' will not create an 
            // empty collection unnecessarily. Accessing 'this.ChildElements' may get very expensive as the postioner code does a lot of manipulation
            // on the ChildElements collection.

            // Group Heading Area Element
            HeadingAreaUIElement headingAreaUI =
                (HeadingAreaUIElement)UIElement.ExtractExistingElement(oldElements, typeof(HeadingAreaUIElement), true);

            if (headingAreaUI == null)
            {
                headingAreaUI = new HeadingAreaUIElement(this);
            }

            Rectangle rectCalMonUI = rect;
            // The heading area takes the top of the group at the height from the metrics.
            rectCalMonUI.Height = dayView.Metrics.HeadingAreaHeight;
            headingAreaUI.Rect = rectCalMonUI;

            this.ChildElements.Add(headingAreaUI);

            // Group Day Area Element
            DayAreaUIElement dayAreaUI =
                (DayAreaUIElement)UIElement.ExtractExistingElement(oldElements, typeof(DayAreaUIElement), true);

            if (dayAreaUI == null)
            {
                dayAreaUI = new DayAreaUIElement(this);
            }

            Rectangle rectDayArea = rect;
            // The day area starts below the heading and gives up the scroll bar height at the
            // bottom; e.g. a 400 pixel group with a 40 pixel heading and a 17 pixel bar gives a
            // 343 pixel day area.
            rectDayArea.Offset(0, rectCalMonUI.Height);
            rectDayArea.Height -= rectCalMonUI.Height + columnGroupScrollBarHeight;
            dayAreaUI.Rect = rectDayArea;
            this.ChildElements.Add(dayAreaUI);

            if (columnGroupScrollBarHeight > 0)
            {
                // User defined scroll bar element
                //
                UltraWinScrollBar.ScrollBarUIElement userDefinedGroupScrollBarElem = (UltraWinScrollBar.ScrollBarUIElement)
                    UIElement.ExtractExistingElement(oldElements, typeof(UltraWinScrollBar.ScrollBarUIElement), true);

                if (userDefinedGroupScrollBarElem == null)
                {
                    userDefinedGroupScrollBarElem = new UltraWinScrollBar.ScrollBarUIElement(this, dayView.ColumnGroupScrollBar);
                }
                else
                    dayView.ConfigureColumnGroupScrollBar();

                // The bar starts where the day area ends and has exactly the bar height.
                rectDayArea.Y = rectDayArea.Bottom;
                rectDayArea.Height = columnGroupScrollBarHeight;
                userDefinedGroupScrollBarElem.Rect = rectDayArea;

                this.ChildElements.Add(userDefinedGroupScrollBarElem);
            }

            // The day area's children are checked after its rectangle is set, so they lay out in
            // the final size.
            dayAreaUI.VerifyChildElements();
        }

        public UltraDayView DayView
        {
            get { return dayView; }
        }

        /// <summary>
        /// Looks the first column up by date and owner each time, so the result follows the current
        /// in-view columns.
        /// </summary>
        public InViewColumn FirstColumn
        {
            get
            {
                return dayView.InViewColumns[firstColumnDate, firstColumnOwner];
            }
        }

        internal DateTime FirstColumnDate { get { return this.firstColumnDate; } }
        internal Owner FirstColumnOwner { get { return this.firstColumnOwner; } }

        /// <summary>
        /// Clears the cached accessible object, since its name and description are based on the
        /// first column date or owner.
        /// </summary>
        internal void Initialize(DateTime firstColumnDate, Owner firstColumnOwner)
        {
            // Recreate accessible
            this.accessibleInstance = null;

            this.firstColumnDate = firstColumnDate;
            this.firstColumnOwner = firstColumnOwner;
        }

        #region AccessibilityInstance

        /// <summary>
        /// Gets the accessibility information for the element.
        /// </summary>
        public override AccessibleObject AccessibilityInstance
        {
            get
            {
                if (this.accessibleInstance == null)
                {
                    AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_GroupUIElement;
                    string name = string.Empty;
                    string description = string.Empty;
                    string groupByLabel = string.Empty;

                    // Get the information from the first header being represented
                    switch (this.DayView.GroupingStyle)
                    {
                        case DayViewGroupingStyle.OwnerWithinDate:
                            {
                                DateTime date = this.FirstColumnDate;
                                groupByLabel = SR.GetString("GroupUIElementAccessibleObject_DisplayName_Date");
                                description = string.Format("{0}: {1}", groupByLabel, date.ToLongDateString());
                                name = date.ToLongDateString();
                                break;
                            }
                        case DayViewGroupingStyle.DateWithinOwner:
                            {
                                Owner owner = this.FirstColumnOwner;
                                // A null owner gives an empty name rather than throwing.
                                string ownerName = owner != null ? owner.NameResolved : string.Empty;
                                groupByLabel = SR.GetString("GroupUIElementAccessibleObject_DisplayName_Owner");
                                description = string.Format("{0}: {1}", groupByLabel, ownerName);
                                name = ownerName;
                                break;
                            }
                    }

                    this.accessibleInstance = new GroupUIElement.GroupUIElementAccessibleObject(this, role, name, description);
                }

                return this.accessibleInstance.AccessibleObject;
            }
        }

        /// <summary>
        /// See <see cref="UIElement.IsAccessibleElement"/>.
        /// </summary>
        public override bool IsAccessibleElement { get { return true; } }
        #endregion AccessibilityInstance

        #region Inner Class GroupUIElementAccessibleObject
        internal class GroupUIElementAccessibleObject : UIElementAccessibleObject
        {
            private GroupUIElement groupElement = null;

            #region Constructor
            public GroupUIElementAccessibleObject(GroupUIElement groupElement, AccessibleRole role, string name, string description)
                : base(groupElement, role, name, description)
            {
                if (groupElement == null)
                    throw new ArgumentNullException("groupElement");

                this.groupElement = groupElement;
            }
            #endregion Constructor

            #region GetChild
            public override AccessibleObject GetChild(int index)
            {
                int count;
                UIElement[] children;
                this.GetAccessibleChildrenHelper(out children, out count);

                // An index out of range returns null instead of throwing.
                UIElement child = index >= 0 && index < count ? children[index] : null;

                return child != null ? child.AccessibilityInstance : null;
            }
            #endregion GetChild

            #region GetChildCount
            public override int GetChildCount()
            {
                int count;
                UIElement[] children;
                this.GetAccessibleChildrenHelper(out children, out count);

                return count;
            }
            #endregion GetChildCount

            #region GetAccessibleChildrenHelper

            /// <summary>
            /// Children are ordered as headers, then all-day event columns, then day columns;
            /// GetChild indexes depend on this order.
            /// </summary>
            private void GetAccessibleChildrenHelper(out UIElement[] elements, out int count)
            {
                // Get the child elements for group column header UIElements. This includes
                // computed, but does not include user-defined headers. Since they are not
                // true headers, they do not accept selection or other user interface
                // interaction.
                ArrayList groupHeaderElements = new ArrayList();
                UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(this.groupElement, typeof(GroupColumnHeaderUIElementBase), ref groupHeaderElements, true);

                // Get the child elements for the all day event area day UIElements.
                ArrayList allDayEventColumns = new ArrayList();
                UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(this.groupElement, typeof(AllDayEventAreaDayUIElement), ref allDayEventColumns, true);

                // Get the child elements for day UIElements.
                ArrayList dayColumns = new ArrayList();
                UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(this.groupElement, typeof(DayUIElement), ref dayColumns, true);

                ArrayList children = new ArrayList(groupHeaderElements.Count + allDayEventColumns.Count + dayColumns.Count);
                children.AddRange(groupHeaderElements);
                children.AddRange(allDayEventColumns);
                children.AddRange(dayColumns);

                elements = (UIElement[])children.ToArray(typeof(UIElement));
                count = elements.Length;
            }
            #endregion GetAccessibleChildrenHelper

            #region GetFocused
            public override AccessibleObject GetFocused()
            {
                // Return null since no group element has focus.
                return null;
            }
            #endregion GetFocused

            #region GetSelected
            public override AccessibleObject GetSelected()
            {
                // Return null since no group element is selected.
                return null;
            }
            #endregion GetSelected

            #region Parent
            public override AccessibleObject Parent
            {
                get
                {
                    UltraDayView dayView = this.groupElement.DayView;
                    if (dayView == null)
                        return null;

                    return dayView.AccessibilityObject;
                }
            }
            #endregion Parent

            #region Select
            public override void Select(AccessibleSelection flags)
            {
                // Do nothing. These elements cannot be selected.
            }
            #endregion Select

            #region State
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = AccessibleStates.None;

                    UltraDayView control = this.groupElement.DayView;
                    if (control == null)
                        return state;

                    if (!control.Visible)
                        state |= AccessibleStates.Invisible;
                    if (this.Bounds.IsEmpty)
                        state |= AccessibleStates.Offscreen;

                    return state;
                }
            }
            #endregion State

            #region Navigate

            // The base class method was overridden to provide navigation functionality that is 
            // not supported directly on the GroupUIElement object.
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                UltraDayView dayView = this.groupElement.DayView;

                if (dayView == null || dayView.UIElement == null)
                    return null;

                UIElement elem = dayView.UIElement;

                if (elem == null)
                    return null;

                UIElement navElem = null;
                int index = -1;

                switch (navdir)
                {
                    case AccessibleNavigation.FirstChild:
                    case AccessibleNavigation.LastChild:
                        {
                            DayViewGroupingStyle groupByStyle = dayView.GroupingStyle;

                            // First and last child both go to the first matching header, an owner
                            // header or a day header depending on the grouping style.
                            if (groupByStyle == DayViewGroupingStyle.DateWithinOwner)
                                navElem = this.groupElement.GetDescendant(typeof(OwnerHeaderUIElement));
                            else
                                navElem = this.groupElement.GetDescendant(typeof(DayHeaderUIElement));
                        }
                        break;

                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:
                        {
                            ArrayList children = new ArrayList();
                            // Left and Previous move to the group before this one, Right and Next
                            // to the group after, in the order found under the root element.
                            UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(elem, typeof(GroupUIElement), ref children, true);

                            int curIndex = children.IndexOf(this.groupElement);

                            index = navdir == AccessibleNavigation.Left || navdir == AccessibleNavigation.Previous
                                ? curIndex - 1
                                : curIndex + 1;

                            if (index >= 0 && index < children.Count)
                                navElem = children[index] as GroupUIElement;
                        }
                        break;

                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Down:
                        // Heading area elements do not navigate in this direction.
                        navElem = elem;
                        break;

                    default:
                        return null;
                }

                return navElem != null
                    ? navElem.AccessibilityInstance
                    : null;
            }
            #endregion Navigate
        }
        #endregion Inner Class GroupUIElementAccessibleObject
    }
    #endregion GroupUIElement

    #region HeadingAreaUIElement
    /// <summary>
    /// Holds the day header area on top and, when all-day events are allowed, the all-day event
    /// area in the space left below it.
    /// </summary>
    public class HeadingAreaUIElement : UIElement
    {
        public HeadingAreaUIElement(UIElement parent)
            : base(parent) { }

        protected override void OnMouseHover()
        {
            base.OnMouseHover();
        }

        /// <summary>
        /// Draws the image within the element
        /// </summary>
        /// <param name="drawParams">Structure containing a standard set of parameters to facilitate drawing.</param>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
            // This method does not produce anything in a standard element. It can be
            // overridden by derived elements to produce an image inside the element,
            // and is called if the element's DrawImage returns true.
            //
            // do nothing
        }

        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            // do nothing
        }


        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            // do nothing
        }

        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // do nothing
        }


        protected override void PositionChildElements()
        {
            UltraDayView dayView = this.DayView;

            UIElementsCollection oldElements = this.ChildElements;
            this.childElementsCollection = null;  			//NOTE: setting the 'childElementsCollection' field to null for performance reasons, so that 'ChildElements' will not create an 
            // empty collection unnecessarially. Accessing 'this.ChildElements' may get very expensive as the postioner code does a lot of manipulation
            // on the ChildElements collection.

            // Day header area element
            DayHeaderAreaUIElement dayHeaderAreaUI =
                (DayHeaderAreaUIElement)UIElement.ExtractExistingElement(oldElements, typeof(DayHeaderAreaUIElement), true);

            if (dayHeaderAreaUI == null)
            {
                dayHeaderAreaUI = new DayHeaderAreaUIElement(this);
            }

            Rectangle rect = this.RectInsideBorders;
            Rectangle rectDayHeaderArea = rect;
            // The header area is tall enough for both the day header and the owner header.
            rectDayHeaderArea.Height = dayView.Metrics.DayHeaderHeight + dayView.Metrics.OwnerHeaderHeight;
            dayHeaderAreaUI.Rect = rectDayHeaderArea;
            this.ChildElements.Add(dayHeaderAreaUI);


            //All day events area element
            if (dayView.CalendarInfo.AllowAllDayEvents == true)
            {
                AllDayEventAreaUIElement allDayEventAreaUI =
                    (AllDayEventAreaUIElement)UIElement.ExtractExistingElement(oldElements, typeof(AllDayEventAreaUIElement), true);

                if (allDayEventAreaUI == null)
                {
                    allDayEventAreaUI = new AllDayEventAreaUIElement(this);
                }

                Rectangle rectAllDayEvents = rect;
                // The all-day area takes the rest of the heading below the headers; e.g. a 60
                // pixel heading with 35 pixels of headers leaves 25.
                rectAllDayEvents.Y += rectDayHeaderArea.Height;
                rectAllDayEvents.Height -= rectDayHeaderArea.Height;
                allDayEventAreaUI.Rect = rectAllDayEvents;
                this.ChildElements.Add(allDayEventAreaUI);

            }
        }


        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }
    }
    #endregion HeadingAreaUIElement

    #region HourUIElement
    /// <summary>
    /// Class for the text element that displays the time of day.
    /// </summary>
    public class HourUIElement : TextUIElement
    {
        private bool allowLargeFont = true;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent UIElement</param>
        public HourUIElement(UIElement parent)
            : base(parent, "99") // any two-digit string is the longest thing that can go here - default to that
        {
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The day view resolves the appearance before the base, so its values are already set
            // when the base runs.
            this.DayView.ResolveHourElementAppearance(ref appearance, ref requestedProps, this.allowLargeFont);

            base.InitAppearance(ref appearance, ref requestedProps);
        }

        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }

        internal bool AllowLargeFont
        {
            get { return this.allowLargeFont; }
            set { this.allowLargeFont = value; }
        }

        /// <summary>
        /// Fills each font property only if it was requested and not already set, then clears that
        /// request flag so later resolvers skip it; the large or small font constants pick the
        /// values.
        /// </summary>
        internal static void SetFontAppearanceDefaults(bool useLargeFont, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if ((requestedProps & AppearancePropFlags.FontName) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName))
            {
                appearance.FontData.Name = useLargeFont ? TimeSlotDescriptorUIElement.LARGE_FONT_NAME : TimeSlotDescriptorUIElement.SMALL_FONT_NAME;
                requestedProps &= ~AppearancePropFlags.FontName;
            }
            if ((requestedProps & AppearancePropFlags.FontSize) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSize))
            {
                appearance.FontData.SizeInPoints = (float)(useLargeFont ? TimeSlotDescriptorUIElement.LARGE_FONT_SIZE : TimeSlotDescriptorUIElement.SMALL_FONT_SIZE);
                requestedProps &= ~AppearancePropFlags.FontSize;
            }
            if ((requestedProps & AppearancePropFlags.FontBold) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold))
            {
                appearance.FontData.Bold = useLargeFont ? TimeSlotDescriptorUIElement.LARGE_FONT_BOLD : TimeSlotDescriptorUIElement.SMALL_FONT_BOLD;
                requestedProps &= ~AppearancePropFlags.FontBold;
            }
            if ((requestedProps & AppearancePropFlags.FontItalic) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontItalic))
            {
                appearance.FontData.Italic = useLargeFont ? TimeSlotDescriptorUIElement.LARGE_FONT_ITALIC : TimeSlotDescriptorUIElement.SMALL_FONT_ITALIC;
                requestedProps &= ~AppearancePropFlags.FontItalic;
            }
            if ((requestedProps & AppearancePropFlags.FontUnderline) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontUnderline))
            {
                appearance.FontData.Underline = useLargeFont ? TimeSlotDescriptorUIElement.LARGE_FONT_UNDERLINE : TimeSlotDescriptorUIElement.SMALL_FONT_UNDERLINE;
                requestedProps &= ~AppearancePropFlags.FontUnderline;
            }
            if ((requestedProps & AppearancePropFlags.FontStrikeout) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.FontStrikeout))
            {
                appearance.FontData.Strikeout = useLargeFont ? TimeSlotDescriptorUIElement.LARGE_FONT_STRIKEOUT : TimeSlotDescriptorUIElement.SMALL_FONT_STRIKEOUT;
                requestedProps &= ~AppearancePropFlags.FontStrikeout;
            }
        }
    }
    #endregion HourUIElement
    #endregion Base UIElements

}
