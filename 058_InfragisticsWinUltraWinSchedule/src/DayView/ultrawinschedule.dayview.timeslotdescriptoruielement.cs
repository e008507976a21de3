/*
 * Lays out and draws one label block in a day view's time slot descriptor column. It places hour
 * and minute child elements that show the start time of the block's first slot, and draws short
 * divider ticks between slots. Double clicks and selection lookups are passed on to the time slot
 * nearest the cursor. The parent area creates each element with the index of its first slot and
 * flags for first fully visible and last position; those flags and the day view's resolved
 * settings choose between a large-hour layout and a one-line text layout. OnMouseDown records the
 * button so OnDoubleClick reacts only to the left button, and the hour format comes from the
 * current culture through one shared static regex.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Security.Permissions;
using System.Diagnostics;
using System.Text.RegularExpressions;

using Infragistics.Win;
using Infragistics.Win.AppStyling;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// A <see cref="UIElement"/> derived class representing an individual time slot's descriptor in the time slot descriptor area of an
	/// <see cref="UltraDayView"/>.
	/// </summary>
	public class TimeSlotDescriptorUIElement : UIElement
	{
        #region Constants

        /// <summary>
        /// Small-font settings available to other code in the assembly; every style flag is False,
        /// so the small font is plain.
        /// </summary>
        internal static readonly string SMALL_FONT_NAME = "Tahoma";
        internal static readonly int SMALL_FONT_SIZE = 7;
        internal static readonly DefaultableBoolean SMALL_FONT_BOLD = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean SMALL_FONT_ITALIC = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean SMALL_FONT_UNDERLINE = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean SMALL_FONT_STRIKEOUT = DefaultableBoolean.False;

        /// <summary>
        /// Large-font counterpart of the small settings, at twice the small size (14 against 7)
        /// with the same plain style.
        /// </summary>
        internal static readonly string LARGE_FONT_NAME = "Tahoma";
		internal static readonly int LARGE_FONT_SIZE = 14;
        internal static readonly DefaultableBoolean LARGE_FONT_BOLD = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean LARGE_FONT_ITALIC = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean LARGE_FONT_UNDERLINE = DefaultableBoolean.False;
        internal static readonly DefaultableBoolean LARGE_FONT_STRIKEOUT = DefaultableBoolean.False;

        #endregion //Constants

        #region Member variables

        /// <summary>
        /// Index of the first slot this descriptor labels, in whichever slot collection (main or
        /// additional time zone) matches the hosting area; PositionChildElements and FirstTimeSlot
        /// read it.
        /// </summary>
        private int firstTimeSlotIndex;
		private int firstVisibleTimeSlotIndex;
        private bool isFirstDescriptor;
        private bool isFirstCompletelyVisibleDescriptor;
        private bool isLastDescriptor;
        /// <summary>
        /// Button of the most recent mouse down on this element; OnMouseDown sets it and
        /// OnDoubleClick checks it, so only a left-button double click can open the appointment
        /// dialog.
        /// </summary>
        private MouseButtons lastMouseDownButton = MouseButtons.None;
        /// <summary>
        /// Number of slots this descriptor spans, set from outside through TimeSlotCount; it bounds
        /// the extra-label loop in PositionChildElements, so a value of zero or one adds no extra
        /// labels.
        /// </summary>
        private int timeSlotCount = 0;

        /// <summary>
        /// Regex shared by all instances that finds the hour specifier in the culture's long time
        /// pattern; HourPattern creates it on first use and reuses it after that.
        /// </summary>
        private static Regex regex = null;

        #endregion //Member variables

        #region Constructors

        /// <summary>
        /// Initializes a new <see cref="TimeSlotDescriptorUIElement"/> instance.
        /// </summary>
        /// <param name="parent">The parent <see cref="UIElement"/> instance.</param>
		public TimeSlotDescriptorUIElement( UIElement parent ) : base( parent ) { }

        /// <summary>
        /// Initializes a new <see cref="TimeSlotDescriptorUIElement"/> instance.
        /// </summary>
        /// <param name="parent">The parent <see cref="UIElement"/> instance.</param>
		/// <param name="firstTimeSlotIndex">Index in the <see cref="TimeSlotCollection"/> of the first time slot contained by this descriptor.</param>
		/// <param name="firstVisibleTimeSlotIndex">Index of the first visible time slot.</param>
        /// <param name="isFirstDescriptor">True if this descriptor is for the first visible <see cref="TimeSlot"/> in the <see cref="TimeSlotDescriptorAreaUIElement"/>.</param>
        /// <param name="isFirstCompletelyVisibleDescriptor">True if this descriptor is the first completely visible in the associated <see cref="TimeSlotDescriptorAreaUIElement"/>.</param>
		/// <param name="isLastDescriptor">true if this element is the last in the descriptor area.</param>
		public TimeSlotDescriptorUIElement( UIElement parent, int firstTimeSlotIndex, int firstVisibleTimeSlotIndex, bool isFirstDescriptor, bool isFirstCompletelyVisibleDescriptor, bool isLastDescriptor ) : base( parent ) 
        {
            this.firstTimeSlotIndex = firstTimeSlotIndex;
            this.firstVisibleTimeSlotIndex = firstVisibleTimeSlotIndex;
            this.isFirstDescriptor = isFirstDescriptor;
            this.isFirstCompletelyVisibleDescriptor = isFirstCompletelyVisibleDescriptor;
            this.isLastDescriptor = isLastDescriptor;
        }

        #endregion //Constructors

        #region Base Class Overrides

        #region PositionChildElements
        /// <summary>
        /// Positions the element's child elements.
        /// </summary>
        protected override void PositionChildElements()
        {
			UltraDayView dayView = this.DayView;
			Rectangle childRect;
            Rectangle elementRectInsideBorders = this.RectInsideBorders;

            // Keeps the current children so existing hour and minute elements can be reused;
            // clearing the collection field makes ChildElements start empty, so only the elements
            // added below stay attached.
            UIElementsCollection oldElements = this.ChildElements;

            this.childElementsCollection = null;

			#region Position the Hour Element

			// Reuses an existing hour element when the old children hold one and otherwise creates
			// a new one; the hour element is always the first child added.
			HourUIElement hourElement = (HourUIElement)UIElement.ExtractExistingElement(oldElements, typeof(HourUIElement), true);

            if (hourElement == null)
                hourElement = new HourUIElement(this);

			hourElement.AllowLargeFont = true;

            // Reads the start time from the slot collection that matches the hosting area, so the
            // additional time zone column shows its own times for the same index.
            TimeSlot timeSlot = this.IsInAdditionalTimeZone ? dayView.TimeSlotsAdditionalTimeZone[this.firstTimeSlotIndex] : dayView.TimeSlots[this.firstTimeSlotIndex];

            bool useLargeFont = dayView.UseLargeFontOnHourElement;
			bool allowLargeFont = false;

			int index = timeSlot.Index;

			// Only the day's first slot, when the first hour holds fewer than two slots, sets
			// allowLargeFont; if the view has more than one slot it also turns off the large
			// layout. Example: index 0, TimeSlotsInFirstHour 1, TotalTimeSlots 48 gives
			// useLargeFont false and allowLargeFont true.
			if (index == 0 && dayView.TimeSlotsInFirstHour < 2 ) 
			{
				if (dayView.TotalTimeSlots > 1)
					useLargeFont = false;
				
				allowLargeFont = true;
			}
			else
				allowLargeFont = false;

            DateTimeFormatInfo dinfo = DateTimeFormatInfo.CurrentInfo;
            // Hour-only format taken from the culture, such as "h " or "HH"; an 'H' in it is what
            // makes is24Hour true.
            string hourFormat = HourPattern;

            bool is24Hour = Is24Hour;
            int startHour = timeSlot.StartTime.Hour;
            int startMinute = timeSlot.StartTime.Minute;

            if (useLargeFont)
			{
				// Large layout: the hour element holds only the hour, trimmed of the trailing
				// space HourPattern may add.
				hourElement.Text = timeSlot.StartTime.ToString( hourFormat ).Trim();

				TimeSlotDescriptorAreaMetrics descriptorAreaMetrics = dayView.Metrics.TimeSlotDescriptorAreaMetrics;
                childRect = elementRectInsideBorders;
                childRect.X = elementRectInsideBorders.Right - descriptorAreaMetrics.DividerLineEdgePadding
                                - descriptorAreaMetrics.ShortDividerLineLength - (descriptorAreaMetrics.HourSize.Width + 2);
			
				// Added a small space.
				// 
				childRect.X += 8;

			
				childRect.Width = descriptorAreaMetrics.HourSize.Width + 2;
                childRect.Y += 2;
                childRect.Height = descriptorAreaMetrics.HourSize.Height + 2;
                hourElement.Rect = childRect;

				hourElement.TextHAlign = HAlign.Right;
				hourElement.TextVAlign = VAlign.Middle;
			
				this.ChildElements.Add( hourElement );

				#region Position the Minute Element

				MinuteUIElement childElement = (MinuteUIElement)UIElement.ExtractExistingElement(oldElements, typeof(MinuteUIElement), true);

                if (childElement == null)
                    childElement = new MinuteUIElement(this);

				if ( ! is24Hour ) 
				{
					// In 12-hour time, the minute position shows the lowercased AM or PM
					// designator on the first fully visible descriptor and at exactly noon or
					// midnight; in every other case it shows two-digit minutes such as "30".
					if ( isFirstCompletelyVisibleDescriptor || ( ( 12 == startHour || 0 == startHour ) && 0 == timeSlot.StartTime.Minute ) )
					{
						childElement.Text = startHour > 11 ? dinfo.PMDesignator.ToLower( CultureInfo.CurrentCulture )
							: dinfo.AMDesignator.ToLower( CultureInfo.CurrentCulture );
					}
					else
					{
                        childElement.Text = startMinute.ToString("d2");
					}
				}
				else
				{
                    childElement.Text = startMinute.ToString("d2");
				}

				childElement.TextHAlign = HAlign.Center;
				childElement.TextVAlign = VAlign.Middle;

                childRect = elementRectInsideBorders;
                // The minute box starts one minute-width plus the edge padding, and one more
                // pixel, left of the inner right edge. Its width runs to that edge, so it also
                // covers the padding, and it is one slot height less a pixel tall.
                childRect.X = elementRectInsideBorders.Right - dayView.Metrics.TimeSlotDescriptorAreaMetrics.DividerLineEdgePadding - dayView.Metrics.TimeSlotDescriptorAreaMetrics.MinuteSize.Width;

				childRect.X -= 1;

                childRect.Y += 1;
                childRect.Height = dayView.Metrics.TimeSlotHeight - 1;

				// Set the width of the element to be the minute element's width.
				//
                childRect.Width = elementRectInsideBorders.Right - childRect.X;

                childElement.Rect = childRect;

				this.ChildElements.Add( childElement );

				#endregion // Position the Minute Element
			}
			else
			{
				// One-line layout: the whole label, hour with minutes or with a designator, goes
				// into the hour element.
				string text = timeSlot.StartTime.ToString( hourFormat ).Trim();

				// With several slots per descriptor in 12-hour time, the first fully visible
				// descriptor and any slot in the noon hour show the hour and a designator, such as
				// "12 pm". This branch is checked before the exact noon/midnight rule below.
				if ( dayView.TimeSlotsPerDescriptor > 1 && !is24Hour && ( isFirstCompletelyVisibleDescriptor || 12 == timeSlot.StartTime.Hour ) )
				{
					text = text + " " + ( timeSlot.StartTime.Hour > 11 ? dinfo.PMDesignator.ToLower( CultureInfo.CurrentCulture )
						: dinfo.AMDesignator.ToLower( CultureInfo.CurrentCulture ) );
				}
				else if ( !is24Hour && 0 == startHour % 12 && 0 == startMinute )
				{
					if ( 0 == startHour && 0 == startMinute )
						text = string.Format( "{0} {1}", text, dinfo.AMDesignator.ToLower( CultureInfo.CurrentCulture ) );
					else
						text = string.Format( "{0} {1}", text, dinfo.PMDesignator.ToLower( CultureInfo.CurrentCulture ) );
				}
				else
				{
					text = string.Format( "{0}{1}{2:d2}", text, dinfo.TimeSeparator, startMinute );
				}

				hourElement.Text = text;

                // The hour box fills the inner rect minus 5 pixels on the right, starting 1 pixel
                // down and one slot height less a pixel tall; the extra labels below copy this
                // rect and shift it down.
                childRect = elementRectInsideBorders;
                childRect.Width -= 5;
                childRect.Y += 1;
                childRect.Height = dayView.Metrics.TimeSlotHeight - 1;
                hourElement.Rect = childRect;

				hourElement.TextHAlign = HAlign.Right;
                hourElement.TextVAlign = VAlign.Middle;

				// Inverted flag: the large font is allowed on this element except in the
				// first-slot case marked above.
				hourElement.AllowLargeFont = !allowLargeFont;

				this.ChildElements.Add( hourElement );

            #region Position the Minute Elements

            // Adds more labels below the first according to the resolved style: HourOnly adds
            // none, EveryTimeSlot adds one per slot and Alternating one for every second slot.
            switch (dayView.TimeSlotDescriptorLabelStyleResolved)
            {
                case TimeSlotDescriptorLabelStyle.HourOnly:
                    break;
                case TimeSlotDescriptorLabelStyle.EveryTimeSlot:
                case TimeSlotDescriptorLabelStyle.Alternating:
                    int increment;
                    if (dayView.TimeSlotDescriptorLabelStyleResolved == TimeSlotDescriptorLabelStyle.EveryTimeSlot)
					increment = 1;
				else
					increment = 2;

                // Loop trace: with TimeSlotCount 4 and Alternating, i takes only the value 2, so
                // one extra label is placed two slot heights below the first.
                int totalChildren = this.TimeSlotCount;

                for (int i = increment; i < totalChildren; i += increment)
                {
					// Recycle the previous element.
					// 
					hourElement = (HourUIElement)UIElement.ExtractExistingElement( oldElements, typeof( HourUIElement ), true );
					if ( null == hourElement )
						hourElement = new HourUIElement( this );

					text = timeSlot.StartTime.ToString( hourFormat ).Trim();

					startHour = timeSlot.StartTime.Hour;

					int iIsteadOfIVar = i;

					// If the descriptor spans the full TimeSlotsPerDescriptor count, the minutes
					// are the interval's integer value times i. Otherwise they start from the
					// first slot's end minute plus one. Example with an interval value of 15 and i
					// 2: 30 in the first case; with an end minute of 14, 15 + 15 = 30 in the
					// second.
					if ( totalChildren == dayView.TimeSlotsPerDescriptor )
						startMinute = (int)dayView.TimeSlotInterval * iIsteadOfIVar;
					else
					{
						startMinute = timeSlot.EndTime.Minute + 1;
						startMinute += (int)dayView.TimeSlotInterval * ( iIsteadOfIVar - 1 );
					}
					
					string minutestr = startMinute.ToString("d2");

					text = text + dinfo.TimeSeparator + minutestr;

					hourElement.Text = text;

                    // childRect still holds the previous label's position, so each step moves the
                    // new label increment slot heights below the previous one.
                    childRect.Y += increment * dayView.Metrics.TimeSlotHeight;
                    hourElement.Rect = childRect;

					hourElement.TextHAlign = HAlign.Right;
					hourElement.TextVAlign = VAlign.Middle;

					this.ChildElements.Add( hourElement );
				}
				break;
			}

			#endregion // Position Minute Elements
			}

			#endregion // end Position the Hour Element
		}
        #endregion //PositionChildElements

		#region FirstTimeSlot

		/// <summary>
		/// Gets the first time slot that this descriptor displays.
		/// </summary>
		public TimeSlot FirstTimeSlot
		{
			// Always reads the main time zone collection, whichever area hosts the element; the
			// assert catches an index past the end in debug builds only.
			get
			{
				Debug.Assert(this.firstTimeSlotIndex < this.DayView.TimeSlots.Count);
				return this.DayView.TimeSlots[this.firstTimeSlotIndex];
			}
		}
		#endregion // FirstTimeSlot

        #region DrawBackColor
        /// <summary>
        /// Overridden. Draws the element's background color
        /// </summary>
        /// <param name="drawParams">An embedded structure that simplifies passing a number of commonly passed to parameters to draw methods.</param>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // This is just here to prevent anything from drawing a background color
        }
        #endregion //DrawBackColor

        #region DrawForeground
        /// <summary>
        /// Overridden. Performs the custom drawing needed for this element.
        /// </summary>
        /// <param name="drawParams">An embedded structure that simplifies passing a number of commonly passed to parameters to draw methods.</param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
			UltraDayView dayView = this.DayView;

			Rectangle rect = this.RectInsideBorders;

			// Converts the rect into drawing coordinates for the current zoom before any lines are
			// drawn.
			drawParams.AdjustForDrawing( ref rect );

			// ControlDark is used unless the Office2007 style is active; in that case the border
			// color comes from the resolved time slot descriptor appearance.
			Color penColor = SystemColors.ControlDark;

			if ( ViewStyle.Office2007 == dayView.ViewStyleResolved )
			{
				AppearanceData appData = new AppearanceData( );
				AppearancePropFlags requestedProps = AppearancePropFlags.BorderColor;

				dayView.ResolveTimeSlotDescriptorAppearance( ref appData, ref requestedProps );

				penColor = appData.BorderColor;
			}

			Pen pen = drawParams.GetPen( DrawCache.PenType.SolidColor, penColor );

			// The top line spans the rect less the zoomed edge padding on both sides; a
			// descriptor's top line also serves as the bottom edge of the descriptor above it.
			int pad = Utilities.GetZoomedValue( dayView.Metrics.TimeSlotDescriptorAreaMetrics.DividerLineEdgePadding, drawParams.ZoomFactor, false);

			drawParams.Graphics.DrawLine( pen, 
				new Point( rect.X + pad, rect.Y ),
				new Point( rect.Right - pad, rect.Y ) );

			Rectangle timeSlotDescrupareaRect = ((UIElement)this.ControlElement).GetDescendant( typeof( TimeSlotDescriptorAreaUIElement ) ).Rect;

			int rectTopZoomed = Utilities.GetZoomedValue( timeSlotDescrupareaRect.Top, dayView.ZoomFactor, false );

			// Draws one short tick near the right edge at each slot boundary. For intervals other
			// than OneMinute every index counts, including 0. For OneMinute only nonzero multiples
			// of CalendarIncrementBarInterval get a tick; for example, a bar interval of 15 gives
			// ticks at 15, 30 and 45.
			for ( int i = 0; i < dayView.TimeSlotsPerDescriptor; i++ )
			{
				int timeSlotHeightZoomed = Utilities.GetZoomedValue( dayView.Metrics.TimeSlotHeight, drawParams.ZoomFactor, false );
				int shortDividerLineLengthZoomed = Utilities.GetZoomedValue( dayView.Metrics.TimeSlotDescriptorAreaMetrics.ShortDividerLineLength, drawParams.ZoomFactor, false );
				int bottom = rect.Y + i * timeSlotHeightZoomed ;
				{
					if ( i != dayView.TimeSlotsPerDescriptor && 
						(dayView.TimeSlotInterval != TimeSlotInterval.OneMinute || ( i % dayView.CalendarIncrementBarInterval == 0 
						&& i != 0  ) ))
					{
						try
						{
                            drawParams.Graphics.DrawLine(pen,
                                new Point(rect.Right - dayView.Metrics.TimeSlotDescriptorAreaMetrics.ShortDividerLineLength, rect.Y + i * dayView.Metrics.TimeSlotHeight),
                                new Point(rect.Right - dayView.Metrics.TimeSlotDescriptorAreaMetrics.DividerLineEdgePadding, rect.Y + i * dayView.Metrics.TimeSlotHeight));
                        }
                        catch
                        {
                            // If the first DrawLine throws, a tick built from zoomed values is
                            // drawn instead, one slot boundary lower.
                            drawParams.Graphics.DrawLine(pen,
                                new Point(rect.Right - shortDividerLineLengthZoomed, rect.Y + (i + 1) * timeSlotHeightZoomed),
                                new Point(rect.Right - pad, rect.Y + (i + 1) * timeSlotHeightZoomed));
                        }
                    }
				}
			}

			// Draw the bottom line of the last descriptor.
			//
			if ( this.IsLastDescriptor )

			{
				// Only the last descriptor draws its own bottom line, because nothing below it
				// supplies a top line.
				drawParams.Graphics.DrawLine( pen, new Point( rect.X + pad, rect.Bottom ),
					new Point( rect.Right - pad, rect.Bottom ) );
			}
        }
        #endregion //DrawForeground

		#region OnDoubleClick
		/// <summary>
		/// Overridden. Called when the element has been double clicked.
		/// </summary>
		/// <param name="adjustableArea">True if the double click occurred in an adjustable border.</param>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			base.OnDoubleClick( adjustableArea );

			// Check for the AutoAppointmentDialog property. If this is set to true, the appointment
			// dialog is displayed with the time from the double click

			UltraDayView dayView = this.DayView;

			// Only acts when AutoAppointmentDialog is on and the last mouse down was the left
			// button; the base handler always runs first.
			if ( dayView.AutoAppointmentDialog && MouseButtons.Left == lastMouseDownButton )
			{
				// Don't display the appointment edit dialog box if the user doesn't have
				// update permissions.
				// 
				if ( null != dayView.ActiveOwner && dayView.ActiveOwner.Locked )
					return;

				bool end = true;

				// Close any active in-place edit controls
				dayView.InPlaceApptEditManager.EndCurrentEdit( false, end );

				// In place edit control is currently active, don't edit
				if( dayView.InPlaceApptEditManager.EditInProgress )
					return;

				// The cursor position is converted to client coordinates and scaled for zoom the
				// same way SelectableItem does, then matched to the nearest slot.
				Point pt = dayView.PointToClient( Cursor.Position );
				pt.X = Utilities.GetZoomedValue(pt.X, dayView.ZoomFactor, true);
				pt.Y = Utilities.GetZoomedValue(pt.Y, dayView.ZoomFactor, true);

				// Find the nearest timeslot and display the appointment dialog
				TimeSlotUIElement timeSlotElement = dayView.TimeSlotNearestPoint( pt, false );

				if ( timeSlotElement != null )
				{
					// Opens the dialog at the nearest slot's start time for the active owner; if
					// no slot is found near the point, nothing opens.
					dayView.DisplayAppointmentDialog( false, timeSlotElement.StartDateTime, dayView.ActiveOwner );
				}
			}
		}
		#endregion	// OnDoubleClick

		#region OnMouseDown
		/// <summary>
		/// Overridden. Called when a mouse down event occurs.
		/// </summary>
		/// <param name="e">Mouse event arguments</param>
		/// <param name="adjustableArea">True if the mouse down occurred in an adjustable border for the element.</param>
		/// <param name="captureMouseForElement">Out parameter, set to the element that should capture the mouse after this function returns.</param>
		/// <returns>True if the event should be cancelled (followup actions such as OnDragEnter and dragging operation will be cancelled).</returns>
		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			bool ret = base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );

			// Records the button after the base call; the base method's return value is passed
			// back unchanged.
			this.lastMouseDownButton = e.Button;

			return ret;
		}
		#endregion // OnMouseDown

		#region SelectableItem

		/// <summary>
		/// Returns the selectable item that the element represents
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				UltraDayView dayView = this.DayView;

				// Uses the live cursor position rather than any stored point, so the result
				// depends on where the mouse is when the property is read; it returns null when no
				// slot is near.
				Point pt = dayView.PointToClient( Cursor.Position );
				pt.X = Utilities.GetZoomedValue( pt.X, dayView.ZoomFactor, true );
				pt.Y = Utilities.GetZoomedValue( pt.Y, dayView.ZoomFactor, true );

				TimeSlotUIElement timeSlotElement = dayView.TimeSlotNearestPoint( pt, false );

				if ( timeSlotElement != null )
					return timeSlotElement.SelectableItem;

				return null;	
			}
		}
		#endregion // SelectableItem

        #endregion //Base Class Overrides

        #region Properties

        #region Private Properties

        #region DayView

        internal UltraDayView DayView
		{
			// Casts the owning control; the cast throws if the control is not an UltraDayView.
			get { return (UltraDayView)this.Control; }
		}

		#endregion // DayView
        #region FirstTimeSlotIndex
        internal int FirstTimeSlotIndex
        {
            get
            {
                return this.firstTimeSlotIndex;
            }
            set
            {
                // The assert checks for negative values only in debug builds; release builds store
                // any value.
                Debug.Assert(value >= 0, "FirstTimeSlotIndex cannot be set < 0.");
                this.firstTimeSlotIndex = value;
            }
        }
        #endregion //FirstTimeSlotIndex
        #region FirstVisibleTimeSlotIndex
        internal int FirstVisibleTimeSlotIndex
        {
            get
            {
                return this.firstVisibleTimeSlotIndex;
            }
            set
            {
                this.firstVisibleTimeSlotIndex = value;
            }
        }
        #endregion //FirstVisibleTimeSlotIndex
        #region IsFirstDescriptor
        internal bool IsFirstDescriptor
        {
            get
            {
                return this.isFirstDescriptor;
            }
            set
            {
                this.isFirstDescriptor = value;
            }
        }
        #endregion //IsFirstDescriptor

        #region IsFirstComletelyVisibleDescriptor
        internal bool IsFirstCompletelyVisibleDescriptor
        {
            get
            {
                return this.isFirstCompletelyVisibleDescriptor;
            }
            set
            {
                this.isFirstCompletelyVisibleDescriptor = value;
            }
        }
        #endregion //IsFirstComletelyVisibleDescriptor

        #region IsLastDescriptor
        internal bool IsLastDescriptor
		{
			get 
			{
				return this.isLastDescriptor;
			}
			set 
			{
				this.isLastDescriptor = value;
			}
		}
        #endregion //IsLastDescriptor

        #region TimeSlotDescriptorAreaUIElement
        internal TimeSlotDescriptorAreaUIElement TimeSlotDescriptorAreaUIElement
        {
            get
            {
                // Walks up the element tree to the hosting descriptor area; a missing ancestor is
                // flagged only by the debug assert.
                TimeSlotDescriptorAreaUIElement elem = GetAncestor(typeof(TimeSlotDescriptorAreaUIElement)) as TimeSlotDescriptorAreaUIElement;

                Debug.Assert(elem != null, "Couldn't get the parent TimeSlotDescriptorAreaUIElement in TimeSlotDescriptorUIElement.TimeSlotDescriptorAreaUIElement - not expected.");
                return elem;
            }
        }
        #endregion //TimeSlotDescriptorAreaUIElement

        #region IsInAdditionalTimeZone
        // Determines whether the element is in the main time zone descriptor area or in the
        // additional time zone descriptor area.
        //
        internal bool IsInAdditionalTimeZone
        {
            get
            {
                // True when the hosting area is not the main descriptor area, which routes
                // PositionChildElements to the additional time zone's slots.
                return !this.TimeSlotDescriptorAreaUIElement.IsMainTimeSlotDescriptorAreaElement;
            }
        }
        #endregion //IsInAdditionalTimeZone 

        #region ShouldDrawCurrentTimeIndicator
        internal bool ShouldDrawCurrentTimeIndicator
        {
            get
            {
				// The current time indicator is only supported in the main time zone, so
				// return false when the element is in the additional time zone.
				//
                if ( this.IsInAdditionalTimeZone )
                    return false;

                UltraDayView dayView = this.DayView;

                if (!dayView.CurrentTimeIndicatorVisibleResolved)
                    return false;

                // Current time as minutes since midnight, for example 9:20 gives 560.
                int dateTimeNow = DateTime.Now.Hour * 60 + DateTime.Now.Minute;

                for ( int index = this.FirstTimeSlotIndex;
                      index < this.FirstTimeSlotIndex + dayView.TimeSlotsPerDescriptor;
                      index++ )
                {
                    // An index past the slot collection fails the debug assert and reports false.
                    if ( !( index < dayView.TimeSlots.Count ) )
                    {
						Debug.Fail( "Bad TimeSlot index in TimeSlotDescriptorUIElement.ShouldDrawCurrentTimeIndicator - not expected." );
                        return false;
                    }

                    TimeSlot timeSlot = dayView.TimeSlots[index];

                    int startMinutes = timeSlot.StartTime.Hour * 60 + timeSlot.StartTime.Minute;
                    // Each slot covers the range from its start up to its end minute plus one.
                    // Example: a 9:15 to 9:29 slot covers 555 to 570, which contains 560, so the
                    // result is true.
                    int endMinutes = timeSlot.EndTime.Hour * 60 + timeSlot.EndTime.Minute + 1;

                    if ( startMinutes <= dateTimeNow && endMinutes > dateTimeNow )
                        return true;
                }

                return false;
            }
        }
        #endregion //ShouldDrawCurrentTimeIndicator

        #region CurrentTimeIndicatorRect
        internal Rectangle CurrentTimeIndicatorRect
        {
            get
            {
                if ( !ShouldDrawCurrentTimeIndicator )
                    return Rectangle.Empty;

                UltraDayView dayView = this.DayView;

                ViewStyle viewStyle = dayView.ViewStyleResolved;

				Rectangle rect = this.RectInsideBorders;
				
				int height;

				// Themed Office2003 or VisualStudio2005 styles and the Office2007 style use a
				// height of 5 for SixtyMinutes and 11 for any other interval; all other cases use
				// 1.
				if ( dayView.ThemesActive &&
					( ViewStyle.Office2003 == viewStyle || ViewStyle.VisualStudio2005 == viewStyle ) )
                {
                    switch ( dayView.TimeSlotInterval )
                    {
                        case TimeSlotInterval.SixtyMinutes:
                            height = 5;
                            break;
                        default:
                            height = 11;
                            break;
                    }
                }
                else 
					if ( viewStyle == ViewStyle.Office2007 ) 
                {
                    switch ( dayView.TimeSlotInterval )
                    {
                        case TimeSlotInterval.SixtyMinutes:
                            height = 5;
                            break;
                        default:
                            height = 11;
                            break;
                    }
                }
                else
                {
                    height = 1;
                }

                // The indicator starts after the left edge padding and its width is reduced by
                // that same amount.
                int width = rect.Width - dayView.Metrics.TimeSlotDescriptorAreaMetrics.DividerLineEdgePadding;
                int left = rect.X + dayView.Metrics.TimeSlotDescriptorAreaMetrics.DividerLineEdgePadding;

                // The offset uses only the current minute as a fraction of the rect height.
                // Example: minute 30 and height 40 give ceil(20) = 20, then subtracting the height
                // places the indicator's bottom edge at that offset.
                double percentageOfTheDayPassed = ((double)DateTime.Now.Minute) / 60d;
                int distanceFromTop = (int)Math.Ceiling(rect.Height *percentageOfTheDayPassed);

                int top = rect.Y + distanceFromTop;
                // Move the indicator up by its height.
				//
                top -= height;

                return new Rectangle(left, top, width, height);
            }
        }
        #endregion //CurrentTimeIndicatorRect

        #region TimeSlotCount
        internal int TimeSlotCount
        {
            get
            {
                return this.timeSlotCount;
            }
            set
            {
                this.timeSlotCount = value;
            }
        }
        #endregion //TimeSlotCount

        #endregion //Private Properties

        #region Internal Properties

        #region HourPattern
        private static string HourPattern
        {
            get
            {
                // Matches the first run of 'h' or 'H' in LongTimePattern; for example "h:mm:ss tt"
                // gives "h " and "HH:mm:ss" gives "HH".
                if (regex == null)
                    regex = new Regex("(h+|H+)", RegexOptions.Compiled);

                Match m = regex.Match(DateTimeFormatInfo.CurrentInfo.LongTimePattern);

                // With no hour specifier, a 12-hour "h " is assumed.
                if ( !m.Success )
                    return "h ";

                else if (m.Captures[0].Length == 1)
                {
                    // A single-letter format string would be read as a standard format specifier,
                    // so a space is added to make it custom; callers trim it off the result.
                    return m.Captures[0].Value + " ";
                }
                else
                {
                    return m.Captures[0].Value;
                }
            }
        }
        #endregion //HourPattern

        #region Is24Hour
        private static bool Is24Hour
        {
            get
            {
                string fmt = HourPattern;

                // An uppercase 'H' in the hour pattern means a 24-hour clock.
                return null != fmt && -1 != fmt.IndexOf( 'H' );
            }
        }
        #endregion //Is24Hour

		#region Provider related methods and properties
        #region UIRole

        /// <summary>
        /// Returns the applied <see cref="UIRole"/>
        /// </summary>
        /// <value>
        /// A <see cref="UIRole"/> enum value representing the applied UIRole.
        /// </value>
        /// <remarks>
        /// <p class="body">Returns the applied <see cref="UIRole"/> based upon the <see cref="UIRole"/> property of the associated <see cref="UltraDayView"/>'s component role. %This <see cref="UIRole"/> is consulted when styling.</p>
        /// </remarks>		
		public override UIRole UIRole
		{
			get
			{
                UltraDayView view = this.DayView;

				if ( view != null ) 
				{

					// Looks up the time slot descriptor role from the day view's component role;
					// without a day view there is no role and null is returned.
					UltraDayViewRole role = view.ComponentRole as UltraDayViewRole;
                    return role.GetRole( DayViewApplicationStylingRole.DayViewTimeSlotDescriptor );
				}

				return null;
			}
		}
        #endregion //UIRole

		#endregion
        #endregion //Internal Properties

        #endregion //Properties
    }
}
