using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;



namespace Infragistics.Win.UltraWinSchedule.DayView
{
    #region ResizableAllDayEventUIElement
    /// <summary>
    /// Adjustable area that will reside either to the left or right of an Appointment
    /// </summary>
    public class ResizableAllDayEventUIElement : AdjustableUIElement
	{
		#region Member Variables

		private object allDayEvent			= null;
		/// <summary>
		/// Static, so it is shared by every instance: while one element hands capture to another,
		/// any instance's capture-aborted callback sees it set and skips restoring the original
		/// dates.
		/// </summary>
		private static bool isTransitioningCapture = false;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">The parent ui element</param>
		public ResizableAllDayEventUIElement( UIElement parent, object allDayEvent )
			: base( parent, true, false )
		{
			this.Initialize( allDayEvent );
		}

		#endregion // Constructor

		#region Base Class Overrides

		#region PointInAdjustableArea

		/// <summary>
		/// Returns boolean determining if the specified point resides in the adjustable area
		/// </summary>
        /// <param name="point"></param>
		/// <returns></returns>
		public override bool PointInAdjustableArea( Point point )
		{
			// Holidays can never be resized, so no point counts as an adjustable edge for them.
			if ( this.allDayEvent is Holiday )
				return false;

			return this.PointInLeftAdjustableArea( point ) || this.PointInRightAdjustableArea( point );
		}

		#endregion PointInAdjustableArea
		
		#region PointInLeftAdjustableArea

		/// <summary>
		/// Returns boolean determining if the specified point resides in the adjustable area
		/// </summary>
        /// <param name="point">The mouse point</param>
		/// <returns></returns>
		protected bool PointInLeftAdjustableArea( Point point )
		{
			if ( this.allDayEvent is Holiday )
				return false;
			// An edge only grips when its border is drawn; a multi-day appointment cut off at the
			// view's edge has no border on that side and cannot be stretched there.
			bool left = ( this.BorderSides & Border3DSide.Left ) == Border3DSide.Left;

			if ( !left )
				return false;

			// The grip is a band 7 pixels wide centred on the left edge, e.g. Rect.Left = 100
			// accepts X from 97 to 103, within the element's full height.
			if ( point.X >= this.Rect.Left - 3 && point.X <= this.Rect.Left + 3 && point.Y >= this.Rect.Top && point.Y <= this.Rect.Bottom )
				return true;
			else
				return false;
		}

		#endregion // PointInLeftAdjustableArea

		#region PointInRightAdjustableArea

		/// <summary>
		/// Returns boolean determining if the specified point resides in the adjustable area
		/// </summary>
		/// <param name="point">The mouse point</param>
		/// <returns></returns>
		protected bool PointInRightAdjustableArea( Point point )
		{
			if ( this.allDayEvent is Holiday )
				return false;
			bool right = ( this.BorderSides & Border3DSide.Right ) == Border3DSide.Right;

			if ( !right )
				return false;

			// Same 7-pixel band as the left edge, centred on Rect.Right.
			if ( point.X >= this.Rect.Right - 3 && point.X <= this.Rect.Right + 3 && point.Y >= this.Rect.Top && point.Y <= this.Rect.Bottom )
				return true;
			else
				return false;
		}

		#endregion // PointInRightAdjustableArea

        #region Adjustable

		/// <summary>
		/// Call this method to determine whether UIElement can be adjusted.
		/// This property allows you to make an element non-adjustable even if
		/// it is derived from IAdjustableElement interface.
		/// </summary>
		public override bool Adjustable
		{
            get 
            {
                return true;
            }
		}

		#endregion // Adjustable

		#region GetAdjustableCursor

