/*
 * Resolves how owner headers, time slots and days look, and exposes the internal state that
 * scrolls the columns, groups and time slots of the day view. Each Resolve method works from the
 * requestedProps flags. It layers application-styling roles, owner-level and control-level
 * appearances, and hard-coded defaults. A default is written only while its flag is still
 * requested and the property is unset, so earlier layers win. The scroll position setters first
 * clamp the value. They then map it to a logical column or time slot and fire BeforeScroll unless
 * initializing. A cancel is honoured, after which the setter stores the value, dirties and
 * invalidates the control element, and fires AfterScroll. The remaining members are mostly lazily
 * created helpers, cached images and counts derived from the time slot interval and layout
 * metrics.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Win.Touch;

#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView

	/// <summary>
	/// The UltraDayView provides a day-oriented view of <see cref="Appointment"/> data.
	/// </summary>
	/// <remarks>
	/// <p class="body">The UltraDayView is a visual control  that provides a
	/// day-oriented UI for viewing and entering appointment data.
	/// This control may be used standalone or in conjunction with the <see cref="UltraMonthViewSingle" />
	/// or <see cref="UltraMonthViewMulti" /> controls. 
	/// </p >
	/// </remarks>
	public partial class UltraDayView
				: ControlWithActivityBase,
				IUltraLicensedComponent,
				Infragistics.Win.ISelectionManager,
				ISilentTextBoxOwner,
				IEmbeddableEditorOwner,
				IValidatorClient,
		Infragistics.Win.Touch.IGestureConsumer
	{			
		#region Methods

        /// <summary>
        /// Resolves the owner row's appearance.
        /// </summary>
        /// <param name="owner">The owner (may be null).</param>
        /// <param name="appearance">The appearance.</param>
        /// <param name="requestedProps">The requested props.</param>
        /// <remarks>
        /// <p>Resolution Order:</p>
        /// <list type="number">
        /// <item><description>App Styling Role</description></item>
        /// <item><description>Owner's HeaderAppearance</description></item>
        /// <item><description>OwnerHeaderAppearance</description></item>
        /// <item><description>App Styling Role</description></item>
        /// <item><description>Default settings (SetDefaultAppearancePropertyValues)</description></item>
        /// </list>
        /// </remarks>
        internal void ResolveOwnerHeaderAppearance(Owner owner, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The calendar look feeds three later steps: the owner header appearance, the day
            // header appearance, and the Office2007 color schemes.
            UltraCalendarLook look = this.CalendarLook;
            // The Office2007 view style has two effects further down: it skips the grouping-based
            // bold handling and it adds the color-scheme overlay.
            bool office2007 = this.ViewStyleResolved == Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;

            // If ComponentRole is not an UltraDayViewRole, this is null. The defaults below then
            // leave both styling passes off and keep control appearances on.
            UltraDayViewRole dayViewRole = this.ComponentRole as UltraDayViewRole;

            // These defaults apply when there is no day view role: no styling pass runs and only
            // control-level appearances and hard defaults are used.
            bool useStyleBefore = false;
            bool useStyleAfter = false;
            bool useControlInfo = true;

            UIRole dayViewRowHeaderRole = null;
            RoleState state = RoleState.Normal;

            if (null != dayViewRole)
            {
                // The resolution order decides whether the styling role is applied before, after
                // or on both sides of the control-level appearances, and whether those appearances
                // are used at all.
                ResolutionOrderInfo order = dayViewRole.GetResolutionOrderInfo();
                useStyleBefore = order.UseStyleBefore;
                useStyleAfter = order.UseStyleAfter;
                useControlInfo = order.UseControlInfo;
                // The first round uses the owner header role. The same variable is reassigned
                // later to the day header role for the second round.
                dayViewRowHeaderRole = dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleOwnerHeader);
            }

            if (useStyleBefore)
                ApplicationStylingUtilities.ResolveAppearance(dayViewRowHeaderRole, state, ref appearance, ref requestedProps);
            
            if (useControlInfo)
            {
                // With a null owner there is no per-owner header appearance, but the look's
                // OwnerHeaderAppearance below still applies.
                if (null != owner)
                {
                    // The owner's header appearance is merged before the look's, so per-owner
                    // settings take precedence over the control-wide ones.
                    if (owner.HasHeaderAppearance)
                        owner.HeaderAppearance.MergeData(ref appearance, ref requestedProps);
                }

                // The control-wide owner header appearance fills only what the owner's appearance
                // left requested.
                if (look.HasOwnerHeaderAppearance)
                    look.OwnerHeaderAppearance.MergeData(ref appearance, ref requestedProps);
            }

            if (useStyleAfter)
                ApplicationStylingUtilities.ResolveAppearance(dayViewRowHeaderRole, state, ref appearance, ref requestedProps);

            // The text and image alignment defaults are settled here, before the day header
            // layers. Because each flag is cleared once set, the day header role and
            // DayHeaderAppearance below cannot change the alignment. For example, if nothing set
            // TextHAlign, the header text ends up centred.
            if (0 != (requestedProps & AppearancePropFlags.TextHAlign) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
            {
                appearance.TextHAlign = HAlign.Center;
                requestedProps &= ~AppearancePropFlags.TextHAlign;
            }

            if (0 != (requestedProps & AppearancePropFlags.TextVAlign) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
            {
                appearance.TextVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }

            if (0 != (requestedProps & AppearancePropFlags.ImageHAlign) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign))
            {
                appearance.ImageHAlign = HAlign.Center;
                requestedProps &= ~AppearancePropFlags.ImageHAlign;
            }

            if (0 != (requestedProps & AppearancePropFlags.ImageVAlign) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.ImageVAlign))
            {
                appearance.ImageVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.ImageVAlign;
            }

            // if using the DateWithinOwner grouping style, the owner header should
            // always appear to be selected since it's always the ActiveOwner. If the
            // regular Owner Header Appearance's FontData.Bold is set to true however
            // this design wouldn't not dictate that they would also want it turned off 
            // only when the AppointmentOwner of the selected appointment is not the
            // current owner. 
            // 
            // The preference usually wouldn't be set unless there's a desire to do this, so
            // leave it in as an override.
            // 
            if (useControlInfo && !office2007)
            {
                // This bold logic runs only when control info is used and the view style is not
                // Office2007. Office2007 instead sets bold from the active owner further down.
                if (this.groupingStyle == DayViewGroupingStyle.DateWithinOwner)
                {
                    // Bold is forced only if the caller asked for it and no earlier layer set it
                    // explicitly. An explicit False on an owner header appearance therefore still
                    // wins.
                    if (0 != (requestedProps & AppearancePropFlags.FontBold) &&
                        !appearance.HasPropertyBeenSet(AppearancePropFlags.FontBold))
                    {
                        appearance.FontData.Bold = DefaultableBoolean.True;
                        requestedProps &= ~AppearancePropFlags.FontBold;
                    }
                }
                else if (this.groupingStyle == DayViewGroupingStyle.OwnerWithinDate)
                {
                    // Dropping the FontBold flag leaves bold unresolved, so the day header layers
                    // and defaults below never apply bold to owner headers in this grouping.
                    requestedProps &= ~AppearancePropFlags.FontBold;
                }
            }

            // In the second round the day header role and DayHeaderAppearance fill whatever the
            // owner header layers left unresolved.
            dayViewRowHeaderRole = null != dayViewRole ? dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader) : null;

            if (useStyleBefore)
                ApplicationStylingUtilities.ResolveAppearance(dayViewRowHeaderRole, state, ref appearance, ref requestedProps);

            if (useControlInfo)
            {
                if (look.HasDayHeaderAppearance)
                {
                    // These image-related properties are removed before the day header appearance
                    // is merged, so an image or image alignment set for day headers does not flow
                    // into owner headers.
                    const AppearancePropFlags propagatableProps =
                          AppearancePropFlags.ImageHAlign
                        | AppearancePropFlags.ImageVAlign
                        | AppearancePropFlags.Image
                        | AppearancePropFlags.ImageBackgroundStyle
                        | AppearancePropFlags.ImageBackgroundAlpha
                        | AppearancePropFlags.ImageBackground
                        | AppearancePropFlags.ImageBackgroundOrigin
                        | AppearancePropFlags.ImageBackgroundDisabled;

                    // The flags are removed only when the look has a day header appearance.
                    // Without one, the image flags stay requested and are handled by the later
                    // steps.
                    requestedProps &= ~propagatableProps;
                    look.DayHeaderAppearance.MergeData(ref appearance, ref requestedProps);
                }
            }

            if (useStyleAfter)
                ApplicationStylingUtilities.ResolveAppearance(dayViewRowHeaderRole, state, ref appearance, ref requestedProps);

            #region Office2007 default colors
            dayViewRowHeaderRole = null != dayViewRole ? dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleOwnerHeader) : null;

            // In the Office2007 view style, colors come from the owner's resolved color scheme. A
            // null owner falls back to the collection's DefaultScheme.
            if (office2007)
            {
                // A temporary appearance holds the scheme defaults so that they can be merged in
                // one step. As with the other layers, they fill only what is still requested.
                AppearanceData tempAppearanceData = new AppearanceData();
                Outlook2007ColorSchemeCollection schemes = look.Outlook2007ColorSchemes;
                Outlook2007ColorScheme resolvedScheme = owner != null ?
                    owner.GetResolvedOutlook2007ColorScheme(schemes) :
                    schemes.DefaultScheme;
                ScheduleDrawUtility.SetDayHeaderAppearancePropertyDefaultValuesOffice2007(
                    resolvedScheme,
                    false,
                    false,
                    ref tempAppearanceData);

                // Centre alignment is forced on the temporary appearance. Earlier alignment
                // settings still win because the merge respects the flags already cleared.
                tempAppearanceData.TextHAlign = HAlign.Center;

                // The active owner's header is bold and the others are regular. When owner and
                // ActiveOwner are both null the comparison holds and the header is bold.
                if (owner == this.ActiveOwner)
                    tempAppearanceData.FontData.Bold = DefaultableBoolean.True;
                else
                    tempAppearanceData.FontData.Bold = DefaultableBoolean.False;

                // overlay temp appearance on top of our result appearance
                AppearanceData.Merge(ref appearance, ref tempAppearanceData, ref requestedProps);
            }
            #endregion // Office2007 default colors

            // These are fallback background settings for headers that no layer has coloured: the
            // Control system color, UseAlphaLevel alpha and no gradient.
            if (0 != (requestedProps & AppearancePropFlags.BackColor) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearance.BackColor = SystemColors.Control;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if (0 != (requestedProps & AppearancePropFlags.BackColorAlpha) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorAlpha))
            {
                appearance.BackColorAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
                requestedProps &= ~AppearancePropFlags.BackColorAlpha;
            }

			if ((requestedProps & AppearancePropFlags.BackGradientStyle) != 0
                && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
            {
				appearance.BackGradientStyle = GradientStyle.None;
				requestedProps &= ~AppearancePropFlags.BackGradientStyle;
			}

			// Background image flags are dropped without a value, so headers never pick up a
			// background image from the control-level resolution below.
			if ((requestedProps & AppearancePropFlags.ImageBackground) != 0)
				requestedProps &= ~AppearancePropFlags.ImageBackground;

			if ((requestedProps & AppearancePropFlags.ImageBackgroundDisabled) != 0)
				requestedProps &= ~AppearancePropFlags.ImageBackgroundDisabled;
	
            // Everything still requested is passed to ResolveControlAppearanceHelper together with
            // the role. The system-color and font defaults that follow cover only what that call
            // leaves unset.
            this.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, dayViewRole);

            if (0 != (requestedProps & AppearancePropFlags.ForeColor) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
            {
                appearance.ForeColor = SystemColors.ControlText;
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            if (0 != (requestedProps & AppearancePropFlags.BackColor) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearance.BackColor = SystemColors.Control;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            // The border falls back to ControlDark when nothing above supplied a border color.
            if (0 != (requestedProps & AppearancePropFlags.BorderColor) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
            {
                appearance.BorderColor = SystemColors.ControlDark;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

            // The font name and size fall back to the day header element's constants, so owner
            // headers match day headers unless configured otherwise.
            if (0 != (requestedProps & AppearancePropFlags.FontName) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.FontName))
            {
                appearance.FontData.Name = DayHeaderUIElement.FONT_NAME;
                requestedProps &= ~AppearancePropFlags.FontName;
            }

            if (0 != (requestedProps & AppearancePropFlags.FontSize) &&
                !appearance.HasPropertyBeenSet(AppearancePropFlags.FontSize))
            {
                appearance.FontData.SizeInPoints = DayHeaderUIElement.FONT_SIZE;
                requestedProps &= ~AppearancePropFlags.FontSize;
            }
        }

        /// <summary>
        /// Resolves the time slot appearance.
        /// </summary>
        /// <param name="timeSlot">the time slot</param>
        /// <param name="date">the date</param>
        /// <param name="owner">The owner (may be null).</param>
        /// <param name="appearance">The appearance.</param>
        /// <param name="requestedProps">The requested props.</param>
        /// <remarks>
        /// <p>Resolution Order:</p>
        /// <list type="number">
        /// <item><description>if day is not selected<ul>
        ///     <item><description>App Styling Role</description></item>
        ///     <item><description>Owners TimeSlotAppearance</description></item>
        ///     <item><description>if IsWorkingDay returns true<ul>
        ///       <item><description>WorkingHourTimeSlotAppearance</description></item>
        ///     </ul></description></item>
        ///     <item><description>otherwise <ul>
        ///       <item><description>NonWorkingHourTimeSlotAppearance</description></item>
        ///     </ul></description></item>
        ///     <item><description>App Styling Role</description></item>
        ///     <item><description>Owner's DayAppearance</description></item>
        ///     <item><description>DayAppearance</description></item>
        /// </ul>
        /// </description>
        /// </item>
        /// <item><description>
        /// Default settings (SetDefaultAppearancePropertyValues)</description></item>
        /// </list>
        /// </remarks>
        internal void ResolveTimeSlotAppearance(TimeSlot timeSlot, DateTime date, Owner owner, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // This builds the slot's actual date and time: midnight of the given date plus the
            // slot's start time in minutes. For example, a date of 14:00 on some day and a slot
            // starting at 09:30 give that day at 09:30 (570 minutes).
            DateTime dateTimeOfTimeSlot = date.Date;
            dateTimeOfTimeSlot = dateTimeOfTimeSlot.AddMinutes(timeSlot.StartTime.TimeOfDay.TotalMinutes);

            // The working-hour flag picks both the styling role and the working or non-working
            // appearance set used below.
            bool workingHour = IsTimeSlotInWorkingHour(timeSlot, owner, date);
            // HideSelection suppresses the selected look entirely, even for slots inside the
            // selected range.
            bool selected = IsDateTimeInSelectedTimeSlotRange(dateTimeOfTimeSlot,owner) && !HideSelection;

            UltraDayViewRole dayViewRole = this.ComponentRole as UltraDayViewRole;

            bool useStyleBefore = false;
            bool useStyleAfter = false;
            bool useControlInfo = true;

            UIRole dayViewTimeSlotRole = null;
            RoleState state = RoleState.Normal;

            if (null != dayViewRole)
            {
                ResolutionOrderInfo order = dayViewRole.GetResolutionOrderInfo();
                useStyleBefore = order.UseStyleBefore;
                useStyleAfter = order.UseStyleAfter;
                useControlInfo = order.UseControlInfo;
                // The role is chosen by working hour in both branches. Only the RoleState differs
                // between selected and normal slots.
                dayViewTimeSlotRole = workingHour ?
                    dayViewRole.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotWorkingHour) :
                    dayViewRole.GetRole(DayViewApplicationStylingRole.DayViewTimeSlotNonWorkingHour);
            }

            // check to see if they requested the border color
            bool defaultAppearanceRequested = 0 != (AppearancePropFlags.BorderColor & requestedProps);

            // defaultAppearanceRequested was captured before any merge could clear the BorderColor
            // flag, so the default routine still knows whether a border color was originally
            // requested. In the selected branch the owner's and the time slot's selected
            // appearances come before the styling role and the control-wide
            // SelectedTimeSlotAppearance.
            if (selected)
            {
                if (useControlInfo)
                {
                    if (null != owner && owner.HasSelectedTimeSlotAppearance)
                        owner.SelectedTimeSlotAppearance.MergeData(ref appearance, ref requestedProps);

                    if (timeSlot.HasSelectedAppearance)
                        timeSlot.SelectedAppearance.MergeData(ref appearance, ref requestedProps);
                }
                // The Selected state makes the styling role resolve its selected variant, not its
                // normal one.
                state = RoleState.Selected;

                if (useStyleBefore)
                    ApplicationStylingUtilities.ResolveAppearance(dayViewTimeSlotRole, state, ref appearance, ref requestedProps);

                // The control-wide selected appearance sits between the two styling passes, so a
                // style-before role overrides it but a style-after role does not.
                if (useControlInfo)
                {
                    if (this.HasSelectedTimeSlotAppearance)
                        this.SelectedTimeSlotAppearance.MergeData(ref appearance, ref requestedProps);
                }
     
                if (useStyleAfter)
                    ApplicationStylingUtilities.ResolveAppearance(dayViewTimeSlotRole, state, ref appearance, ref requestedProps);
            }
            else // not selected
            {
                if (useControlInfo)
                {
                    // With an owner, the owner resolves the slot-level appearances itself, using
                    // the working-hour flag. Without one, the time slot's own working or
                    // non-working appearance is merged directly.
                    if (null != owner)
                        owner.ResolveTimeSlotAppearance(timeSlot, date, workingHour, ref appearance, ref requestedProps);
                    else
                    {
                        if (workingHour)
                        {
                            if (timeSlot.HasWorkingHourAppearance)
                                timeSlot.WorkingHourAppearance.MergeData(ref appearance, ref requestedProps);
                        }
                        else
                        {
                            if (timeSlot.HasNonWorkingHourAppearance)
                                timeSlot.NonWorkingHourAppearance.MergeData(ref appearance, ref requestedProps);
                        }
                    }
                }

                // Unselected slots resolve the normal state of the working or non-working role.
                state = RoleState.Normal;

                if (useStyleBefore)
                    ApplicationStylingUtilities.ResolveAppearance(dayViewTimeSlotRole, state, ref appearance, ref requestedProps);
                
                if (useControlInfo)
                {
                    // The control-wide working or non-working time slot appearance is applied
                    // after the owner-level and slot-level layers, so it only fills gaps.
                    if (workingHour)
                    {
                        if (this.HasWorkingHourTimeSlotAppearance)
                            this.WorkingHourTimeSlotAppearance.MergeData(ref appearance, ref requestedProps);
                    }
                    else
                    {
                        if (this.HasNonWorkingHourTimeSlotAppearance)
                            this.NonWorkingHourTimeSlotAppearance.MergeData(ref appearance, ref requestedProps);
                    }
                }

                if (useStyleAfter)
                    ApplicationStylingUtilities.ResolveAppearance(dayViewTimeSlotRole, state, ref appearance, ref requestedProps);
            }

            // Time slots never resolve a background image. The flag is removed before the defaults
            // and control-level resolution run.
            requestedProps &= ~AppearancePropFlags.ImageBackground;

            // now properly set any properties that have not been resolved yet
            TimeSlot.GetDefaultAppearancePropertyValues(this, ref appearance, ref requestedProps, 
                defaultAppearanceRequested, selected, workingHour, timeSlot, owner);

 			// Control-level resolution comes after the time slot defaults, so it can only supply
 			// properties those defaults left unresolved.
 			this.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, dayViewRole);
		}

        /// <summary>
        /// Resolves the day appearance.
        /// </summary>
        /// <param name="appearance">The appearance.</param>
        /// <param name="requestedProps">The requested props.</param>
        /// <param name="date">The date.</param>
        /// <param name="owner">The owner (may be null).</param>
        internal void ResolveDayAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, DateTime date, Owner owner)
        {
            // The comparison is exact, so date must carry no time-of-day part to be recognised as
            // today. For example, today at 14:00 does not match DateTime.Today.
            bool currentDay = date == DateTime.Today;

            UltraDayViewRole dayViewRole = this.ComponentRole as UltraDayViewRole;

            bool useStyleBefore = false;
            bool useStyleAfter = false;
            bool useControlInfo = true;

            UIRole dayRole = null;
            RoleState state = RoleState.Normal;

            if (null != dayViewRole)
            {
                ResolutionOrderInfo order = dayViewRole.GetResolutionOrderInfo();
                useStyleBefore = order.UseStyleBefore;
                useStyleAfter = order.UseStyleAfter;
                useControlInfo = order.UseControlInfo;
                // The current day resolves through the ScheduleCurrentDay role and every other day
                // through ScheduleDay.
                dayRole = currentDay ? dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleCurrentDay) :
                    dayViewRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDay);
            }

            if (useStyleBefore)
                ApplicationStylingUtilities.ResolveAppearance(dayRole, state, ref appearance, ref requestedProps);

            UltraCalendarLook look = this.CalendarLook;

            if (useControlInfo)
            {
                UltraCalendarInfo calInfo = this.CalendarInfo;

                // The active-day flag passed here is true only when the calendar's active day
                // falls on this date. The month-alternate flag comes from IsMonthAlternate for the
                // date.
                look.ResolveDayAppearance(dayViewRole, date, ref appearance, ref requestedProps, false,
                    calInfo.ActiveDay.Date.Date == date, false, UltraScheduleControlBase.IsMonthAlternate(date),
                    calInfo, false);
            }

            if (useStyleAfter)
                ApplicationStylingUtilities.ResolveAppearance(dayRole, state, ref appearance, ref requestedProps);

            bool office2007 = this.ViewStyleResolved == Infragistics.Win.UltraWinSchedule.ViewStyle.Office2007;

            // In the Office2007 view style, border colors come from the owner's color scheme, or
            // from the default scheme when there is no owner. They are used only where no earlier
            // layer set them.
            if (office2007)
            {
                Outlook2007ColorSchemeCollection schemes = look.Outlook2007ColorSchemes;

                Outlook2007ColorScheme resolvedScheme = owner != null ? 
                    owner.GetResolvedOutlook2007ColorScheme(schemes) :
                    schemes.DefaultScheme;

                if (0 != (requestedProps & AppearancePropFlags.BorderColor) &&
                    !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
                {
                    appearance.BorderColor = currentDay ?
                        resolvedScheme.CurrentDayBorderColor :
                        resolvedScheme.DayBorderColor;
                    requestedProps &= ~AppearancePropFlags.BorderColor;
                }

                if (0 != (requestedProps & AppearancePropFlags.BorderColor2) &&
                    !appearance.HasPropertyBeenSet(AppearancePropFlags.BorderColor2))
                {
                    // BorderColor2 copies the already resolved BorderColor, whichever layer set
                    // it. For example, a red border set earlier gives a red BorderColor2 as well.
                    appearance.BorderColor2 = appearance.BorderColor;
                    requestedProps &= ~AppearancePropFlags.BorderColor2;
                }
            }
		}
		#endregion // Methods

		#region Properties

        #region Internal Properties

        #region ActiveOwnerLocked

        /// <summary>
        /// With NoGrouping, no owner is ever treated as locked. Otherwise the active owner decides,
        /// and a null active owner counts as unlocked.
        /// </summary>
        internal bool ActiveOwnerLocked
        {
            get
            {
                if (DayViewGroupingStyle.NoGrouping == this.groupingStyle)
                    return false;

                Owner owner = this.ActiveOwner;
                return owner != null && owner.Locked;
            }
        }

        #endregion // ActiveOwnerLocked

        #region AutoCreatedAppointment

        // Accessor for the auto-created appointment. A null value indicates
        // that there is no autocreated appointment that needs to be removed.
        //
        internal Appointment AutoCreatedAppointment
        {
            get { return this.autoCreatedAppointment; }
        }

        #endregion //AutoCreatedAppointment

        #region ColumnGroupScrollBar

		internal Infragistics.Win.UltraWinScrollBar.ScrollBarInfo ColumnGroupScrollBar
		{
			get
			{
				// The scroll bar is configured on every read, so callers see settings that match
				// the current layout.
				ConfigureColumnGroupScrollBar();
				return this.columnGroupScrollBar;
			}
		}

		#endregion ColumnGroupScrollBar

        #region ColumnScrollPosition

        /// <summary>
        /// The column scroll position is clamped to 0..LargestColumnScrollPosition. It is then
        /// turned into a logical column so the scroll events can report the date and owner that
        /// will be scrolled into view.
        /// </summary>
        internal int ColumnScrollPosition
        {
            get
            {
                // Reading the position first verifies the stored column and group positions, so
                // the returned value reflects any layout change since it was set.
                this.VerifyColumnGroupScrollPositions();
                return this.columnScrollPosition;
            }

            set
            {
                int newVal = 0;
                int maxValue = this.LargestColumnScrollPosition;

                // Clamping example: with a maximum of 5, a value of 8 becomes 5 and a value of -2
                // becomes 0.
                if (value < 0)
                    newVal = 0;
                else if (value > maxValue)
                    newVal = maxValue;
                else
                    newVal = value;

                // A value that clamps to the current position does nothing and fires no events.
                if (newVal != this.columnScrollPosition)
                {
                    // When groups scroll separately from columns, the column position is relative
                    // to one group. The group offset is therefore added. For example, 12 logical
                    // columns in 3 groups give 4 per group; a group position of 2 and a column
                    // position of 1 map to logical column 9.
                    int logicalPos = newVal;
                    int groupCount = this.LogicalGroupCount;
                    
                    if (groupCount > 1 && this.ColumnScrollingResolved != DayViewColumnScrolling.ColumnsAcrossGroups)
                    {
                        int groupScrollPosition = this.GroupScrollPosition;
                        if (groupScrollPosition > 0)
                        {
                            int logicalColCountPerGroup = this.LogicalColumnCount / groupCount;
                            logicalPos += (logicalColCountPerGroup * groupScrollPosition);
                        }
                    }

                    Debug.Assert((logicalPos >= 0));

                    // fire a before scroll event
                    DateTime dateTime = this.GetDateAtLogicalColumn(logicalPos);
                    // The date and owner at the target logical column travel with both the Before
                    // and After scroll events.
                    Owner owner = this.GetOwnerAtLogicalColumn(logicalPos);

                    BeforeDayViewScrollEventArgs e = new BeforeDayViewScrollEventArgs(dateTime, owner, DayViewScrollType.Column);
                    //
                    if (false == this.initializing)
                        this.FireEvent(DayViewEventIds.BeforeScroll, e);

                    // While initializing, no event is fired and a cancel is impossible, so the
                    // change always applies.
                    if (e.Cancel == false || this.initializing == true)
                    {
						// Any in-place appointment edit is ended before the columns move, because
						// its element would no longer line up with the new layout.
						this.InPlaceApptEditManager.EndCurrentEdit(true, false);

						// The column group scroll bar metrics are reset and the child elements
						// dirtied, so the next paint rebuilds the columns at the new position.
						this.columnScrollPosition = newVal;
                        this.ResetColumnGroupScrollbarMetrics();
                        this.ControlUIElement.DirtyChildElements(false);

						this.ControlUIElement.Invalidate(true);

						// AfterScroll reports the same date and owner that BeforeScroll reported.
						if (false == this.initializing)
						{
							AfterDayViewScrollEventArgs e1 = new AfterDayViewScrollEventArgs(dateTime, owner, DayViewScrollType.Column);
							this.FireEvent(DayViewEventIds.AfterScroll, e1);
						}
					}
				}
			}
        }

        #endregion ColumnScrollPosition

        #region ColumnGroupScrollPosition

        /// <summary>
        /// The group scroll position follows the same clamp, event, cancel and apply sequence as
        /// ColumnScrollPosition, but it reports DayViewScrollType.Group.
        /// </summary>
        internal int GroupScrollPosition
        {
            get
            {
                this.VerifyColumnGroupScrollPositions();
                return this.groupScrollPosition;
            }

            set
            {
                int newVal = 0;
                int maxValue = this.LargestGroupScrollPosition;

                if (value < 0)
                    newVal = 0;
                else if (value > maxValue)
                    newVal = maxValue;
                else
                    newVal = value;

                if (newVal != this.groupScrollPosition)
                {
                    // The logical target starts from the current column position, read through the
                    // verifying getter, and adds whole groups. For example, with 4 columns per
                    // group, a column position of 1 and a new group position of 2 give logical
                    // column 9.
                    int logicalPos = this.ColumnScrollPosition;

                    if (newVal > 0)
                    {
                        int logicalColCountPerGroup = this.LogicalColumnCount / this.LogicalGroupCount;
                        logicalPos += (logicalColCountPerGroup * newVal);
                    }

                    // fire a before scroll event
                    DateTime dateTime = this.GetDateAtLogicalColumn(logicalPos);
                    Owner owner = this.GetOwnerAtLogicalColumn(logicalPos);

                    BeforeDayViewScrollEventArgs e = new BeforeDayViewScrollEventArgs(dateTime, owner, DayViewScrollType.Group);
                    //
                    if (false == this.initializing)
                        this.FireEvent(DayViewEventIds.BeforeScroll, e);

                    // During initialization the change is applied without events. Otherwise a
                    // cancelled BeforeScroll leaves the group position unchanged.
                    if (e.Cancel == false || this.initializing == true)
                    {
						// The in-place edit is ended before the group shifts, as with column
						// scrolling.
						this.InPlaceApptEditManager.EndCurrentEdit(true, false);
						
						this.groupScrollPosition = newVal;
                        this.ResetColumnGroupScrollbarMetrics();
                        this.ControlUIElement.DirtyChildElements(false);

						this.ControlUIElement.Invalidate(true);

						if (false == this.initializing)
						{
							AfterDayViewScrollEventArgs e1 = new AfterDayViewScrollEventArgs(dateTime, owner, DayViewScrollType.Group);
							this.FireEvent(DayViewEventIds.AfterScroll, e1);
						}
					}
				}
			}
        }

        #endregion ColumnGroupScrollPosition

        #region ColumnScrollBarHeight

        /// <summary>
        /// The height comes straight from the layout metrics.
        /// </summary>
        internal int ColumnGroupScrollBarHeight
        {
            get
            {
                return this.Metrics.ColumnGroupScrollBarHeight;
            }
        }

        #endregion ColumnScrollBarHeight

        #region HasGroupScrollButtons

        /// <summary>
        /// This reports only whether the scrolling mode has group buttons at all.
        /// NeedGroupScrollButtons also checks whether some groups are out of view.
        /// </summary>
        internal bool HasGroupScrollButtons
        {
            get
            {
                switch (this.ColumnScrollingResolved)
                {
                    case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
                    case DayViewColumnScrolling.GroupScrollButtonsOnly:
                        return true;
                    default:
                        return false;
                }
            }

        }

        #endregion HasGroupScrollButtons

        #region LastTimeSlotMeasureFontSize

        /// <summary>
        /// This holds the font size last used to measure time slots. Reads and writes are plain,
        /// with no recalculation.
        /// </summary>
        internal float LastTimeSlotMeasureFontSize
        {
            get
            {
                return this.lastTimeSlotMeasureFontSize;
            }

            set
            {
                this.lastTimeSlotMeasureFontSize = value;
            }
        }

        #endregion LastTimeSlotMeasureFontSize

        #region TimeSlotsPerDescriptor

        /// <summary>
        /// The interval is treated as minutes, so this gives the number of slots per hour label.
        /// For example, a 15-minute interval gives 4, 30 gives 2 and 60 gives 1.
        /// </summary>
        internal int TimeSlotsPerDescriptor
        {
            get
            {
                return 60 / (int)this.timeSlotInterval;
            }
        }

        #endregion TimeSlotsPerDescriptor

        #region TimeSlotDescriptorHeight

        internal int TimeSlotDescriptorHeight
        {
            get
            {
                // A descriptor spans one hour of slots. For example, 20-pixel slots at 4 per
                // descriptor give an 80-pixel descriptor.
                return this.Metrics.TimeSlotHeight * this.TimeSlotsPerDescriptor;
            }
        }

        #endregion TimeSlotDescriptorHeight

        #region TotalTimeSlots

        internal int TotalTimeSlots
        {
            get
            {
                // This simply delegates to GetTotalTimeSlots.
                return this.GetTotalTimeSlots();
            }
        }

        #endregion TotalTimeSlots

        #region TotalVisibleTimeSlots

        /// <summary>
        /// Visible slots are the whole slots that fit in the descriptor area, capped at the total.
        /// For example, 410 pixels with 20-pixel slots give 20, and the partial slot is dropped.
        /// </summary>
        internal int TotalVisibleTimeSlots
        {
            get
            {
                DayViewMetrics metrics = this.Metrics;

                int visibleHeight = metrics.TimeSlotDescriptorAreaMetrics.Height;

                // An empty or collapsed area returns 0 before the division by slot height.
                if (visibleHeight < 1)
                    return 0;

                int numberOfVisibleTimeSlots = visibleHeight / metrics.TimeSlotHeight;
                numberOfVisibleTimeSlots = Math.Min(numberOfVisibleTimeSlots, this.TotalTimeSlots);

                return numberOfVisibleTimeSlots;
            }
        }

        #endregion TotalVisibleTimeSlots

        #region TotalVisibleTimeSlotDescriptors

        /// <summary>
        /// This counts how many hour descriptors are at least partly visible. A descriptor cut off
        /// at the top is counted by itself, and the remaining slots are grouped into whole hours,
        /// rounding up.
        /// </summary>
        internal int TotalVisibleTimeSlotDescriptors
        {
            get
            {
                int timeSlotCount = 0;

                int visibleTimeSlots = this.TotalVisibleTimeSlots;

                int timeSlotsPerDescriptor = this.TimeSlotsPerDescriptor;

                int timeSlotsInFirstHour = this.TimeSlotsInFirstHour;

                TimeSlot firstVisibleTimeSlot = this.FirstVisibleTimeSlot;

                // This uses the raw first visible index, not the clamping property. If it falls
                // inside the first hour's slots, that first descriptor counts once and the slots
                // left in it are subtracted.
                if (this.firstVisibleTimeSlotIndex < timeSlotsInFirstHour)
                {
                    timeSlotCount++;
                    visibleTimeSlots -= (timeSlotsInFirstHour - this.firstVisibleTimeSlotIndex);
                }
                else if (firstVisibleTimeSlot.StartTime.Minute != 0)
                {
                    // first descriptor is partly cut off
                    timeSlotCount++;
                    // This counts the slots left before the next hour. For example, with a
                    // 15-minute interval, a first slot starting at 9:30 leaves (60-30)/15 = 2
                    // slots. With 10 visible slots, the result is 1 partial descriptor plus
                    // ceil(8/4) = 2, giving 3 in total.
                    int visibleFirstDescriptor = ((60 - firstVisibleTimeSlot.StartTime.Minute) / (int)this.TimeSlotInterval);
                    visibleTimeSlots -= visibleFirstDescriptor;
                }
                timeSlotCount += (int)Math.Ceiling((double)visibleTimeSlots / (double)timeSlotsPerDescriptor);

                // The result is capped at the total slot count.
                timeSlotCount = Math.Min(timeSlotCount, this.TotalTimeSlots);

                return timeSlotCount;
            }
        }

        #endregion TotalVisibleTimeSlotDescriptors

        #region FirstVisibleTimeSlotIndexUnverified

        /// <summary>
        /// Returns the unverified firstVisibleTimeSlotIndex value 
        /// </summary>
        public int FirstVisibleTimeSlotIndexUnverified
        {
            // This returns the stored field as is, so it can exceed the current largest allowable
            // index until the clamping property is read.
            get { return this.firstVisibleTimeSlotIndex; }
        }

        #endregion FirstVisibleTimeSlotIndexUnverified

        #region FirstVisibleTimeSlotIndex

        /// <summary>
        /// The getter clamps the stored index down to the largest allowable value and writes it
        /// back, without firing any scroll events.
        /// </summary>
        internal int FirstVisibleTimeSlotIndex
        {
            get
            {
                if (this.firstVisibleTimeSlotIndex > this.LargestAllowableFirstVisibleTimeSlotIndex)
                    this.firstVisibleTimeSlotIndex = this.LargestAllowableFirstVisibleTimeSlotIndex;

                return this.firstVisibleTimeSlotIndex;
            }

            set
            {
                // Only do something if the value is different
                //
                if (value != this.firstVisibleTimeSlotIndex)
                {
                    int newVal = 0;

                    // A new value is clamped to 0..LargestAllowableFirstVisibleTimeSlotIndex
                    // before it is used to look up the slot for the event args.
                    if (value < 0)
                        newVal = 0;
                    else if (value > this.LargestAllowableFirstVisibleTimeSlotIndex)
                        newVal = this.LargestAllowableFirstVisibleTimeSlotIndex;
                    else
                        newVal = value;

                    // fire a before scroll event
                    BeforeDayViewScrollEventArgs e = new BeforeDayViewScrollEventArgs(this.TimeSlots[newVal]);
                    //
                    if (false == this.initializing)
                        this.FireEvent(DayViewEventIds.BeforeScroll, e);

                    // As with the other scroll setters, a cancelled BeforeScroll leaves the index
                    // alone, except during initialization.
                    if (e.Cancel == false || this.initializing == true)
                    {
                        this.firstVisibleTimeSlotIndex = newVal;

                        // The ShowMoreItemsUp/Down state is per column, so reset
                        // these when we scroll.
                        this.InViewColumns.ResetShowMoreItemsIndicators();

						// The child elements are dirtied so the visible slots and appointments are
						// rebuilt at the new offset.
						this.ControlUIElement.DirtyChildElements(false);

                        this.ControlUIElement.Invalidate(true);

                        if (false == this.initializing)
                        {
                            // AfterScroll is built from the stored index, which equals the clamped
                            // value just assigned.
                            AfterDayViewScrollEventArgs e1 = new AfterDayViewScrollEventArgs(this.TimeSlots[this.firstVisibleTimeSlotIndex]);
                            this.FireEvent(DayViewEventIds.AfterScroll, e1);
                        }
						// Check if there is an in-place edit and that it is still in view
						if (this.InPlaceApptEditManager.EditInProgress)
						{
							// An edit on an appointment shown in the all-day area is unaffected by
							// time slot scrolling. Otherwise the edit is ended once its
							// appointment is no longer in view for the edited date.
							if (this.DisplayAppointmentInAllDayEventArea(this.InPlaceApptEditManager.Appointment))
							{
								// no need to do anything
							}
							else if (this.IsAppointmentInView(this.InPlaceApptEditManager.Appointment, 
								this.InPlaceApptEditManager.AppointmentDate) == false)
								this.InPlaceApptEditManager.EndCurrentEdit(true, true);
						}
                    }
                }
            }
        }

        #endregion FirstVisibleTimeSlotIndex

        #region LastVisibleTimeSlotIndex

        internal int LastVisibleTimeSlotIndex
        {
            get
            {
                // This uses the raw field. For example, a first index of 8 with 20 visible slots
                // gives 27.
                return this.firstVisibleTimeSlotIndex + this.TotalVisibleTimeSlots - 1;
            }
        }

        #endregion LastVisibleTimeSlotIndex

        #region LargestColumnScrollPosition

        internal int LargestColumnScrollPosition
        {
            get
            {
                int inViewCount = this.InViewColumnCount;
                int groupCount = this.LogicalGroupCount;
                // When columns scroll across all groups, or there is only one group, the limit is
                // the logical columns minus the columns in view. For example, 14 logical and 7 in
                // view give 7.
                if (this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups || groupCount == 1)
                    // maximum column scroll position is number of logical columns minus in view columns
                    return this.LogicalColumnCount - inViewCount;

                // in this case, the maximum scroll position in an individual group's column scrollbar
                // is the total number of in-view columns in an individual group
                int inViewGroupCount = this.InViewGroupCount;
                // This is the number of columns shown per visible group. For example, 6 in-view
                // columns across 3 in-view groups give 2.
                int largestPosition = inViewCount / inViewGroupCount;

                // the maximum scroll position is the total number of logical columns in an individual
                // group (if all columns are grouped equally, this is the number of logicalColumns / group count)
                // minus the largest column scroll position in an individual group scrollbar
                int logicalColumnsPerGroup = this.LogicalColumnCount / groupCount;

                // make sure this is not less than 0 -- smallest pos is 0
                return Math.Max(0, logicalColumnsPerGroup - largestPosition);
            }
        }

        #endregion LargestColumnScrollPosition

        #region LargestGroupScrollPosition

        internal int LargestGroupScrollPosition
        {
            get
            {
                int groups = this.LogicalGroupCount;
                // Group scrolling does not apply when columns scroll across groups or when there
                // is only one group.
                if (this.ColumnScrollingResolved == DayViewColumnScrolling.ColumnsAcrossGroups || groups == 1)
                    return 0;

                int inView = this.InViewGroupCount;
                // any time that this can happpen, we need to revert to 0
                return Math.Max(0, groups - inView);
            }
        }

        #endregion LargestGroupScrollPosition

        #region LargestAllowableFirstVisibleTimeSlotIndex

        internal int LargestAllowableFirstVisibleTimeSlotIndex
        {
            get
            {
                // The first visible index may go no further than leaving a full page of slots in
                // view, and never past the last slot. For example, 96 slots with 20 visible allow
                // 76. With 0 visible the limit is 95.
                return Math.Min(this.TotalTimeSlots - 1, this.TotalTimeSlots - this.TotalVisibleTimeSlots);
            }
        }

        #endregion LargestAllowableFirstVisibleTimeSlotIndex

        #region TimeSlotDescriptorSmallFont

        /// <summary>
        /// This builds the small descriptor font from the element's constants, adding each style
        /// flag that is set to True.
        /// </summary>
        internal Font TimeSlotDescriptorSmallFont
        {
            get
            {
                FontStyle fontStyle = FontStyle.Regular;

                if (TimeSlotDescriptorUIElement.SMALL_FONT_BOLD == DefaultableBoolean.True)
                    fontStyle |= FontStyle.Bold;

                if (TimeSlotDescriptorUIElement.SMALL_FONT_ITALIC == DefaultableBoolean.True)
                    fontStyle |= FontStyle.Italic;

                if (TimeSlotDescriptorUIElement.SMALL_FONT_STRIKEOUT == DefaultableBoolean.True)
                    fontStyle |= FontStyle.Strikeout;

                if (TimeSlotDescriptorUIElement.SMALL_FONT_UNDERLINE == DefaultableBoolean.True)
                    fontStyle |= FontStyle.Underline;

                Font result = null;

                // If the Font constructor throws, the exception is swallowed and the control's own
                // Font is returned. Callers therefore get either a new instance or the control's
                // font.
                try
                {
                    result = new Font(TimeSlotDescriptorUIElement.SMALL_FONT_NAME, TimeSlotDescriptorUIElement.SMALL_FONT_SIZE, fontStyle);
                }
                catch
                {
                }

                return result != null ? result : this.Font;
            }
        }

        #endregion TimeSlotDescriptorSmallFont

        #region NeedGroupScrollButtons

        internal bool NeedGroupScrollButtons
        {
            get
            {
                // Group buttons are needed only in the modes that have them, and only when fewer
                // groups are in view than exist.
                switch (this.ColumnScrollingResolved)
                {
                    case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
                    case DayViewColumnScrolling.GroupScrollButtonsOnly:
                        return this.InViewGroupCount < this.LogicalGroupCount;
                    default:
                        return false;
                }
            }
        }

        #endregion NeedGroupScrollButtons

        #region ScrollBarWidth

        internal int ScrollBarWidth
        {
            get
            {
                // Configuring the scroll bar first refreshes cachedNeededTimeSlotScrollBar, so the
                // width is 0 whenever the vertical scroll bar is not needed.
                this.ConfigureTimeSlotScrollBar();

                if (this.timeSlotScrollBar != null && this.cachedNeededTimeSlotScrollBar)
                {
                    // When the control has no calendar look, null is passed, so this getter never
                    // reads CalendarLook. The width then resolves from the component role.
                    ScrollBarLook scrollBarLook = this.HasCalendarLook ? this.CalendarLook.GetScrollBarLookIfAllocated() : null;
                    return ScrollBarLook.GetVerticalScrollBarWidthResolved(scrollBarLook, this.ComponentRole);
                }
                else
                    return 0;
            }
        }

        #endregion ScrollBarWidth

        #region TimeSlotScrollBar

        internal Infragistics.Win.UltraWinScrollBar.ScrollBarInfo TimeSlotScrollBar
        {
            get
            {
                // Like ColumnGroupScrollBar, the bar is configured on every read.
                this.ConfigureTimeSlotScrollBar();
                return this.timeSlotScrollBar;
            }
        }

        #endregion TimeSlotScrollBar

        #region ReminderImage

        internal System.Drawing.Image ReminderImage
        {
            get
            {
                // The bell icon is loaded once from the assembly's manifest resources and
                // converted to a bitmap. The icon and stream are then released and only the bitmap
                // is cached.
                if (this.reminderImage == null)
                {
                    Type type = typeof(UltraDayView);

                    System.IO.Stream stream = type.Module.Assembly.GetManifestResourceStream(type, "bell.ico");

                    System.Drawing.Icon icon = new Icon(stream);

                    this.reminderImage = icon.ToBitmap();

                    icon.Dispose();

                    stream.Close();
                }

                return this.reminderImage;
            }
        }

        #endregion ReminderImage

        #region MoreItemsUpImage

        internal System.Drawing.Image MoreItemsUpImage
        {
            get
            {
                Image oldImage = null;
                // When the images are marked dirty, the cached image is detached here and disposed
                // only after its replacement has been built. A reference obtained earlier becomes
                // disposed at that point, so callers should read the property again instead of
                // holding the image.
                if ( this.moreItemsUpImage != null && moreItemsImagesDirty )
                {
                    oldImage = this.moreItemsUpImage;
                    this.moreItemsUpImage = null;
                }

                if ( this.moreItemsUpImage == null )
                    this.moreItemsUpImage = Infragistics.Win.UltraWinSchedule.ViewInfo.MoreActivityIndicator.GetMoreActivityIndicator( this.ScheduleControlRole, false );

                if ( oldImage != null )
                    oldImage.Dispose();

                return this.moreItemsUpImage;
            }
        }

        #endregion MoreItemsUpImage

        #region MoreItemsDownImage

        internal System.Drawing.Image MoreItemsDownImage
        {
            get
            {
                Image oldImage = null;
                // This follows the same rebuild-then-dispose sequence as MoreItemsUpImage.
                if ( this.moreItemsDownImage != null && moreItemsImagesDirty )
                {
                    oldImage = this.moreItemsDownImage;
                    this.moreItemsDownImage = null;
                }

                if (this.moreItemsDownImage == null)
					this.moreItemsDownImage = Infragistics.Win.UltraWinSchedule.ViewInfo.MoreActivityIndicator.GetMoreActivityIndicator(this.ScheduleControlRole, true);

				if (oldImage != null)
					oldImage.Dispose();

				return this.moreItemsDownImage;
            }
        }

        #endregion MoreItemsDownImage

        #region ShowMoreItemsUpIndicator

        internal bool ShowMoreItemsUpIndicator
        {
            get
            {
                // HideMoreActivityIndicator overrides the stored flag on read only. The setter
                // still records the value, so it reappears once hiding is turned off.
                if ( this.HideMoreActivityIndicator )
                    return false;
                
                return this.showMoreItemsUpIndicator;
            }

            set
            {
                this.showMoreItemsUpIndicator = value;
            }
        }

        #endregion ShowMoreItemsUpIndicator

        #region ShowMoreItemsDownIndicator

        internal bool ShowMoreItemsDownIndicator
        {
            get
            {
                // The down indicator behaves like the up indicator: hiding masks the stored value
                // without changing it.
                if ( this.HideMoreActivityIndicator )
                    return false;

                return this.showMoreItemsDownIndicator;
            }

            set
            {
                this.showMoreItemsDownIndicator = value;
            }
        }

        #endregion ShowMoreItemsDownIndicator

		#region AllDayEventManager

		internal AllDayEventManager AllDayEventManager
		{
			get
			{
				// This returns the field with no lazy creation, so it can be null whenever the
				// field has not been assigned.
				return this.allDayEventManager;
			}
		}

		#endregion AllDayEventManager

		#region AppointmentResizeData

		internal AppointmentResizeData AppointmentResizeData
		{
			get
			{
				// The resize data is created on first access and reused afterwards.
				if (this.apptResizeData == null)
					this.apptResizeData = new AppointmentResizeData();

				return this.apptResizeData;
			}
		}

		#endregion //AppointmentResizeData

		#region AppointmentDragData

		internal AppointmentDragData AppointmentDragData
		{
			get
			{
				// This is a plain field accessor; the value is whatever was last assigned.
				return this.appointmentDragData;
			}

			set
			{
				this.appointmentDragData = value;
			}
		}

		#endregion AppointmentDragData

        #region ToolTip

        internal ToolTip ToolTip
        {
            get
            {
                // The tooltip is created on first use with this control as its owner.
                if ( this.toolTip == null )
                {
                    this.toolTip = new ToolTip( this );
                }
                return this.toolTip;
            }
        }

        #endregion ToolTip

		#region InPlaceApptEditManager

		internal InPlaceApptEditManager InPlaceApptEditManager
		{
			get
			{
				// The edit manager is created on first access. The scroll setters use this
				// property, so a scroll can be what creates it.
				if (this.inPlaceApptEditManager == null)
				{
					this.inPlaceApptEditManager = new InPlaceApptEditManager(this);
				}

				return this.inPlaceApptEditManager;
			}
		}

		#endregion InPlaceApptEditManager

        #region DisplayAppointmentDialog

        internal void DisplayAppointmentDialog(bool allDayEvent, DateTime startTime, Owner owner)
        {
			// Passing TimeSpan.Zero means the dialog spans one time slot interval by default.
			DisplayAppointmentDialog(allDayEvent, startTime, owner, TimeSpan.Zero);
        }

		internal void DisplayAppointmentDialog(bool allDayEvent, DateTime startTime, Owner owner, TimeSpan timeSpanned)
		{
			// A zero span becomes one slot interval in minutes, and any other span is truncated to
			// whole minutes. For example, a 30-minute interval from 9:00 ends at 9:30, and a
			// 90-minute span ends at 10:30.
			int minutesSpanned = timeSpanned == TimeSpan.Zero ? (int)this.TimeSlotInterval : (int)timeSpanned.TotalMinutes;

			DateTime endTime = startTime.AddMinutes(minutesSpanned);

			DisplayAppointmentDialog(allDayEvent, startTime, endTime, owner);
		}

        internal void DisplayAppointmentDialog(bool allDayEvent, DateTime startTime, DateTime endTime, Owner owner)
        {
            // All the overloads end here and hand the range, the all-day flag and the owner to
            // CalendarInfo.
            CalendarInfo.DisplayAppointmentDialog(startTime, endTime, allDayEvent, owner);
        }

        #endregion DisplayAppointmentDialog

        #region UseLargeFontOnHourElement

        internal bool UseLargeFontOnHourElement
        {
            get
            {
                // A large hour font is used only when each descriptor covers more than one slot
                // and labels show hours only. For example, a 60-minute interval gives 1 slot per
                // descriptor, so the result is false.
                return this.TimeSlotsPerDescriptor > 1 && this.TimeSlotDescriptorLabelStyleResolved == TimeSlotDescriptorLabelStyle.HourOnly;
            }
        }
    #endregion // UseLargeFontOnHourElement

        #region LogicalGroupCount

        /// <summary>
        /// Returns the count of logical columns in groups.
        /// </summary>
        internal int LogicalGroupCount
        {
            get
            {
                // DateWithinOwner reports at least 1 group even with no visible owners.
                // OwnerWithinDate returns the visible day count with no minimum, and other styles
                // give 1.
                switch (this.groupingStyle)
                {
                    case DayViewGroupingStyle.DateWithinOwner:
                        // get the number of (potentially) generated owner-oriented groups
                        return Math.Max(
                            1,
                            this.CalendarInfo.VisibleOwners.Count);

                    case DayViewGroupingStyle.OwnerWithinDate:
                        // get the number of (potentially) generated date-oriented groups
                        return this.VisibleDays.Count;

                    default:
                        return 1;
                }
            }
        }

        #endregion LogicalGroupCount

        #region LogicalOwnerCount

        internal int LogicalOwnerCount
        {
            get
            {
                // Without grouping every column counts as a single owner. Otherwise the visible
                // owner count is returned, which can be 0.
                if (DayViewGroupingStyle.NoGrouping == this.groupingStyle)
                    return 1;

                return this.CalendarInfo.VisibleOwners.Count;
            }
        }
        #endregion // LogicalOwnerCount

		#region DoubleClickReceived

		// When a double-click is detected, stop drag and resize.
		//
		internal bool DoubleClickReceived
		{
			// This is a plain flag accessor that the mouse handling reads and writes.
			get { return this.doubleClickReceived; }
			set { this.doubleClickReceived = value; }
		}

		#endregion // DoubleClickReceived

        #region Printing related properties

        internal float PrintTimeSlotFontSize
        {
            get
            {
                return this.printTimeSlotFontSize;
            }
            set
            {
                // Cached heights are dirtied only when the size actually changes, so setting the
                // same value again costs nothing.
                if (value != this.printTimeSlotFontSize)
                {
                    this.printTimeSlotFontSize = value;
                    this.DirtyCachedHeights();
                }
            }
        }
        internal bool ShowDayHeader
        {
            get
            {
                return this.showDayHeader;
            }
            set
            {
                // Unlike the font size, this setter dirties cached heights on every assignment,
                // even when the value is unchanged.
                this.showDayHeader = value; 
                this.DirtyCachedHeights();
            }
        }


        /// <summary>
        /// Cached dictionary holding the SubjectLocationElement's 
        /// that were added to this UltraDayView during the previous
        /// Draw run. Cached to use during printing.
        /// </summary>
        private System.Collections.Generic.Dictionary<Appointment, int> AppoinmentSubjectLocationSizeDictionary
        {
            get
            {
                // The dictionary, keyed by appointment with an integer value, is created on first
                // access and kept for later reads.
                if ( this.appoinmentSubjectLocationSizeDictionary == null )
                    this.appoinmentSubjectLocationSizeDictionary = new System.Collections.Generic.Dictionary<Appointment, int>();

                return this.appoinmentSubjectLocationSizeDictionary;
            }
        }

        #endregion Printing related properties

        #endregion Internal Properties

		#endregion // Properties
    }

	#endregion UltraDayView
}
