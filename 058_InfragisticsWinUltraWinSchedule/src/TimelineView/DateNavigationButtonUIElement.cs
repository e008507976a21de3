using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView.Section508;
using System.Drawing.Imaging;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    /// <summary>
    /// Represents an element that displays the navigation buttons for a <see cref="DateTimeInterval"/> within a <see cref="ColumnHeaderUIElement"/>.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class DateNavigationButtonUIElement : ButtonUIElement, IToolTipItem
    {
        #region Constants
        /// <summary>
        /// Specifies the preferred size for nav button elements.
        /// </summary>
        public static Size ElementSize = new Size(12, 12);

        /// <summary>
        /// Specifies the padding to use between nav button elements.
        /// </summary>
        public static Size ElementPadding = new Size(1, 1);
        #endregion Constants

        #region Member Variables
        /// <summary>
        /// The accessible object is cached; Initialize clears it so that a reused element builds a
        /// new one.
        /// </summary>
        private AccessibleObject accessibleObject = null;

        #endregion Member Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DateNavigationButtonUIElement"/>.
        /// </summary>
        /// <param name="parent">The parent of this element.</param>
        /// <param name="navigationDirection">The direction of navigation for this button.</param>
        public DateNavigationButtonUIElement(UIElement parent, DateNavigationDirection navigationDirection)
            : base(parent)
        {
            // Initialize holds all setup so a pooled element can be re-pointed at a new direction
            // without being recreated.
            this.Initialize(navigationDirection);
        }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="DateNavigationButtonUIElement"/>.
        /// </summary>
        /// <param name="navigationDirection">The direction of navigation for this button.</param>        
        public void Initialize(DateNavigationDirection navigationDirection)
        {
            // The navigation direction is stored as the primary context, and NavigationDirection
            // casts it back; a context of any other type makes that cast throw.
            this.PrimaryContext = navigationDirection;
            this.ToolTipItem = this;

            this.accessibleObject = null;

            #region Evaluate Enabled State

            // Defaults to enabled; it is disabled only when a target date can be computed and that
            // date falls outside the allowed range.
            this.Enabled = true;

            ITimelineControl timelineControl = this.Control as ITimelineControl;
            if (timelineControl != null)
            {
                ColumnHeaderUIElement headerElement = this.HeaderElement;
                DateTimeInterval dateTimeInterval = headerElement != null ? headerElement.DateTimeInterval : null;
                if (headerElement != null && dateTimeInterval != null)
                {
                    TimelineViewDateNavigationButtonAction action = dateTimeInterval.DateNavigationButtonActionResolved;
                    DateTime startTime = headerElement.StartTime;
                    DateTime endTime = headerElement.EndTime;

                    // A null date means no target could be computed, so the button stays enabled.
                    DateTime? newDate = UltraTimelineView.GetNavigationButtonClickDate(
                       timelineControl, dateTimeInterval, startTime, endTime, navigationDirection, action);

                    if (newDate != null)                    
                        this.Enabled = ElementUtilities.EnabledStateFromDateRange(timelineControl.Control, newDate.Value, newDate.Value, false);                    


                }
            }
            #endregion //Evaluate Enabled State 
        }
        #endregion Public Methods

        #region Private Properties

        /// <summary>
        /// Returns the button style for the element.
        /// </summary>
        public override UIElementButtonStyle ButtonStyle
        {
            get 
            {
                ITimelineControl timelineControl = this.Control as ITimelineControl;
                // Office2007 view style draws the buttons borderless; every other style draws them
                // flat. This assumes the control is an ITimelineControl.
                return timelineControl.ViewStyleResolved == ViewStyle.Office2007
                    ? UIElementButtonStyle.Borderless
                    : UIElementButtonStyle.Flat;
            }
        }

        /// <summary>
        /// Returns an element indicating the direction of navigation.
        /// </summary>
        public DateNavigationDirection NavigationDirection { get { return (DateNavigationDirection)this.PrimaryContext; } }

        /// <summary>
        /// Initializes the appearance for the element.
        /// </summary>
        /// <param name="appearance">Appearance object to be modified by the method</param>
        /// <param name="requestedProps">Properties that will be initialized</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            RoleState roleState = this.RoleState;
            ITimelineControl timelineControl = this.Control as ITimelineControl;
            DateTimeInterval interval = this.GetContext(typeof(DateTimeInterval)) as DateTimeInterval;

            // The enabled flag is passed so disabled buttons resolve their disabled colors.
            timelineControl.AppearanceManager.ResolveNavigationButtonAppearance(interval, null, ref appearance, ref requestedProps, roleState, this.Enabled);
        }

        private RoleState RoleState
        {
            get
            {
                // A disabled button never shows the pressed or hot-tracked look.
                RoleState roleState = RoleState.Normal;

                bool enabled = this.Enabled;
                if (enabled && this.IsMouseDownAndOver)
                    roleState |= RoleState.Pressed;
                if (enabled && this.IsMouseOver)
                    roleState |= RoleState.HotTracked;

                return roleState;
            }
        }

        /// <summary>
        /// The parent <see cref="ColumnHeaderUIElement"/>.
        /// </summary>
        public ColumnHeaderUIElement HeaderElement
        {
            get { return this.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement; }
        }

        /// <summary>
        /// The parent <see cref="DateTimeInterval"/>.
        /// </summary>
        public DateTimeInterval DateTimeInterval
        {
            get { return this.GetContext(typeof(DateTimeInterval)) as DateTimeInterval; }
        }
        #endregion Private Properties

        #region Private / Internal Methods

        #region PositionChildElements (Base class overrides)

        /// <summary>
        /// Positions child elements.
        /// </summary>
        protected override void PositionChildElements()
        {
            // The old children are detached so only what is re-added below survives; children not
            // reused are dropped.
            UIElementsCollection oldElements = this.ChildElements;
            this.childElementsCollection = null;

            ITimelineControl timelineControl = this.Control as ITimelineControl;
            Rectangle rectInBorders = this.RectInsideBorders;
            TimelineMetricsBase metrics = timelineControl.Metrics;

            ColumnHeaderUIElement columnHeader = this.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement;
            // Without a column header ancestor the button keeps no children.
            if (columnHeader == null)
                return;

            DateTimeInterval dateTimeInterval = columnHeader.DateTimeInterval;
            TimelineViewDateNavigationButtonVisibility navButtonVisibility = dateTimeInterval.DateNavigationButtonVisibilityResolved;
            
            DateNavigationDirection navDirection = this.NavigationDirection;

            // Create the elements
            #region Create Child Elements

            AppearanceData appData = new AppearanceData();
            // Only the image and fore color are resolved; the image, if any, becomes a child
            // element.
            AppearancePropFlags requestedProps = AppearancePropFlags.Image | AppearancePropFlags.ForeColor;
            this.InitAppearance(ref appData, ref requestedProps);

            Image backgroundImage = appData.Image as Image;
            if (backgroundImage != null)
            {
                ImageUIElement backgroundImageElement = ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;

                if (backgroundImageElement == null)
                {
                    backgroundImageElement = new ImageUIElement(this, backgroundImage);
                }
                else
                {
                    backgroundImageElement.Image = backgroundImage;
                }

                // The image is scaled only when it is larger than the inner rectangle in either
                // dimension; smaller images are centered at their own size.
                backgroundImageElement.Scaled = backgroundImage.Width > rectInBorders.Width || backgroundImage.Height > rectInBorders.Height;
                backgroundImageElement.CenterImage = true;
                // Color maps are cleared so a reused element does not keep stale recoloring.
                backgroundImageElement.ColorMaps = null;
                backgroundImageElement.Rect = rectInBorders;

                this.ChildElements.Add(backgroundImageElement);
            }
            #endregion //Create Child Elements

        }
        #endregion //PositionChildElements

        #region Control Messages

        #region OnClick

        /// <summary>
        /// Raised when the control is clicked with the mouse.
        /// </summary>
        protected override void OnClick()
        {
            ColumnHeaderUIElement columnHeader = this.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement;
            if (columnHeader == null)
                return;

            // Only perform an action if the element if the element is enabled.
            if (this.Enabled == false)
                return;

            // Resolve the appropriate properties relative to the action and navigation direction.
            DateTimeInterval dateTimeInterval = columnHeader.DateTimeInterval;
            TimelineViewDateNavigationButtonVisibility visibility = dateTimeInterval.DateNavigationButtonVisibilityResolved;
            TimelineViewDateNavigationButtonAction action = dateTimeInterval.DateNavigationButtonActionResolved;
            DateNavigationDirection navDirection = this.NavigationDirection;
            ITimelineControl timelineControl = this.Control as ITimelineControl;

            // When the helper reports the click as handled, the base click is not raised.
            bool result = UltraTimelineView.NavigationButtonClickHelper(
                timelineControl, dateTimeInterval, 
                columnHeader.StartTime, columnHeader.EndTime, 
                navDirection, Infragistics.Win.UIActionNotification.UIAction.ColumnHeaderNavButtonClicked);

            if (!result)
                base.OnClick();
        }

        #endregion OnClick

        #region Hot Tracking Changes

        /// <summary>
        /// Raised when the mouse has entered the element's area.
        /// </summary>
        protected override void OnMouseEnter()
        {
            // The child elements are rebuilt and repainted on hover changes because the resolved
            // image can differ by RoleState.
            this.DirtyChildElements(false);
            this.Invalidate(false);

            base.OnMouseEnter();
        }

        /// <summary>
        /// Raised when the mouse has left the element's area.
        /// </summary>
        protected override void OnMouseLeave()
        {
            this.DirtyChildElements(false);
            this.Invalidate(false);

            base.OnMouseLeave();
        }

        /// <summary>
        /// Raised when the button element's state has changed..
        /// </summary>
        protected override void OnButtonStateChange()
        {
            this.DirtyChildElements(false);
            this.Invalidate(false);

            base.OnButtonStateChange();
        }
        #endregion Hot Tracking Changes

        #endregion Control Messages

        #region DrawForeground

        /// <summary>
        /// Draws the foreground of the element
        /// </summary>
        /// <param name="drawParams">Object containing information for drawing this element.</param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            Graphics g = drawParams.Graphics;
            // The triangle points are computed before the appearance is resolved, whichever branch
            // is taken below.
            Point[] pts = this.Points;
            AppearanceData appData = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.BorderColor | AppearancePropFlags.ForeColorDisabled | AppearancePropFlags.ForeColor | AppearancePropFlags.Image;
            this.InitAppearance(ref appData, ref requestedProps);

            // This element doesn't have a display effect.  It will simply override the base's 
            // foreground method with a new drawing method.
            if (appData.Image is Image)
            {
                // if we have a background image, let the base draw it for us
                base.DrawForeground(ref drawParams);
            }
            else
            {
                bool enabled = this.Enabled;
                Color borderColor = appData.BorderColor;
                // The fill uses the disabled fore color when the button is disabled.
                Color foreColor = enabled ? appData.ForeColor : appData.ForeColorDisabled;

                // Need to preserve the smoothing mode so we don't screwup other element drawing logic.
                SmoothingMode previousMode = g.SmoothingMode;
                try
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;

                    // Each part is skipped when its color is empty, so an appearance can show only
                    // the outline or only the fill.
                    if (!borderColor.IsEmpty)
                    {
                        using (Pen pen = new Pen(borderColor))
                        {
                            g.DrawLine(pen, pts[0], pts[1]);
                            g.DrawLine(pen, pts[1], pts[2]);
                            g.DrawLine(pen, pts[2], pts[0]);
                        }
                    }

                    if (!foreColor.IsEmpty)
                    {
                        using (Brush fill = new SolidBrush(foreColor))
                        {
                            g.FillPolygon(fill, pts);
                        }
                    }
                }
                finally
                {
                    g.SmoothingMode = previousMode;
                }
            }
        }
        #endregion //DrawForeground

        #region Misc Private Methods
        private Point[] Points
        {
            get
            {
                // Get the rect of the element we are drawing the arrow in.
                // We need to consider the borders of the element because the region we 
                // are drawing may be somewhere inside of them.

                Rectangle drawRect = this.Rect;
                ControlUIElementBase controlElement = this.ControlElement;
                float zoomFactor = controlElement != null ? controlElement.ZoomFactor : 1f;
                // The rectangle is scaled for the control's zoom and reduced by the borders before
                // the fixed inset.
                drawRect = Utilities.GetRectangleForZoomFactor(drawRect, zoomFactor, false);
                drawRect = Utilities.AdjustRectangleForBorders(this, drawRect);
                // Shrinks 3 px on the left and right and 2 px on the top and bottom. A 12x12
                // element yields a 6x8 triangle box, before the border adjustment.
                drawRect.Inflate(-3, -2);

                Point[] points = new Point[3];

                // Determine the points that make the line.
                switch (this.NavigationDirection)
                {
                    // Forward points right: the tip is on the right edge at mid-height. Right and
                    // Bottom are reduced by one so the triangle stays inside the box.
                    case DateNavigationDirection.Forward:
                        points[0] = new Point(drawRect.Left, drawRect.Top);
                        points[1] = new Point(drawRect.Right - 1, drawRect.Top + drawRect.Height / 2);
                        points[2] = new Point(drawRect.Left, drawRect.Bottom - 1);
                        break;
                    // Backward mirrors Forward, with the tip on the left edge.
                    case DateNavigationDirection.Backward:
                        points[0] = new Point(drawRect.Right - 1, drawRect.Top);
                        points[1] = new Point(drawRect.Left, drawRect.Top + drawRect.Height / 2);
                        points[2] = new Point(drawRect.Right - 1, drawRect.Bottom - 1);
                        break;
                }

                // For any other direction, all three points stay at the origin.
                return points;
            }
        }

        #endregion Misc Private Methods

        #region IToolTipItem Members

        ToolTipInfo IToolTipItem.GetToolTipInfo(System.Drawing.Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
        {
            ColumnHeaderUIElement columnHeader = this.GetAncestor(typeof(ColumnHeaderUIElement)) as ColumnHeaderUIElement;
            if (columnHeader != null && this.Enabled)
            {
                ITimelineControl timelineControl = this.Control as ITimelineControl;
                DateTimeInterval dateTimeInterval = columnHeader.DateTimeInterval;
                TimelineViewDateNavigationButtonVisibility visibility = dateTimeInterval.DateNavigationButtonVisibilityResolved;
                TimelineViewDateNavigationButtonAction action = dateTimeInterval.DateNavigationButtonActionResolved;
                DateNavigationDirection navDirection = this.NavigationDirection;

                // ScrollByPage previews the date of the next page rather than the header-based
                // target, so the tooltip can differ from the date used for the enabled state.
                DateTime? newDate = action == TimelineViewDateNavigationButtonAction.ScrollByPage
                    ? UltraTimelineView.GetNextDate(timelineControl, navDirection)
                    : UltraTimelineView.GetNavigationButtonClickDate(timelineControl, dateTimeInterval,
                        columnHeader.StartTime, columnHeader.EndTime,
                        navDirection, action);

                if (newDate != null)
                {
                    string prefix = SR.GetString("DateTimeIntervalLabelUIElement_ToolTipText_Prefix");
                    string dateFormat = dateTimeInterval.GetDateNavigationButtonToolTipFormat(action);
                    // The date format comes from the interval for the current action, so the
                    // tooltip's precision follows that action.
                    string toolTipText = string.Format("{0}{1}", prefix, newDate.Value.ToString(dateFormat));

                    UltraTimelineView.ConfigureToolTipInfo(timelineControl.Control, ref toolTipInfoDefault, toolTipText);
                }
            }

            // When no date can be computed, or the button is disabled, the default tooltip info is
            // returned unchanged.
            return toolTipInfoDefault;
        }

        #endregion IToolTipItem Members

        #region UIRole

        /// <summary>
        /// The <see cref="Infragistics.Win.AppStyling.UIRole"/> for this element (read-only). 
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                ITimelineControl timelineControl = this.Control as ITimelineControl;

                // Returns a null role when the control is not an ITimelineControl.
                return timelineControl != null
                    ? timelineControl.GetRole(TimelineViewApplicationStylingRole.TimelineViewColumnHeaderDateNavigationButton)
                    : null;
            }
        }
        #endregion //UIRole

        #region AccessibilityInstance

        /// <summary>
		/// Returns the <see cref="AccessibleObject"/> instance used for Section 508 support.
		/// </summary>	
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override System.Windows.Forms.AccessibleObject AccessibilityInstance
        {
            get
            {
                if (this.accessibleObject == null)
                    this.accessibleObject = new DateNavigationButtonAccessibleObject(this).AccessibleObject;

                return this.accessibleObject;
            }
        }

        /// <summary>
        /// Represents an <see cref="DateNavigationButtonUIElement"/> as a control for accessibility aids.		
        /// </summary>
        public class DateNavigationButtonAccessibleObject : AccessibleObjectWrapper
        {
            #region Member Variables

            private DateNavigationButtonUIElement element = null;

            #endregion //Member Variables

            #region Constructor

            /// <summary>
			/// Initializes a new instance of the DateNavigationButtonAccessibleObject class.
			/// </summary>			
			public DateNavigationButtonAccessibleObject(DateNavigationButtonUIElement element)
			{                
				if (element == null) throw new ArgumentNullException("element");
                this.element = element;
			}

            #endregion //Constructor

            #region Base class overrides
            #region Bounds

            /// <summary>
			/// Gets the location and size of the accessible object.
			/// </summary>
            public override Rectangle Bounds
            {
                get
                {
                    UltraTimelineView timelineView = this.element.Control as UltraTimelineView;

                    // Returns an empty rectangle until the handle exists, because
                    // RectangleToScreen needs a window handle.
                    if (timelineView == null || !timelineView.IsHandleCreated)
                        return Rectangle.Empty;

                    // ClipRect is used, so the bounds cover only the visible part of the button.
                    return timelineView.RectangleToScreen(this.element.ClipRect);
                }
            }			

            #endregion //Bounds

            #region DefaultAction

            /// <summary>
			/// Gives the default action of the element.
			/// </summary>
            public override string DefaultAction
            {
                get
                {
                    return SR.GetString("DateNavigationButtonAccessibleObject_DefaultAction");
                }
            }

            #endregion //DefaultAction

            #region DoDefaultAction

            /// <summary>
			/// Performs the default action associated with this accessible object.
			/// </summary>
            public override void DoDefaultAction()
            {
                // The default action goes through the same click helper as a mouse click, but it
                // does not check Enabled.
                UltraTimelineView timelineView = this.element.Control as UltraTimelineView;

                if (timelineView != null)
                {
                    ColumnHeaderUIElement headerElement = this.element.HeaderElement;
                    DateTimeInterval dateTimeInterval = this.element.DateTimeInterval;

                    if (headerElement != null && dateTimeInterval != null)
                        timelineView.NavigationButtonClickHelper(
                            dateTimeInterval, headerElement.StartTime, headerElement.EndTime,
                            this.element.NavigationDirection, Infragistics.Win.UIActionNotification.UIAction.ColumnHeaderNavButtonDefaultAction);
                }
            }

            #endregion //DoDefaultAction

            #region Name

            /// <summary>
			/// Gets or sets the name of the accessible object.
			/// </summary>
            public override string Name
            {
                // The resource key is built from the direction name, so every
                // DateNavigationDirection value needs a matching resource entry.
                get { return SR.GetString(string.Format("DateNavigationButtonAccessibleObject_{0}_Name", this.element.NavigationDirection.ToString())); }
                set
                {
                    base.Name = value;
                }
            }

            #endregion //Name

			#region Description

			/// <summary>
			/// Gets a description of the default action for the object.
			/// </summary>
            public override string Description
            {
                get
                {
                    UltraTimelineView timelineView = this.element.Control as UltraTimelineView;
                    ColumnHeaderUIElement headerElement = this.element.HeaderElement;
                    DateTimeInterval dateTimeInterval = this.element.DateTimeInterval;

                    if (headerElement != null && dateTimeInterval != null)
                    {
                        // timelineView is not null-checked here, so this assumes the element
                        // belongs to an UltraTimelineView.
                        DateTime? newDate = timelineView.GetNavigationButtonClickDate(dateTimeInterval, headerElement.StartTime, headerElement.EndTime,
                            this.element.NavigationDirection, dateTimeInterval.DateNavigationButtonActionResolved);

                        if (newDate != null)
                            return SR.GetString("DateNavigationButtonAccessibleObject_Description_Prefix", newDate.Value);
                    }

                    return null;
                }
            }

			#endregion Description

			#region Navigate

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">One of the <see cref="AccessibleNavigation"/> values.</param>
			/// <returns>An <see cref="AccessibleObject"/> relative to the current object; otherwise, a null reference (Nothing in Visual Basic) if the current object does not have an object in the specified direction.</returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				UltraTimelineView timelinView = this.element.Control as UltraTimelineView;
				if (timelinView == null)
					return base.Navigate(navdir);

				// Navigation is resolved among interval targets, the same as other column header
				// items.
				return timelinView.AccessibleObjectManager.GetNavigationTarget(this.element, navdir, NavigationTargetType.Interval);
			}

			#endregion Navigate

			#region Role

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

			#endregion // Role

			#region State

			/// <summary>
			/// Gets the state of this accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates states = base.State;

					UIElementButtonState buttonState = this.element.ButtonState;
					// Hot-tracked and pressed states are read from the button state, not from
					// RoleState, so they are reported even when the button is disabled.
					if ((buttonState & UIElementButtonState.MouseOver) == UIElementButtonState.MouseOver)
						states |= AccessibleStates.HotTracked;

					if ((buttonState & UIElementButtonState.Pressed) == UIElementButtonState.Pressed)
						states |= AccessibleStates.Pressed;

					return states;
				}
			}

			#endregion // State

			#region Value

			/// <summary>
			/// Gets or sets the value of an accessible object.
			/// </summary>
            public override string Value
            {
                get
                {
                    return this.Name;
                }
                set
                {
                    this.Name = value;
                }
            }

			#endregion // Value

			#region GetChild/GetChildCount

			/// <summary>
			/// Retrieves the specified child of an accessible object.
			/// </summary>
			/// <param name="index">The child to return.</param>
			/// <returns>An <see cref="AccessibleObject"/> identical to the current object, or null.</returns>
            public override AccessibleObject GetChild(int index)
            {                
				// The button is a leaf in the accessibility tree.
				return null;
            }

			/// <summary>
			/// Retrieves the number of children belonging to an accessible object.
			/// </summary>
			/// <returns>The number of children belonging to an accessible object.</returns>
            public override int GetChildCount()
            {
				return 0;
            }

            /// <summary>
            /// Retrieves the control that is marshalling the AccObj.
            /// </summary>
            protected override Control GetMarshallingControl()
            {
                return this.element.Control;
            }

			#endregion // GetChild/GetChildCount

            #endregion //Base Class Overrides

            #region Properties

            #region Parent

            /// <summary>
            /// Gets the parent of this accessible object.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {                    
                    // The parent is the column header's accessible object, so tools see the button
                    // nested under its header.
                    return this.element.HeaderElement == null
                        ? null
                        : this.element.HeaderElement.AccessibilityInstance;
                }
            }

            #endregion //Parent

            #endregion //Properties 

        }
     

        #endregion // AccessibilityInstance
        
        #endregion // Private/Internal Methods
    }     
}