		/// <summary>
		/// Gets the cursor that should be displayed when the mouse is over the specified
		/// point in the region that represents the adjustable area.
		/// </summary>
		/// <param name="point">Point in client coordinates that represents the position of the mouse over the adjustable area.</param>
		/// <returns>The cursor that should be displayed for resizing.</returns>
        public override Cursor GetAdjustableCursor( Point point )
		{
			UltraDayView	dayView		= this.DayView;
			// With a single visible day there is nowhere to stretch to, so the resize cursor is
			// only shown when two or more days are visible.
			return dayView != null && dayView.VisibleDays.Count > 1 ? Cursors.SizeWE : Cursors.Default;
		}

		#endregion // GetAdjustableCursor

        #region OnCaptureAborted

        /// <summary>
		/// Called when the mouse capturing is released and the mouse capturing was not released by a call to GiveUpMouseCapture method
		/// </summary>
        protected override void OnCaptureAborted()
		{
            // BR23862
            if (isTransitioningCapture)
                return;
            
            // Capture lost without a normal release, such as to another window, puts the
            // appointment back to its dates from before the drag.
            UltraDayView dayView = this.Control as UltraDayView;
			if ( dayView != null && dayView.allDayEventResizeInfo != null )
				dayView.allDayEventResizeInfo.RestoreOriginalAppointmentInfo();
		}

		#endregion OnCaptureAborted

		#region CancelCaptureOnEscape

		/// <summary>
		/// Indicates whether pressing escape key while the capture is active aborts the capture
		/// </summary>
		public override bool CancelCaptureOnEscape
		{
			get
			{ 
				return
					true;
			}
		}

		#endregion CancelCaptureOnEscape

        #endregion Base Class Overrides

        #region Properties

		#region IsRightResize

		/// <summary>
		/// Returns boolean indicating whether the element is resizing AppointmentBeingResized on the right side
		/// </summary>
		public bool IsRightResize
		{
			get
			{
				// The conditional binds looser than &&, so this reads as (DayView != null && info
				// != null) ? info.IsRightResize : false.
				return this.DayView != null && 
					this.DayView.allDayEventResizeInfo != null ? this.DayView.allDayEventResizeInfo.IsRightResize : false;
			}
		}

		#endregion // IsRightResize

		#region IsLeftResize

		/// <summary>
		/// Returns boolean indicating whether the element is resizing AppointmentBeingResized on the left side
		/// </summary>
		public bool IsLeftResize
		{
			get 
			{
				return this.DayView != null && 
					this.DayView.allDayEventResizeInfo != null ? this.DayView.allDayEventResizeInfo.IsLeftResize : false;
			}
		}

		#endregion // IsLeftResize

		#region IsResizing

		/// <summary>
		/// Indicates if the allDayEvent is currently being resized
		/// </summary>
		public bool IsResizing
		{
			get
			{
				// True only for the element whose appointment is the one held in the day view's
				// shared resize info; every other element ignores mouse moves.
				return this.DayView != null && 
					this.DayView.allDayEventResizeInfo != null ? this.DayView.allDayEventResizeInfo.AppointmentBeingResized == this.Appointment : false;
			}
		}

		#endregion // IsResizing
		
		#region Appointment

		/// <summary>
		/// Returns the appointment ui element is for
		/// </summary>
		internal Appointment Appointment
		{
			get
			{
				return this.allDayEvent as Appointment;
			}
		}

		#endregion // Appointment

        #region DayView

		/// <summary>
		/// Returns the dayview being resized
		/// </summary>
		internal UltraDayView DayView
		{
			get
			{
				return this.Control as UltraDayView;
			}
		}

		#endregion // DayView

        #endregion Properties

		#region Methods

        #region OnMouseDown

