namespace Infragistics.Win.UltraWinSchedule.DayView
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    
    using Infragistics.Win;
    using Infragistics.Win.AppStyling;

    /// <summary>
    /// Base class for all DayView UIElement classes.
    /// </summary>
    public class AllDayEventAreaScrollButtonUIElement : UIElement
    {
        #region Private Members

        private DateTime date = DateTime.MinValue;
        private Owner owner = null;
        private bool up = false;   
        private RoleState appStylingAppearances = 0;

        #endregion // Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AllDayEventAreaScrollButtonUIElement"/> class.
        /// </summary>
        /// <param name="parent">Parent element</param>
        /// <param name="up">Indicates whether the arrow is pointing up or down.</param>
        /// <param name="owner">Associated Owner</param>
        /// <param name="date">The start date of the scrollable area.</param>
        public AllDayEventAreaScrollButtonUIElement(UIElement parent,
                                                    bool up,
                                                    Owner owner,
                                                    DateTime date)
            : base(parent)
        {
            this.Initialize(up, owner, date);
        }

        #endregion //Constructor

        #region Methods

        /// <summary>
        /// Initializes and existing instance of the <see cref="AllDayEventAreaScrollButtonUIElement"/> class.
        /// </summary>
        /// <param name="up">Indicates whether the arrow is pointing up or down.</param>
        /// <param name="owner">Associated Owner</param>
        /// <param name="date">The start date of the scrollable area.</param>
        public void Initialize(bool up, Owner owner, DateTime date)
        {
            this.up = up;
            this.owner = owner;
            // Only the date part is stored; any time-of-day passed in is dropped.
            this.date = date.Date;

			// Cleared first so a reused element does not keep flags from a previous role or style
			// set.
			this.appStylingAppearances = 0;

            // When no role is available the default order is StyleThenControl, which still checks
            // the style appearances.
            UltraScheduleControlRoleBase role = this.DayView.ScheduleControlRole;
            ResolutionOrderInfo orderInfo = role != null
                ? role.GetResolutionOrderInfo()
                : new ResolutionOrderInfo(ResolutionOrder.StyleThenControl);

            // Records which states have a styled appearance; every other styling lookup in this
            // class is skipped when no flag is set.
            if (orderInfo.UseStyleBefore || orderInfo.UseStyleAfter)
            {
                if ( ApplicationStylingUtilities.HasAppearance(this.UIRole, RoleState.Normal) )
                    this.appStylingAppearances |= RoleState.Normal;
                if ( ApplicationStylingUtilities.HasAppearance(this.UIRole, RoleState.HotTracking) )
                    this.appStylingAppearances |= RoleState.HotTracking;
            }
        }

        #endregion // Methods

        #region Properties

        #region Public Properties

        #region DayView

        internal UltraDayView DayView
        {
            get { return this.Control as UltraDayView; }
        }
		#endregion //DayView

		#region Up

		/// <summary>
        /// Gets a boolean value indicating whether this is an 'up' arrow (as opposed to a 'down' arrow).
        /// </summary>
        public bool Up
        {
            get { return this.up; }
        }

		#endregion //Up

		#region Down

		/// <summary>
        /// Gets a boolean value indicating whether this is a 'down' arrow (as opposed to an 'up' arrow).
        /// </summary>
        public bool Down
        {
            get { return !this.Up; }
        }

		#endregion //Down

		#region Date

		/// <summary>
        /// Gets the date at which the owners scrollable area starts.
        /// </summary>
        public DateTime Date
        {
            get { return this.date; }
        }

		#endregion //Date

		#region Owner

		/// <summary>
        /// Gets the Owner for which the arrow is displaying.
        /// </summary>
        public Owner Owner
        {
            get { return this.owner; }
        }
		#endregion //Owner

		#endregion // Public Properties

		#region Private/Internal Properties

		#region Points

		/// <summary>
		/// Vertices are inclusive pixel coordinates, hence the -1 on Right and Bottom. For a 13x9
		/// rectangle at the origin pointing up: (0,8), (6,0), (12,8).
		/// </summary>
		private Point[] Points
		{
			get
			{
				Rectangle r = this.RectInsideBorders;
				Point[] points = new Point[3];

				if (this.up)
				{
					points[0] = new Point(r.Left, r.Bottom - 1);
					points[1] = new Point(r.Left + r.Width / 2, r.Top);
					points[2] = new Point(r.Right - 1, r.Bottom - 1);
				}
				else
				{
					points[0] = new Point(r.Left, r.Top);
					points[1] = new Point(r.Left + r.Width / 2, r.Bottom - 1);
					points[2] = new Point(r.Right - 1, r.Top);
				}

				return points;
			}
		}

		#endregion //Points

		#region IsHotTracking

		/// <summary>
		/// Gets a boolean value indicating whether the mouse is currently over this element.
		/// </summary>
		public bool IsHotTracking
		{
			// Static field, so at most one scroll button in the process is hot-tracked at a time.
			get { return AllDayEventAreaScrollButtonUIElement.hotTrackingElement == this; }
		}

		#endregion //IsHotTracking

		#region Overrides

		#region UIRole

		/// <summary>
		/// Gets the UIRole or null (Nothing in VB) if one is not associated with this element. Elements with UIRoles participate in AppStyling.
		/// </summary>
		/// <seealso cref="UltraControlBase.StyleSetName"/>
		/// <seealso cref="UIRoleCollection"/>
		/// <seealso cref="UIRole"/>
		/// <seealso cref="StyleUtils.Role"/>
		/// <seealso cref="StyleUtils.RoleState"/>
		public override UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role = control != null ? control.ScheduleControlRole : null;

				DayViewApplicationStylingRole dvRole = this.Up
					? DayViewApplicationStylingRole.DayViewAllDayEventAreaScrollUpArrow
					: DayViewApplicationStylingRole.DayViewAllDayEventAreaScrollDownArrow;

				// role is null-checked here, as in Initialize.
				return role != null ? role.GetRole( (int)dvRole ) : null;
			}
		}
		#endregion //UIRole

		#endregion //Overrides

		#region ScrollManager

        private AllDayEventAreaScrollManager ScrollManager
        {
            get
            {
                UltraDayView dayView = this.DayView;
                return dayView != null ? dayView.AllDayEventManager.ScrollManager : null;
            }
        }
		
		/// <summary>
		/// Returns the current ViewStyle setting of the control.
		/// </summary>
        private UltraWinSchedule.ViewStyle ViewStyle
        {
            get
            {
                UltraDayView dayView = this.DayView;
                return dayView != null ? dayView.ViewStyleResolved : UltraWinSchedule.ViewStyle.Office2003;
            }
        }

		#endregion //ScrollManager

		#region BackColorResolved

		private Color BackColorResolved
		{
			get
			{
				bool isHotTracking = this.IsHotTracking;
				RoleState requestedState = isHotTracking ? RoleState.HotTracking : RoleState.Normal;
				Color returnValue = Color.Empty;

				// Styled colors are resolved only when the style defines an appearance for the
				// exact state; otherwise the view-style default is used.
				if ((this.appStylingAppearances & requestedState) == requestedState)
				{
					AppearanceData appData = new AppearanceData();
					AppearancePropFlags requestedProps = AppearancePropFlags.BackColor;

					ApplicationStylingUtilities.ResolveAppearance(this.UIRole, requestedState, ref appData, ref requestedProps);

					returnValue = appData.BackColor;
				}

				if (returnValue.IsEmpty)
				{
					// Also used when the style resolves no back color.
					returnValue = isHotTracking ? this.DefaultBackColorHotTracking : this.DefaultBackColorNormal;
				}

				return returnValue;
			}
		} 
		#endregion //BackColorResolved

		#region BorderColorResolved

		private Color BorderColorResolved
		{
			get
			{
				RoleState requestedState = this.IsHotTracking ? RoleState.HotTracking : RoleState.Normal;
				Color returnValue = Color.Empty;

				if ((this.appStylingAppearances & requestedState) == requestedState)
				{
					AppearanceData appData = new AppearanceData();
					AppearancePropFlags requestedProps = AppearancePropFlags.BorderColor | AppearancePropFlags.ForeColor;

					ApplicationStylingUtilities.ResolveAppearance(this.UIRole, requestedState, ref appData, ref requestedProps);

					returnValue = appData.BorderColor;

					// A styled fore color is the fallback for the outline when no border color is
					// styled.
					if ( returnValue.IsEmpty )
						returnValue = appData.ForeColor;
				}

				if ( returnValue.IsEmpty )
					returnValue = this.DefaultBorderColor;

				return returnValue;
			}
		} 
		#endregion //BorderColorResolved

		#region DefaultBackColorNormal

		private Color DefaultBackColorNormal
		{
			get
			{
				switch ( this.ViewStyle )
				{
					case UltraWinSchedule.ViewStyle.Office2007:
						return defaultBackColorNormalOffice2007;
					default:
						return defaultBackColorNormal;
				}
			}
		} 
		#endregion // DefaultBackColorNormal

		#region DefaultBackColorHotTracking

		private Color DefaultBackColorHotTracking
		{
			get
			{
				switch ( this.ViewStyle )
				{
					case UltraWinSchedule.ViewStyle.Office2007:
						return defaultBackColorHotTrackingOffice2007;
					default:
						// Outside Office2007 hot tracking does not change the back color.
						return this.DefaultBackColorNormal;
				}
			}
		} 
		#endregion // DefaultBackColorHotTracking

		#region DefaultBorderColor

		private Color DefaultBorderColor
		{
			get
			{
				return defaultBorderColor;
			}
		} 
		#endregion // DefaultBorderColor

		#endregion //Private/Internal Properties

		#endregion //Properties

		#region Events

		#region Overrides

		#region OnMouseEnter

		/// <summary>
        /// Invoked when the mouse enters the bounds of this UIElement.
        /// </summary>
        protected override void OnMouseEnter()
        {
            base.OnMouseEnter();

            // Set before notifying so IsHotTracking already reports true when the image or colors
            // are re-resolved.
            AllDayEventAreaScrollButtonUIElement.hotTrackingElement = this;

            this.OnHotTrackingStateChange( true );
        }
		#endregion //OnMouseEnter

		#region OnMouseLeave

		/// <summary>
        /// Invoked when the mouse leaves the bounds of this UIElement.
        /// </summary>
        protected override void OnMouseLeave()
        {
            // Cleared before the base call and notification so redrawing uses the normal state.
            AllDayEventAreaScrollButtonUIElement.hotTrackingElement = null;

            base.OnMouseLeave();

            this.OnHotTrackingStateChange(false);

            AllDayEventAreaScrollManager scrollManager = this.ScrollManager;

            if (null != scrollManager)
                scrollManager.OnScrollButtonMouseLeave(this);
        }
		#endregion //OnMouseLeave

		#region OnMouseHover

		/// <summary>
        /// Invoked when the mouse enters the element, the left mouse button is pressed over it and the mouse is held over it for a
        /// predetermined amount of time. This will typically invoke the 'OnLeftMouseButtonHover' method which will allow the UIElement
		/// to perform some action while the mouse button remains pressed (e.g. when a scroll arrow is pressed and the mouse mouse
		/// is held over it.)
        /// </summary>
        protected override void OnMouseHover()
        {
            base.OnMouseHover();

            AllDayEventAreaScrollManager scrollManager = this.ScrollManager;

            if (null != scrollManager)
                scrollManager.OnScrollButtonMouseHover(this);
        }
		#endregion //OnMouseHover

		#region WantsMouseHoverNotification

		/// <summary>
        /// Indicates whether the 'MouseHover' portion of the mouse hit test should be continued when the
        /// left mouse button has been pressed. When true (the default), as long as the mouse button is pressed,
        /// the 'MouseHover' portion of the hit test will be performed every 100 milliseconds and the OnMouseHover()
        /// method will be invoked on the UIElement that passed the hit test.
        /// </summary>
        /// <value>
        /// Returns 'true' so that elements will receive OnMouseHover notifications.
        /// </value>
        protected override bool WantsMouseHoverNotification
        {
            // Keeps hover notifications coming while the button is held, so the scroll manager can
            // repeat scrolling.
            get { return true; }
        }
		#endregion //WantsMouseHoverNotification

		#region OnClick

		/// <summary>
        /// This method is invoked when the left mouse button is pressed.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();

            // Unlike the mouse handlers, this does not check for a missing day view or scroll
            // manager.
            this.DayView.AllDayEventManager.ScrollManager.OnScrollButtonClick(this);
        }
		#endregion //OnClick

		#region DrawBackColor

		/// <summary>
        /// Called when the background of the element should be drawn.
        /// </summary>
        /// <param name="drawParams">Draw parameters.</param>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
			Graphics g = drawParams.Graphics;
			Point[] points = this.Points;
			Color backColor = this.BackColorResolved;

			using ( Brush br = new SolidBrush(backColor) )
			{
				g.FillPolygon(br, points);
			}
        } 
		#endregion //DrawBackColor

		#region DrawForeground

		/// <summary>
        /// Called when the element's foreground is to be drawn.
        /// </summary>
        /// <param name="drawParams">Draw parameters.</param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
			Graphics g = drawParams.Graphics;
			Point[] points = this.Points;
			Color borderColor = this.BorderColorResolved;

			// store the current smoothing mode
			SmoothingMode originalSmoothingMode = g.SmoothingMode;

			try
			{
				// Make sure to set the smoothing mode to prevent jig-zaggy borders
				g.SmoothingMode = SmoothingMode.AntiAlias;

				using ( Pen p = new Pen( borderColor ) )
				{
					g.DrawLine( p, points[ 0 ], points[ 1 ] );
					g.DrawLine( p, points[ 1 ], points[ 2 ] );
					g.DrawLine( p, points[ 2 ], points[ 0 ] );
				}
			}
			finally
			{
				// restore the smoothing mode
                g.SmoothingMode = originalSmoothingMode;
			}
        } 
		#endregion //DrawForeground

		#region Contains

		/// <summary>
        /// Indicates whether the specified point is within the element.
        /// </summary>
        /// <param name="point">Point, specified in client coordinates.</param>
        /// <param name="ignoreClipping">When true, allows element to be drawn outside of parent. Used for scroll buttons on Pop-Out editor.</param>
        public override bool Contains(Point point, bool ignoreClipping)
        {
            // With touch metrics, or when a styled image is shown, the whole rectangle is
            // hit-testable rather than just the triangle.
            if (this.AreTouchMetricsEnabled)
            {
                return base.Contains(point, ignoreClipping);
            }

            if (this.appStylingAppearances != 0)
            {
                Image image;
                if (this.HasImage(this.IsHotTracking, out image))
                    return base.Contains(point, ignoreClipping);
            }

            Rectangle thisRect = this.Rect;

            // if point isn't within outer bounds, bail out
            if (!thisRect.Contains(point))
                return false;

            // compute the vector to the center point starting in the upper left corner
            Point vector = new Point(thisRect.Width / 2, thisRect.Height / 2);

            // compute the vector to the specified point, clamped to the 1st quadrant
            Point hitPoint = new Point(point.X - thisRect.X, point.Y - thisRect.Y);

            // For upward pointing arrows, mirror the position along the X axis
            if (this.Up)
                hitPoint.Y = thisRect.Height - hitPoint.Y + 1;

            // clamp the hit point to the 1st quadrant (use mirror image if necessary)
            if (hitPoint.X > vector.X)
                hitPoint.X = thisRect.Width - hitPoint.X + 1;

            // if the hit point is below the outer hypotenuse, bail out

            // first compute the slope of the outer hypotenuse
            double hypoSlope = (double)thisRect.Height / (double)vector.X;

            // then compute the slope of the specified point vector
            double hitSlope = hitPoint.Y / (double)hitPoint.X;

            // If the hit slope is less than the hypotenuse slope, the point is above the
            // hypotenuse, so it falls within the triangular region
            return hypoSlope > hitSlope;
        }
		#endregion //Contains

		#region PositionChildElements

        /// <summary>
        /// Overridden. Repositions all child elements.
        /// </summary>
        protected override void PositionChildElements()
        {
			UIElementsCollection childElementsCol = this.ChildElements;
			// The old children are detached here and only an image element is added back, so when
			// no image is styled the button has no children and its drawing comes from the
			// triangle.
			this.childElementsCollection = null;
			Image image = null;

			if ( this.appStylingAppearances == 0 || !this.HasImage( this.IsHotTracking, out image ) ) 
				return;

			// try to reuse an existing child element
			ImageUIElement imageElement = UIElement.ExtractExistingElement(childElementsCol, typeof(ImageUIElement), true) as ImageUIElement;

			// if there was no existing element, allocate a new one
			if (null == imageElement)
				imageElement = new ImageUIElement(this, image);
			else
				imageElement.Image = image;

			Rectangle r = this.RectInsideBorders;
			// The image is scaled only when its size differs from the area inside the borders.
			imageElement.Scaled = image.Width != r.Width || image.Height != r.Height;
			imageElement.Rect = r;

			this.ChildElements.Add(imageElement);
        } 
		#endregion //PositionChildElements

		#endregion //Overrides

		#region Private Methods

		private void OnHotTrackingStateChange(bool isHotTracking)
		{
			// Without styling only a repaint is needed; with a styled image the children are
			// rebuilt so the image for the new state is shown.
			if ( this.appStylingAppearances == 0 )
				this.Invalidate();
			else
			{
				
				Image image = null;

				if ( this.HasImage( this.IsHotTracking, out image ) )
					this.DirtyChildElements();
				else
					this.Invalidate();
			}
		}

		/// <summary>
		/// Always false with no styling flags, so the image lookup is skipped entirely in that
		/// case.
		/// </summary>
		private bool HasImage(bool isHotTracking, out Image image)
		{
			image = null;

			if ( this.appStylingAppearances == 0 )
				return false;

			AppearanceData appData = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.Image;
			RoleState requestedState = isHotTracking ? RoleState.HotTracking : RoleState.Normal;

			ApplicationStylingUtilities.ResolveAppearance(this.UIRole, requestedState, ref appData, ref requestedProps);

			image = appData.GetImage(null);
			return image != null;
		}

		#endregion //Private Methods

		#endregion //Events

		#region Constants

		/// <summary>
		/// Public static mutable fields; changing them affects every instance.
		/// </summary>
		public static Size ElementSize = new Size(13, 9);
		public static Size Padding = new Size(5, 4);

		private static Color defaultBackColorNormal = SystemColors.ControlDarkDark;
		private static Color defaultBorderColor = Color.White;
		private static Color defaultBackColorNormalOffice2007 = Color.FromArgb(190, 190, 190);
		private static Color defaultBackColorHotTrackingOffice2007 = Color.FromArgb(247, 190, 87);
		private static AllDayEventAreaScrollButtonUIElement hotTrackingElement = null;

		#endregion //Constants
	}
}
