/*
 * Resolves the AppearanceData used to draw the day view's all-day events (appointments and
 * holidays), the all-day event area, the hour and minute time slot labels, the time zone label and
 * the day headers. Each method reads the application styling role's resolution order and then asks
 * its sources in priority order: the style before, the control or CalendarLook appearances, the
 * style after, then defaults chosen by the resolved view style, and finally
 * ResolveControlAppearanceHelper. Every step fills only properties still flagged in requestedProps
 * and clears the flags it fills, so an earlier source always wins over a later one. Reordering the
 * steps therefore changes which appearance shows through.
 */
#region Using directives
using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Touch;
using Infragistics.Shared.Serialization;

using Infragistics.Win.UltraWinSchedule.DayView;
using System.Runtime.InteropServices;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using System.Security.Permissions;
using TreeNode = System.Windows.Forms.TreeNode;
using Infragistics.Win.Printing;
#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A Windows Forms control for visualizing the contents of an <see cref="UltraCalendarDataProvider"/> in a week based fashion,
	/// with appointments arranged according to day and time.
	/// </summary>
	/// <seealso cref="UltraWeekView"/>
	/// <seealso cref="UltraMonthViewMulti"/>
	/// <seealso cref="UltraMonthViewSingle"/>
	public partial class UltraDayView : ControlWithActivityBase, IUltraLicensedComponent,
		ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient, IGestureConsumer
	{
        #region Methods

        #region Protected

		#region ResolveAllDayEventAppearance

		/// <summary>
		/// Builds the appearance of one all-day item, which is matched as an Appointment or a
		/// Holiday; any other object gets only the view-style defaults. Each state runs the same
		/// three steps: style before, control appearance, style after. The edit-mode state comes
		/// first, then the selected state, then the normal state, so edit and selection settings
		/// override the normal ones. excludedProps are removed from the request only after the
		/// item's own sources run, so they can still come from those sources but never from the
		/// defaults at the end.
		/// </summary>
		internal void ResolveAllDayEventAppearance(object allDayEvent, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool includeEditAppearance, ref AppearancePropFlags excludedProps)
		{
			// With no UltraDayViewRole, both style steps are skipped and only control information
			// is used.
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			// Get the object or state being drawn.
			UIRole unresolvedRole = null;
			RoleState resolvedState = RoleState.Normal;

			if (null != role)
			{
				// The resolution order says whether the application style is applied before the
				// control's own appearances, after them, or both, and whether control appearances
				// are used at all.
				ResolutionOrderInfo resInfo = role.GetResolutionOrderInfo();
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfo = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;
			}

			UltraCalendarLook look = this.CalendarLook;
			
			// AS 4/3/07 BR20896
			// Cache this off - we were hitting it numerous times in this method below.
			//
			ViewStyle viewStyleResolved = this.ViewStyleResolved;
			// The cached view style drives the fallback colors below; Office2007 is tested
			// separately after the per-item sources have run.
			bool isOffice2003 = viewStyleResolved == ViewStyle.Office2003;
			bool isVisualStudio2005 = viewStyleResolved == ViewStyle.VisualStudio2005;

			IEmbeddableEditorOwner embeddableEditorOwner = this;
			Appointment apt = allDayEvent as Appointment;
			// At most one of apt and hol is non-null, because each is an as-cast of the same
			// object.
			Holiday hol = allDayEvent as Holiday;

			// AS 5/6/03 - FxCop - Preferred Culture
			// Moved the selected to a local variable since we want to 
			// use it a couple times.
			//
			bool isSelected = (null != apt && apt.IsSelected) || (null != hol && hol.IsSelected);

			// AS 4/3/07 BR20896
			// Cache off whether the item is active.
			//
			bool isActive = apt != null && embeddableEditorOwner.IsActivityInEditMode(apt);

			// Appointments use the all-day event role and fall back through the edit, selected,
			// appointment, all-day event and appointment-look appearances.
			if ( null != apt )
			{
				unresolvedRole = null != role ? role.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleAllDayEvent ) : null;

				// Edit-mode settings apply only when the caller asks for them and the appointment
				// is in edit mode in the embeddable editor.
				if ( includeEditAppearance && isActive )
				{
					// The alignment is forced without checking HasPropertyBeenSet and before any
					// source runs, so in edit mode it overrides every style and appearance. For
					// example, a request that includes TextHAlign always ends with HAlign.Left.
					if ( ( requestedProps & AppearancePropFlags.TextHAlign ) == AppearancePropFlags.TextHAlign )
					{
						appearance.TextHAlign = HAlign.Left;
						requestedProps &= ~AppearancePropFlags.TextHAlign;
					}

					if ( ( requestedProps & AppearancePropFlags.TextVAlign ) == AppearancePropFlags.TextVAlign )
					{
						appearance.TextVAlign = VAlign.Middle;
						requestedProps &= ~AppearancePropFlags.TextVAlign;
					}

					resolvedState = RoleState.EditMode;

					if ( useStyleBefore )
						ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

					if ( useControlInfo && this.HasEditAppearance )
						this.EditAppearance.MergeData( ref appearance, ref requestedProps );

					if ( useStyleAfter )
						ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);
				}

				if ( isSelected )
				{
					resolvedState = RoleState.Selected;

					if ( useStyleBefore )
						ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

					if ( useControlInfo )
						if (look.HasSelectedAppointmentAppearance)
							look.SelectedAppointmentAppearance.MergeData( ref appearance, ref requestedProps );
						
					if ( useStyleAfter )
						ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);
	
					// Selected items get a background even when no selected appearance sets one. A
					// selected Office2003 appointment that is not in edit mode gets
					// SystemColors.Control, and one in edit mode gets SystemColors.Window.
					if ( (requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor
						&& !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					{
						if ( !isActive )
						{
							if ( isOffice2003 || isVisualStudio2005 )
								appearance.BackColor = SystemColors.Control;
							else
								appearance.BackColor = Color.White;
						}
						else
							appearance.BackColor = SystemColors.Window;

						requestedProps &= ~AppearancePropFlags.BackColor;
					}
				}

				// The appointment's own appearance is resolved before the look-wide all-day event
				// appearance, so per-appointment settings win.
				if (useControlInfo )
					if (apt.HasAppearance)
						apt.ResolveAppearance(ref appearance, ref requestedProps);

				if ( useControlInfo )
					if( look.HasAllDayEventAppearance )
						look.AllDayEventAppearance.MergeData(ref appearance, ref requestedProps);

				// Switching back to the normal state lets the styles resolve the appointment's
				// normal role settings for anything still requested.
				resolvedState = RoleState.Normal;

				if ( useStyleBefore )
					ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

				if ( useControlInfo && look.HasAppointmentAppearance )
					look.AppointmentAppearance.MergeData(ref appearance, ref requestedProps);
				
				if ( useStyleAfter )
					ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);
			}
			else if ( null != hol )
			{
				// Holidays use the holiday role and follow the same order without an edit-mode
				// step.
				unresolvedRole = null != role ? role.GetRole( ScheduleControlBaseApplicationStylingRole.ScheduleHoliday ) : null;

				if ( isSelected )
				{
					resolvedState = RoleState.Selected;

					if ( useStyleBefore )
						ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);
						
					if ( useControlInfo )
						if (CalendarLook.HasSelectedHolidayAppearance)
							look.SelectedHolidayAppearance.MergeData( ref appearance, ref requestedProps );
						
					if ( useStyleAfter )
						ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

					// Unlike appointments, a selected holiday always gets Control under Office2003
					// or VisualStudio2005, and White under other view styles.
					if ( (requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor
						&& !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
					{
						if ( isOffice2003 || isVisualStudio2005 )
							appearance.BackColor = SystemColors.Control;
						else
							appearance.BackColor = Color.White;
						requestedProps &= ~AppearancePropFlags.BackColor;
					}
				}

				// The holiday's own appearance is merged before the look's HolidayAppearance, so
				// per-holiday settings win.
				if ( useControlInfo )
					if (hol.HasAppearance)
						hol.Appearance.MergeData(ref appearance, ref requestedProps);

				resolvedState = RoleState.Normal;

				if ( useStyleBefore )
					ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

				if ( useControlInfo && look.HasHolidayAppearance )
					look.HolidayAppearance.MergeData(ref appearance, ref requestedProps);
				
				if ( useStyleAfter )
					ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);
			}

			// we don't want to resolve the ones already resolved
			requestedProps &= ~excludedProps;

			//  BF 3.12.03  offset which is used by resolveing appearance.
			//  Used by SetFontPropertyValues()
			AppearanceData tmpData = new AppearanceData();

			// Office2007 takes its colors from an Outlook 2007 color scheme, which is merged
			// before the generic defaults below so the scheme colors win.
			bool isOffice2007 = this.ViewStyleResolved == ViewStyle.Office2007;

			if (isOffice2007)
			{
				// The owner's scheme is used only for appointments and only when the view is
				// grouped; holidays and ungrouped views use the default scheme.
				Owner owner = apt != null && this.GroupingStyle != DayViewGroupingStyle.NoGrouping ? apt.Owner : null;

				Outlook2007ColorSchemeCollection col = look.Outlook2007ColorSchemes;
				Outlook2007ColorScheme colorScheme = owner != null ? owner.GetResolvedOutlook2007ColorScheme(col) : col.DefaultScheme;

				if (apt != null)
				{
					tmpData.BackColor = colorScheme.AppointmentBackColor;
					tmpData.BackColor2 = colorScheme.AppointmentBackColor2;
					// A selected item gets a black border instead of the scheme's border color.
					tmpData.BorderColor = isSelected ? Color.Black : colorScheme.AppointmentBorderColor;
				}
				else
				{
					tmpData.BackColor = colorScheme.HolidayBackColor;
					tmpData.BackColor2 = colorScheme.HolidayBackColor2;
					tmpData.BorderColor = isSelected ? Color.Black : colorScheme.HolidayBorderColor;
				}

				// Items in edit mode, and all items under high contrast, are drawn flat with no
				// gradient.
				tmpData.BackGradientStyle = isActive || Utilities.IsHighContrast ? GradientStyle.None : GradientStyle.Vertical;

				// set the properties which should have a consistent value in this style
				tmpData.FontData.Bold = DefaultableBoolean.True;

				// tmpData is reused for the following merges, so values it already holds are
				// offered again; only properties still requested can take them.
				AppearanceData.Merge(ref appearance, ref tmpData, ref requestedProps);
			}

			// These fallback background colors are the reverse of the selected ones: White under
			// Office2003 or VisualStudio2005, and Control under other view styles.
			if (viewStyleResolved == ViewStyle.Office2003 || viewStyleResolved == ViewStyle.VisualStudio2005)
				tmpData.BackColor = Color.White;
			else
				tmpData.BackColor = SystemColors.Control;

			tmpData.BorderColor	= SystemColors.WindowFrame;

			// AS 5/10/06 BR12154 V6.2 Style Framework
			tmpData.TextHAlign = HAlign.Center;
			tmpData.TextVAlign = VAlign.Middle;
			tmpData.ImageHAlign = HAlign.Left;
			tmpData.ImageVAlign = VAlign.Top;
			AppearanceData.Merge(ref appearance, ref tmpData, ref requestedProps );

			// set the remaining defaults
			this.ResolveControlAppearanceHelper( ref appearance, ref requestedProps, role );

			tmpData.ForeColor = SystemColors.WindowText;
			// The font name and size come from the all-day event element's constants and reach
			// only font properties that nothing above has filled.
			tmpData.FontData.Name			= AllDayEventUIElement.FONT_NAME;
			tmpData.FontData.SizeInPoints	= AllDayEventUIElement.FONT_SIZE;
			tmpData.BackColorAlpha			= Alpha.Opaque;
			tmpData.ForegroundAlpha			= Alpha.Opaque;
			AppearanceData.Merge( ref appearance, ref tmpData, ref requestedProps );
		}

		#endregion //ResolveAllDayEventAppearance

		#region ResolveAllDayEventAreaAppearance

		/// <summary>
		/// Resolves the area with full defaults for the unselected case.
		/// </summary>
		internal void ResolveAllDayEventAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.ResolveAllDayEventAreaAppearance(ref appearance, ref requestedProps, false, true);
		}

		/// <summary>
		/// Resolves the all-day event area through the area role, the selected visible day
		/// appearance or the area appearance, and then the view-style defaults. When
		/// resolveWithUltimateDefaults is false, the method stops after the style and control
		/// sources, so a caller can apply its own defaults.
		/// </summary>
		internal void ResolveAllDayEventAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool isSelected, bool resolveWithUltimateDefaults)
		{	
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			// Get the object or state being drawn.
			UIRole unresolvedRole = null;
			RoleState resolvedState = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resInfo = role.GetResolutionOrderInfo();
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfo = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;

				// The role is looked up only when a styling role exists; otherwise unresolvedRole
				// stays null.
				unresolvedRole = role.GetRole(DayViewApplicationStylingRole.DayViewAllDayEventArea);
			}

			// We should never request these
			requestedProps &= ~AppearancePropFlags.FontData;

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

			if (useControlInfo)
			{
				// The selected appearance is chosen over the area appearance, not merged with it.
				// A selected day with no SelectedVisibleDayAppearance falls through to the area
				// appearance.
				if (isSelected && this.HasSelectedVisibleDayAppearance )
					this.SelectedVisibleDayAppearance.MergeData(ref appearance, ref requestedProps);
				else if( HasAllDayEventAreaAppearance )
					this.AllDayEventAreaAppearance.MergeData(ref appearance, ref requestedProps);
			}
			
			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

			// The method returns early when nothing is left to resolve, or when the caller wants
			// only the style and control layers.
			if (requestedProps == AppearancePropFlags.Empty || false == resolveWithUltimateDefaults)
				return;

			UltraCalendarLook look = this.CalendarLook;
			// None colors should look like SystemColors.Control in Windows XP 
			// Similar to QandB style, but should not have 3D border.

			// AS 4/3/07 BR20896
			// Cache this off since we access it a few times.
			//
			ViewStyle viewStyleResolved = this.ViewStyleResolved;
			bool isOffice2003 = viewStyleResolved == ViewStyle.Office2003;
			bool isVisualStudio2005 = viewStyleResolved == ViewStyle.VisualStudio2005;

			AppearancePropFlags flag = AppearancePropFlags.BackColor;
			if ( (requestedProps & flag) == flag
				&& !appearance.HasPropertyBeenSet( flag ) )
			{
				// The default area background under VisualStudio2005 is the toolbox group header
				// color; every other view style uses ControlDark.
				if (isVisualStudio2005)
					appearance.BackColor = VisualStudio2005ColorTable.Colors.ToolboxGroupHeaderBackColor;
				else
					appearance.BackColor = SystemColors.ControlDark;

				requestedProps &= ~flag;
			}

			flag = AppearancePropFlags.BorderColor;
			if ((requestedProps & flag) == flag
				&& !appearance.HasPropertyBeenSet(flag))
			{
				if (isOffice2003 || isVisualStudio2005)
					appearance.BorderColor = SystemColors.WindowText;
				else
					appearance.BorderColor = SystemColors.ControlDarkDark;

				requestedProps &= ~flag;
			}

			flag = AppearancePropFlags.BackColorAlpha;
			if ((requestedProps & flag) == flag
				&& !appearance.HasPropertyBeenSet(flag))
			{
				appearance.BackColorAlpha = Alpha.Opaque;
				requestedProps &= ~flag;
			}

			flag = AppearancePropFlags.BackGradientStyle;
			if ((requestedProps & flag) == flag
				&& !appearance.HasPropertyBeenSet(flag))
			{
				appearance.BackGradientStyle = GradientStyle.None;
				requestedProps &= ~flag;
			}

			// The 3D border base color is dropped from the request, so no later step, including
			// the control helper, supplies it.
			if ((requestedProps & AppearancePropFlags.BorderColor3DBase) != AppearancePropFlags.Empty)
				requestedProps &= ~AppearancePropFlags.BorderColor3DBase;

			if ((requestedProps & AppearancePropFlags.BorderColor3DBase) != AppearancePropFlags.Empty )
				requestedProps &= ~AppearancePropFlags.BorderColor3DBase;

			// Any property still requested after the area defaults is filled by the control-level
			// helper.
			this.ResolveControlAppearanceHelper( ref appearance, ref requestedProps, role );
		}

		/// <summary>
		/// Resolves the area for one date and owner. Under Office2007, the style and control layers
		/// run first without defaults, and the owner's color scheme then supplies the background
		/// and border. Other view styles do not use the area role or area appearance on this path.
		/// </summary>
		internal void ResolveAllDayEventAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, DateTime date, Owner owner, bool isSelected)
		{
			UltraCalendarLook look = this.CalendarLook;
			ViewStyle areaStyle = this.ViewStyleResolved;
			bool isOffice2007 = areaStyle == ViewStyle.Office2007;
            // This is a plain equality test, so the date must carry no time of day to count as
            // today.
            bool isCurrentDay = date == DateTime.Today;

			Outlook2007ColorSchemeCollection col = look.Outlook2007ColorSchemes;
			// colorScheme is null outside Office2007 and is read only on the Office2007 paths.
			Outlook2007ColorScheme colorScheme = isOffice2007 ? (owner != null ? owner.GetResolvedOutlook2007ColorScheme( col ) : col.DefaultScheme) : null;

			if (isOffice2007)
			{
				// Passing false stops the inner call before its ControlDark and border defaults,
				// so the scheme colors below can fill those properties instead.
				this.ResolveAllDayEventAreaAppearance(ref appearance, ref requestedProps, isSelected, false);

				if (((long)requestedProps & (long)AppearancePropFlags.BackColor) == (long)AppearancePropFlags.BackColor 
					&& !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
				{
					// The background depends only on selection, and the border depends only on
					// whether the date is today.
					appearance.BackColor = isSelected ? colorScheme.SelectedAllDayEventAreaBackColor : colorScheme.AllDayEventAreaBackColor;
					requestedProps &= ~AppearancePropFlags.BackColor;
				}

				if (((long)requestedProps & (long)AppearancePropFlags.BorderColor) == (long)AppearancePropFlags.BorderColor
					&& !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
				{
					appearance.BorderColor = isCurrentDay ? colorScheme.CurrentDayBorderColor : colorScheme.DayBorderColor;
					requestedProps &= ~AppearancePropFlags.BorderColor;
				}
			}
			else // non-office2007
			{
				if (isSelected)
				{
					// Selected days merge the selected visible day appearance first. White then
					// fills any background it left unset, because isOffice2007 is false on this
					// branch.
					if (this.HasSelectedVisibleDayAppearance)
						this.SelectedVisibleDayAppearance.MergeData(ref appearance, ref requestedProps);

					AppearancePropFlags flag = AppearancePropFlags.BackColor;
					if (((long)requestedProps & (long)flag) == (long)flag
						&& !appearance.HasPropertyBeenSet(flag))
					{
						appearance.BackColor = isOffice2007 ? colorScheme.SelectedAllDayEventAreaBackColor : Color.White;
						requestedProps &= ~flag;
					}

					flag = AppearancePropFlags.BackGradientStyle;
					// The gradient is cleared whenever it has not been set, whether or not it was
					// requested.
					if (!appearance.HasPropertyBeenSet(flag))
					{
						appearance.BackGradientStyle = GradientStyle.None;
						requestedProps &= ~flag;
					}

					flag = AppearancePropFlags.BorderColor3DBase;
					if (((long)requestedProps & (long)flag) == (long)flag)
						requestedProps &= ~flag;

					flag = AppearancePropFlags.BorderColor3DBase; 
					if (((long)requestedProps & (long)flag) == (long)flag)
						requestedProps &= ~flag;

					// The control's general Appearance is merged last for selected days, after the
					// forced defaults above, so it supplies only properties they did not fill.
					if (this.HasAppearance)
						this.Appearance.MergeData(ref appearance, ref requestedProps);
				}
				else
				{
					AppearancePropFlags flag = AppearancePropFlags.BackColor;
					if ((requestedProps & flag) == flag
						&& !appearance.HasPropertyBeenSet(flag))
					{
						// Unselected days default to a transparent background, so whatever lies
						// beneath shows through; nothing else is resolved for them here.
						appearance.BackColor = Color.Transparent;
						requestedProps &= ~flag;
					}
				}
			}			
		}

		#endregion //ResolveAllDayEventAreaAppearance

		#region ResolveHourElementAppearance

		// AS 9/15/03 DNF269
		// Added an overload to allow an implicit control to ignore the large font setting
		// since on Win NT machines the large font was causing exceptions. Initially caught
		// while drawing the HourMinuteElement.
		//
		internal void ResolveHourElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Resolves the hour element with the large font allowed.
			this.ResolveHourElementAppearance(ref appearance, ref requestedProps, true);
		}

		/// <summary>
		/// Resolves the hour label of a time slot through the time slot descriptor role and
		/// appearance, then applies the hour element's font defaults. The large font is used only
		/// when the caller allows it and UseLargeFontOnHourElement is true.
		/// </summary>
		internal void ResolveHourElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool allowLargeFont)
		{
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			UIRole unresolvedRole = null;
			RoleState resolvedState = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resInfo = role.GetResolutionOrderInfo();
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfo = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;

				unresolvedRole = role.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotDescriptor );
			}

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

			if (useControlInfo && this.HasTimeSlotDescriptorAppearance)
				this.TimeSlotDescriptorAppearance.MergeData(ref appearance, ref requestedProps);

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

			bool useLargeName = allowLargeFont && this.UseLargeFontOnHourElement;
			// The font defaults come before the control helper, so they win over control-level
			// fonts for any font property the styles and appearance left unset.
			HourUIElement.SetFontAppearanceDefaults(useLargeName, ref appearance, ref requestedProps);

			this.ResolveControlAppearanceHelper( ref appearance, ref requestedProps, role );
		}

		#endregion //ResolveHourElementAppearance
		
		#region ResolveMinuteElementAppearance

		/// <summary>
		/// Resolves the minute label of a time slot through the same role and appearance as the
		/// hour element, always with the normal-size font defaults.
		/// </summary>
		internal void ResolveMinuteElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{	
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			UIRole unresolvedRole = null;
			RoleState resolvedState = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resInfo = role.GetResolutionOrderInfo();
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfo = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;

				unresolvedRole = role.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotDescriptor);
			}

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

			if (useControlInfo && this.HasTimeSlotDescriptorAppearance)
				this.TimeSlotDescriptorAppearance.MergeData(ref appearance, ref requestedProps);

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

			//  BF 12/15/03	NA 1.2 Font Size, Exhange-Like Styling 
			//  Tweaked from QandB look the time slot descriptor appearances.
			//  In this version, both the MinuteElement AND HourElement use the same defaults.  Previously the MinuteElement
			//  inherited the defaults, and did not override them.  The defaults now are set here:
			HourUIElement.SetFontAppearanceDefaults(false, ref appearance, ref requestedProps);

			this.ResolveControlAppearanceHelper( ref appearance, ref requestedProps, role );
		}

		#endregion //ResolveMinuteElementAppearance

		#region ResolveTimeZoneLabelElementAppearance // CB RC 5/22/03

		/// <summary>
		/// Resolves the time zone label through the time slot descriptor role and appearance, then
		/// applies the normal font defaults and the label's own alignment and trimming.
		/// </summary>
		internal void ResolveTimeZoneLabelElementAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			// Get the object or state being drawn.
			UIRole unresolvedRole = null;
			RoleState resolvedState = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resInfo = role.GetResolutionOrderInfo();
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfo = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;

				unresolvedRole = role.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotDescriptor);
			}

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

			if (useControlInfo && this.HasTimeSlotDescriptorAppearance)
				this.TimeSlotDescriptorAppearance.MergeData(ref appearance, ref requestedProps);

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

			HourUIElement.SetFontAppearanceDefaults(false, ref appearance, ref requestedProps);

			if ((requestedProps & AppearancePropFlags.TextHAlign) != AppearancePropFlags.Empty
				&& !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
			{
				// Left and bottom alignment place the label in the lower-left corner of its
				// element unless a style or appearance has set the alignment.
				appearance.TextHAlign = HAlign.Left;
				requestedProps &= ~AppearancePropFlags.TextHAlign;
			}			

			if ((requestedProps & AppearancePropFlags.TextVAlign) != AppearancePropFlags.Empty
				&& !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
			{
				appearance.TextVAlign = VAlign.Bottom;
				requestedProps &= ~AppearancePropFlags.TextVAlign;
			}

			if ((requestedProps & AppearancePropFlags.TextTrimming) != AppearancePropFlags.Empty
				&& !appearance.HasPropertyBeenSet(AppearancePropFlags.TextTrimming))
			{
				// Character trimming cuts a long zone name at a character boundary when it does
				// not fit.
				appearance.TextTrimming = TextTrimming.Character;
				requestedProps &= ~AppearancePropFlags.TextTrimming;
			}

			// The control helper runs before the Office2007 foreground color, so that color
			// applies only if the helper leaves ForeColor requested.
			this.ResolveControlAppearanceHelper( ref appearance, ref requestedProps, role );

			bool isOffice2007			= this.ViewStyleResolved == ViewStyle.Office2007;
			// scheme is null outside Office2007 and is dereferenced only inside the Office2007
			// block.
			Outlook2007ColorScheme scheme = isOffice2007 ? this.CalendarLook.Outlook2007ColorSchemes.DefaultScheme : null;

			if (isOffice2007)
			{
				AppearancePropFlags flag = AppearancePropFlags.ForeColor;

				if (((long)requestedProps & (long)flag) == (long)flag
					&& !appearance.HasPropertyBeenSet(flag))
				{
					// The label's text uses the default scheme's control border color, never an
					// owner's scheme.
					appearance.ForeColor = scheme.ControlBorderColor;
					requestedProps &= ~flag;
				}
			}
		}

		#endregion //ResolveTimeZoneLabelElementAppearance

		#region ResolveDayHeaderAppearance

		internal void ResolveDayHeaderAppearance(DateTime date, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Resolves a header with no owner and no hot tracking.
			this.ResolveDayHeaderAppearance(date, ref appearance, ref requestedProps, null, false);
		}

		/// <summary>
		/// Resolves the actual property value of the element.
		/// </summary>
		/// <param name="date">Indicates the day of the header.</param>
		/// <param name="appearance"><see cref="AppearanceData"/> being resolved.</param>
		/// <param name="requestedProps">Indicates the set of properties that are being resolved.</param>
		/// <param name="owner">Optional Owner instance to determining the appearance.</param>
		/// <param name="isHotTracking">Indicates if the header is being hottracked.</param>
		protected internal override void ResolveDayHeaderAppearance(DateTime date, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, Owner owner, bool isHotTracking)
		{
			// Resolves one day header. The hot-tracked state comes first, then the normal state
			// with the today header, then the per-date look and the day header appearance, then
			// view-style defaults, the control helper, the grouping font rule and the final
			// alignment, color and font defaults. Today's header uses the current-day role; other
			// days use the ordinary day header role.
			UltraCalendarLook look = this.CalendarLook;
			ViewStyle areaStyle = this.ViewStyleResolved;
			bool isOffice2003 = areaStyle == ViewStyle.Office2003;
			bool isVisualstudio2005 = areaStyle == ViewStyle.VisualStudio2005;

            // Only the date part is compared here, so any time of day on today's date still counts
            // as today.
            bool isCurrentDay = date.Date == DateTime.Today;
            // MD 8/26/08 - Office 2007 Beta 2 Update
			bool isOffice2007 = areaStyle == ViewStyle.Office2007;

			UltraDayViewRole role = this.ComponentRole as UltraDayViewRole;
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;

			// Get the object or state being drawn.
			UIRole unresolvedRole = null;
			RoleState resolvedState = RoleState.Normal;

			if (null != role)
			{
				ResolutionOrderInfo resInfo = role.GetResolutionOrderInfo();
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfo = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;

                unresolvedRole = isCurrentDay ?
                    role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleCurrentDayHeader) :
                    role.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader);
            }

			// hottrackable
			if (isHotTracking)
			{
				// The hot-tracked role state and the look's hot-tracking appearance come first, so
				// while the header is hot tracked they win over every normal-state setting.
				resolvedState = RoleState.HotTracked;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

				if (useControlInfo && look.HasDayHeaderHotTrackingAppearance)
					look.DayHeaderHotTrackingAppearance.MergeData(ref appearance, ref requestedProps);

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);
			}

			// today
			resolvedState = RoleState.Normal;

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

			// The today appearance is merged only for the current day, while the style steps
			// around it still run for every day.
			if (isCurrentDay && useControlInfo && look.HasTodayHeaderAppearance)
				look.TodayHeaderAppearance.MergeData(ref appearance, ref requestedProps);

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(unresolvedRole, resolvedState, ref appearance, ref requestedProps);

            if (isCurrentDay && !isOffice2007)
			{
				// The gradient today header applies only under Office2003 or VisualStudio2005 with
				// themes active, and only for properties nothing earlier set.
				if ((isOffice2003 || isVisualstudio2005) && this.ThemesActive)
				{
					AppearancePropFlags flag = AppearancePropFlags.BackColor;
					if ((requestedProps & flag) != AppearancePropFlags.Empty
						&& !appearance.HasPropertyBeenSet(flag))
					{
						appearance.BackColor = isOffice2003 ? SystemColors.Control : VisualStudio2005ColorTable.Colors.DockManagerTabAreaGradientLight;
						requestedProps &= ~flag;
					}

					flag = AppearancePropFlags.BackColor2;
					if ((requestedProps & flag) != AppearancePropFlags.Empty
						&& !appearance.HasPropertyBeenSet(flag))
					{
						appearance.BackColor2 = isOffice2003 ? Outlook2003Colors.GetTodayHeaderBackColor2(SystemColors.Control)
							: VisualStudio2005ColorTable.Colors.HighlightMouseDownGradientLight;
						requestedProps &= ~flag;
					}

					flag = AppearancePropFlags.BackGradientStyle;
					if ((requestedProps & flag) != AppearancePropFlags.Empty
						&& !appearance.HasPropertyBeenSet(flag))
					{
						appearance.BackGradientStyle = GradientStyle.Vertical;
						requestedProps &= ~flag;
					}
				}
			}

			if (useControlInfo)
			{
				// A MinValue date skips the per-date look resolution, but the general day header
				// appearance below still applies.
				if (date != DateTime.MinValue)
				{
					look.ResolveDayViewDayHeaderAppearance( date, ref appearance, ref requestedProps );
				}
			}

			if (useControlInfo && this.CalendarLook.HasDayHeaderAppearance)
				look.DayHeaderAppearance.MergeData(ref appearance, ref requestedProps);

			if (isOffice2007)
			{
				Outlook2007ColorSchemeCollection col = look.Outlook2007ColorSchemes;
				bool isGroupByOwnerWithinDate = this.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate;
				// Under OwnerWithinDate grouping, headers always use the default scheme, even when
				// an owner is passed.
				Outlook2007ColorScheme colorScheme = owner != null && !isGroupByOwnerWithinDate ? owner.GetResolvedOutlook2007ColorScheme(col) : col.DefaultScheme;

				AppearanceData adOffice2007 = new AppearanceData();
				ScheduleDrawUtility.SetDayHeaderAppearancePropertyDefaultValuesOffice2007( colorScheme, isCurrentDay, isHotTracking, ref adOffice2007 );

                VisibleDay visibleDay = this.visibleDays != null ? this.visibleDays[date] : null;
                // The visible day text is looked up only when visibleDays exists; a missing entry
                // gives an empty string.
                string visibleDayText = visibleDay != null ? visibleDay.Text : string.Empty;
                string totalText = this.dayTextFormat != null ? this.dayTextFormat : string.Empty;
                // if the day text is customized, the default font is not bold
                if (totalText.Length > 0 || visibleDayText.Length > 0)
                    adOffice2007.FontData.Bold = DefaultableBoolean.False;

				AppearanceData.Merge( ref appearance, ref adOffice2007, ref requestedProps );
			}
			else
			{
				AppearancePropFlags flag = AppearancePropFlags.BackColor;
				if ((requestedProps & flag) == flag
					&& !appearance.HasPropertyBeenSet(flag))
				{
					// Outside Office2007, the header background defaults to the light toolbar
					// gradient color under VisualStudio2005 and to Control otherwise. Only
					// VisualStudio2005 also gets the dark second color and a vertical gradient.
					appearance.BackColor = isVisualstudio2005 ? VisualStudio2005ColorTable.Colors.ToolbarGradientLight : SystemColors.Control;
					requestedProps &= ~flag;
				}

				if (isVisualstudio2005)
				{
					flag = AppearancePropFlags.BackColor2;
					if ((requestedProps & flag) == flag
						&& !appearance.HasPropertyBeenSet(flag))
					{
						appearance.BackColor2 = VisualStudio2005ColorTable.Colors.ToolbarGradientDark;
						requestedProps &= ~flag;
					}
				}

				flag = AppearancePropFlags.BackColorAlpha;
				if ((requestedProps & flag) == flag
					&& !appearance.HasPropertyBeenSet(flag))
				{
					appearance.BackColorAlpha = Alpha.Opaque;
					requestedProps &= ~flag;
				}

				flag = AppearancePropFlags.BackGradientStyle;
				if ((requestedProps & flag) == flag
					&& !appearance.HasPropertyBeenSet(flag))
				{
					appearance.BackGradientStyle = isVisualstudio2005 ? GradientStyle.Vertical : GradientStyle.None;
					requestedProps &= ~flag;
				}

				// The 3D border base color is removed from the request, so the control helper
				// cannot supply it.
				if ((requestedProps & AppearancePropFlags.BorderColor3DBase) != AppearancePropFlags.Empty)
					requestedProps &= ~AppearancePropFlags.BorderColor3DBase;

				if ((requestedProps & AppearancePropFlags.BorderColor3DBase) != AppearancePropFlags.Empty)
					requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
			}
			
			// setting the remaining defaults
			this.ResolveControlAppearanceHelper( ref appearance, ref requestedProps, role );

			// AS 3/23/05 - spec change
			// Instead of forcing the grouping style, we want to make the default font bold
			if ( useControlInfo )
			{
				if ( this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate )
				{
					// Under OwnerWithinDate grouping, bold becomes the default for headers whose
					// bold setting no source has set.
					AppearancePropFlags flag = AppearancePropFlags.FontBold;

					if ((requestedProps & flag) != AppearancePropFlags.Empty
						&& !appearance.HasPropertyBeenSet(flag))
					{
						// AS 3/23/05 - Spec change - Bold should be the default
						appearance.FontData.Bold = DefaultableBoolean.True;
						requestedProps &= ~flag;
					}
				}
				else if (this.groupingStyle == DayViewGroupingStyle.DateWithinOwner )
				{
					// AS 3/23/05 - Spec change
					// We don't want to control the fonts in this scenario.
					//
					requestedProps &= ~AppearancePropFlags.FontBold;
				}
			}

			AppearancePropFlags appearanceFlag;

			appearanceFlag = AppearancePropFlags.TextHAlign;			
			if ((requestedProps & appearanceFlag) != AppearancePropFlags.Empty 
				&& !appearance.HasPropertyBeenSet(appearanceFlag))
			{
				// Office2007 headers align text left and to the bottom; other view styles center
				// it both ways.
				if (isOffice2007)
					appearance.TextHAlign = HAlign.Left;
				else
					appearance.TextHAlign = HAlign.Center;				

				requestedProps &= ~appearanceFlag;
			}

			appearanceFlag = AppearancePropFlags.TextVAlign;			
			if ((requestedProps & appearanceFlag) != AppearancePropFlags.Empty 
				&& !appearance.HasPropertyBeenSet(appearanceFlag))
			{
				// The day and month text should appear on the same line
				if (isOffice2007)
					appearance.TextVAlign = VAlign.Bottom;
				else
					appearance.TextVAlign = VAlign.Middle;				

				requestedProps &= ~appearanceFlag;
			}

			appearanceFlag = AppearancePropFlags.ImageHAlign;			
			if ((requestedProps & appearanceFlag) != AppearancePropFlags.Empty 
				&& !appearance.HasPropertyBeenSet(appearanceFlag))
			{
				appearance.ImageHAlign = HAlign.Left;

				requestedProps &= ~appearanceFlag;
			}

			appearanceFlag = AppearancePropFlags.ImageVAlign;			
			if ((requestedProps & appearanceFlag) != AppearancePropFlags.Empty 
				&& !appearance.HasPropertyBeenSet(appearanceFlag))
			{
				appearance.ImageVAlign = VAlign.Middle;

				requestedProps &= ~appearanceFlag;
			}

			appearanceFlag = AppearancePropFlags.ForeColor;
			if ((requestedProps & appearanceFlag) != AppearancePropFlags.Empty 
				&& !appearance.HasPropertyBeenSet(appearanceFlag))
			{
				// In high contrast mode the header text defaults to the highlight text color
				// instead of the control text color.
				if (Utilities.IsHighContrast)
					appearance.ForeColor = SystemColors.HighlightText;
				else
					appearance.ForeColor = SystemColors.ControlText;

				requestedProps &= ~appearanceFlag;
			}

			appearanceFlag = AppearancePropFlags.BorderColor;
			if ((requestedProps & appearanceFlag) == appearanceFlag 
				&& !appearance.HasPropertyBeenSet(appearanceFlag))
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps &= ~appearanceFlag;
			}

			if ((requestedProps & AppearancePropFlags.FontName) != AppearancePropFlags.Empty 
				&& !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName))
			{
				// The font name and size defaults come from the day header element's constants and
				// apply only if nothing earlier set them.
				appearance.FontData.Name = DayHeaderUIElement.FONT_NAME;
				requestedProps &= ~AppearancePropFlags.FontName;
			}

			if ((requestedProps & AppearancePropFlags.FontSize) != AppearancePropFlags.Empty 
				&& !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSize))
			{
				appearance.FontData.SizeInPoints = DayHeaderUIElement.FONT_SIZE;
				requestedProps &= ~AppearancePropFlags.FontSize;
			}
		}

		#endregion //ResolveDayHeaderAppearance

		#endregion Protected

		#endregion Methods
	}

}
