using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Configuration;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.Resources;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.AppStyling;


namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraCalendarLook : Component, IUltraLicensedComponent, IPersistComponentSettings
	{
		#region Non-browsable


		#region ResolveDayHeaderAppearance

		private void internalResolveDayHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool selected,
			bool active,
			bool alternateMonth,
			bool hotTracking,
			UltraCalendarInfo calendarInfo)
		{
			if (calendarInfo == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_53"));

			int year = date.Year;
			int month = date.Month;
			int day = date.Day;

			// This compares the date portion against the local DateTime.Today. The same date can
			// therefore resolve as "today" on one call and not on the next once midnight passes.
			bool today = UltraCalendarInfo.RemoveTime(date) == DateTime.Today;

			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole stylingRole = null;

			RoleState state = RoleState.Normal;

			if (componentRole != null)
			{
				ResolutionOrderInfo resInfo = componentRole.GetResolutionOrderInfo();
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfo = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;

				// Modified to understand the "current" day.
				//
				stylingRole = today ?
					componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleCurrentDayHeader) :
					componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDayHeader);
			}

			// True only when the caller asked for FontData. When it is false, every strip/restore
			// pair below does nothing, so font resolution follows the ordinary merge order.
			bool removePropFlag = ((AppearancePropFlags.FontData & requestedPropFlags) == AppearancePropFlags.FontData);

			if (hotTracking)
			{
				state = RoleState.HotTracked;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && HasDayHeaderHotTrackingAppearance)
				{
					// Font is held back for the duration of this merge so that the hot-tracking
					// appearance cannot supply the header font. The restore below gives FontData
					// back to the later layers.
					if (removePropFlag)
						StripPropFlag(ref requestedPropFlags, AppearancePropFlags.FontData);

					this.DayHeaderHotTrackingAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (removePropFlag)
						RestorePropFlag(ref appearance, ref requestedPropFlags, AppearancePropFlags.FontData);
				}

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				if (requestedPropFlags == AppearancePropFlags.None)
					return;
			}


			// The active state is skipped for a selected day, so the selected appearance below
			// outranks it. A day that is hot-tracked and active still gets both layers, with
			// hot-tracking merged first so it wins.
			if (active && false == selected)
			{
				state = RoleState.Active;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasActiveDayAppearance)
				{
					if (removePropFlag)
						StripPropFlag(ref requestedPropFlags, AppearancePropFlags.FontData);

					this.ActiveDayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (removePropFlag)
						RestorePropFlag(ref appearance, ref requestedPropFlags, AppearancePropFlags.FontData);
				}

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				if (requestedPropFlags == AppearancePropFlags.None)
					return;
			}


			if (selected)
			{
				state = RoleState.Selected;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasSelectedDayAppearance)
				{
					if (removePropFlag)
						StripPropFlag(ref requestedPropFlags, AppearancePropFlags.FontData);

					this.SelectedDayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (removePropFlag)
						RestorePropFlag(ref appearance, ref requestedPropFlags, AppearancePropFlags.FontData);

					// Unlike the other state blocks, this early return sits inside the
					// control-info branch. When the control has no selected appearance, the
					// style-after pass still runs before the method moves on.
					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);
			}


			if (false == selected)
			{
				state = (RoleState)ScheduleControlBaseApplicationStylingRoleState.WithActivity;

				bool hasDayWithActivityAppearance = false;
				// When the resolution order uses neither style pass, the styling role is not
				// consulted. Only the control's own property decides here.
				if (useStyleBefore || useStyleAfter)
					hasDayWithActivityAppearance = ApplicationStylingUtilities.HasAppearance(stylingRole, state);

				if (false == hasDayWithActivityAppearance && useControlInfo)
					hasDayWithActivityAppearance = this.HasDayWithActivityAppearance;

				// The activity lookup on calendarInfo is only run when some WithActivity
				// appearance exists, either from the styling role or from the control. This avoids
				// the query for every cell when nothing would be drawn differently.
				bool dateInRange = hasDayWithActivityAppearance ? calendarInfo.DoesDateRangeHaveVisibleActivity(date) : false;

				if (dateInRange)
				{
					if (useStyleBefore)
						ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

					if (useControlInfo && this.HasDayWithActivityAppearance)
					{
						if (removePropFlag)
							StripPropFlag(ref requestedPropFlags, AppearancePropFlags.FontData);

						this.DayWithActivityAppearance.MergeData(ref appearance, ref requestedPropFlags);

						if (removePropFlag)
							RestorePropFlag(ref appearance, ref requestedPropFlags, AppearancePropFlags.FontData);
					}

					if (useStyleAfter)
						ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);
				}

				if (requestedPropFlags == AppearancePropFlags.None)
					return;
			}

			if (today)
			{
				// The today header appearance applies even when the day is selected. The today
				// body appearance below is limited to unselected days.
				if (useControlInfo && this.HasTodayHeaderAppearance)
				{
					this.TodayHeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (false == selected)
				{
					if (useControlInfo && this.HasTodayAppearance)
					{
						if (removePropFlag)
							StripPropFlag(ref requestedPropFlags, AppearancePropFlags.FontData);

						this.TodayAppearance.MergeData(ref appearance, ref requestedPropFlags);

						if (removePropFlag)
							RestorePropFlag(ref appearance, ref requestedPropFlags, AppearancePropFlags.FontData);

						if (requestedPropFlags == AppearancePropFlags.None)
							return;
					}
				}
			}


			// The per-date looks are merged from most to least specific: the exact date in a
			// specific year, then day of week, then week of year, day of month, month, day of
			// year, and finally the whole year. Each merge only fills properties that are still
			// requested, so the earlier layers take priority.
			if (useControlInfo)
			{
				// Need to capture the settings for the various intersections of the day.
				// Early out return at each step if appropriate.
				//
				YearLook yearLook = null;
				MonthLook monthLook = null;
				DayLook dayLook = null;

				if (this.YearExists(year))
				{
					yearLook = this.GetYearLook(year);

					if (yearLook.MonthsOfYear.Exists(month))
					{
						monthLook = yearLook.MonthsOfYear[month];
						// GetDayLook is called with false, presumably so that no DayLook is
						// created for a date that has none. A null result just skips the
						// date-specific layers.
						dayLook = monthLook.DaysOfMonth.GetDayLook(day, false);
					}
				}

				if (dayLook != null && dayLook.HasHeaderAppearance)
				{
					dayLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				// When adding properties that are particular to the week day we don't want to override the font settings.
				//
				if (removePropFlag)
					StripPropFlag(ref requestedPropFlags, AppearancePropFlags.FontData);


				if (false == selected && dayLook != null && dayLook.HasAppearance)
				{
					dayLook.Appearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				// This cast relies on DayOfWeekEnum sharing the numeric values of
				// System.DayOfWeek.
				DayOfWeekEnum dayOfWeek = (DayOfWeekEnum)date.DayOfWeek;
				if (false == selected && daysOfWeekLook != null && daysOfWeekLook.Exists((int)dayOfWeek) && daysOfWeekLook[dayOfWeek].HasAppearance)
				{
					daysOfWeekLook[dayOfWeek].Appearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				// The week number comes from calendarInfo, so it follows that object's
				// first-day-of-week and first-week rules. Changing those rules changes which
				// WeekLook applies.
				int weekNumber = calendarInfo.GetWeekNumberForDate(date);
				WeekLook weekLook = null;
				// WeeksOfYear is only reachable through a YearLook. With no YearLook for the year,
				// only the year-independent weeksOfYearLook layer can apply.
				if (yearLook != null && yearLook.WeeksOfYear.Exists(weekNumber))
					weekLook = yearLook.WeeksOfYear[weekNumber];

				if (false == selected && weekLook != null && weekLook.HasDayAppearance)
				{
					weekLook.DayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (false == selected && weeksOfYearLook != null && weeksOfYearLook.Exists(weekNumber) && weeksOfYearLook[weekNumber].HasDayAppearance)
				{
					this.WeeksOfYearLook[weekNumber].DayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				// The font flag is restored here so the day-of-month header appearance that
				// follows can supply the font. It is stripped again before the day-of-month body
				// appearance.
				if (removePropFlag)
					RestorePropFlag(ref appearance, ref requestedPropFlags, AppearancePropFlags.FontData);


				if (this.daysOfMonthLook != null && daysOfMonthLook.Exists(day) && daysOfMonthLook[day].HasHeaderAppearance)
				{
					daysOfMonthLook[day].HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}


				// When adding properties that are particular to the day we don't want to override the font settings.
				//
				if (removePropFlag)
					StripPropFlag(ref requestedPropFlags, AppearancePropFlags.FontData);


				if (false == selected && this.daysOfMonthLook != null && daysOfMonthLook.Exists(day) && daysOfMonthLook[day].HasAppearance)
				{
					daysOfMonthLook[day].Appearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}


				if (false == selected && monthLook != null && monthLook.HasDayAppearance)
				{
					monthLook.DayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (false == selected && this.monthsOfYearLook != null && monthsOfYearLook.Exists(month) && monthsOfYearLook[(YearMonthEnum)month].HasDayAppearance)
				{
					monthsOfYearLook[(YearMonthEnum)month].DayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (removePropFlag)
					RestorePropFlag(ref appearance, ref requestedPropFlags, AppearancePropFlags.FontData);


				DayLook dayOfYearLook = null;

				if (this.daysOfYearLook != null)
				{
					// Need to index into matrix using [month, day].
					//
					dayOfYearLook = daysOfYearLook.GetDayLook(DayOfYearIndexFromMonthAndDay(month, day), false);
				}

				if (dayOfYearLook != null && dayOfYearLook.HasHeaderAppearance)
				{
					dayOfYearLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}


				// When adding properties that are particular to the day of the year we don't want to override the font settings.
				//
				if (removePropFlag)
					StripPropFlag(ref requestedPropFlags, AppearancePropFlags.FontData);


				if (false == selected && dayOfYearLook != null && dayOfYearLook.HasAppearance)
				{
					dayOfYearLook.Appearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (false == selected && yearLook != null && yearLook.HasDayAppearance)
				{
					yearLook.DayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (removePropFlag)
					RestorePropFlag(ref appearance, ref requestedPropFlags, AppearancePropFlags.FontData);
			}



			// Important when displaying days such that each column is the same day of the week.
			//
			if (alternateMonth)
			{
				state = RoleState.AlternateItem;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);


				if (useControlInfo && this.HasAlternateMonthDayHeaderAppearance)
				{
					AlternateMonthDayHeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				// The state is reset here so the next block resolves the Normal role state for
				// non-alternate styling.
				state = RoleState.Normal;
			}

			// Normal header styling is skipped for a selected day. That leaves selected headers to
			// the selected layers and the caller's defaults.
			if (false == selected)
			{
				state = RoleState.Normal;
				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && HasDayHeaderAppearance)
				{
					DayHeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);
			}


			// From here on, only body appearances (alternate month, month day, day) are merged.
			// Font stays reserved for the header layers until the final restore.
			if (removePropFlag)
				StripPropFlag(ref requestedPropFlags, AppearancePropFlags.FontData);

			// Important when displaying days such that each column is the same day of the week.
			//.
			if (false == selected && alternateMonth)
			{
				if (useControlInfo && this.HasAlternateMonthDayAppearance)
				{
					AlternateMonthDayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}
			}

			if (useControlInfo)
			{
				if (false == selected && this.HasMonthDayAppearance)
				{
					MonthDayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}
			}


			// The styling role switches from the header role to the day-body role, and to the
			// current-day variant for today. This means the body appearance comes from the day
			// role, not the header role.
			if (false == selected)
			{
				state = RoleState.Normal;
				if (today)
					stylingRole = componentRole != null ? componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleCurrentDay) : null;
				else
					stylingRole = componentRole != null ? componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleDay) : null;

				if (useStyleBefore && stylingRole != null)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasDayAppearance)
				{
					this.DayAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}

				if (useStyleAfter && stylingRole != null)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);
			}

			// FontData is put back so the caller's defaults and ResolveRemaining* can still fill
			// the font if no header layer supplied it.
			if (removePropFlag)
				RestorePropFlag(ref appearance, ref requestedPropFlags, AppearancePropFlags.FontData);
		}

		/// <summary>
		/// Resolves appearance for day and header of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="date">Date corresponding to the day and header</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		/// <param name="selected">Indicates whether day is selected</param>
		/// <param name="active">Indicates whether day is active</param>
		/// <param name="alternateMonth">Indicates whether day is in alternate month</param>
		/// <param name="completelyResolve">Indicates whether additional properties are resolved such as BackColor</param>
		public void ResolveDayHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool selected,
			bool active,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo,
			bool completelyResolve)
		{
			// completelyResolve adds the built-in system-colour defaults after the layered merge.
			// Without it, properties can be left unresolved. Hot-tracking is never passed from
			// this overload.
			if (completelyResolve)
				ResolveDayHeaderAppearance(componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, calendarInfo);
			else
				this.internalResolveDayHeaderAppearance(componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, false, calendarInfo);
		}

		/// <summary>
		/// Completely resolves appearance for day and header of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="date">Date corresponding to the day and header</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		/// <param name="selected">Indicates whether day is selected</param>
		/// <param name="active">Indicates whether day is active</param>
		/// <param name="alternateMonth">Indicates whether day is in alternate month</param>
		public void ResolveDayHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool selected,
			bool active,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo)
		{
			this.internalResolveDayHeaderAppearance(componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, false, calendarInfo);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			// The final argument of ResolveRemainingDayAppearance is false, while alternateMonth
			// is passed through. This overload fills in the defaults used for a day cell, not the
			// header defaults.
			this.ResolveRemainingDayAppearance(ref appearance, ref requestedPropFlags, false, alternateMonth);
		}

		/// <summary>
		/// Resolves appearance for header of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="date">Date corresponding to the header</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		/// <param name="selected">Indicates whether day is selected</param>
		/// <param name="active">Indicates whether day is active</param>
		/// <param name="alternateMonth">Indicates whether day is in alternate month</param>
		/// <param name="defaultAppData">Default appearance to use when resolving attributes</param>
		public void ResolveDayHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool selected,
			bool active,
			bool alternateMonth,
			UltraCalendarInfo calendarInfo,
			ref AppearanceData defaultAppData)
		{
			this.internalResolveDayHeaderAppearance(componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, false, calendarInfo);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			// The caller's defaults fill only the properties the layered resolution left unset.
			// They rank below every style and control setting but above the built-in system
			// colours.
			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			this.ResolveRemainingDayHeaderAppearance(ref appearance, ref requestedPropFlags, alternateMonth);
		}

		/// <summary>
		/// Resolves appearance for header of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="date">Date corresponding to the header</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		/// <param name="selected">Indicates whether day is selected</param>
		/// <param name="active">Indicates whether day is active</param>
		/// <param name="alternateMonth">Indicates whether day is in alternate month</param>
		/// <param name="hotTracking">Indicates whether control is hot tracking</param>
		/// <param name="defaultAppData">Default appearance to use when resolving attributes</param>
		public void ResolveDayHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			DateTime date,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool selected,
			bool active,
			bool alternateMonth,
			bool hotTracking,
			UltraCalendarInfo calendarInfo,
			ref AppearanceData defaultAppData)
		{
			this.internalResolveDayHeaderAppearance(componentRole, date, ref appearance, ref requestedPropFlags, selected, active, alternateMonth, hotTracking, calendarInfo);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			this.ResolveRemainingDayHeaderAppearance(ref appearance, ref requestedPropFlags, alternateMonth);
		}

		private void ResolveRemainingDayHeaderAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool alternateMonth)
		{
			// The guard lets callers skip their own None check.
			if (requestedProps == AppearancePropFlags.None)
				return;

			// Each default is applied only when the property is still requested and was never set.
			// The flag is then cleared, so a later ResolveRemainingDefaults will not overwrite it.
			if ((AppearancePropFlags.ForeColor & requestedProps) != 0 &&
				false == appData.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
			{
				appData.ForeColor = SystemColors.WindowText;

				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			if ((AppearancePropFlags.BackColor & requestedProps) != 0 &&
				false == appData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				// An other-month header defaults to ControlLight and all other headers to Window,
				// which keeps adjacent months visually distinct when no colour has been
				// configured.
				if (alternateMonth)
					appData.BackColor = SystemColors.ControlLight;
				else
					appData.BackColor = SystemColors.Window;

				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			if ((AppearancePropFlags.BorderColor & requestedProps) != 0 &&
				false == appData.HasPropertyBeenSet(AppearancePropFlags.BorderColor))
			{
				appData.BorderColor = SystemColors.WindowFrame;

				requestedProps &= ~AppearancePropFlags.BorderColor;
			}

			if ((AppearancePropFlags.TextHAlign & requestedProps) != 0 &&
				false == appData.HasPropertyBeenSet(AppearancePropFlags.TextHAlign))
			{
				appData.TextHAlign = HAlign.Right;

				// XOR clears the flag here only because the surrounding if has already confirmed
				// the bit is set. It matches the &= ~ form used for the other properties.
				requestedProps ^= AppearancePropFlags.TextHAlign;
			}

			this.ResolveRemainingDefaults(ref appData, ref requestedProps);
		}

		/// <summary>
		/// This is a header-only lookup used by the day view. It ignores styling roles, selection,
		/// weekday and week settings, and stops once every requested property is resolved.
		/// </summary>
		internal void ResolveDayViewDayHeaderAppearance(DateTime date, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags)
		{
			int year = date.Year;
			int month = date.Month;
			int day = date.Day;

			DayLook dayLook = null;

			if (this.YearExists(year))
			{
				YearLook yearLook = this.GetYearLook(year);

				if (yearLook.MonthsOfYear.Exists(month))
				{
					MonthLook monthLook = yearLook.MonthsOfYear[month];
					dayLook = monthLook.DaysOfMonth.GetDayLook(day, false);
				}
			}

			if (dayLook != null && dayLook.HasHeaderAppearance)
			{
				dayLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

				if (requestedPropFlags == AppearancePropFlags.None)
					return;
			}


			// Exists is checked before indexing, so dates with no day-of-year look configured are
			// skipped without creating one.
			if (daysOfYearLook != null && daysOfYearLook.Exists(month, day))
			{
				// Need to index into matrix using [month, day].
				//
				DayLook dayOfYearLook = daysOfYearLook[month, day];

				if (dayOfYearLook != null)
				{
					if (dayOfYearLook.HasHeaderAppearance)
						dayOfYearLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
				}

				if (requestedPropFlags == AppearancePropFlags.None)
					return;
			}


			if (this.daysOfMonthLook != null && daysOfMonthLook.Exists(day))
			{
				DayLook dayOfMonthLook = daysOfMonthLook[day];

				if (dayOfMonthLook != null)
				{
					if (dayOfMonthLook.HasHeaderAppearance)
						dayOfMonthLook.HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);
				}

				if (requestedPropFlags == AppearancePropFlags.None)
					return;
			}
		}
		#endregion // ResolveDayHeaderAppearance


		#region ResolveWeekHeaderAppearance

		private void internalResolveWeekHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool hotTracking)
		{
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole stylingRole = null;

			RoleState state = RoleState.Normal;

			if (componentRole != null)
			{
				ResolutionOrderInfo resInfo = componentRole.GetResolutionOrderInfo();
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfo = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;

				stylingRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleWeekHeader);
			}


			if (hotTracking)
			{
				state = RoleState.HotTracked;

				if (useStyleBefore)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				if (useControlInfo && this.HasWeekHeaderHotTrackingAppearance)
					WeekHeaderHotTrackingAppearance.MergeData(ref appearance, ref requestedPropFlags);

				if (useStyleAfter)
					ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

				if (requestedPropFlags == AppearancePropFlags.None)
					return;
			}

			state = RoleState.Normal;

			// Week-specific looks are consulted only for a positive week number. With zero or
			// negative, the year is not validated and only the general week header and styling
			// apply.
			if (useControlInfo && week > 0)
			{
				// Year is validated against the DateTime range before any per-year lookup. For
				// example, year 0 or 10000 throws ArgumentOutOfRangeException.
				if (year < DateTime.MinValue.Year || year > DateTime.MaxValue.Year)
					throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_54"), year, SR.GetString("LE_ArgumentOutOfRangeException_56"));

				// The year-specific week look outranks the year-independent weeksOfYearLook entry
				// for the same week number.
				if (YearExists(year) && GetYearLook(year).WeeksOfYear.Exists(week) && GetWeekLook(week, year).HasHeaderAppearance)
				{
					GetWeekLook(week, year).HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}


				if (weeksOfYearLook != null && weeksOfYearLook.Exists(week) && weeksOfYearLook[week].HasHeaderAppearance)
				{
					this.WeeksOfYearLook[week].HeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}
			}


			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

			if (useControlInfo && this.HasWeekHeaderAppearance)
			{
				this.WeekHeaderAppearance.MergeData(ref appearance, ref requestedPropFlags);

				if (requestedPropFlags == AppearancePropFlags.None)
					return;
			}

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Resolves appearance for week header of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="week">Week of year</param>
		/// <param name="year">Year</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		/// <param name="completelyResolve">Indicates whether additional properties are resolved such as BackColor</param>
		public void ResolveWeekHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool completelyResolve)
		{
			if (completelyResolve)
				this.ResolveWeekHeaderAppearance(componentRole, week, year, ref appearance, ref requestedPropFlags);
			else
				this.internalResolveWeekHeaderAppearance(componentRole, week, year, ref appearance, ref requestedPropFlags, false);
		}

		/// <summary>
		/// Resolves appearance for week header of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="week">Week of year</param>
		/// <param name="year">Year</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		public void ResolveWeekHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags)
		{
			this.internalResolveWeekHeaderAppearance(componentRole, week, year, ref appearance, ref requestedPropFlags, false);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			this.ResolveRemainingWeekHeaderAppearance(week, year, ref appearance, ref requestedPropFlags);
		}

		private void ResolveRemainingWeekHeaderAppearance(
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags)
		{
			// The week header background always becomes Transparent when still requested, even if
			// it was set earlier. Because of the requested-flag check, in practice it only applies
			// when no layer supplied a back colour.
			if ((AppearancePropFlags.BackColor & requestedPropFlags) != 0)
			{
				appearance.BackColor = Color.Transparent;

				requestedPropFlags &= ~AppearancePropFlags.BackColor;
			}

			this.ResolveRemainingDefaults(ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Resolves appearance for week header of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="week">Week of year</param>
		/// <param name="year">Year</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		/// <param name="defaultAppData">Default appearance to use when resolving attributes</param>
		public void ResolveWeekHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			ref AppearanceData defaultAppData)
		{
			this.internalResolveWeekHeaderAppearance(componentRole, week, year, ref appearance, ref requestedPropFlags, false);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			this.ResolveRemainingWeekHeaderAppearance(week, year, ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Resolves appearance for week header of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="week">Week of year</param>
		/// <param name="year">Year</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		/// <param name="defaultAppData">Default appearance to use when resolving attributes</param>
		/// <param name="hotTracking">Indicates whether control is hot tracking</param>
		public void ResolveWeekHeaderAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			ref AppearanceData defaultAppData,
			bool hotTracking)
		{
			this.internalResolveWeekHeaderAppearance(componentRole, week, year, ref appearance, ref requestedPropFlags, hotTracking);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			this.ResolveRemainingWeekHeaderAppearance(week, year, ref appearance, ref requestedPropFlags);
		}

		#endregion // ResolveWeekHeaderAppearance


		#region ResolveWeekAppearance

		private void internalResolveWeekAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags)
		{
			bool useStyleBefore = false;
			bool useStyleAfter = false;
			bool useControlInfo = true;
			UIRole stylingRole = null;

			RoleState state = RoleState.Normal;

			if (componentRole != null)
			{
				ResolutionOrderInfo resInfo = componentRole.GetResolutionOrderInfo();
				useStyleBefore = resInfo.UseStyleBefore;
				useControlInfo = resInfo.UseControlInfo;
				useStyleAfter = resInfo.UseStyleAfter;

				stylingRole = componentRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleWeek);
			}



			if (useControlInfo)
			{
				// Unlike the week header, this check runs for any week value whenever control info
				// is used.
				if (year < DateTime.MinValue.Year || year > DateTime.MaxValue.Year)
					throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_54"), year, SR.GetString("LE_ArgumentOutOfRangeException_56"));

				if (YearExists(year) && GetYearLook(year).WeeksOfYear.Exists(week) && GetWeekLook(week, year).HasAppearance)
				{
					GetWeekLook(week, year).Appearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}


				if (weeksOfYearLook != null && weeksOfYearLook.Exists(week) && weeksOfYearLook[week].HasAppearance)
				{
					this.WeeksOfYearLook[week].Appearance.MergeData(ref appearance, ref requestedPropFlags);

					if (requestedPropFlags == AppearancePropFlags.None)
						return;
				}
			}


			if (useStyleBefore)
				ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);

			if (useControlInfo && this.HasWeekAppearance)
			{
				this.WeekAppearance.MergeData(ref appearance, ref requestedPropFlags);

				if (requestedPropFlags == AppearancePropFlags.None)
					return;
			}

			if (useStyleAfter)
				ApplicationStylingUtilities.ResolveAppearance(stylingRole, state, ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Completely resolves appearance for week of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="week">Week of year</param>
		/// <param name="year">Year</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		public void ResolveWeekAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags)
		{
			this.internalResolveWeekAppearance(componentRole, week, year, ref appearance, ref requestedPropFlags);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			this.ResolveRemainingWeekAppearance(week, year, ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Week cells have no defaults of their own beyond the shared ones. The week and year
		/// parameters are accepted, but the defaults do not depend on them.
		/// </summary>
		private void ResolveRemainingWeekAppearance(
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags)
		{
			this.ResolveRemainingDefaults(ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Resolves appearance for week of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="week">Week of year</param>
		/// <param name="year">Year</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		/// <param name="completelyResolve">Indicates whether additional properties are resolved such as BackColor</param>
		public void ResolveWeekAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool completelyResolve)
		{
			if (completelyResolve)
				this.ResolveWeekAppearance(componentRole, week, year, ref appearance, ref requestedPropFlags);
			else
				this.internalResolveWeekAppearance(componentRole, week, year, ref appearance, ref requestedPropFlags);
		}

		/// <summary>
		/// Resolves appearance for week of UltraCalendarInfo object. Requires application styling role.
		/// </summary>
		/// <param name="componentRole">Application styling role</param>
		/// <param name="week">Week of year</param>
		/// <param name="year">Year</param>
		/// <param name="appearance">Referenced appearance to update with values</param>
		/// <param name="requestedPropFlags">Referenced flags that request which properties to resolve</param>
		/// <param name="defaultAppData">Default appearance to use when resolving attributes</param>
		public void ResolveWeekAppearance(
			UltraScheduleControlRoleBase componentRole,
			int week,
			int year,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			ref AppearanceData defaultAppData)
		{
			this.internalResolveWeekAppearance(componentRole, week, year, ref appearance, ref requestedPropFlags);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			AppearanceData.Merge(ref appearance, ref defaultAppData, ref requestedPropFlags);

			if (requestedPropFlags == AppearancePropFlags.None)
				return;

			this.ResolveRemainingWeekAppearance(week, year, ref appearance, ref requestedPropFlags);
		}

		#endregion // ResolveWeekAppearance


		#region ResolveAppointmentAppearance

		private void internalResolveAppointmentAppearance(
			UltraScheduleControlRoleBase componentRole,
			Appointment appointment,
			ref AppearanceData appearance,
			ref AppearancePropFlags requestedPropFlags,
			bool selected)
		{
			if (appointment == null)
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_56"));

			// Only selected versus normal is distinguished. Every other appointment state is
			// resolved by the state-based overload.
			RoleState state = selected ? RoleState.Selected : RoleState.Normal;
			this.internalResolveAppointmentAppearance(componentRole, appointment, ref appearance, ref requestedPropFlags, state);
		}
		#endregion ResolveAppointmentAppearance

		#endregion Non-browsable

	}
}
