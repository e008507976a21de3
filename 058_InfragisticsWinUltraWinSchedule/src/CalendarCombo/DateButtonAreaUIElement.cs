using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>
    /// UIElement that displays the date buttons in a CalendarCombo control.
	/// </summary>
	public class DateButtonAreaUIElement : UIElement
	{
		// cached copy of the control
		//
		private UltraCalendarCombo							owningControl = null;

        /// <summary>
        /// Initializes a new <see cref="DateButtonAreaUIElement"/>.
        /// </summary>
		public DateButtonAreaUIElement( UIElement parent ) : base( parent )
		{
			// This throws InvalidCastException if the element is hosted in any control other than
			// an UltraCalendarCombo.
			this.owningControl = (UltraCalendarCombo)base.ControlElement.UltraControl;
		}

        #region BorderStyle
        /// <summary>
        /// Returns the appropriate border
        /// style. This property is virtual so that derived classes
        /// can provide a different border appearance.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property is used when drawing an element's borders. It 
        /// allows derived classes to provide different border treatments
        /// from what is normally provided by the base element.
        /// </para>
        /// <para class="body">
        /// Note: the value returned by this property is ignored by the default implementation
        /// of <see cref="Infragistics.Win.ControlUIElement"/> unless ShouldDrawBorder returns <b>true</b>.
        /// </para>
        /// </remarks>
        public override UIElementBorderStyle BorderStyle
        {
            get { return UIElementBorderStyle.Solid; }
        }
        #endregion BorderStyle

        #region BorderSides
        /// <summary>
        /// Virtual property. Returns the sides for which borders
        /// will be drawon on this element. Overrides of this property
        /// must return a combination of the <see cref="Border3DSide"/>
        /// enumeration values.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The enumeration is combination based, allowing multuple sides to
        /// be selected at one time.
        /// </para>
        /// </remarks>
        public override Border3DSide BorderSides
        {
            get { return Border3DSide.Top; }
        }
        #endregion BorderSides

        #region InitAppearance

        /// <summary>
        /// Initializes the appearance of the element from the date button area appearance of the control.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.owningControl.ResolveDateButtonAreaAppearance(ref appearance, ref requestedProps);
        }

        #endregion // InitAppearance

        #region PositionChildElements


		/// <summary>
        /// Positions the child objects of this element, after adding and removing them according to the dates available.
		/// </summary>
		protected override void PositionChildElements()
		{
			// get a ref to the collection of child elements on this element
			UIElementsCollection inChildElements = this.ChildElements;

			// force the collection to be null since we recycle and want a new collection
			//
			this.childElementsCollection = null;

			// determine how much space is available in the area not taken up by border
			// or ident
			//
			Rectangle rectAvailable = this.RectInsideBorders;

			// Padding is removed from both sides of each axis. For example, a width of 100 with a
			// padding width of 4 gives X + 4 and a width of 92.
			UltraCalendarCombo.ComboMetricsClass comboMetrics = owningControl.ComboMonthSizeInfo;

			rectAvailable.Y += comboMetrics.DateButtonAreaPadding.Height;
			rectAvailable.Height -= comboMetrics.DateButtonAreaPadding.Height * 2;
			
			rectAvailable.X += comboMetrics.DateButtonAreaPadding.Width;
			rectAvailable.Width -= comboMetrics.DateButtonAreaPadding.Width * 2;

			// when in design mode the the size might not be enough to show
			// anything so don't create any child elements in that case.
			//
			if ( rectAvailable.Height == 0 || rectAvailable.Width == 0 )
				return;

            bool areaTooSmall = comboMetrics.IsDateButtonAreaTooSmall;

			// This gap is added before every visible button, the first one included, measured from
			// the previous button's right edge.
			int interButtonSpacing = comboMetrics.InterButtonSpacing;

			// Only one of these two counters is ever non-zero. When the area is too small, the
			// extra pixels widen the buttons; otherwise they widen the gaps.
			int remainingRectWidth = areaTooSmall ? comboMetrics.InterButtonSpacingExtra : 0;
			int remainingBoundsWidth = areaTooSmall ? 0: comboMetrics.InterButtonSpacingExtra;

            //we need to find out the width to the height
            Size szRatioDefault = comboMetrics.DateButtonSizeActual;

            // Null and hidden buttons are skipped, so they take no space and no extra pixels.
            for (int n = 0; n < owningControl.DateButtons.Count; n++)
            {
                DateButton button = owningControl.DateButtons[n];
                if (button == null || button.Visible == false)
                {
                    continue;
                }

				// Elements left over from the previous layout are reused. Any that are not
				// extracted are dropped with the old collection.
				DateButtonUIElement dateElement = UIElement.ExtractExistingElement (inChildElements, typeof( DateButtonUIElement ), true) as DateButtonUIElement;
				if (dateElement == null)
					dateElement = new DateButtonUIElement(this, button); 
				else
					dateElement.Reset(button);

				// determine the rect for this child and set it
				//
				Rectangle buttonRect = new Rectangle( rectAvailable.Location.X + interButtonSpacing, rectAvailable.Location.Y,
					szRatioDefault.Width, szRatioDefault.Height);

                // distribute the extra pixels one at a time over the first buttons
                if (areaTooSmall && remainingRectWidth > 0)
                {
                    // For example, with 2 extra pixels and 4 buttons, the first two buttons are 1
                    // pixel wider and the last two keep the base width.
                    buttonRect.Width += 1;
                    remainingRectWidth--;
                }
                else if (!areaTooSmall && remainingBoundsWidth > 0)
                {
                    // Because the next button starts at this button's right edge, each 1-pixel
                    // shift carries over to all the buttons after it.
                    buttonRect.X += 1;
                    remainingBoundsWidth--;
                }

				// Every button gets the same base height and the same top, taken from
				// rectAvailable.Y.
				dateElement.Rect = buttonRect;

				// move away from the remaining width by the number of pixels consumed
				rectAvailable.X = buttonRect.Right;

				//  Set the enabled state of the dateElement properly. The date element
				//  doesn't check that itself.
				dateElement.Enabled = this.owningControl.IsDateButtonEnabled( button );

				// add the element as a child
				this.ChildElements.Add( dateElement );                
            }
		}
		#endregion // PositionChildElements

        #region UIRole

        /// <summary>
        /// The role that will be used for this object in the new application styling mode.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                UltraCalendarCombo calendarCombo = this.owningControl;
                UltraCalendarComboRole role = calendarCombo.ComponentRole as UltraCalendarComboRole;
                // This assumes ComponentRole is an UltraCalendarComboRole. With any other role,
                // the cast gives null and the call throws.
                return role.GetRole(CalendarComboApplicationStylingRole.CalendarComboDateButtonArea);
            }
        } 

        #endregion // UIRole
    }
}