        /// <summary>
		/// Called when the left mouse button is pressed
		/// </summary>
		/// <param name="args">The mouse event arguments</param>
        /// <param name="adjustableArea">flag indicating whether the mouse is over the adjustable area</param>
        /// <param name="captureMouseForElement"></param>
		protected override bool OnMouseDown( MouseEventArgs args, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			if ( this.allDayEvent is Holiday )
				return base.OnMouseDown( args, adjustableArea, ref captureMouseForElement );

			UltraDayView	dayView		= this.Control as UltraDayView;
			// A missing day view counts as zero visible days, which blocks the resize just below.
			int visibleDays = dayView != null ? dayView.VisibleDays.Count : 0;

            // if there is only one visible day, then we won't be able to resize the appointment, so ignore the mouse down on the appointment and return
            if ( adjustableArea && visibleDays < 2 )
            {
                // BR23859
                return true;
            }

            // If we're trying to resize this appt (i.e. it is adjustable) and this appt is in edit mode
            // then we exit edit mode. We will continue resizing this appt immediately after exiting edit mode.
            if ( adjustableArea && dayView != null && dayView.EditorInfoProvider.IsActivityInEditMode( this.Appointment ) )
            {
                // exit edit mode, but do not dirty the ui - we will navigate to a different element when the mouse is clicked
                dayView.EditorInfoProvider.ExitEditMode( false, true );

                // if we are still in edit mode (the value was not accepted), return
                if ( dayView.EditorInfoProvider.IsInEditMode )
                    return false;
            }

			// Single & on two bools evaluates both sides; the result is the same as &&.
			if ( args.Button == MouseButtons.Left & adjustableArea )
			{
				Appointment appt = this.Appointment;
				if ( appt == null )
				{
					System.Diagnostics.Debug.Assert( false, "Trying to resize an activity that is not an Appointment in ResizeableAllDayEventUIElement.OnMouseDown - aborting resize operation" );
					return base.OnMouseDown( args, adjustableArea, ref captureMouseForElement );
				}

                // Set before the early returns below, so capture may still be taken even if no day
                // is found under the point or a listener vetoes.
                captureMouseForElement = this;

				DateTime resizeDate		= DateTime.MinValue;
				ResizeDirection resizeDirection = ResizeDirection.Undefined;

				Point	point		= new Point( args.X, args.Y );

				// The right edge wins the test; any other adjustable hit is treated as the left
				// edge.
				if ( this.PointInRightAdjustableArea( point ) )
				{
					resizeDirection = ResizeDirection.Right;
					resizeDate		= this.Appointment.EndDateTime.Date;
				}
				else
				{
					resizeDirection = ResizeDirection.Left;
					resizeDate		= this.Appointment.StartDateTime.Date;
				}
			

				// A null day view here would already have been stopped by the visible-day check,
				// because adjustableArea is true on this path.
				VisibleDay					visibleDay		= dayView.GetVisibleDayFromPoint( args.X, args.Y );
				if ( visibleDay == null )
					return base.OnMouseDown( args, adjustableArea, ref captureMouseForElement );
					
                // Snapshots the appointment's current start and end so cancel and escape can
                // restore them.
                this.DayView.allDayEventResizeInfo			= new AllDayEventResizeInfo( appt, resizeDirection );
				// Seeds the last date with the day under the mouse, so the first move only changes
				// anything once the pointer reaches a different day.
				this.DayView.allDayEventResizeInfo.LastResizeDate = visibleDay.Date.Date;

                if ( dayView != null && dayView.VisibleDays.Count > 1 )
                {
                    bool shouldContinue	= dayView.FireAppointmentResizingHelper( resizeDate, AppointmentResizePhase.Beginning, true );
                    if ( !shouldContinue )
                    {
                        // A veto at the Beginning phase restores the dates and drops the resize
                        // info, so later moves see IsResizing false.
                        this.CancelResize();
					    return base.OnMouseDown( args, adjustableArea, ref captureMouseForElement );
                    }
                }
			
				return true;
			}

			return base.OnMouseDown( args, adjustableArea, ref captureMouseForElement );
		}

		#endregion OnMouseDown

        #region OnMouseMove

