/*
 * Lays out the all-day event area of a day view. It gathers the appointments and holidays shown on
 * the visible days into AllDayEvent entries and gives each a row so that no two events share a row
 * in the same logical column. Each row's height comes from measured text, and the rows are stacked
 * top to bottom. The work is lazy: Rows, Events, GetRowHeight and the other readers call
 * RebuildAllDayEventInfo, which only runs after Dirty() or when the visible owners version
 * changes. Scrolling state lives in a lazily created AllDayEventAreaScrollManager, which is marked
 * dirty along with this manager and is used to bring rows into view and to handle the mouse wheel.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	internal class AllDayEventManager
	{
        #region Fields (Private)
        /// <summary>
        /// Added to the measured text height in SetAllDayEventRowHeight: once to the event height
        /// when the view style is not Office2007, and once more to every row height.
        /// </summary>
        internal static readonly int ALL_DAY_EVENT_VERTICAL_PADDING = 2;

        /// <summary>
        /// Set to -1 at the start of each rebuild, so TotalAllDayEventAreaRowsUsed reports 0 when
        /// no event got a row; a placement of -1 never raises it.
        /// </summary>
        private int highestRowIndexUsed;
        private UltraDayView dayView = null;
        /// <summary>
        /// Rebuilt on each rebuild; AddEvent merges repeated sightings of one appointment or
        /// holiday across visible days into a single entry spanning StartDay to EndDay.
        /// </summary>
        private List<AllDayEvent> events = null;
        /// <summary>
        /// Holds one LogicalColumnHelper per logical column; each helper's RowsUsed bit array marks
        /// the rows already taken in that column.
        /// </summary>
        private ArrayList logicalColumnHelpers = null;
		/// <summary>
		/// Starts true so the first read of Rows or Events builds the layout.
		/// </summary>
		private bool dirty = true;
		/// <summary>
		/// Compared with VisibleOwners.Version on every read; a mismatch forces a rebuild even when
		/// Dirty() was not called.
		/// </summary>
		private int visibleOwnersVersion = 0;
		private AllDayEventAreaScrollManager scrollManager = null;
		/// <summary>
		/// Sized to the event count during a rebuild, then trimmed to the rows that actually
		/// received a height.
		/// </summary>
		private AllDayEventRow[] rows = null;
		/// <summary>
		/// Maps each visible owner, then each visible date, to the first and last row used that
		/// day; both values stay null when nothing is on that day. It is only filled when scroll
		/// buttons are enabled.
		/// </summary>
		private Dictionary<Owner, Dictionary<DateTime, Tuple<int?, int?>>> activityTable = null;

        #endregion Fields (Private)

        #region Constructor (Private)

        internal AllDayEventManager( UltraDayView dayView )
        {
            this.dayView = dayView;
            logicalColumnHelpers = new ArrayList( 100 );
            events = new List<AllDayEvent>( 10 );
            // Starts with an empty array so members that read rows directly, such as
            // LastVisibleRow, never see null.
            this.ResetRows(0);
        }

		#endregion Constructor (Private)

        #region Properties (Internal)

        internal UltraDayView DayView
        {
            get
            {
                return dayView;
            }
        }

        internal int MaxRowCount
        {
            get
            {
				// With scrolling, each event could need its own row, so the event count is the
				// limit; without scrolling the limit is MAX_ALL_DAY_EVENT_ROWS, and events that do
				// not fit get row -1. For example, 12 events with a scroll bar allow rows 0 to 11.
				int rowCountLimit = events != null ? events.Count : 0;
				return this.HasScrollBarOrScrollButtons ? rowCountLimit : UltraDayView.MAX_ALL_DAY_EVENT_ROWS;
            }
        }

		internal int MaxHeight
		{
			get
			{
				return this.dayView.AllDayEventAreaPreferredMaxHeight;
			}
		}

		internal bool HasScrollBar
		{
			get
			{              
				return (this.dayView.AllDayEventAreaScrolling & AllDayEventAreaScrolling.ScrollBar) == AllDayEventAreaScrolling.ScrollBar;
			}
		}

		internal bool HasScrollButtons
		{
			get
			{
				return (this.dayView.AllDayEventAreaScrolling & AllDayEventAreaScrolling.ScrollButtons) == AllDayEventAreaScrolling.ScrollButtons;
			}
		}

		internal bool HasScrollBarOrScrollButtons
		{
			get
			{
				return this.HasScrollBar || this.HasScrollButtons;
			}
		}

		internal AllDayEventAreaScrollManager ScrollManager
		{
			get
			{
				if (this.scrollManager == null)
					this.scrollManager = new AllDayEventAreaScrollManager(this);

				return this.scrollManager;
			}
		}

		internal int ScrollPos
		{
			get
			{
				// Without a scroll bar or scroll buttons the area never scrolls, so the first row
				// is always at the top.
				if (this.HasScrollBarOrScrollButtons == false)
					return 0;

				return this.ScrollManager.ScrollPos;
			}
		}

		internal AllDayEventRow[] Rows 
		{ 
			get 
			{ 
				RebuildAllDayEventInfo();

				return this.rows; 
			} 
		}

		internal int AllDayEventAreaHeight
		{
			get
			{
				return this.dayView.Metrics.AllDayEventAreaHeight;
			}
		}

        internal List<AllDayEvent> Events
        {
            get
            {
                RebuildAllDayEventInfo();
                return events;
            }
        }

		private bool IsDirty
		{
			get { return this.dirty; }
		}

		/// <summary>
		/// Also marks the scroll manager dirty, so its metrics are recomputed along with the
		/// layout.
		/// </summary>
		internal void Dirty()
		{
			this.dirty = true;

			if (this.scrollManager != null)
				this.scrollManager.Dirty();
		}

		private int TotalAllDayEventAreaRowsUsed
		{
			get
			{
				this.RebuildAllDayEventInfo();
				// Converts the highest index into a count; an index of 2 gives 3 rows, and -1
				// gives 0.
				return this.highestRowIndexUsed + 1;
			}
		}

		internal IEnumerable<AllDayEventAreaUIElement> UIElements
		{
			get
			{
				UIElement rootUIElement = dayView.UIElement;

				// when the control is being disposed the uielement may be null
				MainUIElement mainEl = rootUIElement != null ? rootUIElement.GetDescendant(typeof(MainUIElement)) as MainUIElement : null;

				// An empty array lets callers enumerate without a null check.
				if (mainEl == null)
					return new AllDayEventAreaUIElement[0];

				return mainEl.AllDayEventAreaElements;
			}
		}

		/// <summary>
		/// Returns every event, and through row the row at the current scroll position; row keeps
		/// its default value when that position lies outside the rebuilt array.
		/// </summary>
		internal List<AllDayEvent> GetEvents(out AllDayEventRow row)
        {
			row			= new AllDayEventRow();
			int scrollPos = this.ScrollPos;
			// Rows is read once, since it may rebuild and replace the array, and the row index is
			// checked against that same array.
			AllDayEventRow[] allRows = this.Rows;
			if (allRows != null && scrollPos >= 0 && scrollPos < allRows.Length)
			{
				row = allRows[scrollPos];
			}
            return Events;
        }

		/// <summary>
		/// row must index into the rows array as it stands after the rebuild.
		/// </summary>
		internal int GetRowHeight(int row)
		{
			this.RebuildAllDayEventInfo();
			return this.rows[row].Height;
		}
		#endregion Properties (Internal)
		#region Methods (Private)
		/// <summary>
		/// Rebuilds events, row assignments, row tops and heights, and when needed the activity
		/// table. Placement reads the logical column helpers, so they are reset and resized before
		/// any event is placed.
		/// </summary>
		private void RebuildAllDayEventInfo()
		{
            if (!this.dirty && this.visibleOwnersVersion == this.dayView.CalendarInfo.VisibleOwners.Version)
				return;

			UltraDayView dayView = this.DayView;
			UltraCalendarInfo calendarInfo = dayView.CalendarInfo;

                // Storing the version means the next read skips the rebuild unless something
                // changes again.
                if ( this.visibleOwnersVersion != calendarInfo.VisibleOwners.Version )
                    this.visibleOwnersVersion = calendarInfo.VisibleOwners.Version;

				// Build the list of events
                this.highestRowIndexUsed = -1;
                events.Clear();
                // Setting Capacity after Clear shrinks storage left over from an earlier, larger
                // event list.
                events.Capacity = 10; 
                ResetAvailableAllDayEventRows();

				Appointment autoCreatedAppointment = dayView.AutoCreatedAppointment;

				for (int i = 0; i < this.dayView.VisibleDays.Count; i++)
				{
					DateTime date = this.dayView.VisibleDays[i].Date; 

					Day logicalDay = this.DayView.CalendarInfo.GetDay( date, false );

					// The auto-created appointment is tested against each visible day, using the
					// logical day extent when logical days differ from calendar days. It is added
					// for every day it overlaps, both ends inclusive, and AddEvent folds the
					// repeats into one entry.
					if(autoCreatedAppointment != null && dayView.DisplayAppointmentInAllDayEventArea(autoCreatedAppointment))
					{
						DateTime logicalDayStart = UltraCalendarInfo.ForceEarliestTimeOfDay(date);
						DateTime logicalDayEnd = UltraCalendarInfo.ForceLatestTimeOfDay(date);

						if(this.DayView.CalendarInfo.IsLogicalDayDifferent)
							this.DayView.CalendarInfo.GetLogicalDayExtent(date, out logicalDayStart, out logicalDayEnd);
					
						if(logicalDayStart <= autoCreatedAppointment.EndDateTime && logicalDayEnd >= autoCreatedAppointment.StartDateTime)
							AddEvent(autoCreatedAppointment, i, date);
					}

					// The auto-created appointment is handled before this check, so it still
					// appears on days that have no Day object.
					if(logicalDay == null)
						continue;

					AppointmentsSubsetCollection appointments = logicalDay.Appointments;

					foreach(Appointment appointment in appointments)
					{
						// Skip over invisible appointments.
						//
						if (!appointment.VisibleResolved)
							continue;

						// Only appointments the day view decides belong in the all-day area are
						// added; invisible ones were already skipped.
						if(dayView.DisplayAppointmentInAllDayEventArea(appointment))
							AddEvent(appointment, i, date);
					}

					// Add global holidays
					HolidaysSubsetCollection holidays = this.DayView.CalendarInfo.GetHolidaysInRange( UltraCalendarInfo.ForceEarliestTimeOfDay( date ), UltraCalendarInfo.ForceLatestTimeOfDay( date ) );

					foreach ( Holiday holiday in holidays )
					{
						AddEvent(holiday, i, date);	
					}

					// Each day's holiday subset is disposed once its holidays have been added.
					holidays.Dispose();
				}

			// At most one row per event can ever be needed, so the event count sizes both the rows
			// array and every column's bit array.
			int rowCount = events.Count;
			this.ResetRows(rowCount);

			foreach (LogicalColumnHelper helper in this.logicalColumnHelpers)
			{
				helper.InitRowsUsed(rowCount);
			}

			// Go through each event and determine what row it can utilize
            if ( this.HasScrollBarOrScrollButtons )
                this.ScrollManager.Dirty( );

            // Events are placed in list order using first fit, so earlier entries get lower rows.
            // Example: A covers days 0 to 1, B covers day 1 and C covers day 2; A takes row 0, B
            // takes row 1 because row 0 is busy on day 1, and C takes row 0.
            for (int i = 0; i < rowCount; i++)
            {
                AllDayEvent allDayEvent = events[i];
                allDayEvent.Row = GetNextAvailableAllDayEventRow(allDayEvent, i);
                // A result of -1, meaning no row was free, leaves the maximum unchanged.
                highestRowIndexUsed = Math.Max(highestRowIndexUsed, allDayEvent.Row);
            }

            // First fit leaves no gaps, so used rows run from 0 and the first zero-height row
            // marks the end. Heights of 18, 18 and 20 give tops of 0, 18 and 36.
            int top = 0;
            List<AllDayEventRow> tmpAllDayEventRows = new List<AllDayEventRow>(rows.Length);
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i].Height == 0)
                {
                    break;
                }
                rows[i].Top = top;
                top += rows[i].Height;
                tmpAllDayEventRows.Add(rows[i]);
            }
            rows = tmpAllDayEventRows.ToArray();

            // Only scroll buttons need the per-day row ranges that GetFirstAndLastRows serves.
            if (this.HasScrollButtons)
                PopulateActivityTable(dayView, calendarInfo, rows);

			// Time-slot scrollbar metrics are reset after every rebuild. dirty is cleared last, so
			// a rebuild that throws runs again on the next read.
			this.dayView.ResetTimeSlotScrollbarMetrics();
			dirty = false;
		}

		/// <summary>
		/// Gives every visible owner an entry for every visible day, starting at (null, null). Each
		/// event then widens the min and max row range for its owner on each day index from
		/// StartDay to EndDay. Events on rows 2 and 0 on day 1 give (0, 2) for that day.
		/// </summary>
		private void PopulateActivityTable(UltraDayView dayView, UltraCalendarInfo calendarInfo, AllDayEventRow[] rows)
		{
			Owner unassignedOwner = calendarInfo.Owners.UnassignedOwner;
			VisibleDaysCollection visibleDays = dayView.VisibleDays;
			VisibleOwnersCollection visibleOwners = calendarInfo.VisibleOwners;
			bool showMultipleOwners = this.DayView.GroupingStyle != DayViewGroupingStyle.NoGrouping;
			// ownersCount only sets the dictionary's starting capacity.
			int ownersCount = showMultipleOwners ? visibleOwners.Count : 1;

			if(this.activityTable == null )
				this.activityTable = new Dictionary<Owner, Dictionary<DateTime, Tuple<int?, int?>>>(ownersCount);
			else
				this.activityTable.Clear();

			foreach (Owner owner in visibleOwners)
			{
				Dictionary<DateTime, Tuple<int?, int?>> ownerTable = new Dictionary<DateTime, Tuple<int?, int?>>(visibleDays.Count);

				foreach( VisibleDay visibleDay in visibleDays )
				{
					ownerTable.Add(visibleDay.Date.Date, new Tuple<int?, int?>(null, null));
				}

				activityTable.Add(owner, ownerTable);
			}

			for (int i = 0, count = this.events.Count; i < count; i++)
			{
				AllDayEvent evt = this.events[i];
				int rowIndex = evt.Row;
				// The lookup below requires the returned owner to be one of the visible owners
				// added above.
				Owner owner = evt.GetOwner(showMultipleOwners, unassignedOwner);

				Dictionary<DateTime, Tuple<int?, int?>> ownerTable = activityTable[owner];

				for (int j = 0; j < visibleDays.Count; j++)
				{
					DateTime date = visibleDays[j].Date.Date;

					Tuple<int?,int?> rowData = ownerTable[date];

					int? firstRow = rowData.Item1;
					int? lastRow = rowData.Item2;

					if (evt.StartDay <= j && evt.EndDay >= j )
					{
						firstRow = firstRow.HasValue ? Math.Min(rowIndex, firstRow.Value) : rowIndex;
						lastRow = lastRow.HasValue ? Math.Max(rowIndex, lastRow.Value) : rowIndex;

						ownerTable[date] = ownerTable[date] = new Tuple<int?,int?>(firstRow, lastRow);
					}
				}
			}
		}

		/// <summary>
		/// Defaults to the full range 0 to rows.Length - 1. It returns false only when the table
		/// holds the owner and date but no event touched that day. With no table, an unknown owner
		/// or an unknown date, it returns true with the defaults. A null owner is treated as the
		/// unassigned owner.
		/// </summary>
		internal bool GetFirstAndLastRows(Owner owner, DateTime date, out int first, out int last)
		{
			first = 0;
			last  = this.rows.Length - 1;

			if (owner == null)
				owner = this.dayView.CalendarInfo.Owners.UnassignedOwner;
			
			if (activityTable != null)
			{
				Dictionary<DateTime, Tuple<int?, int?>> ownerTable = null;
				if (activityTable.TryGetValue(owner, out ownerTable))
				{
					Tuple<int?, int?> rows = null;
					ownerTable.TryGetValue(date, out rows);
					if (rows != null)
					{
						if (rows.Item1 == null)
							return false;

						first = (int)rows.Item1;
						last = (int)rows.Item2;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Appointments are matched with IsSameAppointment, and EndDay moves to this day only when
		/// the appointment's all-day end date falls on it. Any other event is matched with Equals
		/// and its EndDay is set to the current day. An unmatched event becomes a new entry
		/// starting on originatingDay.
		/// </summary>
		private void AddEvent(object eventToAdd, int originatingDay, DateTime date)
		{
			// It is possible that the same appointment may be in view more than once such as 
			// if your visible date range is the entire week. If the event has no occurrences, 
			// then it will be displayed once for each day over its duration. In this situation,
			// we have to make sure we don't reuse the same AllDayEvent since in the case of 
			// resizing it will just be resizing the first row it finds.
			//
			// slight optimization for case where nothing has been added since there's no 
			// point iterating again
			//
			if (events.Count > 0)
			foreach (AllDayEvent evt in this.events)
			{
				if (evt.EventReference is Appointment &&
					eventToAdd is Appointment)
				{
					Appointment evtEvent = evt.EventReference as Appointment;
					Appointment eventToAddEvent = eventToAdd as Appointment;

					if(evtEvent.IsSameAppointment(eventToAddEvent))
					{
						if (originatingDay < this.dayView.VisibleDays.Count)
						{
							DateTime visibleDayDate = this.dayView.VisibleDays[originatingDay].Date;

							DateTime startDate	= eventToAddEvent.StartDateTime;
							DateTime endDate	= eventToAddEvent.EndDateTime;

							eventToAddEvent.GetAllDayEventTimes( out startDate, out endDate );

							// if this appointment's end date is visible on this visible day set the origination index as the end day
							if ( endDate.Date == visibleDayDate )
								evt.EndDay = originatingDay;
						}

						return;
					}
				}
				else if (evt.EventReference.Equals(eventToAdd))
				{
					
						evt.EndDay = originatingDay;
						return;
				
				}
			}

			this.events.Add(new AllDayEvent(eventToAdd, originatingDay));

		}

		/// <summary>
		/// Scans rows 0 to MaxRowCount - 1 for the first row that is free in every logical column
		/// this event covers. The first pass only checks; the second claims the bits, sizes the row
		/// and returns its index. It returns -1 when every row is taken.
		/// </summary>
		private int GetNextAvailableAllDayEventRow(AllDayEvent allDayEvent, int eventIndex)
		{
			bool isOffice2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;
			// Only appointments are limited to their owner's columns, and only when grouping shows
			// more than one owner; holidays claim the row in the columns of all owners.
			bool filterByOwner = allDayEvent.EventReference is Appointment &&
				dayView.GroupingStyle != DayViewGroupingStyle.NoGrouping && dayView.CalendarInfo.VisibleOwners.Count > 1;
			Owner owner = null;
			if (filterByOwner)
				owner = ((Appointment)allDayEvent.EventReference).Owner;

			// Find a row that has room for this event
			for (int rowIndex = 0, maxRowCount = MaxRowCount; rowIndex < maxRowCount; rowIndex++)
			{
				bool usedRow = false;

				for (int i = 0; i < logicalColumnHelpers.Count; i++)
				{
					if (filterByOwner)
					{
						Owner colOwner = dayView.GetOwnerAtLogicalColumn(i);

						if (colOwner != owner)
							continue;
					}

					// if the event is not in range, move on
					if ( !allDayEvent.IsDateInRange( dayView.GetDateAtLogicalColumn(i) ) )
						continue;

					BitArray rowData = ((LogicalColumnHelper)logicalColumnHelpers[i]).RowsUsed;
					usedRow			 = rowData[rowIndex];

					if (usedRow)
						break;
				}

				if (usedRow)
					continue;

				// Found an available row
				for (int i = 0; i < logicalColumnHelpers.Count; i++)
				{
					// The second pass repeats the same column filter so that exactly the columns
					// checked above are marked taken for later events.
					if (filterByOwner)
					{
						Owner colOwner = dayView.GetOwnerAtLogicalColumn(i);

						if (colOwner != owner)
							continue;
					}

					// if the event is not in range, move on
					if (!allDayEvent.IsDateInRange(dayView.GetDateAtLogicalColumn(i)))
						continue;

					((LogicalColumnHelper)logicalColumnHelpers[i]).RowsUsed[rowIndex] = true;
				}

				// calculate what the height of the event text should be
				SetAllDayEventRowHeight(rowIndex, allDayEvent, eventIndex, isOffice2007);

				return rowIndex;
			}
			return -1; // no more available rows
		}

		/// <summary>
		/// Measures "Wy" with the resolved appearance font. If that throws, it falls back to the
		/// fixed all-day font, and then to the control's font. Event height is the touch-adjusted
		/// text height plus style padding. Row height is the largest of that value plus
		/// ALL_DAY_EVENT_VERTICAL_PADDING among the row's events; a 14-pixel text height outside
		/// Office2007 gives 16 for the event and 18 for the row.
		/// </summary>
		private void SetAllDayEventRowHeight(int row, AllDayEvent allDayEvent, int eventIndex, bool isOffice2007)
		{
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.FontData | AppearancePropFlags.ForeColor;
			dayView.ResolveAllDayEventAppearance(allDayEvent.EventReference, ref appearance, ref flags);

            Size size;
            try
            {
                Font font = new Font(appearance.FontData.Name, appearance.FontData.SizeInPoints);
                size = dayView.MeasureString(appearance, font, "Wy");
                font.Dispose();
            }
            catch
            {
                try
                {
                    // This could result in an exception as well, because measurestring measures
                    // using the appearance's settings, if there is a problem
                    // then we should just go to the control's font as it has to work.
                    Font font = new Font(AllDayEventUIElement.FONT_NAME, AllDayEventUIElement.FONT_SIZE);
                    size = dayView.MeasureString(appearance, font, "Wy");
                    font.Dispose();
                }
                catch
                {
                    // There are certain scenarios where getting the FontData
                    // fails, even though it is not null.
                    size = dayView.MeasureString(appearance, dayView.Font, "Wy");
                }
            }
			// explicitly convert the font height to pixels when using a touch mode
			size.Height = this.dayView.AdjustForTouchMode(size.Height);
			
			size.Height += isOffice2007 
				? ScheduleDrawUtility.OFFICE2007_DAYVIEW_ALLDAYEVENT_HEIGHT_PADDING
				: ALL_DAY_EVENT_VERTICAL_PADDING;

			allDayEvent.Height = size.Height;

			// Use a constant to determine the vertical padding.
			size.Height += ALL_DAY_EVENT_VERTICAL_PADDING;

			// A height of 0 means no event has claimed this row yet, so this event's index is
			// recorded as the row's first.
			if (rows[row].Height == 0)
			    rows[row].FirstEventIndex = eventIndex;

			// find the row to place it and store
			// in that allows it to be drawn at its preferred height
			//
			if (size.Height > rows[row].Height)
				rows[row].Height = size.Height;
		}

		/// <summary>
		/// Clears every column's bits, then trims or extends the helper list to the current logical
		/// column count; newly added helpers start fresh.
		/// </summary>
		private void ResetAvailableAllDayEventRows()
		{
			int logicalColumnCount = this.dayView.LogicalColumnCount;
			
			for (int i = 0; i < logicalColumnHelpers.Count; i++)
			{
				((LogicalColumnHelper)logicalColumnHelpers[i]).RowsUsed.SetAll(false);
			}

			// Clear or expand array as necessary
			if (logicalColumnCount < logicalColumnHelpers.Count)
				logicalColumnHelpers.RemoveRange(logicalColumnCount, logicalColumnHelpers.Count - logicalColumnCount);
			else if (logicalColumnCount > logicalColumnHelpers.Count)
			{
				LogicalColumnHelper[] colsToAdd = new LogicalColumnHelper[logicalColumnCount - logicalColumnHelpers.Count];
				for (int i = 0; i < colsToAdd.Length; i++)
					colsToAdd[i] = new LogicalColumnHelper();
				logicalColumnHelpers.AddRange(colsToAdd);
			}
		}

		private void ResetRows(int count)
		{
			this.rows = new AllDayEventRow[count];
		}

		#endregion Methods (Private)
		#region Methods (Internal)
		/// <summary>
		/// Only the scroll manager is marked dirty; the event layout is kept.
		/// </summary>
		internal void DirtyScrollMetrics()
		{
			if (this.scrollManager != null)
				this.scrollManager.Dirty();
		}

		/// <summary>
		/// Returns null when no click-to-add appointment exists.
		/// </summary>
		internal Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement ScrollClickToAddAppointmentIntoView()
		{
			Appointment appt = this.DayView.clickToAddAppointment;

			if (appt == null)
				return null;

			return this.ScrollAppointmentIntoView( appt );
		}

		/// <summary>
		/// Adds row heights starting at ScrollPos and returns the last row that fits completely; if
		/// even that row does not fit, ScrollPos is returned. With an area of 40 and heights of 18,
		/// 18 and 18 from position 0, it returns 1.
		/// </summary>
		private int LastVisibleRow
		{
			get
			{
				int viewportHeight = this.AllDayEventAreaHeight;
				int height = 0;
				int lastVisibleRow = this.ScrollPos;
				for( int i = lastVisibleRow; i < this.rows.Length; i++ )
				{
					height += this.rows[i].Height;
					if( height > viewportHeight )
						break;

					lastVisibleRow = i;
				}

				return lastVisibleRow;
			}
		}

		/// <summary>
		/// Walks upward from rowIndex adding heights until they reach the viewport height. The top
		/// row is that row on an exact fit and otherwise the row below it, so rowIndex ends at the
		/// bottom. With the click-to-add indicator shown, row 0's height is taken from the
		/// viewport. With a viewport of 40, rows of 18 and rowIndex 4, the top row is 3.
		/// </summary>
		private int GetTopRow(int rowIndex)
		{
			int viewportHeight = this.AllDayEventAreaHeight;

			if ( dayView.ShowClickToAddIndicatorResolved )
			{
				int cltaHeight = 0 != this.rows.Length ? this.rows[ 0 ].Height : 0;

				viewportHeight -= cltaHeight;
			}

			int height = 0;
			int topVisibleRow = 0;
			for (int i = rowIndex; i >= 0; i--)
			{
				height += this.rows[i].Height;
				if( height >= viewportHeight )
				{
					topVisibleRow = height == viewportHeight ? i : i + 1;
					break;
				}
			}

			topVisibleRow = Math.Max(topVisibleRow, 0);

			return topVisibleRow;
		}

		/// <summary>
		/// Rebuilds, finds the appointment's row, scrolls when it is outside the viewport, then
		/// looks for its element. It returns null when there are no events or rows, when the
		/// appointment has no valid row, or when no scroll is needed.
		/// </summary>
		internal Infragistics.Win.UltraWinSchedule.DayView.AllDayEventUIElement ScrollAppointmentIntoView( Appointment appointment )
		{
			this.RebuildAllDayEventInfo();

			if (this.events == null || this.events.Count == 0 || this.rows == null || this.rows.Length == 0)
				return null;

			DayView.AllDayEventUIElement appointmentElement = null;

			if (this.HasScrollBarOrScrollButtons)
			{
				int? appointmentRow = null;

				foreach (AllDayEvent item in this.events)
				{
					Appointment itemAppointment = item.EventReference as Appointment;
					
					// Matches by reference, so a different object for the same appointment is not
					// found.
					if (itemAppointment == null || itemAppointment != appointment)
						continue;

					int row = item.Row;

					if (row < 0 || row >= this.rows.Length)
						return null;

					appointmentRow = row;
					break;
				}

				if (!appointmentRow.HasValue)
					return null;

				int viewportTopRow = this.ScrollPos;
				int viewportBottomRow = this.LastVisibleRow;

				// A row from the top row up to, but not including, the last visible row counts as
				// already in view.
				if (appointmentRow.Value >= this.ScrollPos && appointmentRow.Value < viewportBottomRow)
					return null;

				int newVisibleTopRow = viewportTopRow;

				// Scrolling up puts the row at the top; scrolling down uses GetTopRow so the row
				// lands at the bottom.
				if (appointmentRow.Value < viewportTopRow)
					newVisibleTopRow = appointmentRow.Value;
				else if (appointmentRow.Value >= viewportBottomRow)
					newVisibleTopRow = this.GetTopRow(appointmentRow.Value);

				this.ScrollManager.SetScrollPos(newVisibleTopRow);
			}

			appointmentElement = null;

			IEnumerable<AllDayEventAreaUIElement> uiElements = this.UIElements;

			if (uiElements == null)
				return null;

			this.ScrollManager.VerifyAllDayEventAreaElements();

			Owner unassignedOwner = this.dayView.CalendarInfo.Owners.UnassignedOwner;
			Owner appOwner = appointment.Owner != null ? appointment.Owner : unassignedOwner;

			foreach ( AllDayEventAreaUIElement descendant in uiElements )
			{
				Owner owner = descendant.GetContext(typeof(Owner)) as Owner;

				if (owner == null)
					owner = unassignedOwner;

				// An area element for another owner is only searched when it contains a day
				// element for the appointment's owner.
				if (owner != appOwner)
				{
					AllDayEventAreaDayUIElement ownerAreaElement 
						= descendant.GetDescendant(typeof(AllDayEventAreaDayUIElement), appOwner) as AllDayEventAreaDayUIElement;

					if (ownerAreaElement == null)
						continue;
				}

				appointmentElement = descendant.GetDescendant(typeof(AllDayEventUIElement), appointment) 
						as AllDayEventUIElement;

				if (appointmentElement != null)
				{
					break;
				}
			}					

			return appointmentElement;
		}

		internal void OnAfterAppointmentEdited(Appointment appointment)
		{

			// Metrics are verified before scrolling so the row layout used for scrolling is
			// current.
			this.dayView.Metrics.Verify();

            if (this.HasScrollBarOrScrollButtons)
                this.ScrollAppointmentIntoView(appointment);
		}

		/// <summary>
		/// Ignored in edit mode, when all-day events are not allowed, when the area cannot scroll,
		/// or when the pointer is not over an all-day area element.
		/// </summary>
		internal void OnMouseWheel(HandledMouseEventArgs e)
		{
			if (dayView.IsInEditMode)
				return;

			if (dayView.CalendarInfo.AllowAllDayEvents == false)
				return;
			
			if (this.HasScrollBarOrScrollButtons == false)
				return;

			UIElement element = ((UIElement)dayView.UIElement).ElementFromPoint(e.Location);
			UIElement element2 = element is AllDayEventAreaUIElement ? element as AllDayEventAreaUIElement : element.GetAncestor(typeof(AllDayEventAreaUIElement));
			if ( null == element2)
				return;
			
			if (this.Rows.Length == 0)
			{
				// The wheel is marked handled even when there are no rows to scroll.
				e.Handled = true;
				return;
			}

			// just scroll one line at a time to match the time slot area scrolling
			int mouseMultiplier = 1; 

			// Integer division by 120 counts whole notches, and the sign is flipped: a Delta of
			// 120 gives -1, one row up; -240 gives +2; 60 gives 0.
			int multiplier = e.Delta / 120 * mouseMultiplier * -1;
			int newScrollPos = this.ScrollPos + multiplier;

			this.ScrollManager.SetScrollPos(newScrollPos);
			
			e.Handled = true;
		}

		/// <summary>
		/// Disposes the scroll manager and clears the field, so a later ScrollManager read creates
		/// a new one.
		/// </summary>
		internal void Dispose()
		{
			if (this.scrollManager != null)
			{
				this.scrollManager.Dispose();
				this.scrollManager = null;
			}
		}

		#endregion Methods (Internal)
	}
}
