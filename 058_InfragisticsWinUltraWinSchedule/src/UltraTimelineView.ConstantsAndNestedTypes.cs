#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Text;

using Infragistics.Shared;
using Infragistics.Win;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinScrollBar;


using Infragistics.Win.UltraWinSchedule.Timeline;


using Infragistics.Win.UIActionNotification;
using Infragistics.Win.Touch;

#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraTimelineView

	/// <summary>
	/// This class represents the timeline view in the <see cref="UltraCalendarInfo">UltraCalendarInfo</see> object model.
	/// </summary>
	public partial class UltraTimelineView
		: ControlWithActivityBase,
		Timeline.ITimelineControl, 
		IUltraLicensedComponent, 
		ISelectionManager, 
		System.ComponentModel.ISupportInitialize,
		TimelineView.UIActionNotification.IUIActionNotifier, 
		IEmbeddableEditorOwner, IGestureConsumer
	{
		#region Constants

		internal static readonly Size DefaultControlSize = new Size( 300, 225);
		internal static readonly Size OwnerHeaderTextPadding  = new Size(1,1);
		internal static readonly Size ColumnHeaderTextPadding = new Size(1,1);
		internal static readonly Size HeaderImagePadding = new Size(1,1);
		internal static readonly Size DefaultImageSize = new Size( 16, 16 );
		internal static readonly Size ActivityTextPadding = new Size( 1, 1 );

		private static readonly object EVENT_SelectedDateTimeRangeChanging					= new object( );
		private static readonly object EVENT_SelectedDateTimeRangeChanged					= new object( );
		private static readonly object EVENT_AppointmentToolTipDisplaying					= new object( );
		private static readonly object EVENT_HolidayToolTipDisplaying						= new object( );
		private static readonly object EVENT_ColumnHeaderInitializing						= new object( );
		private static readonly object EVENT_DateNavigationButtonClicked					= new object( );
		private static readonly object EVENT_ActiveOwnerChanging							= new object( );
		private static readonly object EVENT_ActiveOwnerChanged								= new object( );
		private static readonly object EVENT_PrimaryIntervalChanged							= new object( );
		private static readonly object EVENT_VisibleDateTimeRangeChanged					= new object( );
		private static readonly object EVENT_DateTimeIntervalLabelToolTipDisplaying			= new object( );
		private static readonly object EVENT_ColumnHeaderToolTipDisplaying					= new object( );
		private static readonly object EVENT_OwnerHeaderToolTipDisplaying					= new object( );
		private static readonly object EVENT_ActivityScrollButtonToolTipDisplaying			= new object( );
		private static readonly object EVENT_ActivityScrollButtonClicked					= new object( );
		private static readonly object EVENT_AppointmentEnteringEditMode					= new object( );
		private static readonly object EVENT_AppointmentExitingEditMode						= new object( );
		private static readonly object EVENT_AppointmentEditModeEntered						= new object( );
		private static readonly object EVENT_AppointmentEditModeExited						= new object( );
		private static readonly object EVENT_SelectedAppointmentsDeleting					= new object( );
		private static readonly object EVENT_SelectedAppointmentsDeleted					= new object( );

		#endregion //Constants

		#region TimelineViewAccessibleObject

		/// <summary>
		/// Derived from <see cref="UltraControlBase.UltraControlAccessibleObject"/> specific for the <see cref="UltraTimelineView"/>.
		/// </summary>
		protected class TimelineViewAccessibleObject : UltraControlAccessibleObject
		{
			private UltraTimelineView timeLineView;

			/// <summary>
			/// Creates a new instance of <see cref="TimelineViewAccessibleObject"/>
			/// </summary>
			/// <param name="timeLineView"></param>
			public TimelineViewAccessibleObject(UltraTimelineView timeLineView) : base( timeLineView )
			{
				this.timeLineView = timeLineView;
			}

			#region GetChild
			/// <summary>
			/// Implementation override for returning an <see cref="AccessibleObject"/> at an index within the totality of children in this Accessible object.
			/// </summary>
			/// <param name="index"></param>
			/// <returns></returns>
			public override AccessibleObject GetChild( int index )
			{
				// Any index outside the range reported by GetChildCount yields null rather than
				// throwing, so callers can probe freely.
				int count = this.GetChildCount();
				if ( index < 0 || index >= count )
					return null;

				// Note that the total number of childreen is the sum of the "Intervals",
				// "Owners" and the visible scroll bars.
				//
				Infragistics.Win.UltraWinSchedule.TimelineView.Section508.AccessibleObjectManager section508Helper = timeLineView.AccessibleObjectManager;

				int intervalCount = section508Helper.Intervals.Count;
				int ownerCount = section508Helper.Owners.Count;

				UIElement o = null;

				// Children are laid out in a fixed order: intervals first, then owners, then the
				// visible scroll bars. GetChildCount must count the same groups, or indexes will
				// point at the wrong child.
				if ( index < intervalCount )
				{
					o = section508Helper.Intervals[ index ];
					return o != null ? o.AccessibilityInstance : null;
				}

				// Rebase the index so that zero is the first owner. For example, with 5 intervals
				// and 3 owners, index 6 becomes owner 1.
				index -= intervalCount;

				if ( index < ownerCount )
				{
					o = section508Helper.Owners[ index ];
					return o != null ? o.AccessibilityInstance : null;
				}

				// the scrollbars are always last
				index -= ownerCount;

				bool hasHScroll = this.IsHorizontalScrollBarVisible;
				bool hasVScroll = this.IsVerticalScrollBarVisible;

				if ( !hasHScroll && !hasVScroll )
					return null;

				ScrollBarUIElement hScrollBarElement = timeLineView.AccessibleObjectManager.HScrollBarElement;
				ScrollBarUIElement vScrollBarElement = timeLineView.AccessibleObjectManager.VScrollBarElement;
				
				ScrollBarUIElement sbui = null;

				// Slot 0 is the horizontal bar when there is one, otherwise the vertical bar. That
				// matches GetChildCount counting only the bars that are visible.
				if ( index == 0 )
					sbui = hScrollBarElement != null 
						? hScrollBarElement 
						: vScrollBarElement;
				else if ( index == 1 )
					sbui = vScrollBarElement != null 
						? vScrollBarElement
						: null;

				return sbui != null ? sbui.AccessibilityInstance : null;
			} 
			#endregion // GetChild

			#region GetChildCount
			/// <summary>
			/// Returns the total number of children in this Accessible object. Total is defined by count of elements plus count of managed childreen.
			/// </summary>
			/// <returns></returns>
			public override int GetChildCount()
			{
				// Scroll bars count only when Metrics reports them visible, so the total changes
				// with layout. It must stay in step with the ordering used in GetChild.
				int intervalCount = timeLineView.AccessibleObjectManager.Intervals.Count;
				int ownerCount = timeLineView.AccessibleObjectManager.Owners.Count;
				int managedControlCount = 0;

				// Include the scrollbars as applicable
				if ( this.IsHorizontalScrollBarVisible )
					managedControlCount++;
				if ( this.IsVerticalScrollBarVisible )
					managedControlCount++;

				return intervalCount + ownerCount 
					+ managedControlCount;
			} 
			#endregion // GetChildCount

			#region GetFocused
			/// <summary>
			/// Calls to determine if this accesible object is the accessible object with the keyboard focus.
			/// </summary>
			/// <returns>If the <see cref="UltraTimelineView"/> has the keyboard focus, returns a reference to itself; otherwise, the focused child control, if any.</returns>
			public override AccessibleObject GetFocused()
			{
				// The control itself is reported when it has focus; otherwise focus is looked for
				// among hosted child controls.
				if ( this.TimelineView.Focused )
					return this;

				return base.GetFocusedChildControl();
			} 
			#endregion // GetFocused

			#region GetSelected
			/// <summary>
			/// Calls to determine if this accesible object is the accessible object with the mouse focus.
			/// </summary>
			/// <returns>An <see cref="AccessibleObject"/> object that represents the current focus.</returns>
			public override AccessibleObject GetSelected()
			{
				return null;
			} 
			#endregion // GetSelected

			#region HitTest
			/// <summary>
			/// Returns <see cref="AccessibleObject"/> at the supplied coordinate
			/// </summary>
			/// <param name="x">x-coordinate to test for abject hit</param>
			/// <param name="y">y-coordinate to test for abject hit</param>
			/// <returns>An <see cref="AccessibleObject"/> object that represents the child object at the given screen coordinates.</returns>
			public override AccessibleObject HitTest( int x, int y )
			{
				// Hosted child controls are tested before the element tree, so they take
				// precedence over UI elements at the same point.
				AccessibleObject accessibleObject = base.GetChildControlAccessibleObject( x, y );
				if ( accessibleObject != null )
					return accessibleObject;

				UIElement element = this.timeLineView.UIElement;

				if ( element == null )
					return null;

				return element.HitTest( x, y );
			} 
			#endregion // HitTest

			#region Properties

			#region Role
			/// <summary>
			/// Gets the role for this <see cref="AccessibleObject"/>
			/// </summary>
			public override AccessibleRole Role
			{
				get { return AccessibleRole.Table;  } 
			} 
			#endregion // Role

			#region State

			/// <summary>
			/// Returns the <see cref="AccessibleObject"/> state
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = AccessibleStates.None;

					// A disabled control reports only Unavailable, plus Offscreen when its bounds
					// are empty. Visibility and focus are not examined in that case.
					if ( ! this.TimelineView.Enabled )
						state |= AccessibleStates.Unavailable;
					else
					{
						if ( this.TimelineView.Visible )
						{
							state |= AccessibleStates.Focusable;
							
							if ( this.TimelineView.ContainsFocus )
							{
								state |= AccessibleStates.Focused;
							}
						}
						else
							state |= AccessibleStates.Invisible;
					}

					if ( this.Bounds.IsEmpty )
						state |= AccessibleStates.Offscreen;

					return state;
				}
			} 
			#endregion // State

			#region Name
			/// <summary>
			/// Gets/sets the name for this <see cref="AccessibleObject"/>
			/// </summary>
			public override string Name
			{
				get 
				{ 
					string defaultName = this.TimelineView.GetType( ).Name;

					string name = this.TimelineView.Name;

					// The type name is always present. The control's Name is appended in
					// parentheses only when it is set, for example "UltraTimelineView
					// (timeline1)".
					return string.IsNullOrEmpty( name ) ? defaultName : string.Format( "{0} ({1})", defaultName, name );
				} 
				set { base.Name = value; } 
			} 
			#endregion // Name

			#region Description
			/// <summary>
			/// Gets the description for this <see cref="AccessibleObject"/>
			/// </summary>
			public override string Description 
			{
				get { return SR.GetString( "LD_UltraTimelineView" ); }
			} 
			#endregion // Description

			#region TimelineView
			/// <summary>
			/// Returns the <see cref="UltraTimelineView"/>
			/// </summary>
			public UltraTimelineView TimelineView
			{
				get { return this.timeLineView; }
			} 
			#endregion // TimelineView

			#region IsHorizontalScrollBarVisible
			private bool IsHorizontalScrollBarVisible
			{
				get { return this.TimelineView.Metrics.HasHorizontalScrollBar; }
			}
			#endregion // IsHorizontalScrollBarVisible

			#region IsVerticalScrollBarVisible
			private bool IsVerticalScrollBarVisible
			{
				get { return this.TimelineView.Metrics.HasVerticalScrollBar(); }
			}
			#endregion // IsVerticalScrollBarVisible

			#endregion // Properties
		}
		#endregion // TimelineViewAccessibleObject

		#region AppointmentMeasurementContext
		/// <summary>
		/// Exposes the current context to an appointment so that code running against an 
		/// appintment instance can determine its context. This class is internal so no one 
		/// can gather information about the context of the activity.
		/// </summary>
		internal class AppointmentMeasurementContext
		{
			private AppointmentMeasurementContext( )
			{
			}

			/// <summary>
			/// Lazily created shared instance. Creation is not synchronized, so it is meant for use
			/// from the UI thread.
			/// </summary>
			public static AppointmentMeasurementContext GetInstance( )
			{
				if ( instance == null )
					instance = new AppointmentMeasurementContext( );

				return instance;
			}

			#region Private Interface

			private static AppointmentMeasurementContext instance = null;
			#endregion // Private Interface
		} 
		#endregion //AppointmentMeasurementContext

		#region _TabNavigationCache
		/// <summary>
		/// Caches the sorted list of visible activities used for tab navigation.
		/// </summary>
		internal class _TabNavigationCache
		{
			internal _TabNavigationCache(UltraTimelineView control)
				: this(control, true)
			{
			}

			private UltraTimelineView control = null;
			private ActivityList activities = null;

			private bool excludeSmall = true;


			internal _TabNavigationCache(UltraTimelineView control, bool excludeSmall)
			{
				this.control = control;
				this.excludeSmall = excludeSmall;
			}



			/// <summary>
			/// When the owner area is narrower than one activity row including padding, nothing is
			/// treated as visible. In that case the activity list is not built at all.
			/// </summary>
			public bool HasVisibleActivity
			{
				get
				{
					TimelineViewMetrics metrics = control.Metrics;

					int width = metrics.GetOwnerWidth();
					int height = metrics.ActivityHeightWithPadding;

					if (width < height)
						return false;

					List<ActivityBase> visibleActivities = this.Activities;
					return visibleActivities.Count > 0;
				}
			}
			/// <summary>
			/// Built on first access and kept until Reset. Callers must call Reset whenever
			/// scrolling, layout or activities change, or navigation will use a stale order.
			/// </summary>
			public ActivityList Activities
			{
				get
				{
					if (activities == null)
					{
						activities = new ActivityList();
						this.Populate(activities);
					}

					return activities;
				}
			}

			/// <summary>
			/// Returns null when either end is null, when the two ends are of different activity
			/// types, or when no activity qualifies. It never returns an empty list.
			/// </summary>
			public List<ActivityBase> GetRange(ActivityBase start, ActivityBase end)
			{
				if (start == null || end == null)
					return null;

				// Allow selection of an holiday only when the start and end items are both holidays
				if (start.ActivityType != end.ActivityType)
					return null;

				ActivityList activities = this.Activities;
				int startIndex = activities.IndexOfActivity(start);
				int endIndex = activities.IndexOfActivity(end);

				// The ends may be given in either order; the indexes are swapped so the walk
				// always goes forward in list order.
				if (startIndex > endIndex)
				{
					int temp = endIndex;
					endIndex = startIndex;
					startIndex = temp;
				}

				bool isSeparate = control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;
				// The capacity is computed before the bounds check. If start or end is missing
				// from the list (index -1), the capacity can come out too small, but List still
				// grows as needed.
				List<ActivityBase> range = new List<ActivityBase>(endIndex - startIndex + 1);

				// If either activity is not in the cached list, nothing is added and the result is
				// null.
				if (startIndex >= 0 && startIndex < activities.Count
				    && endIndex >= 0 && endIndex < activities.Count)
				{
					for (int i = startIndex; i <= endIndex; i++)
					{
						ActivityBase activity = activities[i];
						if (activity.ActivityType != start.ActivityType)
							continue;

						// just ignore any activities that aren't part of the same owner.
						if (isSeparate && activity.Owner != start.Owner)
							continue;

						range.Add(activity);
					}
				}

				return range.Count > 0 ? range : null;
			}



			public void Reset()
			{
				activities = null;
			}


			/// <summary>
			/// Selects the next or previous activity in the list
			/// </summary>
			/// <param name="activity"></param>
			/// <param name="next"></param>
			/// <param name="wrap"></param>
			/// <param name="uiAction"></param>
			public bool SelectNextOrPrevious(ActivityBase activity, bool next, bool wrap, UIAction uiAction)
			{
				ActivityBase newActive = this.GetNextOrPrevious(activity, next, wrap);
				bool activated = false;
				bool needsScroll = control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

				if (newActive != null)
				{
					// activate the owner for the new activity before we select it
					// so the selection manager below can decide which ones to
					// deselect.
					if (newActive.Owner != control.ActiveOwner)
					{
						// Activating the owner first matters because selecting across owners
						// depends on which owner is active.
						control.SetActiveOwnerHelper(newActive.Owner, uiAction, DefaultableBoolean.True, true, true);
					}

					TimelineView.SelectionManager selMan = control.SelectionManager;

					if (selMan != null)
						activated = selMan.Select(newActive, true, uiAction);

					// The activity is scrolled into view only when the selection manager actually
					// accepted the selection.
					if (activated)
					{
						TimelineView.ActivityUIElementBase eleToBringIntoView;						
						control.EnsureActivityVisible( newActive, null, false, uiAction, out eleToBringIntoView );
					}
				}

				return activated;
			}

			private ActivityBase GetNextOrPrevious(ActivityBase activity, bool next, bool wrap)
			{
				ActivityBase newActive = null;

				ActivityList activities = this.Activities;

				if (activities.Count == 0)
					return null;

				// With no current activity, moving forward starts at the first item and moving
				// backward starts at the last.
				if (activity == null)
					return next ? activities[0] : activities[activities.Count - 1];
				else
				{

					int index = activities.IndexOfActivity(activity);

					// An activity that is not in the cached order, for example one that is
					// off-screen or filtered out, gives no neighbour. Navigation does not jump to
					// an arbitrary item in that case.
					if (index < 0)
						return null;

					bool atStart = index == 0;
					bool atEnd = index == activities.Count - 1;

					if (wrap)
					{
						if (next)
							newActive = atEnd ? activities[0] : activities[index + 1];
						else
							newActive = atStart ? activities[activities.Count - 1] : activities[index - 1];
					}
					else
					{
						if (next)
							newActive = atEnd ? null : activities[index + 1];
						else
							newActive = atStart ? null : activities[index - 1];
					}

					return newActive;
				}


			}

			private void Populate(List<ActivityBase> activities)
			{
				bool isOwnerSeparate = control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

				DateTime activitiesStart;
				DateTime activitiesEnd;
				DateTimeRange visibleRange = control.ScrollManager.GetVisibleDateTimeRange( out activitiesStart, out activitiesEnd );

				// determine the number of owners to iterate. 'separate' owners may have more than one.
				// also, if they aren't separate get the activities for them all at once.
				int ownerCount = isOwnerSeparate ? control.OwnersInView : 1;
				List<Owner> owners = new List<Owner>(ownerCount);

				if (isOwnerSeparate)
				{
					VisibleOwnersCollection visibleOwners = control.VisibleOwners;
					TimelineViewScrollManager scrollManager = control.ScrollManager;
					int startIndex = scrollManager.VScrollValue;

					// This assumes VScrollValue + OwnersInView never passes the end of
					// VisibleOwners.
					for (int i = startIndex; i < startIndex + ownerCount; i++)
					{
						owners.Add(visibleOwners[i]);
					}
				}
				else
					owners.Add(null);

				UIElement root = control.UIElement;

				foreach (Owner owner in owners)
				{
					TimelineView.ActivityAreaUIElement ownerArea = root.GetDescendant(typeof(TimelineView.ActivityAreaUIElement), owner) as TimelineView.ActivityAreaUIElement;

					if (ownerArea == null)
					{
						Debug.Fail("Can't get the ActivityAreaUIElement.");
						continue;
					}

					DateTime start = activitiesStart;
					DateTime end = activitiesEnd;

					List<ActivityBase> ownersActivities = new List<ActivityBase>();
					// Activities are gathered using the same visibility, holiday and
					// minimum-duration settings as rendering, so the tab order matches what is
					// drawn.
					TimelineView.ActivityPositioningCalculator.GetActivities(control, owner, start, end, control.AppointmentVisibilityResolved, control.HolidayVisibility, control.MinimumActivityDurationResolved, ref ownersActivities);

					int[] subHeights = new int[3];
					bool stretchedRows = false;

					Dictionary<ActivityBase, UltraWinSchedule.TimelineView.ActivityPositioningCalculator.ActivityPositioningHelper> activitiesToRectMap = 
						new Dictionary<ActivityBase, TimelineView.ActivityPositioningCalculator.ActivityPositioningHelper>(ownersActivities.Count);

					// RowIndex in the map is going to be populated
					UltraWinSchedule.TimelineView.ActivityPositioningCalculator.CalculateLayout( control, ownersActivities, ownerArea.RectInsideBorders,
						ref subHeights[0], true, out stretchedRows, out activitiesToRectMap, out subHeights[1], out subHeights[2]);

					List<ActivityPositionDescriptor> descriptors = new List<ActivityPositionDescriptor>(activitiesToRectMap.Count);

					foreach (KeyValuePair<ActivityBase, UltraWinSchedule.TimelineView.ActivityPositioningCalculator.ActivityPositioningHelper> entry in activitiesToRectMap)
					{
						TimelineView.ActivityPositioningCalculator.ActivityPositioningHelper positionHelper = entry.Value;

						if (this.excludeSmall)
						{
							// Activities drawn narrower than 20 pixels are left out of tab
							// navigation when excludeSmall is set, which is the default.
							if (positionHelper.Rect.Width < 20)
							{
								continue;
							}
						}
						descriptors.Add(new ActivityPositionDescriptor(entry.Key, positionHelper.Rect.Left, positionHelper.RowIndex));
					}

					// Sorting is done per owner, so every activity of one owner comes before the
					// next owner's. Within an owner the order is by row, then by left edge.
					descriptors.Sort(new ActivityPositionComparer());

					foreach (ActivityPositionDescriptor descriptor in descriptors)
					{
						activities.Add(descriptor.Activity);
					}
				}
			}



			internal struct ActivityPositionDescriptor : IComparable<ActivityPositionDescriptor>
			{
				public ActivityBase Activity;
				public Point Position;

				public ActivityPositionDescriptor(ActivityBase activity, int left, int rowIndex)
				{
					this.Activity = activity;
					this.Position = new Point(left, rowIndex);
				}

				#region IComparable<ActivityPositionDescriptor> Members

				int IComparable<ActivityPositionDescriptor>.CompareTo(ActivityPositionDescriptor that)
				{
					// Row (Y) is compared first and left edge (X) second, giving reading order.
					// Ties return 0, and List.Sort is not stable, so tied items may come out in
					// any order.
					if (this.Position.Y < that.Position.Y)
						return -1;
					else if (this.Position.Y > that.Position.Y)
						return 1;
					else if (this.Position.X < that.Position.X)
						return -1;
					else if (this.Position.X > that.Position.X)
						return 1;
					else
						return 0;
				}
				#endregion		
			}

			internal class ActivityPositionComparer : IComparer<ActivityPositionDescriptor>
			{
				#region IComparer<ActivityPositionDescriptor> Members

				int IComparer<ActivityPositionDescriptor>.Compare(ActivityPositionDescriptor x, ActivityPositionDescriptor y)
				{
					IComparable<ActivityPositionDescriptor> comparable = x;
					return comparable.CompareTo(y);
				}

				#endregion
			}

			internal class ActivityList : List<ActivityBase>
			{
				public int IndexOfActivity(ActivityBase activity)
				{
					// Appointments are matched with IsSameAppointment rather than by reference, so
					// a different Appointment instance standing for the same appointment still
					// resolves to its cached index.
					Appointment appointment = activity as Appointment;
					if (appointment == null)
						return base.IndexOf(activity);
					else
					{
						int count = this.Count;

						for (int i = 0; i < count; i++)
						{
							Appointment cachedAppointment = this[i] as Appointment;

							if (cachedAppointment == null)
								continue;

							if (cachedAppointment.IsSameAppointment(appointment))
								return i;
						}

						return -1;
					}
				}
			}
		}
		#endregion //_TabNavigationCache
	}

	#endregion // UltraTimelineView
}
