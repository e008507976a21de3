using System;
using System.Text;

using Infragistics.Win;

using System.ComponentModel;

using System.Drawing.Design;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.AppStyling;
using System.ComponentModel.Design;
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule
{
    #region UltraCalendarLook

	public partial class UltraCalendarLook : Component, Infragistics.Shared.IUltraLicensedComponent, System.Configuration.IPersistComponentSettings
    {
        #region Methods

        #region Internal/Private Methods

        #region ResolveRemaining...

        /// <summary>
        /// Fills every property still requested and not yet set with a fixed fallback, clearing
        /// each flag as it goes. An empty request returns at once; properties already set are left
        /// as they are.
        /// </summary>
        private void ResolveRemainingDefaults(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
        {

            // take care of all the unresolved defaults
            //
            if (requestedProps == AppearancePropFlags.Empty)
                return;

            if ((requestedProps & AppearancePropFlags.ForeColor) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
            {
                appData.ForeColor = SystemColors.WindowText;
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            if ((requestedProps & AppearancePropFlags.BackColor) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appData.BackColor = SystemColors.Window;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if ((requestedProps & AppearancePropFlags.BorderColor) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
            {
                appData.BorderColor = SystemColors.WindowFrame;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

            if ((requestedProps & AppearancePropFlags.ImageBackgroundAlpha) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.ImageBackgroundAlpha))
            {
                appData.ImageBackgroundAlpha = Alpha.UseAlphaLevel;
                requestedProps &= ~AppearancePropFlags.ImageBackgroundAlpha;
            }

            if ((requestedProps & AppearancePropFlags.ImageBackgroundStyle) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.ImageBackgroundStyle))
            {
                appData.ImageBackgroundStyle = ImageBackgroundStyle.Centered;
                requestedProps &= ~AppearancePropFlags.ImageBackgroundStyle;
            }

            // AlphaLevel gets 255 only if it is also still 0. A nonzero value that was never
            // flagged as set is kept.
            if ((requestedProps & AppearancePropFlags.AlphaLevel) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.AlphaLevel) &&
                appData.AlphaLevel == 0)
            {
                appData.AlphaLevel = 255;
                requestedProps &= ~AppearancePropFlags.AlphaLevel;
            }

            if ((requestedProps & AppearancePropFlags.BackColorAlpha) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.BackColorAlpha))
            {
                appData.BackColorAlpha = Alpha.Default;
                requestedProps &= ~AppearancePropFlags.BackColorAlpha;
            }

            if ((requestedProps & AppearancePropFlags.BorderAlpha) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.BorderAlpha))
            {
                appData.BorderAlpha = Alpha.UseAlphaLevel;
                requestedProps &= ~AppearancePropFlags.BorderAlpha;
            }

            if ((requestedProps & AppearancePropFlags.ForegroundAlpha) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.ForegroundAlpha))
            {
                appData.ForegroundAlpha = Alpha.UseAlphaLevel;
                requestedProps &= ~AppearancePropFlags.ForegroundAlpha;
            }

            if ((requestedProps & AppearancePropFlags.ImageAlpha) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.ImageAlpha))
            {
                appData.ImageAlpha = Alpha.UseAlphaLevel;
                requestedProps &= ~AppearancePropFlags.ImageAlpha;
            }

            if ((requestedProps & AppearancePropFlags.ImageHAlign) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.ImageHAlign))
            {
                appData.ImageHAlign = HAlign.Center;
                requestedProps &= ~AppearancePropFlags.ImageHAlign;
            }

            if ((requestedProps & AppearancePropFlags.ImageVAlign) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.ImageVAlign))
            {
                appData.ImageVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.ImageVAlign;
            }

            if ((requestedProps & AppearancePropFlags.TextHAlign) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
            {
                appData.TextHAlign = HAlign.Center;
                requestedProps &= ~AppearancePropFlags.TextHAlign;
            }

            if ((requestedProps & AppearancePropFlags.TextVAlign) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.TextVAlign))
            {
                appData.TextVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }

            // If BackColorDisabled has not already been resolved, use the
            // resolved BackColor
            //
            if ( ( requestedProps & AppearancePropFlags.BackColorDisabled ) != 0 
                && !appData.HasPropertyBeenSet( AppearancePropFlags.BackColorDisabled ) )
            {
                // This must stay after the BackColor step, so that it copies the BackColor that
                // step just filled in.
                appData.BackColorDisabled = appData.BackColor;
                requestedProps &= ~AppearancePropFlags.BackColorDisabled;
            }
        }
        #endregion ResolveRemaining...

        /// <summary>
        /// Walks the appearance layers from highest to lowest priority: active, selected, activity,
        /// today, trailing, the per-date looks, alternate month, MonthDayAppearance, and finally
        /// DayAppearance. Each step only works on the flags still requested, so an earlier layer
        /// wins over later ones. The walk stops as soon as the request is empty. Moving a block
        /// changes which setting wins.
        /// </summary>
        private void internalResolveDayAppearance(UltraScheduleControlRoleBase componentRole, DateTime date,
												   ref AppearanceData    appearance, 
												   ref AppearancePropFlags requestedPropFlags,
												   bool selected, 
												   bool active,
												   bool trailing,
                                                   bool alternateMonth,
			                                       UltraCalendarInfo calendarInfo,
			                                       DefaultableBoolean doesDayHaveActivity,
			                                       Owner owner )
        {
            // The check runs before any work, so nothing in appearance is touched when
            // calendarInfo is null.
            if (calendarInfo == null)
				throw new ArgumentNullException(Infragistics.Shared.SR.GetString("LE_ArgumentNullException_53"));

            int year	= date.Year;
			int month	= date.Month;
			int day		= date.Day;

            // Default asks calendarInfo whether the date has visible activity; True and False
            // are taken as given by the caller.
            bool doesDateHaveActivity = doesDayHaveActivity == DefaultableBoolean.Default ? calendarInfo.DoesDateRangeHaveVisibleActivity(date) : doesDayHaveActivity == DefaultableBoolean.True;

            // Comparing on the date part alone means any time on today's date counts as the
            // current day.
            bool currentDay = UltraCalendarInfo.RemoveTime(date) == DateTime.Today;

			// These are the values used when no component role is given: no application styles,
			// and control settings only. The role stays null in that case.
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole role = null;
			RoleState state = RoleState.Normal;

			// The role is chosen from the trailing and current-day flags. Active, selected and the
			// other states are then expressed as the RoleState passed with that one role.
			if (componentRole != null)
			{
				ResolutionOrderInfo order = ((ComponentRole)componentRole).GetResolutionOrderInfo();
				useStyleBefore = order.UseStyleBefore;
				useControlInfo = order.UseControlInfo;
				useStyleAfter = order.UseStyleAfter;

				if (trailing)
				{
					if ( currentDay )
						role = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleTrailingCurrentDay);
					else
						role = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleTrailingDay);
				}
				else
				{
					if ( currentDay )
						role = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleCurrentDay);
					else
						role = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDay);
				}
			}

			if (active)
			{
				state = RoleState.Active;
				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasActiveDayAppearance)
					this.ActiveDayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				// Stop once nothing remains requested, so lower layers are never consulted.
				if ( requestedPropFlags == AppearancePropFlags.Empty )
					return;
			}

			if ( selected )
			{
				state = RoleState.Selected;
				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasSelectedDayAppearance)
					this.SelectedDayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				if ( requestedPropFlags == AppearancePropFlags.Empty )
					return;
			}

			if (doesDateHaveActivity)
			{
				// Days with activity are styled through the DataChanged role state.
				state = RoleState.DataChanged;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasDayWithActivityAppearance)
					this.DayWithActivityAppearance.MergeData(ref appearance, ref requestedPropFlags); 

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				if ( requestedPropFlags == AppearancePropFlags.Empty )
					return;
			}

			// Today and trailing styling resolve against the Normal state of the role chosen
			// above. That role already encodes whether the day is current or trailing.
			if ( currentDay )
			{
				state = RoleState.Normal;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasTodayAppearance)
				{
					this.TodayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

					// This early return also skips the style-after pass for today whenever
					// TodayAppearance fills the whole request.
					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);
			}

			if ( trailing )
			{
				state = RoleState.Normal;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasTrailingDayAppearance)
				{
					this.TrailingDayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

					// As with today, a full request from TrailingDayAppearance skips the
					// style-after pass.
					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);
			}

			// Per-date looks, from most to least specific: the day within a specific year and
			// month, the week within that year, the week number in any year, the day number in any
			// month, the month's days in that year, the month in any year, the day of year in any
			// year, the weekday, the year's days, and then the owner.
			if ( useControlInfo )
			{
				YearLook year_look = null;
				MonthLook month_look = null;
				DayLook day_look = null;

				// The year-specific lookups only run when that year already has a look. The false
				// argument to GetDayLook suggests a missing day is returned as null rather than
				// created, which is why day_look is null-checked below.
				if (this.YearExists(year))
				{
					year_look = this.GetYearLook(year);
					if (year_look.MonthsOfYear.Exists(month))
					{
						month_look = year_look.MonthsOfYear[month];
						day_look = month_look.DaysOfMonth.GetDayLook(day, false);
					}
				}

				if (day_look != null && day_look.HasAppearance)
				{
					day_look.Appearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				// The week number comes from calendarInfo. It is used both for the year-specific
				// week look and for the week look that applies to every year.
				int number = calendarInfo.GetWeekNumberForDate(date);

				WeekLook week_look = null;

				if ( null != year_look && year_look.WeeksOfYear.Exists(number) )
					week_look = year_look.WeeksOfYear[number];

				if ( null != week_look && week_look.HasDayAppearance )
				{
					week_look.DayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				if ( null != this.weeksOfYearLook && this.weeksOfYearLook.Exists(number) && this.weeksOfYearLook[number].HasDayAppearance)
				{
					this.WeeksOfYearLook[number].DayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				if ( null != this.daysOfMonthLook && this.daysOfMonthLook.Exists(day) && this.daysOfMonthLook[day].HasAppearance)
				{
					this.daysOfMonthLook[day].Appearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				if ( null != month_look && month_look.HasDayAppearance )
				{
					month_look.DayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				if ( null != this.monthsOfYearLook && this.monthsOfYearLook.Exists(month) && this.monthsOfYearLook[(YearMonthEnum)month].HasDayAppearance )
				{
					this.monthsOfYearLook[(YearMonthEnum)month].DayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				DayLook year_day_look = null;

				if ( null != this.daysOfYearLook )
				{
					// The day-of-year index is built from month and day only, so a setting here
					// applies to that date in every year.
					year_day_look = this.daysOfYearLook.GetDayLook(DayOfYearIndexFromMonthAndDay( month, day ), false );
				}

				if ( null != year_day_look && year_day_look.HasAppearance )
				{
					year_day_look.Appearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				// The cast relies on DayOfWeekEnum sharing the numbering of System.DayOfWeek.
				DayOfWeekEnum week_day = (DayOfWeekEnum) date.DayOfWeek;

				if (null != this.daysOfWeekLook && this.daysOfWeekLook.Exists((int)week_day) && this.daysOfWeekLook[week_day].HasAppearance)
				{
					this.daysOfWeekLook[week_day].Appearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

				if ( null != year_look && year_look.HasDayAppearance)
				{
					year_look.DayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}

                // The owner layers have no empty-request check, so they are merged even if the
                // request is already empty. The alternate-month owner appearance comes before the
                // owner's plain DayAppearance, so it takes priority.
                if (null != owner)
                {
                    if (alternateMonth && owner.HasAlternateMonthDayAppearance)
                        owner.AlternateMonthDayAppearance.MergeData(ref appearance, ref requestedPropFlags);

                    if (owner.HasDayAppearance)
                        owner.DayAppearance.MergeData(ref appearance, ref requestedPropFlags);
                }
			}

            // Alternate-month days use the WorkTime role state. The state is reset to Normal
            // afterwards for the final layers.
            if (alternateMonth)
            {
				state = RoleState.WorkTime;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasAlternateMonthDayAppearance)
				{
					this.AlternateMonthDayAppearance.MergeData(ref appearance, ref requestedPropFlags); 

					if ( requestedPropFlags == AppearancePropFlags.Empty )
						return;
				}	

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);

				state = RoleState.Normal;
            }

            // MonthDayAppearance ranks below every per-date look and alternate-month setting, but
            // above DayAppearance.
            if (useControlInfo)
            {
                if (this.HasMonthDayAppearance)
                {
                    this.MonthDayAppearance.MergeData(ref appearance, ref requestedPropFlags);

                    if (requestedPropFlags == AppearancePropFlags.Empty)
                        return;
                }
            }

			// This is the lowest-priority layer: the plain day role state and the control's
			// DayAppearance.
			state = RoleState.Normal;

			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);
            if (useControlInfo && HasDayAppearance)
            {
                DayAppearance.MergeData(ref appearance, ref requestedPropFlags);

                if ( requestedPropFlags == AppearancePropFlags.Empty )
                    return;
            }	

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(role, state, ref appearance, ref requestedPropFlags);
        }

        /// <summary>
		/// This method retrieves the Appearance object that would be used to draw an individual date 
		/// in the calendar, merges in any values that it may have and then resolves a
		/// default appearance for any values not already set.
		/// </summary>
		/// <remarks>
        /// <p class="body">
		/// The resolved colors and style properties are merged into the appearance parameter.
		/// </p>
		/// </remarks>
        /// <param name="componentRole">common ui manager's component role for the schedule control</param>
        /// <param name="date">The DateTime being resolved</param>
		/// <param name="appearance">AppearanceData object</param>
        /// <param name="requestedPropFlags">an AppearancePropFlags type</param>
        /// <param name="selected">Whether the day has been selected.</param>
        /// <param name="active">Whether the day is part of the Active region.</param>
        /// <param name="trailing">Whether the appearance is for a trailing day or not</param>
        /// <param name="alternateMonth">identify if the DateTime is in alternate month</param>
        /// <param name="calendarInfo">calendarinfo to use, given as parameter.</param>
		/// <param name="completelyResolve">identify if the appearance needs to be completely resolved</param>
		/// <param name="owner">Owner of the look through which appearances are being resolved.</param>
		/// <seealso cref="UltraCalendarLook"/>
		/// <seealso cref="UltraCalendarCombo" />
		/// <seealso cref="UltraCalendarInfo" />
		public void ResolveDayAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date,
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags,
			bool selected, 
			bool active,
			bool trailing,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo,
			bool completelyResolve,
			Owner owner )
		{
            // Activity is passed as Default, so calendarInfo decides whether activity styling applies.
            this.ResolveDayAppearance(
                componentRole,
                date,
                ref appearance,
                ref requestedPropFlags,
                selected,
                active,
                trailing,
                alternateMonth,
                calendarInfo,
                completelyResolve,
                DefaultableBoolean.Default,
                owner);
		}

		/// <summary>
		/// When completelyResolve is false, only the configured layers are applied. Any requested
		/// property that no layer set stays requested and unfilled for the caller.
		/// </summary>
		internal void ResolveDayAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date,
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags,
			bool selected, 
			bool active,
			bool trailing,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo,
            bool completelyResolve,
			DefaultableBoolean hasActivity,
			Owner owner )
		{
            if (completelyResolve)
            {
                internalResolveDayAppearance(
                    componentRole,
                    date,
                    ref appearance,
                    ref requestedPropFlags,
                    selected,
                    active,
                    trailing,
                    alternateMonth,
                    calendarInfo,
                    hasActivity,
                    owner);

                // Skip the fallbacks when the layers already covered the whole request.
                if (requestedPropFlags == AppearancePropFlags.Empty)
                    return;

                // Fill in all the rest of the needed resolved properties.
                //
                ResolveRemainingDayAppearance(ref appearance, ref requestedPropFlags, trailing, alternateMonth);

            }
            else
                internalResolveDayAppearance(
                    componentRole,
                    date,
                    ref appearance,
                    ref requestedPropFlags,
                    selected,
                    active,
                    trailing,
                    alternateMonth,
                    calendarInfo,
					hasActivity,
                    owner);
		}

        /// <summary>
		/// This method retrieves the Appearance object that would be used to draw an individual date 
		/// in the calendar, merges in any values that it may have and then resolves a
		/// default appearance for any values not already set.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The resolved colors and style properties are merged into the appearance parameter.
        /// </p>
        /// </remarks>
        /// <param name="componentRole">common ui manager's component role for the schedule control</param>
        /// <param name="date">The DateTime being resolved</param>
        /// <param name="appearance">an AppearanceData type object</param>
        /// <param name="requestedPropFlags">an AppearancePropFlags type</param>
        /// <param name="selected">identify if the DateTime is selected</param>
        /// <param name="active">identify if the DateTime is active</param>
        /// <param name="trailing">identify if the DateTime is trailing</param>
		/// <param name="alternateMonth">identify if the DateTime is in alternate month</param>
		/// <param name="calendarInfo">calendarinfo to use, given as parameter.  </param>
		/// <param name="completelyResolve">identify if the appearance needs to be completely resolved</param>
		/// <seealso cref="UltraCalendarLook"/>
		/// <seealso cref="UltraCalendarCombo" />
		/// <seealso cref="UltraCalendarInfo" />
		public void ResolveDayAppearance(UltraScheduleControlRoleBase componentRole,
			DateTime   date, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags,
			bool selected, 
			bool active,
			bool trailing,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo,
			bool completelyResolve)
        {
        	// No owner is given here, so owner appearances are never merged, and the call goes on
        	// through the activity-aware overload.
        	this.ResolveDayAppearance(componentRole, date, ref appearance, ref requestedPropFlags, selected, active, trailing, alternateMonth, calendarInfo,completelyResolve, DefaultableBoolean.Default, null );
        }

        /// <summary>
		/// This method retrieves the Appearance object that would be used to draw an individual date 
		/// in the calendar, merges in any values that it may have and then resolves a
		/// default appearance for any values not already set.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The resolved colors and style properties are merged into the appearance parameter.
        /// </p>
        /// </remarks>
        /// <param name="componentRole">common ui manager's component role for the schedule control</param>
        /// <param name="date">The DateTime to be resolved</param>
		/// <param name="appearance">an AppearanceData type object</param>
        /// <param name="requestedPropFlags">an AppearancePropFlags type</param>
        /// <param name="selected">identify if the DateTime is selected</param>
        /// <param name="active">identify if the DateTime is active</param>
        /// <param name="trailing">identify if the DateTime is trailing</param>
        /// <param name="alternateMonth">identify if the DateTime is alternate month</param>
		/// <param name="calendarInfo">calendarinfo to use pass in as parameter.</param>
		/// <param name="defaultAppData">defaultAppData pass in as parameter</param>
		/// <param name="owner">Owner of the look through which appearances are being resolved.</param>
		/// <seealso cref="UltraCalendarLook"/>
		/// <seealso cref="UltraCalendarCombo" />
		/// <seealso cref="UltraCalendarInfo" />
		public void ResolveDayAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags,
			bool selected, 
			bool active,
			bool trailing,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo,		
			ref AppearanceData defaultAppData,
			Owner owner )
		{
			// This overload always resolves completely. The caller's defaultAppData ranks below
			// every configured layer but above the built-in system defaults.
			this.internalResolveDayAppearance( componentRole, date, ref appearance, ref requestedPropFlags,
				selected, active, trailing, alternateMonth, calendarInfo, DefaultableBoolean.Default, owner );

			if ( requestedPropFlags == AppearancePropFlags.Empty )
				return;

			// Merge the caller's defaults before the built-in fallbacks, so the caller's defaults
			// win wherever they are set.
			AppearanceData.Merge( ref appearance, ref defaultAppData, ref requestedPropFlags );
			if ( requestedPropFlags == AppearancePropFlags.Empty )
				return;

			// Fill in all the rest of the needed resolved properties.
			//
			this.ResolveRemainingDayAppearance(ref appearance, ref requestedPropFlags, trailing, alternateMonth);
        }

        /// <summary>
		/// Resolves the appearance used to draw an individual date in the calendar, including
		/// the defaults for any values not already set.
		/// </summary>
		/// <param name="componentRole">common ui manager's component role for the schedule control</param>
		/// <param name="date">The DateTime to be resolved</param>
		/// <param name="appearance">an AppearanceData type object</param>
		/// <param name="requestedPropFlags">an AppearancePropFlags type</param>
		/// <param name="selected">identify if the DateTime is selected</param>
		/// <param name="active">identify if the DateTime is active</param>
		/// <param name="trailing">identify if the DateTime is trailing</param>
        /// <param name="alternateMonth">identify if the DateTime is alternate month</param>
		/// <param name="calendarInfo">calendarinfo to use pass in as parameter.</param>
		public void ResolveDayAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags,
			bool selected, 
			bool active,
			bool trailing,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo )
		{
			// Resolves completely, with no owner; activity is determined from calendarInfo.
			this.ResolveDayAppearance(componentRole, date, ref appearance, ref requestedPropFlags, 
					selected, active, trailing, alternateMonth, calendarInfo, true, DefaultableBoolean.Default, null );
		}

        /// <summary>
		/// Resolves the appearance used to draw an individual date in the calendar, merging in
		/// the specified default appearance before filling in the remaining defaults.
		/// </summary>
		/// <param name="componentRole">common ui manager's component role for the schedule control</param>
		/// <param name="date">The DateTime to be resolved</param>
		/// <param name="appearance">an AppearanceData type object</param>
		/// <param name="requestedPropFlags">an AppearancePropFlags type</param>
		/// <param name="selected">identify if the DateTime is selected</param>
		/// <param name="active">identify if the DateTime is active</param>
		/// <param name="trailing">identify if the DateTime is trailing</param>
        /// <param name="alternateMonth">identify if the DateTime is alternate month</param>
		/// <param name="calendarInfo">calendarinfo to use pass in as parameter.</param>
		/// <param name="defaultAppData">defaultAppData pass in as parameter</param>
		public void ResolveDayAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date, 
			ref AppearanceData appearance, 
			ref AppearancePropFlags requestedPropFlags,
			bool selected, 
			bool active,
			bool trailing,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo,
			ref AppearanceData defaultAppData )
		{
			// Forwards with a null owner, so owner appearances are skipped.
			this.ResolveDayAppearance(componentRole, date, ref appearance, ref requestedPropFlags, 
					selected, active, trailing, alternateMonth, calendarInfo, ref defaultAppData, null );
		}

        #region ResolveRemainingDayAppearance

        /// <summary>
        /// Day-specific fallbacks: grey text for trailing days, a light background for alternate
        /// months, and right-aligned text. These must run before ResolveRemainingDefaults, because
        /// that method would otherwise fill in its general colours and centred text first.
        /// </summary>
        private void ResolveRemainingDayAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, 
			bool trailing, bool alternateMonth)
        {
            if (requestedProps == AppearancePropFlags.Empty)
                return;

            if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && 
                !appData.HasPropertyBeenSet(AppearancePropFlags.ForeColor) )
            {
				if ( trailing )
					appData.ForeColor = SystemColors.GrayText;
				else
					appData.ForeColor = SystemColors.WindowText;

                requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            if ((requestedProps & AppearancePropFlags.BackColor ) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
				if ( alternateMonth)
					appData.BackColor = SystemColors.ControlLight;
				else
					appData.BackColor = SystemColors.Window;

                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if ((requestedProps & AppearancePropFlags.BorderColor)!=0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor ))
            {
                appData.BorderColor = SystemColors.WindowFrame;
                requestedProps &= ~AppearancePropFlags.BorderColor;
            }

            // Verify that TextHAlign is resolved properly - if it has not already been 
            // resolved, then use right alignment.
            //
            if ((requestedProps & AppearancePropFlags.TextHAlign) != 0 &&
                !appData.HasPropertyBeenSet(AppearancePropFlags.TextHAlign) )
            {
                appData.TextHAlign = HAlign.Right;
                // The flag is known to be set here, so this XOR clears it just as "&= ~" does
                // elsewhere.
                requestedProps ^= AppearancePropFlags.TextHAlign;
            }

            // Everything still requested falls through to the general defaults. TextHAlign no
            // longer reaches that method's Center default.
            this.ResolveRemainingDefaults(ref appData, ref requestedProps);
        }
		#endregion ResolveRemainingDayAppearance

        #endregion Internal/Private Methods

        #endregion Methods

	}
    #endregion UltraCalendarLook
}
