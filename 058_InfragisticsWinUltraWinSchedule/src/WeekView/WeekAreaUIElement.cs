using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>
	/// UIElement of textual representation of the view.
	/// </summary>
	public class WeekAreaUIElement : UIElement
	{
        #region Member Variables

        private Week week = null;
		private int numRows = -1;
		private int numCols = -1;
		/// <summary>
		/// The value -1 means no day has been split into halves. Otherwise it holds the day of week
		/// placed in the bottom half.
		/// </summary>
		private short compressedDayOfWeek = -1;

		private AccessibleObject accessibleObject = null;

		#endregion //Member Variables

        #region Constructors

        /// <summary>
        /// Constructor for WeekAreaUIElement class.
        /// </summary>
        /// <param name="parent">UIElement - parent</param>
        /// <param name="week">The week displayed by the element.</param>
        public WeekAreaUIElement(UIElement parent, Week week)
            : base(parent)
        {
            this.week = week;
        }

        #endregion //Constructors

        #region Methods

        #region InitAppearance Method

        /// <summary>
        /// Resolves the final appearance for this UIElement.
        /// </summary>
        /// <param name="appearance">AppearanceData to which to make the call to MergeData()</param>
        /// <param name="requestedProps">Flags indicating which properties need to be resolved</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            UltraWeekView view = (UltraWeekView)this.Control;
			view.ResolveWeekAppearance( this.Week, ref appearance, ref requestedProps );
        }

        #endregion //InitAppearance Method

        #region PositionChildElements Method

        /// <summary>
        /// This is called by the Positionchildelements method to give subclasses a chance to do addtional initialization.
        /// </summary>
        protected override void PositionChildElements()
        {
            // Keep the current children so that day and note elements can be reused. Clearing the
            // collection makes the adds below start from empty.
            UIElementsCollection oldElements = this.ChildElements;

			this.childElementsCollection = null;

            // Add day ui elements
            this.AddDayUIElements(oldElements);

			// If we are not hiding the more activity indicators, ensure the day cell children are in place.
			//
			UltraScheduleControlBase scheduleControl = (UltraScheduleControlBase)this.Control;
			// More-activity indicators are added only after every day element has been positioned,
			// because each one belongs to a day cell.
			if ( scheduleControl.HideMoreActivityIndicator == false )
			{
				foreach ( UIElement element in this.ChildElements )
				{
					DayUIElement dayElement = element as DayUIElement;
					if (dayElement != null && dayElement.MoreActivityIndicatorVisible )
					{
						dayElement.AddMoreActivityUIElement();
					}
				}
			}

			// Notes are added last because their date range comes from the day elements created
			// before them.
			this.AddNoteUIElements(oldElements);
        }

        #endregion //PositionChildElements Method

		#region AddDayUIElements Method

		private void AddDayUIElements( UIElementsCollection oldElements )
		{
			UltraWeekView view = (UltraWeekView)this.Control;

			int visibleDaysCount = view.GetNumberOfVisibleDays();
			// Nothing is laid out when no day is visible, and the row and column counts stay as
			// they were.
			if ( visibleDaysCount == 0 )
				return;

			// Five and seven days use the grids for four and six days, with one cell split into
			// two halves. For example, 7 days fill a 3x2 grid of 6 cells, and one split cell holds
			// the extra day.
			bool hasSplitCell = ( visibleDaysCount == 5 || visibleDaysCount == 7 );

			switch ( visibleDaysCount )
			{
				case 1:
					this.numRows = 1;
					this.numCols = 1;
					hasSplitCell = false;
					break;
				case 2:
					this.numRows = 2;
					this.numCols = 1;
					hasSplitCell = false;
					break;
				case 3:
					this.numRows = 3;
					this.numCols = 1;
					hasSplitCell = false;
					break;
				case 4:
					this.numRows = 2;
					this.numCols = 2;
					hasSplitCell = false;
					break;
				case 5:
					this.numRows = 2;
					this.numCols = 2;
					hasSplitCell = true;
					break;
				case 6:
					this.numRows = 3;
					this.numCols = 2;
					hasSplitCell = false;
					break;
				case 7:
					this.numRows = 3;
					this.numCols = 2;
					hasSplitCell = true;
					break;
			}

			Rectangle rect = this.RectInsideBorders;
			// Integer division can leave a remainder. The last column and the last row take it.
			int rectWidth = rect.Width / this.numCols;
			int rectHeight = rect.Height / this.numRows;

		    DateTime date = view.GetFirstVisibleDayAsDateTime();
			this.compressedDayOfWeek = -1;
			
			bool saturdayAndSundayAreVisible = view.IsDayOfWeekVisible( DayOfWeekEnum.Saturday ) &&
				view.IsDayOfWeekVisible( DayOfWeekEnum.Sunday );
			int lastCol = this.numCols - 1;
			int lastRow = this.numRows - 1;

			for ( int col = 0; col < this.numCols; col++ )
			{
				int left = rect.Left + ( col * rectWidth );
				// For example, a width of 301 across 2 columns gives 150 for the first column and
				// 151 for the last.
				int width = (col != lastCol) ? rectWidth : rect.Width - ( ( this.numCols - 1 ) * rectWidth ) ;

				switch ( view.WeekDisplayMode )
				{
					case WeekDisplayMode.AllVisibleDays:
						break;
					// In half modes, the shown column takes the whole width. The hidden column
					// still gets day elements, but with a width of zero.
					case WeekDisplayMode.FirstHalf:
						
						if ( col == 0 )
						{
							left = rect.Left;
							width = rect.Width;
						}
						else
							width = 0;

						break;
					case WeekDisplayMode.SecondHalf:
						if ( col == 0 )
							width = 0;
						else
						{
							left = rect.Left;
							width = rect.Width;
						}
						break;
				}

				for ( int row = 0; row < this.numRows; row++ )
				{
					int top = rect.Top + ( row * rectHeight );
					int height = (row != lastRow) ? rectHeight :  rect.Height - ( ( this.numRows - 1 ) * rectHeight );

					Rectangle dayRect = new Rectangle( left, top, width, height );
					
					// The split cell is Saturday when both weekend days are visible. Otherwise it
					// is the bottom-right cell, which holds the last two days.
					if ( hasSplitCell && 
						(
							( (saturdayAndSundayAreVisible) && date.DayOfWeek == System.DayOfWeek.Saturday ) ||
							( (!saturdayAndSundayAreVisible) && row == lastRow && col == lastCol )
						)
					  )
					{
						Rectangle topRectangle = dayRect;
						topRectangle.Height = dayRect.Height / 2;
						Rectangle bottomRectangle = new Rectangle( dayRect.Left, topRectangle.Bottom,dayRect.Width, dayRect.Height- topRectangle.Height );

						this.CreateDayUIElement( oldElements, date, topRectangle, row, col, DaySizeAndPositionInfo.TopHalfOfRow );
						// The date moves forward here and again below, so a split cell uses up two
						// days.
						date = view.GetNextVisibleDay( date );
						
						this.CreateDayUIElement( oldElements, date, bottomRectangle, row, col, DaySizeAndPositionInfo.BottomHalfOfRow );
						// Records the bottom-half day so callers can tell which day shares a cell.
						this.compressedDayOfWeek = (short) date.DayOfWeek;
					}
					else
					{
						this.CreateDayUIElement( oldElements, date, dayRect, row, col, DaySizeAndPositionInfo.Normal );
					}

					date = view.GetNextVisibleDay( date );
				}
			}
		}
		#endregion //AddDayUIElements Method

		#region CreateDayUIElement Method

		private void CreateDayUIElement( UIElementsCollection oldElements, DateTime date, Rectangle rect, 
			int row, int col, DaySizeAndPositionInfo position )
		{
			// An existing day element is reused when one is available, to avoid creating a new
			// element on each layout.
			DayUIElement dayUIElement = 
				(DayUIElement)UIElement.ExtractExistingElement(oldElements, typeof(DayUIElement), true);

			if (dayUIElement == null)
				dayUIElement = new DayUIElement(this,date,row, col, position);
			else
				dayUIElement.ReInitializeElement( date, row, col, position );

			dayUIElement.Rect = rect;

			this.ChildElements.Add( dayUIElement );
		}
		#endregion //CreateDayUIElement Method

        #region Week

        /// <summary>
        /// Gets the <see cref="Week"/> associated to the element.
        /// </summary>
        public Week Week { get { return this.week; } }

        #endregion //Week

        #region ReInitializeElement
        internal void ReInitializeElement(Week week, Rectangle rect)
        {
            this.week = week;
            this.Rect = rect;
			// The layout values go back to their unset state until the next positioning fills
			// them.
			this.numRows = -1;
			this.numCols = -1;
			this.compressedDayOfWeek = -1;
        }
        #endregion ReInitializeElement

		#region CanMergeAdjacentBorders


		internal bool CanMergeAdjacentBorders()
		{
			UltraWeekView view = (UltraWeekView)this.Control;

			UIElementBorderStyle borderStyleDay = view.BorderStyleDayResolved;

            // Borders can only be merged for these three day border styles.
            if (borderStyleDay == UIElementBorderStyle.Inset ||
                borderStyleDay == UIElementBorderStyle.Solid ||
                borderStyleDay == UIElementBorderStyle.Raised)
                return true;
            else
                return false;

		}

		#endregion // CanMergeAdjacentBorders

		#region GetNumberOfRows

		internal int GetNumberOfRows()
		{
			return this.numRows;
		}

		#endregion // GetNumberOfRows

		#region GetNumberOfColumns

		internal int GetNumberOfColumns()
		{
			return this.numCols;
		}

		#endregion // GetNumberOfColumns

		#region GetCompressedDayOfWeek

		internal short GetCompressedDayOfWeek()
		{
			return this.compressedDayOfWeek;
		}

		#endregion // GetCompressedDayOfWeek

		#endregion // Methods

		#region Class WeekAreaAccessibleObject

		/// <summary>
		/// The AccesssibleObject for the WeekAreaUIElement
		/// </summary>
		public class WeekAreaAccessibleObject : UIElementAccessibleObject
		{
			#region Member Variables

			private WeekAreaUIElement weekAreaUIElement;

			#endregion // Member Variables

			#region Constructor

			/// <summary>
			/// Creates an instance of WeekAreaAccessibleObject
			/// </summary>
			/// <param name="weekAreaUIElement">The element on which to base the accessible object.</param>
			public WeekAreaAccessibleObject(WeekAreaUIElement weekAreaUIElement)
				: base(weekAreaUIElement, AccessibleRole.Grouping, "Week Area")
			{
				if (weekAreaUIElement == null)
					throw new ArgumentNullException("weekAreaUIElement");

				this.weekAreaUIElement = weekAreaUIElement;
			}

			#endregion 

			#region GetChild

			/// <summary>
			/// Returns the specified child accessibility object.
			/// </summary>
			/// <param name="index">Index value of the child to return.</param>
			/// <returns>Specified child accessibility object.</returns>
			public override AccessibleObject GetChild(int index)
			{
				// Children map one to one onto the element's child elements, including day and
				// note elements.
				return this.weekAreaUIElement.ChildElements[index].AccessibilityInstance;
			}

			#endregion // GetChild

			#region GetChildCount

			/// <summary>
			/// Returns the number of children in the accessible object.
			/// </summary>
			/// <returns>Number of children.</returns>
			public override int GetChildCount()
			{
				// The count is zero when the element is not hosted in a week view.
				UltraWeekView weekView = this.weekAreaUIElement.Control as UltraWeekView;
				if (weekView == null)
					return 0;

				return this.weekAreaUIElement.ChildElements.Count;
			}

			#endregion // GetChildCount

			#region GetFocused

			/// <summary>
			/// Returns the object that has the keyboard focus.
			/// </summary>
			/// <returns>AccessibleObject.</returns>
			public override AccessibleObject GetFocused()
			{
				UltraWeekView weekView = this.weekAreaUIElement.Control as UltraWeekView;
				if (weekView == null)
					return null;

				// Focus goes to the element of the active day. The result is null if that day is
				// not shown in this week.
				Day day = weekView.CalendarInfo.ActiveDay;

				DayUIElement focused = this.weekAreaUIElement.GetDescendant(typeof(DayUIElement), day) as DayUIElement;

				if (focused != null)
					return focused.AccessibilityInstance.GetFocused();

				return null;
			}

			#endregion // GetFocused

			#region GetSelected
			/// <summary>
			/// Returns the currently selected child.
			/// </summary>
			/// <returns>AccessibleObject.</returns>
			public override AccessibleObject GetSelected()
			{
				UltraWeekView weekView = this.weekAreaUIElement.Control as UltraWeekView;
				if (weekView == null)
					return null;

				Day day = weekView.CalendarInfo.ActiveDay;

				DayUIElement selected = this.weekAreaUIElement.GetDescendant(typeof(DayUIElement), day) as DayUIElement;

				if (selected != null)
					return selected.AccessibilityInstance.GetSelected();

				return null;
			}

			#endregion // GetSelected

			#region Navigate

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">One of the AccessibleNavigation values.</param>
			/// <returns>AccessibleObject at the specified navigation direction.</returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				switch (navdir)
				{
					case AccessibleNavigation.Up:
					case AccessibleNavigation.Previous:
						// Moving up or back goes to the owner's header drop-down button, when
						// there is one.
						UIElement weekUI = this.weekAreaUIElement.GetAncestor(typeof(MonthViewSingle.OwnerUIElement));
						if (weekUI != null)
						{
							UIElement headerButton = weekUI.GetDescendant(typeof(MonthViewSingle.OwnerHeaderDropDownButtonUIElement));
							if (headerButton != null)
								return headerButton.AccessibilityInstance;
						}
						break;

					case AccessibleNavigation.Next:
						UltraWeekView weekView = this.weekAreaUIElement.Control as UltraWeekView;
						if (weekView != null)
							return weekView.ActivitiesAccessibleObject;

						break;
				}

				return base.Navigate(navdir);
			}

			#endregion // Navigate

			#region State

			/// <summary>
			/// Gets the state of the accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = AccessibleStates.None;

					UltraWeekView weekView = this.weekAreaUIElement.Control as UltraWeekView;
					if (weekView == null)
						return state;

					// A disabled view is reported as unavailable, and visibility is then not
					// checked.
					if (!weekView.Enabled)
						state |= AccessibleStates.Unavailable;
					else if (!weekView.Visible)
						state |= AccessibleStates.Invisible;

					if (this.Bounds.IsEmpty)
						state |= AccessibleStates.Offscreen;

					return state;
				}
			}

			#endregion // State
		}

		#endregion // Class WeekAreaAccessibleObject

		#region AddNoteUIElements Method

		private void AddNoteUIElements(UIElementsCollection oldElements)
		{
			UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
			UltraCalendarInfo info = monthView != null ? monthView.CalendarInfo : null;
			if (info == null)
				return;

			// determine start and end day based on rect
			UIElementsCollection children = this.ChildElements;
			DayUIElement dayUIElement = null;

			// The bounds start reversed so that the first day found sets both of them. The loop
			// leaves them as the earliest and latest displayed dates.
			DateTime startDate = DateTime.MaxValue;
			DateTime endDate = DateTime.MinValue;
			for (int i = 0; i < children.Count; i++)
			{
				dayUIElement = children[i] as DayUIElement;
				if (dayUIElement != null)
				{
					DateTime dayDate = dayUIElement.Date;
					if (dayDate < startDate)
						startDate = dayDate;

					if (dayDate > endDate)
						endDate = dayDate;
				}
			}

			// get the notes that are in the day range
			Owner owner = this.GetContext(typeof(Owner)) as Owner;
			// Only the notes for this element's owner are fetched. The owner can be null when
			// there is no owner context.
			NotesSubsetCollection notes = info.GetNotesInRange(startDate, endDate, owner);

			// iterate notes and create/position corresponding note element
			for (int i = 0; i < notes.Count; i++)
			{
				Note note = notes[i];

				// get an existing UIElement for this note (use the note object as key to alllow
				//  for entities to have a note element as a child - nested virtual elements)
				//
				MonthViewSingle.NoteUIElement noteElement = 
                    UIElement.ExtractExistingElement(oldElements, typeof(MonthViewSingle.NoteUIElement), true, note) as MonthViewSingle.NoteUIElement;

				// create a new one if it doesn't exist.
				//
				if (noteElement == null)
					noteElement = new MonthViewSingle.NoteUIElement(this, note);

				// position in one day (it will be resized to the continuation of that day)
				//
				noteElement.Rect = Rectangle.Empty;

				// add it to the child collection
				//
				children.Add(noteElement);
			}
		}
		#endregion //AddNoteUIElements	

		#region UIRole
		/// <summary>
		/// Gets the AppStyling UIRole object for this element.
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase controlRole = scheduleControl != null ? scheduleControl.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole styleRole = ScheduleControlBaseApplicationStylingRole.ScheduleWeek;
				return controlRole.GetRole(styleRole);
			}
		}
		#endregion //UIRole

		#region IsAccessibleElement

		/// <summary>
		/// Returns a value indicating if this element should be reported to Microsoft UI Automation clients. This applies when an accessibility utility such as Microsoft Magnifier or Microsoft Narrator is running.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get { return true; }
		}
		#endregion //IsAccessibleElement

		#region AccessibilityInstance
		/// <summary>
		/// Returns an object that implements the <see cref="AccessibleObject"/> interface for this element.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				if (this.accessibleObject == null)
				{
					UltraWeekView weekView = this.Control as UltraWeekView;

					if (weekView != null)
						this.accessibleObject = weekView.CreateAccessibilityInstance(this);
					else
						this.accessibleObject = new WeekAreaAccessibleObject(this).AccessibleObject;
				}

				return this.accessibleObject;
			}
		}
		#endregion // AccessibilityInstance
	}
}
