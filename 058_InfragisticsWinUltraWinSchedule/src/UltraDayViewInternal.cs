using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.DayView;

using log4net;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView

	/// <summary>
	/// The UltraDayView provides the means to display time blocks and appointments associated with 
	/// individual or multiple owners in a visually appealing way.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The control allows users to interact with it in different ways. It also provides a variety of properties to help developers in customizing its behavior to suit their application needs.
	/// </para>
	/// <para class="body">
	/// There are a variety of ways to extend the functionality provided by the UltraDayView. One customization people sometimes want is to create new appointments when users double click on the empty space in the UltraDayView. By handling the BeforeTimeSlotSelectionChanged event, a menu action can be used to launch an appointment editor. After the appointment is created, it can be added to the UltraDayView through its UltraCalendarInfo.
	/// </para>
	/// <para class="body">
	/// Another common way to extend the UltraDayView is to use the <see cref="Infragistics.Win.UltraWinSchedule.DayViewViewStyleBase"/> class. Using this class, developers could paint a workload display showing how booked or overbooked people are on certain days.
	/// </para>
	/// </remarks>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient, Infragistics.Win.Touch.IGestureConsumer
	{
        #region log4net Logger
        /// <summary>
        /// Initialize a logger.
        /// </summary>
        public static readonly ILog logger = Velneto.RISr2.Lib.LogWriter.LogManager.GetCachedLogger("UltraDayView");
        #endregion

		#region Events

		#region BeforeAppointmentEdited

		private static readonly object EVENT_BEFOREAPPOINTMENTEDITED = new object();

		#endregion BeforeAppointmentEdited

		#region AfterAppointmentEdited

		private static readonly object EVENT_AFTERAPPOINTMENTEDITED = new object();

		#endregion AfterAppointmentEdited

		#region BeforeAppointmentsMoved

		private static readonly object EVENT_BEFOREAPPOINTMENTSMOVED = new object();

		#endregion // BeforeAppointmentsMoved

		#region AfterAppointmentsMoved

		private static readonly object EVENT_AFTERAPPOINTMENTSMOVED = new object();

		#endregion // AfterAppointmentsMoved

		#region BeforeAppointmentResized

		private static readonly object EVENT_BEFOREAPPOINTMENTRESIZED = new object();

		#endregion // BeforeAppointmentResized

		#region AfterAppointmentResized

		private static readonly object EVENT_AFTERAPPOINTMENTRESIZED = new object();

		#endregion // AfterAppointmentResized

		#region BeforeTimeSlotSelectionChanged

		private static readonly object EVENT_BEFORETIMESLOTSELECTIONCHANGED = new object();

		#endregion BeforeTimeSlotSelectionChanged

		#region AfterTimeSlotSelectionChanged

		private static readonly object EVENT_AFTERTIMESLOTSELECTIONCHANGED = new object();

		#endregion AfterTimeSlotSelectionChanged

		#region BeforeAppointmentTooltipDisplayed

		private static readonly object EVENT_BEFOREAPPOINTMENTTOOLTIPDISPLAYED = new object();
		#endregion

		#region BeforeAppointmentsDeleted

		private static readonly object EVENT_BEFOREAPPOINTMENTSDELETED = new object();

		#endregion BeforeAppointmentsDeleted

		#region AfterAppointmentsDeleted

		private static readonly object EVENT_AFTERAPPOINTMENTSDELETED = new object();

		#endregion AfterAppointmentsDeleted

		#region BeforeScroll

		private static readonly object EVENT_BEFORESCROLL = new object();

		#endregion BeforeScroll

		#region AfterScroll

		private static readonly object EVENT_AFTERSCROLL = new object();

		#endregion AfterScroll

		#region InitializeVisibleDay

		private static readonly object EVENT_INITIALIZEVISIBLEDAY = new object();

		#endregion InitializeVisibleDay

		#region BeforeActiveOwnerChanged

		private static readonly object EVENT_BEFOREACTIVEOWNERCHANGED = new object();

		#endregion BeforeActiveOwnerChanged

		#region AfterActiveOwnerChanged

		private static readonly object EVENT_AFTERACTIVEOWNERCHANGED = new object();

		#endregion AfterActiveOwnerChanged

		#region AfterPerformAction

		private static readonly object EVENT_AFTERPERFORMACTION = new object();

		#endregion AfterPerformAction

		#region BeforePerformAction

		private static readonly object EVENT_BEFOREPERFORMACTION = new object();

		#endregion BeforePerformAction

        #region AppointmentsDragComplete

        private static readonly object EVENT_APPOINTMENTSDRAGCOMPLETE = new object();
        #endregion AppointmentsDragComplete

        #region BeforeHolidayTooltipDisplayed

        private static readonly object EVENT_BEFOREHOLIDAYTOOLTIPDISPLAYED = new object();
        #endregion
        #endregion Events

		#region Constant Variables

		internal static readonly int MAX_ALL_DAY_EVENT_ROWS = 16;

		internal static readonly int DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT = 25;
        internal static readonly int DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT_TOUCH = 70;
		internal static readonly int TIMESLOT_BORDER_SIZE = 3;
		private static readonly ShowEditorButtons defaultShowEditorButtons = ShowEditorButtons.EditModeOnly;

		#endregion Constant Variables

		#region Methods

        #region ResolveFontPropertiesHelper

        /// <summary>
        /// Finds the font name and the largest point size that the style and control appearance
        /// sources give for a role. The name and size are passed by ref so that several roles can
        /// be folded into one result.
        /// </summary>
        private void ResolveFontPropertiesHelper(UIRole role, ResolutionOrderInfo resolutionOrder,
            // SSP 6/19/06 BR13523
            // There seems to be an exception. Labels' appearance is set to invalid 
            // appearance object when resetting the font with AppStyling on after a 
            // label element settings its font property.
            // 
            AppearanceBase controlAppearance,
            // End of BR13523

            ref string name, ref float largestSizeInPoints)
        {
            AppearanceData source = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.FontName | AppearancePropFlags.FontSize;

            // The passes run in the order style before, control appearance, style after. Because
            // the name is kept once set, the first source that supplies a non-empty name wins. The
            // size is the maximum over all passes.
            if (resolutionOrder.UseStyleBefore)
            {
                ApplicationStylingUtilities.ResolveAppearance(role, RoleState.Normal, ref source, ref requestedProps);
                ResolveFontPropertiesForMaxHeight(ref source, ref requestedProps, ref name, ref largestSizeInPoints);
            }
            if (resolutionOrder.UseControlInfo)
            {
                // Each pass starts from a fresh AppearanceData and a full flag set. Resolving
                // clears the flags it satisfies, so reusing them would make a later pass skip both
                // properties.
                source = new AppearanceData();
                requestedProps = AppearancePropFlags.FontName | AppearancePropFlags.FontSize;

                // SSP 6/19/06 BR13523
                // There seems to be an exception. Labels' appearance is set to invalid 
                // appearance object when resetting the font with AppStyling on after a 
                // label element settings its font property.
                // 
                if (null != controlAppearance && controlAppearance.HasPropertyBeenSet(requestedProps))
                    controlAppearance.MergeData(ref source, ref requestedProps);
                // End of BR13523

                ResolveFontPropertiesForMaxHeight(ref source, ref requestedProps, ref name, ref largestSizeInPoints);
            }
            if (resolutionOrder.UseStyleAfter)
            {
                source = new AppearanceData();
                requestedProps = AppearancePropFlags.FontName | AppearancePropFlags.FontSize;

                ApplicationStylingUtilities.ResolveAppearance(role, RoleState.Normal, ref source, ref requestedProps);
                ResolveFontPropertiesForMaxHeight(ref source, ref requestedProps, ref name, ref largestSizeInPoints);
            }
        }

		private static void ResolveFontPropertiesForMaxHeight(ref AppearanceData appData, ref AppearancePropFlags requestedProps, ref string name, ref float largestSizeInPoints)
		{
			// The name is taken only when none is set yet, or when it is empty and this pass
			// resolved FontName. A cleared FontName flag means the merge supplied it, so an
			// earlier non-empty name is never overwritten.
			if (name == null || ((name.Length == 0) && (((long)requestedProps & (long)AppearancePropFlags.FontName) == 0)))
				name = appData.FontData.Name;

			// A cleared FontSize flag means this pass resolved a size. Only the largest size
			// across all passes is kept, so the caller gets the maximum height and not the last
			// one resolved.
			if ((((long)requestedProps & (long)AppearancePropFlags.FontSize) == 0))
				largestSizeInPoints = Math.Max(largestSizeInPoints, appData.FontData.SizeInPoints);
		}

		#endregion

		// SSP 7/29/03 UWS2.1 - ViewStyleOffice2007
		// Added an internal static method to resolve the office 2007 property on
		// SelectableTimeSlot and UltraDayView. We use this method in the UDV and
		// the SelectableTimeSlot.
		//
		internal static bool SpansMultipleTimeSlots( Appointment appointment, TimeSlotInterval timeSlotInterval, bool isOffice2007 )
		{
			// A null appointment never spans slots.
			if ( null == appointment )
				return false;

			// NOTE: If you change SpansMultipleTimeSlots() method (and change how we calculate multiple slot appointments UI), then make sure to change UltraMonthViewMulti.ApptSpansMoreThanOneCell too because that method is similar to this one.

			TimeSpan span = appointment.EndDateTime.Subtract( appointment.StartDateTime );

			// Office2007 treats an appointment as multi-slot once it fills one whole slot. Other
			// styles need two slots. For example, with a 30-minute interval, Office2007 needs 30
			// minutes or more and the others need 60 or more.
			int minTimeSlotCount = isOffice2007 ? 1 : 2;
			// The minutes are truncated to an int, so a 59.5-minute appointment counts as 59 and
			// is not multi-slot against a 60-minute limit.
			bool multipleSlotsAppt = (int)span.TotalMinutes >= (int)timeSlotInterval * minTimeSlotCount;
			return multipleSlotsAppt;
		}

        #region ConfigureToolTip

		/// <summary>
		/// Configures the tooltip component.
		/// </summary>
		// SSP 8/16/07 - NAS 7.2 ViewStyle
		// Made this into a method override as opposed to an event as it used
		// to be.
		// 
		protected internal override void ConfigureToolTip( )
		{
			ToolTip tip = this.ToolTip;

			ViewStyle viewStyleResolved = this.ViewStyleResolved;

			// These defaults are set before the switch. Both branches then set InitialDelay again,
			// so each view style ends up with its own delay: 250 for Office2007 and 750 otherwise.
			tip.InitialDelay = 750;
			tip.AutoPopDelay = 0;

			switch ( viewStyleResolved )
			{
				// Office2007 sets no colors or border here, which leaves them to its display
				// style. Only the standard style uses the system info colors.
				case ViewStyle.Office2007:
					// SSP 8/16/07 - NAS 7.2 ViewStyle
					// 
					tip.DisplayStyle = ToolTipDisplayStyle.Office2007;
					tip.InitialDelay = 250;
					break;
				default:
					// SSP 8/16/07 - NAS 7.2 ViewStyle
					// 
					tip.DisplayStyle = ToolTipDisplayStyle.Standard;
					tip.BackColor = SystemColors.Info;
					tip.ForeColor = SystemColors.InfoText;
					tip.BorderStyle = ToolTipBorderStyle.FixedSingle;
					tip.InitialDelay = 750;
					break;
			}
		}

		#endregion ConfigureToolTip

		#region ToolTipComponent

		// SSP 8/16/07 - NAS 7.2 ViewStyle
		// Made ToolTipComponent into a pretected internal property.
		//
        /// <summary>
        /// Returns the <see cref="Infragistics.Win.ToolTip"/> component.
        /// </summary>
		protected internal override ToolTip ToolTipComponent
		{
			get
			{
				return this.ToolTip;
			}
		}

		#endregion ToolTipComponent

		#region ResolveGeneralAppearance

		// SSP 8/16/07 - NAS 7.2 ViewStyle
		// Made this into a pretected internal method.
		// 
		/// <summary>
		/// Resolves general appearance for the control.
		/// </summary>
		/// <param name="appData">Resolved appearance.</param>
		/// <param name="requestedProps">Resolved appearance property flags.</param>
		protected internal override void ResolveGeneralAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			ResolveControlAppearanceHelper( ref appData, ref requestedProps, this.ScheduleControlRole as UltraDayViewRole );
		}

		#endregion // ResolveGeneralAppearance
        
        #region ShowClickToAddIndicator
        /// <summary>
        /// Determines whether the Click to add indicator words 'Click to add an appointment"
        ///	are displayed in the control
        /// </summary>
        [LocalizedDescription("UltraMonthViewSingleBase_P_ShowClickToAddIndicator")]
		[LocalizedCategory("LC_Behavior")]
		public DefaultableBoolean ShowClickToAddIndicator
		{
			get
			{
				return this.showClickToAddIndicator;
			}
			set
			{
				if (value != this.showClickToAddIndicator)
				{
					this.showClickToAddIndicator = value;
					this.NotifyPropChange(PropertyIds.ShowClickToAddIndicator);
				}
			}
		}

		/// <summary>
		/// Returns true if the ShowClickToAddIndicator property should be persisted. This is used by the Windows Forms designer to determine if the property value has be persisted.
		/// </summary>
		/// <returns>True is the value should be persisted.</returns>
		protected bool ShouldSerializeShowClickToAddIndicator()
		{
			// Only a non-Default value is persisted, which matches what
			// ResetShowClickToAddIndicator restores.
			return this.ShowClickToAddIndicator != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the ShowClickToAddIndicator property to its default value (DefaultableBoolean.Default).
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetShowClickToAddIndicator()
		{
			this.ShowClickToAddIndicator = DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resolves the ShowClickToAddIndicator property based on the resolved view style.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool ShowClickToAddIndicatorResolved
		{
			get
			{
				DefaultableBoolean showClickToAddIndicator = this.ShowClickToAddIndicator;

				// An explicit True or False always wins. Default falls back to showing the
				// indicator only under the Office2007 view style.
				if (showClickToAddIndicator != DefaultableBoolean.Default)
					return showClickToAddIndicator == DefaultableBoolean.True;

				return this.ViewStyleResolved == ViewStyle.Office2007;
			}
		}
		#endregion

		#region OnClickToAddAppointmentUIElementClick
		/// <summary>
		/// Called when a user clicks on the ClickToAddAppointment UIElement.
		/// </summary>
		/// <param name="element">ClickToAddAppointment UIElement that was clicked on.</param>
		protected internal override void OnClickToAddAppointmentUIElementClick( ClickToAddAppointmentUIElement element )
		{
			Owner owner = element.GetContext( typeof( Owner ) ) as Owner;

			// Editing needs the day the element belongs to. Without a DateTime in the context,
			// nothing is added and the element stays in place.
			object dateOb = element.GetContext( typeof( System.DateTime ) );
			DateTime date = DateTime.Today;
			if ( dateOb is DateTime )
				date = (DateTime)dateOb;
			else
			{
				Debug.Assert( false, "Could not get a date in OnClickToAddAppointmentUIElementClick - click to add appointment cannot be edited" );
				return;
			}

			//BR36421: if the Active Owner is not the one where click to add appt element is located, set the ActiveOwner here
			//or else CommitData will return false and and out of the loop: UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement(UltraScheduleControlBase.clickToAddAppointmentElementParent, true)
			//will throw NullReferenceException
			if ( owner != this.ActiveOwner )
			{
				// Setting ActiveOwner can be refused, for example by a cancelled change. If the
				// owner did not take, no appointment is created. The comment above explains why
				// continuing would fail.
				this.ActiveOwner = owner;

				//if ActiveOwner is not changed, cannot create the new apt
				if ( owner != this.ActiveOwner )
					return;
			}

			TimeSlotUIElement tsElm = element.GetAncestor( typeof( Infragistics.Win.UltraWinSchedule.DayView.TimeSlotUIElement ) ) as TimeSlotUIElement;

			if ( tsElm != null )
			{
				DateTime start = tsElm.StartDateTime;
				// The new appointment fills exactly one slot. For example, a slot starting at 9:00
				// with a 15-minute interval gives 9:00 to 9:15.
				DateTime end = start.AddMinutes( (int)this.TimeSlotInterval );
				Appointment appt = new Appointment(start, end);
				// The appointment starts as a blank timed entry for the clicked owner. The
				// in-place editor then fills the subject.
				appt.Subject = string.Empty;
				appt.AllDayEvent = false;
				appt.Owner = owner;
				UltraCalendarInfo ci = this.CalendarInfo;
                clickToAddAppointment = ci.Appointments.Add( appt );
			}
			else
			{
				base.OnClickToAddAppointmentUIElementClick( element );
			}

			// SSP 12/12/03 UWS15
			//
			if ( null != clickToAddAppointment )
                this.InPlaceApptEditManager.StartEdit( clickToAddAppointment, date, false, true, true );

			// The indicator element is always removed at the end, whether or not an appointment
			// was added.
			UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement( UltraScheduleControlBase.clickToAddAppointmentElementParent, true );
		}
		#endregion

		#region OnOffice2007MoreItemsIndicatorClick

		/// <summary>
		/// Invoked when user clicks on the More items up ('^') or more items down ('*v') buttons.
		/// </summary>
		/// <param name="element">User element for the up or down buttons.</param>
		protected internal override void OnOffice2007MoreItemsIndicatorClick( Infragistics.Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement element )
		{
			if ( null == element )
				return;

			UltraCalendarInfo ci = this.CalendarInfo;
			DateTime date = element.Date;
			bool up = element.Up;
			Owner owner = element.Owner;

			DateTime logicalStartDate = date.Date;
			DateTime logicalEndDate = date.Date;

			// The search uses the logical day extent, not midnight to midnight. Appointments shown
			// on this day under a shifted day start are therefore included.
			ci.GetLogicalDayExtent( date, out logicalStartDate, out logicalEndDate );
			AppointmentsSubsetCollection appts = ci.GetAppointmentsInRange( logicalStartDate, logicalEndDate, owner );

			int count = appts.Count;
			// The indicator appears only when there are hidden appointments, so an empty range
			// should not occur. If it does, nothing scrolls.
			if ( count == 0 )
			{
				Debug.Assert( false, "Could not get Appointments in UltraDayView.OnOffice2007MoreItemsIndicatorClick - unexpected" );
				return;
			}

			TimeSlot dstTimeSlot = null;

			// Up scans forward and takes the earliest visible timed appointment. Down scans
			// backward and takes the latest. Hidden and all-day appointments are skipped because
			// they are not shown in the slot area.
			if ( up )
			{
				// Only look at appointments on the visible day that is clicked on.
				// 
				for ( int i = 0; i < count; i++ )
				{
					Appointment a = appts[i];
					if ( ! a.VisibleResolved || a.AllDayEvent )
						continue;

					// If the appointment spans multiple days, then make the first
					// visible timeslot that's being displayed as the first available
					// down slot.
					//
					if ( a.StartDateTime.Date < date )
						dstTimeSlot = this.TimeSlots[0];
					else
						// Otherwise consider appt.StartDateTime as the first available
						// down slot.
						//
						dstTimeSlot = this.GetTimeSlotFromTime( a.StartDateTime );

					break;
				}
			}
			else
			{
				for ( int i = count - 1; i >= 0; i-- )
				{
					Appointment a = appts[i];
					if ( ! a.VisibleResolved || a.AllDayEvent )
						continue;

					// If the appointment spans multiple days, then make the last
					// visible timeslot that's being displayed as the first available
					// down slot.
					//
					if ( a.EndDateTime.Date > date )
						dstTimeSlot = this.TimeSlots[ this.TimeSlots.Count - 1 ];
					else
						// Otherwise consider appt.EndDateTime as the first available
						// down slot.
						//
						dstTimeSlot = this.GetTimeSlotFromTime( a.EndDateTime );

					break;
				}
			}

			if ( null != dstTimeSlot )
			{
				if ( up )
					this.FirstVisibleTimeSlot = dstTimeSlot;
				else
				{
					// Do we have any appointments we've to start displaying?
					// 

					int visCount = this.TotalVisibleTimeSlots;

					// Down scrolls so that the target slot is just past the visible window. For
					// example, with the target at index 20 and 10 slots visible, the first visible
					// index is 10. The result is clamped at 0.
					int firstVisIndex = Math.Max( 0, dstTimeSlot.Index - visCount );
					// When the target is the last slot, the window moves one more so the last slot
					// itself shows. For example, with 48 slots (last index 47) and 10 visible, the
					// start becomes 38 instead of 37, capped at 47.
					if ( dstTimeSlot.Index == this.TimeSlots.Count - 1 )
						firstVisIndex = Math.Min( dstTimeSlot.Index, firstVisIndex + 1 );

					this.FirstVisibleTimeSlot = this.TimeSlots[firstVisIndex];
				}
			}
		}

		#endregion // OnOffice2007MoreItemsIndicatorClick

		#region IsDraggingOrResizingActivity

		internal protected override bool IsDraggingOrResizingActivity
		{
			get
			{
				// Drag data existing is enough to count as dragging. Resize data counts only while
				// its Resizing flag is set.
				if ( null != this.appointmentDragData )
					return true;

				if ( null != this.AppointmentResizeData && this.AppointmentResizeData.Resizing )
					return true;

				return false;
			}
		}

		#endregion // IsDraggingOrResizingActivity

		#region IsAppointmentGroupingInEffect

		internal bool IsAppointmentGroupingInEffect
		{
			get
			{
				// SSP 8/6/04 - Office 2003 Support
				//
				return DayViewGroupingStyle.NoGrouping != this.GroupingStyle;
			}
		}

		#endregion // IsAppointmentGroupingInEffect

		#region CreateAccessibilityInstance

		/// <summary>
		/// Creates a new accessibility object for the control.
		/// </summary>
		/// <returns>A new accessibility object for this control.</returns>
		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new DayViewAccessibleObject( this );
		}

		#endregion // CreateAccessibilityInstance

		#region GetFocusableItem

		internal object GetFocusableItem( DayViewFocusableItem focusableItem )
		{
			switch ( focusableItem )
			{
				case DayViewFocusableItem.SelectableTimeSlot:
					return timeSlotPivot;
				case DayViewFocusableItem.Appointment:
					return appointmentPivot;
				case DayViewFocusableItem.Holiday:
					return holidayPivot;
				case DayViewFocusableItem.VisibleDay:
					return visibleDayPivot;
				default:
					return null;
			}
		}

		#endregion // GetFocusableItem
        
		#region IValidatorClient Members

		bool IValidatorClient.IsValidatorSupported
		{
			get { return true; }
		}

		#endregion

		#region GetIEmbeddableEditorOwnerImplementation

		internal override IEmbeddableEditorOwner GetIEmbeddableEditorOwnerImplementation()
		{
			return this;
		}

		#endregion // GetIEmbeddableEditorOwnerImplementation

		#region GetSelectableItem

		/// <summary>
		/// Gets the current selectable item.
		/// </summary>
		/// <param name="currentAppointment">[out] Current appointment</param>
		/// <param name="currentSlot">[out] Current time slot</param>
		/// <param name="currentDay">[out] Current visible day</param>
		/// <returns></returns>
		private bool GetSelectableItem( out Appointment currentAppointment, out SelectableTimeSlot currentSlot, out VisibleDay currentDay )
		{
			currentAppointment = null;
			currentSlot = null;
			currentDay = null;

			// The current item is chosen in priority order: the first selected appointment, then
			// the first selected visible day, then the time slot pivot. Only one of the three out
			// values is ever non-null.
			if ( this.CalendarInfo.SelectedAppointments.Count > 0 )
				currentAppointment = this.CalendarInfo.SelectedAppointments[0];
			else if ( null != this.selectedVisibleDays && this.selectedVisibleDays.Count > 0 )
				currentDay = this.selectedVisibleDays[0];
			else if ( null != this.timeSlotPivot )
				currentSlot = this.timeSlotPivot;

			// If there's no selection return false.
			//
			return ! ( null == currentAppointment &&
				null == currentSlot && null == currentDay );
		}

		#endregion // GetSelectableItem

		#region HasNextOrPreviousAppointment

		/// <summary>
		/// Returns whether there exists next or previous appointment.
		/// </summary>
		/// <param name="currentAppointment">Current appointment</param>
		/// <param name="currentSlot">Current time slot</param>
		/// <param name="currentDay">Current visible day</param>
		/// <param name="next">True for next appointment, False for previous appointment</param>
		/// <param name="select">Select the new next/today appointment</param>
		/// <returns></returns>
		private bool HasNextOrPreviousAppointment(
			Appointment currentAppointment,
			SelectableTimeSlot currentSlot,
			VisibleDay currentDay,
			bool next, bool select )
		{
			VisibleDaysCollection visibleDays = this.VisibleDays;

			int sz = visibleDays.Count;

			// With no visible days there is nothing to move to.
			if ( sz == 0 )
				return false;

			Appointment nextAppt = null;

			// From a selected day the search begins on that day. Otherwise it covers all visible
			// days. The end is pushed to the last moment of the final visible day so that its
			// appointments are included.
			DateTime startDate = null != currentDay
				? currentDay.Date : visibleDays[0].Date;
			DateTime endDate = UltraCalendarInfo.ForceLatestTimeOfDay( visibleDays[sz - 1].Date );

			// With no grouping, view is null, so all owners' appointments are searched and the
			// in-view check below is skipped.
			Owner view = this.IsAppointmentGroupingInEffect ? this.ActiveOwner : null;
			using ( AppointmentsSubsetCollection appts = this.CalendarInfo.GetAppointmentsInRange( startDate, endDate, view ) )
			{
				if ( 0 == appts.Count )
					return false;

				// If we're on a visible day then try appointments that are *AllDayEvent only.
				// 
				if ( null != currentDay )
				{
					// Build an array of AllDayEvents
					//
					List<Appointment> adeList = new List<Appointment>( );
					foreach ( Appointment a in appts )
						if ( a.AllDayEvent )
							adeList.Add( a );

					// If there are AllDayEvents make them the nextAppt.
					//
					nextAppt = adeList.Count > 0
						? ( next ? adeList[0] : adeList[adeList.Count - 1] )
						: null;
				}

				// If we're not on a visible day...
				//
				if ( null == nextAppt )
				{
					// To assure an appointment is selected next.
					int count = appts.Count - 1;

					// The loop runs from first to just past last in the given direction. For
					// example, with 5 appointments, next walks 0..4 and previous walks 4..0.
					int last = next ? appts.Count : -1;

					int first = next ? 0 : count;

					int incr = next ? 1 : -1;

					for ( int i = first; i != last; i += incr )
					{
						// find the currentAppointment
						Appointment currentAppt = appts[i];

						// Non-visible apts don't count
						if ( !currentAppt.Visible )
							continue;

						// Make sure to use the right incremented appt...
						Appointment testAppt = null;
						// The neighbour is the next or previous entry in collection order. At
						// either end it stays null, so the selected appointment at the edge yields
						// no move.
						if ( next && i < count )
							testAppt = appts[i + 1];
						else if ( !next && i > 0 )
							testAppt = appts[i - 1];

						DateTime currentStart = currentAppt.Start;

						if ( null != currentAppointment )
						{
							// Check to see if it's the current selected
							if ( currentAppointment.IsSameAppointment( currentAppt ) )
								nextAppt = testAppt;
						}
						else if ( null != currentSlot )
						{
							// From a time slot, the first appointment starting at or after the
							// slot is taken going forward. Going backward, the first one starting
							// at or before it is taken.
							if ( next && currentStart >= currentSlot.StartDateTime )
								nextAppt = currentAppt;
							else if ( !next && currentStart <= currentSlot.StartDateTime )
								nextAppt = currentAppt;
						}
						else
						{
							if ( next && currentStart >= startDate )
								nextAppt = currentAppt;
							else if ( !next && currentStart <= endDate )
								nextAppt = currentAppt;
						}

						// Break out if we've found a nextAppt
						if ( null != nextAppt )
						{
							break;
						}
					}
				}

				// If there is an appointment to move to then verify whether it is in view
				// and if it's not leave the selection unchag.
				// 
				if ( null != nextAppt )
				{
					// Under grouping, an appointment whose column is scrolled out of view is not
					// selected, and the selection stays as it was.
					if ( null != view && !this.IsColumnInView( nextAppt.Start, view ) )
						nextAppt = null;
				}

				if ( select && null != nextAppt )
				{

					// Make it the newly selected appointment
					this.ClearSelections(false, true, true, false, true);
					this.CalendarInfo.SelectedAppointments.AddHelper( new SubObjectBase[] { nextAppt }, true );

					// BR26328
					// When allday event appointment is selected then fix its time slot to by the first time slot
					// when traversing in the calendar.
					//
					if (this.DisplayAppointmentInAllDayEventArea(nextAppt))
					{
						this.AllDayEventManager.ScrollAppointmentIntoView(nextAppt);
					}
					else
					{
						// Make sure it's visible
						int startT = 0;
						int startDateIndex = 0;

						// SSP 6/13/06 BR13310
						// End date may also be part of the display (for example when the appointment
						// spans two day) so if that's the date that's come up get the time slot index
						// off of that.
						// 
						this.GetTimeSlotIndexForAppointmentOnDate( nextAppt, nextAppt.End,
							out startT, out startDateIndex );

						// SSP 6/13/06 BR13310
						// If the date is not visible then don't scroll to it since scrolling to
						// it will scroll to the top time slot index incorrectly below.
						// GetTimeSlotIndexForAppointmentOnDate is capable of returning negatives.
						// 
						if ( startT >= 0 )
							this.EnsureTimeSlotVisible( startT, false );
					}
				}

				// Return false if not next appointment was found
				return null != nextAppt;
			}
		}

		#endregion // HasNextorPreviousAppointment

		#region Metrics

		internal DayViewMetrics Metrics
		{
			get
			{
				// The metrics are created on first use and then reused. Callers mark them dirty
				// rather than replace them.
				if ( null == this.metrics )
					this.metrics = new DayViewMetrics( this );

				return this.metrics;
			}
		}

		#endregion // Metrics

		#region EndUpdate

		//  BF 12.15.08  The control's metrics are getting reset when
		// EndUpdate is executed.  See BR09457.  Overeidding this method here to simply
		// dirty the metrics prevents the iinitial metrics cached from being reset each time.
		public override void EndUpdate( bool invalidate )
		{
			// The metrics are marked dirty before the base call so that the redraw it may trigger
			// recalculates from current settings.
			this.Metrics.Dirty( DayViewMetric.All );

			base.EndUpdate( invalidate );
		}
		#endregion //EndUpdate

		#region OnTouchProviderRegistrationChanged

		/// <summary>
		/// Called when a touch provider has been added/removed to the control.
		/// </summary>
		/// <param name="touchProvider">The touch provider added/removed</param>
		/// <param name="touchProviderListVersion">The version of the TouchProviders collection. 
		/// The provider also has this value as the RegistrationAdded/RegistrationRemoved metric.</param>
		[InfragisticsFeatureAttribute(Version = "13.2", FeatureName = "Touch Support", SubFeatureName = "Touch Friendly Metrics")]
		protected override void OnTouchProviderRegistrationChanged(Infragistics.Win.Touch.ITouchProvider touchProvider, int touchProviderListVersion)
		{
			// Touch providers change sizing, so all metrics are recalculated.
			this.Metrics.Dirty( DayViewMetric.All ); 
			base.OnTouchProviderRegistrationChanged(touchProvider, touchProviderListVersion);
		}

		#endregion //OnTouchProviderRegistrationChanged	
    
		#region OnTouchProviderStateChange

		/// <summary>
		/// Invoked when the state of any of the registered touch providers change.
		/// </summary>
		/// <param name="invalidate">Specified whether the control should be invalidated.</param>
		/// <remarks>
		/// <seealso cref="Infragistics.Win.Touch.TouchManager"/>
		/// <seealso cref="Infragistics.Win.Touch.TouchProvider"/>
		/// </remarks>
		[InfragisticsFeatureAttribute(Version = "13.2", FeatureName = "Touch Support", SubFeatureName = "Touch Friendly Metrics")]
		protected override void OnTouchProviderStateChange(bool invalidate)
		{
			this.Metrics.Dirty( DayViewMetric.All ); 
			base.OnTouchProviderStateChange(invalidate);
		}
		#endregion //OnTouchProviderStateChange 
	
		#region IGestureConsumer Members

		int Infragistics.Win.Touch.IGestureConsumer.ConvertItemsToScrollUnits( UIElement containerElement, System.Windows.Forms.Orientation orientation, int items )
		{
			// Without a container there is no element to measure, so the value passes through
			// unchanged.
			if ( null == containerElement )
				return items;

			// Horizontally, four items make one scroll unit. Integer division drops the rest, so
			// 10 items give 2 units and 3 items give 0.
			int unitHeight = orientation == System.Windows.Forms.Orientation.Horizontal ? 4 : 1;
			return items / unitHeight;
		}

		int Infragistics.Win.Touch.IGestureConsumer.ConvertPixelsToScrollUnits( UIElement containerElement, System.Windows.Forms.Orientation orientation, int pixels )
		{
			if ( null == containerElement )
				return pixels;

			int unitHeight = 1;

			if ( orientation == System.Windows.Forms.Orientation.Vertical )
			{
				// MD 3/10/11 - 11.1 Touch Support
				if ( this.AllDayEventAreaScrolling != AllDayEventAreaScrolling.None )
				{
					HeadingAreaUIElement headingAreaUIElement = containerElement.GetAncestor( typeof( HeadingAreaUIElement ) ) as HeadingAreaUIElement;

					if ( headingAreaUIElement != null )
					{
						if ( this.AllDayEventManager.Rows.Length > 0 )
						{
							// MBS 3/10/11 - 11.1 Touch Support
							// We don't want to assume that we just need the height of the first row here.
							unitHeight = this.AllDayEventManager.GetRowHeight( 0 );
						}
						
						return pixels / unitHeight;
					}
				}

				DayAreaUIElement groupAreaUIElement = containerElement.GetAncestor( typeof( DayAreaUIElement ) ) as DayAreaUIElement;
				
				if ( groupAreaUIElement != null )
				{
					// In the day area one unit is one time slot. For example, 90 pixels at 30
					// pixels per slot give 3 units. Outside both areas the unit is 1 pixel.
					unitHeight = this.Metrics.TimeSlotHeight;
				}

				return pixels / unitHeight;
			}
			else
			{
				if ( this.ColumnScrollingResolved != DayViewColumnScrolling.None )
				{
					GroupUIElement groupUIElement = containerElement.GetAncestor( typeof( GroupUIElement ) ) as GroupUIElement;
					
					// MD 3/10/11 - 11.1 Touch Support
					// The ColumnGroupScrollBar.SmallChange may or may not be appropriate for a scroll unit.
					// Just calulcate a unit size based on the DayAreaWidth.

					if ( groupUIElement != null )
					{
						// A horizontal unit is a quarter of a day's width. For example, a
						// 200-pixel day gives 50-pixel units, so 120 pixels scroll 2 units.
						unitHeight = this.Metrics.DayAreaWidth / 4;
						
						return pixels / unitHeight;
					}
				}

				return pixels / unitHeight;
			}
		}

		bool Infragistics.Win.Touch.IGestureConsumer.GesturesEnabled
		{
			get { return this.Enabled && this.GesturesEnabledResolved; }
		}

		Infragistics.Win.Touch.GestureInfo Infragistics.Win.Touch.IGestureConsumer.GetGestureInfo( Point clientPos )
		{
			Infragistics.Win.Touch.GestureInfo gestureInfo = null;

			UIElement mainElement = this.UIElement;
			UIElement element = null != mainElement ? mainElement.ElementFromPoint( clientPos ) : null;

			Infragistics.Win.Touch.GestureModes panGestureModes = Infragistics.Win.Touch.GestureModes.All;

			UIElement scrollableElementFromPoint = null;

			// MD 3/31/11 - TFS66301
			// We need to look at child elements before parent elements because the day area contains the day elements which 
			// use the UseMouseWheel flag to determine if they should do a zoom or scroll.
			for ( ; element != null; element = element.Parent )
			{
				if ( element is Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement )
				{
					panGestureModes = Infragistics.Win.Touch.GestureModes.None;
					break; 
				}

				scrollableElementFromPoint = element as HeadingAreaUIElement;
				if ( scrollableElementFromPoint != null )
				{
					// MD 3/10/11 - 11.1 Touch Support
					if ( this.AllDayEventAreaScrolling == AllDayEventAreaScrolling.None )
						scrollableElementFromPoint = this.ControlUIElement.GetDescendant( typeof( DayAreaUIElement ) );

					break;
				}

				scrollableElementFromPoint = element as DayAreaUIElement;
				if ( scrollableElementFromPoint != null )
				{
					break;
				}
			}

			Infragistics.Win.UltraWinScrollBar.ScrollBarInfo scrollBarInfo = null;
			if ( scrollableElementFromPoint is DayAreaUIElement )
			{
				scrollBarInfo = this.TimeSlotScrollBar;  // Time slot
			}
			else if ( scrollableElementFromPoint is HeadingAreaUIElement )
			{
				scrollBarInfo = this.AllDayEventManager.ScrollManager.ScrollBar;  // All day event area
			}

			// Scrollbars that are disabled are passed as null so that the gesture does not try to
			// scroll them.
			if ( scrollBarInfo != null && scrollBarInfo.EnabledResolved == false )
			{
				scrollBarInfo = null;
			}

			Infragistics.Win.UltraWinScrollBar.ScrollBarInfo groupAreaSB = this.ColumnGroupScrollBar; // Group scroll bar
			if ( groupAreaSB != null && !groupAreaSB.EnabledResolved )
			{
				groupAreaSB = null;
			}

			gestureInfo = new Infragistics.Win.Touch.GestureInfo(groupAreaSB, scrollBarInfo, panGestureModes, scrollableElementFromPoint);

			return gestureInfo;
		}

		Infragistics.Win.Touch.SupportedPanningActions Infragistics.Win.Touch.IGestureConsumer.GetSupportedPanningActions( UIElement containerElement, Point clientPos )
		{			
			Infragistics.Win.Touch.SupportedPanningActions panningActions = Infragistics.Win.Touch.SupportedPanningActions.None;

			if ( containerElement == null )
				return panningActions;

			HeadingAreaUIElement headingAreaUIElement = containerElement.GetAncestor( typeof ( HeadingAreaUIElement ) ) as HeadingAreaUIElement;
			
			// The all-day heading pans vertically only when its own scrolling is on.
			if ( headingAreaUIElement != null && this.AllDayEventAreaScrolling != AllDayEventAreaScrolling.None )
			{
				panningActions |= Infragistics.Win.Touch.SupportedPanningActions.VerticalScroll;
			}
						
			DayAreaUIElement dayAreaUIElement = containerElement.GetAncestor( typeof( DayAreaUIElement ) ) as DayAreaUIElement;
			if ( dayAreaUIElement != null )
			{
				// Horizontal panning needs both the column group scrollbar and column scrolling to
				// be active.
				if ( this.Metrics.NeedColumnGroupScrollBar && this.ColumnScrollingResolved != DayViewColumnScrolling.None )
					panningActions |= Infragistics.Win.Touch.SupportedPanningActions.HorizontalScroll;

				if ( this.Metrics.NeedTimeSlotScrollBar )
					panningActions |= Infragistics.Win.Touch.SupportedPanningActions.VerticalScroll;
			}

			// Arbitrary selection panning is always offered, even when no scrolling applies, so
			// that pan drag selection can start anywhere.
			panningActions |= Infragistics.Win.Touch.SupportedPanningActions.SelectArbitrary;
			return panningActions;
		}

		bool Infragistics.Win.Touch.IGestureConsumer.PerformDefaultAction( Infragistics.Win.Touch.GestureEventArgs eventArgs )
		{
			return false;
		}

		void Infragistics.Win.Touch.IGestureConsumer.RaiseEvent( Infragistics.Win.Touch.GestureEventIds id, System.EventArgs e )
		{
			RaiseGestureEventInternal( id, e );
		}

		bool Infragistics.Win.Touch.IGestureConsumer.StartDragSelection( 
			UIElement containerElement, 
			Keys modifierKeys,
			out IEnumerable<Infragistics.Shared.ISelectableItem> initialSelection, 
			out Type selectableItemType )
		{
			// SSP 6/27/07 - NAS 7.1 Touch Support
			// 
			if ( null == this.panDragSelectionInfo || ! this.panDragSelectionInfo.Started )
				this.panDragSelectionInfo = new PanDragSelectionInfo( );

			// Returning false with no initial selection leaves the selection to this control's own
			// pan handling rather than the framework's.
			initialSelection = null;
			selectableItemType = null;

			return false;
		}

		void Infragistics.Win.Touch.IGestureConsumer.StartGesture( Infragistics.Win.Touch.Gesture gesture )
		{
			// Peforming touch actions not while in edit mode so exit edit mode if in edit mode.
			// 
			if ( this.IsInEditMode )
			{
				// Any in-place edit is committed and closed before a gesture starts, because touch
				// actions are not handled while editing.
				this.AppointmentEditorResolved.ExitEditMode( true, true );
			}
		}

		bool Infragistics.Win.Touch.IGestureConsumer.SupportsPressAndHold( Point clientPos )
		{
			// Press and hold is offered only outside edit mode, so the editor keeps its own touch
			// behavior.
			return ! this.IsInEditMode;
		}

		#region Event Callers

		#region OnGestureQueryStatus

		protected override void OnGestureQueryStatus(Infragistics.Win.Touch.GestureQueryStatusEventArgs e)
		{
			// Each gesture event is forwarded only while the event manager has it enabled.
			if ( this.EventManager.IsEnabled( DayViewEventIds.GestureQueryStatus ) )
				base.OnGestureQueryStatus(e);
		}

		#endregion OnGestureQueryStatus

		#region OnGestureStarting

		protected override void OnGestureStarting(Infragistics.Win.Touch.GestureStartingEventArgs e)
		{
			if ( this.EventManager.IsEnabled( DayViewEventIds.GestureStarting ) )
				base.OnGestureStarting(e);
		}

		#endregion OnGestureStarting

		#region OnGestureCompleted

		protected override void OnGestureCompleted(Infragistics.Win.Touch.GestureCompletedEventArgs e)
		{
			if ( this.EventManager.IsEnabled( DayViewEventIds.GestureCompleted ) )
				base.OnGestureCompleted(e);

			// SSP 6/27/07 - NAS 7.1 Touch Support
			// 
			// ----------------------------------------------------------------------------------
			if ( null != this.panDragSelectionInfo )
			{
				// Started is read before the tracker is cleared. A drag that began is finished
				// with a synthetic left mouse up and a drag end at the gesture's location, just as
				// a mouse release would finish it.
				bool started = this.panDragSelectionInfo.Started;
				this.panDragSelectionInfo = null;

				if ( started )
				{
					ISelectionManager selectionManager = this;
					MouseMessageInfo msgInfo = new MouseMessageInfo( System.Windows.Forms.MouseButtons.Left, MouseMessageType.Up, e.Location.X, e.Location.Y );
					selectionManager.OnMouseUp( ref msgInfo );
					selectionManager.OnDragEnd( false );
				}
			}
			// ----------------------------------------------------------------------------------
		}

		#endregion OnGestureCompleted

		#region OnPanGesture

		protected override void OnPanGesture(Infragistics.Win.Touch.PanGestureEventArgs e)
		{
			if ( this.EventManager.IsEnabled( DayViewEventIds.PanGesture ) )
			{
				base.OnPanGesture(e);

				// If a handler already handled the pan, no drag selection runs.
				if ( e.Handled )
					return;

				if ( null != this.panDragSelectionInfo && ( (Infragistics.Win.Touch.IGestureConsumer)this ).GesturesEnabled )
				{
					// When a pan step cannot continue the selection, the tracker is dropped, so
					// later pans in this gesture do nothing. The event is still marked handled.
					if ( ! this.DoPanDragSelect( e ) )
						this.panDragSelectionInfo = null;
					e.Handled = true;
				}
			}


		}

		/// <summary>
		/// Invoked from the OnPanGesture method when the control state is rigtht to do panned drag selection. 
		/// </summary>
		/// <param name="args"></param>
		/// <returns></returns>
		private bool DoPanDragSelect( Infragistics.Win.Touch.PanGestureEventArgs args )
		{
			if ( null == this.panDragSelectionInfo )
			{
				Debug.Fail( "Should not be getting in here" );
				return false;
			}

			// ------------------------------------------------------------------
			
			TimeSlotUIElement currentSlotUIElement = this.GetTimeSlotUIElementFromPoint( args.Location );
			UIElement appointmentUIElement = this.GetAppointmentUIElementFromPoint( args.Location );

			ISelectableItem selectableItem = null != currentSlotUIElement ? currentSlotUIElement.SelectableItem : null;

			ISelectionManager selectionManager = this;
			ISelectionStrategy selectionStrategy = null;

			// The first pan step turns the touch into a left mouse down on whatever lies under it.
			// When both an appointment and a time slot are found, only the appointment branch
			// runs.
			if ( ! this.panDragSelectionInfo.Started )
			{
				// If pan selection started on an appointment, begin dragging the appointment.
				// 
				if ( null != appointmentUIElement )
				{
					selectionStrategy = selectionManager.GetSelectionStrategy( appointmentUIElement.SelectableItem );

					if ( null == selectionStrategy )
						return false;

					MouseMessageInfo msgInfo = new MouseMessageInfo( System.Windows.Forms.MouseButtons.Left, MouseMessageType.Down, 
						args.Location.X, args.Location.Y, true );

					// Start the drag selection.
					selectionStrategy.OnMouseMessage( appointmentUIElement.SelectableItem, ref msgInfo );

					this.panDragSelectionInfo.Started = true;
					this.panDragSelectionInfo.DraggingAppointment = true;
					this.panDragSelectionInfo.SelectableItem = appointmentUIElement.SelectableItem;

					Appointment appt = this.GetAppointmentFromPoint( args.Location );
					// The owner becomes active from the appointment under the point, or null if
					// none is found.
					this.ActiveOwner = null != appt ? appt.Owner : null;
					// When the item cannot be activated, it is selected directly and a drag is
					// started on it.
					if ( ! selectionManager.ActivateItem( appointmentUIElement.SelectableItem ) )
					{
						selectionManager.SelectItem( appointmentUIElement.SelectableItem, false );
						selectionManager.OnDragStart( appointmentUIElement.SelectableItem, args.Location );
					}
				}

				else if ( null != currentSlotUIElement )
				{
					selectionStrategy = selectionManager.GetSelectionStrategy( selectableItem );

					if ( null == selectionStrategy )
						return false;

					MouseMessageInfo msgInfo = new MouseMessageInfo( System.Windows.Forms.MouseButtons.Left, MouseMessageType.Down, 
						args.Location.X, args.Location.Y, true );

					// Start the drag selection.
					selectionStrategy.OnMouseMessage( selectableItem, ref msgInfo );

					this.panDragSelectionInfo.Started = true;
					this.panDragSelectionInfo.DraggingAppointment = false;
					this.panDragSelectionInfo.SelectableItem = selectableItem;
					
					this.ActiveOwner = currentSlotUIElement.Owner;

					// The pivot is cleared before being set, so the range extends from the slot
					// where the pan began.
					this.timeSlotPivot = null;
					selectionManager.SetPivotItem( selectableItem, true );
				}
			}
			else
			{
				// Later steps send a mouse up to the item stored at the start, not to whatever is
				// now under the point.
				selectionStrategy = selectionManager.GetSelectionStrategy( this.panDragSelectionInfo.SelectableItem );

				if ( null == selectionStrategy )
					return false;

				MouseMessageInfo msgInfo = new MouseMessageInfo( System.Windows.Forms.MouseButtons.Left, MouseMessageType.Up, 
					args.Location.X, args.Location.Y, true );
				selectionStrategy.OnMouseMessage( this.panDragSelectionInfo.SelectableItem, ref msgInfo );
							
				// Vertical scroll if needed.
				//
				int scrollAmt = 0;
				// Near the top or bottom edge the slots scroll so the drag can reach hidden times.
				if ( selectionManager.DoesDragNeedScrollVertical( args.Location, ref scrollAmt ) )
					this.DoDragScrollVerticalHelper( args.Location, scrollAmt );

				if ( this.panDragSelectionInfo.SelectableItem is SelectableTimeSlot )
				{
					// A slot drag extends the range to the slot now under the point. If there is
					// none, the null item is passed as it is.
					selectionManager.SelectRange( selectableItem, false );
				}
				else
				{
					// An appointment drag reads the cursor position, so the cursor is moved to the
					// touch point before the drag move.
					Cursor.Position = this.PointToScreen( args.Location );
					selectionManager.OnDragMove( ref msgInfo );
				}
			}
			// ------------------------------------------------------------------

			return true;
		}

		#endregion OnPanGesture

		#region OnZoomGesture

		protected override void OnZoomGesture(Infragistics.Win.Touch.ZoomGestureEventArgs e)
		{
			if ( this.EventManager.IsEnabled( DayViewEventIds.ZoomGesture ) )
				base.OnZoomGesture(e);
		}

		#endregion OnZoomGesture

		#region OnRotateGesture

		protected override void OnRotateGesture(Infragistics.Win.Touch.RotateGestureEventArgs e)
		{
			if ( this.EventManager.IsEnabled( DayViewEventIds.RotateGesture ) )
				base.OnRotateGesture(e);
		}

		#endregion OnRotateGesture

		#region OnPressAndTapGesture

		protected override void OnPressAndTapGesture(Infragistics.Win.Touch.PressAndTapGestureEventArgs e)
		{
			if ( this.EventManager.IsEnabled( DayViewEventIds.PressAndTapGesture ) )
				base.OnPressAndTapGesture(e);
		}

		#endregion OnPressAndTapGesture

		#region OnTwoFingerTapGesture

		protected override void OnTwoFingerTapGesture(Infragistics.Win.Touch.TwoFingerTapGestureEventArgs e)
		{
			if ( this.EventManager.IsEnabled( DayViewEventIds.TwoFingerTapGesture ) )
				base.OnTwoFingerTapGesture(e);
		}

		#endregion OnTwoFingerTapGesture

		#region OnPressAndHoldGesture

		protected override void OnPressAndHoldGesture(Infragistics.Win.Touch.PressAndHoldGestureEventArgs e)
		{
			if ( this.EventManager.IsEnabled( DayViewEventIds.PressAndHoldGesture ) )
				base.OnPressAndHoldGesture(e);
		}

		#endregion OnPressAndHoldGesture
	
		#endregion Event Callers
	
		#endregion IGestureConsumer Members
		#endregion Methods
	}
	#endregion UltraDayView
}
