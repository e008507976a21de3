using System;
using System.Runtime.Serialization.Formatters.Soap;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A control derived from UltraScheduleControlBase that displays appointments arranged in day-by-day columns.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent, ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient, Infragistics.Win.Touch.IGestureConsumer
	{
		#region CalendarInfoChanged
		private void CalendarInfoChanged( object sender, CalendarInfoChangedEventArgs e )
		{
			// sinking a property change notification on a disposed object doesn't fly
			if (this.IsDisposed) return;

			// Enabled changes on calendar parts only change how things are drawn, so a repaint is
			// enough and no layout is rebuilt. This shortcut is skipped while updating, and those
			// changes fall through to the switch below.
			if (this.IsUpdating == false)
			{
				PropChangeInfo pci = e.PropChangeInfo.FindPropId(PropertyIds.Enabled);

				if (pci != null)
				{
					Type source = pci.Source.GetType();
					if (source == typeof(Day) ||
						source == typeof(Month) ||
						source == typeof(Week) ||
						source == typeof(Year) ||
						source == typeof(MonthOfYear) ||
						source == typeof(WeekOfYear) ||
						source == typeof(DayOfYear) ||
						source == typeof(DayOfMonth))
					{
						this.ControlUIElement.Invalidate();
						return;
					}
				}
			}

			if ( e.PropChangeInfo.PropId is PropertyIds )
			{
				switch (((PropertyIds)e.PropChangeInfo.PropId))
				{
					case PropertyIds.Appointments:
					case PropertyIds.Holidays:
					case PropertyIds.Owners:
						this.DirtyCachedHeights();
						break;
					case PropertyIds.DaysOfWeek:
						{
							PropChangeInfo pchNested = e.PropChangeInfo.FindTrigger(null);

							if (pchNested.PropId is PropertyIds)
							{
								switch ((PropertyIds)pchNested.PropId)
								{
									case PropertyIds.Enabled:
										this.ControlUIElement.Invalidate();
										break;
									case PropertyIds.Visible:
										ReloadVisibleDays(true, true);
										break;
								}
								if (!this.IsUpdating)
									this.ControlUIElement.DirtyChildElements(true);
							}
						}
						break;
					case PropertyIds.CalendarInfoStreamer :
						ReloadVisibleDays(true, true);
						this.DirtyCachedHeights();
						break;
					case PropertyIds.ActiveDay:
						ReloadVisibleDays(true, true);
						break;
					case PropertyIds.SelectedDays:
					case PropertyIds.AlternateSelectedDays:
						// Only the range set the control is currently using matters. A change to
						// the other range set is ignored.
						if ((PropertyIds)e.PropChangeInfo.PropId == PropertyIds.SelectedDays && this.UseAlternateSelectedDateRanges ||
							(PropertyIds)e.PropChangeInfo.PropId == PropertyIds.AlternateSelectedDays && !this.UseAlternateSelectedDateRanges )
							break;

						// Days selected by this control itself have already been laid out, so
						// reloading here would do the work twice.
						if ( this.selectedDaysChangeTriggeredInternally )
							break;

						this.ResetColumnGroupScrollbarMetrics();
						this.Metrics.Dirty(DayViewMetric.SelectedDayArea);
						this.ReloadVisibleDays(true, true);
						// The control is repainted at once, except while initializing or in a
						// batch update, where a repaint would show half-applied state.
						if (!this.IsInitializing && !this.IsUpdating)
							this.Update();
						break;
					case PropertyIds.AllowAllDayEvents:
						this.ResetTimeSlotScrollbarMetrics();
						this.AllDayEventManager.Dirty();
						this.Metrics.Dirty(DayViewMetric.HeaderHeight);
						this.ControlUIElement.DirtyChildElements();
						break;
					case PropertyIds.LogicalDayOffset:
					case PropertyIds.LogicalDayDuration:
						// Only dirty if they have been created already
						//
						this.DirtyTimeSlots(this.timeSlots != null);
						this.ControlUIElement.DirtyChildElements();
						break;
					default:
						this.ControlUIElement.DirtyChildElements();
						break;
				}
			}
			else
			{
				this.ControlUIElement.DirtyChildElements();
			}
		}
		#endregion
		#region OnCalendarLookChangedHelper
		protected override void OnCalendarLookChanged( CalendarLookChangedEventArgs e )
		{
			base.OnCalendarLookChanged( e );

			if ( e.PropChangeInfo.PropId is PropertyIds )
			{
				switch ((PropertyIds)e.PropChangeInfo.PropId)
				{
					case PropertyIds.AppointmentAppearance:
						{
							bool anyApptAppearanceDataFilledIn = 
								null != e.PropChangeInfo.FindPropId( FontDataPropIds.SizeInPoints ) ||
								null != e.PropChangeInfo.FindPropId( FontDataPropIds.Name ) ||
								null != e.PropChangeInfo.FindPropId( AppearancePropFlags.FontData );

							// A nested appearance change that does not touch the font leaves the
							// slot heights as they are, so this branch only repaints.
							if (!anyApptAppearanceDataFilledIn && null != e.PropChangeInfo.Trigger)
							{
							}
							else
							{
								this.Metrics.Dirty(DayViewMetric.TimeSlotHeight);
								this.AllDayEventManager.Dirty();
							}
							this.ControlUIElement.DirtyChildElements();
						}
						break;

					case PropertyIds.HolidayAppearance:
						{
							bool anyHolidayAppearanceDataFilledIn = 
								null != e.PropChangeInfo.FindPropId( FontDataPropIds.SizeInPoints ) ||
								null != e.PropChangeInfo.FindPropId( FontDataPropIds.Name );

							if (anyHolidayAppearanceDataFilledIn)
							{
								this.AllDayEventManager.Dirty();
							}

							this.ControlUIElement.DirtyChildElements();
						}
						break;

					case PropertyIds.AllDayEventAppearance:
						{
							bool anyEventAppearanceDataFilledIn = 
								null != e.PropChangeInfo.FindPropId(FontDataPropIds.SizeInPoints) ||
								null != e.PropChangeInfo.FindPropId(FontDataPropIds.Name);

							if (anyEventAppearanceDataFilledIn)
							{
								this.AllDayEventManager.Dirty();
							}

							this.ControlUIElement.DirtyChildElements();
						}
						break;

					case PropertyIds.DayHeaderAppearance:
					case PropertyIds.TodayHeaderAppearance:
					case PropertyIds.OwnerHeaderAppearance:
						{
							if (null != e.PropChangeInfo.FindPropId(FontDataPropIds.SizeInPoints) ||
								null != e.PropChangeInfo.FindPropId(FontDataPropIds.Name))
							{
								this.DirtyCachedHeights();
							}
							else
							{
								this.ControlUIElement.DirtyChildElements();
							}
						}
						break;

					case PropertyIds.ScrollBarLook:
						// The scrollbar look object is copied only when it is replaced outright. A
						// nested change inside it only needs a repaint.
						if (e.PropChangeInfo.Trigger == null)
						{
							if ( null != this.timeSlotScrollBar )
								this.timeSlotScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
						}
						this.ControlUIElement.DirtyChildElements();
						break;

					default:
						this.ControlUIElement.DirtyChildElements();
						break;
				}
			}
			else
				this.ControlUIElement.DirtyChildElements();
		} 
		#endregion //OnCalendarLookChangedHelper

		#region OnViewStyleChanged
		/// <summary>
		/// Called when the ViewStyle property has changed.
		/// </summary>
		/// <param name="newValue">New ViewStyle</param>
		protected internal override void OnViewStyleChanged(ViewStyle newValue)
		{
			base.OnViewStyleChanged(newValue);

			Win.UltraWinScrollBar.ScrollBarViewStyle scrollBarViewStyle = (newValue == ViewStyle.Office2007) ? Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007 : Win.UltraWinScrollBar.ScrollBarViewStyle.Default;
			if (this.TimeSlotScrollBar != null)
			{
				this.TimeSlotScrollBar.ViewStyle = scrollBarViewStyle;
			}

			ScrollBarInfo columnGroupScrollBarLocal = this.ColumnGroupScrollBar;
			if (columnGroupScrollBarLocal != null)
				columnGroupScrollBarLocal.ViewStyle = scrollBarViewStyle;

			this.DirtyCachedHeights();
			this.VerifyCurrentTimeIndicatorVisibility();
			this.ControlUIElement.DirtyChildElements();
		}
		#endregion //OnViewStyleChanged

		#region Scroll Helpers

		#region ScrollHandler

		protected ScrollEventHandler ScrollHandler
		{
			get
			{
				if (this.scrollHandler == null)
					this.scrollHandler = new ScrollEventHandler(this.OnScroll);

				return this.scrollHandler;
			}
		}

		#endregion //ScrollHandler

		#region ScrollValueChangedHandler

		protected EventHandler ScrollValueChangedHandler
		{
			get
			{
				if (this.scrollValueChangedHandler == null)
					this.scrollValueChangedHandler = new EventHandler(this.OnScrollValueChanged);

				return this.scrollValueChangedHandler;
			}
		}

		#endregion //ScrollValueChangedHandler

		#region OnScrollValueChanged

		private void OnScrollValueChanged(object sender, EventArgs args)
		{
			this.OnScrollValueChanged();
		}
		protected void OnScrollValueChanged()
		{
		} 
		#endregion //OnScrollValueChanged

		#region OnScroll

		private void OnScroll(object sender, ScrollEventArgs args)
		{   
			if (args.ScrollOrientation == ScrollOrientation.VerticalScroll)
			{
				if (args.Type == ScrollEventType.SmallDecrement)
				{

					// Arrow clicks on the vertical bar move 15 units instead of SmallChange, which
					// is 1. Decrements are clamped at 0, but increments are not clamped here.
					if ((args.NewValue - 15) < 0)
					{
						args.NewValue = 0;
					}
					else
					{
						args.NewValue = args.NewValue - 15;
					}
				}

				if (args.Type == ScrollEventType.SmallIncrement)
				{
					args.NewValue = args.NewValue + 15;
				}
			}

			this.OnScroll(args);
		}

		protected void OnScroll(ScrollEventArgs args)
		{
			FirstVisibleTimeSlotIndex = args.NewValue;
		}

		#endregion //OnScroll

		#region OnColumnGroupScrollValueChanged

		private void OnColumnGroupScrollValueChanged(object sender, EventArgs args)
		{
			this.OnColumnGroupScrollValueChanged();
		}
		protected void OnColumnGroupScrollValueChanged()
		{
		} 
		#endregion //OnColumnGroupScrollValueChanged

		#region OnColumnGroupScroll

		private void OnColumnGroupScroll(object sender, ScrollEventArgs args)
		{
			this.OnColumnGroupScroll(args);
		}

		protected void OnColumnGroupScroll(ScrollEventArgs args)
		{
			// Every column mode scrolls ColumnScrollPosition. Only GroupScrollbarOnly moves whole
			// groups.
			switch (ColumnScrollingResolved)
			{
				case DayViewColumnScrolling.ColumnsWithinGroupsOnly:
				case DayViewColumnScrolling.ColumnsAcrossGroups:
				case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
					ColumnScrollPosition = args.NewValue;
					break;
				case DayViewColumnScrolling.GroupScrollbarOnly:
					GroupScrollPosition = args.NewValue;
					break;
			}
		} 
		#endregion //OnColumnGroupScroll

		#endregion //Scroll Helpers

		#region Misc Helpers

		#region GetLogicalColumnIndex

		/// <summary>
		/// Given a group and column it will return the logical index for that column.
		/// </summary>
		/// <param name="groupIndex">Group Index</param>
		/// <param name="columnIndex">Column Index</param>
		internal int GetLogicalColumnIndex(int groupIndex, int columnIndex)
		{
			int ownerCount = this.LogicalOwnerCount;
			int dateCount = this.VisibleDays.Count;

			switch (groupingStyle)
			{
			
			case DayViewGroupingStyle.OwnerWithinDate:
				System.Diagnostics.Debug.Assert(groupIndex < dateCount);
				System.Diagnostics.Debug.Assert(columnIndex < ownerCount);
				// For example, with 3 owners inside each date, group 2 and column 1 give 2 * 3 + 1
				// = 7.
				return (groupIndex * ownerCount) + columnIndex;
			
			case DayViewGroupingStyle.DateWithinOwner:
				System.Diagnostics.Debug.Assert(groupIndex < ownerCount);
				System.Diagnostics.Debug.Assert(columnIndex < dateCount);
				return (groupIndex * dateCount) + columnIndex;

			case DayViewGroupingStyle.NoGrouping:
				// no grouping, so column index is same as logical column index
				//
				break;
			}

			System.Diagnostics.Debug.Assert(groupIndex == 0);

			return columnIndex;
		} 
		#endregion //GetLogicalColumnIndex

		#region GetTimeSlotPositionInDescriptor

		/// <summary>
		/// This method computes the relative position of the TimeSlot based on the TimeSlotInterval
		/// (for instance, if TimeSlotInterval is 30 minutes, then a TimeSlot at 10:00 would have a position of 
		/// 0, a TimeSlot at 10:30 would have a position of 1).
		/// </summary>
		/// <param name="timeSlotIndex">The (0 based) index of the TimeSlot.</param>
		/// <param name="additionalTimeZone">TRUE if we should use the AdditionalTimeZone, FALSE 
		/// if the main time zone should be used.</param>
		/// <returns></returns>
		internal int GetTimeSlotPositionInDescriptor(int timeSlotIndex, bool additionalTimeZone)
		{
			TimeSlotsCollection timeSlotsColl = additionalTimeZone ? this.TimeSlotsAdditionalTimeZone : this.TimeSlots;

			if (timeSlotIndex < 0 || timeSlotIndex >= timeSlotsColl.Count)
			{
				System.Diagnostics.Debug.Assert(false, "GetTimeSlotPositionInDescriptor called with an invalid TimeSlot index.");
				return 0;
			}

			// Dividing the minute by the interval assumes that slot starts fall on multiples of
			// the interval inside the hour.
			int interval = (int)this.TimeSlotInterval;
			if (additionalTimeZone == false)
			{
				int numTSinFirst = this.TimeSlotsInFirstHour;

				// Slots in the first hour return their own index instead of being derived from the
				// minute.
				if (timeSlotIndex < numTSinFirst)
					return timeSlotIndex;
				else
				{
					TimeSlot ts = timeSlotsColl[timeSlotIndex];
					int time = ts.StartTime.Minute;		// should be 0, 15, 30 or 45

					// Compute the position. For instance, if the interval is 30 minutes and the time is 30 mins,
					// then the position index is 1 (the 2nd time slot, which start at 30 mins but is the second
					// set since the first was displayed in the hour panel).
					//
					int pos = (time / interval);
					return pos;
				}
			}
			else // 'AdditionalTimeZone'
			{
				TimeSlot ts = timeSlotsColl[timeSlotIndex];
				int time = ts.StartTime.Minute;		// should be 0, 15, 30 or 45

				// Compute the position. For instance, if the interval is 30 minutes and the time is 30 mins,
				// then the position index is 1 (the 2nd time slot, which start at 30 mins but is the second
				// set since the first was displayed in the hour panel).
				//
				int pos = (time / interval);
				return pos;
			}
		}
		#endregion //GetTimeSlotPositionInDescriptor

		#region GetColumnWidth

		/// <summary>
		/// Given a column index, it will return the column's width
		/// </summary>
		/// <param name="columnIndex"></param>
		internal int GetColumnWidth(int columnIndex)
		{
			int dayAreaWidth = this.Metrics.DayAreaWidth;
			int numColumns = this.InViewColumns.Count;

			if (numColumns < 2)
				return dayAreaWidth;

			// Widths are taken as differences of rounded cumulative edges, so the remainder is
			// spread over the columns and the widths always add up to dayAreaWidth. For example,
			// 100 pixels over 3 columns gives 33, 33 and 34.
			int columnWidth = (dayAreaWidth * (columnIndex + 1)) / numColumns;

			if (columnIndex > 0)
				columnWidth -= (dayAreaWidth * columnIndex) / numColumns;

			return columnWidth;
		}
		#endregion //GetColumnWidth

		#region GetWidthOfPreceedingColumns

		/// <summary>
		/// Given a column index, it will return the summed width of all columns to its left.
		/// </summary>
		/// <param name="currentColumnIndex"></param>
		/// <returns></returns>
		internal int GetWidthOfPreceedingColumns(int currentColumnIndex)
		{
			if (currentColumnIndex < 1)
				return 0;

			int dayAreaWidth = this.Metrics.DayAreaWidth;
			int numColumns = this.InViewColumns.Count;

			// With fewer than two columns this returns the full width even for index 1 or more.
			// This does not match GetColumnWidth, which treats a single column as starting at 0.
			if (numColumns < 2)
				return dayAreaWidth;

			return (dayAreaWidth * currentColumnIndex) / numColumns;
		}
		#endregion //GetWidthOfPreceedingColumns

		#region ConfigureTimeSlotScrollBar

		internal void ConfigureTimeSlotScrollBar()
		{
				if (this.Metrics.NeedTimeSlotScrollBar)
				{
					if (this.timeSlotScrollBar == null)
					{
						this.timeSlotScrollBar = new ScrollBarInfo(this, Orientation.Vertical, this.Appearances);
						this.timeSlotScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
						this.timeSlotScrollBar.Scroll += this.ScrollHandler;
						this.timeSlotScrollBar.ValueChanged += this.ScrollValueChangedHandler;
						this.timeSlotScrollBar.SmallChange = 1;
						this.timeSlotScrollBar.ViewStyle = (this.ViewStyleResolved == ViewStyle.Office2007) ? Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007 : Win.UltraWinScrollBar.ScrollBarViewStyle.Default;

						this.ResetTimeSlotScrollbarMetrics();
					}
					else if ( false == this.cachedNeededTimeSlotScrollBar )
					{
						this.cachedNeededTimeSlotScrollBar = true;
						this.ResetTimeSlotScrollbarMetrics();
					}

					// When there are no visible slots, the bar is left as it is and stays dirty,
					// so the next call tries again.
					if (this.timeSlotScrollbarMetricsDirty && this.TotalVisibleTimeSlots > 0)
					{
						this.timeSlotScrollBar.LargeChange = this.TotalVisibleTimeSlots;

						this.timeSlotScrollBar.Initialize(0, this.LargestAllowableFirstVisibleTimeSlotIndex, 1, this.timeSlotScrollBar.LargeChange );

						// FirstVisibleTimeSlotIndex is clamped before the bar's Value is set, so
						// Value stays inside the range just given to Initialize.
						if (this.FirstVisibleTimeSlotIndex > this.LargestAllowableFirstVisibleTimeSlotIndex)
							this.FirstVisibleTimeSlotIndex = this.LargestAllowableFirstVisibleTimeSlotIndex;

						this.timeSlotScrollBar.Value = this.FirstVisibleTimeSlotIndex;

						this.timeSlotScrollbarMetricsDirty = false;
					}
				}
				else
				{   
					// The bar is kept and only flagged as not needed. When it is needed again, its
					// metrics are reset.
					if (this.timeSlotScrollBar != null)
					{
						this.cachedNeededTimeSlotScrollBar = false;
					}
				}
		}
		#endregion //ConfigureTimeSlotScrollBar

		#region ConfigureColumnGroupScrollBar

		internal void ConfigureColumnGroupScrollBar()
		{
			if (this.Metrics.NeedColumnGroupScrollBar)
			{
				if (this.columnGroupScrollBar == null)
				{
					this.columnGroupScrollBar = new ScrollBarInfo(this, Orientation.Horizontal, this.Appearances);
					this.columnGroupScrollBar.ScrollBarLook = this.CalendarLook.ScrollBarLook;
					this.columnGroupScrollBar.Scroll += new ScrollEventHandler(this.OnColumnGroupScroll);
					this.columnGroupScrollBar.ValueChanged += new EventHandler(this.OnColumnGroupScrollValueChanged);
					this.columnGroupScrollBar.SmallChange = 1;

					this.ResetColumnGroupScrollbarMetrics();
				}

				if (this.columnGroupScrollbarMetricsDirty)
				{
					int visibleColumns = 1;
					int largestAllowableFirstColumnIndex = 1;
					int currentPositition = 0;

					switch (this.ColumnScrollingResolved)
					{
						case DayViewColumnScrolling.ColumnsAcrossGroups:
							visibleColumns = this.InViewColumnCount;
							currentPositition = this.ColumnScrollPosition;
							largestAllowableFirstColumnIndex = this.LogicalColumnCount - visibleColumns;
							break;
						case DayViewColumnScrolling.GroupScrollbarOnly:
							visibleColumns = this.InViewGroupCount;
							currentPositition = this.GroupScrollPosition;
							largestAllowableFirstColumnIndex = this.LogicalGroupCount - visibleColumns;
							break;
						case DayViewColumnScrolling.ColumnsWithinGroupsOnly:
						case DayViewColumnScrolling.ColumnsAndGroupsSeparately:
							// In these modes the bar scrolls columns inside a group, so the range
							// is per group. Zero groups gives 0 visible columns and a maximum of
							// 0.
							visibleColumns = (this.InViewGroupCount > 0) ? this.InViewColumnCount / this.InViewGroupCount : 0;
							currentPositition = this.ColumnScrollPosition;
							largestAllowableFirstColumnIndex = (this.LogicalGroupCount > 0) ? this.LogicalColumnCount / this.LogicalGroupCount - visibleColumns : 0;
							break;
					}

					this.columnGroupScrollBar.Initialize(0, largestAllowableFirstColumnIndex, 1, visibleColumns);
					this.columnGroupScrollBar.Value = currentPositition;

					this.columnGroupScrollbarMetricsDirty = false;
				}
			}
			else
			{
				// If we previously needed one and don't any longer, destroy the one we have
				//
				if (this.columnGroupScrollBar != null)
				{
					// Handlers are taken off before disposing so a disposed bar cannot call back
					// into this control.
					this.columnGroupScrollBar.Scroll -= new ScrollEventHandler(this.OnColumnGroupScroll);
					this.columnGroupScrollBar.ValueChanged -= new EventHandler(this.OnColumnGroupScrollValueChanged);
					this.columnGroupScrollBar.Dispose();
					this.columnGroupScrollBar = null;
				}
			}
		} 
		#endregion //ConfigureColumnGroupScrollBar

		#region ResetColumnGroupScrollbarMetrics

		internal void ResetColumnGroupScrollbarMetrics()
		{
			this.columnGroupScrollbarMetricsDirty = true;
		}
		#endregion //ResetColumnGroupScrollbarMetrics

		#region IsDateTimeInSelectedTimeSlotRange

		internal bool IsDateTimeInSelectedTimeSlotRange(System.DateTime dateTime, Owner owner)
		{
			if (this.groupingStyle != DayViewGroupingStyle.NoGrouping)
			{
				// When grouping is on, only the active owner's columns can hold the time slot
				// selection.
				if (owner != activeOwner)
					return false;
			}

			// Both ends of the range are inclusive.
			if (dateTime < this.SelectedTimeSlotRange.StartDateTime || dateTime > this.SelectedTimeSlotRange.EndDateTime)
				return false;

			return true;
		} 
		#endregion //IsDateTimeInSelectedTimeSlotRange

		#region DisplayAppointmentInAllDayEventArea

		internal bool DisplayAppointmentInAllDayEventArea(Appointment appointment)
		{
			if (!this.CalendarInfo.AllowAllDayEvents)
				return false;

			if (appointment.AllDayEvent)
				return true;

			if (this.allDayEventResizeInfo != null && appointment == this.allDayEventResizeInfo.AppointmentBeingResized)
				return true;

			// We want to display multiple day appointments in the AllDayEventArea
			return appointment.EndDateTime.Subtract(appointment.StartDateTime).TotalDays > 1;
		}
		#endregion //DisplayAppointmentInAllDayEventArea

		#region GetUIElementFromAppointment

		internal UIElement GetUIElementFromAppointment(Appointment appointment, DateTime date)
		{
			Infragistics.Win.UltraWinSchedule.DayView.MainUIElement mainElement =
				this.ControlUIElement.GetDescendant(typeof(Infragistics.Win.UltraWinSchedule.DayView.MainUIElement)) as
				Infragistics.Win.UltraWinSchedule.DayView.MainUIElement;

			System.Diagnostics.Debug.Assert(mainElement != null);
			
			if (mainElement == null)
				return null;

			UIElementsCollection elements = mainElement.ChildElements;
			int count = elements.Count;
			UIElement uiElementFound = null;

			UIElement currentElement;
			for (int i = 0; i < count; i++)
			{
				currentElement = elements[i];

				if (currentElement is DayView.GroupUIElement)
				{
					// With owners on the outside, only the active owner's group is searched, so an
					// appointment shared by several owners resolves to the active owner's copy.
					if (this.groupingStyle == DayViewGroupingStyle.DateWithinOwner && 
						(((DayView.GroupUIElement)currentElement).FirstColumn.Owner != this.ActiveOwner))
						continue;

					Win.UltraWinSchedule.DayView.DayAreaUIElement dayAreaElement =
						currentElement.GetDescendant(typeof(Win.UltraWinSchedule.DayView.DayAreaUIElement))
						as Win.UltraWinSchedule.DayView.DayAreaUIElement;

					Debug.Assert(dayAreaElement != null);
					if (dayAreaElement != null)
					{
						uiElementFound = GetUIElementFromAppointmentHelper(appointment, date, dayAreaElement);
						if (uiElementFound != null)
							return uiElementFound;
					}
				}
				else if (currentElement is DayView.DayAreaUIElement)
				{
					uiElementFound = this.GetUIElementFromAppointmentHelper(appointment, date, currentElement as DayView.DayAreaUIElement);
					if (uiElementFound != null)
						return uiElementFound;

					// A day area placed directly under the main element means there are no groups,
					// so there is nothing more to search.
					break;
				}
			}

			#region Shadow Appointment

			// ShadowAppointments are always in the AllDayEventAreaUIElement, so we need to 
			// check for that here.
			//
			Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement allDayEventAreaElement = null;
			for (int i = 0; i < count; i++)
			{
				currentElement = elements[i];

				if (currentElement is DayView.GroupUIElement)
				{
					if (groupingStyle == DayViewGroupingStyle.DateWithinOwner && 
						((DayView.GroupUIElement)currentElement).FirstColumn.Owner != this.ActiveOwner)
						continue;
					
					allDayEventAreaElement = currentElement.GetDescendant(typeof(Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement)) as Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement;
					if (allDayEventAreaElement != null)
						break;
				}
				else if (currentElement is Win.UltraWinSchedule.DayView.HeadingAreaUIElement)
				{
					allDayEventAreaElement = currentElement.GetDescendant(typeof(Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement)) as Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement;
					break;
				}
			}

			if (allDayEventAreaElement != null)
			{
				// The click-to-add appointment is scrolled into view before the lookup, so that
				// its element exists.
				if (this.clickToAddAppointment != null && appointment == this.clickToAddAppointment)
					uiElementFound = this.AllDayEventManager.ScrollClickToAddAppointmentIntoView();

				if (uiElementFound == null)
					uiElementFound = this.GetUIElementFromAppointmentHelper(appointment, date, allDayEventAreaElement);	
				
				if (uiElementFound != null)
					return uiElementFound;
			}

			#endregion //Shadow Appointment

			return null;
		}

		private UIElement GetUIElementFromAppointmentHelper(Appointment appointment, DateTime date, Win.UltraWinSchedule.DayView.DayAreaUIElement dayAreaElement)
		{
			Win.UltraWinSchedule.DayView.DayUIElement dayElement = null;
			Win.UltraWinSchedule.DayView.AppointmentUIElement elementFound = null;

			for (int k = 0; k < dayAreaElement.ChildElements.Count; k++)
			{
				dayElement =
					dayAreaElement.ChildElements[k]
					as Win.UltraWinSchedule.DayView.DayUIElement;

				// Only the day column matching the given date is searched, so a multi-day
				// appointment gives the element on that day.
				if (dayElement != null && dayElement.Date.Date == date)
				{
					for (int l = 0; l < dayElement.ChildElements.Count; l++)
					{
						elementFound =
							dayElement.ChildElements[l]
							as Win.UltraWinSchedule.DayView.AppointmentUIElement;
						
						if ( elementFound != null )
						{
							if (elementFound.Appointment.IsSameAppointment(appointment) )
								return elementFound;
						}
					}
				}
			}

			return null;
		}

		private UIElement GetUIElementFromAppointmentHelper(Appointment appointment, DateTime date, 
												Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement allDayEventAreaElement)
		{
			if ( appointment == null )
				return null;

			Win.UltraWinSchedule.DayView.AllDayEventUIElement elementFound = null;

			for ( int k = 0; k < allDayEventAreaElement.ChildElements.Count; k++ )
			{
				elementFound = allDayEventAreaElement.ChildElements[k] as 
					Win.UltraWinSchedule.DayView.AllDayEventUIElement;

				if ( elementFound != null )
				{
					if ( appointment.IsSameAppointment(elementFound.AllDayEvent as Appointment) )
						return elementFound;
				}
			}

			return null;
		}

		#endregion //GetUIElementFromAppointment

		#region GetStartingTimeSlotIndexForAppointmentOnDate

		internal int GetStartingTimeSlotIndexForAppointmentOnDate(Appointment appointment, DateTime date)
		{	
			int startingIndex = 0;
			int endingIndex = 0;

			this.GetTimeSlotIndexForAppointmentOnDate(appointment, date, out startingIndex, out endingIndex);

			return startingIndex;
		}

		#endregion //GetStartingTimeSlotIndexForAppointmentOnDate

		#region GetEndingTimeSlotIndexForAppointmentOnDate

		internal int GetEndingTimeSlotIndexForAppointmentOnDate(Appointment appointment, DateTime date)
		{
			int startingIndex = 0;
			int endingIndex = 0;
            
			this.GetTimeSlotIndexForAppointmentOnDate(appointment, date, out startingIndex, out endingIndex);

			return endingIndex;
		}

		#endregion //GetEndingTimeSlotIndexForAppointmentOnDate

		#region GetTimeSlotIndexForAppointmentOnDate	

		internal void GetTimeSlotIndexForAppointmentOnDate(Appointment appointment, DateTime date, out int indexOfStart, out int indexOfEnd)
		{
			UltraCalendarInfo calendarInfo = this.CalendarInfo;
			TimeSlotsCollection timeSlotsColl = this.TimeSlots;
			
			DateTime d = date.Date;
			calendarInfo.ApplyLogicalDayOffset(ref d);

			DateTime start = UltraCalendarInfo.RemoveSeconds(appointment.StartDateTime);
			DateTime end = UltraCalendarInfo.RemoveSeconds(appointment.EndDateTime);

			// Start the default values of indexOfStart and end at opposite ends
			//
			indexOfStart = 0;
			// Defaults span the whole day: a start that is never matched stays at slot 0 and an
			// end that is never matched stays at the last slot, so an appointment running past
			// either edge of the day fills to that edge.
			indexOfEnd = timeSlotsColl.Count - 1;

			// We have a starting and ending flag so we can exit the loop
			// as soon as we find both bounds
			//
			bool startingPointFound = false;
			bool endingPointFound = false;

			TimeSpan apptInterval			= end.Subtract( start );
			int numTimeSlots				= timeSlotsColl.Count;
			TimeSpan elapsedTime			= start.Subtract( d );
			int elapsedMinutes				= Math.Max((int)elapsedTime.TotalMinutes, 0);
			int interval					= (int)this.TimeSlotInterval; 
			// Searching starts one slot before the slot the start time falls in. For example, a
			// start 610 minutes into the logical day with a 30 minute interval gives 610 / 30 - 1
			// = 19, so slots 0 to 18 are skipped. A start before the day gives 0 elapsed minutes
			// and so index 0.
			int minPossibleStartingIndex	= (elapsedMinutes / interval) - 1;
			minPossibleStartingIndex		= Math.Max(minPossibleStartingIndex, 0);
			int i							= minPossibleStartingIndex;
			bool office2007ViewStyle		= this.ViewStyleResolved == ViewStyle.Office2007;

			for (; i < numTimeSlots; i++)
			{
				TimeSlot ts = timeSlotsColl[i];
				TimeSpan timeOffset = ts.OffsetFromDayStart;

				DateTime tsStart = d.Add(timeOffset);
				DateTime tsEnd = tsStart.Add(ts.TimeSpanned);

				if (office2007ViewStyle)
				{
					// First, make sure the date of the appointment's start time and the 
					// date in the TimeSlot match. Only then do we need to worry that we
					// have found a match
					//
					if (start.Date < tsStart.Date)
					{
						// If we jumped over the starting point, reset the starting index to 0
						// It will eventually be adjusted back by the appointment's start time.
						//
						indexOfStart = 0;
						startingPointFound = true;
					}

					// now we see if the hours are in this time slot:
					if ( tsStart <= start && tsEnd.Subtract(new TimeSpan(0,1,0)) >= start )
					{
						// We found a match

						// Now, we must determine how many time slots to show.
						// we divide the total number of appt minutes by the TimeSlot.Interval
						// to determine how many slots to occupy.
						//
						TimeSpan interval2007                   = end.Subtract(start);
						int intervalInMinutes                   = (int)interval2007.TotalMinutes;
						int totalMinutesIn2007         = (int)start.Subtract(tsStart).TotalMinutes;
						
						// just figure out the index of the start time slot
						indexOfStart = i;

						// Slots covered equals the whole-minute length divided by the interval,
						// with at least one slot. For example, a 45 minute appointment on 30
						// minute slots gives 1, and a zero-length appointment still gets 1.
						int number = intervalInMinutes / interval;
						if (number < 1) 
							number = 1;

						indexOfEnd = indexOfStart + number - 1;

						// An appointment that does not start on a time slot boundary
						// extends into one more slot
						//
						if (totalMinutesIn2007 > 0)
							indexOfEnd = indexOfEnd + 1;

						// Make sure that we're not spilling appts over the last time slot
						//
						indexOfEnd = Math.Min(indexOfEnd, timeSlotsColl.Count - 1);
						// We found a match in both beginning and ending, so we can quit
						//
						startingPointFound = endingPointFound = true;
						break;
					}

					// This only runs when the start has not matched in the current slot. The end
					// is taken from the first slot whose range contains it, and only after the
					// start has been found or passed.
					if (startingPointFound && !endingPointFound &&
						tsStart <= end && tsEnd >= end)
					{
						indexOfEnd = i;
						endingPointFound = true;
					}

				}
				else
				{
					// when an appt's start time == end time, the below conditions will cause it never to be added or 
					// displayed on a timeslot, since the first is sensitive to the passed time falling completely within a timeslot, 
					// and the second is sensitive only to a date/time type overlapping the start time of a timeslot
					//
                    if (tsStart == start && apptInterval == TimeSpan.Zero)
                    {
						// We found a match
						//
						indexOfStart = indexOfEnd = i;
						startingPointFound = endingPointFound = true;
					}

					
					if (!startingPointFound &&
						tsStart <= start && tsEnd.Subtract(new TimeSpan(0,1,0)) >= start)
					{
						// We have found the starting point
						indexOfStart = i;
						startingPointFound = true;

						// if the time params indicate that its a 0-length appt, then we can set the end now since we 
						// have both start/end indices that are the same and no further processing needs to occur to set the 
						// end index...also, this keeps us from following a different logical path below
						//
                        if (apptInterval == TimeSpan.Zero)
						{
							indexOfEnd = i;
							endingPointFound = true;
						}
					}

					// The end check uses the inclusive tsEnd, so an end exactly on a boundary is
					// placed in the slot that ends there, not in the next slot.
					if (!endingPointFound &&
						tsStart <= end && tsEnd >= end)
					{
						// We have found the ending point.
						indexOfEnd = i;
						endingPointFound = true;
					}
				}

				if ( startingPointFound && endingPointFound )
					break;
			}
		}
		#endregion //GetTimeSlotIndexForAppointmentOnDate	

		#region GetStartingDateTimeForAppointmentOnDay

		internal DateTime GetStartingDateTimeForAppointmentOnDay(Appointment appointment, DateTime date)
		{
			// On days after the appointment's first day, the start is clamped to the start of that
			// logical day.
			if ( appointment.StartDateTime.Date != date )
			{
				DateTime dayStart = date;
				DateTime dayEnd = date;
				this.CalendarInfo.GetLogicalDayExtent(date, out dayStart, out dayEnd);

				return dayStart > appointment.StartDateTime ? dayStart : appointment.StartDateTime;
			}
			else
				return appointment.StartDateTime;
		} 
		#endregion //GetStartingDateTimeForAppointmentOnDay

		#region GetEndingDateTimeForAppointmentOnDay

		internal DateTime GetEndingDateTimeForAppointmentOnDay(Appointment appointment, DateTime date)
		{
			if ( appointment.EndDateTime.Date != date )
			{
				DateTime dayStart = date;
				DateTime dayEnd = date;
				// The end is clamped to the end of that logical day when the appointment continues
				// past the given date.
				this.CalendarInfo.GetLogicalDayExtent(date, out dayStart, out dayEnd, false);

				return dayEnd < appointment.EndDateTime ? dayEnd : appointment.EndDateTime;
			}
			else
				return appointment.EndDateTime;
		} 
		#endregion //GetEndingDateTimeForAppointmentOnDay

		#region ScrollAppointmentIntoView

		internal bool ScrollAppointmentIntoView(Appointment appointment, DateTime date)
		{
			// Check for AllDay event
			if (this.DisplayAppointmentInAllDayEventArea(appointment))
				return false;


			int index = GetStartingTimeSlotIndexForAppointmentOnDate(appointment, date);

			// We only want the smaller of the the lastvisibletimeslotindex and
			// firstvisibletimeslotindex, so we don't jump around
			//
			if (index < this.firstVisibleTimeSlotIndex || index > this.LastVisibleTimeSlotIndex)
			{
				// The target slot becomes the first visible one, limited so the view does not
				// scroll past the last page.
				this.FirstVisibleTimeSlotIndex =
					Math.Min(this.LargestAllowableFirstVisibleTimeSlotIndex, index);

				return true;
			}

			return false;
		}
		#endregion //ScrollAppointmentIntoView

		#region ScrollBy

		internal void ScrollBy(int numberOfTimeSlots)
		{
			int oldValue = this.FirstVisibleTimeSlotIndex;
			
			// If a number larger than 15 is passed it, do a page scroll
			// otherwise do a linear scroll by a number of minutes
			//
			if (Math.Abs(numberOfTimeSlots) < 15)
			{
				this.FirstVisibleTimeSlotIndex += numberOfTimeSlots * 15;
			}
			else
			{
				this.FirstVisibleTimeSlotIndex += numberOfTimeSlots;
			}
			
			// A changed position marks the scrollbar dirty so its Value is synced on the next
			// configure pass.
			if (this.FirstVisibleTimeSlotIndex != oldValue)
				this.ResetTimeSlotScrollbarMetrics();
		} 
		#endregion //ScrollBy

		#region IsAppointmentInView
		/// <summary>
		/// Returns whether an appointment is in view.
		/// </summary>
		/// <param name="appointment"></param>
		/// <param name="date"></param>
		/// <returns>True if appt is in view.</returns>
		internal bool IsAppointmentInView(Appointment appointment, DateTime date)
		{
			// Check for AllDay event
			if (this.DisplayAppointmentInAllDayEventArea(appointment))
				return true;

			int index = GetStartingTimeSlotIndexForAppointmentOnDate(appointment, date);

			return (index >= firstVisibleTimeSlotIndex && index <= this.LastVisibleTimeSlotIndex);
		}
		#endregion //IsAppointmentInView

		#region HideAppointmentToolTip

		internal void HideAppointmentToolTip()
		{
			if (this.toolTip != null)
			{
				this.toolTip.Hide();
				this.toolTip.Dispose();
				this.toolTip = null;
			}
		} 
		#endregion //HideAppointmentToolTip

		#region DisplayAppointmentToolTipHelper

		internal void DisplayAppointmentToolTip(Appointment appointment, Rectangle displayRect)
		{
			// If we are in a drag operation don't show the tool tip
			//
			if (this.appointmentDragData != null)
				return;

			if (this.InPlaceApptEditManager.EditIsPending || this.InPlaceApptEditManager.EditInProgress)
				return;

			string toolTipText = UltraScheduleControlBase.GetAppointmentToolTipText(appointment);
			

			// Extra text is asked for only when a handler is attached and the appointment's SPS_ID
			// is not the special value built here. The handler's text is appended after the
			// standard tooltip text.
			if (this.ToolTipRequested != null && appointment.SPS_ID != new decimal(-1, -1, -1, true, 0))
				toolTipText = toolTipText + this.ToolTipRequested(appointment.SPS_ID);

			this.DisplayAppointmentToolTip(appointment, toolTipText, displayRect);
		}

		public event ToolTipRequest ToolTipRequested;

		internal void DisplayAppointmentToolTip(Appointment appointment, string toolTipText, Rectangle displayRect)
		{
			// Allow for appointment tool tip customization
			BeforeAppointmentToolTipDisplayedEventArgs args = new BeforeAppointmentToolTipDisplayedEventArgs( appointment, toolTipText );
			
			// Handlers of this event may change the text or cancel the tooltip, so the text is
			// read back from args below.
			this.FireEvent(DayViewEventIds.BeforeAppointmentToolTipDisplayed, args);

			// Don't show the tooltip if the 'Cancel' flag is set
			//
			if (args.Cancel)
				return;

			// Use the newly-updated tool tip so the user can customize it.
			//
			toolTipText = args.ToolTipText;

			this.ToolTip.Owner = ScheduleUtilities.FindForm(this);

			try
			{
				// use the appointment font so it is consistent on all OS versions
				Font font = new Font( DayView.AppointmentUIElement.FONT_NAME, (float)DayView.AppointmentUIElement.FONT_SIZE);
				this.ToolTip.Font = font;

				// Disposing the font right after assigning it assumes the tooltip keeps its own
				// copy. Any exception from creating the font is swallowed, and the tooltip then
				// keeps its current font.
				font.Dispose();
			}
			catch (Exception ex)
			{
				// this shouldn't throw really, but if it does, don't worry about it.
				GC.KeepAlive(ex);
			}
			
			// Office2007 style uses no minimum width. Other styles use the shared activity tooltip
			// minimum.
			int minimumToolTipWidth = this.ViewStyleResolved == ViewStyle.Office2007 ? 0 : UltraScheduleControlBase.MINIMUM_ACTIVITY_TOOLTIP_WIDTH;

			this.ShowToolTip(toolTipText, displayRect, minimumToolTipWidth);
		} 
		#endregion //DisplayAppointmentToolTip

		#endregion //Misc Helpers
	}
}
