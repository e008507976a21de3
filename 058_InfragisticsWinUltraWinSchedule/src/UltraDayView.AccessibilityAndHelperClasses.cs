/*
 * Provides the day view's accessibility object and several small helper classes for all-day event
 * layout and appointment resizing. The accessibility object presents a flat child list: the active
 * day, then either the groups in view or the heading and day areas, then any scroll bars. Static
 * helpers find UI elements by type, and another turns accessibility selection flags into calls on
 * an ISelectionManager. AllDayEvent wraps an appointment or holiday with the span of days and the
 * row it takes in the all-day area, and it works out its effective start and end times.
 * LogicalColumnHelper holds a bit per time slot, and AppointmentResizeData keeps an appointment's
 * starting state between StartResize and EndResize.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Soap;

using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Collections;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Diagnostics;

using System.Security.Permissions;
using System.Runtime.CompilerServices;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using Infragistics.Win.Misc;
using Infragistics.Win.Touch;

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraDayView Class


	/// <summary>
	/// A DayView control that provides the user interface for viewing and
	/// managing appointments for one or more days.
	/// </summary>
	public partial class UltraDayView : ControlWithActivityBase, Infragistics.Shared.IUltraLicensedComponent, Infragistics.Win.ISelectionManager, ISilentTextBoxOwner, IEmbeddableEditorOwner, IValidatorClient
		, IGestureConsumer
	{
		#region DayViewAccessibleObject

		/// <summary>
		/// Accessible object for the whole day view; most members read live state from the owning
		/// control and its UI element tree, so results change with focus, grouping and scroll bar
		/// visibility.
		/// </summary>
		internal class DayViewAccessibleObject : UltraControlAccessibleObject
		{
			/// <summary>
			/// The control this object describes, set once by the constructor.
			/// </summary>
			UltraDayView dayView;
			public DayViewAccessibleObject(UltraDayView dayView) : base(dayView)
			{
				this.dayView = dayView;
			}

			/// <summary>
			/// Roles exposed for the various day view UI elements; time slots and appointments both
			/// report as cells, while days, all-day areas and groups report as groupings.
			/// </summary>
			internal static readonly AccessibleRole AccessibleRole_TimeSlotUIElement = AccessibleRole.Cell;
			internal static readonly AccessibleRole AccessibleRole_AppointmentUIElement = AccessibleRole.Cell;
			internal static readonly AccessibleRole AccessibleRole_AllDayEventAreaDayUIElement = AccessibleRole.Grouping;
			internal static readonly AccessibleRole AccessibleRole_DayUIElement = AccessibleRole.Grouping;
			internal static readonly AccessibleRole AccessibleRole_GroupColumnHeaderUIElementBase = AccessibleRole.ColumnHeader;
			internal static readonly AccessibleRole AccessibleRole_GroupUIElement = AccessibleRole.Grouping;
			internal static readonly AccessibleRole AccessibleRole_Office2007MoreItemsIndicatorUIElement = AccessibleRole.Indicator;

			/// <summary>
			/// Child slot 0 is always the active day, which is null unless the control contains
			/// focus. With grouping and 3 groups in view, slots 1 to 3 are the groups, slot 4 is
			/// the vertical scroll bar and slot 5 the horizontal one. Without grouping, slot 1 is
			/// the heading area, slot 2 the day area, and slots 3 and 4 are the scroll bars.
			/// </summary>
			public override AccessibleObject GetChild(int index)
			{
				if (index == 0)
					return this.ActiveDayAccessibleInstance;

				// Shift past the active-day slot so the rest of the method works with zero-based
				// positions.
				--index;

				if (this.dayView.IsAppointmentGroupingInEffect)
				{
					int groupCount = this.dayView.InViewGroupCount;
					if (index >= 0 && index < groupCount)
					{
						MainUIElement mainElement = this.MainElement;
						// Picks the index-th GroupUIElement among the main element's direct
						// children, so the child order follows the UI element order.
						GroupUIElement groupElement = GetChildUIElement(mainElement, typeof(GroupUIElement), index) as GroupUIElement;
						return groupElement != null ? groupElement.AccessibilityInstance : null;
					}

					// Move past the group slots so that 0 now refers to the first scroll bar slot.
					index -= groupCount;
				}
				else
				{
					if (index == 0)
					{
						HeadingAreaUIElement headingAreaElement = this.HeadingAreaElement;
						return headingAreaElement != null ? headingAreaElement.AccessibilityInstance : null;
					}

					if (index == 1)
					{
						DayAreaUIElement dayAreaElement = this.DayAreaElement;
						return dayAreaElement != null ? dayAreaElement.AccessibilityInstance : null;
					}

					// Move past the heading area and day area slots.
					index -= 2;
				}

				if (index == 0)
				{
					--index;
					// The first slot after the groups or areas is always the vertical scroll bar,
					// which may be null when that bar is not present.
					ScrollBarUIElement vertScrollbarElement = this.VerticalScrollBarElement;
					return vertScrollbarElement != null ? vertScrollbarElement.AccessibilityInstance : null;
				}

				// Step to the horizontal scroll bar slot.
				--index;

				if (index == 0)
				{
					--index;
					ScrollBarUIElement horizScrollbarElement = this.HorizontalScrollBarElement;
					return horizScrollbarElement != null ? horizScrollbarElement.AccessibilityInstance : null;
				}

				// Indexes past the last slot, and negative indexes, give no child.
				return null;
			}

			/// <summary>
			/// Count is 1 for the active day, plus the groups in view or 2 for the heading and day
			/// areas, plus one for each needed scroll bar. For example, 4 groups with both bars
			/// needed gives 1 + 4 + 2 = 7.
			/// </summary>
			public override int GetChildCount()
			{
				int activeAppointmentCount = 1;
				int count = this.dayView.IsAppointmentGroupingInEffect ? this.dayView.InViewGroupCount : 2;
				bool needTimeSlotScrollbar = this.dayView.Metrics.NeedTimeSlotScrollBar;
				bool needColumnGroupScrollbar = this.dayView.Metrics.NeedColumnGroupScrollBar;
				// 2 when both bars are needed, 1 when only one is, 0 when neither is.
				int scrollbarCounter = (needTimeSlotScrollbar && needColumnGroupScrollbar) ? 2 : (needTimeSlotScrollbar || needColumnGroupScrollbar) ? 1 : 0;
				
				return activeAppointmentCount + count + scrollbarCounter;
			}

			/// <summary>
			/// When the control has focus, the focused item comes from the active day's accessible
			/// object. If the control lacks focus or no active day element is found, the focused
			/// child control is reported instead.
			/// </summary>
			public override AccessibleObject GetFocused()
			{
				if (this.dayView.Focused)
				{
					AccessibleObject accessibleInstance = this.ActiveDayAccessibleInstance;

					if (accessibleInstance != null)
						return accessibleInstance.GetFocused();
				}

				return this.GetFocusedChildControl();
			}

			/// <summary>
			/// Uses the same routing as GetFocused: the active day answers when the control is
			/// focused, and otherwise the focused child control is returned.
			/// </summary>
			public override AccessibleObject GetSelected()
			{
				if (this.dayView.Focused)
				{
					AccessibleObject accessibleInstance = this.ActiveDayAccessibleInstance;

					if (accessibleInstance != null)
						return accessibleInstance.GetSelected();
				}

				return this.GetFocusedChildControl();
			}

			/// <summary>
			/// Embedded child controls are checked first and then the base hit test. Only when the
			/// base returns this object is the point passed on to the control's root UI element, so
			/// the result can be a more specific element.
			/// </summary>
			public override AccessibleObject HitTest(int x, int y)
			{
				AccessibleObject childControlAccessible = this.GetChildControlAccessibleObject(x, y);
				if (childControlAccessible != null) return childControlAccessible;
				AccessibleObject accessibleObject = base.HitTest(x, y);

				if (accessibleObject != this) return accessibleObject;

				UltraDayView dayView = this.Owner as UltraDayView;
				if (dayView == null) return null;

				Infragistics.Win.UIElement uiElement = dayView.UIElement;

				return uiElement != null ? uiElement.HitTest(x, y) : null;
			}

			/// <summary>
			/// Uses an explicitly set accessible name when it is non-empty; otherwise falls back to
			/// the control's Name.
			/// </summary>
			public override string Name
			{
				get
				{
					string name = base.Name;

					if (name != null && name.Length > 0)
						return name;

					return this.dayView.Name;
				}

				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// FirstChild returns slot 1, not slot 0, which skips the active day. LastChild uses
			/// the highest slot given by GetChildCount.
			/// </summary>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				switch (navdir)
				{
					case AccessibleNavigation.FirstChild:
						return this.GetChild(1);

					case AccessibleNavigation.LastChild:
						int childCount = this.GetChildCount();
						return this.GetChild(childCount - 1);
				}

				return base.Navigate(navdir);
			}

			/// <summary>
			/// Reports Table unless the control's AccessibleRole has been set to something other
			/// than Default, in which case the base role is used.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					return this.dayView.AccessibleRole != AccessibleRole.Default
						? base.Role : AccessibleRole.Table;
				}
			}

			/// <summary>
			/// A disabled control reports only Unavailable. An enabled, visible control is
			/// Focusable, and also Focused when it has focus. An enabled, hidden control is
			/// Invisible. Offscreen is added in every case when the bounds are empty.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates states = AccessibleStates.None;

					if (!this.dayView.Enabled)
						states |= AccessibleStates.Unavailable;
					else
					{
						if (this.dayView.Visible)
						{
							states |= AccessibleStates.Focusable;

							if (this.dayView.Focused)
								states |= AccessibleStates.Focused;
						}
						else
							states |= AccessibleStates.Invisible;
					}

					if (this.Bounds.IsEmpty)
						states |= AccessibleStates.Offscreen;

					return states;
				}
			}

			/// <summary>
			/// Produces "&lt;display name&gt; (&lt;Name&gt;)", using the localized display name and
			/// the Name property above, which already falls back to the control name.
			/// </summary>
			public override string Description
			{
				get
				{
					string displayName = SR.GetString("DayViewAccessibleObject_DisplayName");

					string description = string.Format("{0} ({1})", displayName, this.Name);

					return description;
				}
			}

			/// <summary>
			/// Finds the DayUIElement for the active day's date. With DateWithinOwner or
			/// OwnerWithinDate grouping, the active owner is added to the search context when it is
			/// not null, so the day in that owner's column is matched. The result is null when the
			/// control lacks focus, there is no active day, or no matching element exists.
			/// </summary>
			private AccessibleObject ActiveDayAccessibleInstance
			{
				get
				{
					if (this.dayView.ContainsFocus == false)
						return null;

					UltraCalendarInfo ci = this.dayView.CalendarInfo;
					Day activeDay = ci.ActiveDay;

					if (activeDay == null)
						return null;

					UIElement uiElement = dayView.ControlUIElement;
					if (uiElement == null)
						return null;

					bool activeOwnerMatters = (dayView.GroupingStyle == DayViewGroupingStyle.DateWithinOwner ||
						dayView.GroupingStyle == DayViewGroupingStyle.OwnerWithinDate);

					Owner activeOwner = activeOwnerMatters ? dayView.ActiveOwner : null;

					object[] context = (activeOwnerMatters && activeOwner != null) ? new object[] { activeDay.Date, activeOwner } : new object[] { activeDay.Date };

					DayUIElement activeDayElement = uiElement.GetDescendant(typeof(DayUIElement), context) as DayUIElement;

					return activeDayElement != null ? activeDayElement.AccessibilityInstance : null;
				}
			}

			/// <summary>
			/// Looks only at direct children. index counts only the matching children, so index 2
			/// returns the third match. A child matches when its type equals typeofChild or is a
			/// base class of typeofChild.
			/// </summary>
			internal static UIElement GetChildUIElement(UIElement parentElement, Type typeofChild, int index)
			{
				if (parentElement == null)
					return null;

				UIElementsCollection childElements = parentElement != null ? parentElement.ChildElements : null;
				int count = childElements != null ? childElements.Count : 0;
				int actualIndex = -1;

				for (int i = 0; i < count; i++)
				{
					UIElement element = childElements[i];

					if (element.GetType() == typeofChild || typeofChild.IsSubclassOf(element.GetType()))
					{
						++actualIndex;
						if (actualIndex == index)
							return element;
					}
				}

				return null;
			}

			/// <summary>
			/// Non-recursive call, so only direct children are collected, including those whose
			/// type derives from typeofChild.
			/// </summary>
			internal static ArrayList GetChildUIElements(UIElement parentElement, Type typeofChild)
			{
				ArrayList list = new ArrayList();
				GetDescendantUIElements(parentElement, typeofChild, ref list, false);

				return list;
			}

			#region GetChildUIElement / GetDescendantUIElement

			/// <summary>
			/// Depth-first search that appends matches to the shared list in tree order. When
			/// recursive is true, it descends into every child whether or not that child matched. A
			/// child matches on exact type or any subclass of typeofDescendant.
			/// </summary>
			internal static void GetDescendantUIElements(UIElement parentElement, Type typeofDescendant, ref ArrayList list, bool recursive)
			{
				if (parentElement == null || typeofDescendant == null)
					return;

				UIElementsCollection childElements = parentElement != null ? parentElement.ChildElements : null;
				int count = childElements != null ? childElements.Count : 0;

				for (int i = 0; i < count; i++)
				{
					UIElement element = childElements[i];

					if (element.GetType() == typeofDescendant || element.GetType().IsSubclassOf(typeofDescendant))
						list.Add(element);

					if (recursive)
						GetDescendantUIElements(element, typeofDescendant, ref list, true);
				}
			}

			/// <summary>
			/// The vertical bar is searched among the control element's direct children and the
			/// horizontal bar among the main element's. The first bar whose orientation matches is
			/// returned.
			/// </summary>
			internal ScrollBarUIElement GetScrollBarUIElement(Orientation orientation)
			{
				UIElement uiElement = null;
				if (orientation == Orientation.Vertical)
					uiElement = this.dayView.ControlUIElement;
				else
					uiElement = this.MainElement;

				if (uiElement == null)
					return null;

				UIElementsCollection childElements = uiElement != null ? uiElement.ChildElements : null;
				int count = childElements != null ? childElements.Count : 0;
				
				for ( int i = 0; i < count; i++ )
				{
                    ScrollBarUIElement scrollbarElem = childElements[i] as ScrollBarUIElement;

					if ( scrollbarElem != null && scrollbarElem.Orientation == orientation )
						return scrollbarElem;
				}

				return null;
			}

			/// <summary>
			/// Searches the descendants of the control's UI element and returns null if no
			/// MainUIElement exists.
			/// </summary>
			internal MainUIElement MainElement
			{
				get
				{
					return this.dayView.ControlUIElement.GetDescendant(typeof(MainUIElement)) as MainUIElement;
				}
			}

			/// <summary>
			/// Only meaningful when appointment grouping is off, which is asserted in debug builds
			/// only.
			/// </summary>
			internal HeadingAreaUIElement HeadingAreaElement
			{
				get
				{
					Debug.Assert(!this.dayView.IsAppointmentGroupingInEffect, "DayViewAccessibleObject.HeadingAreaElement should not be used when appointment grouping is in effect.");

					return this.dayView.ControlUIElement.GetDescendant(typeof(HeadingAreaUIElement)) as HeadingAreaUIElement;
				}
			}

			/// <summary>
			/// Like HeadingAreaElement, this is intended only for the ungrouped layout.
			/// </summary>
			internal DayAreaUIElement DayAreaElement
			{
				get
				{
					Debug.Assert(!this.dayView.IsAppointmentGroupingInEffect, "DayViewAccessibleObject.DayAreaElement should not be used when appointment grouping is in effect.");

					return this.dayView.ControlUIElement.GetDescendant(typeof(DayAreaUIElement)) as DayAreaUIElement;
				}
			}

			internal ScrollBarUIElement VerticalScrollBarElement
			{
				get
				{
					return this.GetScrollBarUIElement(Orientation.Vertical);
				}
			}

			internal ScrollBarUIElement HorizontalScrollBarElement
			{
				get
				{
					return this.GetScrollBarUIElement(Orientation.Horizontal);
				}
			}
			#endregion //GetChildUIElement / GetDescendantUIElement

			/// <summary>
			/// Maps accessibility selection flags onto the selection manager. For a time slot or
			/// visible day, AddSelection counts as ExtendSelection. For example,
			/// TakeFocus|AddSelection on a time slot sets the pivot with extend true and then calls
			/// SelectRange. None, or a null argument, does nothing.
			/// </summary>
			internal static void ProcessSelection(ISelectionManager selectionManager, ISelectableItem selectableItem, AccessibleSelection flags)
			{
				if (selectionManager == null || selectableItem == null)
					return;

				if (flags == AccessibleSelection.None)
					return;

				bool extendSelection = (flags & AccessibleSelection.ExtendSelection) == AccessibleSelection.ExtendSelection;

				if ((selectableItem is SelectableTimeSlot) || (selectableItem is VisibleDay))
					extendSelection = extendSelection || (flags & AccessibleSelection.AddSelection) == AccessibleSelection.AddSelection;

				bool takeSelection = (flags & AccessibleSelection.TakeSelection) == AccessibleSelection.TakeSelection;
				bool takeFocus = (flags & AccessibleSelection.TakeFocus) == AccessibleSelection.TakeFocus;
				bool removeSelection = (flags & AccessibleSelection.RemoveSelection) == AccessibleSelection.RemoveSelection;

				// TakeSelection takes precedence over extending: the pivot is set without
				// extending, and only this single item is selected or unselected.
				if (takeSelection)
					extendSelection = false;

				if (takeFocus)
					selectionManager.SetPivotItem(selectableItem, extendSelection);

				if (takeSelection)
				{
					if (removeSelection)
						selectionManager.UnselectItem(selectableItem, true);
					else
						selectionManager.SelectItem(selectableItem, true);
				}
				else if (extendSelection)
				{
					if (removeSelection)
						selectionManager.UnselectRange(selectableItem, false);
					else
						selectionManager.SelectRange(selectableItem, false);
				}
			}
		}

		#endregion //DayViewAccessibleObject
		#region AppointmentDragEnd Deletage Definition

		/// <summary>
		/// Delegate used to notify user when the mouse button is released while dragging an appointment.
		/// </summary>
		/// <param name="OriginalStartDateTime">Start date/time of the appointment before the drag started.</param>
		/// <returns>True if the change should be cancelled.</returns>
		public delegate bool AppointmentDragEnd( System.DateTime OriginalStartDateTime);

		#endregion
	}
	#endregion //UltraDayView Control

	#region AllDayEvent Class

	/// <summary>
	/// Private class for maintaining all day events.
	/// </summary>
	internal class AllDayEvent
	{
		/// <summary>
		/// allDayEvent
		/// </summary>
		private object allDayEvent;
		/// <summary>
		/// startDay. Zero based relative day of control
		/// </summary>
		private int startDay;
		/// <summary>
		/// endDay. Zero based relative day of control
		/// </summary>
		private int endDay;
		/// <summary>
		/// row
		/// </summary>
		private int row;
		/// <summary>
		/// Height
		/// </summary>
		private int height;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="allDayEvent">allDayEvent</param>
		/// <param name="originatingDay">originatingDay</param>
		internal AllDayEvent( object allDayEvent, int originatingDay )
		{
			// The reference is expected to be an Appointment or a Holiday, since StartTime and
			// EndTime throw for anything else. The span starts as the single originating day, and
			// row -1 means no row has been assigned yet.
			this.allDayEvent = allDayEvent;
			startDay = originatingDay;
			endDay = originatingDay;
			row = -1;
		}

		/// <summary>
		/// StartDay. Zero based relative day of control
		/// </summary>
		internal int StartDay
		{
			get
			{
				return startDay;
			}
			set
			{
				startDay = value;
			}
		}

		/// <summary>
		/// EndDay. Zero based relative day of control
		/// </summary>
		internal int EndDay
		{
			get
			{
				return endDay;
			}
			set
			{
				endDay = value;
			}
		}

		/// <summary>
		/// Row
		/// </summary>
		internal int Row
		{
			get
			{
				return row;
			}
			set
			{
				row = value;
			}
		}

		/// <summary>
		/// Height
		/// </summary>
		internal int Height
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
			}
		}

		/// <summary>
		/// TotalDays
		/// </summary>
		internal int TotalDays
		{
			get
			{
				// Inclusive count, so StartDay 2 and EndDay 4 give 3 days.
				return endDay - startDay + 1;
			}
		}

		/// <summary>
		/// EventReference
		/// </summary>
		internal object EventReference
		{
			get
			{
				return allDayEvent;
			}
			set
			{
				allDayEvent = value;
			}
		}

		/// <summary>
		/// StartTime
		/// </summary>
		internal DateTime StartTime
		{
			get
			{
				// When the calendar's logical day differs from the calendar day, the raw start is
				// returned. Otherwise an all-day appointment, or a holiday, is moved to the
				// earliest time of its start day.
				if (allDayEvent is Appointment)
				{
					if (((Appointment)allDayEvent).CalendarInfo != null && ((Appointment)allDayEvent).CalendarInfo.IsLogicalDayDifferent)
						return ((Appointment)allDayEvent).StartDateTime;
					else if (((Appointment)allDayEvent).AllDayEvent)
					{
							return UltraCalendarInfo.ForceEarliestTimeOfDay(((Appointment)allDayEvent).StartDateTime);
					}
					else
					{
						return ((Appointment)allDayEvent).StartDateTime;
					}
				}
				else if (allDayEvent is Holiday)
				{
					return UltraCalendarInfo.ForceEarliestTimeOfDay(((Holiday)allDayEvent).StartDate);
				}
				else
					throw new InvalidOperationException(SR.GetString("LE_InvalidOperationException_82"));
			}
		}

		/// <summary>
		/// EndTime
		/// </summary>
		internal DateTime EndTime
		{
			get
			{
				if (allDayEvent is Appointment)
				{
					Appointment ap = allDayEvent as Appointment;
					// With a different logical day, the raw end is used and no day rounding is
					// applied.
					if (ap.CalendarInfo != null && ap.CalendarInfo.IsLogicalDayDifferent)
						return ap.EndDateTime;
					else
					{
						Appointment appt = allDayEvent as Appointment;
						if (appt.AllDayEvent)
						{
							// An all-day end that falls exactly on midnight, with a start that
							// differs from the end, is kept unchanged as an exclusive end. Any
							// other all-day end, including a zero-length one at midnight, is moved
							// to the latest time of its day.
							if (appt.EndDateTime == appt.EndDateTime.Date && appt.StartDateTime != appt.EndDateTime)
								return appt.EndDateTime;
							else
								return UltraCalendarInfo.ForceLatestTimeOfDay(((Appointment)allDayEvent).EndDateTime);
						}
						else
						{
							return ((Appointment)allDayEvent).EndDateTime;
						}
					}
				}
				else if (allDayEvent is Holiday)
				{
					// A holiday always ends at the latest time of its end date.
					return UltraCalendarInfo.ForceLatestTimeOfDay(((Holiday)allDayEvent).EndDate);
				}
				else
					throw new InvalidOperationException(SR.GetString("LE_InvalidOperationException_82"));
			}
		}

		/// <summary>
		/// For holidays this equals EndTime. For appointments the value comes entirely from
		/// GetAllDayEventTimes, because the local values are replaced by the out parameters.
		/// </summary>
		internal System.DateTime EndTimeAdjusted
		{
			get
			{
				Appointment appt = this.EventReference as Appointment;
				if (null == appt)
					return EndTime;

				DateTime startDateTime = appt.Start;
				DateTime endDateTime = appt.EndDateTime.Subtract( ActivityBase.OneSecond );

				appt.GetAllDayEventTimes(out startDateTime, out endDateTime );
				return endDateTime;
			}
		}

        /// <summary>
        /// Determines whether the event is displayed on the specified date.
        /// </summary>
        /// <param name="date">The date on which the appointment is being displayed. </param>
        /// <returns>True if the appointment should be displayed as an all day event. </returns>
		internal bool IsDateInRange(DateTime date)
		{
			// Two paths. When the logical day differs, the logical-day extent of the date is
			// compared against the appointment's times, using its all-day times if it is an
			// all-day event. Otherwise the event's span is compared against the whole calendar day
			// of date.
			DateTime logicalDayStart = DateTime.MinValue;
			DateTime logicalDayEnd = DateTime.MinValue;
			
			Appointment appt = this.EventReference as Appointment;
			if (appt != null && appt.CalendarInfo != null && appt.CalendarInfo.IsLogicalDayDifferent)
			{
				DateTime startDate = date;
				DateTime endDate = date;
				appt.CalendarInfo.GetLogicalDayExtent(date, out startDate, out endDate);

                logicalDayStart = appt.StartDateTime;
                logicalDayEnd = appt.EndDateTime;
                if (appt.AllDayEvent)
                {
	                appt.GetAllDayEventTimes(out logicalDayStart, out logicalDayEnd);
                }

                return UltraCalendarInfo.DoDateRangesIntersect(startDate, endDate, logicalDayStart, logicalDayEnd);
			}
			else
			{
                DateTime st = StartTime;
                DateTime et = EndTimeAdjusted;
                // A zero-length event only matches its own calendar date, because an empty range
                // would otherwise never intersect.
                if (st == et)
                    return date.Date == st.Date;

				// A timed appointment keeps its exact end so that it does not spill into later
				// days. Holidays and all-day appointments are extended to the end of their last
				// day.
				logicalDayEnd = appt != null && !appt.AllDayEvent ? et : UltraCalendarInfo.ForceLatestTimeOfDay(et);
				
				// On this path logicalDayStart is still MinValue, so StartTime is used.
				if (logicalDayStart == DateTime.MinValue)
					logicalDayStart = StartTime;

				// The date is widened to its whole day, from midnight to the latest time of day,
				// before the intersection test.
				return UltraCalendarInfo.DoDateRangesIntersect(logicalDayStart, logicalDayEnd, date.Date, UltraCalendarInfo.ForceLatestTimeOfDay(date));
			}
		}

		
		/// <summary>
		/// GetOwner
		/// </summary>
		/// <param name="isGrouping">isGrouping</param>
		/// <param name="unassignedOwner">unassignedOwner</param>
		/// <returns>Owner</returns>
		internal Owner GetOwner( bool isGrouping, Owner unassignedOwner )
		{
			// Cast our session appointment reference to an appointment.
			Appointment appt = EventReference as Appointment;

			// Cast our session appointment reference to a holiday.
			Holiday holiday = appt == null ? EventReference as Holiday : null;

			// Get the appropriate owner for the appointment.
			Owner owner = (isGrouping && holiday == null) ? appt.Owner : unassignedOwner;

			// Ensure we set an owner if we haven't got an owner yet.
			if(owner == null)
				owner = unassignedOwner;			

			// Return our owner.
			return owner;
		}
	}

	#endregion // AllDayEvent

	#region LogicalColumnHelper Class

	/// <summary>
	/// Private class for maintaining column layout details.
	/// </summary>
	internal class LogicalColumnHelper
	{
		/// <summary>
		/// We use a BitArray to keep track of the time slots that the event spans.
		/// If the time slot has the corresponding bit on, then the event
		/// spans that time slot.
		/// </summary>
		private System.Collections.BitArray rowsUsed = null;

		/// <summary>
		/// Constructor
		/// </summary>
		internal LogicalColumnHelper()
		{

		}


		/// <summary>
		/// InitRowsUsed
		/// </summary>
		/// <param name="count"></param>
		internal void InitRowsUsed( int count )
		{
			// One bit per time slot, all initially clear; this replaces any earlier array.
			rowsUsed = new BitArray( count );
		}

		/// <summary>
		/// RowsUsed
		/// </summary>
		internal System.Collections.BitArray RowsUsed
		{
			// Null until InitRowsUsed has been called.
			get
			{
				return rowsUsed;
			}
		}
	}

	#endregion // LogicalColumnHelper

	#region AppointmentResizeData Class

	/// <summary>
	/// Used to keep track of data related to appointment resizing.
	/// </summary>
	internal class AppointmentResizeData
	{
		/// <summary>
		/// OriginalApptStartTime
		/// </summary>
		private DateTime originalApptStartTime;

		/// <summary>
		/// OriginalApptEndTime
		/// </summary>
		private DateTime originalApptEndTime;

		/// <summary>
		/// LastTotalTimeSlotsSpanned
		/// </summary>
		private int lastTotalTimeSlotsSpanned = 0;

		/// <summary>
		/// Resizing
		/// </summary>
		private bool resizing = false;
		
		/// <summary>
		/// ResizingFromBottom
		/// </summary>
		private bool resizingFromBottom = true;

		/// <summary>
		/// Appointment
		/// </summary>
		private Appointment appointment = null;

		/// <summary>
		/// PivotTimeSlotOverallPosition
		/// </summary>
		private int pivotTimeSlotOverallPosition = 0;

		/// <summary>
		/// WasMoved
		/// </summary>
		private bool wasMoved = false;

		/// <summary>
		/// Constructor
		/// </summary>
		internal AppointmentResizeData( )
		{
		}


		/// <summary>
		/// StartResize
		/// </summary>
		/// <param name="resizingFromBottom">resizingFromBottom</param>
		/// <param name="appointment">appointment</param>
		/// <param name="pivotTimeSlotOverallPosition">pivotTimeSlotOverallPosition</param>
		internal void StartResize( bool resizingFromBottom, Appointment appointment, int pivotTimeSlotOverallPosition )
		{
			// A null or locked appointment leaves every field unchanged, so Resizing stays false.
			if (appointment == null || appointment.LockedResolved)
				return;

			resizing = true;
			this.resizingFromBottom = resizingFromBottom;
			this.appointment = appointment;
			// Start and end are captured before any resize change, so later code can compare
			// against where the appointment began.
			originalApptStartTime = appointment.StartDateTime;
			originalApptEndTime = appointment.EndDateTime;
			this.pivotTimeSlotOverallPosition = pivotTimeSlotOverallPosition;
		}

		/// <summary>
		/// EndResize
		/// </summary>
		internal void EndResize( )
		{
			// Clears only the active flags and the appointment reference. Direction, original
			// times, pivot and LastTotalTimeSlotsSpanned keep their values until the next
			// StartResize.
			resizing = false;
			appointment = null;
			wasMoved = false;
		}

		/// <summary>
		/// Appointment
		/// </summary>
		internal Appointment Appointment
		{
			get
			{
				return appointment;
			}
		}

		/// <summary>
		/// LastTotalTimeSlotsSpanned
		/// </summary>
		internal int LastTotalTimeSlotsSpanned
		{
			get
			{
				return lastTotalTimeSlotsSpanned;
			}
			set
			{
				lastTotalTimeSlotsSpanned = value;
			}
		}

		/// <summary>
		/// Resizing
		/// </summary>
		internal bool Resizing
		{
			get
			{
				return resizing;
			}
		}

		/// <summary>
		/// ResizingFromBottom
		/// </summary>
		internal bool ResizingFromBottom
		{
			get
			{
				return resizingFromBottom;
			}
		}

		/// <summary>
		/// OriginalAppointmentStartTime
		/// </summary>
		internal DateTime OriginalAppointmentStartTime
		{
			get
			{
				return originalApptStartTime;
			}
		}

		/// <summary>
		/// OriginalAppointmentEndTime
		/// </summary>
		internal DateTime OriginalAppointmentEndTime
		{
			get
			{
				return originalApptEndTime;
			}
		}

		/// <summary>
		/// PivotTimeSlotOverallPosition
		/// </summary>
		internal int PivotTimeSlotOverallPosition
		{
			get
			{
				return pivotTimeSlotOverallPosition;
			}
		}
		/// <summary>
		/// WasMoved
		/// </summary>
		internal bool WasMoved
		{
			get
			{
				return wasMoved;
			}
			set
			{
				wasMoved = value;
			}
		}
	}

	#endregion // AppointmentResizeData
}
