using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win;
using Infragistics.Win.Touch;

using Infragistics.Win.UltraWinScrollBar;
using RectangleF = System.Drawing.RectangleF;
using SolidBrush = System.Drawing.SolidBrush;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// A base class for other classes that are responsible for retrieving measurements needed by
	/// timeline controls (including column/activity metrics).
	/// </summary>
	internal abstract class TimelineMetricsBase
	{
		internal ITimelineControl		timelineControl		= null;
		private ColumnMetricsTable		columnMetricsTable	= null;

		/// <summary>
		/// The appearance properties that affect measurements.
		/// </summary>
		public static readonly AppearancePropFlags MeasurementProps = (AppearancePropFlags)0x3E000F8;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="timelineControl">The owning timeline control.</param>
		internal TimelineMetricsBase(ITimelineControl timelineControl)
		{
			this.timelineControl = timelineControl;
		}

		/// <summary>
		/// To be called by the owning timeline control during initialization.
		/// </summary>
		internal virtual void Initialize()
		{
			UltraScheduleControlBase control = timelineControl.Control;

			control.CalendarInfoAttached	+= new EventHandler<UltraScheduleControlBase.CalendarInfoAttachedEventArgs>(this.OnCalendarInfoAttached);
			control.CalendarLookAttached	+= new EventHandler<UltraScheduleControlBase.CalendarLookAttachedEventArgs>(this.OnCalendarLookAttached);
			control.PropertyChanged			+= new PropertyChangedEventHandler(this.OnPropertyChanged);
			control.FontChanged				+= new System.EventHandler(this.OnControlFontChanged);

			control.CalendarInfo.CalendarInfoChanged	+= new CalendarInfoChangedEventHandler(OnCalendarInfoChanged);
			control.CalendarLook.CalendarLookChanged	+= new CalendarLookChangedEventHandler(OnCalendarLookChanged);
		}
	
		/// <summary>
		/// To be called by the owning timeline control during disposal.
		/// </summary>
		internal virtual void Dispose()
		{
			// The control-level events and the handlers on the attached CalendarInfo and
			// CalendarLook are removed here.
			UltraScheduleControlBase control = timelineControl.Control;

			control.CalendarInfoAttached	-= new EventHandler<UltraScheduleControlBase.CalendarInfoAttachedEventArgs>(this.OnCalendarInfoAttached);
			control.CalendarLookAttached	-= new EventHandler<UltraScheduleControlBase.CalendarLookAttachedEventArgs>(this.OnCalendarLookAttached);
			control.PropertyChanged			-= new PropertyChangedEventHandler(this.OnPropertyChanged);
			control.FontChanged				-= new System.EventHandler(this.OnControlFontChanged);

			if (control.CalendarInfo != null)
				control.CalendarInfo.CalendarInfoChanged	-= new CalendarInfoChangedEventHandler(OnCalendarInfoChanged);
			if (control.CalendarLook != null)
				control.CalendarLook.CalendarLookChanged	-= new CalendarLookChangedEventHandler(OnCalendarLookChanged);
		}

		/// <summary>
		/// Called when the font of the owning control has been changed.
		/// </summary>
		private void OnControlFontChanged(object sender, EventArgs e)
		{
			// The cached metrics are cleared first, so the redraw requested next measures again
			// with the new font.
			this.DirtyAll();
			this.DirtyControlElement(true);
		}

		/// <summary>
		/// Called when the <see cref="UltraScheduleControlBase.CalendarInfo"/> property of the owner
		/// control has changed.
		/// </summary>
		private void OnCalendarInfoAttached(object sender, UltraScheduleControlBase.CalendarInfoAttachedEventArgs e)
		{
			if (e.Old != null)
				e.Old.CalendarInfoChanged -= new CalendarInfoChangedEventHandler(OnCalendarInfoChanged);
			// Here the handler is attached unless both the control and the new info are disposing,
			// so it is still attached when only one of them is. The look handler below needs both
			// to be alive. The two conditions differ, so keep that in mind before merging them.
			if (e.New != null && (!timelineControl.Control.IsDisposedOrDisposing || !e.New.IsDisposedOrDisposing))
			{
				e.New.CalendarInfoChanged += new CalendarInfoChangedEventHandler(OnCalendarInfoChanged);
				this.DirtyAll();
			}

			// The control element is dirtied even when there is no new object, because the old
			// measurements no longer apply.
			this.DirtyControlElement(true);
		}

		/// <summary>
		/// Called when the <see cref="UltraScheduleControlBase.CalendarLook"/> property of the owner
		/// control has changed.
		/// </summary>
		private void OnCalendarLookAttached(object sender, UltraScheduleControlBase.CalendarLookAttachedEventArgs e)
		{
			if (e.Old != null)
				e.Old.CalendarLookChanged -= new CalendarLookChangedEventHandler(OnCalendarLookChanged);
			// Both the control and the new look must be alive before its change event is hooked
			// and the metrics are dirtied.
			if (e.New != null && (!timelineControl.Control.IsDisposedOrDisposing && !e.New.IsDisposedOrDisposing))
			{
				e.New.CalendarLookChanged += new CalendarLookChangedEventHandler(OnCalendarLookChanged);
				this.DirtyAll();
			}

			this.DirtyControlElement(true);
		}

		/// <summary>
		/// Called when a property change notification is raised by the
		/// attached <see cref="UltraCalendarInfo"/>.
		/// </summary>
		private void OnCalendarInfoChanged(object sender, CalendarInfoChangedEventArgs e)
		{
			// The sender is assumed to be an UltraCalendarInfo. Any other sender makes
			// calendarInfo null, and the disposal check below then throws.
			UltraCalendarInfo calendarInfo = sender as UltraCalendarInfo;

			// Ignore PropertyChange notifications during disposal.
			//
			if (calendarInfo.IsDisposedOrDisposing)
				return;

			// The change is passed on as a control PropertyChanged, so derived classes handle
			// every source in the single OnPropertyChanged override.
			PropertyChangedEventArgs changeEventArgs = new PropertyChangedEventArgs(e.PropChangeInfo);
			this.OnPropertyChanged(sender, changeEventArgs);
		}

		/// <summary>
		/// Called when a property change notification is raised by the
		/// attached <see cref="UltraCalendarLook"/>.
		/// </summary>
		private void OnCalendarLookChanged(object sender, CalendarLookChangedEventArgs e)
		{
			// The sender is assumed to be an UltraCalendarLook. Any other sender makes look null,
			// and the check below then throws.
			UltraCalendarLook look = sender as UltraCalendarLook;

			// Ignore PropertyChange notifications during disposal.
			//
			if (look.IsDisposedOrDisposing)
				return;

			PropertyChangedEventArgs changeEventArgs = new PropertyChangedEventArgs(e.PropChangeInfo);
			this.OnPropertyChanged(sender, changeEventArgs);
		}
	
		#region MeasureString

		/// <summary>
		/// Returns the pixel size of a string, taking into account the appearance 
		/// data, and anti-aliasing.
		/// </summary>
		/// <param name="control">Associated control</param>
		/// <param name="text">The string to calculate the size of</param>
		/// <param name="appearanceData">The appearance data to adjust used when calculating</param>
		/// <param name="adjustFontData">When set to true, sets temporary bold, underline and italic.
		/// Set to false when you just want the base width.</param>
        /// <returns>The size in pixels that the string occupies</returns>
		public static Size MeasureString(UltraScheduleControlBase control, string text, AppearanceData appearanceData, bool adjustFontData)
		{
			return TimelineMetricsBase.MeasureString(control, text, appearanceData, adjustFontData, null);
		}

		/// <summary>
		/// Returns the pixel size of a string, taking into account the appearance 
		/// data, and anti-aliasing.
		/// </summary>
		/// <param name="control">Associated control</param>
		/// <param name="text">The string to calculate the size of</param>
		/// <param name="appearanceData">The appearance data to adjust used when calculating</param>
		/// <param name="adjustFontData">When set to true, sets temporary bold, underline and italic.
		/// Set to false when you just want the base width.</param>
		/// <param name="textOrientation">The text orientation information associated with the text or null</param>
        /// <returns>The size in pixels that the string occupies</returns>
		public static Size MeasureString(UltraScheduleControlBase control, string text, AppearanceData appearanceData, bool adjustFontData, TextOrientationInfo textOrientation)
		{
			return TimelineMetricsBase.MeasureString(control, text, appearanceData, adjustFontData, 0, null, textOrientation, control.IsPrint);
		}

        /// <summary>
        /// Returns the pixel size of a string, taking into account the appearance 
        /// data, and anti-aliasing.
		/// </summary>
		/// <param name="control">Associated control</param>
		/// <param name="text">The string to calculate the size of</param>
		/// <param name="appearanceData">The appearance data to adjust used when calculating</param>
		/// <param name="adjustFontData">When set to true, sets temporary bold, 
		/// underline and italic. 
		/// Set to false when you just want the base width.</param>
		/// <param name="maxWidth">The width to use for wrapping</param>
		/// <param name="sf">An optional custom string format to use</param>
		/// <param name="textOrientation">The text orientation information associated with the text or null</param>
        /// <param name="isPrint">Indicates whether we are printing</param>
		/// <returns>The size in pixels that the string occupies</returns>
		private static Size MeasureString(
			UltraControlBase control,
			string text, 
			AppearanceData appearanceData, 
			bool adjustFontData, 
			int maxWidth,
			StringFormat sf,
			TextOrientationInfo textOrientation,
			bool isPrint
			)
		{
			GdiDrawStringFlags flags  = 0;

			if ( isPrint == true )
				flags |= GdiDrawStringFlags.IsPrint;

			#region GdiDrawTextFlags

			// Determine which TextRenderingMode to use for the current control.
			TextRenderingMode textRenderingMode = control.TextRenderingMode;

			if ( TextRenderingMode.GDI == textRenderingMode )
			{
				// GDI rendering.
				flags |= GdiDrawStringFlags.ExcludeAntiAlias;
			}
			else if ( TextRenderingMode.GDIPlus == textRenderingMode )
			{
				// GDI+ rendering.
				flags |= GdiDrawStringFlags.GdiPlus;
			}

			#endregion //GdiDrawTextFlags

			#region Setup Parameters and Measure

			// Create rectangle using maxWidth param.
			//
			RectangleF bounds = (0 == maxWidth)
				? RectangleF.Empty
				: new System.Drawing.RectangleF(0f, 0f, maxWidth, 0);

			Font font	   = null;
			bool disposeOfFont = false;

			// When adjustFontData is true, bold, underline and italic are written into the
			// caller's AppearanceData, not a copy, so every later CreateFont from that same object
			// also gets them. Styled text is never narrower than plain text, so the measured size
			// is an upper bound that fits any mix of those styles.
			if (adjustFontData)
			{
				appearanceData.FontData.Bold		= DefaultableBoolean.True;
				appearanceData.FontData.Underline	= DefaultableBoolean.True;
				appearanceData.FontData.Italic		= DefaultableBoolean.True;
			}

			font = appearanceData.CreateFont(control.Font);
			// Only a font made here is disposed. When CreateFont returns null, control.Font is
			// borrowed and must stay alive, so the flag must be taken before the fallback below.
			disposeOfFont = ( font != null );

			// Still null? Then use the container font
			if (font == null)
				font = control.Font;
			
			// Default size to empty.
			//
			SizeF size = Size.Empty;

			// Create a DrawStringParameters object to contain all of our parameters for the measurement
			// program.  This will allow us to simply pass an object around rather than a myriad of objects.
			//
			DrawStringParameters drawStringParameters;

			// Create graphics, measure string, and dispose of graphics.
			//
			using (Graphics gr = control.CreateGraphics())
			{
				//Create DrawStringParameters
				drawStringParameters = 
					new DrawStringParameters(gr, text, font, null, bounds, sf, flags, textOrientation);

				// Measure string
				//
				size = DrawUtility.MeasureString(ref drawStringParameters);
			}

			// Use the largest height of either the measured string or the font height.
			size.Height = Math.Max(size.Height, (float)font.Height);

			// Print output gets 10 extra pixels along the text's running direction. For a 90 or
			// -90 degree rotation the text runs vertically, so height grows instead of width. For
			// example, a measured 57.2 x 13 becomes 67.2 x 13, then 68 x 13 after the ceiling.
			if (isPrint)
			{
				bool isRotated = textOrientation != null && (textOrientation.Degrees == 90 || textOrientation.Degrees == -90);
				if (isRotated) size.Height += 10;
				else size.Width += 10;
			}

			// The font is disposed only after font.Height has been read above. Moving this earlier
			// would read from a disposed font.
			if (disposeOfFont)
				font.Dispose();

			// Return int size.
			// 
			return Size.Ceiling(size);
			#endregion //Setup Parameters and Measure
		}

		#endregion //MeasureString

		#region GetHeaderSizeHelper

		internal static System.Drawing.Size GetHeaderSizeHelper(ITimelineControl control, List<string> strings, Size textPadding,
			Size imageSize, Size imagePadding, TextOrientationInfo textOrientation,
			AppearanceData resolvedAppearance, UIElementBorderStyle borderStyle)
		{
			if (control == null)
				return Size.Empty;

			// Start with the size of the specified strings,
			// plus text padding
			Size result = Size.Empty;

			// Each dimension takes the widest and tallest of all the strings on its own, so they
			// need not come from the same string. An empty list leaves only padding, image and
			// border. For example, strings of 40x13 and 25x16 with 2x1 padding give 44x18.
			foreach (String s in strings)
			{
				Size stringSize = TimelineMetricsBase.MeasureString(control.Control, s, resolvedAppearance, true, textOrientation);
				result.Width = Math.Max(result.Width, stringSize.Width);
				result.Height = Math.Max(result.Height, stringSize.Height);
			}

			result.Width += (textPadding.Width * 2);
			result.Height += (textPadding.Height * 2);

			// Now factor in the size of an image (if any)
			Size withImage = result;

			if (false == imageSize.IsEmpty)
			{
				imageSize.Width += (imagePadding.Width * 2);
				imageSize.Height += (imagePadding.Height * 2);

				HAlign iha = resolvedAppearance.ImageHAlign;
				VAlign iva = resolvedAppearance.ImageVAlign;

				// A centered image overlaps the text, so only the larger width counts. Any other
				// alignment places the image beside the text, so the widths add. For example, text
				// 44 wide plus an image 16 + 2*2 = 20 wide gives 64. Height follows the same rule
				// against VAlign.Middle.
				if (iha != HAlign.Center)
					withImage.Width += imageSize.Width;
				else
					withImage.Width = Math.Max(withImage.Width, imageSize.Width);

				if (iva != VAlign.Middle)
					withImage.Height += imageSize.Height;
				else
					withImage.Height = Math.Max(withImage.Height, imageSize.Height);
			}
		
			UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(borderStyle);

			withImage.Width += borderWidths.Left + borderWidths.Right;
			withImage.Height += borderWidths.Top + borderWidths.Bottom;

			// The touch adjustment is the last step, so it also covers the borders.
			withImage = TouchUtilities.AdjustForTouchMode(control.AreTouchMetricsEnabled, withImage);

			return withImage;
		}

		#endregion GetHeaderSizeHelper

		/// <summary>
		/// Dirties all cached metrics.
		/// </summary>
		public void DirtyAll()
		{
			this.Dirty(DirtyMetricsContext.All);
		}

		/// <summary>
		/// Returns the zoomed size of the owning control.
		/// </summary>
		/// <returns>Size of the control in pixels.</returns>
		public Size GetControlSize(bool includeBorders)
		{
			UIElementBorderWidths borderWidths;
			return this.GetControlSize(includeBorders, out borderWidths);
		}
 
		/// <summary>
		/// Returns the zoomed size of the owning control.
		/// </summary>
		/// <returns>Size of the control in pixels.</returns>
		public Size GetControlSize(bool includeBorders, out UIElementBorderWidths borderWidths)
		{
			Size size = timelineControl.Control.Size;

			// Apply zooming
			float zoomFactor = timelineControl.Control.ZoomFactor;
			size.Width = Utilities.GetZoomedValue(size.Width, zoomFactor, true);
			size.Height = Utilities.GetZoomedValue(size.Height, zoomFactor, true);

			UIElementBorderStyle borderStyle = timelineControl.BorderStyle;
			borderWidths = DrawUtility.CalculateBorderWidths(borderStyle);

			// Without borders, the border widths are taken off the zoomed size, so they are not
			// themselves zoomed. A narrow control can give a negative result here.
			if (!includeBorders)
			{
				size.Width -= borderWidths.Left + borderWidths.Right;
				size.Height -= borderWidths.Top + borderWidths.Bottom;
			}

			return size;
		}

		/// <summary>
		/// The total height of the column header area (all columns).
		/// </summary>
		/// <returns>Height of the column header area in pixels.</returns>
		public int ColumnHeaderAreaHeight
		{
			get 
			{
				DateTimeIntervalsCollectionBase col = timelineControl.VisibleIntervals;
				int height = 0;

				foreach (DateTimeInterval interval in col)
				{
					// The header heights of every visible interval are added together, because the
					// interval header rows sit stacked on top of each other. Reading ColumnMetrics
					// creates the table if it does not exist yet.
					ColumnMetrics metrics = ColumnMetrics[interval];
					height += metrics.HeaderHeight;
				}

				return height;
			}
		}

		/// <summary>
		/// Gets the width of the header of an interval based on <see cref="TimelineControlBase.ColumnWidthResolved"/>.
		/// </summary>
		/// <returns>Width of the header for the specified interval.</returns>
		public int GetColumnHeaderWidth(DateTimeInterval interval)
		{
			if (interval == null)
				return 0;

			DateTimeInterval primary = timelineControl.PrimaryInterval;
			bool primaryIntervalOfResolution = (interval == primary);
			int columnWidthResolved = timelineControl.ColumnWidthResolved;

			// Here the comparison is by reference, so only the PrimaryInterval instance itself
			// gets the full resolved width.
			if (primaryIntervalOfResolution)
				return columnWidthResolved;

			// Use the timespans of the intervals to determine how many minutes each interval spans
			int primaryMinutes = (int)primary.NormalSpan.TotalMinutes;
			primaryMinutes = Math.Max(1, primaryMinutes);
			int intervalMinutes = (int)interval.NormalSpan.TotalMinutes;
			intervalMinutes = Math.Max(1, intervalMinutes);

			// Check how many pixels each minute of the primary interval takes up.
			double packingRatio = (double)columnWidthResolved / (double)primaryMinutes;

			// Return the packing ratio * the # of minutes in the secondary span
			return (int)(packingRatio * intervalMinutes);
		}

		/// <summary>
		/// Gets the height of the owner header area based on the attached owner column collection or calendar info owner collection.
		/// </summary>
		/// <remarks>
		/// Derived classes should override this to return the appropriate information.
		/// </remarks>
		/// <returns>Height of the owner header area in pixels.</returns>
		public virtual int OwnerHeaderHeight
		{
			get { return 0; }
		}

		/// <summary>
		/// Gets the number of columns that are (partially) visible.
		/// </summary>
		/// <returns>The number of columns that are partially or fully visible.</returns>
		public int GetVisibleColumnCount()
		{
			int dummy;
			return this.GetVisibleColumnCount(TimeSpan.Zero, out dummy);
		}

		/// <summary>
		/// Gets the number of (partially) visible columns if the column header start is offset by the specified offset.
		/// </summary>
		/// <param name="offset">Minute offset to use when calculated visible columns.</param>
		/// <returns>The number of columns that are partially or fully visible.</returns>
		/// <remarks>
		/// <para class="body">
		/// Can return <b>zero</b> if no columns are visible.
		/// </para>
		/// </remarks>
		public int GetVisibleColumnCount(TimeSpan offset)
		{
			int dummy;
			return this.GetVisibleColumnCount(offset, out dummy);
		}

		/// <summary>
		/// Gets the number of (partially) visible columns if the column header start is offset by the specified offset.
		/// </summary>
		/// <param name="offset">Minute offset to use when calculated visible columns.</param>
		/// <param name="firstColumnOffset">The pixel offset to begin the column rect.</param>
		/// <returns>The number of columns that are partially or fully visible.</returns>
		/// <remarks>
		/// <para class="body">
		/// Can return <b>zero</b> if no columns are visible.
		/// </para>
		/// </remarks>
		public int GetVisibleColumnCount(TimeSpan offset, out int firstColumnOffset)
		{
			int dummy;
			return this.GetVisibleColumnCount(offset, out firstColumnOffset, out dummy);
		}

		/// <summary>
		/// Gets the number of (partially) visible columns if the column header start is offset by the specified offset.
		/// </summary>
		/// <param name="offset">Minute offset to use when calculated visible columns.</param>
		/// <param name="firstColumnOffset">The pixel offset to begin the column rect.</param>
		/// <param name="lastColumnRemainder">
		/// The number of pixels from the right to where the partially visible column should be cut off. <br />
		/// <b>Note:</b> The caller will need to use this along with the <i>ColumnHeaderAreaWidth</i> to determine the draw rect for the column. e.g
		/// <code>
		/// e.g. Rect.X = timelineControl.ColumnHeaderAreaWidth - lastColumnRemainder;
		/// </code>
		/// </param>
		/// <returns>The number of columns that are partially or fully visible.</returns>
		/// <remarks>
		/// <para class="body">
		/// Can return <b>zero</b> if no columns are visible.
		/// </para>
		/// </remarks>
		public int GetVisibleColumnCount(TimeSpan offset, out int firstColumnOffset, out int lastColumnRemainder)
		{
			double val;
			return this.GetVisibleColumnCount(offset, out firstColumnOffset, out lastColumnRemainder, out val);
		}

		/// <summary>
		/// Gets the number of (partially) visible columns if the column header start is offset by the specified offset.
		/// </summary>
		/// <param name="offset">Minute offset to use when calculated visible columns.</param>
		/// <param name="firstColumnOffset">The pixel offset to begin the column rect.</param>
		/// <param name="lastColumnRemainder">
		/// The number of pixels from the right to where the partially visible column should be cut off. <br />
		/// <b>Note:</b> The caller will need to use this along with the <i>ColumnHeaderAreaWidth</i> to determine the draw rect for the column. e.g
		/// <code>
		/// e.g. Rect.X = timelineControl.ColumnHeaderAreaWidth - lastColumnRemainder;
		/// </code>
		/// </param>
		/// <param name="pixelsPerMinute">The pixel ratio per minute.</param>
		/// <returns>The number of columns that are partially or fully visible.</returns>
		/// <remarks>
		/// <para class="body">
		/// Can return <b>zero</b> if no columns are visible.
		/// </para>
		/// <para class="body">
		/// This overload also returns the pixelsPerMinute value.
		/// </para>
		/// </remarks>
		public int GetVisibleColumnCount(TimeSpan offset, out int firstColumnOffset, out int lastColumnRemainder, out double pixelsPerMinute)
		{
			int offsetMinutes = (int)offset.TotalMinutes;
			int columnHeaderAreaWidth = this.TimeSlotAreaWidth;

			// We will calculate the column width based on the primaryInterval and its duration
			//
			int columnWidth = timelineControl.ColumnWidthResolved;
			int primaryIntervalDuration = (int)timelineControl.PrimaryInterval.NormalSpan.TotalMinutes;

			// A primary interval shorter than one minute truncates to 0 and falls back to 1 pixel
			// per minute.
			pixelsPerMinute = primaryIntervalDuration > 0 ? (double)columnWidth / (double)primaryIntervalDuration : 1;

			// Calculate the left most pixel offset of the left-most column rect. 
			firstColumnOffset = (int)((double)offsetMinutes * pixelsPerMinute);

			// If we are offset, substract from the client area the width it takes up
			// so the division below doesn't produce an extra column.
			// We want to take off only the number of pixels between the offset and the next full tick, not a full tick width.
			if (firstColumnOffset > 0)
				columnHeaderAreaWidth -= columnWidth - firstColumnOffset;

			// A columnWidth of 0 makes this double division give infinity or NaN instead of
			// throwing. Casting the result to int is then undefined.
			double visibleColumns = (double)columnHeaderAreaWidth / columnWidth;

			// Round up this number since even a partially visible column will be drawn
			int possibleVis = (int)Math.Ceiling(visibleColumns);

			int fractionalColumns = (int)Math.Floor(visibleColumns);
			int fractionalWidth = fractionalColumns * columnWidth;
			int remainder = columnHeaderAreaWidth - fractionalWidth;
			lastColumnRemainder = remainder > 0 ? columnWidth - remainder : 0;

			// If we are offset, add register an extra column since it won't always fit in the visible area
			if (firstColumnOffset > 0)
				possibleVis++;

			return possibleVis;
		}

		/// <summary>
		/// Returns the ColumnMetricsTable object that maintains a table of ColumnMetrics objects.
		/// </summary>
		/// <remarks>
		/// If it is null, then a new one will be created.
		/// </remarks>
		public ColumnMetricsTable ColumnMetrics
		{
			get
			{
				// The table is created on first access and kept afterwards. Use
				// HasColumnMetricsTableBeenCreated to check for it without causing that creation.
				if (null == this.columnMetricsTable)
					this.columnMetricsTable = new ColumnMetricsTable(this.timelineControl);

				return this.columnMetricsTable;
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="ColumnMetrics"/> collection has been created in which case
		/// some operations can avoid prematurely calling its creation.
		/// </summary>
		public bool HasColumnMetricsTableBeenCreated
		{
			get { return this.columnMetricsTable != null; }
		}

		/// <summary>
		/// Indicates whether there are any owners that should be displayed but are not.
		/// </summary>
		public virtual bool HasNonVisibleOwners
		{
			get { return false; }
		}

		/// <summary>
		/// Indicates if there is a scrollbar for the columns.
		/// </summary>
		public virtual bool HasHorizontalScrollBar
		{
			get { return true; }
		}

		/// <summary>
		/// Indicates if there is a scrollbar for vertical scrolling of the timeline control.
		/// </summary>
		public bool HasVerticalScrollBar()
		{
			bool enabled = true; 
			return this.HasVerticalScrollBar(out enabled);
		}

		/// <summary>
		/// Indicates if there is a scrollbar for vertical scrolling of the timeline control.
		/// </summary>
		public virtual bool HasVerticalScrollBar(out bool enabled)
		{
			// The base version asserts in debug builds and reports an enabled scrollbar. Derived
			// classes are expected to override it.
			Debug.Fail("HasVerticalScrollBar called for GanttView - not really implemented.");
			enabled = true;
			return true;
		}

		/// <summary>
		/// Gets the height of the column scrollbar (if any).
		/// </summary>
		public int ColumnScrollBarHeight
		{
			get
			{
				// Reading HasHorizontalScrollBar is virtual, so a derived class that returns false
				// gets a height of 0.
				if (timelineControl != null && HasHorizontalScrollBar)
				{
					ScrollBarLook look = timelineControl.CalendarLook.GetScrollBarLookIfAllocated();
					return ScrollBarLook.GetHorizontalScrollBarHeightResolved(look, timelineControl.ComponentRole as Infragistics.Win.AppStyling.ComponentRole);
				}
				else
					return 0;
			}
		}

		/// <summary>
		/// Gets the width of the owner scrollbar (if any).
		/// </summary>
		/// <remarks>
		/// This needs to be overridden by any timeline control that adds (or supports) 
		/// a scrollbar on the side of the owner headers (where it intersects the scrollbar for the columns).
		/// </remarks>
		public virtual int OwnerScrollBarWidth
		{
			get { return 0; }
		}

		/// <summary>
		/// Returns the total width of the area that the columns are displayed in.
		/// </summary>
		/// <param name="includeLabelArea">Indicates if you want to include the label area.</param>
		/// <returns>
		/// The total width of the area that the columns are displayed in.
		/// </returns>
		public int GetColumnHeaderAreaWidth(bool includeLabelArea)
		{
			Size size = this.GetControlSize(false);
			int result = size.Width;

			// remove the owner label area if you don't want to include it.
			if (!includeLabelArea)
				result -= this.OwnerHeaderHeight;

			// remove the scrollbar for owners
			result -= this.OwnerScrollBarWidth;

			return result;
		}

		/// <summary>
		/// Gets a size that represents width and height dimensions of the (usually square) label area.
		/// </summary>
		/// <returns>The dimensions of the label area.</returns>
		public virtual Size LabelAreaSize
		{
			get { return Size.Empty; }
		}

		/// <summary>
		/// To be called when the application style changes.
		/// </summary>
		internal void OnApplicationStyleChanged()
		{
			// The new application style can change fonts and borders, so all cached metrics are
			// cleared before the redraw.
			this.Dirty(DirtyMetricsContext.All);
			this.DirtyControlElement(true);
		}

		#region GetBorderThickness

		/// <summary>
		/// Returns the border thickness for a particular border style
		/// </summary>
		public static int GetBorderThickness(UIElementBorderStyle borderStyle)
		{
			// Solid, dotted, dashed, rounded and Vista styles count as 1 pixel, None as 0, and
			// every other style, such as the 3D styles, as 2.
			switch ( borderStyle )
			{
				case UIElementBorderStyle.Dotted:
				case UIElementBorderStyle.Dashed:
				case UIElementBorderStyle.Solid:
				case UIElementBorderStyle.Rounded1:
				case UIElementBorderStyle.Rounded4:
				case UIElementBorderStyle.WindowsVista:
				case UIElementBorderStyle.Rounded3:
					return 1;
				case UIElementBorderStyle.None:
					return 0;
				default:
					return 2;
			}
		}

		#endregion // GetBorderThickness

		#region Dirty

		/// <summary>
		/// Used when dirtying cached metrics information.
		/// </summary>
		internal	enum		DirtyMetricsContext
		{
			None,					// No metrics to dirty.
			AllOwnerMetrics,		// All owner metrics (e.g. headers, scrollbar).
			OwnerHeader,			// The owner header area.
			OwnerScrollBar,			// The owner scrollbar area.

			ColumnHeader,			// The column header area.
			LogicalDay,				// A logical day rect.
			Activity,				// An activity.
			All						// All of the above.
		}

		/// <summary>
		/// Dirties cached information that is associated with the specified context.
		/// </summary>
		/// <param name="context">The context for dirtying cached information.</param>
		/// <remarks>
		/// To be overridden by derived classes.
		/// </remarks>
		public abstract void Dirty(DirtyMetricsContext context);

		/// <summary>
		/// Dirties the timeline displays.
		/// </summary>
		/// <param name="invalidate">Whether to invalidate or not.</param>
		internal void DirtyControlElement(bool invalidate)
		{
			this.timelineControl.DirtyControlElement(invalidate);
		}

		/// <summary>
		/// Gets the width of the area in which the time slots are rendered.
		/// </summary>
		/// <remarks>
		/// Derived classes must override this.
		/// </remarks>
		public abstract int TimeSlotAreaWidth
		{ get; }		

		#endregion // Dirty

		#region OnPropertyChanged

		/// <summary>
		/// Called when a property whose change affects metrics has changed.
		/// </summary>
		/// <param name="sender">Object calling this method.</param>
		/// <param name="e">Property that changed.</param>
		/// <remarks>
		/// This needs to be implemented by each derived TimelineMetricBase object.
		/// </remarks>
		internal abstract void OnPropertyChanged(object sender, PropertyChangedEventArgs e);
		#endregion // OnPropertyChanged

		#region TimelineColumnHeaderResizeArea
        /// <summary>
        /// Returns the rectangle where a column header can be resized.
        /// </summary>
		public abstract System.Drawing.Rectangle TimelineColumnHeaderResizeArea { get; }
		#endregion // TimelineColumnHeaderResizeArea
		
	}
}
