/*
 * Resolves the display appearance for owner activity areas, owner headers, interval labels,
 * appointments, holidays and activity scroll buttons in the timeline view. Each public resolver
 * reads the control's styling role and resolution order. It then walks every
 * AppearanceResolutionPhase value in the enum's numeric order, passing the same ref appearance and
 * requestedProps to a per-phase helper. Within a phase, styling roles and control appearances are
 * merged in the order set by UseStyleBefore, UseControlInfo and UseStyleAfter. The Final phase
 * then fills what is left with built-in defaults that depend on whether the view style resolves to
 * Office2007.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule;
using UltraTimelineView = Infragistics.Win.UltraWinSchedule.UltraTimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.DayView;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// Appearance manager bound to one UltraTimelineView. The base class receives the same control
	/// and supplies InheritableControlProperties and ResolveColumnHeaderAppearance, which several
	/// resolvers here use.
	/// </summary>
	internal class TimelineViewAppearanceManager : TimelineControlAppearanceManagerBase
	{
		#region Private Members

		/// <summary>
		/// Typed reference to the control given to the constructor. It gives access to
		/// timeline-specific members such as ViewStyleResolved, CalendarLook,
		/// OwnerHeaderTextOrientationResolved and the various appearance properties.
		/// </summary>
		private UltraTimelineView control = null;

		#endregion // Private Members

		#region Constructor

		internal TimelineViewAppearanceManager(UltraTimelineView control)
			: base(control)
		{
			this.control = control;
		}

		#endregion Constructor

		#region ResolveOwnerActivityAreaAppearance
		/// <summary>
		/// Resolves the background area behind one owner's activities. Every phase works on the
		/// same appearance and requestedProps, so whatever an earlier phase fills is no longer
		/// requested when a later phase merges.
		/// </summary>
		public void ResolveOwnerActivityAreaAppearance(Owner owner, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state)
		{
			UltraTimelineViewRole componentRole = this.control.ComponentRole as UltraTimelineViewRole;
			// The resolution order info supplies the three flags that place styling before the
			// control's own settings, after them, or both.
			ResolutionOrderInfo order = componentRole.GetResolutionOrderInfo();
			UIRole ownerRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleOwner);

			// Enum.GetValues returns the values sorted by their underlying number, so that numeric
			// order is the order in which phases fill properties.
			Array phasesArray = Enum.GetValues(typeof(AppearanceResolutionPhase));

			foreach (AppearanceResolutionPhase phase in phasesArray)
			{
				this.ResolveOwnerActivityAreaAppearanceByPhase(owner, componentRole, order, ownerRole, ref appearance, ref requestedProps, phase, state);
			}
		}

		private void ResolveOwnerActivityAreaAppearanceByPhase(Owner owner, UltraTimelineViewRole componentRole, ResolutionOrderInfo resolutionOrder, UIRole ownerRole, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, AppearanceResolutionPhase phase, RoleState state)
		{
			bool useStyleBefore = resolutionOrder.UseStyleBefore;
			bool useControlInfo = resolutionOrder.UseControlInfo;
			bool useStyleAfter = resolutionOrder.UseStyleAfter;

			// Only the Active bit of state affects the activity area; other state bits change
			// nothing here.
			bool isActive = (state & RoleState.Active) == RoleState.Active;

			RoleState subState = RoleState.Default;

			bool isOffice2007 = this.control.ViewStyleResolved == ViewStyle.Office2007;
			UltraCalendarLook look = this.control.CalendarLook;
			Outlook2007ColorScheme scheme = null;
			if (isOffice2007)
			{
				// Under Office2007 the owner's resolved color scheme is used, falling back to the
				// calendar look's default scheme when owner is null. In other view styles scheme
				// stays null.
				scheme = owner != null ? owner.GetResolvedOutlook2007ColorScheme(look.Outlook2007ColorSchemes) : look.Outlook2007ColorSchemes.DefaultScheme;
			}

			AppearanceData localAppearance = new AppearanceData();

			switch (phase)
			{
				#region Switch
				case AppearanceResolutionPhase.Active:
					// An inactive area skips this phase entirely, leaving every requested property
					// to the later phases.
					if (!isActive)
						break;

					subState = RoleState.Active;

					// The owner styling role is resolved once whenever either style flag is set.
					// No control-level appearance is consulted for the activity area in any phase.
					if (useStyleBefore || useStyleAfter)
					{
						if (ownerRole != null) ApplicationStylingUtilities.ResolveAppearance(ownerRole, subState, ref appearance, ref requestedProps);
					}

					// An active area borrows the scheme's current-day border color.
					if (isOffice2007 && scheme != null)
						localAppearance.BorderColor = scheme.CurrentDayBorderColor;

                    AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);
					break;

				case AppearanceResolutionPhase.General:

					subState = RoleState.Default;

					if (useStyleBefore || useStyleAfter)
					{
						if (ownerRole != null) ApplicationStylingUtilities.ResolveAppearance(ownerRole, subState, ref appearance, ref requestedProps);
					}
					break;

				case AppearanceResolutionPhase.Final:

					// Built-in defaults: a white or window-colored background, the owner border
					// color or a dark system border, and a transparent second border color. Each
					// applies only if it is still requested.
					localAppearance.BackColor = isOffice2007 ? Color.White : SystemColors.Window;
					localAppearance.BorderColor = isOffice2007 ? scheme.OwnerBorderColor : SystemColors.ControlDarkDark;
					localAppearance.BorderColor2 = Color.Transparent;

					AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);
					break;

				default:
					Debug.Fail("Unknown AppearanceResolutionPhase: " + phase.ToString());
					break;
				#endregion Switch
			}
		}
		#endregion ResolveOwnerActivityAreaAppearance

		#region ResolveOwnerHeaderAppearance

		/// <summary>
		/// Resolves an owner header. When isMeasurement is true, bold, italic and underline are set
		/// on and their flags cleared before any phase runs. Measured text therefore uses all three
		/// styles, and no later merge can change them.
		/// </summary>
		public void ResolveOwnerHeaderAppearance(Owner owner, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps, RoleState headerState, bool isMeasurement)
		{
			UltraTimelineViewRole componentRole = this.control.ComponentRole as UltraTimelineViewRole;

			ResolutionOrderInfo order = componentRole.GetResolutionOrderInfo();
			UIRole ownerHeaderRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleOwnerHeader);

			Array phasesArray = Enum.GetValues(typeof(AppearanceResolutionPhase));

			if (isMeasurement)
			{
				appearance.FontData.Bold = DefaultableBoolean.True;
				requestedProps = requestedProps & ~AppearancePropFlags.FontBold;

				appearance.FontData.Italic = DefaultableBoolean.True;
				requestedProps = requestedProps & ~AppearancePropFlags.FontItalic;

				appearance.FontData.Underline = DefaultableBoolean.True;
				requestedProps = requestedProps & ~AppearancePropFlags.FontUnderline;
			}

			foreach (AppearanceResolutionPhase phase in phasesArray)
			{
				this.ResolveOwnerHeaderAppearanceByPhase(owner, componentRole, order, ownerHeaderRole, ref appearance, ref requestedProps, phase, headerState, isMeasurement);
			}
		}

		/// <summary>
		/// Per-phase step for owner headers. The HotTracking and Active phases do nothing unless
		/// the header is in that state and this is not a measurement.
		/// </summary>
		private void ResolveOwnerHeaderAppearanceByPhase(Owner owner, UltraTimelineViewRole componentRole, ResolutionOrderInfo resolutionOrder, UIRole ownerHeaderRole, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, AppearanceResolutionPhase phase, RoleState headerState, bool isMeasurement)
		{
			// Captured before the switch, so it records whether font size was still open when this
			// phase began; the reset after the switch depends on it.
			bool fontSizeInPointsRequested = ( requestedProps & AppearancePropFlags.FontSizeNotZero ) == AppearancePropFlags.FontSizeNotZero;

			bool useStyleBefore = resolutionOrder.UseStyleBefore;
			bool useControlInfo = resolutionOrder.UseControlInfo;
			bool useStyleAfter = resolutionOrder.UseStyleAfter;

			bool isHotTracking = ( headerState & RoleState.HotTracking ) == RoleState.HotTracking;
			bool isActive = ( headerState & RoleState.Active ) == RoleState.Active;
			bool isSelected = ( headerState & RoleState.Selected ) == RoleState.Selected;

			RoleState subState = RoleState.Default;

			bool isOffice2007 = this.control.ViewStyleResolved == ViewStyle.Office2007;
			UltraCalendarLook look = this.control.CalendarLook;
			Outlook2007ColorScheme scheme = null;
			if ( isOffice2007 )
			{
				scheme = owner != null ? owner.GetResolvedOutlook2007ColorScheme( look.Outlook2007ColorSchemes ) : look.Outlook2007ColorSchemes.DefaultScheme;
			}

			// Text orientation matters only for image alignment in the General phase.
			TextOrientationInfo ownerHeaderTextOrientationInfo = this.control.OwnerHeaderTextOrientationResolved;
			int headerTextOrientationDegrees = ownerHeaderTextOrientationInfo.Degrees;
			bool flowVertical = (ownerHeaderTextOrientationInfo.FlowDirection == TextFlowDirection.Vertical);
			bool hasRotatedText = headerTextOrientationDegrees != 0;
			bool rotated90Degrees = headerTextOrientationDegrees == 90;
			bool rotatedNeg90Degrees = headerTextOrientationDegrees == -90;

			AppearanceData localAppearance = new AppearanceData();

			switch ( phase )
			{
					#region Switch
				case AppearanceResolutionPhase.HotTracking:
					if ( !isHotTracking || isMeasurement )
						break;

					subState = RoleState.HotTracking;

					// Hot tracking resolves only the header styling role, in whichever of the
					// before and after positions are enabled. No control appearance exists for
					// this state.
					if ( useStyleBefore )
					{
						if ( ownerHeaderRole != null ) ApplicationStylingUtilities.ResolveAppearance( ownerHeaderRole, subState, ref appearance, ref requestedProps );
					}

					if ( useStyleAfter )
					{
						if ( ownerHeaderRole != null ) ApplicationStylingUtilities.ResolveAppearance( ownerHeaderRole, subState, ref appearance, ref requestedProps );
					}

					if ( isOffice2007 && scheme != null )
					{
						// For an inactive header, the scheme's two header back colors are used in
						// the reverse of their Final-phase order. An active hot-tracked header
						// gets no back colors here and takes them from the Active phase instead.
						if ( !isActive )
						{
							localAppearance.BackColor = scheme.OwnerHeaderBackColor2;
							localAppearance.BackColor2 = scheme.OwnerHeaderBackColor;
						}

						AppearanceData.Merge( ref appearance, ref localAppearance, ref requestedProps );
					}

					break;

				case AppearanceResolutionPhase.Active:
					if ( !isActive || isMeasurement)
						break;

					subState = RoleState.Active;

					if ( useStyleBefore )
					{
						if ( ownerHeaderRole != null ) ApplicationStylingUtilities.ResolveAppearance( ownerHeaderRole, subState, ref appearance, ref requestedProps );
					}

					if ( useControlInfo )
					{
						// Control-level info for an active header comes only from the control's
						// ActiveOwnerHeaderAppearance, and only when one has been created.
						if ( this.control.HasActiveOwnerHeaderAppearance )
                            this.control.ActiveOwnerHeaderAppearance.MergeData(ref appearance, ref requestedProps);
					}

					if ( useStyleAfter )
					{
						if ( ownerHeaderRole != null ) ApplicationStylingUtilities.ResolveAppearance( ownerHeaderRole, subState, ref appearance, ref requestedProps );
					}

					if ( isOffice2007 && scheme != null )
					{
						// Office2007 active headers use the current-day header colors, or their
						// hot-tracking variants when also hot tracked, with black text and the
						// current-day border.
						localAppearance.BackColor = isHotTracking ? scheme.CurrentDayHotTrackingHeaderBackColor : scheme.CurrentDayHeaderBackColor;
						localAppearance.BackColor2 = isHotTracking ? scheme.CurrentDayHotTrackingHeaderBackColor2 : scheme.CurrentDayHeaderBackColor2;
						localAppearance.ForeColor = Color.Black;
						localAppearance.BorderColor = scheme.CurrentDayBorderColor;
					}

					// Active headers are made bold in every view style.
					localAppearance.FontData.Bold = DefaultableBoolean.True;
					AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);
					break;

				// Selected headers get no appearance of their own in any source.
				case AppearanceResolutionPhase.Selected:
					break;

				case AppearanceResolutionPhase.General:

					subState = RoleState.Default;

					if ( useStyleBefore )
					{
						if ( ownerHeaderRole != null ) ApplicationStylingUtilities.ResolveAppearance( ownerHeaderRole, subState, ref appearance, ref requestedProps );
					}

					if ( useControlInfo )
					{
						// The owner's own header appearance is skipped while measuring. Merge
						// order puts the owner ahead of the control's OwnerHeaderAppearance, which
						// in turn comes ahead of the calendar look's.
						if ( !isMeasurement )
						{
							if ( owner != null && owner.HasHeaderAppearance )
								owner.HeaderAppearance.MergeData( ref appearance, ref requestedProps );
						}

						if ( this.control.HasOwnerHeaderAppearance )
                            this.control.OwnerHeaderAppearance.MergeData(ref appearance, ref requestedProps);

                        if (look.HasOwnerHeaderAppearance)
						    look.OwnerHeaderAppearance.MergeData( ref appearance, ref requestedProps );
					}

					if ( useStyleAfter )
					{
						if ( ownerHeaderRole != null ) ApplicationStylingUtilities.ResolveAppearance( ownerHeaderRole, subState, ref appearance, ref requestedProps );
					}

					localAppearance.TextHAlign = HAlign.Center;
					localAppearance.TextVAlign = VAlign.Middle;
					// Example: a -90 degree rotation gives a centered, top-aligned image. A 90
					// degree rotation gives centered and bottom. Unrotated horizontal text gives
					// left and middle. Vertical flow without rotation gives centered and middle.
					localAppearance.ImageHAlign = flowVertical || rotated90Degrees || rotatedNeg90Degrees ? HAlign.Center : HAlign.Left;
					localAppearance.ImageVAlign = rotated90Degrees ? VAlign.Bottom : rotatedNeg90Degrees ? VAlign.Top : VAlign.Middle;

					AppearanceData.Merge( ref appearance, ref localAppearance, ref requestedProps );
					break;

				case AppearanceResolutionPhase.Control:

					// Only the inheritable control properties that are still requested move into
					// temp and out of requestedProps. This means the control area role and the
					// control's Appearance can supply nothing else.
					AppearancePropFlags temp = TimelineControlAppearanceManagerBase.InheritableControlProperties;
					temp &= requestedProps;
					requestedProps &= ~temp;

					UIRole controlRole = componentRole.GetRole(TimelineViewApplicationStylingRole.TimelineViewControlArea);

					subState = RoleState.Default;

					if ( useStyleBefore )
						ApplicationStylingUtilities.ResolveAppearance( controlRole, subState, ref appearance, ref temp );

					if ( useControlInfo )
					{
						if ( this.control.HasAppearance )
							this.control.Appearance.MergeData( ref appearance, ref temp );
					}

					if ( useStyleAfter )
						ApplicationStylingUtilities.ResolveAppearance( controlRole, subState, ref appearance, ref temp );

					// Whatever temp still holds goes back into requestedProps for the Final phase.
					// Example: with requested flags A and B where only A is inheritable, temp
					// starts as A and requestedProps as B. If the control supplies A,
					// requestedProps ends as B.
					requestedProps |= temp;
					break;

				case AppearanceResolutionPhase.Final:
					// Office2007 headers get the scheme's owner header colors with a VerticalBump
					// gradient and a transparent second border. Other view styles use the system
					// control colors.
					if ( isOffice2007 && scheme != null )
					{
						localAppearance.BackColor = scheme.OwnerHeaderBackColor;
						localAppearance.BackColor2 = scheme.OwnerHeaderBackColor2;
						localAppearance.BackGradientStyle = GradientStyle.VerticalBump;
						localAppearance.ForeColor = scheme.OwnerForeColor;
						localAppearance.BorderColor = scheme.OwnerBorderColor;
						localAppearance.BorderColor2 = Color.Transparent;
					}
					else
					{
						localAppearance.BackColor = SystemColors.Control;
						localAppearance.ForeColor = SystemColors.ControlText;
					}
					// ThemedElementAlpha is set in both view styles alike.
					localAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

					AppearanceData.Merge( ref appearance, ref localAppearance, ref requestedProps );
					break;

				default:
					Debug.Fail( "Unknown AppearanceResolutionPhase: " + phase.ToString() );
					break;
					#endregion Switch
			}

			// Font size is kept only from the General, Control and Final phases. If the size was
			// still requested when a state phase began, any size that phase merged is reset to
			// zero and FontSizeNotZero is requested again. Example: a 12 point size from the
			// Active phase ends as 0 with the flag set, so the General phase can supply the size.
			if (fontSizeInPointsRequested && phase != AppearanceResolutionPhase.General
				&& phase != AppearanceResolutionPhase.Control
				&& phase != AppearanceResolutionPhase.Final)
			{
				appearance.FontData.SizeInPoints = 0f;
				requestedProps |= AppearancePropFlags.FontSizeNotZero;
			}
		}
		#endregion ResolveOwnerHeaderAppearance

		#region ResolveDateTimeIntervalLabelAppearance

		/// <summary>
		/// Resolves the label of a date-time interval. The interval's LabelAppearance sits between
		/// the two styling role positions; a null interval skips it. Local defaults, the column
		/// header appearance and a last fore color then fill what remains.
		/// </summary>
		public override void ResolveDateTimeIntervalLabelAppearance( Infragistics.Win.UltraWinSchedule.DateTimeInterval interval, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps )
		{
			UltraTimelineViewRole componentRole = this.control.ComponentRole as UltraTimelineViewRole;

			ResolutionOrderInfo order = componentRole.GetResolutionOrderInfo();

			bool useStyleBefore = order.UseStyleBefore;
			bool useControlInfo = order.UseControlInfo;
			bool useStyleAfter = order.UseStyleAfter;
			RoleState state = RoleState.Default;
			UIRole timelineViewIntervalLabelRole = componentRole.GetRole(TimelineViewApplicationStylingRole.TimelineViewDateTimeIntervalLabel);

			bool isOffice2007 = this.control.ViewStyleResolved == ViewStyle.Office2007;
			UltraCalendarLook look = this.control.CalendarLook;
			// Interval labels always use the calendar look's default scheme, because no owner is
			// involved.
			Outlook2007ColorScheme scheme = isOffice2007 ? look.Outlook2007ColorSchemes.DefaultScheme : null;

			if ( useStyleBefore )
			{
				if ( timelineViewIntervalLabelRole != null ) ApplicationStylingUtilities.ResolveAppearance( timelineViewIntervalLabelRole, state, ref appearance, ref requestedProps );
			}

			if ( useControlInfo )
			{
				if ( interval != null && interval.HasLabelAppearance )
					interval.LabelAppearance.MergeData( ref appearance, ref requestedProps );
			}

			if ( useStyleAfter )
			{
				if ( timelineViewIntervalLabelRole != null ) ApplicationStylingUtilities.ResolveAppearance( timelineViewIntervalLabelRole, state, ref appearance, ref requestedProps );
			}

			// Finally, set our own defaults.
			AppearanceData localAppearance = new AppearanceData();
			// The transparent background, no gradient and centered text are merged before the
			// column header appearance. So, if still requested, these properties never come from
			// the column header.
			localAppearance.BackColor = Color.Transparent;
			localAppearance.BackGradientStyle = GradientStyle.None;
			localAppearance.TextHAlign = HAlign.Center;
			localAppearance.TextVAlign = VAlign.Middle;

			AppearanceData.Merge( ref appearance, ref localAppearance, ref requestedProps );

			// Column header resolution in the default state fills properties that the label's own
			// sources left open.
			this.ResolveColumnHeaderAppearance( interval, ref appearance, ref requestedProps, RoleState.Default, false );

            // From here only inheritable control properties may still be filled. Every other open
            // flag is dropped from requestedProps, and the caller sees the reduced flags through
            // the ref parameter.
            requestedProps = requestedProps & TimelineControlAppearanceManagerBase.InheritableControlProperties;

			// localAppearance still holds the values set above, but those were already offered in
			// the earlier merge. This merge mainly adds the fore color and, under Office2007, a
			// transparent second border, each only if still requested and inheritable.
			if ( isOffice2007 && scheme != null )
			{
				localAppearance.ForeColor = scheme.ControlForeColor;
				localAppearance.BorderColor2 = Color.Transparent;
			}
			else
				localAppearance.ForeColor = SystemColors.ControlText;

			AppearanceData.Merge( ref appearance, ref localAppearance, ref requestedProps );
		}

		#endregion ResolveDateTimeIntervalLabelAppearance

		#region ResolveAppointmentAppearance

		/// <summary>
		/// Convenience overloads: context defaults to Appointment and isMeasurement to false. All
		/// of them forward to the six-argument overload.
		/// </summary>
		public void ResolveAppointmentAppearance(Appointment appointment, Infragistics.Win.AppStyling.RoleState appointmentState, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps)
		{
			this.ResolveAppointmentAppearance(appointment, appointmentState, ref appearance, ref requestedProps, AppointmentAppearanceResolutionContext.Appointment, false);
		}

		public void ResolveAppointmentAppearance(Appointment appointment, Infragistics.Win.AppStyling.RoleState appointmentState, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps, AppointmentAppearanceResolutionContext context)
		{
			this.ResolveAppointmentAppearance(appointment, appointmentState, ref appearance, ref requestedProps, context, false);
		}

		public void ResolveAppointmentAppearance(Appointment appointment, Infragistics.Win.AppStyling.RoleState appointmentState, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps, bool isMeasurement)
		{
			this.ResolveAppointmentAppearance(appointment, appointmentState, ref appearance, ref requestedProps, AppointmentAppearanceResolutionContext.Appointment, isMeasurement);
		}

		/// <summary>
		/// Resolves the appearance of one part of an appointment, chosen by context. Measuring
		/// skips both styling roles, and bold, italic and underline are fixed on with their flags
		/// cleared, as for owner headers.
		/// </summary>
		public void ResolveAppointmentAppearance(Appointment appointment, Infragistics.Win.AppStyling.RoleState appointmentState, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps, AppointmentAppearanceResolutionContext context, bool isMeasurement)
		{
			UltraTimelineViewRole componentRole = this.control.ComponentRole as UltraTimelineViewRole;

			ResolutionOrderInfo order = componentRole.GetResolutionOrderInfo();

			bool isAllDayEvent = appointment != null ? appointment.AllDayEvent : false;
			// The all-day event role exists only for all-day appointments. It is resolved before
			// the plain appointment role in every phase, so its values take precedence.
			UIRole allDayEventRole = !isMeasurement && isAllDayEvent ? componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleAllDayEvent) : null;
			UIRole appointmentRole = isMeasurement ? null : componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleAppointment);

			Array phasesArray = Enum.GetValues(typeof(AppearanceResolutionPhase));

			if (isMeasurement)
			{
				appearance.FontData.Bold = DefaultableBoolean.True;
				requestedProps = requestedProps & ~AppearancePropFlags.FontBold;

				appearance.FontData.Italic = DefaultableBoolean.True;
				requestedProps = requestedProps & ~AppearancePropFlags.FontItalic;

				appearance.FontData.Underline = DefaultableBoolean.True;
				requestedProps = requestedProps & ~AppearancePropFlags.FontUnderline;
			}

			foreach (AppearanceResolutionPhase phase in phasesArray)
			{
				this.ResolveAppointmentAppearanceByPhase(appointment, appointmentState, componentRole, order, appointmentRole, allDayEventRole, ref appearance, ref requestedProps, phase, context, isMeasurement);
			}
		}

		private void ResolveAppointmentAppearanceByPhase(Appointment appointment, RoleState appointmentState, UltraTimelineViewRole componentRole, ResolutionOrderInfo resolutionOrder, UIRole appointmentRole, UIRole allDayEventRole, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps, AppearanceResolutionPhase phase, AppointmentAppearanceResolutionContext context, bool isMeasurement)
		{
            Infragistics.Win.UltraWinSchedule.TimelineView.AppointmentDisplaySettings displaySettings = this.control.AppointmentDisplaySettings;

            bool fontSizeInPointsRequested = ( requestedProps & AppearancePropFlags.FontSizeNotZero ) == AppearancePropFlags.FontSizeNotZero;

			bool useStyleBefore = resolutionOrder.UseStyleBefore;
			bool useControlInfo = resolutionOrder.UseControlInfo;
			bool useStyleAfter = resolutionOrder.UseStyleAfter;

			bool isAllDayEvent = appointment != null ? appointment.AllDayEvent : false;
			bool isSelected = (appointmentState & RoleState.Selected) == RoleState.Selected;
			bool isInEditMode = (appointmentState & RoleState.EditMode) == RoleState.EditMode;
			// A null appointment, as in the holiday measurement calls, counts as not all-day, not
			// locked and without a location; owner then stays null.
			bool isLocked = appointment != null ? appointment.LockedResolved : false;

			// True only when Location is non-empty and the display settings resolve to showing
			// locations. It later turns centered text left-aligned.
			bool hasLocation = appointment != null ? !string.IsNullOrEmpty(appointment.Location) && displaySettings.DisplayLocationResolved : false;

			RoleState subState = RoleState.Default;
			Owner owner = appointment != null ? appointment.Owner : null;

			bool isOffice2007 = this.control.ViewStyleResolved == ViewStyle.Office2007;
			UltraCalendarLook look = this.control.CalendarLook;
			// The color scheme follows the appointment's owner, falling back to the look's default
			// scheme without an owner; it is null outside Office2007.
			Outlook2007ColorScheme scheme = isOffice2007 ? (owner != null ? owner.GetResolvedOutlook2007ColorScheme(look.Outlook2007ColorSchemes) : look.Outlook2007ColorSchemes.DefaultScheme) : null;
			AppearanceData localAppearance = new AppearanceData();

			switch (phase)
			{
				#region Switch

				case AppearanceResolutionPhase.EditMode:
					// The sub-state is set before the early return, but nothing else happens for
					// an appointment that is not in edit mode.
					subState = RoleState.EditMode;

					if (!isInEditMode)
						break;

					if (useStyleBefore)
					{
						if (allDayEventRole != null) ApplicationStylingUtilities.ResolveAppearance(allDayEventRole, subState, ref appearance, ref requestedProps);
						if (appointmentRole != null) ApplicationStylingUtilities.ResolveAppearance(appointmentRole, subState, ref appearance, ref requestedProps);
					}

					if (useControlInfo)
					{
						// In edit mode the appointment's own appearance, skipped while measuring,
						// comes before the calendar look's appointment appearance for the edit
						// state.
						if (!isMeasurement)
						{
							if (appointment != null)
								appointment.ResolveAppearance(ref appearance, ref requestedProps);
						}

						look.internalResolveAppointmentAppearance(componentRole, appointment, ref appearance, ref requestedProps, subState);
					}

					if (useStyleAfter)
					{
						if (allDayEventRole != null) ApplicationStylingUtilities.ResolveAppearance(allDayEventRole, subState, ref appearance, ref requestedProps);
						if (appointmentRole != null) ApplicationStylingUtilities.ResolveAppearance(appointmentRole, subState, ref appearance, ref requestedProps);
					}

					localAppearance.TextHAlign = HAlign.Left;

					AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);
					break;

				case AppearanceResolutionPhase.Selected:
					subState = RoleState.Selected;

					if (!isSelected)
						break;

					if (useStyleBefore)
					{
						if (allDayEventRole != null) ApplicationStylingUtilities.ResolveAppearance(allDayEventRole, subState, ref appearance, ref requestedProps);
						if (appointmentRole != null) ApplicationStylingUtilities.ResolveAppearance(appointmentRole, subState, ref appearance, ref requestedProps);
					}

					if (useControlInfo)
					{
						// Selected appointments take control-level info only from the calendar
						// look for the Selected state; the appointment's own appearance is not
						// consulted.
						look.internalResolveAppointmentAppearance(componentRole, appointment, ref appearance, ref requestedProps, subState);
					}

					if (useStyleAfter)
					{
						if (allDayEventRole != null) ApplicationStylingUtilities.ResolveAppearance(allDayEventRole, subState, ref appearance, ref requestedProps);
						if (appointmentRole != null) ApplicationStylingUtilities.ResolveAppearance(appointmentRole, subState, ref appearance, ref requestedProps);
					}

					// Selection is marked by a black border under Office2007 and the control text
					// color otherwise.
					localAppearance.BorderColor = isOffice2007 ? Color.Black : SystemColors.ControlText;

					AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);

					break;

				case AppearanceResolutionPhase.General:
					subState = RoleState.Default;

					if (useStyleBefore)
					{
						if (allDayEventRole != null) ApplicationStylingUtilities.ResolveAppearance(allDayEventRole, subState, ref appearance, ref requestedProps);
						if (appointmentRole != null) ApplicationStylingUtilities.ResolveAppearance(appointmentRole, subState, ref appearance, ref requestedProps);
					}

					if (useControlInfo)
					{
						// The General phase passes no role, and no appointment while measuring, so
						// measured sizes come from the look's generic appointment appearance.
						look.internalResolveAppointmentAppearance(null, isMeasurement ? null : appointment, ref appearance, ref requestedProps, subState);
					}

					if (useStyleAfter)
					{
						if (allDayEventRole != null) ApplicationStylingUtilities.ResolveAppearance(allDayEventRole, subState, ref appearance, ref requestedProps);
						if (appointmentRole != null) ApplicationStylingUtilities.ResolveAppearance(appointmentRole, subState, ref appearance, ref requestedProps);
					}
					break;

				case AppearanceResolutionPhase.Control:

					// Same inheritable-property split as for owner headers. Only inheritable flags
					// can come from the control area role or the control's Appearance, and any
					// left unfilled return to requestedProps.
					AppearancePropFlags temp = TimelineControlAppearanceManagerBase.InheritableControlProperties;
					temp &= requestedProps;
					requestedProps &= ~temp;

					UIRole controlRole = componentRole.GetRole(TimelineViewApplicationStylingRole.TimelineViewControlArea);

					subState = RoleState.Default;

					if (useStyleBefore)
						ApplicationStylingUtilities.ResolveAppearance(controlRole, subState, ref appearance, ref temp);

					if (useControlInfo)
					{
						if (this.control.HasAppearance)
							this.control.Appearance.MergeData(ref appearance, ref temp);
					}

					if (useStyleAfter)
						ApplicationStylingUtilities.ResolveAppearance(controlRole, subState, ref appearance, ref temp);

					requestedProps |= temp;

					break;

				case AppearanceResolutionPhase.Final:
					if (isOffice2007 && scheme != null)
					{
						// In edit mode an Office2007 appointment gets a plain white background
						// with no second color or gradient. All-day events also get no gradient.
						// Other appointments use the scheme's vertical gradient.
						localAppearance.BackColor = isInEditMode ? Color.White : scheme.AppointmentBackColor;
						localAppearance.BackColor2 = isInEditMode ? Color.Empty : scheme.AppointmentBackColor2;
						localAppearance.BackGradientStyle = isInEditMode || isAllDayEvent ? GradientStyle.None : GradientStyle.Vertical;
						localAppearance.BorderColor = scheme.AppointmentBorderColor;
						localAppearance.BorderColor2 = Color.Transparent;

						// Start and end time labels are drawn in the scheme's selected time slot
						// back color. Locked appointments get gray text in every context.
						switch (context)
						{
							case AppointmentAppearanceResolutionContext.StartAndEndTime:
							case AppointmentAppearanceResolutionContext.StartTime:
							case AppointmentAppearanceResolutionContext.EndTime:
								localAppearance.ForeColor = isLocked ? SystemColors.GrayText : scheme.SelectedTimeSlotBackColor;
								break;
							default:
								localAppearance.ForeColor = isLocked ? SystemColors.GrayText : Color.Black;
								break;
						}
					}
					else
					{
						localAppearance.BackColor = isSelected || isInEditMode ? SystemColors.Window : SystemColors.Control;
						localAppearance.ForeColor = isLocked ? SystemColors.GrayText : SystemColors.ControlText;
					}

					localAppearance.ImageVAlign = VAlign.Middle;
					localAppearance.TextVAlign = VAlign.Middle;

					// Example: an EndTime label is right-aligned and a StartTime label
					// left-aligned. A Subject in edit mode is left-aligned. A Subject not in edit
					// mode is centered, unless hasLocation is true, in which case it becomes
					// left-aligned.
					switch (context)
					{
						case AppointmentAppearanceResolutionContext.StartTime:
							localAppearance.TextHAlign = HAlign.Left;
							break;
						case AppointmentAppearanceResolutionContext.EndTime:
							localAppearance.TextHAlign = HAlign.Right;
							break;
						default:
							localAppearance.TextHAlign = isInEditMode ? HAlign.Left : HAlign.Center;
							break;
					}

					if ( localAppearance.TextHAlign == HAlign.Center && hasLocation )
						localAppearance.TextHAlign = HAlign.Left;

					// Bold is left alone while measuring, since it was fixed before the phases
					// ran. For the Subject, Bold is set to Default outside edit mode. In edit mode
					// it is bold only under Office2007.
					if (!isMeasurement)
					{
						if ( !isInEditMode && context == AppointmentAppearanceResolutionContext.Subject )
							localAppearance.FontData.Bold = DefaultableBoolean.Default;
						else if (context == AppointmentAppearanceResolutionContext.Subject)
							localAppearance.FontData.Bold = isOffice2007 ? DefaultableBoolean.True : DefaultableBoolean.False;
					}

					AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);
					break;

				default:
					Debug.Fail("Unknown AppearanceResolutionPhase: " + phase.ToString());
					break;
				#endregion Switch
			}

			// As for owner headers, a font size merged by the EditMode or Selected phase is
			// discarded and requested again. Only sizes from the General, Control or Final phases
			// are kept.
			if (fontSizeInPointsRequested && phase != AppearanceResolutionPhase.General
				&& phase != AppearanceResolutionPhase.Control
				&& phase != AppearanceResolutionPhase.Final)
			{
				appearance.FontData.SizeInPoints = 0f;
				requestedProps |= AppearancePropFlags.FontSizeNotZero;
			}
		}
		#endregion ResolveAppointmentAppearance

		#region ResolveHolidayAppearance

        /// <summary>
        /// Holiday overloads: the first supplies isMeasurement as false. Both forward to the
        /// overload that takes the ref arguments before context.
        /// </summary>
        public void ResolveHolidayAppearance(Holiday holiday, RoleState holidayState, HolidayAppearanceResolutionContext context, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.ResolveHolidayAppearance( holiday, holidayState, ref appearance, ref requestedProps, context, false );
        }

		public void ResolveHolidayAppearance(Holiday holiday, Infragistics.Win.AppStyling.RoleState holidayState, HolidayAppearanceResolutionContext context, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps, bool isMeasurement)
		{
			this.ResolveHolidayAppearance(holiday, holidayState, ref appearance, ref requestedProps, context, isMeasurement);
		}

		public void ResolveHolidayAppearance(Holiday holiday, Infragistics.Win.AppStyling.RoleState holidayState, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps, HolidayAppearanceResolutionContext context, bool isMeasurement)
		{
			// Measuring a holiday is handed entirely to the appointment measurement path with no
			// appointment, so holiday text is sized like a generic appointment.
			if (isMeasurement)
			{
				this.ResolveAppointmentAppearance(null, RoleState.Default, ref appearance, ref requestedProps, isMeasurement);
				return;
			}

			UltraTimelineViewRole componentRole = this.control.ComponentRole as UltraTimelineViewRole;

			ResolutionOrderInfo order = componentRole.GetResolutionOrderInfo();
			UIRole holidayRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleHoliday);

			Array phasesArray = Enum.GetValues(typeof(AppearanceResolutionPhase));

			foreach (AppearanceResolutionPhase phase in phasesArray)
			{
				this.ResolveHolidayAppearanceByPhase(holiday, holidayState, componentRole, order, holidayRole, ref appearance, ref requestedProps, phase, context);
			}
		}

		private void ResolveHolidayAppearanceByPhase(Holiday holiday, RoleState holidayState, UltraTimelineViewRole componentRole, ResolutionOrderInfo resolutionOrder, UIRole holidayRole, ref Infragistics.Win.AppearanceData appearance, ref Infragistics.Win.AppearancePropFlags requestedProps, AppearanceResolutionPhase phase, HolidayAppearanceResolutionContext context)
		{
			// A requested font size is resolved from the appointment appearance with no
			// appointment, using only the FontSizeNotZero flag, and is then removed from
			// requestedProps. Because requestedProps is passed by ref, later phases find the flag
			// cleared, so this runs at most once per resolution.
			bool fontSizeInPointsRequested = (requestedProps & AppearancePropFlags.FontSizeNotZero) == AppearancePropFlags.FontSizeNotZero;

			if (fontSizeInPointsRequested)
			{
				AppearancePropFlags flags = AppearancePropFlags.FontSizeNotZero;
				this.ResolveAppointmentAppearance(null, RoleState.Default, ref appearance, ref flags);
				requestedProps &= ~AppearancePropFlags.FontSizeNotZero;
			}

			bool useStyleBefore = resolutionOrder.UseStyleBefore;
			bool useControlInfo = resolutionOrder.UseControlInfo;
			bool useStyleAfter = resolutionOrder.UseStyleAfter;

			bool isSelected = (holidayState & RoleState.Selected) == RoleState.Selected;

			RoleState subState = RoleState.Default;

			bool isOffice2007 = this.control.ViewStyleResolved == ViewStyle.Office2007;
			UltraCalendarLook look = this.control.CalendarLook;
			// Holidays always use the calendar look's default scheme, regardless of owner.
			Outlook2007ColorScheme scheme = isOffice2007 ? look.Outlook2007ColorSchemes.DefaultScheme : null;

			AppearanceData localAppearance = new AppearanceData();

			switch (phase)
			{
				#region Switch
				case AppearanceResolutionPhase.Selected:
					subState = RoleState.Selected;

					if (!isSelected)
						break;

					if (useStyleBefore)
					{
						if (holidayRole != null) ApplicationStylingUtilities.ResolveAppearance(holidayRole, subState, ref appearance, ref requestedProps);
					}

					// Control-level info for selected holidays comes from the calendar look's
					// holiday appearance.
					if (useControlInfo)
						look.ResolveHolidayAppearance(componentRole, holiday, ref appearance, ref requestedProps, subState == RoleState.Active, false);

					if (useStyleAfter)
					{
						if (holidayRole != null) ApplicationStylingUtilities.ResolveAppearance(holidayRole, subState, ref appearance, ref requestedProps);
					}

					// Selected holidays get the same border as selected appointments: black under
					// Office2007, the control text color otherwise.
					localAppearance.BorderColor = isOffice2007 ? Color.Black : SystemColors.ControlText;

					AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);

					break;

				case AppearanceResolutionPhase.General:
					subState = RoleState.Default;

					if (useStyleBefore)
					{
						if (holidayRole != null) ApplicationStylingUtilities.ResolveAppearance(holidayRole, subState, ref appearance, ref requestedProps);
					}

					// In the General phase the look's holiday appearance is resolved with no role.
					if (useControlInfo)
						look.ResolveHolidayAppearance(null, holiday, ref appearance, ref requestedProps, false, false);

					if (useStyleAfter)
					{
						if (holidayRole != null) ApplicationStylingUtilities.ResolveAppearance(holidayRole, subState, ref appearance, ref requestedProps);
					}
					break;

				case AppearanceResolutionPhase.Control:

					AppearancePropFlags temp = TimelineControlAppearanceManagerBase.InheritableControlProperties;
					temp &= requestedProps;
					requestedProps &= ~temp;

					UIRole controlRole = componentRole.GetRole(TimelineViewApplicationStylingRole.TimelineViewControlArea);

					subState = RoleState.Default;

					if (useStyleBefore)
						ApplicationStylingUtilities.ResolveAppearance(controlRole, subState, ref appearance, ref temp);

					if (useControlInfo)
					{
						if (this.control.HasAppearance)
							this.control.Appearance.MergeData(ref appearance, ref temp);
					}

					if (useStyleAfter)
						ApplicationStylingUtilities.ResolveAppearance(controlRole, subState, ref appearance, ref temp);

					requestedProps |= temp;

					break;

				case AppearanceResolutionPhase.Final:
					if (isOffice2007 && scheme != null)
					{
						// Office2007 holidays use the scheme's holiday colors with a vertical
						// gradient and black text. Other styles use the window color when selected
						// and the control color otherwise.
						localAppearance.BackColor = scheme.HolidayBackColor;
						localAppearance.BackColor2 = scheme.HolidayBackColor2;
						localAppearance.BackGradientStyle = GradientStyle.Vertical;
						localAppearance.BorderColor = scheme.HolidayBorderColor;
						localAppearance.BorderColor2 = Color.Transparent;
						localAppearance.ForeColor = Color.Black;
					}
					else
					{
						localAppearance.BackColor = isSelected ? SystemColors.Window : SystemColors.Control;
						localAppearance.ForeColor = SystemColors.ControlText;
					}

					localAppearance.ImageVAlign = VAlign.Middle;
					localAppearance.TextVAlign = VAlign.Middle;

					// StartDate text is left-aligned, EndDate text right-aligned, and any other
					// context centered.
					switch (context)
					{
						case HolidayAppearanceResolutionContext.StartDate:
							localAppearance.TextHAlign = HAlign.Left;
							break;
						case HolidayAppearanceResolutionContext.EndDate:
							localAppearance.TextHAlign = HAlign.Right;
							break;
						default:
							localAppearance.TextHAlign = HAlign.Center;
							break;
					}

					AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);
					break;

				default:
					Debug.Fail("Unknown AppearanceResolutionPhase: " + phase.ToString());
					break;
					#endregion Switch
			}
		}
		#endregion ResolveHolidayAppearance

		#region ResolveActivityScrollButtonAppearance
		/// <summary>
		/// Resolves an activity scroll button. Down selects the down-button styling role, and any
		/// other direction selects the up-button role.
		/// </summary>
		public void ResolveActivityScrollButtonAppearance(Owner owner, System.Windows.Forms.ScrollButton direction, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState buttonState)
		{
			UltraTimelineViewRole componentRole = this.control.ComponentRole as UltraTimelineViewRole;

			ResolutionOrderInfo order = componentRole.GetResolutionOrderInfo();
			TimelineViewApplicationStylingRole roleType = direction == System.Windows.Forms.ScrollButton.Down ? TimelineViewApplicationStylingRole.TimelineViewActivityScrollButtonDown : TimelineViewApplicationStylingRole.TimelineViewActivityScrollButtonUp;
			UIRole role = componentRole.GetRole(roleType);

			Array phasesArray = Enum.GetValues(typeof(AppearanceResolutionPhase));

			foreach (AppearanceResolutionPhase phase in phasesArray)
			{
				this.ResolveActivityScrollButtonAppearanceByPhase(owner, direction, componentRole, order, role, ref appearance, ref requestedProps, phase, buttonState);
			}
		}

		private void ResolveActivityScrollButtonAppearanceByPhase(Owner owner, System.Windows.Forms.ScrollButton direction, UltraTimelineViewRole componentRole, ResolutionOrderInfo resolutionOrder, UIRole role, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, AppearanceResolutionPhase phase, RoleState buttonState)
		{
			bool useStyleBefore = resolutionOrder.UseStyleBefore;
			bool useControlInfo = resolutionOrder.UseControlInfo;
			bool useStyleAfter = resolutionOrder.UseStyleAfter;

			// Hot tracking and pressed are tested separately, so a button in both states gets both
			// phases.
			bool isHotTracking = (buttonState & RoleState.HotTracking) == RoleState.HotTracking;
			bool isPressed = (buttonState & RoleState.Pressed) == RoleState.Pressed;

			RoleState subState = RoleState.Default;

			bool isOffice2007 = this.control.ViewStyleResolved == ViewStyle.Office2007;
			UltraCalendarLook look = this.control.CalendarLook;
			Outlook2007ColorScheme scheme = isOffice2007 ? (owner != null ? owner.GetResolvedOutlook2007ColorScheme(look.Outlook2007ColorSchemes) : look.Outlook2007ColorSchemes.DefaultScheme) : null;

			AppearanceData localAppearance = new AppearanceData();
			switch (phase)
			{
				#region Switch

				case AppearanceResolutionPhase.HotTracking:
					if (!isHotTracking)
						break;

					subState = RoleState.HotTracking;

					// The button role is resolved once whenever either style flag is set. No
					// control-level appearance is used for the button states.
					if (useStyleBefore || useStyleAfter)
					{
						if (role != null) ApplicationStylingUtilities.ResolveAppearance(role, subState, ref appearance, ref requestedProps);
					}

					if (isOffice2007 && scheme != null)
					{
						// Office2007 hot tracking reuses the day view's more-items indicator
						// hot-tracking color as the fore color and adds a white border.
						localAppearance.ForeColor = DayView.Office2007MoreItemsIndicatorUIElement.defaultBackColorHotTracking;
						localAppearance.BorderColor = Color.White;
						AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);
					}
					break;

				case AppearanceResolutionPhase.Pressed:
					if (!isPressed)
						break;

					subState = RoleState.Pressed;

					// Pressed buttons take only the styling role; there are no built-in pressed
					// colors.
					if (useStyleBefore || useStyleAfter)
					{
						if (role != null) ApplicationStylingUtilities.ResolveAppearance(role, subState, ref appearance, ref requestedProps);
					}
					break;

				case AppearanceResolutionPhase.General:
					subState = RoleState.Default;

					if (useStyleBefore || useStyleAfter)
					{
						if (role != null) ApplicationStylingUtilities.ResolveAppearance(role, subState, ref appearance, ref requestedProps);
					}
					break;

				case AppearanceResolutionPhase.Control:

					// Same inheritable-property split as the other resolvers. Only inheritable
					// flags can come from the control area role or the control's Appearance.
					AppearancePropFlags temp = TimelineControlAppearanceManagerBase.InheritableControlProperties;
					temp &= requestedProps;
					requestedProps &= ~temp;

					UIRole controlRole = componentRole.GetRole(TimelineViewApplicationStylingRole.TimelineViewControlArea);

					subState = RoleState.Default;

					if (useStyleBefore)
						ApplicationStylingUtilities.ResolveAppearance(controlRole, subState, ref appearance, ref temp);

					if (useControlInfo)
					{
						if (this.control.HasAppearance)
							this.control.Appearance.MergeData(ref appearance, ref temp);
					}

					if (useStyleAfter)
						ApplicationStylingUtilities.ResolveAppearance(controlRole, subState, ref appearance, ref temp);

					requestedProps |= temp;
					break;

				case AppearanceResolutionPhase.Final:
					if (isOffice2007 && scheme != null)
					{
						// Office2007 draws the glyph and border in the scheme's month header
						// scroll button color. Other styles use control text with a transparent
						// border. Both use a transparent background and a centered image.
						localAppearance.ForeColor = scheme.MonthHeaderScrollButtonForeColor;
						localAppearance.BorderColor = localAppearance.ForeColor;
						localAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;
					}
					else
					{
						localAppearance.ForeColor = SystemColors.ControlText;
						localAppearance.BorderColor = Color.Transparent;
					}
					localAppearance.BackColor = Color.Transparent;
					localAppearance.BackColor2 = Color.Transparent;
					localAppearance.ImageHAlign = HAlign.Center;
					localAppearance.ImageVAlign = VAlign.Middle;
					localAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

					AppearanceData.Merge(ref appearance, ref localAppearance, ref requestedProps);
					break;

				default:
					Debug.Fail("Unknown AppearanceResolutionPhase: " + phase.ToString());
					break;
				#endregion Switch
			}
		}
		#endregion ResolveActivityScrollButtonAppearance

		#region MergeSelectedDateTimeRangeAppearance
		/// <summary>
		/// Adds the control's SelectedDateTimeRangeAppearance only when one has been created.
		/// Otherwise appearance and requestedProps are left untouched.
		/// </summary>
		internal override void MergeSelectedDateTimeRangeAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.control.HasSelectedDateTimeRangeAppearance)
				this.control.SelectedDateTimeRangeAppearance.MergeData(ref appearance, ref requestedProps);
		}
		#endregion MergeSelectedDateTimeRangeAppearance
	}
}
