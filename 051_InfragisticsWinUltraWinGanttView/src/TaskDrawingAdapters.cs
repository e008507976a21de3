/*
 * Resolves per-task bar and indicator settings into nullable fields, and computes the geometry
 * used to draw tasks in a timeline row. ResolvedBarSettings is filled by Initialize from the
 * control's ResolvedTaskSettings, or copied from another instance by InitializeFrom; its getters
 * cast the nullable fields, so one of these must run first. TaskDrawingUtilities builds
 * GraphicsPath outlines for the start, end, milestone and deadline indicators and strokes them
 * with DrawBorders. GetTaskElementRect maps a task's start and end times to pixels, calling
 * GetTaskPositionRects to turn the column positioning helpers into left and right edge rectangles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.TaskUI;
using System.Drawing.Drawing2D;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView;

namespace Infragistics.Win.UltraWinGanttView.UIElements
{
    #region ResolvedBarSettings Class

    /// <summary>
    /// Helper class used to resolve bar settings from the columns and the appearance manager.
    /// </summary>
    internal class ResolvedBarSettings
    {
        #region Fields and Properties

        /// <summary>
        /// A null field means the value is not resolved yet; Initialize only assigns fields whose
        /// HasValue is false.
        /// </summary>
        private Nullable<int> barHeight = null;
        private Nullable<int> percentCompleteBarHeight = null;
        private Nullable<bool> startIndicatorVisible = null;
        private Nullable<bool> endIndicatorVisible = null;
        private Nullable<bool> deadlineIndicatorVisible = null;
        private Nullable<Size> indicatorSize = null;
        private Nullable<PercentCompleteBarAlignment> percentCompleteBarAlignment = null;


        #endregion

        #region Constructors

        /// <summary>
        /// All fields stay null here, so Initialize or InitializeFrom has to run before any
        /// property is read; casting a null Nullable to its value type throws
        /// InvalidOperationException.
        /// </summary>
        internal ResolvedBarSettings()
        {
        }

        internal ResolvedBarSettings(Task task, UltraGanttView control)
        {
            ResolvedTaskSettings taskSettings = control.GetResolvedTaskSettings(task);

            // All resolution work is done by Initialize.
            this.Initialize(task, control);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clears every field and then fills each one from the resolved task settings. If the
        /// control returns null settings, every field stays null.
        /// </summary>
        internal void Initialize(Task task, UltraGanttView control)
        {
            ResolvedTaskSettings taskSettings = control.GetResolvedTaskSettings(task);

            bool isSummary = task != null ? task.IsSummary : false;
            bool isMilestone = task != null ? task.MilestoneResolved : false;

            // Passing null resets all seven fields to null, so every HasValue check below is false
            // and each field takes its value from taskSettings.
            this.InitializeFrom(null);

            if (taskSettings != null)
            {
                if (!this.indicatorSize.HasValue)
                    this.indicatorSize = taskSettings.IndicatorSize;

                // A hidden bar is stored as height 0, which BarVisible reads as false; for
                // example, BarVisible false with BarHeight 12 resolves to 0.
                if (!this.barHeight.HasValue)
                    this.barHeight = taskSettings.BarVisible ? taskSettings.BarHeight : 0;

                if (!this.startIndicatorVisible.HasValue)
                    this.startIndicatorVisible = taskSettings.StartIndicatorVisible;

                if (!this.endIndicatorVisible.HasValue)
                    this.endIndicatorVisible = taskSettings.EndIndicatorVisible;

                if (!this.deadlineIndicatorVisible.HasValue)
                    this.deadlineIndicatorVisible = taskSettings.DeadlineIndicatorVisible;

                // Stays 0 unless the task has some progress and the percent complete bar is
                // enabled; a task at 0 percent gets height 0 even when the bar is visible.
                if (!this.percentCompleteBarHeight.HasValue)
                {
                    this.percentCompleteBarHeight = task.PercentComplete > 0f && taskSettings.PercentCompleteBarVisible 
                        ? taskSettings.PercentCompleteBarHeight
                        : 0;
                }

                if (!this.percentCompleteBarAlignment.HasValue)
                    this.percentCompleteBarAlignment = taskSettings.PercentCompleteBarAlignment;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the height of the bar.
        /// </summary>
        public int BarHeight
        {
            get
            {
                return (int)this.barHeight;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the bar should be visible.
        /// </summary>
        public bool BarVisible
        {
            get
            {
                // Visibility comes from the height alone, so a bar that is enabled but has height
                // 0 counts as hidden.
                return this.BarHeight > 0;
            }
        }

        /// <summary>
        /// Gets the height of the percent complete bar.
        /// </summary>
        public int PercentCompleteBarHeight
        {
            get
            {
                return (int)this.percentCompleteBarHeight;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the percent complete bar should be visible.
        /// </summary>
        public bool PercentCompleteBarVisible
        {
            get
            {
                // A lifted comparison on the nullable field: a null value compares as false rather
                // than throwing, unlike the casting getters.
                return this.percentCompleteBarHeight > 0;
            }
        }

        /// <summary>
        /// Gets the size of the indicator.
        /// </summary>
        public Size IndicatorSize
        {
            get
            {
                // Throws InvalidOperationException if indicatorSize was never resolved.
                return (Size)this.indicatorSize;
            }
        }

        
        /// <summary>
        /// Gets a value indicating whether the start indicator should be visible.
        /// </summary>
        public bool StartIndicatorVisible
        {
            get
            {
                return (bool)this.startIndicatorVisible;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the end indicator should be visible.
        /// </summary>
        public bool EndIndicatorVisible
        {
            get
            {
                return (bool)this.endIndicatorVisible;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the deadline indicator should be visible.
        /// </summary>
        public bool DeadlineIndicatorVisible
        {
            get
            {
                return (bool)this.deadlineIndicatorVisible;
            }
        }

        /// <summary>
        /// Gets the where the percent complete bar should be drawn when bar is drawn.
        /// </summary>
        public PercentCompleteBarAlignment PercentCompleteBarAlignment
        {
            get
            {
                return (PercentCompleteBarAlignment)this.percentCompleteBarAlignment;
            }

        }

        #endregion

        #region InitializeFrom Methods
        /// <summary>
        /// Copies all seven nullable fields, unresolved ones included; a null source clears every
        /// field.
        /// </summary>
        internal void InitializeFrom(ResolvedBarSettings source)
        {
            this.barHeight = null != source ? source.barHeight : null;
            this.percentCompleteBarHeight = null != source ? source.percentCompleteBarHeight : null;
            this.startIndicatorVisible = null != source ? source.startIndicatorVisible : null;
            this.endIndicatorVisible = null != source ? source.endIndicatorVisible : null;
            this.deadlineIndicatorVisible = null != source ? source.deadlineIndicatorVisible : null;
            this.indicatorSize = null != source ? source.indicatorSize : null;
            this.percentCompleteBarAlignment = null != source ? source.percentCompleteBarAlignment : null;
        }
        #endregion // InitializeFrom Methods
    }

    #endregion // ResolvedBarSettings Class

    #region TaskDrawingUtilties Class

    internal static class TaskDrawingUtilities
    {
        /// <summary>
        /// Uses integer division, so odd sizes round toward the top-left; for a rect at (10,20) of
        /// size 8x9 this gives (14,24).
        /// </summary>
        public static Point GetDeadCenter(Rectangle rect)
        {
            Point deadCenter = rect.Location;
            deadCenter.Offset(rect.Width / 2, rect.Height / 2);

            return deadCenter;
        }

        /// <summary>
        /// Shorthand for the non-touch outline.
        /// </summary>
        public static GraphicsPath GetPath(Rectangle rect, TaskElement element, bool borders)
        {
            return GetPath(rect, element, borders, false);
        }

		/// <summary>
		/// Gets the task path
		/// </summary>
		/// <param name="rect">Rect</param>
		/// <param name="element">Element</param>
		/// <param name="borders">Returns borders</param>
		/// <param name="touchEnabled">Indicates whether the path should be touch enabled</param>
		/// <returns>Returns task path</returns>
		public static GraphicsPath GetPath(Rectangle rect, TaskElement element, bool borders, bool touchEnabled)
		{
			// Stays null for any element other than the four indicators handled below.
			GraphicsPath path = null;
			Point deadCenter = TaskDrawingUtilities.GetDeadCenter(rect);
			int diffBorder = 0;

			switch (element)
			{
				case TaskElement.StartIndicator:
				case TaskElement.EndIndicator:
					{	
						Rectangle polyRect = rect;
						GraphicsPath sPath;

						sPath = new GraphicsPath();
						// With borders, the right and bottom edges move in by one pixel, because
						// Rectangle.Right and Bottom lie one past the last pixel.
						diffBorder = borders == true ? 1 : 0;

						// The touch outline runs across the top, down the right side to the
						// middle, diagonally to bottom center, then diagonally back to the left
						// middle and up to the top.
						if ( touchEnabled )
						{
							sPath.AddLine(polyRect.Left, polyRect.Top, polyRect.Right, polyRect.Top);
							sPath.AddLine(polyRect.Right, polyRect.Top, polyRect.Right, deadCenter.Y);
							sPath.AddLine(polyRect.Right - 1 - diffBorder, deadCenter.Y, deadCenter.X + diffBorder, polyRect.Bottom);
							sPath.AddLine(deadCenter.X, polyRect.Bottom, polyRect.Left + 1, deadCenter.Y );
							sPath.AddLine(polyRect.Left, deadCenter.Y, polyRect.Left, polyRect.Top);
						}
						else
						{
							// The non-touch outline traces the same downward-pointing pentagon,
							// starting and ending at the left middle.
							sPath.AddLine(polyRect.X, deadCenter.Y, polyRect.X, polyRect.Y);
							sPath.AddLine(polyRect.X, polyRect.Y, polyRect.Right - diffBorder, polyRect.Y);
							sPath.AddLine(polyRect.Right - diffBorder, polyRect.Y, polyRect.Right - diffBorder, deadCenter.Y);
							sPath.AddLine(polyRect.Right - diffBorder, deadCenter.Y, deadCenter.X, polyRect.Bottom - diffBorder);
							sPath.AddLine(deadCenter.X, polyRect.Bottom - diffBorder, polyRect.X, deadCenter.Y);
						}

						path = sPath;
						break;
					}
				case TaskElement.MilestoneIndicator:
					{
						// A diamond through the midpoints of the four edges.
						path = new GraphicsPath();

						if ( touchEnabled )
						{
							path.AddLine(deadCenter.X, rect.Top, rect.Right - 1, deadCenter.Y);
							path.AddLine(rect.Right - 1, deadCenter.Y, deadCenter.X, rect.Bottom);
							path.AddLine(deadCenter.X, rect.Bottom, rect.Left + 1, deadCenter.Y );
							path.AddLine(rect.Left + 1, deadCenter.Y, deadCenter.X, rect.Top);
						}
						else
						{	
							// The non-touch diamond raises its top point one pixel above the rect,
							// and with borders it pulls the right and bottom points in by one.
							diffBorder = borders == true ? 1 : 0;

							path.AddLine(rect.X, deadCenter.Y, deadCenter.X, rect.Y-1);
							path.AddLine(deadCenter.X, rect.Y - 1, rect.Right - diffBorder, deadCenter.Y);
							path.AddLine(rect.Right - diffBorder, deadCenter.Y, deadCenter.X, rect.Bottom - diffBorder);
							path.AddLine(deadCenter.X, rect.Bottom - diffBorder, rect.X, deadCenter.Y);
						}
					
						break;
					}
				case TaskElement.DeadlineIndicator:
					{
						GraphicsPath sPath;
 
						sPath = new GraphicsPath();

						if ( touchEnabled )
						{
							diffBorder = borders == true ? 1 : 0;
							// Insets the upper stem 9 pixels from each side; a 26-pixel-wide rect
							// gets a stem from X+9 to X+17, and the full-width triangle sits below
							// the center line.
							int offset = 9;

							sPath.AddLine( rect.Left + offset + diffBorder, rect.Top, rect.Right - offset - diffBorder, rect.Top);
							sPath.AddLine(  rect.Right - offset - diffBorder, rect.Top, rect.Right - offset - diffBorder, deadCenter.Y);

							sPath.AddLine( rect.Right - offset - diffBorder, deadCenter.Y , rect.Right, deadCenter.Y );

							sPath.AddLine( rect.Right - 1 - diffBorder, deadCenter.Y, 
								deadCenter.X, rect.Bottom );

							if ( borders )
								sPath.AddLine( deadCenter.X + 1 , rect.Bottom - diffBorder, deadCenter.X, rect.Bottom - diffBorder);

							sPath.AddLine( deadCenter.X, rect.Bottom, rect.Left + 1, deadCenter.Y  );

							// have to do this because border width might be greater than 1 / 0
							//
							if (borders)
								sPath.AddLine( rect.Left + diffBorder, deadCenter.Y , rect.Left + offset, deadCenter.Y );

							sPath.AddLine(rect.Left + offset, deadCenter.Y, rect.Left + offset, rect.Top);

						}
						else
						{
							int diffFromBorder2;

							diffFromBorder2 = 0;

							// The non-touch shape is a closed rectangle over the upper half, inset
							// 3 pixels on each side, plus a separate figure running from the
							// center to the right middle, bottom center and left middle. For a
							// rect at Y 0 with height 12, the upper rectangle is 6 pixels high.
							Rectangle rect1 = rect;
							rect1.Height = deadCenter.Y - rect.Y;
							rect1.Inflate(-3, 0);
							sPath.AddRectangle(rect1);

							sPath.AddLine(deadCenter.X, deadCenter.Y, rect.Right - diffFromBorder2, deadCenter.Y);
							sPath.AddLine(rect.Right - diffFromBorder2, deadCenter.Y, deadCenter.X, rect.Bottom - diffFromBorder2);
							sPath.AddLine(deadCenter.X, rect.Bottom - diffFromBorder2, rect.X, deadCenter.Y);
						}

						path = sPath;
						break;
					}
			}

			return path;
		}

        public static void DrawBorders(Graphics gr, GraphicsPath path, Color borderColor, SmoothingMode smoothingMode)
        {
            // Nothing is drawn for a null graphics or path, an empty color, or a color with alpha
            // 0.
            if (null != gr && null != path && !borderColor.IsEmpty && 0 < borderColor.A)
            {
                using (Pen pen = new Pen(borderColor))
                {
                    SmoothingMode origSmoothingMode = gr.SmoothingMode;
                    // The finally block restores the caller's smoothing mode even if DrawPath
                    // throws.
                    try
                    {
                        gr.SmoothingMode = smoothingMode;
                        gr.DrawPath(pen, path);
                    }
                    finally
                    {
                        gr.SmoothingMode = origSmoothingMode;
                    }
                }
            }
        }

        public static Rectangle GetTaskElementRect(UltraCalendarInfo calendarInfo,
            TimelineTaskPositioning positioning, int minWidth, bool milestone, 
            DateTime taskStart, DateTime taskEnd, DateTime rangeStart, DateTime rangeEnd, 
            double pixelsPerMinute, int columnWidth,
            List<TimelineScrollManagerBase.ColumnPositioningHelper> positioningHelpers,
            Rectangle rowRect, Rectangle containerBounds, ResolvedTaskSettings resolvedTaskSettings)
        {
            // The rect used to draw the dependency line drawing elements
            bool isLogicalTime = calendarInfo != null && calendarInfo.LogicalDayDuration < UltraCalendarInfo.defaultLogicalDayDuration;
			int minutesDiff = 0;
			DateTime start = taskStart;
			DateTime end = taskEnd;
            Rectangle rect = Rectangle.Empty;
            TimeSpan timeSpan = TimeSpan.Zero;

            // Bars sit 4 pixels below the row top.
            rect.Y = rowRect.Top + 4;

            // A start outside the visible range is extrapolated from the container edge; 30
            // minutes before rangeStart at 2 pixels per minute with a left edge of 100 gives X =
            // 40.
            if (start < rangeStart)
            {
                timeSpan = rangeStart.Subtract(start);
                minutesDiff = (int)timeSpan.TotalMinutes;
                rect.X = containerBounds.Left - (int)(pixelsPerMinute * minutesDiff);
            }
            else if (start > rangeEnd)
            {
                timeSpan = start.Subtract(rangeEnd);
                minutesDiff = (int)timeSpan.TotalMinutes;
                rect.X = containerBounds.Right + (int)(pixelsPerMinute * minutesDiff);
                
            }

            // find the helpers that contain the start and end positions of the dependency
            TimelineScrollManagerBase.ColumnPositioningHelper startHelper = null;
            TimelineScrollManagerBase.ColumnPositioningHelper endHelper = null;

            Rectangle leftEdge = Rectangle.Empty;
            Rectangle rightEdge = Rectangle.Empty;

            // Column helpers are looked up only when start or end falls inside the visible range.
            if ((start >= rangeStart && start <= rangeEnd) ||
                (end >= rangeStart && end <= rangeEnd))
            {
                int startOffset = 0;
                // Estimates the column index where the helper search begins, one column early and
                // clamped at 0. For example, 90 minutes after rangeStart at 2 pixels per minute is
                // 180 pixels, and 180/50 - 1 = 2 with 50-pixel columns. With logical days shorter
                // than the default, the search starts at 0.
                if (!isLogicalTime && start >= rangeStart)
                {
                    timeSpan = start.Subtract(rangeStart);
                    int timeSpanMinutes = (int)((int)timeSpan.TotalMinutes * pixelsPerMinute);

                    startOffset = timeSpanMinutes / columnWidth - 1;
                    startOffset = Math.Max(startOffset, 0);
                }

                bool startFound = false;
                bool endFound = false;
                ActivityPositioningCalculator.GetHelpers(
                                start,
                                end,
                                startOffset,
                                positioningHelpers,
                                out startHelper,
                                out endHelper,
                                 out startFound,
                                 out endFound);

                // Clearing helpers that were not found makes GetTaskPositionRects use virtual
                // rectangles one column outside the container.
                if (!startFound)
                {
                    startHelper = null;
                }

                if (!endFound)
                {
                    endHelper = null;
                }

				// Get the rectangles representing the task item's hot spots - start target, 
                // end target and actual task bar depending upon the task positioning
                GetTaskPositionRects(containerBounds, columnWidth,
                                     milestone, rect.Y, rect.Height, positioning,
                                     start, end, pixelsPerMinute, startHelper, endHelper,
                                     out leftEdge, out rightEdge);

                rect.X = leftEdge.Left;
                rect.Width = rightEdge.Right - leftEdge.Left;

                // A milestone whose start and end differ is placed at the right edge of its end
                // column, or one column past the container if that column is not visible.
                if (milestone == true && start != end)
                {
                    rect.X = endHelper != null ? rightEdge.Right : containerBounds.Right + columnWidth;
                }
            }

            int barHeight = resolvedTaskSettings.BarHeight;
            Size indicatorSize = resolvedTaskSettings.IndicatorSize;
			bool startIndicatorVisible = resolvedTaskSettings.StartIndicatorVisible;
			bool endIndicatorVisible = resolvedTaskSettings.EndIndicatorVisible;

			int right = 0;

			// The right edge is the end column's right minus one. An end before the range is
			// extrapolated left of the container; any other missing end column lands one column
			// past the right edge.
			if (null != endHelper)
				right = rightEdge.Right - 1;
			else if (end < rangeStart)
			{
				timeSpan = rangeStart.Subtract(end);
				right = containerBounds.Left - (int)(pixelsPerMinute * timeSpan.TotalMinutes);
			}
			else
				right = containerBounds.Right + columnWidth;

			rect.Width = right - rect.X;

			// When both indicators are hidden, the height is the bar height; otherwise it is the
			// larger of the bar and indicator heights.
			rect.Height = !startIndicatorVisible && !endIndicatorVisible 
				? barHeight
				: rect.Height = Math.Max(barHeight, indicatorSize.Height);

			// Keeps at least one pixel of height when the bar height is 0 and no indicator raises
			// it.
			rect.Height = Math.Max(rect.Height, 1);

			// Each visible indicator widens the rect by half its width on that side; with width 10
			// and both visible, X 100 and width 50 become X 95 and width 60.
			int diffToSide1 = resolvedTaskSettings.StartIndicatorVisible ? indicatorSize.Width / 2 : 0;
			int diffToSide2 = resolvedTaskSettings.EndIndicatorVisible ? indicatorSize.Width / 2: 0;

			// A milestone is only as wide as its indicator and is centered on the computed X.
			if (milestone)
			{
				rect.X -= indicatorSize.Width / 2;
				rect.Width = indicatorSize.Width;
			}
			else
			{
				rect.X -= diffToSide1;
				rect.Width += diffToSide1 + diffToSide2;
			}

			// minWidth is applied last, after the indicator adjustments.
			if ( rect.Width < minWidth)
				rect.Width = minWidth;

			return rect;
		}

		/// <summary>
		/// Returns a boolean indicating whether a positiong is based on time, and 2 rectangles. The leftEdge is the positioning rectangle for the start of the task 
		/// and the rightEdge is the positioning rectangle for the end of the task; a virtual rectangle is used for a date which is not visible (outside of the visible time range)
		/// </summary>
		/// <param name="containerBounds"></param>
		/// <param name="columnWidth"></param>
		/// <param name="milestone"></param>
		/// <param name="rowTop"></param>
		/// <param name="rowHeight"></param>
		/// <param name="positioning"></param>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <param name="pixelsPerMinute"></param>
		/// <param name="helperStart"></param>
		/// <param name="helperEnd"></param>
		/// <param name="leftEdge"></param>
		/// <param name="rightEdge"></param>
		/// <returns></returns>
		internal static bool GetTaskPositionRects(Rectangle containerBounds, int columnWidth, bool milestone, int rowTop, int rowHeight, 
			TimelineTaskPositioning positioning, DateTime start, DateTime end, double pixelsPerMinute, 
			TimelineScrollManagerBase.ColumnPositioningHelper helperStart, TimelineScrollManagerBase.ColumnPositioningHelper helperEnd, out Rectangle leftEdge, out Rectangle rightEdge)
		{
			bool invisibleStart;
			// For a milestone, a start that differs from the end moves to Ceiling(end), and both
			// helpers collapse onto the end column; otherwise both use the start column. The
			// collapse only happens when both helpers exist.
			if (milestone == true)
			{
				invisibleStart = start != end;

				if (invisibleStart == true)
					start = ActivityBase.Ceiling(end);

				if (helperStart != null && helperEnd != null)
				{
					if (invisibleStart == true)
						helperStart = helperEnd;
					else
						helperEnd = helperStart;
				}

			}
			// A missing helper becomes a zero-width rectangle one column outside the container on
			// that side.
			leftEdge = (helperStart != null) ? helperStart.Rect: new Rectangle(containerBounds.Left - columnWidth, rowTop, 0, rowHeight); ;
			rightEdge = (helperEnd != null) ? helperEnd.Rect : new Rectangle(containerBounds.Right + columnWidth, rowTop, 0, rowHeight);

			// Any positioning other than Time keeps whole-column edges and returns false.
			if (positioning != TimelineTaskPositioning.Time)
				return false;

			int pixels = 0;
			TimeSpan ts = TimeSpan.Zero;
			int minutes = 0;

			// Trims the left edge by the time from the column start to the task start; a column
			// starting at 9:00 with a task at 9:30 and 1 pixel per minute moves X right 30 and
			// shrinks the width by 30.
			if (helperStart != null)
			{
				ts = start.Subtract(helperStart.Start);
				minutes = (int)ts.TotalMinutes;
				if (minutes > 0)
				{
					pixels = (int)(double)(minutes * pixelsPerMinute);
					leftEdge.X += pixels;
					leftEdge.Width -= pixels;
				}
			}
			// Shrinks the right edge by the time from the task end to the column end; X stays
			// fixed, so only Right moves left.
			if (helperEnd != null)
			{
				ts = helperEnd.End.Subtract(end);
				minutes = (int)ts.TotalMinutes;
				if (minutes > 0)
				{
					pixels = (int)(double)(minutes * pixelsPerMinute);
					rightEdge.Width -= pixels;
				}
			}

			// True means the edges were refined to time within their columns.
			return true;
		}
	}
	#endregion // TaskDrawingUtilties Class
}
