using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

using Infragistics.Win.AppStyling;


namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
    /// <summary>
    /// Abstract base class for ui elements that represent the left and right
    /// scroll buttons in the month header.
    /// </summary>
    public abstract class MonthViewMultiScrollButtonUIElementBase : ScrollButtonUIElement
    {
        /// <summary>
        /// The space between the scroll buttons.
        /// </summary>
        public static readonly int ButtonSpacing;

        #region Data Members

        private UltraMonthViewMultiBase monthViewMulti = null;

        protected AccessibleObject accessibleObject = null;

        /// <summary>
        /// The default appearance data for these buttons
        /// </summary>
        internal static AppearanceData defaultAppData;

        #endregion Data Members

        #region Static Constructor

        static MonthViewMultiScrollButtonUIElementBase()
        {
            // Used by PositionElementHelper to separate a year button from the month button beside
            // it.
            MonthViewMultiScrollButtonUIElementBase.ButtonSpacing = 2;

            MonthViewMultiScrollButtonUIElementBase.defaultAppData = new AppearanceData();
            MonthViewMultiScrollButtonUIElementBase.defaultAppData.BackColor = Color.Transparent;
            MonthViewMultiScrollButtonUIElementBase.defaultAppData.ForeColor = SystemColors.ControlText;
            MonthViewMultiScrollButtonUIElementBase.defaultAppData.BorderColor = SystemColors.ControlText;
        }

        #endregion Static Constructor

        #region Constructor

        /// <summary>
        /// Constructor for the MonthViewMultiScrollButtonUIElement class.
        /// </summary>
        /// <param name="parent">The parent UIElement</param>
        /// <param name="scrollButtonType">Whether the button is a left or right button</param>
        public MonthViewMultiScrollButtonUIElementBase( UIElement parent, ScrollButton scrollButtonType )
            : base( parent, scrollButtonType )
        {
            // The owning control is cast directly, so this element can only be created inside an
            // UltraMonthViewMultiBase.
            this.monthViewMulti = (UltraMonthViewMultiBase)this.ControlElement.UltraControl;
            this.PrimaryContext = scrollButtonType;
        }


        #endregion Constructor

		/// <summary>
		/// Called after this element is created or holds a new context. Used to do
		/// any initialization that is required whenever the element is first created
		/// or whenever it is assigned to another context (deferral to avoid recreation).
		/// </summary>
		public virtual void Initialize()
		{
			// Dropping the cached accessible object makes a reused button build a new one for its
			// new context.
			this.accessibleObject = null;
		}


        #region MonthViewMulti
        /// <summary>
        /// Returns the UltraMonthViewMulti control associated with
        /// this UI element
        /// </summary>
        public UltraMonthViewMultiBase MonthViewMulti
        {
            get
            {
                return this.monthViewMulti;
            }
        }

        #endregion MonthViewMulti

        #region BaseArrowSizeOnSystemSize

        // Tells the base scroll button class not to use the borders of the element to figure
        // the size of the arrow. The arrows for the month buttons do not use the borders, since the actual size
        // of the whole button is taken by the border to create a bigger clickable area.
        protected override bool BaseArrowSizeOnSystemSize
        {
            get { return false; }
        } 
        #endregion //BaseArrowSizeOnSystemSize

        #region ButtonStyle


        public override UIElementButtonStyle ButtonStyle
        {
            get
            {
                UIElementButtonStyle buttonStyle = this.MonthViewMulti.ButtonStyle;

                // if the border style is default then return system default button style
                if (buttonStyle == UIElementButtonStyle.Default)
                    return UIElementButtonStyle.WindowsXPCommandButton;

                return buttonStyle;
            } 
        }

        #endregion //ButtonStyle

        #region OnClick

        /// <summary>
        /// Called when the element is clicked.
        /// </summary>
        protected override void OnClick()
        {
            // let the base class do its thing
            base.OnClick();

            // The button action fires only if the mouse is still over the pressed button when it
            // is released.
            if (this.ButtonState == UIElementButtonState.MouseDownAndOver)
                this.OnButtonClick();
        }

        #endregion //OnClick

		#region ApplicationStylingRole

		internal abstract MonthViewMultiBaseApplicationStylingRole ApplicationStylingRole
		{
			get;
		}
		#endregion ApplicationStylingRole

		#region UIRole

		public override UIRole UIRole
		{
			get
			{
				UltraMonthViewMultiBase monthViewMulti = UltraMonthViewMultiBase.GetMonthViewMultiBase( this.Control );
				UltraMonthViewMultiBaseRole monthViewMultiRole = monthViewMulti != null ? monthViewMulti.ComponentRole as UltraMonthViewMultiBaseRole : null;

				return monthViewMultiRole != null ? monthViewMultiRole.GetRole( this.ApplicationStylingRole ) : null;
			}
		}

		#endregion UIRole


		#region OnButtonClick

		/// <summary>
		/// Called after the user successfully clicks on the button in order to do the
		/// type-specific action.
		/// </summary>
		protected abstract void OnButtonClick();

		#endregion OnButtonClick

		#region PositionElementHelper

		/// <summary>
		/// Lays out up to four buttons, from left to right: year-left, month-left, month-right,
		/// year-right. Existing button elements are reused where possible.
		/// </summary>
		internal static void PositionElementHelper( UIElement containingElement,
													UltraMonthViewMultiBase monthViewMulti,
													bool monthScrollButtonsVisible,
													bool yearScrollButtonsVisible,
													int scrollSideLen,
													bool useMonthDimensions,
													Rectangle workRect,
													int monthHeaderBorderWidth,
													Size monthHeaderPaddingSize,
													int maxMonthAreaWidth,
													UIElementsCollection oldElements )
		{
			// Left side: the year button first, then the month button
			Rectangle[] leftScrollButtonRects = new Rectangle[2];
			// Right side: the month button first, then the year button
			Rectangle[] rightScrollButtonRects = new Rectangle[2];

			// 2 pixels between the buttons.
			int buttonSpacing = MonthViewMultiScrollButtonUIElementBase.ButtonSpacing;

			// Calculate offset of month scroll buttons

			int mDelta = 0;
			// When year buttons are shown, the month buttons sit one button width plus spacing
			// further in. For example, a side length of 16 gives an offset of 18.
			if ( yearScrollButtonsVisible )
				mDelta = scrollSideLen + buttonSpacing;

			// Make sure rects are the same for each set
			int monthHeaderSpacingX = monthHeaderPaddingSize.Width;
			int monthHeaderSpacingY = monthHeaderPaddingSize.Height;

			leftScrollButtonRects[ 0 ] = yearScrollButtonsVisible ?
				new Rectangle( workRect.Left + monthHeaderSpacingX + monthHeaderBorderWidth,
				workRect.Top + monthHeaderSpacingY + monthHeaderBorderWidth,
				scrollSideLen, scrollSideLen ) : Rectangle.Empty;

			leftScrollButtonRects[ 1 ] = monthScrollButtonsVisible ?
				new Rectangle( workRect.Left + monthHeaderSpacingX
				+ monthHeaderBorderWidth + mDelta,
				workRect.Top + monthHeaderSpacingY + monthHeaderBorderWidth,
				scrollSideLen, scrollSideLen ) : Rectangle.Empty;

			// In case the control is being printed or being rendered to a image, the button
			// may be placed on the left. To handle that special case, we should use the
			// month dimensions as opposed to the workRect. In normal case, the right edge should 
			// be the right edge of the work rect so autosize work. If the month is wider than what
			// could be shown, then the actual size of the ultra month control would be greater than
			// what is being autosized to in which case we should just use the font size to adjust.
			int monthwidth = useMonthDimensions ? maxMonthAreaWidth : workRect.Width;
			// rt is the right edge the buttons are measured back from. The right-hand buttons
			// mirror the left: the year button sits outermost and the month button is shifted in
			// by mDelta.
			int rt = workRect.Left + monthHeaderSpacingX + monthwidth;

			// Place for the right side buttons
			rightScrollButtonRects[ 0 ] = monthScrollButtonsVisible ? new Rectangle(
				rt - ( monthHeaderBorderWidth + monthHeaderSpacingX + scrollSideLen
				+ mDelta ), workRect.Top + monthHeaderBorderWidth + monthHeaderSpacingY, scrollSideLen, scrollSideLen ) : Rectangle.Empty;

			rightScrollButtonRects[ 1 ] = yearScrollButtonsVisible ?
				new Rectangle( rt - ( monthHeaderBorderWidth + monthHeaderSpacingX
				+ scrollSideLen ), workRect.Top + monthHeaderBorderWidth + monthHeaderSpacingY,
				scrollSideLen, scrollSideLen ) : Rectangle.Empty;

			// in autosize mode and even when the calendar has multipe months, we
			// want to use the full size of the month so the buttons are positioned
			// properly. only do this if the month has the header
			if ( useMonthDimensions )
			{
				// The buttons are moved onto the headers of the top-left and top-right months. Row
				// 0 is used for both, so they always sit in the first row.
				Size size = monthViewMulti.MonthDimensionsResolved;
				VisibleMonth vmLeft = monthViewMulti.VisibleMonths[ 0, 0 ];
				VisibleMonth vmRight = monthViewMulti.VisibleMonths[ 0, size.Width - 1 ];

				MonthUIElement muiLeft = containingElement.GetDescendant( typeof( MonthUIElement ), vmLeft ) as MonthUIElement;
				MonthHeaderAreaUIElement leftHeader = null;
				if ( muiLeft != null )
					leftHeader = muiLeft.GetDescendant( typeof( MonthHeaderAreaUIElement ) ) as MonthHeaderAreaUIElement;

				MonthUIElement muiRight = containingElement.GetDescendant( typeof( MonthUIElement ), vmRight ) as MonthUIElement;
				MonthHeaderAreaUIElement rightHeader = null;
				if ( muiRight != null )
					rightHeader = muiRight.GetDescendant( typeof( MonthHeaderAreaUIElement ) ) as MonthHeaderAreaUIElement;

				// With no header element found, that side's buttons are dropped entirely rather
				// than left at the computed position.
				if ( leftHeader == null )
					leftScrollButtonRects[ 0 ] = leftScrollButtonRects[ 1 ] = Rectangle.Empty;
				else
				{
					Rectangle rect = leftHeader.RectInsideBorders;
					if ( yearScrollButtonsVisible )
					{
						leftScrollButtonRects[ 0 ].X = rect.X + monthHeaderSpacingX;
						leftScrollButtonRects[ 0 ].Y = rect.Y + monthHeaderSpacingY;
					}
					if ( monthScrollButtonsVisible )
					{
						leftScrollButtonRects[ 1 ].X = rect.X + monthHeaderSpacingX + mDelta;
						leftScrollButtonRects[ 1 ].Y = rect.Y + monthHeaderSpacingY;
					}
				}

				if ( rightHeader == null )
					rightScrollButtonRects[ 0 ] = rightScrollButtonRects[ 1 ] = Rectangle.Empty;
				else
				{
					Rectangle rect = rightHeader.RectInsideBorders;
					if ( monthScrollButtonsVisible )
					{
						rightScrollButtonRects[ 0 ].X = rect.Right - ( monthHeaderSpacingX + scrollSideLen + mDelta );
						rightScrollButtonRects[ 0 ].Y = rect.Y + monthHeaderSpacingY;
					}
					if ( yearScrollButtonsVisible )
					{
						rightScrollButtonRects[ 1 ].X = rect.Right - ( monthHeaderSpacingX + scrollSideLen );
						rightScrollButtonRects[ 1 ].Y = rect.Y + monthHeaderSpacingY;
					}
				}
			}

			// Index order fixes both button type and side: 1 and 4 are year buttons, 1 and 2 are
			// on the left.
			for ( int index = 1; index <= 4; index++ )
			{
				MonthViewMultiScrollButtonUIElementBase scrollButtonUI = null;

				Rectangle rect;
				switch ( index )
				{
					case 1: rect = leftScrollButtonRects[ 0 ]; break;
					case 2: rect = leftScrollButtonRects[ 1 ]; break;
					case 3: rect = rightScrollButtonRects[ 0 ]; break;
					case 4:
					default: rect = rightScrollButtonRects[ 1 ]; break;
				}

				// Empty rects mark hidden buttons, so no element is created or added for them.
				if ( rect.IsEmpty )
					continue;

				MonthViewMultiScrollButtonType buttonType = ( index == 1 || index == 4 )
					? MonthViewMultiScrollButtonType.Year
					: MonthViewMultiScrollButtonType.Month;

				ScrollButton scrollButton = ( index == 1 || index == 2 )
					? ScrollButton.Left
					: ScrollButton.Right;

				scrollButtonUI = UltraMonthViewMultiUIElement.ExtractScrollElement( buttonType, scrollButton, oldElements );

				if ( scrollButtonUI == null )
				{
					switch ( index )
					{
						case 1:
						case 4:
							scrollButtonUI = new YearScrollButtonUIElement( containingElement, scrollButton );
							break;

						default:
							scrollButtonUI = new MonthScrollButtonUIElement( containingElement, scrollButton );
							break;
					}
				}
				else
					scrollButtonUI.Initialize();

				scrollButtonUI.Rect = rect;
				// Enabled is recomputed on every layout so the buttons follow the control's
				// current scroll limits.
				scrollButtonUI.Enabled = monthViewMulti.CanScroll( buttonType, scrollButton );

				containingElement.ChildElements.Add( scrollButtonUI );
			}
		} 
		#endregion //PositionElementHelper

		#region AccessibilityInstance
		/// <summary>
		/// Returns true as we're an accesible element.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		} 
		#endregion //AccessibilityInstance

		#region AccessibilityNavigationHelper

		internal AccessibleObject AccessibilityNavigationHelper(AccessibleNavigation navdir)
		{
			AccessibleObject accessibleObject = null;

			UltraMonthViewMultiBase monthViewMulti = this.MonthViewMulti;
			if (monthViewMulti == null)
				return null;

			bool isLeftButton = this.ScrollButtonType		== ScrollButton.Left;
			bool isRightButton = !isLeftButton;

			// get the previous and next scroll button ui elements
			int location;
			// location is this button's position in the ordered list returned by the control. A
			// negative value means it was not found.
			MonthViewMultiScrollButtonUIElementBase[] scrollButtons = monthViewMulti.GetScrollButtons(this, out location);

			// if we couldn't find any scroll buttons or the location is invalid then return null
			if (scrollButtons == null || scrollButtons.Length == 0 || location < 0)
				return null;

			// calculate the index based on whether we're going previous or next
			int index = navdir == AccessibleNavigation.Left || navdir == AccessibleNavigation.Previous ? location - 1 : location + 1;

			// an index outside of the scroll buttons is invalid
			index = index < 0 || index >= scrollButtons.Length ? -1 : index;

			switch (navdir)
			{
				case AccessibleNavigation.Left:
				case AccessibleNavigation.Right:
					{
						if (index >= 0)
							accessibleObject = scrollButtons[index].AccessibilityInstance;

						break;
					}

				case AccessibleNavigation.Next:
					{
						// when going to next and we're the left button then we'll just
						// return the first visible month
						if (isLeftButton)
						{
							VisibleMonths visibleMonths = monthViewMulti.VisibleMonths;
							VisibleMonth vm = visibleMonths[0, 0];
							accessibleObject = vm.AccessibilityObject;
						}
							// otherwise return the next item if it exists
						else if (index >= 0)
							accessibleObject = scrollButtons[index].AccessibilityInstance;

						break;
					}

				case AccessibleNavigation.Previous:
					{
						// when going to previous and we're the right button then we'll 
						// just return the last visible month
						if (isRightButton)
							accessibleObject = monthViewMulti.GetScrollButtonPreviousAccessibleObject();
						// otherwise return the previous item if it exists
						else if (index >= 0)
							accessibleObject = scrollButtons[index].AccessibilityInstance;

						break;
					}

				case AccessibleNavigation.Up:
					{
						break;
					}
				case AccessibleNavigation.Down:
					{
						VisibleMonths visibleMonths = monthViewMulti.VisibleMonths;
						VisibleMonth vm;
						// if we're the left button then get the first visible month
						if (isLeftButton)
						{
							vm = visibleMonths[0, 0];
							accessibleObject = vm.AccessibilityObject;
							
						}
						// otherwise get the last visible month which will be the 
						// last of the first row of visible months
						else
						{
							// The right button leads down to the last month of the first row, the
							// one under the right-hand buttons.
							Size months = monthViewMulti.MonthDimensionsResolved;
							vm = visibleMonths[0, months.Width - 1];
							accessibleObject = vm.AccessibilityObject;
						}

						break;
					}
			}

			return accessibleObject;
		} 
		#endregion //AccessibilityNavigationHelper
	}
}
