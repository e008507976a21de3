#region Using directives

using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView.Section508;
using Infragistics.Win.UIActionNotification;

#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    #region ColumnHeaderUIElement class
	/// <summary>
    /// A specialized <see cref="TimelineViewHeaderElementBase"/> that is used to represent column headers in the <see cref="UltraTimelineView"/>.
	/// </summary>
	/// <seealso cref="ColumnHeaderAreaUIElement"/>
	/// <seealso cref="TimelineViewHeaderElementBase"/>
	/// <seealso cref="UltraTimelineView"/>
	[InfragisticsFeature( Version = "9.2", FeatureName = "UltraTimeLineView" )]
    public class ColumnHeaderUIElement : TimelineViewHeaderElementBase
    {
        #region Member Variables
        private DateTimeInterval dateTimeInterval = null;
        private DateTime startTime = DateTime.MinValue;
        private DateTime endTime = DateTime.MinValue;
        private DateTimeRange range = null;
        private AppearanceData? customAppearanceData = null;
        private Border3DSide borderSides = Border3DSide.All;
		private int lastResizeWidth = 0;
		private int visibleIndex = -1;
		private DefaultableBoolean showNavigateBackButton = DefaultableBoolean.Default;
		private DefaultableBoolean showNavigateForwardButton = DefaultableBoolean.Default;
		private bool hasBeenAdjusted = false;
        #endregion Member Variables

        #region Constructor

		/// <summary>
        /// Initializes a new <see cref="ColumnHeaderUIElement"/>.
		/// </summary>
		/// <param name="parent"><see cref="ColumnHeaderAreaUIElement"/> that contains the new row.</param>
        /// <param name="dateTimeInterval">The interval of time that this element represents.</param>
        /// <param name="startTime">The start of the time range represented by this element.</param>
        /// <param name="endTime">The end of the time range represented by this element.</param>
        /// <param name="borderSides">The sides on which a border will be drawn.</param>
        /// <param name="visibleIndex">The <see cref="TimelineViewElementBase.VisibleIndex"/> of the header.</param>
        public ColumnHeaderUIElement(UIElement parent, DateTimeInterval dateTimeInterval, DateTime startTime, DateTime endTime, Border3DSide borderSides, int visibleIndex)
            : base(parent, Orientation.Horizontal)
        {
            this.Initialize(dateTimeInterval, startTime, endTime, borderSides, visibleIndex);
        }

		#region Initialize

		/// <summary>
		/// Initializes the element with the specified interval, time range, border sides and visible index.
		/// </summary>
		/// <param name="dateTimeInterval">The interval of time that this element represents.</param>
		/// <param name="startTime">The start of the time range represented by this element.</param>
		/// <param name="endTime">The end of the time range represented by this element.</param>
		/// <param name="borderSides">The sides on which a border will be drawn.</param>
		/// <param name="visibleIndex">The visible index of the header.</param>
		public void Initialize(DateTimeInterval dateTimeInterval, DateTime startTime, DateTime endTime, Border3DSide borderSides, int visibleIndex)
		{
			// set the new values
            this.dateTimeInterval = dateTimeInterval;
            this.startTime = startTime;
            this.endTime = endTime;

            // modify the new range if there is one already
            if (this.range != null)
                this.range.Modify(this.startTime, this.endTime, false);

            // Clear per-range state when the element is reused. Custom appearance is filled again
            // by the ColumnHeaderInitializing event in PositionChildElements. The button flags go
            // back to Default so first/last button status is recomputed for the new position.
            this.customAppearanceData = null;
			this.borderSides = borderSides;
			this.visibleIndex = visibleIndex;
			this.showNavigateBackButton = DefaultableBoolean.Default;
			this.showNavigateForwardButton = DefaultableBoolean.Default;

            // Enabled is derived from the new start/end range, so it must come after the fields
            // are set.
            this.Enabled = ElementUtilities.EnabledStateFromDateRange(this.TimelineView, this.startTime, this.endTime, true);

			this.Initialize();
		}
		#endregion //Initialize	
    
		#endregion Constructor

        #region Properties (Public)

		#region DateTimeInterval
		/// <summary>
        /// Returns the interval of time that this element represents.
		/// </summary>
        /// <seealso cref="DateTimeInterval.ColumnHeaderAppStylingRole"/>
        /// <seealso cref="TimelineViewElementBase.Role"/>
        public DateTimeInterval DateTimeInterval { get { return this.dateTimeInterval; } }
		#endregion DateTimeInterval

        #region DateTimeRange
        /// <summary>
        /// Returns the time range of the specific date time interval that this element represents.
        /// </summary>
        public DateTimeRange DateTimeRange
        {
            get
            {
                if (this.range == null)
                    this.range = new DateTimeRange(this.startTime, this.endTime);

                return this.range;
            }
        } 
        #endregion DateTimeInterval

		#region StartTime

		internal DateTime StartTime { get { return this.startTime; } }
        #endregion StartTime

        #region EndTime
        internal DateTime EndTime { get { return this.endTime; } }
        #endregion EndTime

        #region VisibleIndex
        /// <summary>
		/// Internal only, used to help calculate the timeline view scrolling. The element exists in this VisibleIndex.
		/// </summary>
		internal int VisibleIndex { get { return this.visibleIndex; } }
		#endregion VisibleIndex

		#region IsFirstHeader
		/// <summary>
		/// Returns true if this element is the very first in the column header area. Returns false otherwise.
		/// </summary>
		public bool IsFirstHeader { get { return this.visibleIndex == 0; } }
		#endregion IsFirstHeader

		#region IsLastHeader
		/// <summary>
		/// Returns true if this element is the very last in the column header area. Returns false otherwise.
		/// </summary>
		public bool IsLastHeader
		{
			get
			{
                ColumnHeaderAreaUIElement headerAreaElement = this.GetAncestor(typeof(ColumnHeaderAreaUIElement)) as ColumnHeaderAreaUIElement;

                // Without the header area or a timeline control, the header is reported as not
                // last.
                if (headerAreaElement == null)
					return false;

				ITimelineControl timelineControl = this.Control as ITimelineControl;

                if (timelineControl == null)
					return false;

				// the scroll manager is the one that holds all of the information on which headers are currently visible
				return timelineControl.ScrollManager.IsLastHeader(headerAreaElement, this);
			}
		}
		#endregion IsLastHeader

		#region IsFirstButtonHeader
		private bool IsFirstButtonHeader
		{
			get
			{
				// if we have already calculated if this was the first button or not, don't re-calculate
				// just return the value we already got
				if (this.showNavigateBackButton == DefaultableBoolean.Default)
				{
                    ColumnHeaderAreaUIElement headerAreaElement = this.GetAncestor(typeof(ColumnHeaderAreaUIElement)) as ColumnHeaderAreaUIElement;

                    if (headerAreaElement == null)
						return false;

					ITimelineControl timelineControl = this.Control as ITimelineControl;

                    if (timelineControl == null)
						return false;

					// the scroll manager is the one that holds all of the information on which headers are currently visible
					this.showNavigateBackButton = timelineControl.ScrollManager.IsFirstButtonHeader(headerAreaElement, this) ? DefaultableBoolean.True : DefaultableBoolean.False;
				}

				return this.showNavigateBackButton == DefaultableBoolean.True;
			}
		}
		#endregion IsFirstButtonHeader

		#region IsLastButtonHeader
		private bool IsLastButtonHeader
		{
			get
			{
				// if we have already calculated if this was the last button or not, don't re-calculate
				// just return the value we already got
				if (this.showNavigateForwardButton == DefaultableBoolean.Default)
				{
                    ColumnHeaderAreaUIElement headerAreaElement = this.GetAncestor(typeof(ColumnHeaderAreaUIElement)) as ColumnHeaderAreaUIElement;

                    if (headerAreaElement == null)
						return false;

					ITimelineControl timelineControl = this.Control as ITimelineControl;

                    if (timelineControl == null)
						return false;

					// the scroll manager is the one that holds all of the information on which headers are currently visible
					this.showNavigateForwardButton = timelineControl.ScrollManager.IsLastButtonHeader(headerAreaElement, this) ? DefaultableBoolean.True : DefaultableBoolean.False;
				}

				return this.showNavigateForwardButton == DefaultableBoolean.True;
			}
		}
		#endregion IsLastButtonHeader

        #region BorderSides
        /// <summary>
        /// Returns or sets the sides on which a border will be drawn.
        /// </summary>
		/// <remarks>
		/// <para class="note"><b>Note:</b> This property is virtual and can not be set directly on a <see cref="ColumnHeaderUIElement"/>. The BorderSides can be controlled through the <see cref="ColumnHeaderAreaElementBase.ColumnHeaderTableBorderStyle"/> property of the <see cref="ColumnHeaderAreaUIElement"/>.</para>
		/// </remarks>
        /// <seealso cref="ColumnHeaderAreaElementBase.ColumnHeaderTableBorderStyle"/>
        /// <seealso cref="TimelineViewElementBase.BorderStyle"/>
        /// <seealso cref="BorderSides"/>
        public override Border3DSide BorderSides
        {
            get 
            {
                return this.borderSides;
            }
            set 
            {
                throw new NotSupportedException();
            }
        } 
        #endregion BorderSides

        #endregion Properties (Public)

        #region Methods (Internal)

        #region PositionChildElements (Internal)
        internal override void PositionChildElements( ITimelineControl timelineControl, TimelineMetricsBase metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders )
        {
            // determine whether this header belongs to the primary interval
            bool isPrimaryInterval = ( this.dateTimeInterval == timelineControl.PrimaryInterval );

            // the navigation buttons are drawn when the boolean variables are true for the button and is not the primary interval
            TimelineViewDateNavigationButtonVisibility navigateButtonVisibility = isPrimaryInterval ? TimelineViewDateNavigationButtonVisibility.Hide : this.dateTimeInterval.DateNavigationButtonVisibilityResolved;

            TextUIElement textElement = UIElement.ExtractExistingElement( oldElements, typeof( TextUIElement ), true ) as TextUIElement;
            ImageUIElement imageElement = UIElement.ExtractExistingElement( oldElements, typeof( ImageUIElement ), true ) as ImageUIElement;
            // Both buttons are extracted from the same old collection, and each extraction removes
            // what it finds. The first call takes the first cached DateNavigationButtonUIElement
            // and the second takes the next one, so one reused child is never handed to both
            // slots. When buttons are hidden, neither is extracted, and any old buttons are left
            // out of the rebuilt children.
            DateNavigationButtonUIElement backButtonElement = !isPrimaryInterval && navigateButtonVisibility != TimelineViewDateNavigationButtonVisibility.Hide ? UIElement.ExtractExistingElement(oldElements, typeof(DateNavigationButtonUIElement), true) as DateNavigationButtonUIElement : null;
            DateNavigationButtonUIElement forwardButtonElement = !isPrimaryInterval && navigateButtonVisibility != TimelineViewDateNavigationButtonVisibility.Hide ? UIElement.ExtractExistingElement(oldElements, typeof(DateNavigationButtonUIElement), true) as DateNavigationButtonUIElement : null;

			AppearanceData appData = new AppearanceData();
            AppearancePropFlags propFlags = TimelineControlAppearanceManagerBase.TextAndImagePositioningProperties;

			// Get the appearance info from the appearance manager
            timelineControl.AppearanceManager.ResolveColumnHeaderAppearance(this.dateTimeInterval, this.startTime, ref appData, ref propFlags, TimelineViewHeaderElementBase.ToRoleState( this.HeaderState ), false );

			// apply the appearance info to the children
            Size columnHeaderImageSize = timelineControl.ColumnHeaderImageSizeResolved;

            // determine the NavigationButton size, but if it's the primary then the button size doesn't matter
            Size buttonSize = isPrimaryInterval ? Size.Empty : Infragistics.Win.Touch.TouchUtilities.AdjustForTouchMode( this.AreTouchMetricsEnabled, DateNavigationButtonUIElement.ElementSize );
            
            // get the header text
			DateTime nextStartTime = this.dateTimeInterval.GetNextDate(this.startTime, true);
            string headerText = this.dateTimeInterval.FormatDateRange(this.startTime, this.endTime);

			// allow the user to override and change the text or appearance
            ColumnHeaderInitializingEventArgs e = new ColumnHeaderInitializingEventArgs(this, this.startTime, this.endTime, headerText);
            timelineControl.RaiseColumnHeaderInitializing(e);
			headerText = e.Text;
            this.customAppearanceData = e.AppearanceData;

			if (this.customAppearanceData != null && this.customAppearanceData.Value.Image != null)
				appData.Image = this.customAppearanceData.Value.Image;

			// compute the header text extent
			Size headerTextSize = metrics.ColumnMetrics[this.dateTimeInterval].GetHeaderTextSize(headerText);

			List<DateNavigationButtonUIElement> navigationButtons = new List<DateNavigationButtonUIElement>();

			// The list always holds two slots, back then forward, and either may be null when no
			// cached element exists. The positioning helper gets whether each button is shown
			// through the separate flags.
			navigationButtons.Add(backButtonElement);
			navigationButtons.Add(forwardButtonElement);

			// determine if either of the next / back buttons should draw
			bool showBackButton  = !isPrimaryInterval &&  navigateButtonVisibility == TimelineViewDateNavigationButtonVisibility.ShowOnAllHeaders ||(this.IsFirstButtonHeader && navigateButtonVisibility == TimelineViewDateNavigationButtonVisibility.ShowOnFirstAndLastHeader);
			bool showForwardButton = !isPrimaryInterval &&  navigateButtonVisibility == TimelineViewDateNavigationButtonVisibility.ShowOnAllHeaders ||(this.IsLastButtonHeader && navigateButtonVisibility == TimelineViewDateNavigationButtonVisibility.ShowOnFirstAndLastHeader);

			ElementUtilities.NavigationButtonInfo buttonInfo = new ElementUtilities.NavigationButtonInfo(navigationButtons, showBackButton, showForwardButton, buttonSize, DateNavigationButtonUIElement.ElementPadding);
            ElementUtilities.HeaderElementPositioningInfo elementPositionInfo = new ElementUtilities.HeaderElementPositioningInfo(textElement, imageElement, headerText, appData,
                this.dateTimeInterval.HeaderTextOrientation, headerTextSize, Size.Empty, columnHeaderImageSize, UltraTimelineView.HeaderImagePadding, buttonInfo);


			ElementUtilities.HeaderElementPositioningHelper(this, elementPositionInfo);
        }
        #endregion PositionChildElements (Internal)

        #endregion Methods (Internal)

		#region Methods (Protected)

		#region InitAppearance
		/// <summary>
		/// Called each time an appearance is resolved. You can return false to indicate that this element does not want to use the cached data.
		/// </summary>
		/// <param name="appearance">A cached <see cref="Infragistics.Win.AppearanceData"/> structure that contains resolved settings for the elements based on the appearance hierarchy.</param>
		/// <param name="requestedProps">A cached <see cref="Infragistics.Win.AppearancePropFlags"/> enumeration value that represent the properties that have been resolved through the <paramref name="appearance"/></param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.customAppearanceData != null)
			{
				AppearanceData userAppData = (AppearanceData)this.customAppearanceData;

                if (userAppData.HasFontData)
                {
                    // A font size of zero makes the merged font size resolve again through the
                    // normal hierarchy instead of taking the size from the custom data.
                    userAppData.FontData.SizeInPoints = 0; // Reset the font size so that it is resolved again.
                }

                AppearanceData.Merge(ref appearance, ref userAppData, ref requestedProps);
			}

            ITimelineControl control = this.Control as ITimelineControl;

            if (control == null)
                return;

            // Only the primary interval's headers use the hot-tracked or pressed header state for
            // styling. Headers of other intervals always resolve with the Normal role state.
            AppStyling.RoleState role = (AppStyling.RoleState)(this.dateTimeInterval == control.PrimaryInterval ? TimelineViewHeaderElementBase.ToRoleState(this.HeaderState) : AppStyling.RoleState.Normal);

			// Get the appearance info from the appearance manager
			control.AppearanceManager.ResolveColumnHeaderAppearance(this.dateTimeInterval, this.startTime, ref appearance, ref requestedProps, role, false);
        }
		#endregion InitAppearance

        #region GetContext
        /// <summary>
		/// Returns the context of the specified type.
		/// </summary>
		/// <param name="type">Type of context to return.</param>
		/// <param name="checkParentElementContexts">If true, the element's parent chain will also be checked for the specified context</param>
		/// <returns>An object reference of the specified type if the context was found; otherwise null</returns>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			if ( type == null )
				return null;

            // The DateTime context is the header's start time. IsAssignableFrom also matches
            // object and interfaces that DateTime implements, so those requests get the start time
            // too.
            if ( typeof(DateTime) == type || type.IsAssignableFrom(typeof(DateTime)) )
                return this.startTime;
            else if (typeof(DateTimeRange) == type || type.IsSubclassOf(typeof(DateTimeRange)))
                return this.DateTimeRange;
            else if (typeof(TimeInterval) == type || type.IsSubclassOf(typeof(TimeInterval)))
                return this.dateTimeInterval as TimeInterval;
            else if (typeof(DateInterval) == type || type.IsSubclassOf(typeof(DateInterval)))
                return this.dateTimeInterval as DateInterval;
            else if (typeof(DateTimeInterval) == type || type.IsSubclassOf(typeof(DateTimeInterval)))
                return this.dateTimeInterval;
            else
                return base.GetContext( type, checkParentElementContexts );
        }
        #endregion GetContext
        #endregion Methods (Protected)

        #region TimelineViewAdjustableElementBase overrides

        #region AdjustmentSupport
        internal override HeaderAdjustmentSupport AdjustmentSupport
        {
            // Left/Right
            get
            {
                ITimelineControl control = this.Control as ITimelineControl;

                // Only headers of the primary interval can be resized, and only when ColumnSizing
                // includes the Header flag.
                if ( control == null ||
                    this.dateTimeInterval != control.PrimaryInterval )
                {
                    return HeaderAdjustmentSupport.None;
                }

                return ( control.ColumnSizing & TimelineViewColumnSizing.Header ) == TimelineViewColumnSizing.Header ? HeaderAdjustmentSupport.LeftRight : HeaderAdjustmentSupport.None;
            }
        }
        #endregion

        #region BeginResize
        protected override void OnElementAdjustmentStart(bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
        {
            ITimelineControl timelineControl = this.Control as ITimelineControl;

            if (timelineControl == null)
                return;

            // lastResizeWidth starts at the current width. The Beginning phase reports it as both
            // old and new width. If the event is cancelled, EndResize clears the drag state.
            this.hasBeenAdjusted = false;
            this.lastResizeWidth = this.Rect.Width;

            // Send out a TimelineViewColumnWidthAdjustingEventArgs
            //
            RectDelegate del = delegate(Rectangle rect)
            {
                InvertRect(rect);
            };

            bool actionAllowed = UltraTimelineView.ColumnResizingHelper(timelineControl, this, del, TimelineViewAdjustableElementResizingPhase.Beginning,
                UIAction.Resize, this.lastResizeWidth, this.lastResizeWidth);

            if (!actionAllowed)
                this.EndResize(true);
        }
        #endregion // BeginResize

        #region EndResize
        public override void OnElementAdjusted(Point delta)
        {
            // End the resize, and pass false to indicate that the ending is not as a result
            // of a cancel operation
            //
            this.EndResize(false);

            base.OnElementAdjusted(delta);
        }
        #endregion // EndResize

        #region OnCaptureAborted
        protected override void OnCaptureAborted()
        {
            // if we aren't canceling the resizing programmatically
            //
            if (!this.IsCancelingResizeProgrammatically)
            {
                ITimelineControl timelineControl = this.Control as ITimelineControl;

                if (timelineControl == null)
                    return;

                // Send out a TimelineViewColumnWidthAdjustingEventArgs
                //
                RectDelegate del = delegate(Rectangle rect)
                {
                    InvertRect(rect);
                };

                UltraTimelineView.ColumnResizingHelper(timelineControl, this, del,
                    TimelineViewAdjustableElementResizingPhase.Canceling, UIAction.ResizeCancel);
            }

            this.EndResize(true);
            base.OnCaptureAborted();
        }
        #endregion // OnCaptureAborted

        #region OnNewDeltaX
        protected override void OnNewDeltaX(int newDeltaX)
        {
            ITimelineControl timelineControl = this.Control as ITimelineControl;

            if (timelineControl == null)
                return;

            this.hasBeenAdjusted = true;

            // The proposed width is the element's width plus the drag offset. For example, a
            // 100-pixel header dragged 25 pixels left gives 75. The width is only stored if the
            // Continuing phase allows it, otherwise the resize ends as cancelled.
            int newResizeWidth = this.Rect.Width + newDeltaX;

            // Send out a TimelineViewColumnWidthAdjustingEventArgs
            //
            RectDelegate del = delegate(Rectangle rect)
            {
                InvertRect(rect);
            };

            bool resizeAllowed = UltraTimelineView.ColumnResizingHelper(timelineControl, this, del, TimelineViewAdjustableElementResizingPhase.Continuing,
                UIAction.UpdateItem, this.lastResizeWidth, newResizeWidth);

            if (resizeAllowed)
                this.lastResizeWidth = newResizeWidth;

            if (!resizeAllowed)
                this.EndResize(true);
        }
        #endregion //OnNewDeltaX
        
        #region ApplyAdjustment
        public override void ApplyAdjustment(Point delta)
        {
            ITimelineControl timelineControl = this.Control as ITimelineControl;

            if (timelineControl == null)
                return;

            // No Ending phase is raised when the mouse never moved. OnNewDeltaX is the only place
            // that sets this flag.
            if ( this.hasBeenAdjusted == false )
                return;

            // Send out a TimelineViewColumnWidthAdjustingEventArgs
            //
            RectDelegate del = delegate(Rectangle rect)
            {
                InvertRect(rect);
            };

            UltraTimelineView.ColumnResizingHelper(timelineControl, this, del, TimelineViewAdjustableElementResizingPhase.Ending,
                UIAction.ResizeEnd, this.lastResizeWidth, this.lastResizeWidth);
        }
        #endregion // ApplyAdjustment

        #region GetAdjustmentRange
        public override void GetAdjustmentRange(Point cursorPos, out UIElementAdjustmentRangeParams range)
        {
            range = new UIElementAdjustmentRangeParams();

            ITimelineControl control = this.Control as ITimelineControl;

            if (control == null)
                return;

            TimelineMetricsBase metrics = control.Metrics;

            Rectangle bounds = metrics.TimelineColumnHeaderResizeArea;

            // The left limit is negative: how far the header may shrink before reaching the
            // minimum column width. For example, a width of 120 with a minimum of 20 gives -100.
            // The right limit stops at the right edge of the resize area, measured from the
            // cursor.
            range.maxDeltaLeft = (this.Rect.Width - control.MinimumColumnResizeWidthResolved) * -1;
            range.maxDeltaRight = bounds.Right - cursorPos.X;
            range.maxDeltaUp = 0;
            range.maxDeltaDown = 0;
        }
        #endregion
        
        #region SupportsLeftRightAdjustmentsFromLeftBorder
        protected override bool SupportsLeftRightAdjustmentsFromLeftBorder
        {
            get { return false; }
        }
        #endregion // SupportsLeftRightAdjustmentsFromLeftBorder

        #region EndResize
        internal override void EndResize(bool canceled)
        {
            // The one-pixel resize line is drawn with inversion, so inverting it again at the last
            // width erases it. lastResizeWidth is then zeroed, so a later call inverts at the
            // header's left edge.
            this.hasBeenAdjusted = false;

            this.InvertResizeRect(this.lastResizeWidth);
            this.lastResizeWidth = 0;
            base.EndResize(canceled);
        }
        #endregion EndResize
        
        #region InvertResizeRect
        private void InvertResizeRect(int resizeWidth)
        {
            ITimelineControl control = this.Control as ITimelineControl;

            // Unlike the other members, this does not check for a missing timeline control. It
            // relies on being called only while a resize from a timeline control is active.
            TimelineMetricsBase metrics = control.Metrics;

            Rectangle bounds = metrics.TimelineColumnHeaderResizeArea;
            Rectangle resizeRect = new Rectangle(this.Rect.X + resizeWidth, bounds.Top, 1, bounds.Height);

            this.InvertRect(resizeRect);
        }
        #endregion // InvertResizeRect

        #region GetAdjustableCursor
        public override Cursor GetAdjustableCursor(Point point)
        {
            ITimelineControl control = this.Control as ITimelineControl;
            
            if ( control != null &&
                (control.ColumnSizing & TimelineViewColumnSizing.Header) == TimelineViewColumnSizing.Header  &&
                this.PointInAdjustableArea(point))
            {
                TimelineViewColumnAutoSizing columnAutoSizing = control.ColumnAutoSizingResolved;
                // The split cursor appears only when both header sizing and some auto-sizing mode
                // are active. Otherwise the base cursor is used.
                return columnAutoSizing != TimelineViewColumnAutoSizing.None ? Cursors.VSplit : base.GetAdjustableCursor(point);
            }
            return base.GetAdjustableCursor(point);
        }

        #endregion // GetAdjustableCursor

		#region OnDoubleClick
		/// <summary>
		/// Provides default handling when an element gets double left clicked.
		/// </summary>
		/// <param name="adjustableArea"><b>True</b> if the double-click occurred on the adjustment area. <b>False</b> if the double-click occurred outside the adjustment area.</param>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			bool actionHandled = false;

            ITimelineControl control = this.Control as ITimelineControl;

			// Double-clicking the border auto-sizes only primary-interval headers. Any case not
			// handled falls back to base behaviour.
			if (control != null &&
				adjustableArea  &&
				this.dateTimeInterval.IsPrimaryInterval )
			{
                TimelineViewColumnAutoSizing timelineViewColumnAutoSizing = control.ColumnAutoSizingResolved;

				if ( timelineViewColumnAutoSizing != TimelineViewColumnAutoSizing.None )
					actionHandled = UltraTimelineView.ColumnAutoSizingHelper(control, this, timelineViewColumnAutoSizing, UIAction.AutoSizeColumn );
			}

			if ( actionHandled == false )
				base.OnDoubleClick(adjustableArea);
		}
		#endregion //OnDoubleClick

        #region ToolTipText

        /// <summary>
        /// Overridden. Returns the text of the header's text element, if there is one.
        /// </summary>
        protected override string ToolTipText
        {
            get
            {
                TextUIElement textElem = this.GetDescendant( typeof( TextUIElement ) ) as TextUIElement;
                return null != textElem ? textElem.Text : base.ToolTipText;
            }
        }

        #endregion // ToolTipText

		#region RoleID
		internal override int RoleID
		{
			get
			{
				// If the header represents the primary interval return a special value.
				// We can't use the time interval's role since it's resolved at runtime.
				//
				if (this.dateTimeInterval.IsPrimaryInterval)
					return (int)HeaderAccessibilityRole.PrimaryInterval_StartEndTimes;

				return (int)dateTimeInterval.ColumnHeaderAppStylingRole;
			}
		}
		#endregion // RoleID

		#region CreateAccessibleObjectInstance

		internal override AccessibleObject CreateAccessibleObjectInstance()
		{
			AccessibleObjectWrapper wrapper = new ColumnHeaderAccessibleObject(this, this.dateTimeInterval);
			return wrapper != null ? wrapper.AccessibleObject : null;
		}

		#endregion // CreateAccessibleObjectInstance

		#endregion

		#region ColumnHeaderAccessibleObject class

		/// <summary>
		/// Accessibility object for the ColumnHeaderUIElement.
		/// </summary>
		public class ColumnHeaderAccessibleObject : HeaderAccessibleObjectBase
		{
			#region Memebers

			private DateTimeInterval dateTimeInterval = null;

			#endregion Memebers

			#region Constructor

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="element">The column header element.</param>
			/// <param name="dateTimeInterval">The interval of time that the header represents.</param>
			public ColumnHeaderAccessibleObject( ColumnHeaderUIElement element, DateTimeInterval dateTimeInterval )
				: base( element )
			{
				// The interval is needed by Name, DefaultAction and DoDefaultAction, so a null
				// interval is rejected when the object is built.
				if ( null == dateTimeInterval )
					throw new ArgumentNullException( "dateTimeInterval" );

				this.dateTimeInterval = dateTimeInterval;
			}

			#endregion //Constructor

			#region Base Class Overrides

			/// <summary>
			/// Returns the default action of the object, or null if there is none.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					if (!this.dateTimeInterval.IsPrimaryInterval)
						return null;

					UltraTimelineView tlView = this.element.TimelineView;

					if (tlView != null && (tlView.ColumnSizing & TimelineViewColumnSizing.Header) == TimelineViewColumnSizing.Header)
						return Shared.SR.GetString("ColumnHeaderAccessibleObject_DefaultAction");

					return null;
				}
			}

			/// <summary>
			/// Performs the object's default action, which resizes the column headers.
			/// </summary>
			public override void DoDefaultAction()
			{
				if (!this.dateTimeInterval.IsPrimaryInterval)
					return;

				UltraTimelineView tlView = this.element.TimelineView;

				if (tlView != null && (tlView.ColumnSizing & TimelineViewColumnSizing.Header) == TimelineViewColumnSizing.Header)
					tlView.PerformColumnAutoResize(tlView.ColumnAutoSizingResolved);
			}

			/// <summary>
			/// Gets or sets the name of the object - The DateTimeInterval.ToString
			/// </summary>
			public override string Name
			{
				get
				{
					return this.dateTimeInterval.ToString();
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Gets the description of the element - its extents
			/// </summary>
			public override string Description
			{
				get
				{
					ColumnHeaderUIElement thisElement = this.element as ColumnHeaderUIElement;
					// This assumes the owning element is always a ColumnHeaderUIElement, since the
					// constructor takes only that type.
					return DateTimeRange.Format(thisElement.StartTime, thisElement.EndTime, " - ", true);
				}
			}

			/// <summary>
			/// Returns an accessibility object that is navigated to relative to the current one in
			/// relative to the navigation direction specified.
			/// </summary>
			/// <param name="navdir">The direction in which to navigate. </param>
			/// <returns>The accessible object navigated to.</returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				UltraTimelineView tlView = this.element.TimelineView;

				if (tlView == null)
					return base.Navigate( navdir );

				return tlView.AccessibleObjectManager.GetNavigationTarget( this.element, navdir, NavigationTargetType.Interval );
			}

			/// <summary>
			/// Returns an <see cref="T:System.Windows.Forms.AccessibleRole"/>.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.ColumnHeader;
				}
			}

			/// <summary>
			/// Gets a description of the current state of an object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates states = base.State;

					UltraTimelineView tlView = this.element.TimelineView;

					if (tlView != null)
					{
						if ((tlView.ColumnSizing & TimelineViewColumnSizing.Header) == TimelineViewColumnSizing.Header)
							states |= AccessibleStates.Sizeable;
					}

					return states;
				}
			}

			/// <summary>
			/// Gets or sets the value - Calls Name 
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

			#endregion //Base Class Overrides

			#region IEnumVARIANT Members

			/// <summary>
			/// Returns a child object based on the given index.
			/// </summary>
			/// <param name="index">Index</param>
			/// <returns>The accessible object of the navigation button at the index, or null.</returns>
			public override AccessibleObject GetChild(int index)
			{
				DateNavigationButtonUIElement backHeader = this.element.GetDescendant(
					typeof(DateNavigationButtonUIElement),
					DateNavigationDirection.Backward) as DateNavigationButtonUIElement;

				DateNavigationButtonUIElement forwardHeader = this.element.GetDescendant(
					typeof(DateNavigationButtonUIElement),
					DateNavigationDirection.Forward) as DateNavigationButtonUIElement;
				
				// Index 0 returns the back button, or the forward button when only that one
				// exists. Any other index returns the forward button, which matches
				// GetChildCount's count of at most two.
				DateNavigationButtonUIElement element = (index == 0 ?
					(backHeader != null ? backHeader : forwardHeader) :
					(forwardHeader != null ? forwardHeader : null));

				return element != null ? element.AccessibilityInstance : null;
			}

			/// <summary>
			/// Returns the number of elements contained by this object.
			/// </summary>
			/// <returns>The number of navigation buttons in the header.</returns>
			public override int GetChildCount()
			{
				int count = 0;

				if (this.element.GetDescendant(typeof(DateNavigationButtonUIElement),
					DateNavigationDirection.Backward) != null)
					count++;

				if (this.element.GetDescendant(typeof(DateNavigationButtonUIElement),
					DateNavigationDirection.Forward) != null)
					count++;

				return count;
			}

			#endregion //IEnumVARIANT Members
		}

		#endregion //ColumnHeaderAccessibleObject Class
	}
    #endregion ColumnHeaderUIElement class

} // namespace Infragistics.Win.UltraWinSchedule.TimelineView
