using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
    /// <summary>
    /// A UIElement that represents a Month.
    /// </summary>
    public class MonthUIElement : UIElement
    {
        #region Data Members

        // The visible month
        private VisibleMonth visibleMonth = null;

		// The control that owns this element
		private UltraMonthViewMultiBase monthViewMulti = null;

        // The month
        private Month month = null;

        // The UIElement that is the real and actual meat of the month UIElement--
        // the area where the days are drawn.  If we have no month headers, then
        // this is the only child element. 
        //
        private MonthDayAreaUIElement monthDayAreaUIElement = null;

        // Whether the month displays leading or trailing days--on its own row
        private bool displaysLeadingDays = false;
        private bool displaysTrailingDays = false;

		// The metrics version of the control when the element was initialized
		private int metricsVersion = 0;

        // Cached visibility state of the scroll buttons
        private bool hasScrollButton = false;

		// Whether the month shows the day of week header
		private bool hasDayOfWeekHeader = true;

		// Whether place holders were visible when the element was initialized
		private bool displaysPlaceHolders = false;

		private System.Windows.Forms.AccessibleObject accessibleObject = null;

        #endregion Data Members

		#region Constructor

	    // The MinDate/MaxDate version of the calendar info when last checked
	    private int minDateMaxDateVersion = 0;
        /// <summary>
        /// Initializes a new <see cref="MonthUIElement"/>
        /// </summary>
        /// <param name="parent">The parent of the element</param>
        /// <param name="visibleMonth">VisibleMonth index</param>
        public MonthUIElement( UIElement parent, VisibleMonth visibleMonth )
            : base( parent )
        {
            // A null month is rejected up front because every cached flag below is read from it.
            if ( visibleMonth == null )
                throw new ArgumentNullException( );

            this.visibleMonth = visibleMonth;

            // The VisibleMonth is the primary context, so GetDescendant lookups keyed on a
            // VisibleMonth land on this element.
            this.PrimaryContext = this.visibleMonth;

            // The owning control is cast without a null check, so the constructor assumes the
            // element lives inside an UltraMonthViewMultiBase; the MetricsVersion read below
            // depends on it.
            this.monthViewMulti = base.ControlElement.UltraControl as UltraMonthViewMultiBase;
            this.displaysLeadingDays = this.visibleMonth.ShowsLeadingDays;
            this.displaysTrailingDays = this.visibleMonth.ShowsTrailingDays;
			// Snapshot of the control's metrics version; HasStateChanged compares against it to
			// decide whether the element must be rebuilt.
			this.metricsVersion = this.monthViewMulti.MetricsVersion;

            this.month = this.visibleMonth.Month;

            // Cache the visibility state of the scroll buttons
            this.hasScrollButton = this.monthViewMulti.MonthHeadersVisible
                && this.monthViewMulti.ScrollButtonsVisibleResolved
                && ( this.visibleMonth.Index == 0
                     || ( this.VisibleMonth.Row == 0 && this.visibleMonth.Col == this.monthViewMulti.MonthDimensionsResolved.Width - 1 ) );

            // Placeholder visibility and the day-of-week header flag are cached for the same
            // rebuild comparison in HasStateChanged.
            this.displaysPlaceHolders = this.monthViewMulti.PlaceHoldersVisible;
            this.hasDayOfWeekHeader = this.visibleMonth.HasDayOfWeekHeader;
        }

		#endregion Constructor

		/// <summary>
		/// Rebinds a reused element to another VisibleMonth and refreshes every cached value the
		/// constructor set, so the element can be recycled instead of created again.
		/// </summary>
		internal void Reset(VisibleMonth newContext)
		{
			// The check tests the current month rather than newContext, so a null newContext gets
			// past it and fails on the property reads that follow.
			if (this.visibleMonth == null)
				throw new ArgumentNullException();

			this.visibleMonth = newContext;
			this.PrimaryContext = newContext;

			// These values must be refreshed together; any one left stale would make
			// HasStateChanged compare against the previous month.
			this.displaysLeadingDays = this.visibleMonth.ShowsLeadingDays;
			this.displaysTrailingDays = this.visibleMonth.ShowsTrailingDays;
			this.metricsVersion = this.monthViewMulti.MetricsVersion;

			this.month = this.visibleMonth.Month;
			// Cache the visibility state of the scroll buttons
			this.hasScrollButton = this.monthViewMulti.MonthHeadersVisible &&
				this.monthViewMulti.ScrollButtonsVisibleResolved &&
				(this.visibleMonth.Index == 0 || (this.VisibleMonth.Row == 0 && this.visibleMonth.Col == this.monthViewMulti.MonthDimensionsResolved.Width - 1));

			this.displaysPlaceHolders = this.monthViewMulti.PlaceHoldersVisible;
			this.hasDayOfWeekHeader = this.visibleMonth.HasDayOfWeekHeader;
		}


		#region Month

        /// <summary>
        /// Returns the Month
        /// </summary>
        internal Month Month
        {
            get
            {
                return this.month;
            }
        }

        #endregion Month

		#region HasStateChanged

		/// <summary>
		/// Returns whether the state of a month element has changed in such a way that it should be re-created.
		/// </summary>
		/// <param name="newVisibleMonth">The month to compare with.</param>
		/// <returns>True of the month metrics have changed status.</returns>
		internal bool HasStateChanged( VisibleMonth newVisibleMonth )
		{
			// When no control or calendar info is reachable, the cached version is reused, so the
			// version comparison cannot report a change.
			UltraCalendarInfo calendarInfo = this.monthViewMulti != null ? this.monthViewMulti.CalendarInfo : null;
			int minDateMaxDateVersion = calendarInfo != null ? calendarInfo.MinDateMaxDateVersion : this.minDateMaxDateVersion;

			// A MinDate/MaxDate change forces a rebuild on its own. The cache is updated here, so
			// the same change is reported only on the first call after it happens.
			if (this.minDateMaxDateVersion != minDateMaxDateVersion)
			{
				this.minDateMaxDateVersion = minDateMaxDateVersion;
				return true;
			}

			// Any difference in leading or trailing day rows, control metrics, placeholder
			// visibility or the day-of-week header means the element's layout is out of date.
			return ( this.displaysLeadingDays != newVisibleMonth.ShowsLeadingDays ||
					this.displaysTrailingDays != newVisibleMonth.ShowsTrailingDays ||
					this.metricsVersion != this.monthViewMulti.MetricsVersion ||
					this.displaysPlaceHolders != this.monthViewMulti.PlaceHoldersVisible
					 || this.hasDayOfWeekHeader != newVisibleMonth.HasDayOfWeekHeader);
		}

		#endregion HasStateChanged

		#region HasScrollButton

		internal bool HasScrollButton
		{
			get { return this.hasScrollButton; }
		}

		#endregion HasScrollButton

		#region VisibleMonth

		/// <summary>
		/// Returns the VisibleMonth
		/// </summary>
		public VisibleMonth VisibleMonth
		{
			get
			{
				return this.visibleMonth;
			}
		}

		#endregion // VisibleMonth

		#region PositionChildElements

		/// <summary>
		/// Ensures that the children elements are gone and then places them in the appropriate locations. 
		/// </summary>
        protected override void PositionChildElements()
        {
            // The old children are captured first so existing header elements can be pulled out of
            // them and reused below.
            UIElementsCollection oldElements = this.ChildElements;

			//  Our invalidate method will dirty the elements collection, so we want
            //  reset the members before we dispose of the child elements so that
            //  we'll be able to reuse it instead of always blowing everything away.

            this.childElementsCollection = null;

            // The work rect starts as the full inner area; the header, if shown, takes its height
            // off the top, and the day area gets what is left.
            Rectangle localWorkRect = this.RectInsideBorders;

            // MonthSizeInfo supplies the header height. For example, an inner area 180 high with a
            // 20-pixel header leaves 160 for the day area, starting 20 lower.
            UltraMonthViewMultiBase.MetricInfo sizeInfo = this.monthViewMulti.MonthSizeInfo;

            // With headers hidden, the day area is the only child and fills the whole inner rect.
            if ( this.monthViewMulti.MonthHeadersVisible )
            {
                // The last element we obtained
                MonthHeaderAreaUIElement mhaElem = (MonthHeaderAreaUIElement)ExtractExistingElement( oldElements,
                    typeof( MonthHeaderAreaUIElement ), true );

                if ( mhaElem == null )
                {
                    mhaElem = new MonthHeaderAreaUIElement( this );
                }

                //We have to make it fit on the plot area element.  Basically, that means
                //that it should take the entire top portion of the month ui element.
                mhaElem.Rect = new Rectangle( localWorkRect.Left, localWorkRect.Top, localWorkRect.Width, sizeInfo.MonthHeaderSize.Height );

                localWorkRect.Y = localWorkRect.Y + sizeInfo.MonthHeaderSize.Height;
                localWorkRect.Height = localWorkRect.Height - sizeInfo.MonthHeaderSize.Height;

                this.ChildElements.Add( mhaElem );
            }

            // The day area element is kept on this instance and never taken from the old children,
            // so it is created once and only resized on later layouts.
            if ( this.monthDayAreaUIElement == null )
            {
                this.monthDayAreaUIElement = new MonthDayAreaUIElement( this );
            }

            this.monthDayAreaUIElement.Rect = localWorkRect;

            this.ChildElements.Add( this.monthDayAreaUIElement );
        }

        #endregion PositionChildElements

        /// <summary>
        /// Overriden. Determines whether we should continue a descendant search into the UIElement's
        /// children with the given context.
        /// </summary>
        /// <param name="type">The type of context we're looking for.</param>
        /// <param name="contexts">An array of possible contexts to look for.</param>
        /// <returns>
        /// <BR><B>True</B><BR>If the UIElement's PrimaryContext or of the given contexts is of the given type, and 
        /// the match conditions are satisifed, so we should continue the search. </BR>
        /// <BR><B>False</B><BR>The current UIElement's type does not match the requirements of the GetDescendant, 
        /// so the search down this path is not warrented.</BR>
        /// </returns>
        protected override bool ContinueDescendantSearch( System.Type type, object[] contexts )
        {
			// With no contexts or no month there is nothing to filter by, so the search continues.
			if ( contexts == null || this.month == null )
				return true;

			// Search the contexts to see if what we're looking for is in them.
			for ( int i = 0; i < contexts.Length; i++ )
			{
				// Only the first context of a recognised type decides the result; any later
				// contexts are never examined.
				if ( contexts[i] is DateTime )
				{
					// If the VisibleMonth is not null, use that.
					if ( this.visibleMonth != null )
						return this.visibleMonth.Contains( (DateTime)contexts[i] );
					else
						return ( this.month.Year.YearNumber == ( (DateTime)contexts[i] ).Year 
							  && this.month.MonthNumber == ( (DateTime)contexts[i] ).Month );
				}

				if ( contexts[i] is Day )
				{
					// If the VisibleMonth is not null, use that.
					if ( this.visibleMonth != null )
						return this.visibleMonth.Contains( ( (Day)contexts[i] ).Date );
					else
						return ( this.month.Year.YearNumber == ( (Day)contexts[i] ).Date.Year 
							  && this.month.MonthNumber == ( (Day)contexts[i] ).Date.Month );
				}

				if ( contexts[i] is Month )
					return ( this.month == (Month)contexts[i] );

				if ( contexts[i] is VisibleMonth )
					return ( this.visibleMonth == (VisibleMonth)contexts[i] );
			}

			// None of our checks applied, so continue search.
			return true;
		}


        /// <summary>
        /// Overloaded. First checks the first found context on the UIElement and the element's parents.
        /// </summary>
        /// <param name="type">The type of context to look for.</param>
        /// <param name="checkParentElements">Whether to search only on the element, or on the element's parents too.</param>
        /// <returns>The found context, or null if none.</returns>
        public override object GetContext(System.Type type, bool checkParentElements)
        {
            // Month and VisibleMonth come from this element's own fields rather than from
            // PrimaryContext.
            if(type == typeof(Month))
                return this.month;
            else if(type == typeof(VisibleMonth))
                return this.visibleMonth;

            // The parent is searched only when asked to; with no parent, null is returned.
            if(checkParentElements)
                if(this.Parent != null)
                    return this.Parent.GetContext(type);

            return null; // no context of requested type
        }

		#region DrawBackColor

		// The entire MonthUIElement is rendered by its child, 
		// the MonthDayAreaUIElement, so the MonthUIElement itself
		// shouldn't render anything. 
		/// <summary>
		/// Overriden. Draws no back color.
		/// </summary>
		/// <param name="drawParams">The draw parameters.</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{ }

		#endregion DrawBackColor


		#region #AccessibilityElement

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
		/// <summary>
		/// Returns the acccessible instance.
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
				// The accessible object is created once and cached. The control gets first say in
				// creating it, so it can supply a derived type.
				if (this.accessibleObject == null)
				{
					if (this.monthViewMulti != null)
						this.accessibleObject = this.monthViewMulti.CreateAccessibilityInstance(this);
					else
						this.accessibleObject = new MonthAccessibleObject(this).AccessibleObject;
				}
				return this.accessibleObject;
			}
		}
		#endregion //AccessibilityElement

		#region MonthAccessibleObject

		/// <summary>
		/// Accessible object that represents a month.
		/// </summary>
		public class MonthAccessibleObject : AccessibleObjectWrapper
		{
			private MonthUIElement monthUIElement = null;

			/// <summary>
			/// Initializes a new <see cref="MonthAccessibleObject"/>
			/// </summary>
			/// <param name="monthUIElement">The month element represented by this object.</param>
			public MonthAccessibleObject(MonthUIElement monthUIElement)
			{
				if (monthUIElement == null)
					throw new System.ArgumentNullException("monthElement");
				this.monthUIElement = monthUIElement;
			}

			#region MonthUIElement
			internal MonthUIElement MonthUIElement
			{
				get
				{
					return this.monthUIElement;
				}
			}
			#endregion //MonthUIElement

			#region Base Overrides

			#region Bounds

			/// <summary>
			/// Returns the screen bounds of the month.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					UIElement element = this.MonthUIElement;
					if (element == null)
						return Rectangle.Empty;

					System.Windows.Forms.Control c = element.Control;
					if (c == null || !c.IsHandleCreated)
						return Rectangle.Empty;

					return c.RectangleToScreen(element.ClipRect);
				}
			}
			#endregion //Bounds

			#region DefaultAction

			/// <summary>
			/// Returns the default action description.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					return string.Empty;
				}
			}

			#endregion //DefaultAction

			#region Description

			/// <summary>
			/// Returns the description.
			/// </summary>
			public override string Description
			{
				get
				{
					return null;
				}
			} 

			#endregion //Description

			#region DoDefaultAction

			/// <summary>
			/// Performs the default action.
			/// </summary>
			public override void DoDefaultAction()
			{
				System.Windows.Forms.AccessibleSelection flags = System.Windows.Forms.AccessibleSelection.TakeSelection;

				this.Select(flags);
			}

			#endregion //DoDefaultAction

			#region GetChild

			/// <summary>
			/// Returns the accessible object of the week at the specified index.
			/// </summary>
			/// <param name="index">The index of the week.</param>
			/// <returns>The accessible object of the week or null.</returns>
			public override System.Windows.Forms.AccessibleObject GetChild(int index)
			{
				// This bound lets index == count through; the check against weeks.Length below is
				// what actually rejects it.
				if (index < 0 || index > this.GetChildCount())
					return null;

				System.Windows.Forms.AccessibleObject child = null;
				
				VisibleMonth	month		= this.MonthUIElement.VisibleMonth;
				Week[]			weeks		= month.Weeks;
				if (index < 0 || index >= weeks.Length)
					return null;

				// get the corresponding week and return its accessible element
				Week week = weeks[index];
				if (week == null)
					return null;

				// A week is exposed only if its element currently exists in this month's tree;
				// otherwise null is returned.
				WeekUIElement	weekElement	= this.MonthUIElement.GetDescendant(typeof(WeekUIElement), week) as WeekUIElement;
				if (weekElement != null)
					child = weekElement.AccessibilityInstance;

				return child;
			} 

			#endregion //GetChild

			#region GetChildCount

			/// <summary>
			/// Returns the number of weeks in the month.
			/// </summary>
			/// <returns>The number of children.</returns>
			public override int GetChildCount()
			{
				 int count =  this.MonthUIElement.VisibleMonth.Weeks.Length;

				return count;
			}

			#endregion //GetChildCount 

			#region GetFocused

			/// <summary>
			/// Returns the focused child.
			/// </summary>
			/// <returns>If the month has focus, the accessible object of the day that has focus in that month.</returns>
			public override System.Windows.Forms.AccessibleObject GetFocused()
			{
				System.Windows.Forms.AccessibleObject child = null;

				UltraCalendarInfo calInfo = this.MonthUIElement.monthViewMulti.CalendarInfo;
				if (calInfo == null)
					return null;

				if (calInfo.ActiveDay != null)
				{
					DayUIElement dayUIElement = this.MonthUIElement.GetDescendant(typeof(DayUIElement), calInfo.ActiveDay) as DayUIElement;
					// The active day counts as focused only if its element is found inside this
					// month and is fully visible.
					if (dayUIElement != null && dayUIElement.IsFullyVisible)
						child = dayUIElement.AccessibilityInstance;
				}

				return child;
			}
			#endregion //GetFocused

			#region GetMarshallingControl

			/// <summary>
			/// Returns the marshalling Control that should be used when getting or setting information, as well as performing an action
			/// on the Control or the Control's AccessibilityObject.
			/// </summary>
			/// <returns>The control of the month element.</returns>
			protected override System.Windows.Forms.Control GetMarshallingControl()
			{
				return this.MonthUIElement.Control;
			}
			#endregion //GetMarshallingControl

			#region GetSelected

			/// <summary>
			/// Returns the selected object.
			/// </summary>
			/// <returns>This object if the month is selected, otherwise the focused child.</returns>
			public override System.Windows.Forms.AccessibleObject GetSelected()
			{
				AccessibleObject child = null;

				// if this month has selection return this object
				if ((this.State & System.Windows.Forms.AccessibleStates.Selected) == System.Windows.Forms.AccessibleStates.Selected)
					child = this.AccessibleObject;
				else
					child = this.GetFocused();

				return child;
			}
	 
			#endregion //GetSelected 

			#region Help

			/// <summary>
			/// Returns the help text.
			/// </summary>
			public override string Help
			{
				get
				{
					return null;
				}
			} 

			#endregion //Help

			#region HitTest

			/// <summary>
			/// Returns the child object at the specified screen coordinates.
			/// </summary>
			/// <param name="x">The horizontal screen coordinate.</param>
			/// <param name="y">The vertical screen coordinate.</param>
			/// <returns>The object at the point.</returns>
			public override System.Windows.Forms.AccessibleObject HitTest(int x, int y)
			{
				return base.HitTest(x, y);
			}
			#endregion //HitTest

			#region Name 

			/// <summary>
			/// Returns or sets the name of the month.
			/// </summary>
			public override string Name
			{
				get
				{
					// A name set explicitly through the setter takes precedence over the generated
					// "month year" text.
					string name = base.Name;
					if (name != null)
						return name;

					// MonthNumber is 1-based and MonthNames is 0-based; for example month 3 reads
					// MonthNames[2] and gives "March 2024" in an English culture.
					return System.Globalization.DateTimeFormatInfo.CurrentInfo.MonthNames[this.MonthUIElement.Month.MonthNumber - 1].ToString()
						+ " " + this.MonthUIElement.VisibleMonth.Month.Year.YearNumber;
					
				}
				set
				{
					base.Name = value;
				}
			}

			#endregion //Name

			#region Navigate

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">The direction of navigation.</param>
			/// <returns>The object navigated to.</returns>
			public override System.Windows.Forms.AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
			{
				System.Windows.Forms.AccessibleObject navigated = null;

				UltraMonthViewMultiBase monthViewMulti = this.MonthUIElement.monthViewMulti;
				if (monthViewMulti == null)
					return null;

				VisibleMonths visibleMonths = monthViewMulti.VisibleMonths;
				VisibleMonth visibleMonth = this.MonthUIElement.VisibleMonth;
				Size dimensions = monthViewMulti.MonthDimensionsResolved;
				int columnCount = dimensions.Width;
				int rowCount = dimensions.Height;
				int row = visibleMonth.Row;
				int col = visibleMonth.Col;
				int index = visibleMonth.Index;
				bool scrollButtonsVisible = monthViewMulti.ScrollButtonsVisibleResolved;
				bool isTopLeft = row == 0 && col == 0;
				// The top-left and top-right months border the left and right scroll buttons, so
				// arrow navigation can step out of the grid to them.
				bool isTopRight = row == 0 && col == columnCount - 1;

				switch (navdir)
				{
					case System.Windows.Forms.AccessibleNavigation.Right:
						if (col < columnCount - 1)
							navigated = visibleMonths[row, col + 1].AccessibilityObject;
						break;

					case System.Windows.Forms.AccessibleNavigation.Left:
						if (col > 0)
							navigated = visibleMonths[row, col - 1].AccessibilityObject;
						break;

					case System.Windows.Forms.AccessibleNavigation.Next:
						// The last month hands Next off to the control, which picks the object
						// that follows the month grid.
						if (index == visibleMonths.Count - 1)
							navigated = monthViewMulti.GetMonthNextAccessibleObject();
						else if (++index < visibleMonths.Count)
							navigated = visibleMonths[index].AccessibilityObject;
						break;

					case System.Windows.Forms.AccessibleNavigation.Previous:
						// Previous from the top-left month goes to the left month scroll button
						// only when the scroll buttons are shown.
						if (isTopLeft && scrollButtonsVisible)
							navigated = monthViewMulti.LeftMonthScrollButtonAccessibleObject;
						else if (--index >= 0)
							navigated = visibleMonths[index].AccessibilityObject;
						break;

					case System.Windows.Forms.AccessibleNavigation.Up:
						if (row > 0)
							navigated = visibleMonths[row - 1, col].AccessibilityObject;
						else if (isTopLeft && scrollButtonsVisible)
							navigated = monthViewMulti.LeftMonthScrollButtonAccessibleObject;
						else if (isTopRight && scrollButtonsVisible)
							navigated = monthViewMulti.RightMonthScrollButtonAccessibleObject;
						break;

					case System.Windows.Forms.AccessibleNavigation.Down:
						if (row < rowCount - 1)
							navigated = visibleMonths[row + 1, col].AccessibilityObject;
						else if (row == rowCount - 1)
							navigated = monthViewMulti.GetMonthDownAccessibleObject();
						break;
				}

				// Any direction not handled above falls back to the base navigation.
				if (navigated == null)
					navigated = base.Navigate(navdir);

				return navigated;
			}

			#endregion //Navigate

			#region Parent

			/// <summary>
			/// Returns the accessible object of the control.
			/// </summary>
			public override System.Windows.Forms.AccessibleObject Parent
			{
				get
				{
					System.Windows.Forms.Control control = this.MonthUIElement.Control;

					if (control == null || !control.IsHandleCreated)
						return null;

					return this.MonthUIElement.Control.AccessibilityObject;
				}
			}

			#endregion //Parent

			#region Role

			/// <summary>
			/// Returns the role of the month.
			/// </summary>
			public override System.Windows.Forms.AccessibleRole Role
			{
				get
				{
					return System.Windows.Forms.AccessibleRole.Table;
				}
			}
			#endregion //Role

			#region Select

			/// <summary>
			/// Modifies the selection of the month.
			/// </summary>
			/// <param name="flags">The selection flags.</param>
			public override void Select(System.Windows.Forms.AccessibleSelection flags)
			{
				if (!this.MonthUIElement.Enabled)
					return;

				UltraMonthViewMultiBase monthViewMulti = this.MonthUIElement.monthViewMulti;

                // Use the ISelectableItem interface so that this works for any selectable month
                ISelectableItem selectableItem = this.MonthUIElement.Month;
                // Selection requests on a month that cannot be selected are ignored.
                if ( selectableItem.IsSelectable == false)
                    return;

				// Each flag test is independent, so one call can issue several SelectItem calls in
				// the order RemoveSelection, TakeSelection, then Extend/Add.
				bool removeSelection = ((int)flags & (int)AccessibleSelection.RemoveSelection) == (int)AccessibleSelection.RemoveSelection;
				if (removeSelection)
                    monthViewMulti.SelectItem( selectableItem, false, true );

				bool takeSelection = ((int)flags & (int)AccessibleSelection.TakeSelection) == (int)AccessibleSelection.TakeSelection;
				if (takeSelection)
                    monthViewMulti.SelectItem( selectableItem, false, false );

				bool extendSelection = ((int)flags & (int)AccessibleSelection.ExtendSelection) == (int)AccessibleSelection.ExtendSelection;
				bool addSelection = ((int)flags & (int)AccessibleSelection.AddSelection) == (int)AccessibleSelection.AddSelection;
				if (addSelection || extendSelection)
                    monthViewMulti.SelectItem( selectableItem, extendSelection, addSelection );
			}

			#endregion //Select 

			#region State

			/// <summary>
			/// Returns the state of the month.
			/// </summary>
			public override System.Windows.Forms.AccessibleStates State
			{
				get
				{
					System.Windows.Forms.AccessibleStates state = System.Windows.Forms.AccessibleStates.None;

					if (!this.MonthUIElement.Enabled)
						state |= System.Windows.Forms.AccessibleStates.Unavailable;

                    ISelectableItem selectableItem = this.MonthUIElement.Month;
                    bool isSelectable = selectableItem.IsSelectable;
                    bool isSelected = selectableItem.IsSelected;

                    if ( isSelectable )
						state |= System.Windows.Forms.AccessibleStates.Selectable;

                    if ( isSelected )
						state |= System.Windows.Forms.AccessibleStates.Selected;

					// Empty bounds, such as when the control has no handle, are reported as
					// offscreen.
					if (this.Bounds.IsEmpty)
						state |= System.Windows.Forms.AccessibleStates.Offscreen;

					return state;
				}
			} 

			#endregion //State

			#region Value

			/// <summary>
			/// Returns the value of the month.
			/// </summary>
			public override string Value
			{
				get
				{
					return string.Empty;
				}
				set
				{
				}
			} 

			#endregion //Value

			#endregion //Base Overrides
		}
		#endregion //MonthAccessibleObject
	}
}
