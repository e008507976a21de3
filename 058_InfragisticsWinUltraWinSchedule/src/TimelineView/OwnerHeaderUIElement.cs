using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView.Section508;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    /// <summary>
    /// Represents an element that displays the header for an <see cref="Owner"/> in a <see cref="UltraTimelineView"/>.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class OwnerHeaderUIElement : TimelineViewHeaderElementBase, IToolTipItem
    {
        #region Private Variables

        private _OwnerResizeInfo resizeInfo = null;

        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the OwnerHeaderUIElement class using the specified parent element
        /// </summary>
        /// <param name="parent">The parent of this element</param>
        public OwnerHeaderUIElement(UIElement parent)
            : base(parent, Orientation.Vertical)
        {
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Returns the <see cref="Owner"/> associated with this element.
        /// </summary>
        public Owner Owner
        {
            get { return this.GetContext(typeof(Owner)) as Owner; }
        }

        #endregion Properties

        #region Base Overrides

        /// <summary>
        /// Only an UltraTimelineView owner header positions children; for any other control the old
        /// text and image elements are left in the old collection and are not re-added.
        /// </summary>
        internal override void PositionChildElements(ITimelineControl timelineControl, TimelineMetricsBase metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders)
        {
            UltraTimelineView timelineView = timelineControl as UltraTimelineView;
            if (timelineView == null)
                return;

            // Extract text and image elements from the collection and reset their rects so they don't
            // occupy the area where they will normally be placed for displaying the text vertically.
            Owner owner = this.Owner;
            // Existing text and image elements are extracted so they can be reused rather than
            // recreated; the positioning helper receives null when none existed.
            TextUIElement textElement = UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;
            ImageUIElement imageElement = UIElement.ExtractExistingElement(oldElements, typeof(ImageUIElement), true) as ImageUIElement;

            // Resolve the appearance for the owner header area.
            AppearanceData appData = new AppearanceData();
            // Only the properties that affect text and image placement are requested, so the
            // resolved data carries no colors or borders.
            AppearancePropFlags requestedProps = TimelineControlAppearanceManagerBase.TextAndImagePositioningProperties;
            RoleState roleState = TimelineViewHeaderElementBase.ToRoleState(this.HeaderState);
            // The active owner's header resolves as Selected, matching the look InitAppearance
            // produces; both places must stay in step or layout and painting will disagree.
            if (owner == timelineView.ActiveOwner)
                roleState |= RoleState.Selected;
            timelineView.AppearanceManager.ResolveOwnerHeaderAppearance(owner, ref appData, ref requestedProps, roleState, false);

            // Position the text and image elements, if they exist.
            ElementUtilities.HeaderElementPositioningInfo positioningInfo = new ElementUtilities.HeaderElementPositioningInfo(
                textElement,
                imageElement,
                owner.NameResolved,
                appData,
                timelineView.OwnerHeaderTextOrientationResolved,
                timelineView.Metrics.GetOwnerHeaderTextSize(owner),
                UltraTimelineView.OwnerHeaderTextPadding,
                timelineView.OwnerHeaderImageSizeResolved,
                UltraTimelineView.HeaderImagePadding);
            // The helper places the owner's resolved name and image by the resolved text
            // orientation, text size, paddings and image size.
            ElementUtilities.HeaderElementPositioningHelper(this, positioningInfo);
        }

        /// <summary>
        /// Initializes the appearance for the element.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // TimelineView is used without a null check, so this assumes the element lives in an
            // UltraTimelineView.
            UltraTimelineView timelineView = this.TimelineView;

            RoleState roleState = TimelineViewHeaderElementBase.ToRoleState(this.HeaderState);
            if (timelineView.ActiveOwner == this.Owner)
                roleState |= RoleState.Selected;

            timelineView.AppearanceManager.ResolveOwnerHeaderAppearance(this.Owner, ref appearance, ref requestedProps, roleState, false);
        }

        /// <summary>
        /// Returns or sets a bit field that indicates which borders of the element have border style
        /// drawn with the borders sides indicated.
        /// </summary>
        /// <exception cref="NotSupportedException"><b>BorderSides</b> is set.</exception>
        public override Border3DSide BorderSides
        {
            get
            {
                // Top, right and bottom are always drawn; the left side is added only when the
                // control itself draws no border.
                Border3DSide borderSides = Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom;

                UltraTimelineView timelineView = this.Control as UltraTimelineView;
                if (timelineView == null)
                    return borderSides;

                // With no control border there is nothing on the left edge of the header, so the
                // header draws its own left line.
                bool borderLeftGap = timelineView.BorderStyle == UIElementBorderStyle.None;
                if (borderLeftGap)
                    borderSides |= Border3DSide.Left;

                return borderSides;
            }
            // Border sides are computed from the control's border style and cannot be assigned.
            set
            {
                throw new NotSupportedException();
            }
        }

        internal override HeaderAdjustmentSupport AdjustmentSupport
        {
            get
            {
                // Up/down resizing is offered only when the resolved owner sizing includes the
                // Header flag.
                return (this.TimelineView.OwnerSizingResolved & TimelineViewOwnerSizing.Header) == TimelineViewOwnerSizing.Header
                    ? HeaderAdjustmentSupport.UpDown
                    : HeaderAdjustmentSupport.None;
            }
        }

        /// <summary>
        /// Only a 3-pixel band at the bottom edge starts a resize. For a header with Rect.Y = 100
        /// and Height = 40, the band covers Y 137 to 139.
        /// </summary>
        public override bool SupportsUpDownAdjustmentsFromPoint(Point point)
        {
            if (this.AdjustmentSupport == HeaderAdjustmentSupport.None)
                return false;

            Rectangle bottomBorderRect = this.Rect;
            bottomBorderRect.Y = bottomBorderRect.Bottom - 3;
            bottomBorderRect.Height = 3;

            bool result = bottomBorderRect.Contains(point);
            // Stored for the base class, which passes it back to OnElementAdjustmentStart.
            this.initialUpDownAdjustmentPointInBottomBorder = result;

            return result;
        }

        /// <summary>
        /// If the helper refuses the Beginning phase, the resize is ended as canceled so no
        /// inverted feedback rectangle is left on screen.
        /// </summary>
        protected override void OnElementAdjustmentStart(bool isUpDownAdjustment, bool initialUpDownAdjustmentPointInBottomBorder, bool isLeftRightAdjustment, bool initialLeftRightAdjustmentPointInRightBorder)
        {
            // Each phase passes the same inversion callback so ResizeInfo can erase and redraw the
            // feedback rectangle it drew earlier.
            RectDelegate invert = (Rectangle rect) => { this.InvertRect(rect); };
            bool result = this.TimelineView.OwnerResizingHelper(this, invert, ResizeInfo, TimelineViewAdjustableElementResizingPhase.Beginning, UIAction.TimelineViewResizing);

            if (!result)
                this.EndResize(true);
        }

        /// <summary>
        /// The feedback is cleared before the base applies the adjustment, so the inverted
        /// rectangle is not left behind after the layout changes.
        /// </summary>
        public override void OnElementAdjusted(Point delta)
        {
            this.EndResize(false);

            base.OnElementAdjusted(delta);
        }

        protected override void OnCaptureAborted()
        {
            // When the resize is being canceled from code, the Canceling phase is skipped here so
            // it is not run twice.
            if (!this.IsCancelingResizeProgrammatically)
            {
                RectDelegate invert = (Rectangle rect) => { this.InvertRect(rect); };
                this.TimelineView.OwnerResizingHelper(this, invert, ResizeInfo, TimelineViewAdjustableElementResizingPhase.Canceling, UIAction.TimelineViewCancelResizing);
            }

            base.OnCaptureAborted();
        }

        /// <summary>
        /// Each new vertical delta moves the feedback rectangle; a false result ends the resize as
        /// canceled.
        /// </summary>
        protected override void OnNewDeltaY(int newDeltaY)
        {
            RectDelegate invert = (Rectangle rect) => { this.InvertRect(rect); };
            bool result = this.TimelineView.OwnerResizingHelper(this, invert, ResizeInfo, TimelineViewAdjustableElementResizingPhase.Continuing, UIAction.TimelineViewContinueResizing, newDeltaY);

            if (!result)
                this.EndResize(true);
        }

        public override void ApplyAdjustment(Point delta)
        {
            RectDelegate invert = (Rectangle rect) => { this.InvertRect(rect); };
            // Only the vertical component of the delta is used, since owner headers resize up and
            // down only.
            this.TimelineView.OwnerResizingHelper(this, invert, ResizeInfo, TimelineViewAdjustableElementResizingPhase.Ending, UIAction.TimelineViewEndResizing, delta.Y);
        }

        /// <summary>
        /// No adjustment bars are shown and horizontal movement is not allowed.
        /// </summary>
        public override void GetAdjustmentRange(Point cursorPos, out UIElementAdjustmentRangeParams range)
        {
            range = new UIElementAdjustmentRangeParams();
            range.leftRightAdjustmentBar = Rectangle.Empty;
            range.upDownAdjustmentBar = Rectangle.Empty;

            UltraTimelineView timelineView = this.TimelineView;
            TimelineViewMetrics metrics = timelineView.Metrics;

            // Compute the max up and down deltas based on the current top and bottom edges of the owner.
            Rectangle ownerRect = Rectangle.Empty;
            int ownerMaxHeight = 0;
            metrics.GetOwnerWidth(out ownerRect, out ownerMaxHeight, false);

            range.maxDeltaLeft = 0;
            range.maxDeltaRight = 0;
            // The limits are measured from the cursor to the owner area's top and bottom. With the
            // cursor at Y 150 and an owner area from 20 to 400, the cursor may move up 130 and
            // down 250.
            range.maxDeltaUp = ownerRect.Top - cursorPos.Y;
            range.maxDeltaDown = ownerRect.Bottom - cursorPos.Y;
        }

        /// <summary>
		/// Indicates if <see cref="TimelineViewHeaderElementBase.ApplyAdjustmentUpDown"/> is supported for adjustments that start from the top border.
		/// </summary>
		protected override bool SupportsUpDownAdjustmentsFromTopBorder
		{
			// Resizing starts only from the bottom border, which matches the band tested in
			// SupportsUpDownAdjustmentsFromPoint.
			get { return false; }
		}

        #endregion Base Overrides

        #region Private/Internal Methods

        #region ResizeInfo (Private Property)

        /// <summary>
        /// Created on first use and reused, so every phase of one resize shares the same state.
        /// </summary>
        internal _OwnerResizeInfo ResizeInfo
        {
            get
            {
                if (this.resizeInfo == null)
                    this.resizeInfo = new _OwnerResizeInfo();

                return this.resizeInfo;
            }
        }

        #endregion // ResizeInfo

        #region EndResize

        /// <summary>
        /// The feedback is removed before the base ends the resize, whether or not it was canceled.
        /// </summary>
        internal override void EndResize(bool canceled)
        {
            RectDelegate invert = (Rectangle rect) => { this.InvertRect(rect); };
            this.ResizeInfo.End(invert);

            base.EndResize(canceled);
        }

        #endregion // EndResize

        #region IToolTipItem Members

        /// <summary>
        /// Returns the tooltip text for this UIElement.
        /// </summary>
        protected override string ToolTipText
        {
            get
            {
                Owner owner = this.Owner;
				// Falls back to the base tooltip text when there is no Owner in the element's
				// context.
				return owner != null ? owner.ToString() : base.ToolTipText;
            }
        }

        #endregion IToolTipItem Members

        #region Section508 Support

        internal override int RoleID
        {
            get
            {
                return 15;
            }
        }

        /// <summary>
        /// The null check always passes, because the wrapper was just constructed.
        /// </summary>
        internal override AccessibleObject CreateAccessibleObjectInstance()
        {
            AccessibleObjectWrapper newAccesibleObjectWrapper = new OwnerHeaderAccessibleObject(this);
            return newAccesibleObjectWrapper != null
                           ? newAccesibleObjectWrapper.AccessibleObject
                           : null;
        }

        /// <summary>
		/// Represents a <see cref="OwnerHeaderUIElement"/> as a control for accessibility aids.		
		/// </summary>
        public class OwnerHeaderAccessibleObject : HeaderAccessibleObjectBase
        {
            /// <summary>
			/// Initializes a new instance of the OwnerHeaderAccessibleObject class
            /// Constructor for the OwnerHeaderAccessibleObject class.
			/// </summary>
			/// <param name="element">The <see cref="OwnerHeaderUIElement"/> being wrapped.</param>			
			public OwnerHeaderAccessibleObject(OwnerHeaderUIElement element)
                : base(element)
			{
			}

            #region Base class overrides

            /// <summary>
			/// Gives the default action of the element.
			/// </summary>
            public override string DefaultAction
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
			/// Performs the default action associated with this accessible object.
			/// </summary>
            public override void DoDefaultAction()
            {
            }

            /// <summary>
			/// Gets or sets the name of the accessible object.
			/// </summary>
            public override string Name
            {
                get
                {
                    OwnerHeaderUIElement ownerHeaderElement = this.element as OwnerHeaderUIElement;
                    // Assumes the element is an OwnerHeaderUIElement with an Owner; otherwise this
                    // throws.
                    return ownerHeaderElement.Owner.NameResolved;
                }
                set
                {
                    base.Name = value;
                }
            }

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">One of the <see cref="AccessibleNavigation"/> values.</param>
			/// <returns>An <see cref="AccessibleObject"/> relative to the current object; otherwise, a null reference (Nothing in Visual Basic) if the current object does not have an object in the specified direction.</returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				UltraTimelineView timelinView = this.element.TimelineView;
				if (timelinView == null)
					return base.Navigate(navdir);

				// Navigation among owner headers is delegated to the view's accessible object
				// manager.
				return timelinView.AccessibleObjectManager.GetNavigationTarget(this.element, navdir, NavigationTargetType.Owner);
			}

			/// <summary>
			/// Gets the role of this accessible object.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
                    return AccessibleRole.RowHeader;
				}
			}

			/// <summary>
			/// Gets the state of this accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates states = base.State;

                    OwnerHeaderUIElement ownerHeader = this.element as OwnerHeaderUIElement;
                    Owner owner = ownerHeader != null ? ownerHeader.Owner : null;
					// A locked owner is reported as read-only.
					if (owner != null && owner.Locked)
						states |= AccessibleStates.ReadOnly;

                    UltraTimelineView timelineView = this.element.TimelineView;
                    if (timelineView != null && (timelineView.OwnerSizingResolved & TimelineViewOwnerSizing.Header) == TimelineViewOwnerSizing.Header)
                        states |= AccessibleStates.Sizeable;

					return states;
				}
			}

			/// <summary>
			/// Gets or sets the value of an accessible object.
			/// </summary>
            public override string Value
            {
                get
                {
                    // Value mirrors Name, so both report the owner's resolved name.
                    return this.Name;
                }
                set
                {
                    this.Name = value;
                }
            }

            #endregion //Base class overrides
		}

        #endregion Section508 Support

        #endregion // Private/Internal Methods
    }
}
