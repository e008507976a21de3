using System;
using System.Drawing;
using Infragistics.Win.UltraWinSchedule;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// all-day-event area ui element
    /// </summary>
	public class AllDayEventAreaUIElement : UIElement
    {
        internal static readonly int ALLDAYEVENT_SIDE_PADDING = 4;

        internal static readonly int ALLDAYEVENT_VERTICAL_PADDING = AllDayEventManager.ALL_DAY_EVENT_VERTICAL_PADDING;

        /// <summary>
		/// Initializes a new <see cref="AllDayEventAreaUIElement"/>
		/// </summary>
        public AllDayEventAreaUIElement(UIElement parent) : base(parent)
        {
		}

        #region DrawBorders
        /// <summary>
        /// Draws any borders associated with the UIElement.
        /// </summary>
        /// <param name="drawParams">
        /// A <see cref="UIElementDrawParams"/> structure that contains the context for the drawing operation and is used in supporting methods.
        /// </param>
        protected override void DrawBorders( ref UIElementDrawParams drawParams )
        {
        }
		#endregion DrawBorders

		#region InitAppearance
		/// <summary>
        /// Initializes the AppearanceData with the all-day event area appearance.
        /// </summary>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            this.DayView.ResolveAllDayEventAreaAppearance( ref appearance, ref requestedProps );
        }

		#endregion InitAppearance

		#region DrawForeground
        /// <summary>
        /// Draws the foreground of the element
        /// </summary>
        /// <param name="drawParams">The drawing params</param>
		protected override void DrawForeground(ref UIElementDrawParams drawParams )
		{
		}
        #endregion // DrawForeground 

		#region PositionChildElements

		/// <summary>
		/// Overridden. Performs the positioning of the child UIElements
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraDayView dayView = this.DayView;
			DayViewMetrics metrics = dayView.Metrics;
			bool isOffice2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;

			Rectangle rect2;

			// Get a reference to the child elements collections
			// 
			UIElementsCollection oldElements = this.ChildElements;

            // Setting the collection to null means ChildElements creates a fresh one. Old children
            // stay in oldElements for ExtractExistingElement to reuse, and anything not extracted
            // is dropped.
            this.childElementsCollection = null;

            Rectangle rect = this.Rect;
            Rectangle rectInClientArea = this.RectInsideBorders; 
			
			#region Code For Prompting Grouping Style

			// At design time with no grouping, only a prompt is shown and no day cells or events
			// are created.
			if ( dayView.IsDesignMode 
				&& DayViewGroupingStyle.NoGrouping == dayView.GroupingStyle )
			{
				string promptText = Shared.SR.GetString( "DayView_DesignTime_Grouping_Prompt" );
				TextUIElement textElement = new TextUIElement( this, promptText );
				Rectangle textRect = rectInClientArea;
				textRect.Inflate( -1, 0 );
				textElement.Rect = textRect;
				textElement.TextVAlign = VAlign.Middle;
				textElement.TextHAlign = HAlign.Center;
				this.ChildElements.Add( textElement );
			}
			#endregion Code For Prompting Grouping Style

			#region Code For Creating and Positioning the AllDay Events
			else
			{
				// loop through the nubmer of visible column widths
				//
				int visibleColumnWidthIndex = 0;
				InViewColumnsCollection inViewColumns = dayView.InViewColumns;
				int inViewColumnCount  = inViewColumns.Count;
				InViewColumn inViewCol = null;
				InViewColumn column;
				int firstIndex = 0;
				// MinValue and null are only placeholders. The filters are only tested when a
				// group ancestor sets inViewCol.
				DateTime dateFilter = DateTime.MinValue;
				Owner ownerFilter = null;

				GroupUIElement groupEl = this.GetAncestor(typeof(GroupUIElement)) as GroupUIElement;
				if ( null != groupEl )
				{
					dateFilter = groupEl.FirstColumnDate;
					ownerFilter = groupEl.FirstColumnOwner;

					inViewCol = groupEl.FirstColumn;

					// If the first column is null then return and don't create any descendant elements.
					if ( null == inViewCol )
						return;

					// The first column of the group is not necessarily at index 0.
					// 
					firstIndex = inViewCol.Index;
				}

				// Keep track of the day elements so that the scroll buttons can be added to them.
				// 
				List<AllDayEventAreaDayUIElement> dayElements = new List<AllDayEventAreaDayUIElement>( );

				// In a group, columns are taken from the group's first column until one leaves the
				// group. Without a group, all in-view columns are used.
				for ( int i = firstIndex; i < inViewColumnCount; i++ )
				{
					column = inViewColumns[i];

					if ( null != inViewCol && column != inViewCol
						&& false == column.IsInSameGroup( dateFilter, ownerFilter ) )
					{
						break;
					}

					AllDayEventAreaDayUIElement dayElement =
						(AllDayEventAreaDayUIElement) ExtractExistingElement(oldElements, typeof(AllDayEventAreaDayUIElement), true );

					if ( dayElement == null )
						dayElement = new AllDayEventAreaDayUIElement( this, dayView.VisibleDays.IndexOf( column.Date ), column.Owner, i == 0, i == inViewColumnCount - 1 );
					else
						dayElement.Initialize( dayView.VisibleDays.IndexOf( column.Date ), column.Owner, i == 0, i == inViewColumnCount - 1 );

					// the height will remain constant,
					//
					rect2 = rectInClientArea;

					// Columns are laid edge to edge from the area's left. For example, widths 100,
					// 120 and 100 give X offsets of 0, 100 and 220.
					rect2.X = rect.Left + visibleColumnWidthIndex;

					// get the width of hte visible column based on the index we are looping through
					rect2.Width = dayView.GetColumnWidth( i );

					// now increment the visible width index
					//
					visibleColumnWidthIndex += rect2.Width;

					// make sure that the rect did not get messed up
					//
					rect2.Intersect( rectInClientArea );

					dayElement.Rect = rect2;

					this.ChildElements.Add( dayElement );

					dayElements.Add( dayElement );
				}

				AllDayEventManager mgr = dayView.AllDayEventManager;
				AllDayEventAreaScrollManager scrollMgr = mgr.ScrollManager;

				AllDayEventRow visibleRow;
				List<AllDayEvent> events = mgr.GetEvents( out visibleRow );

				int top = ALLDAYEVENT_VERTICAL_PADDING;
				int minTop = rectInClientArea.Top;
				int maxTop = minTop + metrics.AllDayEventAreaScrollAreaHeight;

				int count = events.Count;
				// A negative FirstEventIndex means no visible row, so the loop is skipped.
				int firstEventIndex = visibleRow.FirstEventIndex >= 0 ? visibleRow.FirstEventIndex : count;
				for ( int i = firstEventIndex; i < count; i++ )
				{
					AllDayEvent allDayEvent = events[i];

					AllDayEventRow? alldayEventRowNullable = scrollMgr.GetRow( allDayEvent );

					if ( null == alldayEventRowNullable )
						continue;

					AllDayEventRow alldayEventRow = alldayEventRowNullable.Value;

					// Rows are placed relative to the first visible row, so scrolling shifts every
					// event up by visibleRow.Top.
					int rowAbsoluteTop = alldayEventRow.Top - visibleRow.Top;
					top = minTop + rowAbsoluteTop + ALLDAYEVENT_VERTICAL_PADDING;

					int bottom = top + alldayEventRow.Height;
					// An event whose bottom is past the scroll area plus padding is not created.
					// This clips partly hidden rows instead of drawing them over the day area.
					if ( bottom > maxTop + ALLDAYEVENT_VERTICAL_PADDING )
						continue;

					// The rect covering the run of adjacent columns the all-day event falls on.
					// 
					Rectangle viewableRect = Rectangle.Empty;
					int visibleWidthTotal = 0;
					int visibleWidth;
					int eventHeight = allDayEvent.Height;

					for ( int j = firstIndex; j < inViewColumnCount; j++ )
					{
						column = inViewColumns[ j ];

						if ( null != inViewCol && column != inViewCol
							&& false == column.IsInSameGroup( dateFilter, ownerFilter ) )
						{
							break;
						}

						bool allDayEventInColumn = column.IsAllDayEventInColumn( allDayEvent );

						// The run ends at the first column the all-day event does not fall on.
						// 
						if ( ! viewableRect.IsEmpty && ! allDayEventInColumn )
						{
							this.AddAllDayEventElement( oldElements, allDayEvent, viewableRect, groupEl, isOffice2007 );
							viewableRect = Rectangle.Empty;
							break;
						}

						visibleWidth = dayView.GetColumnWidth( j );

						if ( allDayEventInColumn )
						{
							if ( viewableRect.IsEmpty )
							{
								viewableRect = rectInClientArea;
								// visibleWidthTotal is measured from the group's first column,
								// matching the day cells' X offsets.
								viewableRect.X = viewableRect.X + visibleWidthTotal;
								viewableRect.Width = visibleWidth;
								viewableRect.Y = top;
								viewableRect.Height = eventHeight;
							} 
							else 
							{
								viewableRect.Width = viewableRect.Width + visibleWidth;
							}
						}

						visibleWidthTotal += visibleWidth;
					}


					// The run reached the last column without a break, so it is still open.
					if ( ! viewableRect.IsEmpty )
					{
						//add element for unfinished appointment
						this.AddAllDayEventElement( oldElements, allDayEvent, viewableRect, groupEl, isOffice2007 );
					}
				}

				// Added last so the buttons come after the events in the child collection.
				AddScrollButtonElements( oldElements, dayElements, this.ChildElements );
			}

			#endregion Creation of Events
		}
		#endregion // PositionChildElements

		#region AddScrollButtonElements

		private void AddScrollButtonElements( UIElementsCollection oldElements, IEnumerable<AllDayEventAreaDayUIElement> dayElements, UIElementsCollection childElements )
		{
			UltraDayView dayView = this.DayView;

			AllDayEventManager mgr = dayView.AllDayEventManager;
			if ( ! mgr.HasScrollButtons )
				return;

			AllDayEventAreaScrollManager scrollMgr = mgr.ScrollManager;

			Size size = dayView.AdjustForTouchMode( AllDayEventAreaScrollButtonUIElement.ElementSize );

			Size padding = AllDayEventAreaScrollButtonUIElement.Padding;

			// The scroll position is read but not used.
			int dummyScrollPos = scrollMgr.ScrollPos;

			foreach ( AllDayEventAreaDayUIElement dayElem in dayElements )
			{
				Owner owner = dayElem.Owner;
				DateTime date = dayElem.Date;

				bool canScrollUp = scrollMgr.CanScrollUp( owner, date );
				bool canScrollDown = scrollMgr.CanScrollDown( owner, date );

				if ( canScrollUp )
					AddScrollButtonElement( oldElements, childElements, owner, date, true, size, padding, dayElem );

				if ( canScrollDown )
					AddScrollButtonElement( oldElements, childElements, owner, date, false, size, padding, dayElem );
			}
		}

		private void AddScrollButtonElement( UIElementsCollection oldElements, UIElementsCollection childElements,
			Owner owner, DateTime date, bool up, Size size, Size padding, AllDayEventAreaDayUIElement dayElement )
		{
			// Use the rect of the day element.
			// 
			Rectangle rect = dayElement.RectInsideBorders; 


			// Pinned to the day's right edge. The up button is padded from the top and the down
			// button from the bottom, so a cell can hold both.
			rect.X = rect.Right - size.Width - padding.Width;
			rect.Y = up ? 
				rect.Top + padding.Height : 
				rect.Bottom - size.Height - padding.Height;

			rect.Size = size;

			AllDayEventAreaScrollButtonUIElement elem = UIElement.ExtractExistingElement(
				oldElements, typeof( AllDayEventAreaScrollButtonUIElement ), true ) as AllDayEventAreaScrollButtonUIElement;

			if ( null == elem )
				elem = new AllDayEventAreaScrollButtonUIElement( this, up, owner, date );
			else
				elem.Initialize( up, owner, date );

			elem.Rect = rect;
			childElements.Add( elem );
		}
		#endregion // AddScrollButtonElements

		#region AddAllDayEventElement

		private void AddAllDayEventElement( UIElementsCollection oldElements, AllDayEvent allDayEvent, Rectangle rect,
			GroupUIElement groupElement, bool isOffice2007 )
		{
			UltraDayView dayView = this.DayView;

			AllDayEventUIElement allDayEventElement = (AllDayEventUIElement) ExtractExistingElement(
				oldElements, typeof(AllDayEventUIElement), true );

			if ( allDayEventElement == null )
				allDayEventElement = new AllDayEventUIElement( this, 
					allDayEvent.EventReference, allDayEvent.StartDay, allDayEvent.EndDay );
			else
				allDayEventElement.Initialize( allDayEvent.EventReference, allDayEvent.StartDay, allDayEvent.EndDay );

			Appointment appt = allDayEvent.EventReference as Appointment;
			Holiday holiday = null == appt ? allDayEvent.EventReference as Holiday : null;
			// An event reference that is not an Appointment is taken to be a Holiday.
			DateTime startDate = null != appt ? appt.StartDateTime.Date : holiday.StartDate;
			DateTime endDate = null != appt ? appt.EndDateTime.Date : holiday.EndDate;

			// For all-day apppointments we need to use the GetAllDayEventTimes to get the start and
			// end times that account for gap times.
			// 
			if ( null != appt )
			{
				// The Appointment's own dates are replaced with the all-day event times. Both
				// are truncated to dates here, so they compare with the visible days.
				appt.GetAllDayEventTimes( out startDate, out endDate );
				startDate = startDate.Date;
				endDate = endDate.Date;
			}

			// True when the event really starts or ends on the run's first or last visible day,
			// not just cut off at the view edge. Only those ends get the wider padding and the
			// grab handles.
			bool beginsOnStart = startDate == dayView.VisibleDays[ allDayEvent.StartDay ].Date;
			bool endsOnEnd = endDate == dayView.VisibleDays[ allDayEvent.EndDay ].Date;

			// Put extra padding when the event ends on the beginning or end of the group element.
			// 
			if ( null != groupElement && DayViewGroupingStyle.OwnerWithinDate == dayView.GroupingStyle
				&& null != appt )
			{
				DateTime firstVisibleDate = groupElement.FirstColumnDate;

				// With owner-within-date grouping each group holds one date, so the padding is
				// keyed to that date instead of the run ends.
				if ( startDate == firstVisibleDate )
				{
					rect.X += ALLDAYEVENT_SIDE_PADDING;
					rect.Width -= ALLDAYEVENT_SIDE_PADDING;
				}

				if ( endDate == firstVisibleDate )
				{
					rect.Width -= ALLDAYEVENT_SIDE_PADDING;
				}
			}
			else
			{
				// If ends on the beginning or end of the grouping element, make sure to add extra 
				// padding.
				// 
				if ( isOffice2007 )
				{
					// Office2007 insets a real start or end by the side padding and a cut-off end
					// by 1. For example, a 100-wide run that begins and ends in view becomes X+4
					// and width 92.
					rect.X = rect.X + ( beginsOnStart ? ALLDAYEVENT_SIDE_PADDING : 1 );
					rect.Width = rect.Width - ( beginsOnStart ? ALLDAYEVENT_SIDE_PADDING : 1 );
					rect.Width = rect.Width - ( endsOnEnd ? ALLDAYEVENT_SIDE_PADDING : 1 );
				}
				else
				{
					// Other styles inset both sides by the padding (4 each), then by one more
					// pixel at a real start and one at a real end.
					rect.X += ALLDAYEVENT_SIDE_PADDING;
					rect.Width -= ALLDAYEVENT_SIDE_PADDING * 2;

					if ( beginsOnStart )
					{
						rect.X++;
						rect.Width--;
					}

					if ( endsOnEnd ) 
						rect.Width--;
				}
			}

			// Position the click-to-add appointment at the bottom of the area.
			// 
			if ( null != appt && appt == dayView.clickToAddAppointment )
				rect.Y = this.RectInsideBorders.Bottom - dayView.Metrics.ClickToAddIndicatorHeight - 1;

			allDayEventElement.Rect = rect;
			
			this.ChildElements.Add( allDayEventElement );

			if ( isOffice2007 )
			{
				// Grab handles are added only in Office2007, only for selected, unlocked
				// appointments, and only at the ends that really start or end in view.
				if ( null != appt && appt.Selected && ! appt.LockedResolved )
				{
					Rectangle selRect = Rectangle.Empty;
					int reduce = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;

					if ( beginsOnStart )
					{
						AppointmentSelectedUIElement selElem = ExtractExistingElement( oldElements, 
							typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;

						if ( null == selElem )
							selElem = new AppointmentSelectedUIElement( this, appt );
						else
							selElem.Appointment = appt;

						selRect = allDayEventElement.Rect;
						// The handle is a reduce-sized square centered on the left edge at half
						// height. The end handle is centered on the last pixel of the right edge.
						selRect.X -= reduce / 2;
						selRect.Y += selRect.Height / 2;
						selRect.Y -= reduce / 2;
						selRect.Size = new Size( reduce, reduce );
						selElem.Rect = selRect;

						this.ChildElements.Add( selElem );
					}

					if ( endsOnEnd )
					{
						AppointmentSelectedUIElement selElem = ExtractExistingElement( oldElements, 
							typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;

						if ( null == selElem )
							selElem = new AppointmentSelectedUIElement( this, appt );
						else
							selElem.Appointment = appt;

						selRect = allDayEventElement.Rect;
						selRect.X = allDayEventElement.Rect.Right - 1 - reduce / 2;
						selRect.Y += selRect.Height / 2;
						selRect.Y -= reduce / 2;
						selRect.Size = new Size( reduce, reduce );
						selElem.Rect = selRect;

						this.ChildElements.Add( selElem );
					}
				}
			}
		}

		#endregion // AddAllDayEventElement 

        #region Properties
        #region Public Properties

        #region UIRole
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                UltraDayView dayView = this.DayView;
                if ( dayView != null )
                {
                    UltraDayViewRole role = dayView.ComponentRole as UltraDayViewRole;
                    // Assumes ComponentRole is an UltraDayViewRole whenever a day view is present.
                    // Any other role would cause a null dereference.
                    return role.GetRole( DayViewApplicationStylingRole.DayViewAllDayEventArea );
                }
                return null;
            }
        }
		#endregion //UIRole

		#endregion Public Properties

		#region Private Properties

		#region DayView
        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }
		#endregion DayView

		#endregion Private Properties 

		#endregion Properties
    }
}