        /// <summary>
		/// Called when the mouse moves over the element
		/// </summary>
		/// <param name="args">The mouse event arguments</param>
		protected override void OnMouseMove( MouseEventArgs args )
		{
			if ( this.allDayEvent is Holiday || !this.IsResizing )
			{
				base.OnMouseMove( args );
				return;
			}

			UltraDayView	dayView		= this.Control as UltraDayView;
			// The day view is not null-checked here; IsResizing being true implies a day view
			// exists.
			VisibleDay visibleDay		= dayView.GetVisibleDayFromPoint( args.X, args.Y );

			if ( visibleDay == null )
				return;

			DateTime		resizeDate		= visibleDay.Date.Date;

            // With grouping, days of other owners sit side by side, so moves over another owner's
            // column are ignored and the appointment stays with its owner.
            if ( dayView.GroupingStyle != DayViewGroupingStyle.NoGrouping )
            {
                Owner owner				= dayView.GetOwnerFromPoint( args.X, args.Y );
                if ( owner != null && owner != this.Appointment.Owner )
                    return;
            }

            // Work is done only when the mouse crosses into a new day, not on every pixel of
            // movement.
            if ( resizeDate.Date != this.DayView.allDayEventResizeInfo.LastResizeDate )
            {
                Appointment appt				= this.Appointment;

                // calculate whether to move the start or end depending on the resize direction
                DateTime clonedAppointentStartDateTime = this.IsLeftResize ? resizeDate.Date : appt.StartDateTime;
                // The end is exclusive midnight, so stretching the right edge onto a day sets the
                // end to the following midnight; e.g. dropping on the 12th gives an end of the
                // 13th at 00:00.
                DateTime clonedAppointmentEndDateTime = this.IsRightResize ? resizeDate.Date.AddDays(1) : appt.EndDateTime;


                // BR23944
                // This is to account for accidentaly expanding appts too far. When a logical day spans over midnight,
                // it is possible for an appt to end in one logical day, but actually at 5AM in the next actual day.
                // If all day events are showing in this case and they are dragged down to the all day event region,
                // when they are resized in the all day event area, we must calculate this time correctly. So we will
                // re-adjust our clone against the logical day if necessary.
                if (this.DayView.CalendarInfo.IsLogicalDayDifferent)
                {
                    // Only one of the two out values is kept; the other goes into this throwaway
                    // local.
                    DateTime dummy = resizeDate;

                    if (this.IsLeftResize)
                        this.DayView.CalendarInfo.GetLogicalDayExtent(resizeDate, out clonedAppointentStartDateTime, out dummy, false);
                    else
                        this.DayView.CalendarInfo.GetLogicalDayExtent(resizeDate, out dummy, out clonedAppointmentEndDateTime, false);
                }

                BeforeAppointmentResizedEventArgs beforeResizedEventArgs = new BeforeAppointmentResizedEventArgs( appt, clonedAppointentStartDateTime, clonedAppointmentEndDateTime );
                dayView.FireEvent( DayViewEventIds.BeforeAppointmentResized, beforeResizedEventArgs );

                DateTime resizeTime					= this.IsRightResize ? clonedAppointmentEndDateTime : clonedAppointentStartDateTime;
                AppointmentResizeType resizeType	= this.IsRightResize ? AppointmentResizeType.AdjustEndDateTime : AppointmentResizeType.AdjustStartDateTime;
    
                // The name reads opposite to its use: it is true when either
                // BeforeAppointmentResized was cancelled or the Moving phase was vetoed, and the
                // dates are applied only when it is false.
                bool shouldContinue	= beforeResizedEventArgs.Cancel || 
                    !dayView.FireAppointmentResizingHelper( resizeTime, AppointmentResizePhase.Moving, true );

                if ( !shouldContinue )
                {    
                    // Marks that at least one step was applied, which is what makes mouse-up raise
                    // the Ending phase and AppointmentResized.
                    dayView.allDayEventResizeInfo.wasMoved = true;
    
                    if ( this.IsRightResize )
                    {
                        appt.EndDateTime = clonedAppointmentEndDateTime;
                    }
                    else
                    {
                        appt.StartDateTime = clonedAppointentStartDateTime;
                    }
                    AppointmentEventArgs e = new AppointmentEventArgs( appt );
                    dayView.FireEvent( DayViewEventIds.AfterAppointmentResized, e );
                    ((UIElement)dayView.UIElement).DirtyChildElements( true );
                }
                else
                    this.CancelResize();

            }

            // Info may have been cleared by CancelResize just above, hence the null check.
            if ( this.DayView.allDayEventResizeInfo != null )
                this.DayView.allDayEventResizeInfo.LastResizeDate = visibleDay.Date.Date;
		}

