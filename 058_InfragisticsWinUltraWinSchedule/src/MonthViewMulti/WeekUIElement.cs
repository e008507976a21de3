namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Windows.Forms;
	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.AppStyling;


	/// <summary>
	/// UIElement for a <see cref="Week"/> object.
	/// </summary>
	/// <seealso cref="Week"/>
	public class WeekUIElement : UIElement
	{
		static internal AppearanceData defaultAppData;

		/// <summary>
		/// These are the fallback colors for week rows: a transparent back color, and window text
		/// for the fore and border colors.
		/// </summary>
		static WeekUIElement()
		{
			AppearanceData appData = new AppearanceData();

			appData.BackColor		= Color.Transparent;
			appData.ForeColor		= SystemColors.WindowText;
			appData.BorderColor		= SystemColors.WindowText;

			defaultAppData = appData;


        }

		#region Private Variables

		private Week week = null;
		private int visibleWeekNumber = 0;


		private UltraMonthViewMultiBase monthViewMulti = null;


		#region AccessibleObject

		private AccessibleObject accessibleObject = null;

		#endregion // AccessibleObject

			
		#endregion Private Variables

		#region Constructor

		/// <summary>
		/// Constructs an instance of <see cref="WeekUIElement"/>.
		/// </summary>
		/// <param name="parent">Parent element</param>
		/// <param name="week">Week object</param>
		/// <param name="visibleWeekNumber">Week number in the display, 0 relative</param>
		public WeekUIElement(UIElement parent, Week week, int visibleWeekNumber) : base(parent)
		{
			this.week = week;
			this.visibleWeekNumber = visibleWeekNumber;

			// The control element's control is assumed to be an UltraMonthViewMultiBase, and the
			// cast throws otherwise.
			this.monthViewMulti = (UltraMonthViewMultiBase)this.ControlElement.UltraControl;

			this.PrimaryContext = week;
		}
		#endregion Constructor

		#region Properties

			#region Public

		/// <summary>
		/// Week number in the display, 0 relative
		/// </summary>
		/// <value>
		/// Zero based week number in the current month display
		/// </value>
		public int VisibleWeekNumber
		{
			get { return this.visibleWeekNumber; }
		}

		/// <summary>
		/// Reset lets the element be reused for a different week without creating a new one. The
		/// context is updated too, so lookups by week find this element.
		/// </summary>
		internal void Reset(Week week, int visibleWeekNumber)
		{
			this.week = week;
			this.visibleWeekNumber = visibleWeekNumber;

			this.PrimaryContext = week;
            
		}

		/// <summary>
		/// <see cref="Week"/> object associated wth this element
		/// </summary>
		/// <value>
		/// <see cref="Week"/> object
		/// </value>
		public Week Week
		{
			get
			{
				return this.week;
			}
		}



			#endregion // Public

		#endregion // Properties

		#region Methods

			#region Public

		#region PositionChildElements
		/// <summary>
		/// Positions child elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			// The old children are kept aside so their elements can be pulled out and reused
			// through Reset rather than rebuilt on each layout.
			UIElementsCollection oldChildElements = this.ChildElements;
			this.childElementsCollection = null;

			Rectangle bounds = this.RectInsideBorders;

			UltraMonthViewMultiBase.MetricInfo metricInfo = this.monthViewMulti.MonthSizeInfo;

			// The week number cell takes its width from the left of the row, and the day area gets
			// the rest. With a 20 pixel number cell, a 160 pixel row leaves 140 pixels for the
			// days.
			if (metricInfo.ShowWeekNumberArea)
			{
				Size weekNumberSize = metricInfo.WeekNumberSize;

				Size weekAreaSize = metricInfo.WeekAreaSize;

				WeekNumberUIElement weekNumberUIElement = (WeekNumberUIElement)
					UIElement.ExtractExistingElement(oldChildElements, typeof(WeekNumberUIElement), true);

				if (null == weekNumberUIElement)
					weekNumberUIElement = new WeekNumberUIElement(this, this.week.WeekNumber);
				else
					weekNumberUIElement.Reset(this.week.WeekNumber);

				weekNumberUIElement.Rect = new Rectangle(bounds.X, bounds.Y, weekNumberSize.Width, bounds.Height);

				bounds.X += weekNumberSize.Width;
				bounds.Width -= weekNumberSize.Width;

				this.ChildElements.Add(weekNumberUIElement);
			}


			DayAreaUIElement dayAreaUIElement = (DayAreaUIElement)
				UIElement.ExtractExistingElement(oldChildElements, typeof(DayAreaUIElement), true);

			if (null == dayAreaUIElement)
				dayAreaUIElement = new DayAreaUIElement(this, this.visibleWeekNumber);
			else
				dayAreaUIElement.Reset(this.visibleWeekNumber);

			this.ChildElements.Add(dayAreaUIElement);

			dayAreaUIElement.Rect = bounds;
		}
		#endregion // PositionChildElements
		#endregion Public

			#region Internal

		#endregion Internal

		#endregion Methods

		#region SelectableItem
		/// <summary>
		/// Returns associated ISelectableItem.
		/// </summary>
		public override ISelectableItem SelectableItem
		{
			// When week selection is off, the parent's selectable item is returned, so a click on
			// the row selects whatever the parent selects.
			get
			{
				// The week is only selectable when AllowWeekSelection is set on the control.
				// 
				if ( this.monthViewMulti.AllowWeekSelection )
				{
					// If UseAlternateSelectedDateRanges is true then return the alternate selectable item.
					// 
					if ( this.monthViewMulti.UseAlternateSelectedDateRanges )
						return this.Week.AlternateSelectableItem;
					else
						return this.Week;
				}
				else if ( null != this.Parent )
					return this.Parent.SelectableItem;
				else
					return null;
			}
		}
		#endregion // SelectableItem

		#region InitAppearance

		/// <summary>
		/// Initializes the appearance
		/// </summary>
		/// <param name="appearance">Appearance structure to initialize</param>
		/// <param name="requestedPropFlags">Appearance properties to resolve</param>
		protected override void InitAppearance(ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedPropFlags )
		{
			this.monthViewMulti.ResolveWeekAppearance( this.Week, ref appearance, ref requestedPropFlags );
		}
		#endregion // InitAppearance

		#region IsAccessibleElement
		/// <summary>
		/// Returns true.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get { return true; }
		}
		#endregion //IsAccessibleElement

		#region AccessibilityInstance

		/// <summary>
		/// Returns the AccessibleObject for the element.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				// The accessible object is created once and cached for the life of this element,
				// including across Reset calls.
				if ( null == this.accessibleObject )
				{
					if ( null != this.monthViewMulti )
						this.accessibleObject = this.monthViewMulti.CreateAccessibilityInstance( this );
					else
						this.accessibleObject = new WeekUIElement.WeekAccessibleObject( this ).AccessibleObject;
				}

				return this.accessibleObject;
			}
		}

		#endregion // AccessibilityInstance

		internal DayUIElement [] VisibleDayElements
		{
			get
			{
				ArrayList list = new ArrayList( );

				DayAreaUIElement dayAreaElement = this.GetDescendant( typeof( DayAreaUIElement ) ) as DayAreaUIElement;

				// Before the day area is positioned there are no day elements, and callers treat
				// null as having no children.
				if ( null == dayAreaElement )
					return null;

				foreach ( UIElement childElem in dayAreaElement.ChildElements )
				{
					DayUIElement dayElem = childElem as DayUIElement;

					if ( null != dayElem )
						list.Add( dayElem );
				}

				// The day elements are sorted by date so that accessible child index 0 is always
				// the earliest day, whatever order the day area stored them in.
				list.Sort( new WeekUIElement.DayUIElementDateComparer( ) );

				return (DayUIElement [])list.ToArray( typeof( DayUIElement ) );
			}
		}

        internal AccessibleObject GetWeekAccessibleObject( VisibleMonth visibleMonth, int weekIndex )
		{
            AccessibleObject result = null;

			MonthUIElement monthElem = visibleMonth.UIElement;

			if ( null == monthElem )
				return null;

			// An out-of-range index gives null rather than throwing, so callers may pass an index
			// that the target month lacks, such as the last week of a shorter month.
			if ( weekIndex < 0 || weekIndex >= monthElem.VisibleMonth.Weeks.Length )
				return null;

			Week week = monthElem.VisibleMonth.Weeks[ weekIndex ];

			// The week object is the element's context, so this finds the row element shown for
			// that week, if one has been created.
			WeekUIElement weekElem = monthElem.GetDescendant( typeof( WeekUIElement ), week ) as WeekUIElement;

			if ( null != weekElem )
				result = weekElem.AccessibilityInstance;

			return result;
		}

		/// <summary>
		/// Returns the application styling role of the element.
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase scheduleControl = UltraMonthViewMultiBase.GetMonthViewMultiBase(this.Control);

				UltraScheduleControlRoleBase controlRole = scheduleControl != null ? scheduleControl.ScheduleControlRole : null;

				ScheduleControlBaseApplicationStylingRole role = ScheduleControlBaseApplicationStylingRole.ScheduleWeek;

				return controlRole.GetRole(role);

			}
		}


		#region WeekAccessibleObject Class

		/// <summary>
		/// Accessible object for a <see cref="WeekUIElement"/>.
		/// </summary>
		public class WeekAccessibleObject : AccessibleObjectWrapper
		{
			#region Private Vars
			private WeekUIElement weekUIElement = null;
			#endregion //Private Vars

			#region Constructor

			/// <summary>
			/// Initializes a new <see cref="WeekAccessibleObject"/> object.
			/// </summary>
			public WeekAccessibleObject( WeekUIElement weekUIElement )
			{
				if ( null == weekUIElement )
					throw new ArgumentNullException( "monthHeaderAreaElement" );

				this.weekUIElement = weekUIElement;
			}

			#endregion //Constructor

			#region Bounds

			/// <summary>
			/// Retrieves the location of this accessible object.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					UIElement uiElement = this.WeekUIElement;

					if ( null == uiElement )
						return Rectangle.Empty;

					Control control = uiElement.Control;

					if ( null == control ||
						control.IsHandleCreated == false )
						return Rectangle.Empty;

					// ClipRect is in control client coordinates, and accessibility clients expect
					// screen coordinates.
					return control.RectangleToScreen( uiElement.ClipRect );
				}
			}

			#endregion //Bounds

            #region DefaultAction

			/// <summary>
			/// Retrieves the default action for this accessible object.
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
			/// Retrieves the description text of this accessible object.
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
			/// Performs the default action associated with this accessible object.
			/// </summary>
			public override void DoDefaultAction()
			{
				AccessibleSelection flags = AccessibleSelection.TakeSelection;
				this.Select( flags );
			}

			#endregion DoDefaultAction

			#region GetChild

			/// <summary>
			/// Returns the specified AccessibleObject child.
			/// </summary>
			/// <param name="index">Index of child AccessibleObject</param>
			/// <returns>AccessibleObject at specific index or null</returns>
			public override AccessibleObject GetChild( int index )
			{
				AccessibleObject result = null;

				// The bound allows index equal to the count; the length check below is what keeps
				// that index out of the array.
				if ( index < 0 || index > this.GetChildCount() )
					return null;

				DayUIElement[] days = this.WeekUIElement.VisibleDayElements;

				if ( null != days && index < days.Length )
					result = days[ index ].AccessibilityInstance;

				return result;
			}

			#endregion GetChild

			#region GetChildCount

			/// <summary>
			/// Returns the count of child objects.
			/// </summary>
			public override int GetChildCount()
			{
				DayUIElement[] days = this.WeekUIElement.VisibleDayElements;

				return null != days ? days.Length : 0;
			}

			#endregion GetChildCount

            #region GetFocused

			/// <summary>
			/// Retrieves the object that has the keyboard focus.
			/// </summary>
			public override AccessibleObject GetFocused()
			{
				AccessibleObject result = null;

                UltraCalendarInfo calInfo = this.WeekUIElement.monthViewMulti.CalendarInfo;

				if ( null == calInfo )	
					return null;

				if ( null != calInfo.ActiveDay )
				{
					// Only a fully visible active day counts as focused, so a day that is clipped
					// or belongs to another week gives null.
					DayUIElement dayElem = this.WeekUIElement.GetDescendant( typeof( DayUIElement ), calInfo.ActiveDay ) as DayUIElement;

					if ( null != dayElem && dayElem.IsFullyVisible )
						result = dayElem.AccessibilityInstance;
				}

				return result;
			}

			#endregion //GetFocused

			#region GetMarshallingControl
            ///<summary>
            ///Gets the control that can be used f marshalling your calls to the main thread.
            ///</summary>
            protected override System.Windows.Forms.Control GetMarshallingControl()
            {
                return this.WeekUIElement.Control;
            }
			#endregion //GetMarshallingControl

            #region GetSelected

			/// <summary>
			/// Retrieves the selected child of this accessible object.
			/// </summary>
			public override AccessibleObject GetSelected()
			{
				AccessibleObject result = null;

				// When the whole week is selected the week itself is reported. Otherwise the
				// focused day stands in for the selection.
				if ( ( this.State & AccessibleStates.Selected ) == AccessibleStates.Selected )
					result = base.AccessibleObject;
				else
					result = GetFocused( );

				return result;
			}

			#endregion //GetSelected

            #region Help

			/// <summary>
			/// Retrieves the help text for this accessible object.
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
			/// Retrieves the child object that lies under a specified point.
			/// </summary>
			/// <param name="x">x coordinate</param>
			/// <param name="y">y coordinate</param>
			/// <returns>AccessibleObject</returns>
			public override AccessibleObject HitTest( int x, int y )
			{
				return base.HitTest( x, y );
			}

			#endregion //HitTest

            #region Name

			/// <summary>
			/// Retrieves text that identifies the object
			/// </summary>
			public override string Name
			{
				get
				{
					string retVal = base.Name;

					// A name set explicitly wins. Otherwise the name is built from the week's
					// first and last dates, and the week number is included only when week numbers
					// are shown on the control.
					if ( null == retVal )
					{
						bool showNumbers = false;

						UltraMonthViewMultiBase monthView = this.WeekUIElement.monthViewMulti;

						if ( null != monthView )
							showNumbers = monthView.WeekNumbersVisible;

						Week week = this.WeekUIElement.Week;

						if ( showNumbers )
							retVal = SR.GetString( "Accessible_Name_Week" ) + " " + week.WeekNumber.ToString( "d1" ) + " " + week.FirstDate.ToLongDateString( ) + " - " + week.LastDate.ToLongDateString( );
						else
							retVal = SR.GetString( "Accessible_Name_WeekOf" ) + " " + week.FirstDate.ToLongDateString( ) + " - " + week.LastDate.ToLongDateString( );
					}

					return retVal;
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
			/// <param name="navdir">Relative direcion</param>
			/// <returns>AccessibleObject or null</returns>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				AccessibleObject result = null;

				// Without an owning control there is no month layout or selection to navigate
				// with, so no object is returned.
				UltraMonthViewMultiBase monthView = this.WeekUIElement.monthViewMulti;

				if ( null == monthView )
					return null;

				MonthUIElement monthElem = this.WeekUIElement.GetAncestor( typeof( MonthUIElement ) ) as MonthUIElement;

				if ( null == monthElem )
					return null;

				VisibleMonths months = monthView.VisibleMonths;
				VisibleMonth month = monthElem.VisibleMonth;

				Size monthDimensions = monthView.MonthDimensionsResolved;
				int numCols = monthDimensions.Width;
				int numRows = monthDimensions.Height;

				int r = month.Row;
				int c = month.Col;
				int monthIndex = month.Index;

				Week[] weeks = month.Weeks;
                ArrayList weekList = new ArrayList(weeks);
				int numWeeks = weekList.Count;
                int weekIndex = weekList.IndexOf(this.WeekUIElement.Week);

				// Left and Right keep the same week index in the side-by-side month, so row 3 of
				// one month goes to row 3 of the next. Nothing is returned when that month has
				// fewer weeks.
				switch ( navdir )
				{
					case AccessibleNavigation.Right:
                        if (c < numCols - 1)
                        {
                            VisibleMonth adjMonth = months[r, c + 1];
                            if (weekIndex < adjMonth.Weeks.Length)
                                result = this.WeekUIElement.GetWeekAccessibleObject(adjMonth, weekIndex);
                        }
                        break;

                    case AccessibleNavigation.Left:
                        if (c > 0)
                        {
                            VisibleMonth adjMonth = months[r, c - 1];
                            if (weekIndex < adjMonth.Weeks.Length)
                                result = this.WeekUIElement.GetWeekAccessibleObject(adjMonth, weekIndex);
                        }
                        break;

                    // Next and Previous walk the months in index order and cross into the next or
                    // previous month at its first or last week, so they run through every visible
                    // week in a line.
                    case AccessibleNavigation.Next:
                        if (weekIndex < weeks.Length - 1)
                            result = this.WeekUIElement.GetWeekAccessibleObject(month, weekIndex + 1);
                        else if ((monthIndex + 1) < months.Count)
                        {
                            VisibleMonth adjMonth = months[monthIndex + 1];
                            result = this.WeekUIElement.GetWeekAccessibleObject(adjMonth, 0);
                        }
                        break;

                    case AccessibleNavigation.Previous:
                        if (weekIndex > 0)
                            result = this.WeekUIElement.GetWeekAccessibleObject(month, weekIndex - 1);
                        else if ((monthIndex - 1) >= 0)
                        {
                            VisibleMonth adjMonth = months[monthIndex - 1];
                            result = this.WeekUIElement.GetWeekAccessibleObject(adjMonth, adjMonth.Weeks.Length - 1);
                        }
                        break;

					// Up and Down move within the month first and only cross into the month
					// directly above or below in the same column, landing on its last or first
					// week.
					case AccessibleNavigation.Up:
                        if (weekIndex > 0)
                            result = this.WeekUIElement.GetWeekAccessibleObject(month, weekIndex - 1);
                        else if (r > 0)
                        {
                            VisibleMonth adjMonth = months[r - 1, c];
                            result = this.WeekUIElement.GetWeekAccessibleObject(adjMonth, adjMonth.Weeks.Length - 1);
                        }
						break;

					case AccessibleNavigation.Down:
                        if (weekIndex < weeks.Length - 1)
                            result = this.WeekUIElement.GetWeekAccessibleObject(month, weekIndex + 1);
                        else if (r < numRows - 1)
                        {
                            VisibleMonth adjMonth = months[r + 1, c];
                            result = this.WeekUIElement.GetWeekAccessibleObject(adjMonth, 0);
                        }
						break;
				}

				// Any direction not handled above, or a move past the edge of the month grid, is
				// left to the base navigation.
				if ( null == result )
					result = base.Navigate( navdir );

				return result;
			}

			#endregion //Navigate

            #region Parent

			/// <summary>
			/// Retrieves the parent of this accessible object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					AccessibleObject result = null;
					MonthUIElement monthElem = this.WeekUIElement.GetAncestor( typeof( MonthUIElement ) )
						as MonthUIElement;
					if ( null != monthElem )
						result = monthElem.AccessibilityInstance;
					
					return result;
				}
			}

			#endregion //Parent

            #region Role

			/// <summary>
			/// Returns the role of this accessible object.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.Row;
				}
			}

			#endregion //Role

			#region Select

			/// <summary>
			/// Selects the selected accessible object.
			/// </summary>
			/// <param name="flags">AccessibleSelection</param>
			public override void Select( AccessibleSelection flags )
			{
				// A disabled week ignores selection requests.
				if ( false == this.WeekUIElement.Enabled )
					return;

				UltraMonthViewMultiBase monthView = this.WeekUIElement.monthViewMulti;
				ISelectableItem oldSelectable = this.WeekUIElement.SelectableItem;

				// Each accessible selection flag maps to one SelectItem call with its own pair of
				// arguments, and several flags may apply in turn during one call.
				bool ctrlPressed = AccessibleSelection.RemoveSelection == ( AccessibleSelection.RemoveSelection & flags );
				if ( ctrlPressed )
					monthView.SelectItem( oldSelectable, false, true );

				bool shiftPressed = AccessibleSelection.TakeSelection == ( AccessibleSelection.TakeSelection & flags );
				if ( shiftPressed )
					monthView.SelectItem( oldSelectable, false, false );

				bool clearAll = AccessibleSelection.AddSelection == ( AccessibleSelection.AddSelection & flags );
				bool clearAndSelect = ( AccessibleSelection.ExtendSelection == (AccessibleSelection.ExtendSelection & flags) );
				if ( clearAll || clearAndSelect )
					monthView.SelectItem( oldSelectable, clearAndSelect, clearAll );
			}

			#endregion //Select

            #region State

			/// <summary>
			/// Retrieves the state of this accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates retVal = AccessibleStates.None;

					if ( this.WeekUIElement.Enabled )
					{
						ISelectableItem oldSelectable = this.WeekUIElement.SelectableItem;

						if (oldSelectable != null)
						{
							bool selectable = oldSelectable.IsSelectable;
							bool selected = oldSelectable.IsSelected;

							// Eventhough we dont support multiple selection we should support marking accessibility
							// object as selectable if the ISelectableItem is selectable. If we don't support multiple
							// selection then we should return on ly one selectable accessibility object anyways
							// irrespective of how many selectable objects are on the screen.
							// 
							if (selectable)
								retVal |= AccessibleStates.Selectable;

							if ( selected )
								retVal |= AccessibleStates.Selected;
						}
					}
					else
						retVal |= AccessibleStates.Unavailable;

					// Bounds is empty when the control has no handle or none exists, and both
					// cases are reported as offscreen.
					if ( this.Bounds.IsEmpty )
						retVal |= AccessibleStates.Offscreen;

					return retVal;
				}
			}

			#endregion //State

            #region Value

			/// <summary>
			/// Retrieves the value of an accessible object.
			/// </summary>
			public override string Value
			{
				get
				{
					return string.Empty;
				}
				set
				{
					//Intentionally left blank.
				}
			}

			#endregion //Value

			#region WeekUIElement

			internal WeekUIElement WeekUIElement
			{
				get { return this.weekUIElement; }
			}

			#endregion //WeekUIElement
		}

		#endregion //WeekAccessibleObject Class


		/// <summary>
		/// Orders day elements by date. Null sorts before any element, and the same reference
		/// compares as equal.
		/// </summary>
		private class DayUIElementDateComparer : IComparer
		{
			#region IComparer Members

			public int Compare( object x, object y )
			{
				DayUIElement a = x as DayUIElement;
				DayUIElement b = y as DayUIElement;

				if ( a == b )
					return 0;
				
				if ( null == a )
					return -1;

				if ( null == b )
					return 1;

				DateTime dateA = a.Date;
				DateTime dateB = b.Date;
								
				return DateTime.Compare( dateA, dateB );
			}

			#endregion
		}
	}
}
