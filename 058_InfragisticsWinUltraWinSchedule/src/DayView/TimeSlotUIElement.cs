using System;
using System.Diagnostics;
using System.Collections;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;


namespace Infragistics.Win.UltraWinSchedule.DayView	
{
	/// <summary>
	/// A description of a portion of the calendar time span covered by a DayView control.
	/// </summary>
	/// <remarks>Each visible portion of <see cref="DayUIElement"/>.</remarks>
	public class TimeSlotUIElement : UIElement
	{
		#region Constants

		internal static readonly int COLOR_BAR_WIDTH = 10;

		#endregion Constants

		#region Member Variables
		
		/// <summary>
		/// The corresponding time slot index from <see cref="DayView.TimeSlots"/>
		/// </summary>
		public int								timeSlotIndex;

		private bool						    isFirstTimeSlot;
		private bool						    inFirstVisibleDay;

		MouseButtons						    lastMouseDownButton = MouseButtons.None;

		/// <summary>
		/// Member variable that stores the Accessibility object for this instance.
		/// </summary>
		private TimeSlotUIElementAccessibleObject accessibleInstance = null;

		#endregion Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="TimeSlotUIElement"/>
		/// </summary>
		/// <param name="parent">Parent</param>
		/// <param name="timeSlotIndex">corresponding time slot index</param>
		/// <param name="isFirstTimeSlot">true if the specified timeSlotIndex is the first time slot in a day</param>
		/// <param name="inFirstVisibleDay">true if this is for the first visible day</param>
		public TimeSlotUIElement( UIElement parent, int timeSlotIndex, bool isFirstTimeSlot, bool inFirstVisibleDay )
			: base( parent )
		{
			this.Initialize( timeSlotIndex, isFirstTimeSlot, inFirstVisibleDay );
		}

		/// <summary>
		/// Initializes this instance.
		/// </summary>
		/// <param name="timeSlotIndex">corresponding time slot index</param>
		/// <param name="isFirstTimeSlot">true if the specified timeSlotIndex is the first time slot in a day</param>
		/// <param name="inFirstVisibleDay">true if this is for the first visible day</param>
		public void Initialize( int timeSlotIndex, bool isFirstTimeSlot, bool inFirstVisibleDay )
		{
			// set accessibility object to null 
			this.accessibleInstance = null;

			this.timeSlotIndex = timeSlotIndex;

			// This is true for the first time slot in a day and false thereafter
			this.isFirstTimeSlot = isFirstTimeSlot;

			this.inFirstVisibleDay = inFirstVisibleDay;

			// cache this elements's primary context item
			this.PrimaryContext = this.DayView.TimeSlots[ timeSlotIndex ];
		}

		#endregion Constructor

		#region Base Class Overrides

		#region GetContext

		/// <summary>
		/// Returns the instance of the context object associated with the specified type, or null if an
		/// associate could not be determined.
		/// </summary>
		/// <param name="type">Type of context object to return. </param>
		/// <param name="checkParentElementContexts">True to check context objects maintained by parent UIElements.</param>
		/// <returns>An instance of a context object maintained by this element or one of its ancestors, or null.</returns>
		/// <remarks>
		/// <p class="body">The GetContext method allows elements in the UIElement tree to get access to context 
		/// data maintained in UIElements. For example, a <see cref="ValueUIElement"/> 
		/// might attempt to get the applicable <see cref="Infragistics.Win.UltraWinGrid.UltraGridRow"/> and/or 
		/// <see cref="Infragistics.Win.UltraWinGrid.UltraGridColumn"/>. Or once a TextEditorUIElement determines
		/// that it is in edit mode, it can get a reference to the actual editor from an associated EditControlUIElement.</p> 
		/// </remarks>
		public override object GetContext(System.Type type, bool checkParentElementContexts)
		{
			// First check our primary context item
			if (type == null || type == typeof(TimeSlot))
				return this.TimeSlot;

			// A request for DateTime gives the slot's start date and time, not just its day.
			if (type == typeof(DateTime))
				return this.StartDateTime;

			return base.GetContext(type, checkParentElementContexts);
		}

		#endregion GetContext

		#region DrawBorders

		/// <summary>
		/// Draw the borders as part of the UI
		/// </summary>
		/// <param name="drawParams">UIElementDrawParams</param>
		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			// Only call the base if the Office 2007 style is applied. Otherwise 
			// custom borders are drawn on day and time slot elements.
			//
			if ( this.IsOffice2007 )
				base.DrawBorders( ref drawParams );
		}

		#endregion DrawBorders

		#region InitAppearance

		/// <summary>
		/// Initializes an AppearanceData with the formatting attributes of the element.
		/// </summary>
		/// <param name="appearance">AppearanceData to be initialized.</param>
		/// <param name="requestedProps">Properties to be initialized.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraDayView dayView = this.DayView;							

			dayView.ResolveTimeSlotAppearance( this.TimeSlot,
				this.DateResolved,
				this.Owner,
				ref appearance,
				ref requestedProps );	

			// The base is resolved after the time slot appearance, so it only fills properties
			// that are still requested.
			base.InitAppearance(ref appearance, ref requestedProps);