        #endregion OnMouseMove

        #region OnMouseUp

        /// <summary>
		/// Called when the left mouse button is released
		/// </summary>
		/// <param name="args">The mouse event arguments</param>
		protected override bool OnMouseUp( MouseEventArgs args )
		{
			if ( this.allDayEvent is Holiday )
			{
				base.OnMouseUp( args );
				return false;
			}

			UltraDayView	dayView		= this.Control as UltraDayView;

            if ( dayView != null && dayView.allDayEventResizeInfo != null )
            {
                Appointment appt = this.Appointment;
                bool enterEditMode = false;

                // A press and release with no accepted step raises no Ending phase or resized
                // event.
                if ( dayView.allDayEventResizeInfo != null && dayView.allDayEventResizeInfo.wasMoved )
                {
                    DateTime resizeTime					= this.IsRightResize ? appt.EndDateTime : appt.StartDateTime;
                    AppointmentResizeType resizeType	= this.IsRightResize ? AppointmentResizeType.AdjustEndDateTime : AppointmentResizeType.AdjustStartDateTime;
    
                    bool shouldContinue	= dayView.FireAppointmentResizingHelper( resizeTime, AppointmentResizePhase.Ending, true );

                    if ( shouldContinue )
                    {
                        // BR03442
                        if ( appt.StartDateTime == appt.StartDateTime.Date && appt.EndDateTime == appt.EndDateTime.Date )
                            if ( !appt.AllDayEvent )
                                appt.AllDayEvent = true;
					
                        // Encountered Appointments later in the codeflow
                        // were being newed up with fresh eyes (LastResizeDate == DateTime.Min)
                        // so we need to clear this cache before firing the ResizeEvent.
                        dayView.allDayEventResizeInfo		= null;
    
                        dayView.AllDayEventManager.Dirty();
                        ((UIElement)dayView.UIElement).DirtyChildElements( true );

                        AppointmentResizedEventArgs ev			= new AppointmentResizedEventArgs( appt, resizeType );
                        dayView.FireEvent( ControlWithActivityBaseEventIds.AppointmentResized, ev );
                        enterEditMode = ev.EnterEditMode;
                    }
                    else
                        this.CancelResize();

                    // Cleared on both paths so the next press starts fresh.
                    dayView.allDayEventResizeInfo		= null;
                }

                // Entering edit mode only after the resize info is gone keeps the editor from
                // seeing an active resize.
                if ( enterEditMode )
                    dayView.EnterEditMode( appt, typeof( AllDayEventUIElement ) );
            }

			return base.OnMouseUp( args );
		}

		#endregion OnMouseUp

        #region Initialize

		/// <summary>
		/// Initializes the Activity
		/// </summary>
        /// <param name="allDayEvent"></param>
		public void Initialize( object allDayEvent )
		{
			this.allDayEvent = allDayEvent;

            try
            {
                // Re-taking capture for an element that replaces one mid-drag fires a capture
                // abort on the old one; the flag stops that abort from undoing the resize.
                isTransitioningCapture = true;
                // When the display is rebuilt during a drag, the new element for the appointment
                // takes over capture so the drag goes on uninterrupted.
                if (this.IsResizing)
                    this.ControlElement.CaptureMouseForElement(this);
            }
            finally
            {
                isTransitioningCapture = false;
            }
		}

		#endregion // Initialize

        #region Selected

