/*
 * Sizes itself in the constructor and then builds its children in PositionChildElements: it clears
 * the child collection and adds a text element holding the start time, or the start and end times,
 * or it adds one or two clock images when the control's TimeDisplayStyle is Clock. Font and
 * alignment come from the appointment's resolved appearance. The text branch also records whether
 * the time text is cut short, and the parent SingleDayAppointmentUIElement reads that through
 * NeedsTooltip to decide whether to show a tooltip.
 */
using System;

using System.Windows.Forms;
using Infragistics.Win;
using System.Drawing;


namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// UI element that displays the time range of an appointment, either as text or as clock images.
	/// </summary>
	public class SingleDayAppointmentTimeRangeUIElement : UIElement
	{
		/// <summary>
		/// Written only by the text branch of AddChildUIElements. The clock branch leaves it
		/// unchanged, so in Clock mode it keeps its initial false.
		/// </summary>
		private bool needsTooltip = false;
        
		/// <summary>
		/// Initializes an instance of this class.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		public SingleDayAppointmentTimeRangeUIElement( UIElement parent ) : base( parent )
		{
			// Both casts require the control to be an UltraMonthViewSingleBase and the parent to
			// be a SingleDayAppointmentUIElement; any other type throws InvalidCastException here.
			UltraMonthViewSingleBase ultraMonthViewSingleBase = (UltraMonthViewSingleBase)this.Control;

			int clockImageSize = ultraMonthViewSingleBase.GetClockImageSizeConst();
			int appointmentPadding = ultraMonthViewSingleBase.AppointmentPadding;

			SingleDayAppointmentUIElement singleDayAppointmentUIElement = (SingleDayAppointmentUIElement)this.Parent;

			int timeRangeWidth = 0;
			int timeRangeHeight = 0;

			if ( ultraMonthViewSingleBase.TimeDisplayStyle != TimeDisplayStyleEnum.Clock )
			{
				Size timeRangeDisplaySize = ultraMonthViewSingleBase.MeasureString( singleDayAppointmentUIElement.GetTimeRangeDisplayString( false ), this.Parent );

				timeRangeWidth = timeRangeDisplaySize.Width;
				timeRangeHeight = timeRangeDisplaySize.Height;
			}
			else
			{
				// The end clock is counted only when end times are visible and the parent is wider
				// than four clocks. With clockImageSize 16 and padding 4, a parent 70 wide gives
				// 16*2 + 2 = 34, and one 60 wide gives 18. AddChildUIElements repeats this test,
				// so the two must stay in sync.
				if ( ( ultraMonthViewSingleBase.AppointmentEndTimeVisible ) && ( singleDayAppointmentUIElement.RectInsideBorders.Width > clockImageSize * 4 ) )
					timeRangeWidth = clockImageSize * 2 + ( appointmentPadding / 2 );
				else
					timeRangeWidth = clockImageSize + ( appointmentPadding / 2 );

				timeRangeHeight = clockImageSize;
			}

			// The element sits at the parent's inner top-left corner and takes the computed width
			// but the parent's full inner height.
			this.Rect = new Rectangle( singleDayAppointmentUIElement.RectInsideBorders.Left, singleDayAppointmentUIElement.RectInsideBorders.Top, timeRangeWidth, singleDayAppointmentUIElement.RectInsideBorders.Height );
		}
        
		/// <summary>
		/// Draws the element's back color.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		/// <summary>
		/// Specifies what this element's default border will be.
		/// </summary>
        public override UIElementBorderStyle BorderStyle
		{
			get 
			{
				return UIElementBorderStyle.None; 
			}
		}

		/// <summary>
		/// Set to true so overlapped children are clipped.
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				return true; 
			}
		}

		/// <summary>
		/// Sets the rects of which is to be used.
		/// </summary>
		protected override void PositionChildElements()
		{
			// We are recalculating ChildElements from the scratch, so clear it up
			//
			if ( null != this.childElementsCollection )
				childElementsCollection.Clear();
            
			// The collection was cleared first, so every child is rebuilt from scratch on each
			// layout pass.
			AddChildUIElements();
		}
        
		#region Cursor

		/// <summary>
		/// Needs to return a cursor for use when the mouse is moved over this element. Returning null
		/// will cause the default cursor for the control's owner to be used.
		/// </summary>
		/// <returns>The cursor to use when the mouse hovers over this element</returns>
		public override System.Windows.Forms.Cursor Cursor
		{
			get
			{
				UltraMonthViewSingleBase ultraMonthViewSingleBase = (UltraMonthViewSingleBase)this.Control;
				SingleDayAppointmentUIElement parent = (SingleDayAppointmentUIElement)this.Parent;

				AppearanceData appearance = new AppearanceData();
				AppearancePropFlags requestedProps = 0;
				requestedProps = AppearancePropFlags.Cursor;
				ultraMonthViewSingleBase.ResolveAppointmentAppearance( parent.Appointment, ref appearance, ref requestedProps );

				if ( null != appearance.Cursor )
					return (Cursor)appearance.Cursor;

				// SizeAll is the fallback when the resolved appearance supplies no cursor.
				return Cursors.SizeAll;
			}
		}

		#endregion Cursor
        
		#region AddChildUIElements

		private void AddChildUIElements()
		{
			UltraMonthViewSingleBase ultraMonthViewSingleBase = (UltraMonthViewSingleBase)this.Control;
			SingleDayAppointmentUIElement parent = (SingleDayAppointmentUIElement)this.Parent;

			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = 0;
			requestedProps = (AppearancePropFlags)65011768L;
			
            ultraMonthViewSingleBase.ResolveAppointmentAppearance( parent.Appointment, ref appearance, ref requestedProps );

			// Set up font
			//
			Font timeRangeFont = ultraMonthViewSingleBase.Font;
			Font resolvedFont = null;
			// A font created here is disposed at the end of this method, so it must not be kept by
			// any child after layout.
			if ( appearance.HasFontData )
			{
				resolvedFont = appearance.CreateFont( timeRangeFont );
				if ( null != resolvedFont )
					timeRangeFont = resolvedFont;
			}

			if ( ultraMonthViewSingleBase.TimeDisplayStyle != TimeDisplayStyleEnum.Clock )
			{
				Rectangle tempRect = this.RectInsideBorders;
                
				string startTimeString = String.Empty;
				string endTimeString = string.Empty;
				// The start-only string is kept so the text can drop the end time when space is
				// short.
				string timeRangeString = parent.GetTimeRangeDisplayString( false, out startTimeString, out endTimeString );
				int timeRangeStringWidth = (int)Math.Ceiling( (double)ultraMonthViewSingleBase.MeasureString( timeRangeString, parent ).Width );

				// Example: if the inner rect is 60 wide and "9:00am-10:00am" measures 80, only
				// "9:00am" is shown; the full range also needs AppointmentEndTimeVisible.
				string displayString = ( tempRect.Width >= timeRangeStringWidth && ultraMonthViewSingleBase.AppointmentEndTimeVisible ) ? timeRangeString : startTimeString;

				TextUIElement textElement = new TextUIElement( this, displayString );
				this.ChildElements.Add( textElement );

				// This string includes the end time only when AppointmentEndTimeVisible is set.
				// Its size is compared below with the aligned text element's inner rect.
				Size timeTextSize = ultraMonthViewSingleBase.MeasureString( parent.GetTimeRangeDisplayString( false ), this.Parent );

				ultraMonthViewSingleBase.AlignTextUIElement( textElement, timeRangeFont, ultraMonthViewSingleBase.ConvertHAlignVAlignToContentAlignment( appearance.TextHAlign, appearance.TextVAlign ) );

				// When end times are hidden, the tooltip is the only place the end time can be
				// seen.
				needsTooltip = !ultraMonthViewSingleBase.AppointmentEndTimeVisible;

				Rectangle textElementRect = ((UIElement)textElement).RectInsideBorders;
				// If the text does not fit the text element in width or in height, the tooltip is
				// needed as well.
				if(timeTextSize.Width > textElementRect.Width || timeTextSize.Height > textElementRect.Height)
					needsTooltip = true;
			}
			else
			{
				int clockImageSize = ultraMonthViewSingleBase.GetClockImageSizeConst();
                SingleDayAppointmentUIElement singleDayAppointmentUIElement = parent as SingleDayAppointmentUIElement;

				Appointment appointment = singleDayAppointmentUIElement.Appointment;
				AppearanceData apptAppearance = appearance;

				// A transparent appointment with a start hour of 12 or later takes the day's
				// resolved back color, and that color is passed to the clock image instead of
				// Transparent.
				if ( ( apptAppearance.BackColor == Color.Transparent ) && ( appointment.StartDateTime.Hour >= 12 ) )
				{
					AppearancePropFlags apptAppearanceProps = AppearancePropFlags.BackColor;
					apptAppearance.BackColor = Color.Empty;

					ultraMonthViewSingleBase.ResolveDayAppearance( appointment.StartDateTime.Date, ref apptAppearance, ref apptAppearanceProps, appointment.Owner );
				}

				ImageUIElement startTimeClockUIElement = new ImageUIElement( this, Clock.GetClockImage( appointment.StartDateTime, apptAppearance ) );
				this.ChildElements.Add( startTimeClockUIElement );

				ImageUIElement endTimeClockUIElement = null;

				// Add end time, if there's enough space for it
				//
				if ( ( ultraMonthViewSingleBase.AppointmentEndTimeVisible ) && ( singleDayAppointmentUIElement.RectInsideBorders.Width > clockImageSize * 4 ) )
				{
					endTimeClockUIElement = new ImageUIElement( this, Clock.GetClockImage( appointment.EndDateTime, apptAppearance ) );
					this.ChildElements.Add( endTimeClockUIElement );
				}

				Rectangle tempRect = this.RectInsideBorders;

				int left = tempRect.Left + ultraMonthViewSingleBase.AppointmentPadding / 2;
				// tempRect.Height / 2 is integer division. For a height of 21 and a clock size of
				// 16 this gives 10 - 8 + 1 = 3, so the clock's top is 3 pixels below the rect's
				// top.
				int top = tempRect.Top + (int)( Math.Ceiling( (double)( tempRect.Height / 2 ) ) - Math.Ceiling( (double)( clockImageSize / 2 ) ) )+1;

				startTimeClockUIElement.Rect = new Rectangle( left, top, clockImageSize, clockImageSize );

				// The end clock sits one pixel to the right of the start clock, on the same row.
				if ( null != endTimeClockUIElement )
					endTimeClockUIElement.Rect = new Rectangle( startTimeClockUIElement.Rect.Right + 1, top, clockImageSize, clockImageSize );
			}

			if ( null != resolvedFont )
				resolvedFont.Dispose();
		}

		#endregion AddChildUIElements

		#region NeedsTooltip

		/// <summary>
		/// Meaningful only after PositionChildElements has run; read by the parent's
		/// ShouldDisplayTooltip.
		/// </summary>
		internal bool NeedsTooltip
		{
			get 
			{
				return this.needsTooltip; 
			}
		}
		#endregion NeedsTooltip

	}
}
