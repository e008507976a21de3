using System;
using System.IO;

using System.Collections;
using System.Drawing;
using System.ComponentModel;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;


namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarLook : Component, IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
	{
		internal void internalResolveAppointmentAppearance( 
		UltraScheduleControlRoleBase componentRole,
		Appointment appointment,
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		Infragistics.Win.AppStyling.RoleState appointmentState )
		{
			// Initialize the state of the appointment... active (selected), hot tracked...
			//
			bool active			= appointmentState.HasFlag( Infragistics.Win.AppStyling.RoleState.Selected );
			// Hover and active are independent flags; an appointment may be both, and then both
			// blocks run in order.
			bool hover			= appointmentState.HasFlag( Infragistics.Win.AppStyling.RoleState.HotTracked);

			// Determine the logic to use when dealing with this role.
			//
			bool useStyleBefore	= false;
			bool useStyleAfter	= false;
			bool useControlInfo = true;

			// initialize the uirole to be used, 
			//
			Infragistics.Win.AppStyling.UIRole uiRole = null;
			Infragistics.Win.AppStyling.RoleState overrideRoleState = Infragistics.Win.AppStyling.RoleState.Normal;

			// If the data item isn't null, resolve as if it is an all day event.  Also, operations
			// are optional when dealing with the data item.
			//
			bool allDayEvent = appointment != null ? appointment.AllDayEvent : false;

			// If the ComponentRole is not null, create a UIRole of the appropriate type, determine the
			// resolution order, and determine the UIROleOject.
			//	
			if ( componentRole != null )
			{

				// Without a component role the style steps are all skipped and only the control's
				// own appearances and defaults are used.
				Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo = 
					componentRole.GetResolutionOrderInfo();

				useStyleBefore = orderInfo.UseStyleBefore;
				useControlInfo = orderInfo.UseControlInfo;
				useStyleAfter = orderInfo.UseStyleAfter;
                // All-day events resolve against their own style role, so they can be styled apart
                // from timed appointments.
                uiRole = allDayEvent ? componentRole.GetRole(Infragistics.Win.UltraWinSchedule.ScheduleControlBaseApplicationStylingRole.ScheduleAllDayEvent)
                                          : componentRole.GetRole(Infragistics.Win.UltraWinSchedule.ScheduleControlBaseApplicationStylingRole.ScheduleAppointment);
			}

			// Hot tracking is applied first, so hover settings from the application style win over
			// the selected and normal settings merged later. Only style settings take part; the
			// control's own appearances have no hot-tracked variant here.
			if ( hover )
			{
				// Always reset the override role state.
				//
				overrideRoleState = Infragistics.Win.AppStyling.RoleState.HotTracked;

				// apply the StyleBefore based settings.
				//
				if ( useStyleBefore || useStyleAfter )
					ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
						ref appearance, ref requestedPropFlags);

				// reset the Override role state.
				//
				overrideRoleState = Infragistics.Win.AppStyling.RoleState.Normal;
			}

			// if the appointment appearance is active, implement an override hierarchy as
			// specified in the NOC for appointment specific state settings.
			//
			if ( active )
			{	
				// 3a. Apply ScheduleAppointment StyleBefore...based settings, 
				// 3b. Apply SelectedLook...based settings...
				// 3c. Apply ScheduleAppointment StyleAfter...based settings

				// initialize the override role state to be active for the lines
				// below.
				//
                overrideRoleState = Infragistics.Win.AppStyling.RoleState.Active;

				// apply the StyleBefore based settings.
				//
				if ( useStyleBefore )
					ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
						ref appearance, ref requestedPropFlags);


				// 3b
				//
				if ( useControlInfo && this.HasSelectedAppointmentAppearance )
				{
					// This method will take care of the merging for us.
					//
					this.SelectedAppointmentAppearance.MergeData(ref appearance, ref requestedPropFlags);

					// If the props are all resolved, completely bail out
					//
					if (requestedPropFlags == 0)
						return;
				}
			
				// Apply the StyleAfter based settings.
				//
				if ( useStyleAfter )
					ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
						ref appearance, ref requestedPropFlags );

				// Reset the override role state.
				//
                overrideRoleState = Infragistics.Win.AppStyling.RoleState.Normal;
			}

			// Apply the appointment-specific information.  This step is
			// also considering for non-active/selected appointments.

			// 3d. Apply Appointment instance...based settings, 
			if (useControlInfo && appointment != null)
				appointment.ResolveAppearance( ref appearance, 
					ref requestedPropFlags );

			// 3e. Apply AllDayEventAppearance, if AllDay
			if ( allDayEvent && useControlInfo && this.HasAllDayEventAppearance  )
			{
				// Merging only fills properties still listed in the flags, so earlier steps always
				// take priority over the all-day appearance.
				AllDayEventAppearance.MergeData(ref appearance, ref requestedPropFlags);

				// If the props are all resolved, completely bail out
				//
				if (requestedPropFlags == 0) 
					return;

			}
	
			// Reset the role state to normal now.
			//
            overrideRoleState = Infragistics.Win.AppStyling.RoleState.Normal;

			// 3f. Apply ScheduleAppointment StyleBefore ...based settings
			//
			if ( useStyleBefore )
				ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
					ref appearance, ref requestedPropFlags  );

			// 3g. Apply AppointmentAppearance
			//
			if ( useControlInfo && this.HasAppointmentAppearance )
			{
				// The control-wide appointment appearance is the last control setting, below the
				// selected, instance and all-day appearances.
				AppointmentAppearance.MergeData(ref appearance, ref requestedPropFlags);

				// If the props are all resolved, completely bail out
				//
				if (requestedPropFlags == 0) 
					return;
			}

			// 3h. Apply ScheduleAppointment StyleAfter ...based settings
			//
			if ( useStyleAfter )
				ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
					ref appearance, ref requestedPropFlags  );
		}

		/// <summary>
		/// Resolves the appearance for an Appointment.
		/// </summary>
		/// <param name="appointment">The Appointment to resolve the appearance for.</param>
		/// <param name="appearance">An instance of AppearanceData to be initialized with appropriate appearance data.</param>
		/// <param name="requestedPropFlags">A combination of AppearancePropFlags that indicate which properties on the result appearance should be resolved.</param>
		/// <param name="selected">A boolean, indicating if the appointment is currently in the selected state.</param>
		public void ResolveAppointmentAppearance(
		UltraScheduleControlRoleBase componentRole,
		Appointment appointment,
		ref AppearanceData appearance,
		ref AppearancePropFlags requestedPropFlags,
		bool selected)
		{
			// Resolution goes from the most specific source to the least, then any properties
			// still requested receive built-in defaults.
			this.internalResolveAppointmentAppearance( componentRole, appointment,
				ref appearance, ref requestedPropFlags, selected );

			// If the props are all resolved, completely bail out
			//
			if(requestedPropFlags == 0 )
				return;

			// additional cleanup
			ResolveRemainingAppointmentAppearance(appointment, ref appearance, ref requestedPropFlags, selected);
		}

		private void ResolveRemainingAppointmentAppearance(
			Appointment appointment, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags,
			bool selected)
		{
			// Need to store this value, because the appearance structure
			// can be changed as the defaults are resolved later.
			//
			bool isAllDayEvent = appointment != null && ((appointment.AllDayEvent) ||
				appointment.StartDateTime.AddHours(24) < appointment.EndDateTime);

			// If this is not an all day event, set the background to match the container color.
			//
			if ( !isAllDayEvent && (requestedPropFlags & AppearancePropFlags.BackColor) != 0 )
			{
				// Timed appointments get a transparent background so the container colour shows
				// through; clearing the flag stops the later defaults from painting over it with
				// the window colour.
				appearance.BackColor = Color.Transparent;
				requestedPropFlags &= ~AppearancePropFlags.BackColor;
			}

			// The all-day result computed above, not the appointment's flag alone, picks the
			// system-colour set and text alignment for the rest.
			ResolveRemainingActivityAppearance( ref appearance, ref requestedPropFlags, isAllDayEvent);
		}

		public void ResolveAppointmentAppearance(
		UltraScheduleControlRoleBase componentRole,
		Appointment appointment,
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected,
		ref AppearanceData defaultAppData,
		bool completelyResolve)
		{
			// With completelyResolve false the caller gets only the style and control settings,
			// and any unresolved flags are left for the caller to fill. The default data argument
			// is not used by this overload.
			if (completelyResolve)
				this.ResolveAppointmentAppearance( componentRole, appointment,
					ref appearance, ref requestedPropFlags, selected);
			else
				this.internalResolveAppointmentAppearance( componentRole, appointment,
					ref appearance, ref requestedPropFlags, selected);
		}

		/// <hidden>
		/// OVERLOAD: same as previous however uses cached 'default' app data
		/// instead of re-resolving the control's appearance.
		/// </hidden>
		public void ResolveAppointmentAppearance(
		UltraScheduleControlRoleBase componentRole,
		Appointment appointment,
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected,
		ref AppearanceData defaultAppData)
		{
			// Use the helper method to merge resolve only where the control as control info.
			//
			this.internalResolveAppointmentAppearance( componentRole, appointment,
				ref appearance, ref requestedPropFlags, selected);

			// If the props are all resolved, completely bail out
			//
			if(requestedPropFlags == 0 )
				return;

			// 3i. Merge in default object, if the appearance isn't already resolved
			//
			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);
            // The cached default data only fills properties still unresolved; what is left after
            // it goes to the built-in fallbacks.
            if (requestedPropFlags == 0)
                return;

			// additional cleanup
			ResolveRemainingAppointmentAppearance(appointment, ref appearance, 
				ref requestedPropFlags, selected);

		}

		private void ResolveRemainingActivityAppearance( ref AppearanceData appData, 
			ref AppearancePropFlags requestedProps, 
			bool isAllDay)
		{
			// If no cascading props present, bail out.
			//
			if ( requestedProps == 0)
				return; 

			// If foreColor is still present	
			//
			if ( (requestedProps & AppearancePropFlags.ForeColor) != 0 
				&& !appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor))
			{
				// All-day items use the control colour set and timed items the window colour set,
				// so an all-day band looks different from the time grid.
				if ( isAllDay )
					appData.ForeColor = System.Drawing.SystemColors.ControlText;
				else
					appData.ForeColor = System.Drawing.SystemColors.WindowText;

				// Each fallback clears its flag so ResolveRemainingDefaults does not overwrite it.
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ( (requestedProps & AppearancePropFlags.BackColor) != 0
				&& !appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				if ( isAllDay )
					appData.BackColor = System.Drawing.SystemColors.Control;
				else
					appData.BackColor = System.Drawing.SystemColors.Window;

				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ( (requestedProps & AppearancePropFlags.BorderColor) != 0 
				&& !appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor))
			{

				if ( isAllDay )
					appData.BorderColor = System.Drawing.SystemColors.ControlText;
				else
					appData.BorderColor = System.Drawing.SystemColors.WindowText;

				requestedProps &= ~AppearancePropFlags.BorderColor;
			}


			// If image hAlign is still present	
			//
			if ( (requestedProps & AppearancePropFlags.ImageHAlign) != 0 
				&& !appData.HasPropertyBeenSet( AppearancePropFlags.ImageHAlign))
			{
				
				// Images always default to the left whether the item is all-day or not.
				appData.ImageHAlign = HAlign.Left;
				
				requestedProps &= ~AppearancePropFlags.ImageHAlign;
			}
			
			// If textHAlign is still present
			if ( (requestedProps & AppearancePropFlags.TextHAlign) != 0 
				&& !appData.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ))
			{

				// All-day text is centred across its band, while timed text stays left-aligned.
				if ( isAllDay )
					appData.TextHAlign = HAlign.Center;
				else
					appData.TextHAlign = HAlign.Left;
				
				requestedProps &= ~AppearancePropFlags.TextHAlign;
			}
			
			// Resolve any remaining colors in the prop based system
			//
			ResolveRemainingDefaults( ref appData, ref requestedProps);

		}

		/// <summary>
		/// Resolves the appearance for a Holiday.
		/// </summary>
		/// <param name="holiday">The Holiday to resolve the appearance for.</param>
		/// <param name="appearance">An instance of AppearanceData to be initialized with appropriate appearance data.</param>
		/// <param name="requestedPropFlags">A combination of AppearancePropFlags that indicate which properties on the result appearance should be resolved.</param>
		/// <param name="selected">A boolean, indicating if the holiday is currently in the selected state.</param>
		private void internalResolveHolidayAppearance( 
		UltraScheduleControlRoleBase componentRole,
		Holiday holiday, 
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected)
		{
			// If the holiday is null, throw the ArgumentNullException, cannot resolve the
			// holiday appearance wihtout the holiday object.
			//
			if ( holiday == null)
				throw new ArgumentNullException(Shared.SR.GetString("LE_ArgumentNullException_57"));

			// OPERATIONS FOR THIS METHOD.
			// 1. If selected, apply StyleBefore, SelectedHolidayAppearance and StyleAfter
			//       based settings for the active state
			// 2. Apply Holiday instance...based settings
			// 3. [Only if none of the above choices alone have resolved all required
			//       default prop flags], 
			//       Apply ScheduleHoliday...based settings
			// 4. [Only for successive calls when none of the previous have yet
			//         resolved all required default prop flags],
			//      Apply StyleAfter...based settings


			// Initialize the state of the holiday... active, selected...
			//
			bool active			= selected;

			// Determine the logic to use when dealing with this role.
			//
			bool useStyleBefore	= false;
			bool useStyleAfter	= false;
			bool useControlInfo = true;

			// initialize the uirole to be used, 
			//
			Infragistics.Win.AppStyling.UIRole uiRole = null;
			Infragistics.Win.AppStyling.RoleState overrideRoleState = 
				Infragistics.Win.AppStyling.RoleState.Normal;

			// If the ComponentRole is not null, create a UIRole of the appropriate type, determine the
			// resolution order, and determine the UIROleOject.
			//
			if ( componentRole != null )
			{
				Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo = 
					componentRole.GetResolutionOrderInfo();

				useStyleBefore = orderInfo.UseStyleBefore;
				useControlInfo = orderInfo.UseControlInfo;
				useStyleAfter = orderInfo.UseStyleAfter;
                // Holidays resolve against a single style role whatever their state; only the role
                // state changes for selection.
                uiRole = componentRole.GetRole(Infragistics.Win.UltraWinSchedule.ScheduleControlBaseApplicationStylingRole.ScheduleHoliday);
			}

			if ( active )
			{	
				// If this holiday is selected, change the display settings to take the 
				// SelectedHolidayAppearance into account.
				//
				// initialize the override role state to be active for the lines
				// below.
				//
                overrideRoleState = Infragistics.Win.AppStyling.RoleState.Active;

				// apply the StyleBefore based settings.
				//
				if ( useStyleBefore )
					ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
						ref appearance, ref requestedPropFlags);

				// Apply SelectedHolidayAppearance...based settings
				//
				if ( useControlInfo && this.HasSelectedHolidayAppearance )
				{
					this.SelectedHolidayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					// If the props are all resolved, completely bail out
					//
					if (requestedPropFlags == 0)
						return;
				}

				// Apply style after only if it hasn't been resolved yet.
				//
				if ( useStyleAfter )
					ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
						ref appearance, ref requestedPropFlags);
		
				// A selected holiday always ends the selected pass with window colours, so the
				// normal-state steps below can no longer change its back or fore colour.
				ResolveColors( ref appearance, ref requestedPropFlags, 
					SystemColors.Window, SystemColors.WindowText);
			}

			// Reset the override role state to normal now.
			//
			overrideRoleState = Infragistics.Win.AppStyling.RoleState.Normal;

			// 2. Apply Holiday instance...based settings
			//
			if ( holiday.HasAppearance )
			{
				// The holiday's own appearance overrides the control-wide holiday appearance but
				// sits below all selected-state settings.
				holiday.Appearance.MergeData(ref appearance, ref requestedPropFlags);

				// If the props are all resolved, completely bail out
				//
				if (requestedPropFlags == 0) 
					return;
			}

			// 3. [Only if none of the previous operations resolved all required
			//       default prop flags], 
			//       Apply ScheduleHoliday...based settings
			//
			// Apply style before only if it hasn't been resolved yet.
			//
			if ( useStyleBefore )
				ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
					ref appearance, ref requestedPropFlags );

			// Apply HolidayAppearance ...based settings
			// 
			if  (useControlInfo &&  this.HasHolidayAppearance )
			{
				// Merging stops early once nothing is left to resolve, which also skips the
				// style-after pass.
				this.HolidayAppearance.MergeData(ref appearance, ref requestedPropFlags);

				// If requested props are resolved, complately bail out.
				//
				if ( requestedPropFlags == 0)
					return;
			}

			// 4. [Only for successive calls when none of the previous have yet
			//         resolved all required default prop flags],
			//      Apply ScheduleHoliday StyleAfter...based settings
			//
			if ( useStyleAfter )
				ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
					ref appearance, ref requestedPropFlags );
		}


		/// <summary>
		/// Resolves the appearance for a Holiday.
		/// </summary>
		/// <param name="holiday">The Holiday to resolve the appearance for.</param>
		/// <param name="appearance">An instance of AppearanceData to be initialized with appropriate appearance data.</param>
		/// <param name="requestedPropFlags">A combination of AppearancePropFlags that indicate which properties on the result appearance should be resolved.</param>
		/// <param name="selected">A boolean, indicating if the holiday is currently in the selected state.</param>
		public void ResolveHolidayAppearance( 
		UltraScheduleControlRoleBase componentRole,
		Holiday holiday, 
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected,
		bool completelyResolve)
		{
			// With completelyResolve true the result also gets the all-day style fallbacks;
			// otherwise unresolved flags are returned to the caller.
			if (completelyResolve)
				this.ResolveHolidayAppearance( componentRole, holiday, ref appearance, 
					ref requestedPropFlags, selected );
			else
				this.internalResolveHolidayAppearance( componentRole, holiday, ref appearance, 
					ref requestedPropFlags, selected );
		}
		/// <hidden>
		/// Resolves the appearance for a Holiday.
		/// </hidden>
		/// <param name="holiday">The Holiday to resolve the appearance for.</param>
		/// <param name="appearance">An instance of AppearanceData to be initialized with appropriate appearance data.</param>
		/// <param name="requestedPropFlags">A combination of AppearancePropFlags that indicate which properties on the result appearance should be resolved.</param>
		/// <param name="selected">A boolean, indicating if the holiday is currently in the selected state.</param>
		public void ResolveHolidayAppearance( 
		UltraScheduleControlRoleBase componentRole,
		Holiday holiday, 
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected)
		{
			this.internalResolveHolidayAppearance( componentRole, holiday, ref appearance, 
				ref requestedPropFlags, selected );

			// If the props are all resolved, completely bail out
			//
			if ((requestedPropFlags == 0 ))
				return;

			// Holidays always take the all-day defaults: control colours and centred text.
			ResolveRemainingActivityAppearance( ref appearance, 
				ref requestedPropFlags, true);

		}

		/// <hidden>
		/// Resolves the appearance for a Holiday using the cached default appearance data.
		/// </hidden>
		public void ResolveHolidayAppearance( 
		UltraScheduleControlRoleBase componentRole,
		Holiday holiday, 
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected,
		ref AppearanceData defaultAppData )
		{
			
			this.internalResolveHolidayAppearance( componentRole, holiday, ref appearance, 
				ref requestedPropFlags, selected );

			// If the props are all resolved, completely bail out
			//
			if(requestedPropFlags == 0 )
				return;

			// 5. Apply default cascade
			//
			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);

			// If the props are all resolved, completely bail out
			//
			if(requestedPropFlags == 0 )
				return;

			// Built-in defaults come only after the cached default data, so cached values always
			// win.
			ResolveRemainingActivityAppearance( ref appearance, 
				ref requestedPropFlags, true);

		}

		/// <summary>
		/// Resolves the appearance for a Note.
		/// </summary>
		/// <param name="note">The Note to resolve the appearance for.</param>
		/// <param name="appearance">An instance of AppearanceData to be initialized with appropriate appearance data.</param>
		/// <param name="requestedPropFlags">A combination of AppearancePropFlags that indicate which properties on the result appearance should be resolved.</param>
		/// <param name="selected">A boolean, indicating if the note is currently in the selected state.</param>
		private void internalResolveNoteAppearance( 
		UltraScheduleControlRoleBase componentRole,
		Note note, 
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected)		
		{
			// If the note is null, throw the ArgumentNullException, cannot resolve the
			// note appearance wihtout the note object.
			//
			if ( note == null)
				throw new ArgumentNullException(Shared.SR.GetString("LE_ArgumentNullException_58"));

			// OPERATIONS FOR THIS METHOD.
			// 1. If selected, apply StyleBefore, SelectedNoteAppearance and StyleAfter
			//       based settings for the active state
			// 2. Apply Note instance...based settings
			// 3. [Only if previous operations didn't resolve all required context default prop flags]
			//       Apply StyleBefore...based settings
			// 4. [Only if previous operations didn't resolve all required context default prop flags]
			//       Apply NoteAppearance...based settings
			// 5. [Only for successive calls when none of the previous have yet
			//         resolved all required default prop flags],
			//      Apply StyleAfter...based settings


			// Initialize the state of the note... active, selected...
			//
			bool active			= selected;

			// Determine the logic to use when dealing with this role.
			//
			bool useStyleBefore	= false;
			bool useStyleAfter	= false;
			bool useControlInfo = true;

			// initialize the uirole to be used, 
			//
			Infragistics.Win.AppStyling.UIRole uiRole = null;
			Infragistics.Win.AppStyling.RoleState overrideRoleState = 
				Infragistics.Win.AppStyling.RoleState.Normal;

			// If the ComponentRole is not null, create a UIRole of the appropriate type, determine the
			// resolution order, and determine the UIROleOject.
			//	    
            if (componentRole != null)
            {

                Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo =
                    componentRole.GetResolutionOrderInfo();

                useStyleBefore = orderInfo.UseStyleBefore;
                useControlInfo = orderInfo.UseControlInfo;
                useStyleAfter = orderInfo.UseStyleAfter;
                // Notes resolve against their own style role; selection only changes the role
                // state passed in.
                uiRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleNote);
            }

			if ( active )
			{	
				// initialize the override role state to be active for the lines
				// below.
				//
                overrideRoleState = Infragistics.Win.AppStyling.RoleState.Active;

				// apply the StyleBefore based settings.
				//
				if ( useStyleBefore )
					ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
						ref appearance, ref requestedPropFlags);

				// The selected note appearance is merged only when the role allows control
				// information and one has actually been created.
				if ( useControlInfo && this.HasSelectedNoteAppearance )
				{
					this.SelectedNoteAppearance.MergeData(ref appearance, ref requestedPropFlags);

					// If the props are all resolved, completely bail out
					//
					if (requestedPropFlags == 0)
						return;
				}

				// Apply style after only if it hasn't been resolved yet.
				//
				if ( useStyleAfter )
					ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
						ref appearance, ref requestedPropFlags);

				// Reset the override role state... 
				//
                overrideRoleState = Infragistics.Win.AppStyling.RoleState.Normal;
			}

			// 2. Apply  Note instance...based settings
			// 
			// If any default props are unresolved still, merge the note appearance into the 
			// resolving appearance.
			//
			if ( note.HasAppearance )
			{
				// The note's own appearance sits below the selected settings but above the
				// control-wide note appearance.
				note.Appearance.MergeData(ref appearance, ref requestedPropFlags);

				// If the props are all resolved, completely bail out
				//
				if (requestedPropFlags == 0) 
					return;
			}
			
			// apply the StyleBefore based settings.
			if ( useStyleBefore )
				ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
					ref appearance, ref requestedPropFlags );

			// 4. If previous operations didn't resolve all required context default prop flags
			//       Apply  NoteAppearance...based settings
			if ( useControlInfo && this.HasNoteAppearance )
			{
				this.NoteAppearance.MergeData(ref appearance, ref requestedPropFlags);

				// If the props are all resolved, completely bail out
				//
				if(requestedPropFlags == 0 )
					return;						
			}

			// Apply style Afterstyle only if it hasn't been resolved yet.
			//
			if ( useStyleAfter )
				ApplicationStylingUtilities.ResolveAppearance( uiRole, overrideRoleState,
					ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Resolves the appearance for a Note.
		/// </summary>
		/// <param name="note">The Note to resolve the appearance for.</param>
		/// <param name="appearance">An instance of AppearanceData to be initialized with appropriate appearance data.</param>
		/// <param name="requestedPropFlags">A combination of AppearancePropFlags that indicate which properties on the result appearance should be resolved.</param>
		/// <param name="selected">A boolean, indicating if the note is currently in the selected state.</param>
		public void ResolveNoteAppearance( 
		UltraScheduleControlRoleBase componentRole,
		Note note, 
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected,
		bool completelyResolve)		
		{
			// The same split as for holidays: full resolution adds the all-day fallbacks, partial
			// resolution leaves flags for the caller.
			if (completelyResolve)
				this.ResolveNoteAppearance( componentRole, note, ref appearance,
					ref requestedPropFlags, selected );
			else
				this.internalResolveNoteAppearance( componentRole, note, ref appearance,
					ref requestedPropFlags, selected );
		}

		/// <summary>
		/// Resolves the appearance for a Note.
		/// </summary>
		/// <param name="note">The Note to resolve the appearance for.</param>
		/// <param name="appearance">An instance of AppearanceData to be initialized with appropriate appearance data.</param>
		/// <param name="requestedPropFlags">A combination of AppearancePropFlags that indicate which properties on the result appearance should be resolved.</param>
		/// <param name="selected">A boolean, indicating if the note is currently in the selected state.</param>
		public void ResolveNoteAppearance( 
		UltraScheduleControlRoleBase componentRole,
		Note note, 
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected)
		{
			this.internalResolveNoteAppearance( componentRole, note, ref appearance,
				ref requestedPropFlags, selected );

			// If the props are all resolved, completely bail out
			//
			if ( requestedPropFlags == 0)
				return;

			// Notes, like holidays, always take the all-day defaults.
			ResolveRemainingActivityAppearance( ref appearance, 
				ref requestedPropFlags, true);

		}

		/// <hidden>
		/// Resolves the appearance for a Note using the cached default appearance data.
		/// </hidden>
		public void ResolveNoteAppearance( 
		UltraScheduleControlRoleBase componentRole,
		Note note, 
		ref AppearanceData appearance, 
		ref AppearancePropFlags requestedPropFlags,
		bool selected,
		ref AppearanceData defaultAppData)
		{
			
			this.internalResolveNoteAppearance( componentRole, note, ref appearance,
				ref requestedPropFlags, selected );

			// If the props are all resolved, completely bail out
			//
			if(requestedPropFlags == 0 )
				return;

			// 5. Apply default cascade
			//
			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);

			// If the props are all resolved, completely bail out
			//
			if ( requestedPropFlags == 0 )
				return;

			// Fallbacks apply only to properties that neither the note chain nor the cached
			// defaults resolved.
			ResolveRemainingActivityAppearance( ref appearance, 
				ref requestedPropFlags, true);

		}

		/// <hidden>
		/// Static Method
		/// </hidden>
		public static int DayOfYearIndexFromMonthAndDay(   int month, 
														int day )
		{
			// The first day of the year has an index of 1
			//
			int sum = day;

			// Every month before the given one is added at its longest length, with February
			// always counted as 29 days, so a date has the same index in leap and non-leap years.
			// March 1 gives 31 + 29 + 1 = 61, and December 31 gives 366. Month 1 adds nothing, so
			// January 5 gives 5.
			for (int i = 1; i < month; i++)
			{
				switch ((YearMonthEnum)i)
				{
					case YearMonthEnum.February:
						// February is fixed at 29 so that February 29 has an index of its own and
						// later dates never shift by year.
						sum += 29;
						break;
					case YearMonthEnum.April:
					case YearMonthEnum.June:
					case YearMonthEnum.September:
					case YearMonthEnum.November:
						sum += 30;
						break;
					default:
						sum += 31;
						break;
				}
			}

			return sum;
		}

		/// <summary>
		/// Resets the cached year, month, week and day looks indicated by the specified flags.
		/// </summary>
		[ EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDateLooks(Infragistics.Win.UltraWinSchedule.LookObjects looks)
		{
			// If no looks were specified, nothing else to do...
			if (looks == 0)
				return;

			// With no cache there is nothing to reset, and no change event is fired.
			if ( null == this.yearLookHash )
				return;
			
			// When resetting any aspect of the cache, just call ResetYears,
			// as iterating through the hash table and resetting its components
			// is just a waste of time and also very very time consuming.
			//
			if ( ((looks & Infragistics.Win.UltraWinSchedule.LookObjects.YearLooks) 
				== Infragistics.Win.UltraWinSchedule.LookObjects.YearLooks ))
			{
				// Simply clear the hash table at the start as its slightly faster
				//
				this.ResetYears();
			}

			// Flags are tested as whole values, so a looks value must hold every bit of WeekLooks
			// or MonthLooks to trigger that reset.
			bool resetWeeks = 
				(looks & Infragistics.Win.UltraWinSchedule.LookObjects.WeekLooks) 
				== Infragistics.Win.UltraWinSchedule.LookObjects.WeekLooks;

			bool resetMonths =
				(looks & Infragistics.Win.UltraWinSchedule.LookObjects.MonthLooks) 
				== Infragistics.Win.UltraWinSchedule.LookObjects.MonthLooks;

			// Only years already cached are visited; a looks value with just the day bits set
			// resets every cached day, but only in months that are not reset as a whole.
			foreach ( DictionaryEntry de in this.YearLookHash )
			{
				YearLook yl = de.Value as YearLook;

				if ( null == yl )
					continue;

				if ( resetWeeks )
				{
					// Week numbers run from 1 to 54 because a year can touch up to 54 partial
					// weeks; Exists is checked first so that missing weeks are not created by the
					// indexer.
					for ( int i = 1 ; i <= 54; i++)
					{
						if ( ! yl.WeeksOfYear.Exists(i) )
							continue;
                        								
						WeekLook wl = yl.WeeksOfYear[i];
						
						if ( null == wl )
							continue;

						wl.Reset();
					}
				}

				for ( int i = 1 ; i <= 12; i ++)
				{

					if ( ! yl.MonthsOfYear.Exists(i) )
						continue;

					MonthLook ml = yl.MonthsOfYear[i];

					if ( null == ml ) 
						continue;

					// A month reset covers its days, so days are only walked one by one when month
					// looks are not being reset.
					if ( resetMonths )
						ml.Reset();
					else
					{
						// Day indexes start at 1, and each is probed with Exists before use so the
						// loop never allocates a day look.
						for (int j = 1; j <= ml.DaysOfMonth.Count; j ++)
						{

							if ( ! ml.DaysOfMonth.Exists(j) )
								continue;

							DayLook dl = ml.DaysOfMonth[j];

							if ( null == dl )
								continue;

							dl.Reset();
						}
					}
				}
			}

			// One change notification is sent for the whole reset, not one for each look.
			this.FireCalendarLookChangedHelper(null, PropertyIds.YearLook);
		}

		/// <summary>
		/// Loads UltraCalendarLook settings from using their persistence mechanism (<see cref="SaveSettingsFormat"/>).
		/// </summary>
		public void LoadComponentSettings()
		{
			System.Diagnostics.Debug.WriteLine("Loading Configuration");

			// first load using the configured format; if that fails, try
			// the other format
			//
			bool successfulLoad = false;
			bool attemptedBinaryLoad = false;
			bool attemptedXmlLoad = false;
			switch (this.saveSettingsFormat)
			{

				case SaveSettingsFormat.Binary:
				{
					attemptedBinaryLoad = true;
					byte[] buffer = this.Settings.BinaryData;
					if (null != buffer && 0 < buffer.Length)
					{
						using (MemoryStream outputStream = new MemoryStream())
						{
							outputStream.Write(buffer, 0, buffer.Length);
							outputStream.Position = 0;
							try
							{
								// Any exception from a corrupt or mismatched buffer is swallowed
								// so that the other format still gets a try.
								this.Load(outputStream, this.saveSettingsCatagories);
								successfulLoad = true;
							}
							catch { }
						}
					}

					// The two attempted flags allow each format at most one try, so the goto
					// between the two cases cannot loop. A failed or empty binary load falls
					// through to XML and the reverse, and when both fail nothing is loaded and no
					// exception escapes.
					if (!successfulLoad && !attemptedXmlLoad)
						goto case SaveSettingsFormat.Xml;
					break;
				}

				case SaveSettingsFormat.Xml:
				{
					attemptedXmlLoad = true;
					string settingsXml = this.Settings.XmlData;
					if (null != settingsXml && 0 < settingsXml.Length)
					{
						using (MemoryStream outputStream = new MemoryStream())
						{
							// The writer is not disposed, because disposing it would also close
							// the memory stream before it is rewound and read.
							StreamWriter writer = new StreamWriter(outputStream);
							writer.Write(settingsXml);
							writer.Flush();
							outputStream.Position = 0;
							try
							{
								this.LoadFromXml(outputStream, this.saveSettingsCatagories);
								successfulLoad = true;
							}
							catch { }
						}
					}

					// Reached either directly or through the fallback from the binary case; the
					// flag stops a second jump back to binary.
					if (!successfulLoad && !attemptedBinaryLoad)
						goto case SaveSettingsFormat.Binary;
					break;
				}
			}
		}

		/// <summary>
		/// Restores the UltraCalendarLook settings back to their original state (the one specified at design-time).
		/// </summary>
		public void ResetComponentSettings()
		{
			// Reset the contents of this component to its design-time state.
			//
			this.Settings.Reset();
		}

		/// <summary>
		/// Saves UltraCalendarLook settings using their persistence mechanism (<see cref="SaveSettingsFormat"/>).
		/// </summary>
		public void SaveComponentSettings()
		{
			System.Diagnostics.Debug.WriteLine("Saving Configuration");

			using (System.IO.MemoryStream stream = new MemoryStream())
			{
				switch (this.saveSettingsFormat)
				{
					case SaveSettingsFormat.Binary:
					{
						// Save the component's properties to a new MemoryStream.
						//
						this.Save(stream, this.saveSettingsCatagories);

						// Save the component's properties as binary data 
						// into the ApplicationSettingsBase property.
						//
						stream.Position = 0;
						byte[] buffer = new byte[stream.Length];
						// A single Read is enough here because a MemoryStream hands back its whole
						// remaining length at once; the cast limits settings to 2 GB.
						stream.Read(buffer, 0, (int)stream.Length);

						this.Settings.BinaryData = buffer;

						// Save the ApplicationSettingsBase.
						//
						this.Settings.Save();
						break;
					}
					case SaveSettingsFormat.Xml:
					{
						// Save the component's properties to a new MemoryStream.
						//
						this.SaveAsXml(stream, this.saveSettingsCatagories);

						// Save the component's properties as xml data
						// into the ApplicationSettingsBase property.
						//
						stream.Position = 0;
						// The reader is left open so that the enclosing using block alone closes
						// the stream.
						StreamReader reader = new StreamReader(stream);
						this.Settings.XmlData = reader.ReadToEnd();

						// Save the ApplicationSettingsBase.
						//
						this.Settings.Save();
						break;
					}
				}
			}
		}

		[Infragistics.InfragisticsFeatureAttribute(Version="12.2", FeatureName = "Set ScrollBar Height and Width Implementation")]
		internal UltraWinScrollBar.ScrollBarLook GetScrollBarLookIfAllocated()
		{
			// Returns the field directly so callers can inspect the scroll bar look without
			// creating one.
			return this.scrollbarLook;
		}

		#region AppearanceHolders

		/// <hidden>
		/// Property: provides access to the underlying appearance holders.
		/// </hidden>
		protected Infragistics.Win.AppearanceHolder[] AppearanceHolders 
		{
			get 
			{
				if ( this.appearanceHolders == null )
				{
					// One holder slot is allocated for each value of the index enum, so the enum
					// values must stay a gap-free run from zero for the casts below to stay in
					// range.
					int indexes = Enum.GetValues( typeof( CalendarLookAppearanceIndex ) ).Length;

					this.appearanceHolders = new AppearanceHolder[ indexes ];
				}

				return this.appearanceHolders;
			}
		}

		/// <hidden>
		/// Method that determines if a certain appreance holder is valid
		/// </hidden>
		internal bool HasAppearance( CalendarLookAppearanceIndex index )
		{
			// Checks the field, not the property, so asking whether an appearance exists never
			// allocates the holder array.
			return ( null != this.appearanceHolders &&
				null != this.appearanceHolders[ (int)index ] &&
				this.appearanceHolders[ (int)index ].HasAppearance );
		}

		internal bool ShouldSerializeAppearance( CalendarLookAppearanceIndex index )
		{
			// HasAppearance is tested first so that GetAppearance does not create a holder just to
			// answer a serialization query.
			return ( this.HasAppearance( index ) &&
				this.GetAppearance( index ).ShouldSerialize() );
		}

		internal void ResetAppearance( CalendarLookAppearanceIndex index )
		{
			if ( null != this.appearanceHolders &&
				null != this.appearanceHolders[ (int)index ] )
			{
				this.appearanceHolders[ (int)index ].Reset();

				// A change is reported only when a holder existed to be reset.
				this.FireCalendarLookChangedHelper(null, AppearanceProps[(int)index].Id );
			}
		}

		internal AppearanceBase GetAppearance( CalendarLookAppearanceIndex index )
		{
			// Holders are created lazily and hooked once at creation, so each holder raises
			// sub-object changes to this component exactly once.
			if ( null == this.AppearanceHolders[ (int)index ] )
			{
				this.AppearanceHolders[ (int)index ] = new AppearanceHolder();


				this.AppearanceHolders[ (int)index ].SubObjectPropChanged += this.SubObjectPropChangeHandler;

			}

			// The collection is assigned on every access so the holder follows the current
			// Appearances collection.
			this.AppearanceHolders[ (int)index ].Collection = this.Appearances;
			return this.AppearanceHolders[ (int)index ].Appearance;
		}

		/// <summary>
		/// Gets the appearance object as referenced in its appearance holder (root) - returns null if not yet set.
		/// </summary>

		internal AppearanceBase GetRootAppearance( CalendarLookAppearanceIndex index )
		{
			// Unlike GetAppearance, this never creates a holder and returns null when none exists.
			if ( null == this.AppearanceHolders[ (int)index ])
			{
				return null;
			}

			return this.AppearanceHolders[ (int)index ].RootAppearance;
		}

		private void SetAppearance( CalendarLookAppearanceIndex index, AppearanceBase appearance )
		{
			int appearanceHolderIndex = (int)index;

			// Nothing happens, and no change is fired, when the same appearance is already held.
			if ( !( null != this.AppearanceHolders[ appearanceHolderIndex ] && this.AppearanceHolders[ appearanceHolderIndex ].HasAppearance ) ||
				appearance != this.AppearanceHolders[ appearanceHolderIndex ].Appearance )
			{
				if ( null == this.AppearanceHolders[ appearanceHolderIndex ] )
				{
					this.AppearanceHolders[ appearanceHolderIndex ] =
						new AppearanceHolder();
					// A new holder is hooked at creation only, matching GetAppearance, so a holder
					// is never subscribed twice.
					this.AppearanceHolders[ appearanceHolderIndex ].SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.AppearanceHolders[ appearanceHolderIndex ].Collection = this.Appearances;
				this.AppearanceHolders[ appearanceHolderIndex ].Appearance = appearance;

				// send out a generic message to notify listeners of the change
				//
				this.FireCalendarLookChangedHelper(null, AppearanceProps[ (int)index ].Id );
			}
		}

		#endregion AppearanceHolders

		/// <hidden>
		/// Provides access to the protected method inside the designer
		/// </hidden>
		internal bool IsDesignMode
		{
			get
			{
				return this.DesignMode;
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				// The flag is raised before saving and tearing down, so IsDisposedOrDisposing
				// reports true to any handler called back during cleanup; the finally clears it
				// even when cleanup throws.
				isDisposing = true;
				if( disposing )
				{
					// Save the UltraCalendarLook settings during disposal if they have been set to be saved
					//
					if (this.saveSettings)
					{
						// Settings are saved first, while every appearance and sub-look is still
						// attached, because saving reads them.
						this.SaveComponentSettings();
					}

					if( this.license != null )
					{
						license.Dispose();
						license = null;
					}
					if ( this.appearances != null )
					{
						// Each sub-object is unhooked before its field is cleared, so later
						// changes to it cannot call back into a disposed component.
						this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.appearances = null;
					}

					if ( this.appearanceHolders != null )
					{
						for (int i = 0; i < this.appearanceHolders.Length; i++ )
						{
							if ( this.appearanceHolders[ i ] != null )
							{
								this.appearanceHolders[ i ].SubObjectPropChanged -= this.SubObjectPropChangeHandler;

								this.appearanceHolders[ i ].Reset();
								this.AppearanceHolders[ i ] = null;
							}
						}
					}
					if ( this.daysOfMonthLook != null )
					{
						this.daysOfMonthLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.daysOfMonthLook = null;
					}

					if ( this.daysOfYearLook != null )
					{
						this.daysOfYearLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.daysOfYearLook = null;
					}

					if ( this.daysOfWeekLook != null )
					{
						this.daysOfWeekLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.daysOfWeekLook = null;
					}


					if ( this.monthsOfYearLook != null )
					{
						this.monthsOfYearLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.monthsOfYearLook = null;
					}


					if ( this.weeksOfYearLook != null )
					{
						this.weeksOfYearLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.weeksOfYearLook = null;
					}

					if ( this.scrollbarLook != null )
					{
						this.scrollbarLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
						this.scrollbarLook = null;
					}

					// Clearing the cached year looks drops all per-date week, month and day looks
					// at once.
					this.ResetYears();

					// detach ourself from the app-level events
					//
					this.HookColorSchemeChanged( false );
				}
				base.Dispose( disposing );
			}
			finally
			{
				isDisposing = false;
			}
			
			// Set only after the finally, so an exception during cleanup leaves the component not
			// marked as disposed.
			this.isDisposed = true;
		

        }

		internal bool IsDisposedOrDisposing
		{
			get
			{
				return this.isDisposed || this.isDisposing;
			}
		}

		/// <summary>
		/// Determines when properties should be serialized at design-time.
		/// </summary>
		protected bool ShouldSerialize( )
		{
			// The design-time serializer writes the component when any single appearance, look or
			// tag holds data.
			return ( this.ShouldSerializeActiveDayAppearance() ||
				this.ShouldSerializeAllDayEventAppearance() ||

                this.ShouldSerializeAlternateMonthAppearance() ||
				this.ShouldSerializeAlternateMonthDayAppearance() ||
				this.ShouldSerializeAlternateMonthHeaderAppearance() ||

                this.ShouldSerializeAppearances() ||
				this.ShouldSerializeAppointmentAppearance() ||

                this.ShouldSerializeDayAppearance() ||
				this.ShouldSerializeDayOfWeekHeaderAppearance() ||
				this.ShouldSerializeDayWithActivityAppearance() ||
				
                this.ShouldSerializeHolidayAppearance() ||
				
                this.ShouldSerializeMonthAppearance() ||
				this.ShouldSerializeMonthHeaderAppearance() ||

                this.ShouldSerializeNoteAppearance() ||

                this.ShouldSerializeSelectedAppointmentAppearance() ||
				this.ShouldSerializeSelectedDayAppearance() ||
				this.ShouldSerializeSelectedHolidayAppearance() ||
				this.ShouldSerializeSelectedNoteAppearance() ||

                this.ShouldSerializeTag() ||

				this.ShouldSerializeTrailingDayAppearance() || 
				
                this.ShouldSerializeDaysOfMonthLook() ||
				this.ShouldSerializeDaysOfWeekLook() ||
				this.ShouldSerializeDaysOfYearLook() ||
				this.ShouldSerializeWeeksOfYearLook () ||
				this.ShouldSerializeMonthsOfYearLook () ||

                this.ShouldSerializeCalendarLookStreamer() ||

				this.ShouldSerializeMonthDayAppearance() ||

				this.ShouldSerializeTodayAppearance() ||

				this.ShouldSerializeWeekAppearance() ||
				this.ShouldSerializeWeekHeaderAppearance() ||

				this.ShouldSerializeDayHeaderAppearance() ||
				this.ShouldSerializeAlternateMonthDayHeaderAppearance() ||

				this.ShouldSerializeOwnerHeaderAppearance() ||

				this.ShouldSerializeScrollBarLook() ||
				this.ShouldSerializeDayHeaderHotTrackingAppearance() ||
				this.ShouldSerializeWeekHeaderHotTrackingAppearance() );

		}

		internal System.Collections.Hashtable YearLookHash
		{
			get
			{
				// The cache is created on first access; code that must not allocate checks the
				// field instead.
				if ( null == this.yearLookHash )
					this.yearLookHash = new System.Collections.Hashtable( 20 );

				return this.yearLookHash;
			}
		}

		/// <summary>
		/// Property: provides access to the application settings interface.
		/// </summary>
		private UltraCalendarLookApplicationSettings Settings
		{
			get 
			{
				// The settings object is created once, with the settings key current at first
				// access.
				if ( this.settings == null )
					this.settings = new UltraCalendarLookApplicationSettings( this, this.settingsKey );

				return this.settings;
			}
		}

		#region ResolveColors

		/// <hidden>
		/// Resolves the back and fore colors that have not been set or resolved yet.
		/// </hidden>
		private void ResolveColors( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, Color backColor, Color foreColor )
		{
			// If the background color is neither already set or resolved, do the proper operations.
			//
			if ( ! appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) &&
				( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				// Only colours that are both unset and still requested are filled, so values set
				// by earlier steps are kept.
				appearance.BackColor = backColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			// If the foreground color is neither already set or resolved, do the proper operations.
			//
			if ( ! appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) &&
				( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
			{
				appearance.ForeColor = foreColor;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}
		}
		#endregion ResolveColors

		internal bool YearExists( int year )
		{
			// Years are keyed by their string form, so lookups must use ToString of the year and
			// not the integer.
			return this.yearLookHash != null && this.yearLookHash.ContainsKey( year.ToString() );
		}

	}
}