		/// <summary>
		/// Returns whether the appointment being resized is in a selected state
		/// </summary>
		internal bool Selected
		{
			get
			{
				Appointment appt = this.Appointment;
				if ( appt != null )
					return appt.Selected;

				Holiday holiday = this.allDayEvent as Holiday;
				return holiday != null ? holiday.Selected : false;
			}
		}

		#endregion // Selected

		#region CancelResize

		/// <summary>
		/// Cancels the resizing operation by undoing any resizing that has been performed
		/// </summary>
		private void CancelResize()
		{
			UltraDayView dayView = this.DayView;
			if ( dayView != null )
			{
				if ( dayView.allDayEventResizeInfo != null )
					dayView.allDayEventResizeInfo.RestoreOriginalAppointmentInfo();

				// Clearing the info ends the resize; IsResizing becomes false for every element.
				dayView.allDayEventResizeInfo = null;
			}
		}

		#endregion // CancelResize

		#endregion // Methods

		
		#region IUIElementEventHandler Methods


		/// <summary>
		/// Called when the adjustment (i.e. sizing) of the element has been aborted by the element receiving a MouseCaptureAbortedEvent or a MouseLeaveElementEvent
		/// </summary>
		public override void OnElementAdjustmentAborted()
		{
			base.OnElementAdjustmentAborted();
			// Leaving or losing capture during an adjustment undoes any stretching done so far.
			this.CancelResize();
		}


		#endregion // IUIElementEventHandler Methods

	}
	#endregion // ResizableAllDayEventUIElement

	#region AllDayEventResizeInfo
	/// <summary>
	/// Holds the state of one drag: the appointment, which edge moves, its original dates to
	/// restore, the last day seen and whether any step was applied.
	/// </summary>
	internal class AllDayEventResizeInfo
	{
		private Appointment appointmentBeingResized			= null;
		private ResizeDirection resizeDirection				= ResizeDirection.Undefined;
		internal DateTime originalStartDateTime				= DateTime.MinValue;
		internal DateTime originalEndDateTime				= DateTime.MinValue;
		internal bool wasMoved								= false;
		private DateTime lastResizeDate						= DateTime.MinValue;

		public AllDayEventResizeInfo( Appointment appointmentBeingResized, ResizeDirection resizeDirection )
		{
			this.appointmentBeingResized					= appointmentBeingResized;
			this.originalStartDateTime						= appointmentBeingResized.StartDateTime;
			this.originalEndDateTime						= appointmentBeingResized.EndDateTime;
			this.resizeDirection							= resizeDirection;

			// An Undefined direction leaves the last date at DateTime.MinValue.
			switch ( this.resizeDirection )
			{
				case ResizeDirection.Left:
					// Holds the full start time, not its date, until the caller overwrites it with
					// the day under the mouse.
					this.lastResizeDate						= this.appointmentBeingResized.StartDateTime;
					break;
				case ResizeDirection.Right:
					this.lastResizeDate						= this.appointmentBeingResized.EndDateTime;
					break;
			}
		}

		public Appointment AppointmentBeingResized
		{
			get
			{
				return this.appointmentBeingResized;
			}
			set
			{
				this.appointmentBeingResized	= value;
			}
		}

		public bool IsRightResize
		{
			get
			{
				return this.resizeDirection == ResizeDirection.Right;
			}
		}

		public bool IsLeftResize
		{
			get
			{
				return this.resizeDirection == ResizeDirection.Left;
			}
		}

		public DateTime LastResizeDate
		{
			get
			{
				return this.lastResizeDate;
			}

			set
			{
				this.lastResizeDate				= value;
			}
		}

		public void Reset()
		{
			this.appointmentBeingResized		= null;
			this.originalStartDateTime			= DateTime.MinValue;
			this.originalEndDateTime			= DateTime.MinValue;
			this.lastResizeDate					= DateTime.MinValue;
			this.resizeDirection				= ResizeDirection.Undefined;
            this.wasMoved = false;
		}

