#region Using directives
using System;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;

using System.Windows.Forms;

#endregion

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// Element that represents the visible part of the week
	/// </summary>
	public class WeekNumberUIElement : HotTrackableUIElementBase
	{
		#region Member Variables

		private DateTime firstVisibleDayInWeek;
		/// <summary>
		/// -1 marks an element that has not been initialized yet. A visiblePosition of 0 means the
		/// first visible week.
		/// </summary>
		private int weekNumber = -1;
		private int visiblePosition = -1;
		private System.Windows.Forms.AccessibleObject accessibleObject = null;

		#endregion //Member Variables

		#region Constructors
		/// <summary>
		/// Initializes a new <see cref="WeekNumberUIElement"/>
		/// </summary>
		/// <param name="parent">The parent element</param>
		public WeekNumberUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>
		/// Initializes a new <see cref="WeekNumberUIElement"/>
		/// </summary>
		/// <param name="parent">The parent element</param>
		/// <param name="weekNumber">The associated week number</param>
		/// <param name="firstVisibleDayInWeek">The first visible day of the week</param>
		/// <param name="visiblePosition">The visible position of the week number</param>
		public WeekNumberUIElement( UIElement parent, int weekNumber, DateTime firstVisibleDayInWeek, int visiblePosition ) : base( parent )
		{
			this.Initialize( weekNumber, firstVisibleDayInWeek, visiblePosition );
		}
		#endregion //Constructors

		/// <summary>
		/// The old children are passed in, so existing image and text elements and their markers
		/// can be reused instead of created again.
		/// </summary>
		private void AddChildUIElements( UIElementsCollection oldElements )
		{
			UltraMonthViewSingle monthView = this.Control as UltraMonthViewSingle;
			Rectangle toFill = this.RectInsideBorders;

			AppearanceData appData = new AppearanceData();
			// Only the properties used here are requested. The alignment flags come as strings,
			// and TextHAlign and TextVAlign are read from them later.
			AppearancePropFlags requestedProps = AppearancePropFlags.FontData
				| AppearancePropFlags.BackColor
				| AppearancePropFlags.ForeColor
				| AppearancePropFlags.Image
				| AppearancePropFlags.ImageVAlign
				| AppearancePropFlags.ImageHAlign
				| AppearancePropFlags.TextHAlignAsString
				| AppearancePropFlags.TextVAlignAsString;

			// Pass the Owner.
			//
			monthView.ResolveWeekHeaderAppearance( (object)this.firstVisibleDayInWeek.Date, ref appData, ref requestedProps, this.Owner, this.IsHotTracking );

            // The WeekNumberUIElement Should Only Show One Image  
            
                // Add the image if needed
                if (appData.HasPropertyBeenSet(AppearancePropFlags.Image))
                {
                    Image image = appData.Image as Image;

                    if (null != image)
                    {
					    // We need to keep the markers when we create a new image ui element
					    //
					    ImageUIElement imageUIE = UIElement.ExtractExistingElement(
						    oldElements, typeof(ImageUIElement), true) as ImageUIElement;

                        if (null == imageUIE)
                            imageUIE = new ImageUIElement(this, image);
                        else
                            imageUIE.Image = image;

                        this.ChildElements.Add(imageUIE);
                        monthView.AlignImageUIElement(imageUIE, monthView.ConvertHAlignVAlignToContentAlignment(appData.ImageHAlign, appData.ImageVAlign));
                    }
                }

			WeekHeaderDisplayStyle style = monthView.WeekHeaderDisplayStyleResolved;

			// The WeekNumber style draws horizontal text. Every other style draws the text rotated
			// and vertical.
			Orientation orientation = style == WeekHeaderDisplayStyle.WeekNumber
				? Orientation.Horizontal
				: Orientation.Vertical;
			
			// The header text depends on the available size, so it is worked out from the area
			// inside the borders.
			String text = monthView.GetWeekHeaderText( this.Week, toFill.Size );

			// We need to keep the markers when we create a new text ui element
			//
			TextUIElement textUIE = UIElement.ExtractExistingElement(
				oldElements, typeof(TextUIElement), true) as TextUIElement;
			
            if (null == textUIE)
                textUIE = new TextUIElement(this, text);
            else
                textUIE.Text = text;

			// Since we are providing all the app styling properties we need
			// to set the Rotated and Vertical properties accordingly
			if ( orientation == Orientation.Vertical )
				textUIE.Rotated = textUIE.Vertical = true;
			else
				textUIE.Rotated = textUIE.Vertical = false;

			Font font = monthView.Font;
			Font tempFont = null;

			if ( appData.HasFontData )
			{
				tempFont = appData.CreateFont(font);

				if (tempFont != null)
					font = tempFont;
			}

			// The text is aligned with the resolved font while that font is still alive; it is
			// disposed only after this.
			monthView.AlignTextUIElement( textUIE, font, monthView.ConvertHAlignVAlignToContentAlignment( appData.TextHAlign, appData.TextVAlign ) );

			this.ChildElements.Add( textUIE );


			if ( tempFont != null )
				tempFont.Dispose();
		}


		/// <summary>
		/// Returns an Array of BorderSides used by this element
		/// </summary>
		public override Border3DSide BorderSides
		{
			get 
			{
				return this.GetBorderSides();
			}

		}
		#region BorderStyle
		/// <summary>
		/// Returns the border style to be used.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;

				return monthView.BorderStyleWeekNumberResolved;
			}
		}
		#endregion //BorderStyle

		#region PositionChildElements
		/// <summary>
		/// Positions the child elements
		/// </summary>
		protected override void PositionChildElements()
		{
			// The collection is saved before it is cleared, because AddChildUIElements pulls
			// reusable elements out of it.
			UIElementsCollection oldElements = this.childElementsCollection;

            if (null != this.childElementsCollection)
                this.childElementsCollection.Clear(); 

			AddChildUIElements(oldElements);
        }
		#endregion //PositionChildElements
		
		/// <summary>
        /// Initializes an <see cref="AppearanceData"/> object.
        /// </summary>
        /// <param name="appearance">The appearance object to be initialized.</param>
        /// <param name="requestedProps">Indicates which appearance properties are being requested.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraMonthViewSingle control = this.Control as UltraMonthViewSingle;

			// Explicitly cast the firstVisibleDayInWeek to an object
			// since this was causing an ambiguous match situation
			//
			control.ResolveWeekHeaderAppearance( (object)this.firstVisibleDayInWeek, ref appearance, ref requestedProps, this.Owner, this.IsHotTracking );
		}

		#region WeekNumber
		/// <summary>
		/// Returns the <see cref="WeekNumber"/>
		/// </summary>
		public int WeekNumber
		{
			get { return this.weekNumber; }
		}
		#endregion //WeekNumber

		#region Week
		/// <summary>
		/// Returns the <see cref="Week"/>
		/// </summary>
		public Week Week
		{
			get { return this.PrimaryContext as Week; }
		}
		#endregion // Week

		#region FirstVisibleDayInWeek
		internal DateTime FirstVisibleDayInWeek
		{
			get { return this.firstVisibleDayInWeek; }
		}
		#endregion FirstVisibleDayInWeek

		#region IsFirstVisibleWeekNumber
		private bool IsFirstVisibleWeekNumber
		{
			// Position 0 is the first visible week, which GetBorderSides also checks directly.
			get { return 0 == this.visiblePosition; }
		}
		#endregion IsFirstVisibleWeekNumber

		#region IsLastVisibleWeekNumber
		private bool IsLastVisibleWeekNumber
		{
			get
			{
				UltraMonthViewSingle monthView = this.Control as UltraMonthViewSingle;
				return this.visiblePosition == monthView.VisibleWeeks - 1;
			}
		}
		#endregion //IsLastVisibleWeekNumber

		#region SelectableItem
		/// <summary>
		/// Returns the item represented by this UI instance.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get 
			{ 
				UltraMonthViewSingle schedule = (UltraMonthViewSingle)this.Control;
				// The week is the one Initialize resolved, using the year the week number belongs to.
				Week week = this.Week;

				// With alternate selected date ranges, the week's alternate item is what takes
				// part in selection.
				if ( schedule.UseAlternateSelectedDateRanges  )
					return week.AlternateSelectableItem;

				return week;
			}
		}
		#endregion //SelectableItem

		#region Initialize
		/// <summary>
		/// Initializes the element.
		/// </summary>
		/// <param name="weekNumber">The associated week number</param>
		/// <param name="firstVisibleDayInWeek">The first visible day of the week</param>
		/// <param name="visiblePosition">The visible position of the week number (i.e. first visible week, second w.)</param>
		public void Initialize( int weekNumber, DateTime firstVisibleDayInWeek, int visiblePosition )
		{
			// The fields are set before the lookups below, which read them.
			this.weekNumber = weekNumber;
			this.firstVisibleDayInWeek = firstVisibleDayInWeek;
			this.visiblePosition = visiblePosition;

			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;

			UltraCalendarInfo calendar = monthView.CalendarInfo;

			// The first day in week may not necessarily be in the previous year.
			// For example, there are times when there are 2 different representations
			// of a day that is in the next year.
			//
			int firstDayInWeekYear = this.firstVisibleDayInWeek.Year;

			// The out value replaces the calendar year with the year the week number belongs to,
			// which can be a different year near the year's edge.
			calendar.GetWeekNumberForDate( firstVisibleDayInWeek, out firstDayInWeekYear );
			
			
			Week week = monthView.CalendarInfo.GetWeek( this.weekNumber, firstDayInWeekYear );

			this.PrimaryContext = week;
		}
		#endregion //Initialize

		private Border3DSide GetBorderSides()
		{
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;
			ViewStyle viewStyle = monthView.ViewStyleResolved;

			// Office2007 always draws the left, top and bottom edges, whatever the grouping and
			// position.
			if ( viewStyle == ViewStyle.Office2007 )
				return Border3DSide.Left | Border3DSide.Top | Border3DSide.Bottom;

			// The parent must be a PreWeekAreaUIElement, or this cast throws.
			PreWeekAreaUIElement preArea = (PreWeekAreaUIElement)this.Parent;
			Border3DSide sides = Border3DSide.All;

			// if there are no appointments groups and no other element can draw
			// in this area, draw all edges
			//
			if ( !monthView.IsAppointmentGroupingInEffect )
				if ( !preArea.CanMergeAdjacentBorders() )
					return sides;

			// remove the top border for the first week
			if ( this.visiblePosition == 0 )
				sides &= ~Border3DSide.Top;

			// remove the left border unless the control has no border
			if ( monthView.BorderStyle != UIElementBorderStyle.None )
				sides &= ~Border3DSide.Left;

			// remove the bottom border for the last week
			if ( this.IsLastVisibleWeekNumber )
				sides &= ~Border3DSide.Bottom;

			return sides;
		}

        #region AccessibilityInstance

        /// <summary>
        /// Returns the accessibility implementation for an element
        /// </summary>
        public override System.Windows.Forms.AccessibleObject AccessibilityInstance
        {
            get
            {
				// The week element's accessible object is borrowed and cached. Nothing is cached
				// while no week element is found, so later calls try again.
				if (this.accessibleObject == null)
                {
                    WeekUIElement weekUIElement = this.GetWeekUIElement();

                    if (null == weekUIElement)
                        return null;

                    this.accessibleObject = weekUIElement.AccessibilityInstance;
                }

				return this.accessibleObject;
            }
        }

        #region IsAccessibleElement
        /// <summary>
        /// Indicates if the element can be represented by an accessible object.
        /// </summary>
        public override bool IsAccessibleElement
        {
            get { return true; }
        }
        #endregion //IsAccessibleElement	
    
        #region GetWeekUIElement

        // Since the weekuielement is positioned in the
        // PreWeekAreaUIElement, it is not in the same
        // hierarchy. So we will need to look for the weekuielement
        // in an ancestor element that contains both.
        //
        private WeekUIElement GetWeekUIElement()
        {
            // The search covers the owner element first and the whole control element second,
            // since the week element lives outside this element's own branch.
            UIElement gridAreaUIElement = this.GetAncestor(typeof(OwnerUIElement));

            // if we couldn't find it through the owner lets try
            // the control's main element
            //
            if (null == gridAreaUIElement)
                gridAreaUIElement = this.GetAncestor(typeof(UltraMonthViewSingleUIElement));

            if (null == gridAreaUIElement)
                return null;

            Week week = this.GetContext(typeof(Week)) as Week;

            if (null == week)
                return null;

            // The week element is matched by the Week context this element shares with it.
            WeekUIElement weekUIElement = gridAreaUIElement.GetDescendant(typeof(WeekUIElement), week) as WeekUIElement;

            return weekUIElement;
        }
        #endregion //GetWeekUIElement
		
		#endregion //AccessibilityInstance

		#region UIRole
		/// <summary>
		/// Returns the role associated with this element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase ultraSchedule = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role = ultraSchedule != null ? ultraSchedule.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole swh = ScheduleControlBaseApplicationStylingRole.ScheduleWeekHeader;

				// role is null when the control is not an UltraScheduleControlBase, and this call
				// then throws.
				return role.GetRole(swh);
			}
		}
		#endregion UIRole
        #region Owner

        // Helper to return the owner.
        //
        internal Owner Owner
        {
            get
            {
				// Null when no OwnerUIElement is an ancestor; this value goes to the appearance
				// resolvers.
				OwnerUIElement parent = (OwnerUIElement)this.GetAncestor(typeof(OwnerUIElement));

                return null != parent ? parent.Owner : null;
            }
        }
        #endregion //Owner	

		#region ClipChildren

		/// <summary>
		/// Overriden to indicate that the children should be clipped.
		/// </summary>
		protected override bool ClipChildren
		{
			get { return true; }
		}
		#endregion //ClipChildren	
	}
}
