using System;
using Infragistics.Win.UltraWinSchedule.ViewInfo;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinSchedule.WeekView;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A UIElement implementation for a week in the calendar control.
	/// </summary>
	public class WeekUIElement : UIElement
	{
		#region Fields

		/// <summary>
		/// The date of the first visible day in this week.
		/// </summary>
		private DateTime firstVisibleDayInWeek;

		/// <summary>
		/// The visible position of this week (0-based).
		/// </summary>
		private int visiblePosition = -1;

		/// <summary>
		/// The week that is currently displayed.
		/// </summary>
		private Week week = null;

		///<summary>
		/// List of all appointments that will be displayed for all days of this week in this control (includes visible and non-visible appointments).
		///</summary>
		private ActivitiesArrayList cachedActivities = null;

		private AccessibleObject accessibleObject = null;

		#endregion //Fields	
    
		#region Constructor

		/// <summary>
		/// Initializes a new instance of <see cref="WeekUIElement"/>.
		/// </summary>
		/// <param name="parent">The parent of this element.  If this value is null, elements must be attached explicitly.</param>
		/// <param name="visiblePosition">The zero-based position of this week in the current control.</param>
		/// <param name="firstVisibleDayInWeek">The first visible date in this week ("real" date - does not account for BeginOfDay and other settings).</param>
		public WeekUIElement(UIElement parent, int visiblePosition, DateTime firstVisibleDayInWeek) : base(parent)
		{
			this.InitElement(visiblePosition, firstVisibleDayInWeek);
		}
		
		internal void InitElement(int visiblePosition, DateTime firstVisibleDayInWeek)
		{
			// If we are re-using this element, null out these members so
			// we re-calculate them
			// With the exception that the new week starts on the same day which is 
			// possible when the show non-consecutive weeks mode is used. In that case the two weeks
			// with the same first date are different and we need to keep the week
			//
			bool sameWeekStartDate = this.firstVisibleDayInWeek == firstVisibleDayInWeek;
			if (this.week != null && !sameWeekStartDate)
			{
				this.week = null;
				this.cachedActivities = null;
			}

			this.visiblePosition = visiblePosition;
			this.firstVisibleDayInWeek = firstVisibleDayInWeek;

			this.PrimaryContext = this.Week;
		} 
		#endregion Constructor
		#region VisiblePosition

		/// <summary>
		/// The visible position of this week (0-based).
		/// </summary>
		public int VisiblePosition
		{
			get
			{ 
				return this.visiblePosition;
			}
		}
		#endregion VisiblePosition

		#region Week

		/// <summary>
		/// The week that is currently displayed.
		/// </summary>
		public Week Week
		{
			get
			{
				if (this.week == null)
				{
					this.week = ((UltraMonthViewSingle)this.Control).CalendarInfo.GetWeek(this.firstVisibleDayInWeek);
				}

				return this.week;
			}
		}
		#endregion Week
		#region FirstVisibleDayInWeek

		internal DateTime FirstVisibleDayInWeek
		{
			get { return this.firstVisibleDayInWeek; }
		}
		#endregion FirstVisibleDayInWeek
		#region InitAppearance

		/// <summary>
		/// Initializes the specified appearance and property flags using the 
		/// control's CalendarLook settings for this instance.
		/// </summary>
		/// <param name="appearance">The appearance instance used to display this element.</param>
		/// <param name="requestedProps">Flags which indicate which properties need to be set by the calling code.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraMonthViewSingle ctrl = (UltraMonthViewSingle)this.Control;

			ctrl.CalendarLook.ResolveWeekAppearance(
									ctrl.ScheduleControlRole,
									this.Week.WeekNumber, 
									this.Week.Year.YearNumber, 
									ref appearance, 
									ref requestedProps);
		}

		#endregion //InitAppearance
		#region GetActivitiesArrayList

		private ActivitiesArrayList GetActivitiesArrayList(UltraMonthViewSingle control, DateTime startDate, DateTime endDate, DayUIElement[] dayElements)
		{
			UltraCalendarInfo ci = control.CalendarInfo;

			// If cachedActivities is not null, check to make sure that we can still use it
			if (this.cachedActivities != null)
			{
				if (!this.cachedActivities.CanReuse(ci, dayElements, this.Owner))
					this.cachedActivities = null;
			}

			if (this.cachedActivities == null)
			{
				// We need to expand the start date and end date to the earliest and latest times of the logical day
				//
				DateTime logicalStartDate = startDate;
				DateTime logicalEndDate = endDate;
				DateTime dummyDate = logicalStartDate;

				ci.GetLogicalDayExtent(logicalStartDate, out logicalStartDate, out dummyDate);
				ci.GetLogicalDayExtent(logicalEndDate, out dummyDate, out logicalEndDate);

				// Get all appointments for this date range
				//
				AppointmentsSubsetCollection appts = null;
				HolidaysSubsetCollection hs = null;
				NotesSubsetCollection ns = null;
				Owner owner = this.Owner;

				appts = ci.GetAppointmentsInRange(logicalStartDate, logicalEndDate, owner);				// Use the logical start and end dates
				hs = ci.GetHolidaysInRange(startDate, endDate);
				ns = ci.GetNotesInRange(startDate, endDate, owner);

				int capacity = appts.Count + hs.Count + ns.Count;
				this.cachedActivities = new ActivitiesArrayList(capacity, ci, startDate, endDate);

				this.cachedActivities.DayUIElements = dayElements;
				this.cachedActivities.SetActivityVersionNumbers(ci.Appointments.Version, ci.Notes.Version, ci.Holidays.Version);
				this.cachedActivities.SetLogicalDayInfo(ci.LogicalDayDuration, ci.LogicalDayOffset);
				this.cachedActivities.Owner = owner;

				ActivityDisplayStyleEnum displayStyle = control.ActivityDisplayStyle;

				if ((displayStyle & ActivityDisplayStyleEnum.Appointments) == ActivityDisplayStyleEnum.Appointments)
					this.cachedActivities.AddAppointments(appts);

				if ((displayStyle & ActivityDisplayStyleEnum.Holidays) == ActivityDisplayStyleEnum.Holidays)
					this.cachedActivities.AddHolidays(hs);

				if ((displayStyle & ActivityDisplayStyleEnum.Notes) == ActivityDisplayStyleEnum.Notes)
					this.cachedActivities.AddNotes(ns);

				// sort the activites so we render them in the correct order
				if (this.cachedActivities.Count > 0)
					this.cachedActivities.Sort(cachedActivities);
			}

			return this.cachedActivities;
		} 
		#endregion //GetActivitiesArrayList
		#region PositionChildElements

		/// <summary>
		/// Positions created child elements.
		/// </summary>
		/// <remarks>
		/// <p class="body">When an element is created, it calls its own implementation of this method. If this method fails to re-assign the <see cref="Rect"/> properties of its <b>child</b> elements to values that are inside this element's <see cref="ClipRect"/> then an exception will be thrown when this element attempts to call the <see cref="UIElement.PositionChildElements"/> method of its child elements. In summary, to be safe be sure to update the child elements positions for yourself.</p>
		/// </remarks>
		protected override void PositionChildElements()
		{
			int Tickcount = System.Environment.TickCount;

			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;
			UltraCalendarInfo ci = control.CalendarInfo;
			UIElementsCollection oldElements = this.ChildElements;
			
			bool isOffice2007 = control.ViewStyleResolved == ViewStyle.Office2007;

			this.childElementsCollection = null;
			
			// Create and position the day elements
			this.AddDayUIElements( oldElements );

			// No need to continue if we don't need to display activities
			//
			if (control.ActivityDisplayStyle == ActivityDisplayStyleEnum.None)
				return;

			bool isLogicalDayDifferent = ci.IsLogicalDayDifferent;

			UIElementsCollection elementCollection = this.ChildElements;
			int	count = elementCollection.Count;
			
			DayUIElement[] dayElements = new DayUIElement[ count ];
			DayUIElement[] skipDayElements = new DayUIElement[ count ];
			
			DateTime startDate = this.Week.FirstDate;
			DateTime endDate = this.Week.LastDate;

			for ( int i = 0; i < count; i++ )
			{
				DayUIElement day = elementCollection[i] as DayUIElement;

				if ( day == null )
				{
					System.Diagnostics.Debug.Assert(false, "Expecting to have ONLY DayUIElements in the ChildElements collection at this point. (WeekUIElement.PositionChildElements)");
					continue;
				}

				if (i == 0)
					startDate = UltraCalendarInfo.ForceEarliestTimeOfDay(day.Date);
				else if ( i == this.ChildElements.Count - 1 )
					endDate = UltraCalendarInfo.ForceLatestTimeOfDay( day.Date );

				dayElements[i] = day;
			}

			if (control.IsPrint)
				control.AdjustActivityDateRange(ref startDate, ref endDate);

			// Get the activities within the start and end dates. This method either
			// returns cachedActivities or calculates a new one.
			//
			ActivitiesArrayList activities = this.GetActivitiesArrayList(control, startDate, endDate, dayElements);

			int dayWidth = this.ChildElements.Count > 0 && this.ChildElements[0] is DayUIElement
							? this.ChildElements[0].Rect.Width
							: 0;
			
			if (dayWidth == 0)
			{
				System.Diagnostics.Debug.Assert(false, "Couldn't get a valid day width in WeekUIElement.PositionChildElements - not expected.");
				return;
			}

			// Get the rectangle of the weekelement (excluding borders)
			// to detect when we have reached the boundary of the weekelement.
			//
			Rectangle rectInsideBorders = this.RectInsideBorders;

			int dayTop = dayElements[0].MultiDayActivityArea.Top;

			int lastActivityHeight = 0;

			int	numOfActivities = activities.Count;

			ArrayList processedActivities = new ArrayList( numOfActivities );

			DateTime thisDate = dayElements[0].Date.Date;

			int horzPadding = control.HorizontalActivityPadding;
			int vertPadding = control.VerticalActivityPadding;

			bool compressWeekends = control.WeekendDisplayStyleResolved == WeekendDisplayStyleEnum.Compressed;
			bool showMoreActivityIndicator = !control.HideMoreActivityIndicator;
			bool drewMultiDayActivity = false;

			int iteration = 0;
			while (processedActivities.Count < numOfActivities)
			{
				int beforeCount = processedActivities.Count;

				if (drewMultiDayActivity)
					dayTop += lastActivityHeight + vertPadding;

				drewMultiDayActivity = false;

				for (int i = 0; i < dayElements.GetLength(0); i++)
				{
					bool isLastDay = (i == (dayElements.Length - 1));

					DayUIElement dayElement = dayElements[i];

					if ( null != skipDayElements[i] )
						continue;

					// Ignore if the date is less than the last date being processed
					//
					if (dayElement.Date.Date < thisDate)
						continue;

					thisDate = dayElement.Date.Date;

					// Save off whether this is a weekend day
					//
					bool isWeekendDay = thisDate.DayOfWeek == System.DayOfWeek.Saturday || thisDate.DayOfWeek == System.DayOfWeek.Sunday;

					if (compressWeekends && isWeekendDay)
					{
						skipDayElements[i] = dayElement;
						continue;
					}

					bool isFirstDayNoCompressOrNonWeekend = (compressWeekends == false && i == 0);

					ArrayList dayActivities = activities.GetActivitiesForDate( thisDate, (i > 0), isFirstDayNoCompressOrNonWeekend );
					
					if ( dayActivities == null )
					{
						skipDayElements[i] = dayElement;
						
						if ( i == dayElements.GetUpperBound(0) )
						{
							thisDate = dayElements[0].Date.Date;
							break;
						}
						else
						{
							thisDate = dayElements[i+1].Date.Date;
						}
					}
					else
					{
						int totalHeight = 0;
						// see if all the activities have been processed
						int processedActivityCount = 0;
						for ( int j = 0; j < dayActivities.Count; j++ )
						{
							if ( processedActivities.Contains( dayActivities[j] ) )
								continue;

							processedActivityCount++;

							if ( processedActivityCount == dayActivities.Count )
								skipDayElements[i] = dayElement;

							Appointment		appointment = dayActivities[j] as Appointment;
							Holiday			holiday = dayActivities[j] as Holiday;
							Note			note = dayActivities[j] as Note;

							processedActivities.Add(dayActivities[j]);

							bool hasStartDate = activities.IsStartDate(dayActivities[j], dayElement.Date);
							int activityDuration = activities.GetNumberOfVisibleDaysActivitySpans( dayActivities[j], thisDate );

							int newActivityHeight = activities.GetActivityHeight( control, dayActivities[j] );
							
							lastActivityHeight = Math.Max( lastActivityHeight, newActivityHeight );

							// If the height of the last multiday activity is greater than the height 
							// of the multi day activity area of the day then every day i to i + activity duration
							// needs to get the next "Next" single day activity area
							//
							// What code does is make sure that the day rect height accomodates all multi day activities
							// If the height of the activity is too large to fit within the day the "Next" rect for all the days
							// it spans is recalculated.
							//
							if (lastActivityHeight + vertPadding > dayElement.MultiDayActivityArea.Height)
							{
								for (int spanIndex = i; spanIndex < i + activityDuration; spanIndex++)
								{
									if (spanIndex > dayElements.GetUpperBound(0))
										continue;

									if (appointment == null || appointment != control.clickToAddAppointment)
										dayElements[spanIndex].DecreaseMultiDayActivityAreaHeight(lastActivityHeight + vertPadding);

									if ( showMoreActivityIndicator )
										this.AddMoreActivityUIElement( dayElements[ spanIndex ] );

									// Skip days that have no room left.
									//
									if (dayElements[spanIndex].MultiDayActivityArea.Height == 0)
										skipDayElements[spanIndex] = dayElements[ spanIndex ];
								}

								continue;
							}
							else if (!activities.IsMultiDay( dayActivities[ j ] ))
							{
								// If the next activity is single day activity then set the thisdate to the next date and drawactivity 
								//
								if (j == dayActivities.Count - 1)
								{
									if (i == dayElements.GetUpperBound(0))
										thisDate = dayElements[0].Date.Date;
									else
										thisDate = dayElements[i + 1].Date.Date;
								}

								totalHeight += lastActivityHeight + vertPadding;

								if (totalHeight > dayElement.MultiDayActivityArea.Height)
								{
									skipDayElements[ i ] = dayElement;
									break;
								}

								continue;
							}

							//
							// Handle multiday activity if control reaches here.
							// ----------------------------------------

							bool endsInWeek = thisDate.AddDays(activityDuration - 1).Date <= endDate;
							bool hasEndDate = endsInWeek;

							int left = ( isOffice2007 == false || hasStartDate ) ? dayElement.RectInsideBorders.Left + horzPadding : dayElement.RectInsideBorders.Left;

							// Multiday condition: if the activity is over 1 day span, then don't allow
							// width to cover beyond end of day.
							// Also adjust right border for padding if there starts another hour activity
							// of the same duration
							// ------------------------------------
							int right;

							if ( hasEndDate )
							{
								right = dayWidth * activityDuration - 1;
							}
							else
							{
								right = rectInsideBorders.Right - dayElement.RectInsideBorders.Left - 1;
							}

							right -= ( isOffice2007 == false || hasEndDate ) ? (horzPadding * 2) : horzPadding;

							// ------------------------------------


							Rectangle futureSkipActivityRect = new Rectangle( left, dayTop, right, newActivityHeight );
							
							bool skipActivity = false;

							if ( compressWeekends == true  )
							{
								for ( int k = dayElements.Length - 1; k >= 0; k-- )
								{
									if ( dayElements[k].Date.DayOfWeek != System.DayOfWeek.Saturday )
										continue;

									if (futureSkipActivityRect.Right > dayElements[k].Rect.Left &&
										k > 0 &&
										(dayElements[k].MultiDayActivityArea.Height < (futureSkipActivityRect.Height + vertPadding) ||
										futureSkipActivityRect.Bottom > dayElements[k].MultiDayActivityArea.Bottom))
									{

										if (appointment == null || appointment != control.clickToAddAppointment)
											dayElements[k].DecreaseMultiDayActivityAreaHeight(futureSkipActivityRect.Height + vertPadding);

										futureSkipActivityRect = new Rectangle(
											futureSkipActivityRect.Left,
											futureSkipActivityRect.Top,
											dayElements[k - 1].Rect.Right - futureSkipActivityRect.Left - horzPadding,
											futureSkipActivityRect.Height);

										if ( showMoreActivityIndicator )
											this.AddMoreActivityUIElement( dayElements[ k ] );

										hasEndDate = false;

										skipActivity = true;
									}
								}
							}
							
							if (isLastDay && hasEndDate && !compressWeekends && isLogicalDayDifferent)
							{
								DateTime? earliestDate;

								if (appointment != null)
									earliestDate = appointment.EndDateTime;
								else if (holiday != null)
									earliestDate = holiday.EndDate;
								else
									earliestDate = null;

								if (earliestDate != null)
								{
									DateTime logicalDayStart = thisDate;
									DateTime logicalDayEnd = thisDate;

									ci.GetLogicalDayExtent(thisDate, out logicalDayStart, out logicalDayEnd);

									if (earliestDate.Value > logicalDayEnd)
										hasEndDate = false;
								}
							}
							
							if (!skipActivity && (appointment != null || holiday != null))
							{
								AdjustActivityRect( ref futureSkipActivityRect, 
									horzPadding, 
									isOffice2007, 
									hasStartDate, 
									hasEndDate );
							}

							MultiDayAppointmentUIElement multiDayAppointment;
							MultiDayHolidayUIElement	 multiDayHoliday;
							AppointmentSelectedUIElement selectedElem2;
							AppointmentSelectedUIElement selectedElem3;

							if (appointment != null)
							{
								// FIRST, make new multi day UI Element
								//
								multiDayAppointment = GetMultiDayAppointmentUIElement( 
									oldElements, appointment, 
									hasStartDate, hasEndDate );

								multiDayAppointment.startDate = thisDate;
								multiDayAppointment.daysSpanned = activityDuration;

							
								multiDayAppointment.Rect = futureSkipActivityRect;

								this.ChildElements.Add( multiDayAppointment );

								if ( isOffice2007 && !appointment.LockedResolved && appointment.Selected )
								{
									if ( hasStartDate )
									{
										selectedElem2 = null;
										selectedElem2 = UIElement.ExtractExistingElement( oldElements, typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;
										
										if ( selectedElem2 == null )
											selectedElem2 = new AppointmentSelectedUIElement( this, appointment );
										else
											selectedElem2.Initialize ( appointment );

										selectedElem2.Rect = AppointmentSelectedUIElement.GetRect( multiDayAppointment, true );

										this.ChildElements.Add( selectedElem2 );
									}

									if ( hasEndDate )
									{
										selectedElem3 = null;
										selectedElem3 = UIElement.ExtractExistingElement( oldElements, typeof( AppointmentSelectedUIElement ), true ) as AppointmentSelectedUIElement;
										
										if ( null == selectedElem3 )
											selectedElem3 = new AppointmentSelectedUIElement( this, appointment );
										else
											selectedElem3.Initialize ( appointment );

										selectedElem3.Rect = AppointmentSelectedUIElement.GetRect( multiDayAppointment, false );
										
										this.ChildElements.Add( selectedElem3 );
									}
								}

								// Set a flag to indicate that a multiday appt was drawn. This wil be
								// used in the logic above to determine whether to
								// reset the current day back to the first to see if other appointments
								// can be drawn
								drewMultiDayActivity = true;

							}
							else if (holiday != null)
							{
								multiDayHoliday = GetMultiDayHolidayUIElement(
									oldElements, holiday, 
									hasStartDate, hasEndDate );

								multiDayHoliday.startDate = thisDate;
								multiDayHoliday.daysSpanned = activityDuration;
								multiDayHoliday.Rect = futureSkipActivityRect;

								this.ChildElements.Add( multiDayHoliday );

								// Set a flag to indicate that a multiday holiday was drawn. This wil be
								// used in the logic above to determine whether to
								// reset the current day back to the first to see if other appointments
								// can be drawn
								drewMultiDayActivity = true;
							}
							// ------------------------------------

							
							// Reduce the height of the next day rect only within the span, since the
							// compressed days are not the part of the span.
							//
							for (int dayIter = i; dayIter < i + activityDuration; dayIter++)
							{
								if (dayIter > dayElements.GetUpperBound(0))
									break;

								if ( compressWeekends == true && dayElements[dayIter].Date.DayOfWeek == System.DayOfWeek.Sunday)
									continue;

								if (appointment == null || appointment != control.clickToAddAppointment)
									dayElements[ dayIter ].DecreaseMultiDayActivityAreaHeight( lastActivityHeight + vertPadding );
							}

							// Shift thisDate ahead so that when a next appoinement is checked
							// it won't be checked against dates it was checked against already
							//
							thisDate = thisDate.AddDays( activityDuration );
							
							// Reset thisDate if its outside the active week
							if ( thisDate > dayElements [ dayElements.GetUpperBound(0) ].Date.Date )
								thisDate = dayElements[0].Date.Date;

							// If we drew a multiday activity or an activity
							// that extends past the end of the week, then break
							// to ensure we set the day of the week back to the start
							if ( drewMultiDayActivity == true || endsInWeek == false )
							{
								break;
							}
						}

						// Stop once every day has been skipped
						if ( HasNullElement(skipDayElements) == false )
							break;
					
						// reset thisdate if appropriate
						if ( processedActivityCount == 0 )
						{
							if ( i == dayElements.GetUpperBound(0) )
								thisDate = dayElements[0].Date.Date;
							else
								thisDate = dayElements[i + 1].Date.Date;
						}
						else if (thisDate == dayElements[ 0 ].Date.Date)
							break;
					}
				}

				thisDate = dayElements[0].Date.Date;

				// if no activities were added in this pass then all the
				// days of the week have been processed
				if ( processedActivities.Count == beforeCount )
					break;
			}


#if DEBUG
			Debug.WriteLine(string.Format("ITERATIONS: {0}", iteration));
#endif

			// Draw multiday activities on the weekends if the weekends are compressed
			//
			if (compressWeekends)
			{
				for (int i = 0; i < dayElements.GetLength(0); i++)
				{
					DayUIElement dayElement = dayElements[i];

					dayTop = dayElement.MultiDayActivityArea.Top;

					if ( !dayElement.Date.DayOfWeek.Equals(System.DayOfWeek.Saturday) && 
						 !dayElement.Date.DayOfWeek.Equals(System.DayOfWeek.Sunday))
						continue;

					// We are in the weekends now, we need to be handling the IsMultiDay activity for
					// both Saturday and Sunday a little differently. Because the multiday appointment
					// can go beyond the weekend and continue, whereas on weekdays, the multidays are
					// handled before this point and the code never reaches in this part.
					//
					bool isSaturday = dayElement.Date.DayOfWeek == System.DayOfWeek.Saturday;
					ArrayList dayActivities = activities.GetActivitiesForDate( dayElement.Date, 
						isSaturday, (dayElement.Date.DayOfWeek == System.DayOfWeek.Sunday) );

					if ( dayActivities == null )
						continue;

					for ( int j = 0; j < dayActivities.Count; j ++ )
					{
						Appointment appointment = dayActivities[j] as Appointment;
						Holiday		holiday = dayActivities[j] as Holiday;
						Note		note = dayActivities[j] as Note;

						int activityHeight = activities.GetActivityHeight( control, dayActivities[j] );

						if (activityHeight + vertPadding > dayElement.MultiDayActivityArea.Height)
						{
							// Check to see if a breadth rect large enough to accomodate the
							// appointment exists.
							//
							Rectangle logicalRect = dayElement.GetNextSingleDayActivityArea(activityHeight + vertPadding);

							if (logicalRect.Height < (activityHeight + vertPadding))
							{
								if (appointment == null || appointment != control.clickToAddAppointment)
									dayElement.DecreaseMultiDayActivityAreaHeight(lastActivityHeight + vertPadding);

								if ( showMoreActivityIndicator )
									this.AddMoreActivityUIElement(dayElement);

								// No more activities can be accommodated for this day.
								//
								break;
							}

							// Set the dayTop as that of available breadth located.
							//
							dayTop = logicalRect.Top;
						}

						if (false == activities.IsMultiDay( dayActivities [ j ] ))
							continue;

						DateTime startDateTime = (appointment != null) ? appointment.StartDateTime : holiday.StartDate;
						DateTime endDateTime = (appointment != null) ? appointment.EndDateTime : holiday.EndDate;

						bool startsToday = activities.IsStartDate( dayActivities[j], dayElement.Date );
						bool endsToday = activities.IsEndDate( dayActivities[j], dayElement.Date );
						
						rectInsideBorders = dayElement.RectInsideBorders;
						Rectangle activityRect = new Rectangle( 
							rectInsideBorders.Left + horzPadding, 
							dayTop, 
							rectInsideBorders.Width - (horzPadding*2), 
							activityHeight );

						dayTop += activityHeight + vertPadding; 

						drewMultiDayActivity = false;

						if (appointment != null)
						{
							MultiDayAppointmentUIElement createdMultiDayApptUIElem;

							createdMultiDayApptUIElem = GetMultiDayAppointmentUIElement(
								oldElements, appointment, 
								startsToday, endsToday );
							
							createdMultiDayApptUIElem.startDate = dayElement.Date;
							createdMultiDayApptUIElem.daysSpanned = 1;
							createdMultiDayApptUIElem.Rect = activityRect;

							this.ChildElements.Add( createdMultiDayApptUIElem );

							drewMultiDayActivity = true;
						}
						else if (holiday != null)
						{
							MultiDayHolidayUIElement createdMultiDayHolidayUIElem;

							createdMultiDayHolidayUIElem = GetMultiDayHolidayUIElement(
								oldElements, holiday, 
								startsToday, endsToday );
							
							createdMultiDayHolidayUIElem.startDate = dayElement.Date;
							createdMultiDayHolidayUIElem.daysSpanned = 1;

							createdMultiDayHolidayUIElem.Rect = activityRect;
							
							this.ChildElements.Add( createdMultiDayHolidayUIElem );

							drewMultiDayActivity = true;
						}
						// ------------------------------------

						if ( drewMultiDayActivity )
						{
							if (appointment == null || appointment != control.clickToAddAppointment)
								dayElement.DecreaseMultiDayActivityAreaHeight( activityHeight + vertPadding );
						}
					}
				}
			}
			Tickcount = System.Environment.TickCount - Tickcount;
			Debug.WriteLine(string.Format("WeekUIElement.PositionChildElements Time elapsed: {0}", Tickcount));
		}

		private static bool HasNullElement(UIElement[] elements)
		{
			bool returnValue = false;

			for (int i = 0; i < elements.Length; i++)
			{
				if (elements[i] == null)
				{
					returnValue = true;
					break;
				}
			}

			return returnValue;
		}

		private void AddDayUIElements(UIElementsCollection oldElements)
		{
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;
			
			int numOfHeadersToDisplay = control.GetNumberOfVisibleHeaders();

			if ( numOfHeadersToDisplay < 1)
				return;

			bool compressWeekend = control.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed;
			DateTime currDate = this.firstVisibleDayInWeek;

			Rectangle rectBound = this.RectInsideBorders;

			int dayHeight;
			int top = rectBound.Top;
			int left = rectBound.Left;

			Rectangle rectDay;

			int totalCalendarCols = numOfHeadersToDisplay;

			// We calculate the visible headers because we need to redivide the availableWidth
			// for the loop below.
			//
			
			int headerFirstVisiblePosition;
			int headerLastVisiblePosition;

			DayOfWeekHeaderAreaUIElement.GetVisibleHeaderInfo(control.WeekDisplayMode, ref numOfHeadersToDisplay, out headerFirstVisiblePosition, out headerLastVisiblePosition);

			int availableWidth = rectBound.Width;
			int dayWidth = availableWidth / numOfHeadersToDisplay;

			// Since we are using int division represent the left over pixels in width in removedWidth
			//
			int removedWidth = availableWidth - (dayWidth * numOfHeadersToDisplay);

			// ... then distribute them amongst all visible DayUIElements.
			//
			removedWidth /= numOfHeadersToDisplay;
			dayWidth += removedWidth;

			for (int i = 0; i < totalCalendarCols; i++)
			{
				bool isDayInVisibleHeader = (i >= headerFirstVisiblePosition && i <= headerLastVisiblePosition);

				// The last visible day takes up the remaining width
				if (i == headerLastVisiblePosition)
					dayWidth = availableWidth;

				// horz. compress
				if (compressWeekend && control.IsWeekendDay( currDate ) )
				{
					dayHeight = rectBound.Height / 2;
					
					if (currDate.DayOfWeek == System.DayOfWeek.Saturday)
					{
						top = rectBound.Top;

						if (isDayInVisibleHeader)
						{
							rectDay = new Rectangle( left, top, dayWidth, dayHeight );
							this.CreateDayUIElement( oldElements, rectDay, i, currDate );
						}	

						// The first date of the week is not necessarily Sunday,
						// so move on to the next visible day.
						//
						currDate = control.GetNextVisibleDay( currDate );
					}

					if (currDate.DayOfWeek == System.DayOfWeek.Sunday)
					{
						top = rectBound.Top + dayHeight;
						
						// Adjust height to distribute odd values of height (after int division)
						// on two compressed days.
						//
						if (dayHeight * 2 != rectBound.Height)
							dayHeight = rectBound.Height - dayHeight;

						if (isDayInVisibleHeader)
						{
							rectDay = new Rectangle( left, top, dayWidth, dayHeight );
							this.CreateDayUIElement( oldElements, rectDay, i, currDate );
						}

						currDate = control.GetNextVisibleDay( currDate );
					}
				}
				else
				{
					dayHeight = rectBound.Height;
					top = rectBound.Top;

					if (isDayInVisibleHeader)
					{
						rectDay = new Rectangle( left, top, dayWidth, dayHeight );
						this.CreateDayUIElement( oldElements, rectDay, i, currDate );
					}   

					currDate = control.GetNextVisibleDay( currDate );
				}

				if (isDayInVisibleHeader)
				{
					left += dayWidth;
					availableWidth -= dayWidth;
				}
			}
		}

		private DayUIElement GetLastDayUIElement()
		{
			for(int i = this.ChildElements.Count - 1; i >= 0; i--)
			{
				if ( this.ChildElements[i] is DayUIElement )
					return (DayUIElement)this.ChildElements[i];
			}

			return null;
		}

		private DayUIElement GetFirstDayUIElement()
		{
			for(int i = 0; i < this.ChildElements.Count; i++)
			{
				if ( this.ChildElements[i] is DayUIElement )
					return (DayUIElement)this.ChildElements[i];
			}

			return null;
		}

		private void CreateDayUIElement(UIElementsCollection oldElements, Rectangle rect, int visiblePosition, DateTime date)
		{
			DayUIElement element = (DayUIElement)UIElement.ExtractExistingElement(oldElements, typeof(DayUIElement), true);

			// Reuse an existing element if there is one.
			// Otherwise, create a new one.
			//
			if(element == null)
				element = new DayUIElement(this, visiblePosition, date);
			else
				element.InitDate(visiblePosition, date);

			element.Rect = rect;
			this.ChildElements.Add(element);
		}
		#endregion //PositionChildElements

		#region AddMoreActivityUIElement

		internal void AddMoreActivityUIElement(DayUIElement dayUIElement)
		{
			if (this.HasMoreActivityUIElement(dayUIElement) == false)
			{
				UltraMonthViewSingle control = this.Control as UltraMonthViewSingle;
				bool isOffice2007 = control.ViewStyleResolved == ViewStyle.Office2007;
				UIElement uiElem = null;

				if ( isOffice2007 )
					uiElem = new Office2007MoreActivityIndicatorUIElement(this, dayUIElement.Date);
				else
					uiElem = new MoreActivityIndicatorUIElement(this, dayUIElement.Date);

				Size imageSize = isOffice2007 ? Office2007MoreItemsIndicatorUIElement.elementSize : MoreActivityIndicator.imageSize;
				Rectangle dayRectInside = dayUIElement.RectInsideBorders;
				Rectangle imageRect = dayRectInside;
				imageRect.Size = imageSize;

				Size padding = isOffice2007 ? Office2007MoreItemsIndicatorUIElement.defaultPadding : Size.Empty;

				imageRect.X = dayRectInside.Right - (imageSize.Width + padding.Width);
				imageRect.Y = dayRectInside.Bottom - (imageSize.Height + padding.Height);
									
				uiElem.Rect = imageRect;
				this.ChildElements.Add(uiElem);

				dayUIElement.MoreActivityIndicatorVisible = true;
			}
		}

		private void RemoveMoreActivityUIElement(DayUIElement dayUIElement)
		{
			UltraMonthViewSingle ctrl = (UltraMonthViewSingle)this.Control;

			for(int i = 0; i < this.ChildElements.Count; i++)
			{
				if(this.ChildElements[i] is MoreActivityIndicatorUIElement)
				{
					MoreActivityIndicatorUIElement uiElem = (MoreActivityIndicatorUIElement)this.ChildElements[i];

					if(ctrl.RemoveTime(dayUIElement.Date) == ctrl.RemoveTime(uiElem.Date))
					{
						this.ChildElements.RemoveAt(i); 
						dayUIElement.MoreActivityIndicatorVisible = false;
						return;
					}
				}
			}
		}

		private bool HasMoreActivityUIElement(DayUIElement dayUI)
		{
			UltraMonthViewSingle ctrl = (UltraMonthViewSingle)this.Control;

			for(int i = 0; i < this.ChildElements.Count; i++)
			{
				if(this.ChildElements[i] is MoreActivityIndicatorUIElement)
				{
					MoreActivityIndicatorUIElement uiElem = (MoreActivityIndicatorUIElement)this.ChildElements[i];

					if(ctrl.RemoveTime(uiElem.Date) == ctrl.RemoveTime(dayUI.Date))
						return true;
				}
			}

			return false;
		}

		private void ShowMoreActivityIndicatorForDayUIElements(Appointment appointment)
		{
			UltraMonthViewSingle ctrl = (UltraMonthViewSingle)this.Control;

			DateTime startDate = ctrl.RemoveTime(appointment.StartDateTime);
			DateTime endDate = ctrl.RemoveTime(appointment.EndDateTime);

			this.ShowMoreActivityIndicatorForDayUIElements(startDate, endDate);
		}

		private void ShowMoreActivityIndicatorForDayUIElements(Holiday holiday)
		{
			UltraMonthViewSingle ctrl = (UltraMonthViewSingle)this.Control;

			DateTime startDate = ctrl.RemoveTime(holiday.StartDate);
			DateTime endDate = ctrl.RemoveTime(holiday.EndDate);

			this.ShowMoreActivityIndicatorForDayUIElements(startDate, endDate);
		}

		private void ShowMoreActivityIndicatorForDayUIElements(DateTime startDate, DateTime endDate)
		{
			UltraMonthViewSingle ctrl = (UltraMonthViewSingle)this.Control;

			// If the HideMoreActivityIndicator is true, we should not show more activity indicator.
			// 
			if ( ctrl.HideMoreActivityIndicator )
				return;

			for(int i = 0; i < this.ChildElements.Count; i++)
			{
				if(this.ChildElements[i] is DayUIElement)
				{
					DayUIElement uiElem = (DayUIElement)this.ChildElements[i];

					if (ctrl.RemoveTime(uiElem.Date) >= startDate && ctrl.RemoveTime(uiElem.Date) <= endDate)
					{
						uiElem.MoreActivityIndicatorVisible = true;

						this.AddMoreActivityUIElement( uiElem );
					}
				}
			}
		}

		#endregion //AddMoreActivityUIElement

		#region GetEarliestVisibleMultidayActivityInThisWeek

		private object GetEarliestVisibleMultidayActivityInThisWeek()
		{
			DateTime	prevApptDate = new DateTime(9999, 12, 31);
			DateTime	prevHolidayDate = new DateTime(9999, 12, 31);
			
			object nextPrevAppt = null;
			object nextPrevHoliday = null;

			UltraMonthViewSingle ctrl = (UltraMonthViewSingle)this.Control;

			foreach(UIElement uiElem in this.ChildElements)
			{
				if(uiElem is DayUIElement)
				{
					DayUIElement day = (DayUIElement)uiElem;

					if (ctrl.CalendarInfo.DoesDateRangeHaveVisibleActivity(day.Date) == false)
						continue;

					foreach(Holiday hd in ctrl.CalendarInfo.Holidays)
					{
						if ( hd.NumberOfDays < 2 )
							continue;

						if (ctrl.RemoveTime(day.Date) >= ctrl.RemoveTime(hd.StartDate) &&
							ctrl.RemoveTime(day.Date) <= ctrl.RemoveTime(hd.EndDate))
						{
							prevHolidayDate = day.Date;
							nextPrevHoliday = hd;
							break;
						}
					}

					AppointmentsSubsetCollection appts = this.Week.Appointments;

					for(int apptIndex = 0; apptIndex < appts.Count; apptIndex++)
					{
						Appointment appt = appts[apptIndex];

						if (appt.IsMultiDay == false)
							continue;

						if (ctrl.RemoveTime(day.Date) >= ctrl.RemoveTime(appt.StartDateTime) &&
							ctrl.RemoveTime(day.Date) <= ctrl.RemoveTime(appt.EndDateTime))
						{
							prevApptDate = day.Date;
							nextPrevAppt = appt;
							break;
						}
					}
					
					// If a multiday activity has been found, return the one
					// found on the earlier date.
					//
					if(nextPrevAppt != null || nextPrevHoliday != null)
					{
						if(prevApptDate < prevHolidayDate)
							return nextPrevAppt;
						
						return nextPrevHoliday;
					}
				}	// if(uiElem is DayUIElement)
			}	// foreach(...)

			return null;
		}
		#endregion //GetEarliestVisibleMultidayActivityInThisWeek

		#region CanMergeAdjacentBorders
		/// <summary>
		/// Returns whether the adjacent borders of the days in the week are drawn flat.
		/// </summary>
		/// <returns>Whether the adjacent borders of the days in the week are drawn flat.</returns>
		internal bool CanMergeAdjacentBorders()
		{
			UltraMonthViewSingle ctrl = (UltraMonthViewSingle)this.Control;

			switch (ctrl.BorderStyleDayResolved)
			{
				case UIElementBorderStyle.Dotted:
				case UIElementBorderStyle.Dashed:
				case UIElementBorderStyle.Solid:
					return true;

				default:
					return false;
			}
		}
		#endregion //CanMergeAdjacentBorders

		#region Helper functions to get multi day Appointment and Holiday UI Elements

		private MultiDayAppointmentUIElement 
			GetMultiDayAppointmentUIElement( 
			UIElementsCollection oldElements,
			Appointment appointment,
			bool hasStartDate,
			bool hasEndDate )
		{
			MultiDayAppointmentUIElement createdMultiDayApptUIElem;

			createdMultiDayApptUIElem = 
			UIElement.ExtractExistingElement( (ArrayList)oldElements, typeof( MultiDayAppointmentUIElement ), true, appointment )
                as MultiDayAppointmentUIElement;

			if ( null != createdMultiDayApptUIElem )
			{
				createdMultiDayApptUIElem.Initialize( appointment, hasStartDate, hasEndDate );
				return createdMultiDayApptUIElem;
			}

			return new MultiDayAppointmentUIElement( this, appointment, 
				hasStartDate, hasEndDate );
		}

		private MultiDayHolidayUIElement 
			GetMultiDayHolidayUIElement(
			UIElementsCollection oldElements,
			Holiday holiday,
			bool hasStartDate,
			bool hasEndDate )
		{
			MultiDayHolidayUIElement createdMultiDayHolidayUIElem;

			createdMultiDayHolidayUIElem = 
			UIElement.ExtractExistingElement( (ArrayList)oldElements, typeof( MultiDayHolidayUIElement ), true, holiday )
						as MultiDayHolidayUIElement;

			if ( null != createdMultiDayHolidayUIElem )
			{
				createdMultiDayHolidayUIElem.Initialize( holiday, hasStartDate, hasEndDate );
				return createdMultiDayHolidayUIElem;
			}

			return new MultiDayHolidayUIElement( this, holiday, hasStartDate, hasEndDate );
		}

		#endregion // Helper functions to get multi day Appointment and Holiday UI Elements

		#region Owner

		/// <summary>
		/// Returns the owner for this week element.
		/// </summary>
		internal Owner Owner
		{
			get
			{
                OwnerUIElement ownerUIElement = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;
                return ownerUIElement != null ? ownerUIElement.Owner : null;
			}
		}

		#endregion //Owner

		#region AdjustActivityRect

		private void AdjustActivityRect(ref Rectangle activityRect, int horzPadding, 
						bool isOffice2007, bool hasStartDate, bool hasEndDate)
		{
			Point topLeft = new Point( activityRect.Left, activityRect.Top );
			Point topRight = new Point( activityRect.Right, activityRect.Top );

			UIElementsCollection children = this.ChildElements;
			for ( int i = 0; i < children.Count; i++ )
			{ 
				DayUIElement uiElem = children[i] as DayUIElement;
				if ( null == uiElem )
					continue;

				Rectangle deRect = uiElem.Rect;							
				bool containsTopLeft = deRect.Contains( topLeft );
				bool containsTopRight = deRect.Contains( topRight );
				if ( !containsTopLeft && !containsTopRight )
					continue;

				Rectangle rectOfDe = uiElem.RectInsideBorders;
				int horzPad = 0;
				if ( containsTopLeft )
				{
					horzPad = ( isOffice2007 && !hasStartDate ) ? 0 : horzPadding;
					activityRect = new Rectangle( rectOfDe.Left + horzPad, activityRect.Top, 
						activityRect.Width, activityRect.Height );
				}
				if ( containsTopRight )
				{
					horzPad = ( isOffice2007 && !hasEndDate ) ? 0 : horzPadding;
					activityRect = new Rectangle( activityRect.Left, 
						activityRect.Top, rectOfDe.Right - activityRect.Left - horzPad, 
						activityRect.Height );
				}
			}
		}

		#endregion AdjustActivityRect

		#region IsAccessibleElement

		/// <summary> 
		/// Determines whether this element is directly accessible i.e. whether the Next and Previous buttons 
		/// ignore this element or not. 
		/// </summary> 
		public override bool IsAccessibleElement 
		{ 
			get 
			{ 
				return true; 
			} 
		} 

		#endregion //IsAccessibleElement

		#region AccessibilityInstance

		/// <summary>
		/// Returns the AccessibleObject Representing this Element.
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance 
		{
			get 
			{
				if ( null == this.accessibleObject )
				{
					UltraMonthViewSingle ctrl = this.Control as UltraMonthViewSingle;
					if ( null != ctrl )
					{
						this.accessibleObject = ctrl.CreateAccessibilityInstance( this );
					}
					else
					{
						this.accessibleObject = new WeekAccessibleObject( this ).AccessibleObject;
					}
				}

				return this.accessibleObject;
			}
		}
		#endregion //AccessibilityInstance

		#region GetWeekNumberUIElement

		private WeekNumberUIElement GetWeekNumberUIElement()
		{
			UIElement ownerUI = this.GetAncestor( typeof( OwnerUIElement ) );

			if ( null == ownerUI )
				ownerUI = this.GetAncestor( typeof( UltraMonthViewSingleUIElement ) );

			if ( null == ownerUI )
				return null;

			return ownerUI.GetDescendant( typeof( WeekNumberUIElement ), this.week ) as WeekNumberUIElement;
		}
		#endregion //GetWeekNumberUIElement

		#region UIRole

		/// <summary>
		/// The <see cref="UIRole"/> used to resolve the border element used by the element (if any) and to resolve the <see cref="UIRole.Padding"/> for the element.
		/// </summary>
		/// <remarks>
		/// <seealso cref="UIRole"/>
		/// </remarks>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase schCtrl = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase role = schCtrl != null ? schCtrl.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole baseSchedRole = ScheduleControlBaseApplicationStylingRole.ScheduleWeek;

				return role.GetRole( baseSchedRole );
			}
		}

		#endregion // UIRole

		#region Nested Class
		/// <summary>
		/// Implementation of an <see cref="AccessibleObject"/> instance which represents the <see cref="WeekUIElement"/>.
		/// </summary>
		public class WeekAccessibleObject : Infragistics.Win.UIElementAccessibleObject
		{
			#region Member Variables

			private WeekUIElement weekUIElement;

			#endregion // Member Variables

			#region Constructor

			/// <summary>
			/// Creates an instance of an <see cref="AccessibleObject"/> instance which is 
			/// responsible for defining the <see cref="WeekUIElement"/>.
			/// </summary>
			/// <param name="weekUIElement">An instance of the <see cref="WeekUIElement"/> 
			/// to extend <see cref="AccessibleObject"/></param>
			public WeekAccessibleObject( WeekUIElement weekUIElement )
				: base( weekUIElement, AccessibleRole.Grouping )
			{
				if ( null == weekUIElement )
					throw new ArgumentNullException( "weekUIElement" );

				this.weekUIElement = weekUIElement;
			}

			#endregion //Constructor

			#region AccessibleObject Overrides

			#region Bounds

			/// <summary>
			/// Gets the bounds of the accessible object, in screen coordinates.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					UIElement uiElementForClipRect = this.weekUIElement;

					System.Windows.Forms.Control control = uiElementForClipRect.Control;
					if ( control == null || control.IsHandleCreated == false )
						return Rectangle.Empty;

					Rectangle bounds = control.RectangleToScreen( uiElementForClipRect.ClipRect );

					Rectangle rectWeekNumber = Rectangle.Empty;
					WeekNumberUIElement weekNumberUIElement = this.weekUIElement.GetWeekNumberUIElement();
					if ( weekNumberUIElement != null )
					{
						rectWeekNumber = control.RectangleToScreen( weekNumberUIElement.ClipRect );
						bounds = Rectangle.Union( bounds, rectWeekNumber );
					}

					return bounds;
				}
			}

			#endregion //Bounds

			#region DefaultAction

			/// <summary>
			/// Gets the string describing the default action of the object. Not all objects have a default action.
			/// </summary>
			public override string DefaultAction
			{
				get
				{
					return Shared.SR.GetString( "DefaultAction_Select" );
				}
			}

			#endregion //DefaultAction

			#region DoDefaultAction

			/// <summary>
			/// Performs the object's default action. 
			/// </summary>
			public override void DoDefaultAction()
			{
				if ( ( this.State & AccessibleStates.Selected ) != AccessibleStates.Selected )
					return;

				ISelectionManager ctrl = (ISelectionManager)this.weekUIElement.Control;

				ctrl.SelectItem( weekUIElement.SelectableItem, false );
			}

			#endregion //DoDefaultAction

			#region GetChildCount

			/// <summary>
			/// Gets the number of children belonging to an accessible object.
			/// </summary>
			/// <returns></returns>
			public override int GetChildCount()
			{
				UltraMonthViewSingle ctrl = this.weekUIElement.Control as UltraMonthViewSingle;
				if ( null == ctrl )
					return 0;

				// Return the number of visible days in the week
				//
				return ctrl.GetVisibleDayOfWeekCount();
			}
			#endregion //GetChildCount

			#region GetFocused

			/// <summary>
			/// Retrieves the object that has the keyboard focus.
			/// </summary>
			/// <returns>An <see cref="AccessibleObject"/> that specifies the currently focused child. This can be the object itself. If no object has focus, the method returns a null value.</returns>
			public override AccessibleObject GetFocused()
			{
				UltraMonthViewSingle ctrl = this.weekUIElement.Control as UltraMonthViewSingle;
				if ( null == ctrl )
					return null;

				// given the ActiveDay, get the DayUIElement
				// represented by it and ask it for its accessor
				//
				Infragistics.Win.UltraWinSchedule.Day activeDay = ctrl.CalendarInfo.ActiveDay;

				Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement dayUIElem = this.weekUIElement.GetDescendant( typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement ), activeDay ) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement;

				if ( null != dayUIElem )
					return dayUIElem.AccessibilityInstance.GetFocused();

				return null;
			}
			#endregion //GetFocused

			#region GetSelected

			/// <summary>
			/// Returns object that's currently selected.
			/// </summary>
			/// <returns>An AccessibleObject that receives the current selection</returns>
			public override AccessibleObject GetSelected()
			{
				UltraMonthViewSingle ctrl = this.weekUIElement.Control as UltraMonthViewSingle;
				if ( null == ctrl )
					return null;

				// given the ActiveDay, get the DayUIElement
				// represented by it and ask it for its accessor
				//
				Infragistics.Win.UltraWinSchedule.Day activeDay = ctrl.CalendarInfo.ActiveDay;

				Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement dayUIElem = this.weekUIElement.GetDescendant( typeof( Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement ), activeDay ) as Infragistics.Win.UltraWinSchedule.MonthViewSingle.DayUIElement;

				if ( null != dayUIElem )
					return dayUIElem.AccessibilityInstance.GetSelected();

				return null;
			}
			#endregion //GetSelected

			#region HitTest

			/// <summary>
			/// Determines which child
			/// </summary>
			/// <param name="x">x screen coordinate</param>
			/// <param name="y">y screen coordinate</param>
			/// <returns>
			/// <para>An AccessibleObject corresponding to the child or object at the specified coordinates. This could be a child AccessibleObject returned by the GetChild method, or this object. If no other object occupies that point, which is possible with a custom control, the method returns this object. If no object occupies that point, the method returns a null reference.</para>
			/// </returns>
			public override AccessibleObject HitTest(int x, int y)
			{
				AccessibleObject acc = this.weekUIElement.HitTest( x, y );
				if ( null != acc )
					return acc;
				WeekNumberUIElement weekNumberUIElement = this.weekUIElement.GetWeekNumberUIElement();
				if ( weekNumberUIElement != null )
					acc = weekNumberUIElement.HitTest( x, y );
				if ( null != acc )
					return acc;

				return base.HitTest( x, y );
			}

			#endregion //HitTest

			#region Name

			/// <summary>
			/// Gets the object name.
			/// </summary>
			public override string Name
			{
				get
				{
					string name = base.Name;
					if ( null != name && name.Length > 0 )
						return name;

					int weekNumber = weekUIElement.Week.WeekNumber;
					return "Week " + weekNumber.ToString();
				}
				set
				{
					base.Name = value;
				}
			}
			#endregion //Name

			#region Navigate

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir"></param>
			/// <returns></returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				return this.weekUIElement.Navigate( navdir, new Type[] { typeof( WeekUIElement ) } );
			}
			#endregion //Navigate

			#region Parent

			/// <summary>
			/// Gets the parent of an accessible object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					if ( null == this.weekUIElement.parentElement )
						return null;
					return this.weekUIElement.parentElement.AccessibilityInstance;
				}
			}

			#endregion //Parent

			#region Select

			/// <summary>
			/// Modifies selection or moves the keyboard focus of the accessible object.			
			/// </summary>
			/// <param name="flags"></param>
			public override void Select(AccessibleSelection flags)
			{
				ISelectionManager selectionManager = this.weekUIElement.Control as ISelectionManager;
				if ( null == selectionManager )
					return;

				if ( ( flags & AccessibleSelection.RemoveSelection ) == AccessibleSelection.RemoveSelection )
					selectionManager.UnselectItem( weekUIElement.SelectableItem, false );

				if ( ( flags & AccessibleSelection.TakeSelection ) == AccessibleSelection.TakeSelection )
					selectionManager.SelectItem( weekUIElement.SelectableItem, false );

				bool addSelection = ( flags & AccessibleSelection.AddSelection ) == AccessibleSelection.AddSelection;
				bool extendSelection = ( flags & AccessibleSelection.ExtendSelection ) == AccessibleSelection.ExtendSelection;

				if ( addSelection || extendSelection )
				{
					UltraMonthViewSingle ctrl = this.weekUIElement.Control as UltraMonthViewSingle;
					if ( null == ctrl )
						return;

					ctrl.SelectItem( weekUIElement.SelectableItem, extendSelection, addSelection );
				}
			}
			#endregion //Select

			#region State

			/// <summary>
			/// Gets the state of an accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = AccessibleStates.None;

					Infragistics.Win.UltraWinSchedule.UltraMonthViewSingleBase monthView = weekUIElement.Control as Infragistics.Win.UltraWinSchedule.UltraMonthViewSingleBase;
					if ( null == monthView )
						return state;

					//Obtain flags from control.
					if ( !monthView.Enabled )
					{
						state |= AccessibleStates.Unavailable;
					}
					else if ( !monthView.Visible )
					{
						state |= AccessibleStates.Invisible;
					}
					else
					{
						if ( weekUIElement.SelectableItem.IsSelectable )
							state |= AccessibleStates.Selectable;
						if ( weekUIElement.SelectableItem.IsSelected )
							state |= AccessibleStates.Selected;
					}

					if ( this.Bounds.IsEmpty )
						state |= AccessibleStates.Offscreen;

					return state;
				}
			}

			#endregion //State

			#endregion //AccessibleObject Overrides

		}
		#endregion //Nested Class
	}
}