		public void RestoreOriginalAppointmentInfo()
		{
			// Does nothing once the appointment has been cleared by Reset.
			if ( this.appointmentBeingResized != null )
			{
				this.appointmentBeingResized.StartDateTime		= this.originalStartDateTime;
				this.appointmentBeingResized.EndDateTime		= this.originalEndDateTime;
			}
		}
	}
	#endregion // AllDayEventResizeInfo

    #region AppointmentSelectedUIElement
    /// <summary>
    /// Border of the selection highlight when an item is selected
    /// </summary>
    public class AppointmentSelectedUIElement : UIElement
	{
        #region Private Variables

        private Appointment appointment = null;

        #endregion Private Variables

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">The parent ui element</param>
        /// <param name="appointment">The parent appointment</param>
        public AppointmentSelectedUIElement( UIElement parent, Appointment appointment )
            : base( parent )
        {
            this.appointment = appointment;
        }

        #endregion Constructor

        #region Base Overrides

        #region DrawImageBackground

        /// <summary>
        /// Overriden: Paints the region behind the element's icon.
        /// </summary>
        /// <param name="drawParams">Element draw params that are used for drawing the ui elements.</param>
        protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
        {

        }
        #endregion DrawImageBackground

        #region BorderStyle

        /// <summary>
        /// Returns the border style for the element
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get { return UIElementBorderStyle.Solid; }
        }

        #endregion BorderStyle

        #region BorderSides

        /// <summary>
        /// Gets the sides of the button that should be drawn with borders. Always returns <see cref="Border3DSide.All"/>.
        /// </summary>
        public override Border3DSide BorderSides
        {
            get { return Border3DSide.All; }
        }

        #endregion BorderSides

        #region InitAppearance

        /// <summary>
        /// Initializes the appearance data for the control area.
        /// </summary>
        /// <param name="appearance">The resolved appearance object</param>
        /// <param name="requestedProps">A bitwise flag of which proeprties need to be resolved.</param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            bool office2007 = this.DayView.ViewStyleResolved == ViewStyle.Office2007;
            // Office2007 draws a white highlight; other styles use the appointment's bar colour.
            appearance.BackColor = office2007 ? Color.White : this.appointment.BarColor;
            // The back colour is fixed here, so it is removed from the request before the resolver
            // runs.
            requestedProps &= ~AppearancePropFlags.BackColor;

            if (office2007)
                requestedProps &= AppearancePropFlags.BorderColor | (AppearancePropFlags)0x40000L;

            this.DayView.ResolveAppointmentAppearance( this.appointment, ref appearance, ref requestedProps );

            if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 )
            {
                // Falls back to the system window-frame colour when no appearance supplied a
                // border colour.
                if ( !appearance.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
                {
                    appearance.BorderColor = SystemColors.WindowFrame;
                    requestedProps &= ~AppearancePropFlags.BorderColor;
                }
            } 
            
            base.InitAppearance( ref appearance, ref requestedProps );
        }

        #endregion InitAppearance

        #region Contains
        /// <summary>
        /// Indicates if the specified point resides within the element
        /// </summary>
        /// <param name="point">The element is queried to see if this point is within the element</param>
        /// <param name="ignoreClipping">Flag that indicates if the element is clipped</param>
        /// <returns>Returns boolean indicating if the specified point resides within the element</returns>
        public override bool Contains( Point point, bool ignoreClipping )
        {
            // if the selection is office2007, we don't want to allow the highlight to disappear when the
            // user clicks in the highlight area. We want to keep the highlight area behind the appointment
            // actually drawn, NOT tha appointment (mouse) area
            if( this.DayView.ViewStyleResolved == ViewStyle.Office2007 )
                return false;

            return base.Contains( point, ignoreClipping );
        }
        #endregion // Contains

        #endregion Base Overrides

        #region Properties

        #region DayView

        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }
        #endregion // DayView

        #region Appointment

        internal Appointment Appointment
        {
            get { return this.appointment; }
            set { this.appointment = value; }
        }
        #endregion // Appointment
        
        #endregion Properties
    }
    #endregion //AppointmentSelectedUIElement
}
