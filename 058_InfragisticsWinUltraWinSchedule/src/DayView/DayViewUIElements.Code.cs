using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// UIElement for the DayArea portion of the DayView control Contains DayUIElements as child elements.
	/// Each DayUIElement is a reference to the DayUIElement in the VisibleDays collection.
	/// </summary>
	#region DayAreaUIElement Class
	public class DayAreaUIElement : UIElement
	{
		/// <summary>
		/// Constructs a new DayAreaUIElement.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		public DayAreaUIElement( UIElement parent ) 
			: base( parent )
		{
		}
		#region ClipChildren
		// returns true if the appointment should be clipped to the active area
		/// <summary>
		/// Indicates whether child elements of this <see cref="UIElement" /> should be clipped when outside the element client rectangle 
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}
		#endregion ClipChildren
		#region DrawBackColor
		/// <summary>
		/// Renders the background of the element.
		/// </summary>
		/// <param name="drawParams">Parameter object containing drawing related information, such as clipping region, graphics, <see cref="UIElementCacheManager" />, etc.</param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams ) 
		{
			// We're in a rect that was already cleared with the control backcolor -
			// we don't need to do anying here - especially not ControlDark or ControlDarkDark
		}
		#endregion DrawBackColor
		#region DrawImageBackground
		/// <summary>
		/// Renders the background image of the element.
		/// </summary>
		/// <param name="drawParams">Parameter object containing drawing related information, such as clipping region, graphics, <see cref="UIElementCacheManager" />, etc.</param>
		protected override void DrawImageBackground( ref UIElementDrawParams drawParams ) 
		{
			// We're in a rect that was already cleared with the control backcolor -
			// we don't need to do anying here - especially not ControlDark or ControlDarkDark
		}
		#endregion DrawImageBackground
		#region DrawBorders
		/// <summary>
		/// Renders the element borders.
		/// </summary>
		/// <param name="drawParams">Parameter object containing drawing related information, such as clipping region, graphics, <see cref="UIElementCacheManager" />, etc.</param>
		protected override void DrawBorders( ref UIElementDrawParams drawParams ) 
		{
			// We're in a rect that was already cleared with the control backcolor -
			// we don't need to do anying here - especially not ControlDark or ControlDarkDark
		}
		#endregion DrawBorders
		#region DrawForeground
		// Basic draw foreground handling
		/// <summary>
		/// Renders the foreground of the element.
		/// </summary>
		/// <param name="drawParams">Parameter object containing drawing related information, such as clipping region, graphics, <see cref="UIElementCacheManager" />, etc.</param>
		protected override void DrawForeground( ref UIElementDrawParams drawParams ) 
		{
		}
		#endregion DrawForeground
		#region InitAppearance
		// InitAppearance override
		/// <summary>
		/// Initializes an AppearanceData structure with appearance values for the element.
		/// </summary>
		/// <param name="appearance">An uninitialized AppearanceData structure to set values for.</param>
		/// <param name="requestedProps">A filter indicating which properties to set on the AppearanceData.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps ) 
		{
			UltraDayView dayView = DayView;
			// Get initial appearance from dayview
			// If no one has set it, then set the backcolor to Control.
			if ( dayView.HasAppearance )
				dayView.Appearance.MergeData( ref appearance, ref requestedProps );

			// Control is used only when the back color was asked for and the day view's appearance
			// left it unset. Clearing the flag afterwards stops later resolution from overriding
			// it.
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 &&
				!appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = System.Drawing.SystemColors.Control;
				// Reset flag
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}
		#endregion InitAppearance
		#region OnMousePanVertical
		/// <summary>
		/// Method called when the mouse is dragged above/below the element's Y coordinate bounds.
		/// </summary>
		/// <param name="delta">The distance that the mouse was moved past the Y bounds.</param>
		protected override void OnMousePanVertical( int delta )
		{
			// A negative delta means the mouse is above the element, so the view scrolls up.
			bool panUp = delta < 0;

			UltraDayView dayView = DayView;
			// The further the mouse goes past the edge, the larger the step. Past 15 pixels it
			// scrolls 4 rows, past 10 pixels 3, past 5 pixels 2, and otherwise 1. A delta of -12
			// scrolls by -3.
			if ( Math.Abs(delta) > 15 )
			{
				if ( panUp )
					dayView.ScrollBy( -4 );
				else 
					dayView.ScrollBy(4);
			}
			else if ( Math.Abs(delta) > 10 )
			{
				if ( panUp )
					dayView.ScrollBy( -3 );
				else 
					dayView.ScrollBy(3);
			}
			else if ( Math.Abs(delta) > 5 )
			{
				if ( panUp )
					dayView.ScrollBy( -2 );
				else 
					dayView.ScrollBy(2);
			}
			else
			{
				if ( panUp )
					dayView.ScrollBy( -1 );
				else 
					dayView.ScrollBy(1);
			}
		}
		#endregion OnMousePanVertical
		#region SupportsVerticalMousePanning
		/// <summary>
		/// Returns true if mouse panning is supported for vertical mouse panning.
		/// </summary>
		protected override bool SupportsVerticalMousePanning
		{
			get
			{
				// Panning only matters when the time slots do not all fit, which is when a time
				// slot scroll bar is shown.
				return DayView.Metrics.NeedTimeSlotScrollBar;
			}
		}
		#endregion SupportsVerticalMousePanning

		#region PositionChildElements
		/// <summary>
		/// Position/Resize child elements to fit in this element rect.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraDayView dayView = DayView;
			Rectangle elementRect = this.RectInsideBorders;
			int nextXPos = 0;

			UIElementsCollection oldElements = this.ChildElements;
			// Clearing the field makes ChildElements start a new collection; the old one is kept
			// in oldElements so existing children can be pulled out and reused instead of rebuilt.
			this.childElementsCollection = null;

			// First identify the columns that we will need - they 
			// may or may not be in different owner groups - after we have
			// a group we can just draw without re-evaluating the group since
			// owner band horizontal banding is the main factor in determining
			// whether or not to include a particular column.
			InViewColumnsCollection inViewColumns = dayView.InViewColumns;
			int columnCount = inViewColumns.Count;

			InViewColumn firstInViewColumn = null;
			int firstColumnIdx = 0;
			DateTime firstColumnDate = DateTime.MinValue;
			Owner firstColumnOwner = null;

			// Make sure we have a GroupUIElement
			// If we don't that means we are in DateWithinOwner mode
			// and are only displaying the child collection that
			// is within a particular GroupUIElement in this AreaUIElement
			GroupUIElement groupUIElement = base.GetAncestor(typeof(GroupUIElement)) as GroupUIElement;
			if ( groupUIElement != null )
			{
				firstColumnDate = groupUIElement.FirstColumnDate;
				firstColumnOwner = groupUIElement.FirstColumnOwner;
				firstInViewColumn = groupUIElement.FirstColumn;

				if ( firstInViewColumn == null )
				{
					System.Diagnostics.Debug.Fail("How did we create a groupUIElement with no InViewColumn?");
					// don't bother positioning the child element if this
					// group doesn't need to display anything. When we do show
					// the group ui element, the group header ui element will
					// reposition and this child collection will be populated again.
					return;
				}

				// The loop starts at the group's first column, so only this group's columns become
				// children; without a group it starts at zero and covers every in-view column.
				firstColumnIdx = firstInViewColumn.Index;
			}

			// Clear the show more item indicators.  Revert to their default settings.
			inViewColumns.ResetShowMoreItemsIndicators();

			// then determine which portions of the columns we need to draw
			for ( int i = firstColumnIdx; i < columnCount; i++ )
			{	
				// Columns of one group sit next to each other, so the first column outside the
				// group ends the loop; later columns belong to other groups.
				InViewColumn curColumn = inViewColumns[i];

				// if we have a group column and we hit a column at a different group
				// then exit our loop - we just need a sub-collection
				if ( firstInViewColumn != null &&
					 curColumn != firstInViewColumn &&
					 !curColumn.IsInSameGroup( firstColumnDate, firstColumnOwner ) )
					return;

				// An existing DayUIElement is reused when one is left over; otherwise a new one is
				// made. Elements never taken from oldElements are dropped with the old collection.
				DayUIElement inViewElement = (DayUIElement)UIElement.ExtractExistingElement( oldElements, typeof ( DayUIElement ), true );
				if ( inViewElement == null )
				{
					// IsFirstVisibleDay compares the overall column index with zero, so inside a
					// group it is true only for the group that starts at column zero.
					inViewElement = new DayUIElement( this, i == 0, curColumn.Date, curColumn.Owner );
				}
				else
				{
					inViewElement.IsFirstVisibleDay = i == 0;
					inViewElement.Initialize( curColumn.Date, curColumn.Owner );
				}

				inViewElement.InViewColumn = curColumn;
				Rectangle dayRect = elementRect;
				// Columns are laid end to end from the left inside edge. With widths 100, 120 and
				// 100 they start at X+0, X+100 and X+220.
				dayRect.X = elementRect.X + nextXPos;
				dayRect.Width = dayView.GetColumnWidth( i );
				nextXPos += dayRect.Width;

				inViewElement.Rect = dayRect;

				this.ChildElements.Add(inViewElement);
				// Days are laid out right away so their contents match the new rect before
				// drawing.
				inViewElement.VerifyChildElements();
			}
		}
		#endregion PositionChildElements

		#region DayView
		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}
		#endregion DayView
	}
	#endregion DayAreaUIElement Class

	/// <summary>
	/// UIElement for DayHeaderAreaUIElement portion of the DayView control Contains DayHeaderUIElements as child elements.
	/// Each DayHeaderUIElement is a refrence to the DayUIElement in the VisibleDays colleciton.
	/// </summary>
	#region DayHeaderAreaUIElement Class
	public class DayHeaderAreaUIElement : UIElement
	{
		/// <summary>
		/// Constructs a new DayHeaderAreaUIElement.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		public DayHeaderAreaUIElement( UIElement parent ) 
			: base( parent )
		{
		}

		#region PositionChildElements
		/// <summary>
		/// Position/Resize child elements to fit in this element rect.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraDayView dayView = DayView;
			// Headers take their X from the outer rect but are clipped to the inner rect further
			// down, so border width does not shift the columns.
			Rectangle tlRect = this.Rect;
			Rectangle elementRect = this.RectInsideBorders;
			int nextXPos = 0;

			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			// First identify the columns that we will need - they 
			// may or may not be in different owner groups - after we have
			// a group we can just draw without re-evaluating the group since
			// owner band horizontal banding is the main factor in determining
			// whether or not to include a particular column.
			InViewColumnsCollection inViewColumns = dayView.InViewColumns;
			int columnCount = inViewColumns.Count;

			InViewColumn firstInViewColumn = null;
			DateTime firstColumnDate = DateTime.MinValue;
			Owner firstColumnOwner = null;

			// Make sure we have a GroupUIElement
			// If we don't that means we are in DateWithinOwner mode
			// and are only displaying the child collection that
			// is within a particular GroupUIElement in this AreaUIElement
			GroupUIElement groupUIElement = base.GetAncestor(typeof(GroupUIElement)) as GroupUIElement;
			int firstColumnIdx = 0;

			// The heights of our child headers may be different, depending upon
			// the value of the 'DayHeaderHeight' and 'OwnerHeaderHeight' properties.
			// Because of this, keep track of our rect to which we add eath time a header
			// child element has been added.
			Rectangle nextChildRect = elementRect;

			if ( groupUIElement != null )
			{
				firstColumnDate = groupUIElement.FirstColumnDate;
				firstColumnOwner = groupUIElement.FirstColumnOwner;
				firstInViewColumn = groupUIElement.FirstColumn;

				if ( firstInViewColumn == null )
				{
					System.Diagnostics.Debug.Fail("How did we create a groupUIElement with no InViewColumn?");
					// don't bother positioning the child element if this
					// group doesn't need to display anything. When we do show
					// the group ui element, the group header ui element will
					// reposition and this child collection will be populated again.
					return;
				}

				firstColumnIdx = firstInViewColumn.Index;

				// If we are grouping by owner first, then we need to display 
				// the date header and position the day header child elements to the right.
				Rectangle dayHeaderRect = elementRect;
				// isLastHeader is true when the last in-view column is in this group, meaning this
				// group reaches the right edge of the view.
				bool isFirstHeader = firstColumnIdx == 0;
				bool isLastHeader = inViewColumns[columnCount - 1].IsInSameGroup( firstColumnDate, firstColumnOwner );
				// In OwnerWithinDate the group header shows the date and the columns show owners.
				// In any other style the group header shows the owner and the columns show dates.
				if (dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate )
				{
					dayHeaderRect.Height = dayView.Metrics.DayHeaderHeight;
					AddDayHeaderElement( oldElements, firstInViewColumn.Date, dayHeaderRect, true, isFirstHeader, isLastHeader, firstInViewColumn.Owner );
				}
				else
				{
					dayHeaderRect.Height = dayView.Metrics.OwnerHeaderHeight;
					AddOwnerHeaderElement( oldElements, firstInViewColumn.Owner, dayHeaderRect, true, isFirstHeader, isLastHeader, firstInViewColumn.Date );
				}

				// Adjust the next child element's rect.
				nextChildRect.Y		+= dayHeaderRect.Height;
				// Height the group header takes is removed from the band left for the column
				// headers.
				nextChildRect.Height -= dayHeaderRect.Height;
			}

			// Determine the height of the child elements depending on the value of the 
			// 'GroupingStyle' property.
			int childElementHeight;

			// Column headers show whatever the group header does not, so their height follows the
			// same GroupingStyle test.
			if (dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate)
				childElementHeight = dayView.Metrics.OwnerHeaderHeight;
			else
				childElementHeight = dayView.Metrics.DayHeaderHeight;	

			// then determine which portions of the columns we need to draw
			for ( int i = firstColumnIdx; i < columnCount; i++ )
			{
				InViewColumn curColumn = inViewColumns[i];

				// if we have a group column and we hit a column at a different group
				// then exit our loop - we just need a sub-collection
				if ( firstInViewColumn != null &&
					 curColumn != firstInViewColumn &&
					 !curColumn.IsInSameGroup( firstColumnDate, firstColumnOwner ) )
					return;

				Rectangle dayHeaderRect = nextChildRect;
				dayHeaderRect.X = tlRect.Left + nextXPos;
				dayHeaderRect.Width = dayView.GetColumnWidth( i );
				nextXPos += dayHeaderRect.Width;
				dayHeaderRect.Height = childElementHeight;
				// Intersecting with the inner rect keeps a header from drawing past the border. A
				// column past the right edge can end up with an empty rect.
				dayHeaderRect.Intersect( elementRect );

				// Display either the owner header or the day header, but not both.
				if ( dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate )
					AddOwnerHeaderElement( oldElements, curColumn.Owner, dayHeaderRect, false, i == 0, i == columnCount - 1, curColumn.Date );
				else
					AddDayHeaderElement( oldElements, curColumn.Date, dayHeaderRect, false, i == 0, i == columnCount - 1, curColumn.Owner );
			}
		}
		#endregion PositionChildElements

		#region AddDayHeaderElement
		/// <summary>
		/// An unused DayHeaderUIElement from the old children is reused and reinitialized; a new
		/// one is made only when none is left.
		/// </summary>
		private void AddDayHeaderElement( UIElementsCollection oldElements, DateTime date, 
			Rectangle elementRect, bool isGroupHeader, bool isFirstHeader, bool isLastHeader, Owner owner)
		{
			// attempt to find our element
			DayHeaderUIElement inViewElement = (DayHeaderUIElement)UIElement.ExtractExistingElement( oldElements, typeof ( DayHeaderUIElement ), true );
			if ( inViewElement == null )
			{
				inViewElement = new DayHeaderUIElement( this, date, isGroupHeader, isFirstHeader, isLastHeader, owner );
			}
			else
			{
				inViewElement.Initialize( date, isGroupHeader, isFirstHeader, isLastHeader, owner );
			}

			inViewElement.Rect = elementRect;
			this.ChildElements.Add(inViewElement);
		}
		#endregion AddDayHeaderElement

		#region AddOwnerHeaderElement
		private void AddOwnerHeaderElement( UIElementsCollection oldElements, Owner owner, 
			Rectangle elementRect, bool isGroupHeader, bool isFirstHeader, bool isLastHeader, DateTime date)
		{
			// attempt to find our element
			OwnerHeaderUIElement ownerElement = (OwnerHeaderUIElement)UIElement.ExtractExistingElement( oldElements, typeof ( OwnerHeaderUIElement ), true );
			if ( ownerElement == null )
			{
				ownerElement = new OwnerHeaderUIElement( this, owner, isGroupHeader, isFirstHeader, isLastHeader, date );
			}
			else
			{
				ownerElement.Initialize( owner, isGroupHeader, isFirstHeader, isLastHeader, date );
			}

			ownerElement.Rect = elementRect;
			this.ChildElements.Add(ownerElement);
		}
		#endregion AddOwnerHeaderElement

		#region BorderSides
		/// <summary>
		/// Gets which borders should be drawn.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// Office2007 draws no area borders, and BorderStyle returns None in the same
				// style.
				if (DayView.ViewStyleResolved == ViewStyle.Office2007)
					return 0;

				Border3DSide borders = Border3DSide.Top;
				GroupUIElement groupUIElement = base.GetAncestor(typeof(GroupUIElement)) as GroupUIElement;
				if ( groupUIElement != null )
				{
					InViewColumnsCollection inViewCols = DayView.InViewColumns;
					int firstColIndex = inViewCols.IndexOf( groupUIElement.FirstColumnDate, groupUIElement.FirstColumnOwner );
					// In a group only the outer edges of the whole view get side borders. The left
					// border goes to the group holding column zero, and the right border to the
					// group holding the last column.
					if ( firstColIndex == 0 )
						borders |= Border3DSide.Left;
					if ( inViewCols[inViewCols.Count - 1].IsInSameGroup( groupUIElement.FirstColumnDate, groupUIElement.FirstColumnOwner ) )
						borders |= Border3DSide.Right;
				}
				else
					borders |= Border3DSide.Left | Border3DSide.Right;
				return borders;
			}
		}
		#endregion BorderSides

		#region BorderStyle
		/// <summary>
		/// Gets the style of the border to be drawn.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return DayView.ViewStyleResolved == ViewStyle.Office2007 ? UIElementBorderStyle.None : UIElementBorderStyle.Solid;
			}
		}
		#endregion BorderStyle

		#region InitAppearance
		/// <summary>
		/// Initializes an AppearanceData structure with appearance values for the element.
		/// </summary>
		/// <param name="appearance">An uninitialized AppearanceData structure to set values for.</param>
		/// <param name="requestedProps">A filter indicating which properties to set on the AppearanceData.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Get DayHeaderAppearance.
			DayView.ResolveDayHeaderAppearance(DateTime.MinValue, ref appearance, ref requestedProps);

			// Call base implementation.
			base.InitAppearance( ref appearance, ref requestedProps );
		}
		#endregion InitAppearance

		#region DrawForeground
		/// <summary>
		/// Renders the foreground of the element.
		/// </summary>
		/// <param name="drawParams">Parameter object containing drawing related information, such as clipping region, graphics, <see cref="UIElementCacheManager" />, etc.</param>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
		}
		#endregion DrawForeground

		#region DayView
		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}
		#endregion DayView
	}
	#endregion DayHeaderAreaUIElement Class

	/// <summary>
	/// UIElement for the DayHeader portion of the DayView that displays headers for each day in the view.
	/// </summary>
	#region DayHeaderUIElement Class
	public class DayHeaderUIElement : GroupColumnHeaderUIElementBase
	{
		#region Private Members

		/// <summary>
		/// The date is used to find the VisibleDay each time it is needed, so it has to stay in
		/// step with PrimaryContext. Initialize keeps them together.
		/// </summary>
		private DateTime date;
		private Owner owner;
		/// <summary>
		/// Set on mouse down and read on double-click, so only a left-button double-click opens the
		/// dialog.
		/// </summary>
		private MouseButtons lastMouseDownButton = MouseButtons.None;
		private GroupColumnHeaderUIElementBase.GroupColumnHeaderUIElementAccessibleObjectBase accessibleInstance = null;

		internal static readonly string FONT_NAME = "Tahoma";
		internal static readonly int FONT_SIZE = 8;
		internal static readonly DefaultableBoolean FONT_BOLD = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_ITALIC = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_UNDERLINE = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_STRIKEOUT = DefaultableBoolean.False;
		#endregion //Private Members

		#region Constructor
		/// <summary>
		/// Constructs a new DayHeaderUIElement.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		/// <param name="visibleDayIndex">The index of our <see cref="VisibleDay" />.</param>
		public DayHeaderUIElement( UIElement parent, int visibleDayIndex )
			: base ( parent, false, visibleDayIndex == 0, visibleDayIndex == ((UltraDayView)parent.Control).VisibleDays.Count - 1)
		{
			VisibleDay visibleDay = DayView.VisibleDays[visibleDayIndex];
			this.date = visibleDay.Date;
			this.PrimaryContext = visibleDay;
		}

		/// <summary>
		/// Constructs a new DayHeaderUIElement.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		/// <param name="date">The date for which we are creating a header for.</param>
		/// <param name="isGroupHeader"><b>True</b> if this is the first header for a specific <see cref="Owner" />.</param>
		/// <param name="isFirstVisibleHeader"><b>True</b> if is the first header that is displayed on screen.</param>
		/// <param name="isLastVisibleHeader"><b>True</b> if is the last header that is displayed on screen.</param>
		/// <param name="owner">The <see cref="Owner" />.</param>
		public DayHeaderUIElement( UIElement parent, DateTime date,
			bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader, Owner owner )
			: base( parent, isGroupHeader, isFirstVisibleHeader, isLastVisibleHeader )
		{
			this.date = date;
			this.PrimaryContext = date;
			this.owner = owner;
		}
		#endregion //Constructor

		#region DrawBorders
		/// <summary>
		/// Renders the element borders.
		/// </summary>
		/// <param name="drawParams">Parameter object containing drawing related information, such as clipping region, graphics, <see cref="UIElementCacheManager" />, etc.</param>
		protected override void DrawBorders( ref UIElementDrawParams drawParams )
		{
			base.DrawBorders( ref drawParams );

			if (DayView.ViewStyleResolved == ViewStyle.Office2007)
				return;

			// The today line is drawn only when the date equals DateTime.Today exactly, with no
			// time part, and only outside Office2007.
			bool isToday = this.date == DateTime.Today;
			// draw a border at the bottom if necessary
			if ( isToday )
			{
				if ( this.DayView.TodayBorderColor != Color.Empty )
				{
					Rectangle dayRect = this.Rect;
					drawParams.AdjustForDrawing( ref dayRect );
					Rectangle dayInnerRect = this.RectInsideBorders;
					drawParams.AdjustForDrawing( ref dayInnerRect );

					// The pen is made for each draw and disposed right after use.
					Pen todayPen = Utilities.CreatePen(DayView.TodayBorderColor);
					// On the last header the line stops one pixel short at the right, which keeps
					// it off the border on that edge.
					int dayViewHeaderAdjustment = this.IsLastVisibleHeader ? 1 : 0;

					drawParams.Graphics.DrawLine( todayPen, new Point(dayInnerRect.Left, dayRect.Bottom - 1), new Point(dayInnerRect.Right - dayViewHeaderAdjustment, dayRect.Bottom - 1));
					todayPen.Dispose();
				}
			}
		}
		#endregion DrawBorders

		#region GetContext
		/// <summary>
		/// Override of GetContext function that return the <see cref="VisibleDay" />, <see cref="DateTime" />, <see cref="Owner" />, or <see cref="UIElement.Parent" />.
		/// </summary>
		/// <param name="type">Type of context to return.</param>
		/// <param name="checkParentElementContexts">Indicates whether to look up the chain</param>
		/// <returns>Returns the element's context if it matches the requested type, or null.</returns>
		public override object GetContext(Type type, bool checkParentElementContexts)
		{
			// VisibleDay and DateTime are always answered here. An Owner is returned only when one
			// is set; otherwise the request goes to the parent, unless checkParentElementContexts
			// is false, in which case the result is null.
			if ( type == typeof(VisibleDay) )
				return this.DayView.VisibleDays[date];
			else if ( type == typeof(DateTime) )
				return this.date;
			else if (typeof(Owner).IsAssignableFrom(type) && this.owner != null)
				return this.owner;
			else
				return this.Parent == null || checkParentElementContexts == false ? null : this.Parent.GetContext(type);
		}
		#endregion GetContext

		#region InitAppearance
		// InitAppearance override
		/// <summary>
		/// Initializes an AppearanceData structure with appearance values for the element.
		/// </summary>
		/// <param name="appearance">An uninitialized AppearanceData structure to set values for.</param>
		/// <param name="requestedProps">A filter indicating which properties to set on the AppearanceData.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraDayView dayView = this.DayView;

			// Fill appearance with element's appearance data from Month or CalendarInfo.
			// AppearancePropFlags.BackColorDisabled also filtered out  because it shouldn't come into play.
			dayView.ResolveDayHeaderAppearance( this.date, ref appearance, ref requestedProps, this.owner, this.IsHotTracking );
			// Border colors are removed from the request after the day header appearance is
			// resolved, so base.InitAppearance does not fill them.
			requestedProps &= ~(AppearancePropFlags.BorderColor | AppearancePropFlags.BorderColor3DBase | AppearancePropFlags.BackColorDisabled);

			// Call base's InitAppearance
			base.InitAppearance( ref appearance, ref requestedProps );
		}
		#endregion InitAppearance

		#region OnDoubleClick
		/// <summary>
		/// Responds to a double-click of the element.
		/// </summary>
		/// <param name="adjustableArea">A boolean indicting if the element clicked was an adjustable border.</param>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			base.OnDoubleClick (adjustableArea);

			UltraDayView dayView = this.DayView;
			if ( dayView.AutoAppointmentDialog && this.lastMouseDownButton == MouseButtons.Left)
			{
				// Don't display the 'New Appointment' dialog if the owner is locked.
				if (owner != null && owner.Locked)
					return;

				// Any in-place edit is ended first. If it is still going on, for example because
				// ending it failed, the dialog is not opened.
				dayView.InPlaceApptEditManager.EndCurrentEdit( false, true );
				if ( dayView.InPlaceApptEditManager.EditInProgress )
					return;

				dayView.DisplayAppointmentDialog( true, this.date, this.owner );
			}

		}
		#endregion OnDoubleClick

		#region OnMouseDown
		/// <summary>
		/// Handles a mouse down event, instructing the UIElement whether to capture the mouse.
		/// </summary>
		/// <param name="e">MouseEventArgs containing information about the mouse event.</param>
		/// <param name="adjustableArea">A boolean indicting if the element clicked was an adjustable border.</param>
		/// <param name="captureMouseForElement">A boolean by reference indicating whether this element has captured the mouse.</param>
		/// <returns>True if the UIElement handled the mouse event.</returns>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			bool retVal = base.OnMouseDown (e, adjustableArea, ref captureMouseForElement);
			// The button is saved for OnDoubleClick. The active owner changes on every mouse down,
			// including for a null owner.
			this.lastMouseDownButton = e.Button;
			this.DayView.ActiveOwner = owner;
			return retVal;
		}
		#endregion OnMouseDown

		#region SelectableItem
		/// <summary>
		/// <see cref="UIElement.SelectableItem" /> override that returns the DayView's <see cref="VisibleDay" />.
		/// </summary>
		public override ISelectableItem SelectableItem
		{
			get
			{
				UltraDayView dayView = DayView;

				// In every style but DateWithinOwner, a group header's selection goes to the base
				// class. Column headers and DateWithinOwner headers select the visible day.
				if (dayView.GroupingStyle != DayViewGroupingStyle.DateWithinOwner && this.IsGroupHeader)
					return base.SelectableItem;

				return dayView.VisibleDays[date];
			}
		}
		#endregion SelectableItem

		#region PositionChildElements
		/// <summary>
		/// <see cref="GroupColumnHeaderUIElementBase.PositionChildElements" /> override.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraDayView dayView = DayView;
			Rectangle parentRect = this.RectInsideBorders;
			string format = string.Empty;
			int spacer = 0;

			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			VisibleDay visibleDay = dayView.VisibleDays[date];
			// Custom day text or a DayTextFormat needs the text and image children built here. The
			// Office2007 path is used only when neither is set.
			bool customText = visibleDay.Text != null && visibleDay.Text.Length > 0;
			bool customFormat = dayView.DayTextFormat != null && dayView.DayTextFormat.Length > 0;
			bool requiresChildElements = customText || customFormat;

			// The Office 2007 view style positions its child elements separately.
			if (!requiresChildElements && dayView.ViewStyleResolved == ViewStyle.Office2007)
			{
				this.PositionChildElementsOffice2007(dayView, oldElements, parentRect);
				return;
			}
			// Get the available space by subtracting any group scroll
			// buttons from our available space.
			if ( this.IsFirstVisibleHeader || this.IsLastVisibleHeader )
			{
				GroupUIElement groupUIElement = base.GetAncestor(typeof(GroupUIElement)) as GroupUIElement;
				if ( groupUIElement != null &&
					dayView.GroupingStyle ==  DayViewGroupingStyle.OwnerWithinDate &&
					dayView.NeedGroupScrollButtons &&
					dayView.IsPrint == false )
				{
					int widthAdjust = 0;

					if ( this.IsFirstVisibleHeader )
						widthAdjust = GroupScrollButtonUIElement.AddScrollButton( this, oldElements, parentRect, true );

					if ( this.IsLastVisibleHeader )
						widthAdjust = Math.Max( widthAdjust, GroupScrollButtonUIElement.AddScrollButton( this, oldElements, parentRect, false ) );

					parentRect.Inflate( -widthAdjust, 0 );
				}
			}

			AppearanceData appearanceData = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.AllRenderingWithBorders;

			// Appearance is worked out here so the image and text alignment can be used for
			// layout.
			this.InitAppearance( ref appearanceData, ref requestedProps );

			// Determine if we have an image object
			bool imageExists = appearanceData.Image != null &&
				appearanceData.Image is Image;
			Image imageObject = appearanceData.Image as Image;
			int availableWidth = parentRect.Width;
			// One pixel is kept back at the bottom. An image limits the height further to its own,
			// and its width plus 4 pixels comes off the space used to pick the format.
			int availableHeight = parentRect.Height - 1;

			if ( imageExists )
			{
				availableWidth -= imageObject.Width + 4;
				availableHeight = Math.Min( availableHeight, imageObject.Height );
			}

			// Determine the text format.
			if ( !customText )
				format = GetDayHeaderFormat( availableWidth, appearanceData );

			// Add the Text UIElement.
			TextUIElement textElement = (TextUIElement)UIElement.ExtractExistingElement( oldElements, typeof ( TextUIElement ), true );

			if ( textElement == null )
				textElement = new TextUIElement( this, "foo" );	// To get around assert in UIElement.Rect
			else
			{
				// set to default to prevent it's subsequently being mirrored for RTL controls in the RightToLeft UIElement (SmartTextUIElements) case.
				textElement.TextHAlign = HAlign.Default;	
				textElement.TextVAlign = VAlign.Default;	
			}

			Rectangle headerRect = parentRect;
			Rectangle textRect = headerRect;

			// Initially define the imageRect as having 0 width and 0 height.
			if ( imageExists && ( appearanceData.ImageHAlign == HAlign.Left || appearanceData.ImageHAlign == HAlign.Right ) )
			{
				ImageUIElement imageElement = new ImageUIElement( this, imageObject );

				// Only 'left' and 'right aligned images will influence the available text space.
				Rectangle imageRect = headerRect;

				if ( appearanceData.ImageHAlign == HAlign.Left )
				{
					// Position the image to the left.
					imageRect.X     += 2;
					imageRect.Width  = imageObject.Width;
					imageRect.Height = availableHeight;

					// Make space for the image.
					textRect.X     +=  imageRect.Width + 2;
					textRect.Width -=  imageRect.Width + 2;
				}
				else
				{
					// Position the image to the right.
					imageRect.X     = imageRect.Right - imageObject.Width - 2;
					imageRect.Width = imageObject.Width;
					imageRect.Height = availableHeight;
					// Right-aligned content gets a gap of 2 pixels in flat mode and 4 otherwise.
					spacer = dayView.UseFlatModeResolved ? 2 : 4;
					imageRect.X	-= spacer;

					// Make space for the image.
					textRect.Width -= imageRect.Width + 2;
				}

				// Position the image vertically in the available space.
				if ( imageRect.Height < headerRect.Height )
				{
					switch ( appearanceData.ImageVAlign )
					{
						case VAlign.Top:
							imageRect.Y += 2;
							break;
						case VAlign.Middle:
						case VAlign.Default:
							imageRect.Y += ( headerRect.Height - imageRect.Height ) / 2;
							break;
						case VAlign.Bottom:
							imageRect.Y = headerRect.Bottom - imageRect.Height - 3;
							break;
					}
				}

				imageElement.Rect = imageRect;
				this.ChildElements.Add( imageElement );
			}

			// Determine the size of the final header text.
			Size headerTextSize = Size.Empty;

			String headerText = String.Empty;
			if ( customText )
			{
				headerText = visibleDay.Text;
			}
			else
			{
				// A format of just "d" would be read as the short date pattern, so "%d" is used to
				// get the day number alone.
				if ( "d".Equals( format ) )
					headerText = visibleDay.Date.ToString("%d");
				else
					headerText = visibleDay.Date.ToString(format);
			}

			headerTextSize = dayView.MeasureString( appearanceData, null, headerText );

			// Add the width of the image.
			int headerWidth = headerTextSize.Width;
			// A centered image sits before the text, so its width plus 4 pixels counts toward the
			// width of the content.
			if ( imageExists && ( appearanceData.ImageHAlign == HAlign.Center || appearanceData.ImageHAlign == HAlign.Default ) )
				headerWidth += imageObject.Width + 4;

			// Restrict the width of the text to its contents.
			if ( appearanceData.TextHAlign != HAlign.Left && headerWidth < textRect.Width )
			{
				if ( appearanceData.TextHAlign == HAlign.Right )
				{
					textRect.X += textRect.Width - headerWidth;
					spacer = dayView.UseFlatModeResolved ? 2 : 4;
					textRect.X  -= spacer;
				}
				else 
					textRect.X += ( textRect.Width - headerWidth ) / 2;

				textRect.Width = headerWidth;


			}

			// Position the second image if necessary.
			if ( imageExists && ( appearanceData.ImageHAlign == HAlign.Center || appearanceData.ImageHAlign == HAlign.Default ) )
			{
				ImageUIElement imageElement = new ImageUIElement( this, imageObject );

				Rectangle imageRect = textRect;
				imageRect.X += 2;
				imageRect.Width = imageObject.Width;
				imageRect.Height = availableHeight;

				if ( imageRect.Height + 2 < textRect.Height )
				{
					switch ( appearanceData.ImageVAlign )
					{
						case VAlign.Top:
							imageRect.Y += 2;
							break;
						case VAlign.Middle:
						case VAlign.Default:
							imageRect.Y += ( textRect.Height - imageRect.Height ) / 2;
							break;
						case VAlign.Bottom:
							imageRect.Y = textRect.Bottom - imageRect.Height - 3;
							break;
					}
				}

				imageElement.Rect = imageRect;
				this.ChildElements.Add( imageElement );

				// The text starts after the centered image and a 4 pixel gap.
				textRect.X += imageRect.Width + 4;
				textRect.Width -= imageRect.Width + 4;
			}

			textElement.Rect = textRect;
			textElement.Text = headerText;
			this.ChildElements.Add(textElement);

			// Finally adjust the Height of the DayHeader.
			// This has to happen after the child elements have been assigned.
			if (this.DayView.DayHeaderHeight.HasValue)
			{
				this.Rect = new Rectangle( this.Rect.X, this.Rect.Y, this.Rect.Width, 
					this.DayView.DayHeaderHeight.Value );
			}

		}// PositionChildElements
		#endregion PositionChildElements

		#region PositionChildElementsOffice2007
		private void PositionChildElementsOffice2007(UltraDayView dayView, UIElementsCollection oldElements, Rectangle rectInsideBorders)
		{
			VisibleDay visibleDay = dayView.VisibleDays[date];
			string headerText = visibleDay.Text;

			ScheduleDrawUtility.PositionChildElementsOffice2007DayHeader(this, oldElements, this.date, this.owner, headerText);
		}
		#endregion //PositionChildElementsOffice2007

		#region Initialize
		internal void Initialize( DateTime date, bool isGroupHeader, bool isFirstVisibleHeader, bool isLastVisibleHeader, Owner owner )
		{
			// The cached accessible object holds the name and description of the old date and
			// owner, so it is dropped for rebuilding.
			this.accessibleInstance = null;
			this.Initialize(isGroupHeader, isFirstVisibleHeader, isLastVisibleHeader);
			this.date = date;
			this.PrimaryContext = date;
			this.owner = owner;
		}
		#endregion //Initialize

		#region GetDayHeaderFormat
		internal string GetDayHeaderFormat( int availableSpace, AppearanceData appearanceData )
		{
			return this.GetDayHeaderFormat(availableSpace, appearanceData, false);
		}

		internal string GetDayHeaderFormat(int availableSpace, AppearanceData appearanceData, bool dayOfWeekNameOnly)
		{
			UltraDayView dayView = DayView;
			return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongDatePattern;
		}
		#endregion //GetDayHeaderFormat

		#region Date
		/// <summary>
		/// Returns the <see cref="DateTime" /> associated with this DayHeaderElement.
		/// </summary>
		public DateTime Date
		{
			get
			{
				return this.date;
			}
		}
		#endregion //Date

		#region UIRole
		/// <summary>
		/// Returns the UI lrole associated with this element.
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase uisc = this.Control as UltraScheduleControlBase;

				UltraScheduleControlRoleBase scheduleControlRole = uisc != null ? uisc.ScheduleControlRole : null;

				ScheduleControlBaseApplicationStylingRole newRole = (this.Date == DateTime.Today)
					? ScheduleControlBaseApplicationStylingRole.TodayDayHeaderLabel
					: ScheduleControlBaseApplicationStylingRole.DayHeaderLabel;
				
				// scheduleControlRole is null when the control is not an UltraScheduleControlBase.
				return scheduleControlRole.GetRole(newRole);
			}
		}
		#endregion //UIRole

		#region CanHotTrack
		/// <summary>
		/// Determines if this element can be hot-tracked.
		/// </summary>
		protected override bool CanHotTrack
		{
			get
			{
				// We should not allow the day header to hot track if 
				// there is only one column in view and because of that 
				// we won't be processing our day header clicks since
				// we won't be pushing our element.
				UltraDayView dayView = this.DayView;
				// With fewer than two columns in view, day header clicks are not handled, so hot
				// tracking is turned off.
				if (dayView.InViewColumnCount < 2)
					return false;

				return true;
			}
		}
		#endregion //CanHotTrack

		#region ExtractElement
		internal static object ExtractElement( UIElementsCollection oldElements, Type type )
		{
			return UIElement.ExtractExistingElement( oldElements, type, true );
		}
		#endregion //ExtractElement

		#region AccessibilityInstance

		/// <summary>
		/// Accessibility object for this element.
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
				// The accessible object is made once and kept until Initialize clears it.
				if (this.accessibleInstance == null)
				{
					// Indicate the roles and the name associated with this element.
					AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_GroupColumnHeaderUIElementBase;

					// Add the owner to the description.
					Owner owner = this.owner;
					// The owner name is added in brackets only when an owner is set.
					String ownerDescription = owner != null ? 
						String.Format( " [{0}]", owner.NameResolved ) : String.Empty;

					// Calendar info
					UltraDayView dayView = this.DayView;

					string dayOfMonthFormat = this.Date.ToShortDateString();

					// Indicate the accessible object description.
					String accessibleNameFormat = Shared.SR.GetString("DayHeaderUIElementAccessibleObject_DisplayName");

					String dayDescriptionFormat = this.Date.ToLongDateString();
					String dayDescription = String.Format("{0}: {1}{2}",accessibleNameFormat, dayOfMonthFormat, ownerDescription);

					// Create the accessible object.
					this.accessibleInstance = new DayHeaderUIElementAccessibleObject( this, role, dayDescriptionFormat, dayDescription );
				}

				return this.accessibleInstance.AccessibleObject;
			}
		}

		internal class DayHeaderUIElementAccessibleObject : GroupColumnHeaderUIElementBase.GroupColumnHeaderUIElementAccessibleObjectBase
		{
			public DayHeaderUIElementAccessibleObject(UIElement element, AccessibleRole role, string name, string description) 
				: base(element, role, name, description)
			{
				this.element = element;
			}

			#region Element

			private UIElement element = null;

			protected override UIElement Element
			{
				get
				{
					return this.element;
				}
			}
			#endregion Element

			#region Navigate
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				UltraDayView dayView = this.element.Control as UltraDayView;

				// There is always a control.
				if (dayView == null || dayView.UIElement == null)
					return null;

				UIElement uiElementFirst = dayView.UIElement;

				// Make sure there is a UIElement - in case this control has never been painted.  
				if (uiElementFirst == null)
					return null;

				DayViewGroupingStyle viewStyle = dayView.GroupingStyle;
				GroupUIElement groupUIElementFirst = this.Element.GetAncestor(typeof(GroupUIElement)) as GroupUIElement;
				UIElement returnElement = null;
				int idxTarget = -1;

				// Locate the element to return based on its geometric relationship to this
				// element.  Remaining items are either to the 'Left', 'Right' or 'Down' 
				// the 'Up' relationship is determined below on a MixedView only.
				switch ( navdir )
				{
						// Patterns for Left, Right, Next and Previous are the
						// same in that we must just seek the children of the
						// existing control.
					case System.Windows.Forms.AccessibleNavigation.Left:
					case System.Windows.Forms.AccessibleNavigation.Right:
					case System.Windows.Forms.AccessibleNavigation.Next:
					case System.Windows.Forms.AccessibleNavigation.Previous:

						// Build an array of all the child UIElements.
						ArrayList descendantUIElements = new ArrayList();

						// In DateWithinOwner, left and right moves stay inside the owner's group.
						// In other styles they cover every day header in the view.
						UIElement parentUIElement = dayView.GroupingStyle == DayViewGroupingStyle.DateWithinOwner ? 
							this.Element.GetAncestor(typeof(GroupUIElement)) as GroupUIElement : // just limit to the particular owner
							uiElementFirst; // get all the days on the DayView

						UltraDayView.DayViewAccessibleObject.GetDescendantUIElements( parentUIElement, typeof(DayHeaderUIElement), ref descendantUIElements, true );

						// Find the index of this child UIElement following this method call.
						int idxPrevious = descendantUIElements.IndexOf(this.Element);

						// The headers before and after this one are its neighbors. When there is
						// no neighbor, or this header is not in the list, the index check returns
						// null.
						idxTarget = (navdir == AccessibleNavigation.Left || navdir ==AccessibleNavigation.Previous) ? 
							idxPrevious - 1 : 
							idxPrevious + 1;

						// Guard against an index outside of the collection.
						if (idxTarget >= 0 && idxTarget < descendantUIElements.Count)
							returnElement = descendantUIElements[idxTarget] as DayHeaderUIElement;

						break;

					case System.Windows.Forms.AccessibleNavigation.Up:
					case System.Windows.Forms.AccessibleNavigation.Down:

						bool idxNext = (navdir == System.Windows.Forms.AccessibleNavigation.Up );
						// Up in DateWithinOwner and Down in OwnerWithinDate both go to the owner
						// header of the group.
						if ( ( idxNext  && viewStyle == DayViewGroupingStyle.DateWithinOwner ) ||
							 ( !idxNext && viewStyle == DayViewGroupingStyle.OwnerWithinDate ) )
						{
							returnElement = groupUIElementFirst != null ? groupUIElementFirst.GetDescendant(typeof(OwnerHeaderUIElement)) : null;
						}
						else if (!idxNext)
						{
							UIElement uiGroup = groupUIElementFirst != null ? (UIElement)groupUIElementFirst : (UIElement)uiElementFirst;
							DayHeaderUIElement thisDayHeaderUIElement = this.Element as DayHeaderUIElement;

							// Any other Down goes to the all-day area cell for the same date,
							// searched in the group or else the whole control.
							returnElement = uiGroup.GetDescendant(typeof(AllDayEventAreaDayUIElement), thisDayHeaderUIElement.Date);
						}
						else
							returnElement = groupUIElementFirst != null ? groupUIElementFirst : uiElementFirst;

						break;
				}

				return returnElement != null ? returnElement.AccessibilityInstance : null;
			}
			#endregion Navigate

		}
		#endregion AccessibilityInstance

	}
	#endregion DayHeaderUIElement Class
}
