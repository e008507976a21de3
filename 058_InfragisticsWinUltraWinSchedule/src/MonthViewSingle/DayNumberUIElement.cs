using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// ////////////////////////////////////////////////////////////
	// DayNumberUIElement
	//////////////////////////
    ///
    /// <summary>
    /// A UIElement-derived class that is used by <see cref="DayUIElement"/> to display its date. 
    /// </summary>
    /// <seealso cref="DayUIElement"/>
    /// <seealso cref="DayOfWeekHeaderUIElement"/>
    /// <seealso cref="DayOfWeekHeaderAreaUIElement"/>
    /// <seealso cref="WeekHeaderAreaUIElement"/>
    /// <seealso cref="WeekHeaderUIElement"/>
    /// <seealso cref="WeekPreAreaUIElement"/>
    /// <seealso cref="MonthViewSingleUIElement"/>
    /// <seealso cref="CurrentDayNumberSelectionAreaUIElement"/>
    public class DayNumberUIElement : HotTrackableUIElementBase
	{
		//////////////////////////
		#region DayNumberUIElement

		// text for drawing this day number
		//
		private string			text				= "";
		
		#endregion DayNumberUIElement

		//////////////////////////
		#region Constructor

		/// <summary>
    /// Constructor
    /// </summary>
    /// <param name="parent">Parent ui element or null if root</param>
		public DayNumberUIElement(UIElement parent) : base(parent) {}

		#endregion Constructor

		//////////////////////////
		#region InitText

        /// <summary>
        /// Sets the day text
        /// </summary>
		internal void InitText(string text)
		{
			// reset text
			//
			this.text				= text;
		}

		#endregion InitText

		//////////////////////////
		#region DrawForeground

		/// <summary>
        /// Draws this element.  Called after the element background and any child elements are drawn.
        /// </summary>
        /// <param name="drawParams">Structure containing relevant drawing info: clipping area, graphics object, and appearance information</param>
		/// <remarks>This is only called if self drawing.</remarks>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
            // MD 7/19/07 - 7.3 Performance
            // Cache some proeprty values.
            UltraMonthViewSingle monthViewSingle = (UltraMonthViewSingle)drawParams.ControlElement.Control;
            UltraCalendarLook calendarLook = monthViewSingle.CalendarLook;
            ViewStyle viewStyleResolved = monthViewSingle.ViewStyleResolved;

        // Determine which draw filter we're dealing with based on the ViewStyle property.
            //
            if (viewStyleResolved == ViewStyle.Standard || viewStyleResolved == ViewStyle.Office2007)
				return;


			// If we're rendering today, then using VisualStudio2005 style, then we need to
			// draw a line under today to emulate the way visual studio does.
			// 
			DayUIElement dayElement = GetAncestor(typeof(DayUIElement)) as DayUIElement;

			// Comparing only the date part means a day element whose date carries a time of day
			// still counts as today.
			if (dayElement.Date.Date == System.DateTime.Today)
			{
				Color		color;

				// With themes active the underline takes the control's today border color;
				// otherwise it takes the back color resolved for today's selected-day appearance.
				if (monthViewSingle.ThemesActive)                      // VSTFS_BUG-16329
                    color = monthViewSingle.TodayBorderColor;
				else
				{
					// Only BackColor is requested, because the line needs nothing else from the
					// selected-day appearance.
					AppearancePropFlags flags	= AppearancePropFlags.BackColor;
					AppearanceData		appearance = new AppearanceData();
					monthViewSingle.ResolveSelectedDayAppearance(System.DateTime.Today, ref appearance, ref flags);
					color						= appearance.BackColor;
				}

				// Draw the Line
				//
				Rectangle rect			= RectInsideBorders;
				// The pen is created here and disposed after drawing, so it must not be kept or
				// shared past this block.
				Pen pen					= Utilities.CreatePen(color);
                
                // The line runs along the last pixel row inside the borders; Right and Bottom are
                // exclusive, hence the minus one on each.
                drawParams.Graphics.DrawLine(pen,
                    new Point(rect.Left, rect.Bottom - 1),
                    new Point(rect.Right - 1, rect.Bottom - 1));
				pen.Dispose();
			}
		}

		#endregion DrawForeground

		//////////////////////////
		#region DrawsFocusRect

		/// <summary>
        /// Returns true to indicate to the base <see cref="UIElement"/> that it should draw the focus rectangle.
		/// </summary>
		protected override bool DrawsFocusRect
		{
			get
			{
				// The focus rectangle is drawn only for the active owner (or when there is no
				// owner), and then only for the active date.
				if ( !ShouldDrawSelection )
					return false;

				UltraMonthViewSingle monthView	= (UltraMonthViewSingle)Control;
				DayUIElement dayUI				= Parent as DayUIElement;

				if ( dayUI != null )
				{
					DateTime date				= dayUI.Date;
					UltraCalendarInfo calInfo	= monthView.CalendarInfo;
					return calInfo.IsDateActive( date );
				}

				// Without a DayUIElement parent there is no date to test, so no focus rectangle is
				// drawn.
				return false;
			}
		}

		#endregion DrawsFocusRect

		//////////////////////////
		#region BorderStyle

        /// <summary>
        /// Gets the border style of the element.
        /// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UltraMonthViewSingle mv				= Control as UltraMonthViewSingle;

                // Determine which draw filter we're dealing with based on the ViewStyle property.
				//
				ViewStyle viewStyleResolved			= mv.ViewStyleResolved;
				// Only the Office2007 style gives the day number a raised border; every other
				// style draws none.
				if ( viewStyleResolved == ViewStyle.Office2007 )
					return UIElementBorderStyle.Raised;

				return UIElementBorderStyle.None;
			}
		}

		#endregion BorderStyle

		//////////////////////////
		#region BorderSides

		/// <summary>
        /// Gets which sides of the element to apply the border to.
        /// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				UltraMonthViewSingle mv				= Control as UltraMonthViewSingle;

                // Determine which draw filter we're dealing with based on the ViewStyle property.
				//
				ViewStyle viewStyleResolved			= mv.ViewStyleResolved;
				// Outside Office2007 the border style is None, so no sides are reported.
				if ( viewStyleResolved != ViewStyle.Office2007 )
					return 0;

				DayUIElement dayElement				= GetAncestor(typeof(DayUIElement)) as DayUIElement;

				// The day number takes its day's border sides plus the top edge.
				Border3DSide border3DSideResult		= dayElement.BorderSides | Border3DSide.Top;

				return border3DSideResult;
			}
		}

		#endregion BorderSides

		//////////////////////////
		#region ClipChildren

        /// <summary>
        /// Determines whether drawing is clipped to the clipping rect of this element
        /// </summary>
		protected override bool ClipChildren { get { return true; } }

		#endregion ClipChildren

		//////////////////////////
		#region PositionChildElements

        /// <summary>
        /// Implements positioning of child elements
        /// </summary>
		protected override void PositionChildElements()
		{
			// Obtain old elements collection to use
			// so we can reuse old elements
			//
			UIElementsCollection oldElements = this.ChildElements;
			// Clearing the field before rebuilding lets the old children be reused through
			// ExtractExistingElement instead of being reallocated.
			childElementsCollection			 = null;

			// fill elements collection by adding proper
			// UIElements in proper order
			//
			AddChildUIElements( oldElements );
		}


		//////////////////////////
		#region AddChildUIElements

		/// <summary>
        /// Adds child element to this element's child collection
        /// </summary>
        /// <param name="oldElements">Previous child elements that may be reused</param>
		private void AddChildUIElements(UIElementsCollection oldElements)
		{
			// local vars
			//
			Rectangle rectInsideBorders		= RectInsideBorders;
			UltraMonthViewSingle monthView	= (UltraMonthViewSingle)Control;
			DayUIElement dayElement			= GetAncestor(typeof(DayUIElement)) as DayUIElement;
			AppearanceData appData			= new AppearanceData();

			// get appearance info for day
            //
			AppearancePropFlags requestedProps	= 0;

			// Only the properties needed to place the image and text are resolved here; colors and
			// fonts are resolved by the children when they draw.
			requestedProps =	AppearancePropFlags.ForeColor			|
								AppearancePropFlags.ForeColorDisabled	|
								AppearancePropFlags.TextHAlign			|
								AppearancePropFlags.TextVAlign			|
								AppearancePropFlags.Image				|
								AppearancePropFlags.ImageHAlign			|
								AppearancePropFlags.ImageVAlign;

			this.InitAppearance( ref appData, ref requestedProps );
			// Day header appearance is resolved for this owner and hot-track state, so an
			// owner-level image or alignment is honored.
			monthView.ResolveDayHeaderAppearance( dayElement.Date, ref appData, ref requestedProps, this.Owner, this.IsHotTracking );

			// Create and position image element
			//
			ImageUIElement imageElement		= null;
			
			// Only a non-null image creates, adds and aligns an element.
			if ( appData.HasPropertyBeenSet( AppearancePropFlags.Image ) )
			{
				Image image					= (Image)appData.Image;

				if ( image != null )
				{
					imageElement			= new ImageUIElement(this, image);

					// Position image as specified by appData.ImageHAlign
					//
					this.ChildElements.Add(imageElement);
					monthView.AlignImageUIElement(imageElement, monthView.ConvertHAlignVAlignToContentAlignment(appData.ImageHAlign, appData.ImageVAlign));
				}
			}

			// determine rect for text
			//
			Rectangle textElementRect		= rectInsideBorders;

			// The text area gives up the image's width on the aligned side; a centered image
			// leaves the text rectangle unchanged.
			if ( imageElement != null )
			{
				int left					= rectInsideBorders.Left;
				int top						= rectInsideBorders.Top;
				int width					= rectInsideBorders.Width;
				int height					= rectInsideBorders.Height;

				if ( appData.ImageHAlign == HAlign.Left )
				{
					// A left image pushes the text start past it. Example: a 40 px wide cell with
					// a 12 px image gives text from left + 12 with width 28.
					left					+= imageElement.Rect.Width;
					width					-= imageElement.Rect.Width;
				}
				else if ( appData.ImageHAlign == HAlign.Right )
				{
					width					-= imageElement.Rect.Width;
				}

				textElementRect				= new Rectangle( left,top, width, height);
			}

			// create and position 'CurrentDayNumberSelectionArea' element
			// 
            if ( this.ShouldAddCurrentDayNumberSelectionAreaElement )
			{
				// The highlight is sized to the measured text, not the whole cell, so only the
				// number itself appears selected.
				int textWidth					= monthView.MeasureString(this.text, dayElement).Width;
				Rectangle rect					= textElementRect;
				rect.Width						= textWidth;
				if (appData.TextHAlign == HAlign.Center)
					rect.X						= rectInsideBorders.X + rectInsideBorders.Width / 2 - textWidth / 2;
				else if (appData.TextHAlign == HAlign.Right)
					rect.X						= textElementRect.Right - textWidth;

                // One pixel is kept free at the bottom, the row where the today underline is
                // drawn.
                rect.Height -= 1;

				CurrentDayNumberSelectionAreaUIElement querySelectionArea;

				// try to extract an existing element rather than allocating a new one
				//
				querySelectionArea				= UIElement.ExtractExistingElement(oldElements, typeof(CurrentDayNumberSelectionAreaUIElement), true) as CurrentDayNumberSelectionAreaUIElement;

				if ( querySelectionArea == null )
					querySelectionArea			= new CurrentDayNumberSelectionAreaUIElement(this, this.text);
				else
					querySelectionArea.Initialize( this.text );

				querySelectionArea.Rect			= rect;

				this.ChildElements.Add(querySelectionArea);
			}
			else
			{
				TextUIElement textElement;

				// try to extract an existing element rather than allocating a new one
				//
				textElement						= UIElement.ExtractExistingElement( oldElements, typeof( TextUIElement ), true ) as TextUIElement;

				if ( textElement == null )
					textElement					= new TextUIElement(this, this.text);
				else
					textElement.Text			= this.text;

				textElement.Rect				= textElementRect;

				this.ChildElements.Add( textElement );
			}
		}

		#endregion AddChildUIElements

		#endregion PositionChildElements

		//////////////////////////
		#region InitAppearance (UIElement)

		/// <summary>
        /// Called to request appearance data from the element.
        /// </summary>
        /// <param name="appearance">Appearance to initalize</param>
        /// <param name="requestedProps">Flags specifying the properties being requested</param>
		/// <remarks>
		/// <para><b>Note:</b> Normally UIElements don't set any properties unless they need to override the base implementation provided by the parent UIElement.</para>
		/// </remarks>
		protected override void InitAppearance( ref AppearanceData appearance,
			ref AppearancePropFlags requestedProps )
		{
			DayUIElement dayUIElem			= GetAncestor(typeof(DayUIElement)) as DayUIElement;
			UltraMonthViewSingle monthView	= (UltraMonthViewSingle)Control;
			bool hotTracking				= this.IsHotTracking;
            // Determine which draw filter we're dealing with based on the ViewStyle property.
			//
			bool includeSelection			= (monthView.ViewStyleResolved != ViewStyle.Office2007);

            // We should obtain the day header's selected appearance rather than
            // the day number parts
            //
            if (includeSelection && 
                false == monthView.HideSelection && 
                monthView.IsDateSelected(dayUIElem.Date) && 
                this.ShouldDrawSelection)
            {
                // The highlighted today number resolves its colors, font, image background, border
                // and alpha from the plain day header, then clears those flags so the selected-day
                // resolution below cannot override them.
                if (this.ShouldAddCurrentDayNumberSelectionAreaElement)
                {
                    AppearancePropFlags currentDayProps = AppearancePropFlags.ForeColor | 
                                                          AppearancePropFlags.BackColor |
                                                          AppearancePropFlags.FontData | 
                                                          AppearancePropFlags.ImageBackground | 
                                                          AppearancePropFlags.BorderColor |
                                                          AppearancePropFlags.AlphaLevel;

                    // Only flags the caller actually requested are resolved, to avoid setting
                    // properties nobody asked for.
                    AppearancePropFlags tempFlags = currentDayProps;
                    tempFlags &= requestedProps;

                    // Call the method which rersolves appearance for a particular day Header
                    // We will remove the appearance props set as the part of the above method so that 
                    // the props are not resolved again. Resolution is expensive.
                    monthView.ResolveDayHeaderAppearance(dayUIElem.Date, ref appearance, ref tempFlags, this.Owner, hotTracking);

                    requestedProps = requestedProps & ~currentDayProps;
                }

                // Remaining flags come from the selected day header appearance.
                monthView.ResolveSelectedDayHeaderAppearance(dayUIElem.Date, ref appearance, ref requestedProps); 
            }
            else
            {
                // Office2007, hidden selection, unselected days and non-active owners all fall
                // back to the plain day header appearance.
                monthView.ResolveDayHeaderAppearance(dayUIElem.Date, ref appearance, ref requestedProps, this.Owner, hotTracking);
            }
		}

		#endregion InitAppearance (UIElement)

		//////////////////////////
		#region ShouldAddCurrentDayNumberSelectionAreaElement (private)

		private bool ShouldAddCurrentDayNumberSelectionAreaElement
		{
			get
			{
				UltraMonthViewSingle mv			= (UltraMonthViewSingle)Control;
				UltraCalendarLook calendarLook	= mv.CalendarLook;

				// Determine which draw filter we're dealing with based on the ViewStyle property.
				//
				ViewStyle viewStyleResolved		= mv.ViewStyleResolved;

				// The cast result is dereferenced below, so this element must always sit under a
				// DayUIElement.
				DayUIElement dayElem			= GetAncestor( typeof( DayUIElement ) ) as DayUIElement;

				// for VisualStudio2005 we need to highlight only the day number 
				// if it is the current date and if it is selected
				//
				return
					( viewStyleResolved == ViewStyle.Office2003 ||
					  viewStyleResolved == ViewStyle.VisualStudio2005 )
					&& dayElem.Date.Date == System.DateTime.Today
					&& mv.IsDateSelected( dayElem.Date ) && this.ShouldDrawSelection;
			}
		}

		#endregion ShouldAddCurrentDayNumberSelectionAreaElement

        //////////////////////////
        #region ShouldDrawSelection

        internal bool ShouldDrawSelection 
        {
            get
            {
                UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
                Owner activeOwner =  monthView.ActiveOwner;
                
                // If the owner is null or there is no owner, return true, the day is selected.
                // Otherwise, check if its the ActiveOwner.
                //
                if (this.Owner == null || (this.Owner == activeOwner))
                    return true;
                else
                    return false;
            }
        }

        #endregion // ShouldDrawSelection

        //////////////////////////
		#region Owner

        /// <summary>
        /// Returns the owner
        /// </summary>
        internal Owner Owner
        {
            get
            {
                // The owner comes from the nearest OwnerUIElement ancestor; null when there is
                // none.
                OwnerUIElement ownerElement = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;
                return (ownerElement != null) ? ownerElement.Owner : null;
            }
        }

		#endregion Owner

		//////////////////////////
		#region UIRole

		/// <summary>
		/// Gets the <see cref="AppStyling.UIRole"/> that will be used in the calculation of the element's appearance.
		/// </summary>
		public override AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase scheduleControl			= this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase scheduleControlRole	= (scheduleControl != null) ? scheduleControl.ScheduleControlRole : null;

				DayUIElement dayUIElement							= this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;
				ScheduleControlBaseApplicationStylingRole uiElementRole;

				// Unlike the underline check, this compares the full DateTime, so a date carrying
				// a time of day gets the day number role.
				if ( dayUIElement != null && dayUIElement.Date == DateTime.Today )
					uiElementRole = ScheduleControlBaseApplicationStylingRole.ScheduleToday;
				else
					uiElementRole = ScheduleControlBaseApplicationStylingRole.ScheduleDayNumber;

				// scheduleControlRole is null when the control is not a schedule control, and it
				// is dereferenced here without a check.
				return scheduleControlRole.GetRole( uiElementRole );
			}
		}

		#endregion UIRole
	}
}