			// Remove border color flag.
			requestedProps &= ~AppearancePropFlags.BorderColor;
		}

		#endregion InitAppearance

		#region DrawForeground

		/// <summary>
		/// Overridden. Draws foreground of the element.
		/// </summary>
		/// <param name="drawParams">Reference params</param>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			// Office 2007 uses the base drawing together with the borders from BorderSides and
			// BorderStyle. All the custom line and bar painting below applies only to the other
			// styles.
			if ( this.IsOffice2007 )
			{
				base.DrawForeground( ref drawParams );
				return;
			}

			UltraDayView dayView = drawParams.ControlElement.Control as UltraDayView;

			ViewStyle viewStyle = dayView.ViewStyleResolved;

			Rectangle rect = this.RectInsideBorders;

			drawParams.AdjustForDrawing( ref rect );

			// The zoomed width is used for the separator and the idle bar. The horizontal lines
			// still start at the unzoomed COLOR_BAR_WIDTH.
			int colorBarWidth = Utilities.GetZoomedValue( COLOR_BAR_WIDTH, drawParams.ZoomFactor, false );

			Color borderColor = Color.Empty;

			Pen borderPen				= null;		// pen based on BorderColor of the element appearance.
			Pen timeSlotLinePen			= null;		// pen used to draw the horizontal parallel lines in the time slot area.

			AppearanceData appData = drawParams.AppearanceData;

			if ( appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
			{
				borderColor = appData.BorderColor;
				borderPen = drawParams.GetPen( DrawCache.PenType.ThinPen, borderColor ); 
			}

			Pen controlPen				= drawParams.GetPen( DrawCache.PenType.SystemColors_ControlPen, SystemColors.ControlDark );
			Pen controlDarkPen			= drawParams.GetPen( DrawCache.PenType.SystemColors_ControlDarkPen, SystemColors.ControlDarkDark );

			// Always use this color instead of SystemColors.
			Color emptyTimeSlotAreaColor	= Color.WhiteSmoke;

			// A user may have specified a different color to use for the
			// particular time slot. 
			if ( this.Owner.ListOfColorsByTimeSlot.Count > this.timeSlotIndex 
				 && this.Owner.ListOfColorsByTimeSlot[ this.timeSlotIndex ] != Color.Transparent )
			{
				emptyTimeSlotAreaColor = this.Owner.ListOfColorsByTimeSlot[ this.timeSlotIndex ];
			}
			else
			{
				// When the slot has no cached color, the SetupBackgroundColor hook is raised. Its
				// start time is the resolved date plus the index times the interval in minutes,
				// e.g. index 18 at 30 minutes is 540 minutes, so 09:00.
				DateTime startTime = this.DateResolved.AddMinutes(this.timeSlotIndex * (int)this.DayView.TimeSlotInterval);
				emptyTimeSlotAreaColor = this.DayView.FireSetupBackgroundColor(this.Owner.Key, startTime);

				// make sure the list of colors has an entry for this time slot
				while (!(this.Owner.ListOfColorsByTimeSlot.Count > this.timeSlotIndex))
				{
					this.Owner.ListOfColorsByTimeSlot.Add(Color.Transparent);
				}
				// The result is cached per index, so later paints reuse it. Because of this, an
				// event handler that returns Transparent is raised again on every paint.
				this.Owner.ListOfColorsByTimeSlot[this.timeSlotIndex] = emptyTimeSlotAreaColor;
			}

			if ( this.IsSelected )
			{
				emptyTimeSlotAreaColor = this.ColorSelected( emptyTimeSlotAreaColor );
			}

			// fill the time slot element with the solid background color
			//
			SolidBrush timeSlotAreaBrush = new SolidBrush( emptyTimeSlotAreaColor );
			drawParams.Graphics.FillRectangle( timeSlotAreaBrush, rect );
			timeSlotAreaBrush.Dispose( );


			// Use the border color if it was specified.
			// 
			if ( Color.Empty != borderColor )
				timeSlotLinePen = borderPen;
			else
				timeSlotLinePen = controlPen;

			// draw the horizontal line ( line width = 1 pixel ) to divide the hour
			//
			// With the OneMinute time slot interval the lines are only drawn at the
			// calendar increment bar interval so the screen isn't cluttered with lines.
			//
			// ------------------------------------------------------------------------------
			if ( dayView.TimeSlotInterval != TimeSlotInterval.OneMinute 
				|| 0 == this.TimeSlot.StartTime.Minute % dayView.CalendarIncrementBarInterval )
			{
				drawParams.Graphics.DrawLine(timeSlotLinePen,
					new Point(rect.Left + COLOR_BAR_WIDTH + 1, rect.Top - 1 ),
					new Point(rect.Right - 1, rect.Top - 1 )
					);

				// For the standard view style, draw another line parallel to 
				// the previous line.
				//
				if ( ViewStyle.Standard == viewStyle )
				{
					// ------------------------------------------------------------------------
					if ( dayView.TimeSlotInterval != TimeSlotInterval.OneMinute 
						|| 0 == this.TimeSlot.StartTime.Minute % dayView.CalendarIncrementBarInterval )
					{
						drawParams.Graphics.DrawLine(timeSlotLinePen,
							new Point(rect.Left + COLOR_BAR_WIDTH + 1, rect.Bottom - 1 ),
							new Point(rect.Right - 1, rect.Bottom - 1 )
							);
					}
					// ------------------------------------------------------------------------
				}
			}
			// ------------------------------------------------------------------------------

			// Draw the vertical lines
			//
			if (this.InFirstVisibleDay)
				timeSlotLinePen = controlPen;
			else if ( Color.Empty != borderColor )
				timeSlotLinePen = borderPen;
			else
				timeSlotLinePen = controlDarkPen;

			// Line to the left of the time slot
			//
			drawParams.Graphics.DrawLine(timeSlotLinePen,
				new System.Drawing.Point(rect.Left, rect.Top ),
				new System.Drawing.Point(rect.Left, rect.Bottom ) );

			// Line between the color bar and the time slot
			//
			// Use the border color if it was specified.
			// 
			if ( Color.Empty != borderColor )
				timeSlotLinePen = borderPen;
			else
				timeSlotLinePen = controlDarkPen;

			drawParams.Graphics.DrawLine(timeSlotLinePen,
				new Point(rect.Left + colorBarWidth, rect.Top ),
				new Point(rect.Left + colorBarWidth, rect.Bottom ) );

			// Draw the idle time bar
			//
			Rectangle idleTimeBarRect = rect;

			// align the idle time bar one pixel to the right in order not to cover up the time slot border.  
			//
			idleTimeBarRect.X ++;

			// adjust the width minus 1 pixel, because of the line we draw above
			idleTimeBarRect.Width = colorBarWidth - 1;

			Brush idleTimeBarBrush = drawParams.CreateSolidBrush( dayView.IdleTimeBarColor );

			drawParams.Graphics.FillRectangle( idleTimeBarBrush, idleTimeBarRect );
			idleTimeBarBrush.Dispose( );

			int returnStartPixel = 0;
			int returnEndPixel = 0;
			Color barColor;

			if( this.GetPortionOfTimeSlotUsedByAllDayEvents( ref returnStartPixel, ref returnEndPixel, out barColor ) )
			{
				// move down the idleTimeBar returnStartPixel lower.

				idleTimeBarRect.Y += returnStartPixel;

				// modify the height of the idle time bar, because of the above Y origin move.

				idleTimeBarRect.Height = returnEndPixel - returnStartPixel + 1;

				// An appointment with no bar color is painted blue.
				if ( barColor == Color.Empty )
					barColor = Color.Blue;

				// paint the idle time bar using the all-day event's bar color.
				//
				Brush brush = drawParams.CreateSolidBrush( barColor );
				drawParams.Graphics.FillRectangle( brush, idleTimeBarRect );
				brush.Dispose( );
			}
		}

		#endregion DrawForeground

		#region SelectableItem

		/// <summary>
		/// returns the <see cref="Infragistics.Shared.ISelectableItem"/> instance assoicated with this UIElement.
		/// </summary>
		public	override	Infragistics.Shared.ISelectableItem	SelectableItem
		{
			get
			{
				DayUIElement dayUIElement = this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;
				VisibleDay visibleDay     = ( dayUIElement == null ) ? null : dayUIElement.VisibleDay ;

				return new SelectableTimeSlot( this.DayView,
					this.StartDateTime, 
					this.EndDateTime, 
					SelectableTimeSlotType.TimeSlotSelection,
					this.OverallPosition,
					this.Owner,
					visibleDay );
			}
		}

		#endregion SelectableItem

		#region OnDoubleClick

		/// <summary>
		/// Handles OnDoubleClick events.
		/// </summary>
		protected override void OnDoubleClick( bool adjustableArea )
		{
			this.OnDoubleClickHelper( adjustableArea, true );
		}

		
		internal void OnDoubleClickHelper ( bool adjustableArea, bool verifyLastMouseButtonDown  )
		{
			base.OnDoubleClick(adjustableArea);                        	

				
			UltraDayView dayView = this.DayView;						

			// A double-click only counts as a left-button one if the last recorded mouse-down was
			// Left. Accessibility callers pass false to skip this check.
			bool verifiedLeftMouseButtonWasDown = this.lastMouseDownButton == MouseButtons.Left	|| !verifyLastMouseButtonDown;
			
			if ( dayView.AutoAppointmentDialog && verifiedLeftMouseButtonWasDown )
			{
				DayUIElement dayUIElement = this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;
				Owner owner;
				if( dayUIElement != null )
					owner = dayUIElement.Owner;
				else
					owner = dayView.ActiveOwner;

                // Locked owners get no new appointments, so the dialog is not opened.
                if (owner != null && owner.Locked)
                    return;

				// Any in-place edit is ended first. If it is still in progress afterwards, the
				// edit refused to end, so the dialog is not shown.
				dayView.InPlaceApptEditManager.EndCurrentEdit( false, true );
				if ( dayView.InPlaceApptEditManager.EditInProgress )
					return;

				dayView.DisplayAppointmentDialog(

					false, //Don't Specify the end time
					this.StartDateTime,
					owner,
                    this.TimeSlot.TimeSpanned);
			}
		
		}
		#endregion OnDoubleClick	

		#region OnMouseDown

		/// <summary>
		/// Handles OnMouseDown events
		/// </summary>
		/// <param name="e">Mouse event args.</param>
		/// <param name="adjustableArea">True if over an adjustable area</param>
		/// <param name="captureMouseForElement">UI element.</param>
		/// <returns>True if mouse down on this ui element.</returns>
		protected override bool OnMouseDown( System.Windows.Forms.MouseEventArgs e, 
			bool adjustableArea,
			ref UIElement captureMouseForElement)
		{
			bool mouseDownInElement = base.OnMouseDown (e, adjustableArea, ref captureMouseForElement);
			
			// The button is recorded after the base call so that OnDoubleClickHelper can tell
			// which button started the double-click.
			this.lastMouseDownButton = e.Button;
			
			return mouseDownInElement;
		}

		#endregion OnMouseDown

		#region BorderSides

		/// <summary>
		/// Gets the border sides for this element.
		/// </summary>
		public override Border3DSide BorderSides 
		{
			get
			{
				// Only use custom border sides if the Office 2007 style is applied.
				//
				if ( this.IsOffice2007 )
				{
					UltraDayView dayView = this.DayView;

					bool isFirstTimeSlot = this.IsFirstTimeSlot;

					Border3DSide borderSides = (Border3DSide)0;

					// In Office 2007, the first slot of a day gets no top border. Every other slot
					// draws a top line as its divider from the slot above.
					borderSides |= isFirstTimeSlot ? 0 : Border3DSide.Top;

					return borderSides;
				}
				else
					return base.BorderSides;
			}
		}

		#endregion BorderSides

		#region BorderStyle

		/// <summary>
		/// Gets the border style.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return this.IsOffice2007 ? UIElementBorderStyle.FilledDark : base.BorderStyle;
			}
		}

		#endregion BorderStyle

		#region OnMouseHover

		/// <summary>
		/// Handles notification of the mouse hovering over the element
		/// </summary>
		protected override void OnMouseHover()
		{
			base.OnMouseHover();
			UltraDayView dayView = this.DayView;

			// Add the Click To Create Indicator UI Element if there are no activites at this time slot.
			// Click to Create Indicator UIElements are removed from the UI when the mouse leaves a 
			// TimeSlotUIElement 
			if ( !this.TimeSlot.HasActivity( this.DateResolved, this.Owner ))
			{
				Rectangle rect = this.ClickToAddIndicatorRect;
				UltraScheduleControlBase.AddClickToAddAppointmentUIElement( this, rect, false, false );                                

				DayUIElement dayElement = this.GetAncestor(typeof( DayUIElement )) as DayUIElement;
				if ( dayElement != null )
					dayElement.Invalidate( true );
			}
		}

		/// <summary>
		/// Gets/Sets the rect that specifies the bounds of the element.
		/// </summary>
		public new System.Drawing.Rectangle Rect
		{
			get { return base.Rect; }
			set { base.Rect = value; }
		}


		/// <summary>
		/// Returns a boolean value indicating whether this element should receive a MouseEnter/MouseHover/MouseLeave ( when it returns true). 
		/// </summary>
		protected override bool WantsMouseHoverNotification
		{
			get
			{
				UltraDayView view = this.DayView;
				
				// Hover events, and with them the indicator, are only requested when the view
				// decides one should be shown for this time and owner.
				return view.ShouldDisplayClickToAddAppointmentUIElement( view.ShowClickToAddIndicatorResolved, this.StartDateTime, this.Owner );

			}
		}

		#endregion

		#region OnMouseLeave

		/// <summary>
		/// Handles OnMouseLeave event - remove the Click to Add App indicator
		/// </summary>
		protected override void OnMouseLeave()
		{
			base.OnMouseLeave();
			UltraDayView dayView = this.DayView;


			// The leave notification can arrive during teardown, so the control is not touched
			// once it is disposing.
			if ( dayView == null || dayView.IsDisposedOrDisposing )
				return;

			UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement( this, false ); 


			DayUIElement dayElement = this.GetAncestor(typeof( DayUIElement )) as DayUIElement;
			if ( dayElement != null )
				dayElement.Invalidate( true );
		}

		#endregion

		#region Invalidate

		/// <summary>
		/// Overriden. Invalidates this UIElement and causes it to be redrawn.
		/// </summary>
		/// <param name="update">Whether to call Update() on the control immediately.</param>
		public override void Invalidate(bool update)
		{
			UltraDayView dayView = this.DayView;

			ViewStyle viewStyle = dayView != null ? dayView.ViewStyleResolved : ViewStyle.Default;

			if ( ViewStyle.Office2003 == viewStyle || ViewStyle.VisualStudio2005 == viewStyle )
			{
				Rectangle r = this.Rect;
				// Inflate the invalid rect to include the gap between time slot elements
				r.Inflate(0, 1);
				dayView.Invalidate(r);
                
                // A synchronous update is skipped while the control is already updating.
                if ( update && !dayView.IsUpdating )
					dayView.Update( );
			}
			else
				base.Invalidate( update );
		}

		#endregion Invalidate

		#endregion Base Class Overrides

		#region Properties

		#region IsOffice2007

		private bool IsOffice2007 { get { return this.DayView.ViewStyleResolved == ViewStyle.Office2007; } }

		#endregion IsOffice2007

		#region ClickToAddIndicatorRect

		private Rectangle ClickToAddIndicatorRect
		{
			get
			{
				UltraDayView dayView = this.DayView;

				ViewStyle viewStyle = dayView != null ? dayView.ViewStyleResolved : ViewStyle.Default;

				Rectangle rect = dayView != null ? this.RectInsideBorders : Rectangle.Empty;

				if ( ViewStyle.Office2007 == viewStyle )
				{
					// Take into consideration the width padding needed for Office 2007.
					// 
					rect.Width -= ScheduleDrawUtility.OFFICE2007_DAYVIEW_APPOINTMENT_WIDTH_PADDING;
				}
				else
				{
					int colorBarWidth = COLOR_BAR_WIDTH;

					rect.X		+= colorBarWidth;
					// The color bar width is taken off on both sides of the non-Office-2007
					// layout, and one pixel off the height for the slot line.
					rect.Width	-= colorBarWidth * 2;
					// Adjust for the lines.
					//
					rect.Height -= 1;
				}

				return rect;
			}
		}

		#endregion ClickToCreateIndicatorRect

		#region TimeSlot

		/// <summary>
		/// Returns the corresponding time slot.
		/// </summary>
		/// <value>
		/// wrapper function over <see cref="DayView.TimeSlots"/> [timeSlotIndex]
		/// </value>
		internal TimeSlot TimeSlot
		{
			get
			{
				return this.DayView.TimeSlots[ this.timeSlotIndex ];
			}
		}

		#endregion TimeSlot

		#region VisibleDay

		/// <summary>
		/// Returns the VisibleDay instance to which this element is associated with.
		/// </summary>
		internal VisibleDay VisibleDay
		{
			get
			{
				// The date comes from the parent's DateTime context. This cast throws if the
				// parent gives no date.
				DateTime dateTime = (DateTime)this.Parent.GetContext( typeof(System.DateTime) );

				return this.DayView.VisibleDays[ dateTime ];
			}
		}

		#endregion VisibleDay

		#region DayView

		/// <summary>
		/// Returns the associated DayView.
		/// </summary>
		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}

		#endregion DayView

		#region DateResolved

        /// <summary>
        /// Returns the date of this time slot, without the time returned by the StartDateTime.
        /// </summary>
        public System.DateTime DateResolved
        {	
            get
            {
				DateTime dateTime = (DateTime) this.Parent.GetContext(typeof(System.DateTime) );

				dateTime = dateTime.Date;

                UltraDayView dayView = this.DayView;
                            
                UltraCalendarInfo info = dayView.CalendarInfo;
                    
                TimeSpan logicalDayOffset = info.LogicalDayOffset;

                if ( logicalDayOffset != TimeSpan.Zero )
                {
					// With a logical day offset, the date is taken from the wall-clock time of
					// this slot. For example, a 6-hour offset and a slot 20 hours into the logical
					// day add 26 hours, which lands on the next date.
					double minutesToAdd = logicalDayOffset.TotalMinutes + this.TimeSlot.OffsetFromDayStart.TotalMinutes;

						dateTime = dateTime.AddMinutes( minutesToAdd );

						dateTime = dateTime.Date;
                }

				return dateTime;    
            }
        }

		#endregion DateResolved

		#region StartDateTime

		/// <summary>
		/// Returns the start date and time of the corresponding time slot.
		/// </summary>
		internal DateTime StartDateTime
		{
			get
			{
				System.DateTime date = this.DateResolved;

				TimeSlot timeSlot = this.TimeSlot;

				return date.Date.Add( timeSlot.StartTime.TimeOfDay );
			}
		}

		#endregion StartDateTime

		#region EndDateTime

		/// <summary>
		/// Returns the end date and time of the corresponding time slot.
		/// </summary>
		internal DateTime EndDateTime
		{
			get
			{
				System.DateTime date = this.DateResolved;

				TimeSlot timeSlot = this.TimeSlot;

				System.TimeSpan end = timeSlot.EndTime.TimeOfDay;

				// The seconds are always 59, since Math.Max with 59 is never smaller. The end time
				// therefore covers the whole final minute.
				end = new TimeSpan( end.Hours, end.Minutes, Math.Max( end.Seconds, 59 ) );

				return date.Date.Add( end );  
			}
		}

		#endregion EndDateTime

		#region IsSelected

		/// <summary>   
		/// Indicates if this element represents a selected time.
		/// </summary>
		internal bool IsSelected
		{
			get
			{
				return this.DayView.IsDateTimeInSelectedTimeSlotRange( this.StartDateTime, this.Owner );
			}
		}

		#endregion IsSelected

		#region OverallPosition

		/// <summary>
		/// Gets the overall position of the corresponding time slot. ( identical to the 
		/// timeslot index if only one day is visible.)
		/// </summary>
		internal int OverallPosition
		{
			get
			{
				UltraDayView dayView = this.DayView;

				int indexOfDay = dayView.VisibleDays.GetIndexOf( this.VisibleDay );

				// The position is unique across days: the day index times the slots per day, plus
				// this index. For example, day 2 with 48 slots and index 5 gives 101.
				return indexOfDay * dayView.TotalTimeSlots + this.TimeSlotIndex;
			}
		}

		#endregion OverallPosition

		#region InFirstVisibleDay

		/// <summary>
		/// Returns true if this object represents a time slot in the first visible day.
		/// </summary>
		internal bool InFirstVisibleDay
		{
			get{ return this.inFirstVisibleDay; }
			set{ this.inFirstVisibleDay = value; }
		}

		#endregion InFirstVisibleDay

		#region IsFirstTimeSlot

		/// <summary>
		/// Returns true if this element represents a time slot that represents the first time slot in a day.
		/// </summary>
		internal bool IsFirstTimeSlot
		{
			get{ return this.isFirstTimeSlot; }
			set{ this.isFirstTimeSlot = value; }
		}

		#endregion IsFirstTimeSlot

		#region TimeSlotIndex

		/// <summary>
		/// Gets the timeslot index.
		/// </summary>
		internal int TimeSlotIndex
		{
			get { return this.timeSlotIndex; }
			set
			{
				if (value == this.timeSlotIndex)
					return;

				this.timeSlotIndex = value;

				// cache this elements's primary context item
				this.PrimaryContext = this.DayView.TimeSlots[this.timeSlotIndex];
			}
		}

		#endregion TimeSlotIndex

        #region Owner

		/// <summary>
		/// The owner object associated with this time slot
		/// </summary>
		public Owner Owner
		{
			get
			{
				// Only a direct DayUIElement parent supplies the owner. Any other parent yields
				// null.
				DayUIElement dayUIElement = this.Parent as DayUIElement;

				Debug.Assert( dayUIElement != null );

				if ( dayUIElement == null )
					return null;

				// Days that are not grouped by owner show the unassigned owner's time slots.
				UltraScheduleControlBase control = this.Control as UltraScheduleControlBase;
				if ( dayUIElement.Owner == null && control != null && control.CalendarInfo != null )
					return control.CalendarInfo.Owners.UnassignedOwner;

				return dayUIElement.Owner;
			}
		}

		#endregion Owner

		#region UIRole

        /// <summary>
        /// Obtains the UIRole for this element.
        /// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				Infragistics.Win.UltraWinSchedule.UltraDayView dayView = this.DayView;
				
				if ( null != dayView )
				{
					UltraDayViewRole role = dayView.ComponentRole as UltraDayViewRole;
					
					return dayView.IsTimeSlotInWorkingHour( this.TimeSlot, this.Owner, this.DateResolved ) ? role.GetRole( DayViewApplicationStylingRole.DayViewTimeSlotWorkingHour ) : role.GetRole( DayViewApplicationStylingRole.DayViewTimeSlotNonWorkingHour );
				}
				else
					return null;
			}
		}

		#endregion // UIRole

        #region IsAccessibleElement
        /// <summary>
        /// Returns a boolean indicating if this element can be viewed by accessible technologies like 
        /// Microsoft Active Accessibility (MSAA).
        /// </summary>
        public override bool IsAccessibleElement
        {
            get
            {
                return true;
            }
        }
        #endregion IsAccessibleElement

        #region AccessibilityInstance
        /// <summary>
        /// Gets the object implementing the <see cref="System.Windows.Forms.AccessibleObject"/> for this element.
        /// </summary>
        public override System.Windows.Forms.AccessibleObject AccessibilityInstance
        {
            get
            {
                // Create the accessible instance on demand
                if (this.accessibleInstance == null)
                {
                    AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_TimeSlotUIElement;

                    // build [x] string where x=resolved name of owner - if it exists
                    Owner owner = this.Owner;
                    // The owner's name is appended in brackets only when there is an owner.
                    string ownerName = (owner != null) ? string.Format(" [{0}]", owner.NameResolved ):string.Empty;

                    // build display and short description strings
                    string displayName  = Shared.SR.GetString("TimeSlotUIElementAccessibleObject_DisplayName");

                    string name = string.Format("{0} {1}",this.StartDateTime.ToLongDateString(), this.StartDateTime.ToShortTimeString());
                        
                    string description = string.Format("{0}: ({1} - {2}){3}", displayName, this.StartDateTime.ToShortTimeString(), this.EndDateTime.ToShortTimeString(),ownerName );
                    

                    this.accessibleInstance = new TimeSlotUIElementAccessibleObject( this, role, name, description );
                }

                return this.accessibleInstance.AccessibleObject;
            }
        }
        #endregion AccessibilityInstance

		#region Date

		/// <summary>
		/// Gets the date.
		/// </summary>
		public System.DateTime Date
		{
			get { return this.DateResolved.Date; }
		}

		#endregion Date

		#endregion Properties

		#region Methods

		#region GetPortionOfTimeSlotUsedByAllDayEvents

		/// <summary>
		/// Determines the vertical portion of this time slot that is covered by non all-day appointments
		/// displayed in the all-day event area.
		/// </summary>
		/// <param name="returnStartPixel">Receives the pixel offset at which the covered portion starts.</param>
		/// <param name="returnEndPixel">Receives the pixel offset at which the covered portion ends.</param>
		/// <param name="barColor">Receives the bar color of the first intersecting appointment.</param>
		/// <returns>True if a portion of the time slot is covered.</returns>
		internal bool GetPortionOfTimeSlotUsedByAllDayEvents( ref int returnStartPixel, ref int returnEndPixel, out Color barColor )
		{
			barColor = Color.Empty;

			UltraDayView dayView = this.DayView;

			// 99 and -1 are "not set" sentinels. The result is only reported when both have been
			// replaced. Any start offset inside a slot is below 99 only for intervals under 99
			// minutes.
			int startMinute = 99;
			int endMinute = -1;
			int timeSlotHeight = dayView.Metrics.TimeSlotHeight;

			TimeSlot timeSlot = dayView.TimeSlots[ this.TimeSlotIndex ];

			DateTime date = ( (DateTime)this.Parent.GetContext( typeof(System.DateTime) ) ).Date;
			DateTime timeSlotStart = date.Add( timeSlot.StartTime.TimeOfDay );
			// One minute is added so that the range is closed against the slot's end time. The end
			// is treated as the last minute inside the slot.
			DateTime timeSlotEnd = date.Add( timeSlot.EndTime.TimeOfDay ).AddMinutes( 1 );

			// When grouping by owner, only consider the appointments of this element's owner.
			Owner owner = null;
			if ( dayView.GroupingStyle != 0 )
			{
				DayUIElement dayUIElement = this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;

				Debug.Assert( dayUIElement != null );

				if ( dayUIElement != null )
					owner = dayUIElement.Owner;
			}

			int interval = (int)dayView.TimeSlotInterval;

			foreach ( AllDayEvent allDayEvent in dayView.AllDayEventManager.Events )
			{
				Appointment appointment = allDayEvent.EventReference as Appointment;

				// Only timed appointments that are shown in the all-day area are considered. True
				// all-day appointments are skipped.
				if ( appointment == null || appointment.AllDayEvent || !dayView.DisplayAppointmentInAllDayEventArea( appointment ) )
					continue;

				if ( owner != null && !appointment.IsAssociatedWithOwner( owner ) )
					continue;

				ActivityBase activity = allDayEvent.EventReference as ActivityBase;
				DateTime eventEnd = activity != null ? activity.End : allDayEvent.EndTime;

				if ( !UltraCalendarInfo.DoDateRangesIntersect( allDayEvent.StartTime, eventEnd, timeSlotStart, timeSlotEnd ) )
					continue;

				// The bar color comes from the first intersecting appointment only. Later ones
				// widen the covered range but do not change the color.
				if ( barColor == Color.Empty )
					barColor = appointment.BarColor;

				// Across several events, the earliest start and the latest end are kept, so gaps
				// between events are painted as covered.
				if ( allDayEvent.StartTime <= timeSlotStart )
					startMinute = 0;
				else
				{
					TimeSpan startOffset = allDayEvent.StartTime - timeSlotStart;
					if ( startOffset.TotalMinutes < startMinute )
						startMinute = Convert.ToInt32( startOffset.TotalMinutes );
				}

				if ( allDayEvent.EndTime >= timeSlotEnd )
					endMinute = interval;
				else
				{
					TimeSpan endOffset = allDayEvent.EndTime - timeSlotStart;
					if ( endOffset.TotalMinutes > endMinute )
						endMinute = Convert.ToInt32( endOffset.TotalMinutes );
				}

				// the whole time slot is covered
				if ( startMinute == 0 && endMinute == interval )
					break;
			}

			if ( startMinute != 99 && endMinute != -1 )
			{
				// Minutes are mapped to pixels in proportion to the slot height. For example, a
				// 30-minute slot 20 px high, covered from 10 to 30 minutes, gives pixels 7 to 20.
				float ratio = (float)startMinute / (float)interval;
				returnStartPixel = Convert.ToInt32( ratio * timeSlotHeight );

				// The ratio is capped at 1 so that the end pixel never runs past the slot height.
				ratio = Math.Min( 1f, (float)endMinute / (float)interval );
				returnEndPixel = Convert.ToInt32( ratio * timeSlotHeight );

				return true;
			}

			return false;
		}

		#endregion GetPortionOfTimeSlotUsedByAllDayEvents

		#region ColorSelected

		/// <summary>
		/// Returns the color used to display the specified background color when the time slot is selected.
		/// </summary>
		private Color ColorSelected( Color color )
		{
			// Lightens each channel by 15 percent. For example, 200 becomes 230, while 240 becomes
			// 276 and is clamped to 255.
			int red = (int)( color.R * 1.15 );
			int green = (int)( color.G * 1.15 );
			int blue = (int)( color.B * 1.15 );

			int clampedCount = 0;

			if ( red > 255 )
			{
				red = 255;
				clampedCount++;
			}

			if ( green > 255 )
			{
				green = 255;
				clampedCount++;
			}

			if ( blue > 255 )
			{
				blue = 255;
				clampedCount++;
			}

			// the color is too light to be lightened, so darken it instead
			if ( clampedCount > 1 )
			{
				red = (int)( color.R * 0.8 );
				green = (int)( color.G * 0.8 );
				blue = (int)( color.B * 0.8 );
			}

			// Alpha is always dropped here, so a partly transparent cached color is painted opaque
			// when selected.
			color = Color.FromArgb( red, green, blue );

			return color;
		}

		#endregion ColorSelected

		#region IsXCoordinateInElement

		internal bool IsXCoordinateInElement( int xCoordinate )
		{
			Rectangle rect = this.Rect;

			// The test uses the element's own top edge, so only the X coordinate decides the
			// result.
			return rect.Contains( xCoordinate, this.Rect.Top );
		}

		#endregion IsXCoordinateInElement

		#region IsYCoordinateInElement

		internal bool IsYCoordinateInElement( int yCoordinate )
		{
			Rectangle rect = this.Rect;

			// The test uses the element's own left edge, so only the Y coordinate decides the
			// result.
			return rect.Contains( this.Rect.Left, yCoordinate );
		}

		#endregion IsYCoordinateInElement

		#endregion Methods

		#region TimeUIElementAccessibleObject class

        /// <summary>
        /// Defines the accessibility component object management for a <see cref="Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement"/>
        /// </summary>
        internal class TimeSlotUIElementAccessibleObject : UIElementAccessibleObject
        {
            private TimeSlotUIElement timeSlotElement = null;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="timeSlotElement">TimeSlotUIElement</param>
            /// <param name="role">AccessibleRole</param>
            /// <param name="name">Accessible Name</param>
            /// <param name="description">Accessible Description</param>
            public TimeSlotUIElementAccessibleObject( TimeSlotUIElement timeSlotElement, AccessibleRole role, string name, string description)
                : base( timeSlotElement, role, name, description )
            {
                // The check runs only after the base constructor has already received the element.
                if (timeSlotElement == null)
                    throw new ArgumentNullException( "timeSlotElement" );

                this.timeSlotElement = timeSlotElement;
            }
                        
            /// <summary>
            /// Retrieves an accessible object identifying an object at the specified index.
            /// </summary>
            /// <param name="index">The object index.</param>
            /// <returns>The accessible object at index.</returns>
            public override AccessibleObject GetChild(int index)
            {
                // no child items to access for day view 
                return null;
            }
            
            /// <summary>
            /// Retrieves the number of children owned by the object that are also accessible objects.
            /// </summary>
            /// <returns>The number of child objects that are also accessible objects, or -1 if this method is not supported.</returns>
            public override int GetChildCount()
            {
                // no child items to access for day view 
                return 0;
            }

            /// <summary>
            /// Retrieves the accessible object that has the keyboard focus.
            /// </summary>
            /// <returns>The AccessibleObject that has the mouse focus.</returns>
            public override AccessibleObject GetFocused()
            {
                // Only this object can be reported, since the slot has no accessible children.
                return ( this.State & AccessibleStates.Focused ) == AccessibleStates.Focused ? this.AccessibleObject : null;
            }

            /// <summary>
            /// Retrieves the object that currently is selected or retrieves the currently selected child object. 
            /// </summary>
            /// <returns>The object that is currently selected.</returns>
            public override AccessibleObject GetSelected()
            {
                return ( this.State & AccessibleStates.Selected ) == AccessibleStates.Selected ? this.AccessibleObject : null;
            }
                        
            /// <summary>
            /// Gets the accessible parent.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    DayUIElement parent = this.timeSlotElement.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;

                    // Without a DayUIElement ancestor, the slot has no accessible parent.
                    return ( parent != null && parent.AccessibilityInstance != null ) ? parent.AccessibilityInstance : null;
                }
            }
            
            /// <summary>
            /// Modifies the selection or moves the keyboard focus of the object. 
            /// </summary>
            /// <param name="flags">One of the AccessibleSelection values. </param>
            public override void Select(AccessibleSelection flags)
            {
                UltraDayView dayView = this.timeSlotElement.DayView;
                                
                if (dayView == null)
                    return;

                // Process the selection action
                ISelectionManager selectionManager = dayView as ISelectionManager;
                ISelectableItem selectableItem = timeSlotElement.SelectableItem;
                UltraDayView.DayViewAccessibleObject.ProcessSelection(selectionManager, selectableItem, flags);
            }
            
            /// <summary>
            /// Gets the state of this accessible object.
            /// </summary>
            /// <returns>One of the AccessibleStates values.</returns>
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates states = AccessibleStates.None;

                    UltraDayView dayView = this.timeSlotElement.DayView;

                    if ( dayView == null )
                        return states;
                    

                    // Get the date at this element
                    DateTime date = this.timeSlotElement.DateResolved;

                    // use CalendarInfo from DayView - it may not be the ActiveCalendarInfo
                    UltraCalendarInfo calendarInfo = dayView.CalendarInfo;

                    // Check if the elements date is Disabled
                    bool dateDisabled = !dayView.Enabled || calendarInfo.IsDateDisabled( date );

                    if ( dateDisabled )
                        states |= AccessibleStates.Unavailable;
                    else
                    {
                        // The visibility of the day of week is looked up only for dates that are
                        // enabled. Disabled dates are reported as Unavailable instead.
                        DayOfWeek dayOfWeek = calendarInfo.DaysOfWeek[date.DayOfWeek];

                        // Check if the DayOfWeek is Visible
                        if ( !dayView.Visible || !dayOfWeek.Visible )
                            states |= AccessibleStates.Invisible;
                        else
                        {
                            states |= AccessibleStates.Selectable;
                            states |= AccessibleStates.Focusable;
                            
                            // Check if this element represents a Selected Time 
                            bool selected = dayView.IsDateTimeInSelectedTimeSlotRange( this.timeSlotElement.StartDateTime, this.timeSlotElement.Owner );

                            // Check if this element has the focus
                            SelectableTimeSlot focusedItem = this.timeSlotElement.DayView.GetFocusableItem( DayViewFocusableItem.SelectableTimeSlot ) as SelectableTimeSlot;
                            bool focused = focusedItem != null && focusedItem.IsAssociatedWith( this.timeSlotElement );


                            if ( selected )
                            {
                                states |= AccessibleStates.Selected;
                            }
                            
                            if (focused)
                            {
                                states |= AccessibleStates.Focused;
                            }
                        }                        
                    }

                    // A slot with empty bounds is marked off-screen whatever its other states are.
                    if (this.Bounds.IsEmpty)
                        states |= AccessibleStates.Offscreen;
                   
                    return states;
                }
            }
                        
            /// <summary>
            /// Gets the object to navigate to.
            /// </summary>
            /// <param name="navdir">One of the AccessibleNavigation values.</param>
            /// <returns>The object to navigate to.</returns>
            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {                
                UltraDayView dayView = this.timeSlotElement.DayView;

                if ( dayView == null || dayView.UIElement == null )
                    return null;

                DateTime date = this.timeSlotElement.DateResolved;

                DayUIElement dayElement = this.timeSlotElement.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;
                
                // Get all the TimeSlot Childs of the TimeSlotDayElement
                ArrayList timeSlotChilds = UltraDayView.DayViewAccessibleObject.GetChildUIElements( dayElement, typeof( TimeSlotUIElement ) );
                
                UIElement navigableElement = null;
                int navIndex = -1;

                switch ( navdir )
                {                        
                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:

                        // Check if we're dealing with vertical or horizontal navigation.
                        // If we're navigating vertically, we'll just keep the existing dayElement.
                        bool navigatingAmongTimeSlots = ( navdir == AccessibleNavigation.Up ||
                            navdir == AccessibleNavigation.Down ||
                            navdir == AccessibleNavigation.Previous ||
                            navdir == AccessibleNavigation.Next );
                    
                        // The index is taken in this day's list. It is reused after a horizontal
                        // move, assuming the same slot layout in the neighbouring column.
                        int thisTimeSlotIdx = ( timeSlotChilds != null ) ? timeSlotChilds.IndexOf( this.timeSlotElement ) : -1;

                        if ( !navigatingAmongTimeSlots )
                        {
                            // We only need to change the date when we're performing horizontal navigation.
                            // We can ask the dayview at what logical column is contained in that date
                        
                            Owner timeSlotOwner = this.timeSlotElement.Owner;                            

                            // Get the current logicalColumn
                            int logicalColumn = dayView.GetLogicalColumnIndex( date, timeSlotOwner );
                            
                            // adjust it depending upon the navigation type
                            logicalColumn = navdir == AccessibleNavigation.Left ? logicalColumn - 1 : logicalColumn + 1;
                                                        
                            // verify that the adjusted index is in range
                            int logicalColumnCount = dayView.LogicalColumnCount;

                            // Moving left or right past the first or last logical column yields no
                            // target.
                            if ( logicalColumn < 0 || logicalColumn >= logicalColumnCount )
                                break;

                            // get the owner/date for this logicalColumn 
                            Owner owner     = dayView.GetOwnerAtLogicalColumn( logicalColumn );
                            DateTime dateTime  = dayView.GetDateAtLogicalColumn( logicalColumn );

                            // try to get the DayUIElement for this TimeSlotElement
                            object[]    getDescendantParams = (owner != null)
                                ? new object[] {dateTime, owner}
                                : new object[] {dateTime};

                            dayElement = ((UIElement)dayView.UIElement)
                                .GetDescendant( typeof( DayUIElement ), getDescendantParams ) as DayUIElement;

                            
                            timeSlotChilds = dayElement != null 
                                ? UltraDayView.DayViewAccessibleObject.GetChildUIElements( dayElement, typeof( TimeSlotUIElement ) )
                                : null;
                        }
                        // Otherwise, get the TimeSlotDayElement of our original day and proceed...
                        else
                            dayElement = this.timeSlotElement.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;

                        // Get the Next or Previous child TimeSlotElement                        
                        if ( dayElement != null && timeSlotChilds != null )
                        {
                            bool getPreviousTimeSlot = ( navdir == AccessibleNavigation.Up || navdir == AccessibleNavigation.Previous );
                            bool retrieveClickElement = ( navdir == AccessibleNavigation.Down || navdir == AccessibleNavigation.Up );
                         
                            // Use the thisTimeSlotIdx value already calculated above, but 
                            // adjust the index to get the previous or next when using up/down or next/previous 
                            // navigation when moving among time slots, or keep the same one when we've moved
                            // horizontally.
                            navIndex = getPreviousTimeSlot 
                                ? thisTimeSlotIdx - 1
                                : navigatingAmongTimeSlots ? thisTimeSlotIdx + 1 : thisTimeSlotIdx;
                            
                            // Use the populated timeSlotChilds collection, not the space on the screen that it
                            // happend to inhabit.

                            navigableElement = navIndex >= 0 && 
                                navIndex < timeSlotChilds.Count ? timeSlotChilds[navIndex] as TimeSlotUIElement : null;

                            // At the top or bottom edge, Up and Down fall back to the day element
                            // itself. Next and Previous return null there.
                            if ( navigableElement == null && retrieveClickElement )
                                navigableElement = dayElement ;
                        }
                        break;
                }

                return navigableElement != null ? navigableElement.AccessibilityInstance : null;
            }

            #region DefaultAction

            /// <summary>
            /// Gets a value describing the default action of an object. 
            /// </summary>
            public override string DefaultAction
            {
                get
                {
                    UltraDayView dayView = this.timeSlotElement.DayView;

                    if ( dayView != null && dayView.AutoAppointmentDialog )
                    {
                        // Double-clicking activates the appointment dialog.
                        string actionName = Shared.SR.GetString("WinScheduleAccessibleObject_DefaultAction_DoubleClick");						

                        return actionName;
                    }
                    else
                        return base.DefaultAction;
                }
            }

            /// <summary>
            /// Performs the default action associated with the Accessible object.
            /// </summary>
            public override void DoDefaultAction()
            {                
                UltraDayView dayView = this.timeSlotElement.DayView;

                if ( dayView != null && dayView.AutoAppointmentDialog )
                {
                    // select the time slot element
                    this.Select(AccessibleSelection.TakeFocus | AccessibleSelection.TakeSelection);

                    // Use double-click to activate the appointment dialog.
                    this.timeSlotElement.OnDoubleClickHelper( false, false );
                }
            }

            #endregion DefaultAction
        }

		#endregion TimeUIElementAccessibleObject class
    }
}
