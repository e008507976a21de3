/*
 * Lays out timeline activities as pixel rectangles in stacked rows. GetActivities collects the
 * visible appointments and holidays in a date range and sorts them. CalculateLayout maps each
 * activity's start and end to the scroll manager's columns for the primary interval, either by
 * dividing minutes or by scanning dates with GetHelpers, and turns them into an x-range. It then
 * puts that range in the first row, from index 0, where it touches no occupied range. Rows
 * scrolled out of view above are built and filled first, and the scroll position is measured in
 * rows. The result maps each activity to an ActivityPositioningHelper, and only rows at or below
 * the scroll position are returned.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Diagnostics;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.Misc;
using System.Drawing;

using Infragistics.Shared.Serialization;
using CultureInfo = System.Globalization.CultureInfo;
#endregion //Using directives
namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region ActivityPositioningCalculator
	internal class ActivityPositioningCalculator 
	{
		#region CalculateLayout
		/// <summary>
		/// Lays out only the rows that fit the view plus those scrolled above it. Activities that
		/// fit no row are left out and only set hasMoreRows, and the row counts are discarded.
		/// </summary>
		public static bool CalculateLayout( UltraTimelineView control, List<ActivityBase> activities, Rectangle containerBounds, ref int activityAreaScrollPosition, out bool hasMoreRows,
			out Dictionary<ActivityBase, ActivityPositioningHelper> layout )
		{
			int totalRows = 0;
			int rowsPerView = 0;
			bool includeAllActivities = false;
			return ActivityPositioningCalculator.CalculateLayout(control, activities, containerBounds, ref activityAreaScrollPosition, includeAllActivities, out hasMoreRows, out layout, out totalRows, out rowsPerView);
		}
		#endregion //CalculateLayout

		#region CalculateLayout
		/// <summary>
		/// Returns false with an empty layout and hasMoreRows false in four cases: the container is
		/// shorter than one activity, there are no column helpers, the column width or the
		/// interval's whole minutes is zero or less, or activities is null.
		/// activityAreaScrollPosition counts rows, not pixels. It is forced to 0 when scroll
		/// buttons aren't shown and may be lowered on return. totalRows counts every row built,
		/// including rows above the view and any added for overflow.
		/// </summary>
		public static bool CalculateLayout( UltraTimelineView control, List<ActivityBase> activities, Rectangle containerBounds, ref int activityAreaScrollPosition, bool includeAllActivities, out bool hasMoreRows,
			out Dictionary<ActivityBase, ActivityPositioningHelper> layout, out int totalRows, out int rowsPerView )
		{
			totalRows = 0;
			rowsPerView = 0;

			bool enableScrolling = control.ActivityScrollButtonVisibility == TimelineViewActivityScrollButtonVisibility.Show;
			if ( false == enableScrolling )
				activityAreaScrollPosition = 0;

			hasMoreRows = false;
			layout = new Dictionary<ActivityBase, ActivityPositioningHelper>();
			int activityHeightResolved = control.ActivityHeightResolved;

			if ( containerBounds.Height < activityHeightResolved )
				return false;

			DateTimeInterval interval = control.PrimaryInterval;
			TimelineViewScrollManager sm = control.ScrollManager;

			Dictionary<DateTimeInterval, List<TimelineScrollManagerBase.ColumnPositioningHelper>> columnHelpersByInterval = sm.GetColumnPositioningHelpers( containerBounds );
			if ( columnHelpersByInterval == null || columnHelpersByInterval.Count == 0 )
				return false;

			// The primary interval is expected as a key; its columns are what activities are
			// measured against.
			List<TimelineScrollManagerBase.ColumnPositioningHelper> columnHelpers = columnHelpersByInterval[ control.PrimaryInterval ];
			int columnCount = columnHelpers.Count;
			int columnWidth = control.ColumnWidthResolved;

			// Truncated to whole minutes. Example: a 60-minute interval with 120-pixel columns
			// gives 2 pixels per minute.
			double spanMinutes = (int)interval.NormalSpan.TotalMinutes;
			double pixelsPerMinute = spanMinutes > 0 ? (double)columnWidth / spanMinutes : 0;
			if ( pixelsPerMinute <= 0 )
			{
				Debug.Fail( "Something is too small in ActivityPositioningCalculator.CalculateLayout" );
				return false;
			}

			if ( activities == null )
				return false;

			#region Setup
			TimelineViewMetrics metrics = control.Metrics;

			int activityPadding = metrics.ActivityPadding;
			int activityHeightWithPadding = activityHeightResolved + activityPadding;

			int containerHeight = containerBounds.Height;
			int containerRangeStart = containerBounds.Left;
			int containerRangeEnd = containerBounds.Right;

			int spaceBetweenActivities = metrics.SpaceBetweenActivities;
			int spaceBetweenActivitiesShort = metrics.SpaceBetweenActivitiesShort;

			bool alignActivityWithPrimaryIntervalResolved = control.AlignActivityWithPrimaryIntervalResolved;
			bool doesPrimaryIntervalHaveFixedDuration = interval.HasFixedDuration;

			// When GetLogicalDayExtent reports a logical day, columns are matched by scanning
			// dates with GetHelpers, which allows time gaps between columns, instead of by
			// dividing minutes.
			DateTime now = DateTime.Today;
			DateTime[] days = new DateTime[2];
			bool showLogicalDay = control.GetLogicalDayExtent( now, out days[ 0 ], out days[ 1 ] );
			
			DateTime visibleRangeStart;
			DateTime visibleRangeEnd;
			DateTimeRange visibleDateTimeRange = sm.GetVisibleDateTimeRange( out visibleRangeStart, out visibleRangeEnd );
			int totalMinutesInvislbeRange = (int)Math.Ceiling( visibleRangeEnd.Subtract( visibleRangeStart ).TotalMinutes );

			List<Row> rows;

			// Integer division: a 100-pixel container with 20-pixel activities and 5 pixels of
			// padding gives 4 rows, and the rest of the height is unused.
			rowsPerView = containerHeight / activityHeightWithPadding;
			int minimumRows = rowsPerView;
			int totalRowsToConsider = minimumRows;

			int lastColumnIndex = columnHelpers.Count - 1;

			// Rows scrolled out above the view are created too, so first-fit placement fills them
			// before the visible ones, just as it would with no scrolling.
			totalRowsToConsider += activityAreaScrollPosition;
			rows = new List<Row>( totalRowsToConsider );

			int rowTop = containerBounds.Top;
			for ( int i = 0; i < totalRowsToConsider; i++ )
			{
				// Negative for rows above the view. Example: with scroll position 2 and 25-pixel
				// rows, row 0 gets top Top - 50 and row 2 gets Top.
				int relativeRowIndex = i - activityAreaScrollPosition;
				int rowRelativeTop = rowTop + activityHeightWithPadding * relativeRowIndex;
				rows.Add( new Row( i, rowRelativeTop ) );
			}

			TimeSpan timespan = TimeSpan.Zero;
			#endregion //Setup

			for ( int activityIndex = 0; activityIndex < activities.Count; activityIndex++ )
			{
				ActivityBase activity = activities[ activityIndex ];
				DateTime activityStart = activity.Start;
				DateTime activityEnd = activity.End;

				// Only activities overlapping the visible range are expected here; any other is
				// skipped.
				if ( activityEnd < visibleRangeStart || activityStart > visibleRangeEnd )
				{
					Debug.Fail( "This activity should not be here." );
					continue;
				}

				TimelineScrollManagerBase.ColumnPositioningHelper startHelper = null;
				TimelineScrollManagerBase.ColumnPositioningHelper endHelper = null;
				bool startTimeVisible = false;
				bool endTimeVisible = false;

				if ( showLogicalDay )
				{
					GetHelpers( activityStart, activityEnd, columnHelpers, out startHelper, out endHelper, out startTimeVisible, out endTimeVisible );
				}
				else
				{
					// Minutes are measured from the visible range start. A hidden start maps to
					// column 0 and a hidden end to the last column. Example: 60-minute intervals
					// and a start 150 minutes in give column 2. Both indexes are clamped to
					// existing columns.
					startTimeVisible = activityStart >= visibleRangeStart;
					timespan = activityStart.Subtract( visibleDateTimeRange.StartDateTime );
					int activityStartMinutes = !startTimeVisible ? 0 : Math.Max( (int)timespan.TotalMinutes, 0 );

					endTimeVisible = activityEnd <= visibleRangeEnd;
					timespan = activityEnd.Subtract( visibleDateTimeRange.StartDateTime );
					int activityEndMinutes = !endTimeVisible ? 0 : Math.Max( (int)timespan.TotalMinutes, 0 );

					int startIndex = startTimeVisible ? activityStartMinutes / (int)spanMinutes : 0;
					startIndex = Math.Max( 0, startIndex);
					startIndex = Math.Min( startIndex, lastColumnIndex );
					startHelper = columnHelpers[ startIndex ];

					int endIndex = endTimeVisible ? activityEndMinutes / (int)spanMinutes : lastColumnIndex;
					endIndex = Math.Min( endIndex, lastColumnIndex );
					endHelper = columnHelpers[ endIndex ];

					// When the interval's duration isn't fixed, the division is only an estimate,
					// so GetHelpers rescans from one column earlier to find the real columns.
					if ( false == doesPrimaryIntervalHaveFixedDuration )
					{
						int startIndexAdjusted = Math.Max( 0, startIndex - 1 );
						GetHelpers( activityStart, activityEnd, startIndexAdjusted, columnHelpers, out startHelper, out endHelper, out startTimeVisible, out endTimeVisible );

						// The startTimeVisible and endTimeVisible flags can get messed up by he GetHelpers call. Restore the values
						startTimeVisible = activityStart >= visibleRangeStart;
						endTimeVisible = activityEnd <= visibleRangeEnd;
					}
				}

				// GetHelpers can leave a helper null when an edge falls in no column or gap; such
				// an activity gets no layout.
				if ( startHelper == null || endHelper == null )
					continue;

				// Minutes from the start column's start to the activity start, and from the
				// activity end to the end column's end, floored at 0. They are kept as pixel
				// offsets in the helper whether or not they move the rectangle.
				timespan = activityStart.Subtract( startHelper.Start );
				int beginFromInterval = Math.Max( (int)timespan.TotalMinutes, 0 );

				timespan = endHelper.End.Subtract( activityEnd );
				int endFromInterval = Math.Max( (int)timespan.TotalMinutes, 0 );

				int startX = startHelper.Rect.Left;
				int endX = endHelper.Rect.Right;

				int startPixelOffset = (int)( beginFromInterval * pixelsPerMinute );
				int endPixelOffset = (int)( endFromInterval * pixelsPerMinute );

				// Unless activities align to whole intervals, the edges are pulled in to the
				// actual times. Example: at 2 pixels per minute, a start 15 minutes into its
				// column lies 30 pixels right of the column's left.
				if ( false == alignActivityWithPrimaryIntervalResolved )
				{
					startX += (int)( beginFromInterval * pixelsPerMinute );
					endX -= endPixelOffset;
				}

				// The range is clipped to the container, then inset by the normal gap at a visible
				// edge or the short gap at a continued one.
				startX = Math.Max( startX, containerRangeStart );
				endX = Math.Min( endX, containerRangeEnd );

				startX += startTimeVisible ? spaceBetweenActivities : spaceBetweenActivitiesShort;
				endX -= endTimeVisible ? spaceBetweenActivities : spaceBetweenActivitiesShort;

				// Forces a width of 8 pixels when clipping and insets leave none.
				if ( (endX - startX) <= 0 )
					endX = startX + 8;

				bool broken = false;
				// First fit: the activity takes the first row whose ranges it doesn't touch, as
				// decided by Range.IntersectsWith.
				foreach ( Row row in rows )
				{
					bool addToRow = true;
					foreach ( Range range in row.Ranges )
					{
						if ( range.IntersectsWith( startX, endX ) )
						{
							addToRow = false;
							break;
						}
					}

					if ( addToRow == true )
					{
						row.Ranges.Add( new Range( startX, endX ) );

						int width = endX - startX;
						Rectangle rect = new Rectangle( startX, row.Top + activityPadding, width, activityHeightResolved );
						ActivityPositioningHelper helper = new ActivityPositioningHelper( rect, startTimeVisible, endTimeVisible,
							startPixelOffset, endPixelOffset, row.Index );

						row.Helpers.Add( activity, helper );
						broken = true;
						break;
					}
				}

				// No existing row had room, so hasMoreRows is set. Without includeAllActivities
				// the activity is left out of the layout; with it, a new row is added below the
				// last one for this activity alone.
				if ( !broken )
				{
					hasMoreRows = true;

					if ( includeAllActivities )
					{
						// Placeholder for an empty row list, so the first added row gets index 0
						// and a top one row height below -1.
						Row lastRow = new Row( -1, -1 );
						if ( rows.Count > 0 )
							lastRow = rows[ rows.Count - 1 ];
						
						Row newRow = new Row( lastRow.Index + 1, lastRow.Top + activityHeightWithPadding );
						rows.Add( newRow );

						newRow.Ranges.Add( new Range( startX, endX ) );

						int width = endX - startX;
						Rectangle rect = new Rectangle( startX, newRow.Top + activityPadding, width, activityHeightResolved );
						ActivityPositioningHelper helper = new ActivityPositioningHelper( rect, startTimeVisible, endTimeVisible,
							startPixelOffset, endPixelOffset, newRow.Index );

						newRow.Helpers.Add( activity, helper );
					}
				}
			}

			// When everything fit, the scroll position is lowered so the last populated row sits
			// at the bottom of the view. Example: with 4 rows per view, scroll 2 and last
			// populated row 3, the top row becomes 3 - 4 + 1 = 0. With no populated row, the last
			// row's index keeps the position unchanged.
			if ( false == hasMoreRows && activityAreaScrollPosition > 0 )
			{
				int relativeLastPopulatedRowIndex = rows.Count - 1;

				for ( int i = relativeLastPopulatedRowIndex; i >= 0; i-- )
				{
					if ( rows[i].Helpers.Count > 0 )
					{
						relativeLastPopulatedRowIndex = i;
						break;
					}
				}

				int maxAllowableTopRow = relativeLastPopulatedRowIndex - minimumRows + 1;
				activityAreaScrollPosition = Math.Min( activityAreaScrollPosition, maxAllowableTopRow );
				activityAreaScrollPosition = Math.Max( activityAreaScrollPosition, 0 );

				// Helper rectangles were placed for the old scroll position and must follow the
				// new one.
				AdjustRowTops( rows, activityAreaScrollPosition, activityHeightWithPadding, containerBounds.Top + activityPadding );
			}

			#region Add activities whose rows are visible to our return list.
			// Rows above the scroll position are laid out but not returned. Each activity is taken
			// once, from the first row holding it.
			foreach (Row row in rows)
			{
				if (row.Index < activityAreaScrollPosition)
					continue;

				// Rows are not moved when the scroll position is reduced, so this check works out
				// each row's top from the current scroll position.
				int currentRowTop = containerBounds.Top + activityHeightWithPadding * (row.Index - activityAreaScrollPosition);
				if (currentRowTop < containerBounds.Top)
					continue;

				foreach (KeyValuePair<ActivityBase, ActivityPositioningHelper> pair in row.Helpers)
				{
					if (layout.ContainsKey(pair.Key) == false)
						layout.Add(pair.Key, pair.Value);
				}
			}
			#endregion //Add activities whose rows are visible to our return list.

			totalRows = rows.Count;
			return true;
		}
		#endregion // CalculateLayout

		#region AdjustRowTops
		/// <summary>
		/// Rewrites each helper's Y relative to the new scroll position, measured from top (the
		/// container top plus the activity padding), as the helpers were placed.
		/// </summary>
		private static void AdjustRowTops( List<Row> rows, int activityAreaScrollPosition, int activityHeightWithPadding, int top )
		{
			foreach (Row row in rows)
			{
                // Check if any activities in the row fall within the visible activity area.
                if (row.Helpers.Count == 0 || row.Index < activityAreaScrollPosition)
                    continue;

                // The pairs are copied into a list first, so the loop doesn't enumerate the
                // dictionary it writes to.
                foreach (KeyValuePair<ActivityBase, ActivityPositioningHelper> pair in new List<KeyValuePair<ActivityBase, ActivityPositioningHelper>>(row.Helpers))
				{
					ActivityPositioningHelper helper = pair.Value;
					Rectangle rect = helper.Rect;
					int relativeRowIndex = row.Index - activityAreaScrollPosition;
					// Only the Y of a copy is changed, and the copy is then stored back into
					// row.Helpers.
					rect.Y = top + relativeRowIndex * activityHeightWithPadding;
					helper.Rect = rect;
					row.Helpers[pair.Key] = helper;
				}
			}
		}
		#endregion // AdjustRowTops

		#region GetHelpers
		/// <summary>
		/// Scans from the first column.
		/// </summary>
		internal static void GetHelpers( DateTime activityStart, DateTime activityEnd, List<TimelineScrollManagerBase.ColumnPositioningHelper> helpers,
			out TimelineScrollManagerBase.ColumnPositioningHelper startHelper, out TimelineScrollManagerBase.ColumnPositioningHelper endHelper, 
			out bool startTimeVisible, out bool endTimeVisible)
		{
			GetHelpers(activityStart, activityEnd, 0, helpers, out startHelper, out endHelper, out startTimeVisible, out endTimeVisible);
		}

		/// <summary>
		/// Finds the columns holding an activity's start and end, and helpers must not be empty.
		/// Quick checks first map a start before the first column to it, an end after the last
		/// column to the last, and an end no later than the first column's end to the first, with
		/// endTimeVisible set. The loop from startIndex then matches an edge inside a column,
		/// setting its flag, or in a gap. It stops once both are found, and either may stay null.
		/// </summary>
		internal static void GetHelpers(DateTime activityStart, DateTime activityEnd, int startIndex, List<TimelineScrollManagerBase.ColumnPositioningHelper> helpers,
			out TimelineScrollManagerBase.ColumnPositioningHelper startHelper, out TimelineScrollManagerBase.ColumnPositioningHelper endHelper,
			out bool startTimeVisible, out bool endTimeVisible)
		{
			startHelper = endHelper = null;
			startTimeVisible = endTimeVisible = false;

			int lastIndex = helpers.Count - 1;

			// Edges matched outside a column keep their visibility flag false, marking them as
			// continued.
			if (activityStart < helpers[0].Start)
				startHelper = helpers[0];

			if (activityEnd > helpers[lastIndex].End)
				endHelper = helpers[lastIndex];

			if (activityEnd <= helpers[0].End)
			{
				endHelper = helpers[0];
				endTimeVisible = true;
			}

			if (startHelper != null && endHelper != null)
				return;

			for (int i = startIndex; i <= lastIndex; i++)
			{
				TimelineScrollManagerBase.ColumnPositioningHelper helper = helpers[i];
				TimelineScrollManagerBase.ColumnPositioningHelper prevHelper = i > 0 ? helpers[i - 1] : null;
				TimelineScrollManagerBase.ColumnPositioningHelper nextHelper = i < lastIndex ? helpers[i + 1] : null;
				DateTime prevEnd = i > 0 ? helpers[i - 1].End : helpers[i].Start;
				DateTime nextStart = i < lastIndex ? helpers[i + 1].Start : helpers[lastIndex].End;

				if (startHelper == null)
				{
					if (activityStart >= helper.Start && activityStart <= helper.End)
					{
						startHelper = helper;
						startTimeVisible = true;
					}
					else if (prevHelper != null && activityStart > prevHelper.End && activityStart < helper.Start)
					{
						if (activityEnd >= helper.Start)
							startHelper = helper;
					}
				}

				if (endHelper == null)
				{
					if (activityEnd >= helper.Start && activityEnd <= helper.End)
					{
						endHelper = helper;
						endTimeVisible = true;
					}
					else if (nextHelper != null && activityEnd > helper.End && activityEnd < nextHelper.Start)
					{
						endHelper = helper;
					}
				}

				if (startHelper != null && endHelper != null)
					return;
			}
		}
		#endregion // GetHelpers	
    
		#region GetActivities
		/// <summary>
		/// Returns null, not an empty list, when nothing is found.
		/// </summary>
		internal static List<ActivityBase> GetActivities( UltraTimelineView control, Owner owner, DateTime rangeStart, DateTime rangeEnd, 
			TimelineViewAppointmentVisibility appointmentVisibility, TimelineViewHolidayVisibility holidayVisibility, TimeSpan minimumDuration)
		{
			List<ActivityBase> list = null;
			GetActivities(control, owner, rangeStart, rangeEnd, appointmentVisibility, holidayVisibility, minimumDuration, ref list);
			return list;
		}

		/// <summary>
		/// Appends to list and creates it only when something is found. It then sorts the whole
		/// list, including items already in it. Appointments are dropped when not visible, when
		/// all-day under HideAllDayEvents, or when shorter than a positive minimumDuration.
		/// Holidays follow the same rules except the all-day one. Example: with a 30-minute
		/// minimum, a 20-minute appointment is skipped.
		/// </summary>
		internal static void GetActivities(UltraTimelineView control, Owner owner, DateTime rangeStart, DateTime rangeEnd,
			TimelineViewAppointmentVisibility appointmentVisibility, TimelineViewHolidayVisibility holidayVisibility, TimeSpan minimumDuration,
			ref List<ActivityBase> list)
		{
			UltraCalendarInfo calendarInfo = control.CalendarInfo;

			bool showAppointments = appointmentVisibility != TimelineViewAppointmentVisibility.Hide;
			bool showAppointmentsInAllDayArea = showAppointments && appointmentVisibility != TimelineViewAppointmentVisibility.HideAllDayEvents;

			// Holidays show for every owner under ShowForAllOwners. Under ShowForUnassignedOwner
			// they show only for a null or unassigned owner, because && binds tighter than ||.
			bool showHolidaysResolved = holidayVisibility == TimelineViewHolidayVisibility.ShowForAllOwners
				|| (owner == null || owner.IsUnassigned) && holidayVisibility == TimelineViewHolidayVisibility.ShowForUnassignedOwner;

			AppointmentsSubsetCollection appointments = showAppointments ? calendarInfo.GetAppointmentsInRange(rangeStart, rangeEnd, owner, true) : null;
			HolidaysSubsetCollection holidays = showHolidaysResolved ? calendarInfo.GetHolidaysInRange(rangeStart, rangeEnd) : null;

			int appointmentCount = showAppointments ? appointments.Count : 0;
			int holidayCount = showHolidaysResolved ? holidays.Count : 0;
			int totalCount = appointmentCount + holidayCount;

			if (totalCount == 0)
				return;

			if (list == null)
				list = new List<ActivityBase>(appointmentCount + holidayCount);

			bool hasMinimumDuration = minimumDuration > TimeSpan.Zero;

			for (int i = 0; i < appointmentCount; i++)
			{
				Appointment appt = appointments[i];

				if (appt.VisibleResolved == false)
					continue;

				if (!showAppointmentsInAllDayArea && appt.AllDayEvent)
					continue;

				if (hasMinimumDuration)
				{
					TimeSpan apptDuration = appt.Span;
					if (apptDuration < minimumDuration)
						continue;
				}

				list.Add(appt);
			}

			for (int i = 0; i < holidayCount; i++)
			{
				ActivityBase act = holidays[i];

				if (act.VisibleResolved == false)
					continue;

				if (hasMinimumDuration && act.Span < minimumDuration)
					continue;

				list.Add(act);
			}

			list.Sort(new ActivityBase.SortComparer());
		}
		#endregion // GetActivities

		#region ActivityPositioningHelper [struct]
		/// <summary>
		/// Per-activity result. Rect is in containerBounds coordinates. The flags tell whether the
		/// real start and end lie inside the visible columns. The pixel offsets lie between the
		/// column edges and the real times, and are kept even when Rect spans whole columns.
		/// RowIndex counts from the top of the unscrolled area.
		/// </summary>
		internal struct ActivityPositioningHelper
		{
			public Rectangle Rect;
			public bool StartTimeVisible;
			public bool EndTimeVisible;
			public int StartPixelOffset;
			public int EndPixelOffset;
			public int RowIndex;

			public ActivityPositioningHelper(Rectangle rect, bool startTimeVisible, bool endTimeVisible, int startPixelOffset, int endPixelOffset, int rowIndex)
			{
				this.Rect = rect;
				this.StartTimeVisible = startTimeVisible;
				this.EndTimeVisible = endTimeVisible;
				this.StartPixelOffset = startPixelOffset;
				this.EndPixelOffset = endPixelOffset;
				this.RowIndex = rowIndex;
			}
		}
		#endregion //ActivityPositioningHelper [struct]

		#region Row [struct]
		/// <summary>
		/// A struct, but Ranges and Helpers are shared references, so adding through a copy, as
		/// foreach gives, changes the one row. Top never changes; only helper rectangles move when
		/// the scroll position changes.
		/// </summary>
		internal struct Row
		{
			#region Member Vars
			private int index;
			private int top;
			private List<Range> timeSlotRanges;
			private Dictionary<ActivityBase, ActivityPositioningHelper> helpers;
			#endregion //Member Vars

			#region Constructor
			public Row(int index, int top)
			{
				this.index = index;
				this.top = top;
				this.timeSlotRanges = new List<Range>(5);
				this.helpers = new Dictionary<ActivityBase, ActivityPositioningHelper>(5);
			}
			#endregion //Constructor

			#region Properties

			#region Index
			public int Index
			{
				get
				{
					return index;
				}
			}
			#endregion //Index

			#region Top
			public int Top
			{
				get
				{
					return top;
				}
			}
			#endregion //Top

			#region Ranges
			public List<Range> Ranges
			{
				get
				{
					return timeSlotRanges;
				}
			}
			#endregion //Ranges

			#region Helpers
			public Dictionary<ActivityBase, ActivityPositioningHelper> Helpers
			{
				get
				{
					return helpers;
				}
			}
			#endregion //Helpers

			#endregion //Properties
		}
		#endregion // Row [struct]

		#region Range [struct]
		/// <summary>
		/// An occupied x-range in a row, both ends inclusive.
		/// </summary>
		internal struct Range
		{
			#region Member Vars
			public int Start;
			public int End;
			#endregion //Member Vars

			#region Constructor
			public Range(int start, int end)
			{
				this.Start = start;
				this.End = end;
			}
			#endregion //Constructor

			#region Base Class Overrides
			public override string ToString()
			{
				return string.Format("{0} - {1}", this.Start, this.End);
			}
			#endregion //Base Class Overrides

			#region Methods

			#region IntersectsWith
			/// <summary>
			/// True when either given endpoint lies within this range, ends included. Example:
			/// against 10-50, (40, 80) and (50, 70) intersect, while (60, 90) doesn't.
			/// </summary>
			public bool IntersectsWith(int start, int end)
			{
				return !(start < this.Start || start > this.End) || (end >= this.Start && !(end > this.End));
			}
			#endregion //IntersectsWith

			#endregion // Methods
		}
		#endregion // Range [struct]
	}
	#endregion // ActivityPositioningCalculator
}
