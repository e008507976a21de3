using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
	/// <summary>
	/// Handles scroll-related logic and functionality associated with an <see cref="UltraTimelineView"/> control.
	/// </summary>
	internal class TimelineViewScrollManager : TimelineScrollManagerBase
	{
		/// <summary>
		/// Keeps the control typed as UltraTimelineView so owner counts, metrics and notifiers can
		/// be reached without casting the base's reference.
		/// </summary>
		private UltraTimelineView control = null;
		private ScrollBarInfo vScrollBar = null;
		/// <summary>
		/// Starts dirty so the first read of VScrollBarInfo computes the range from the current
		/// owner count.
		/// </summary>
		private bool vScrollDirty = true;

		/// <summary>
		/// Created lazily on first get or set under separate owner grouping; null means no owner
		/// has a stored offset yet.
		/// </summary>
		private Dictionary<Owner, int> ownerActivityScrollPositions = null;
		/// <summary>
		/// Single activity scroll offset used when owners are not grouped separately.
		/// </summary>
		private int controlActivityScrollPosition = 0;


		#region Constructor

		internal TimelineViewScrollManager(UltraTimelineView control)
			: base(control)
		{
			this.control = control;

			// Initialize the scrollbars to a day that should be visible at first,
			// so we don't end up in the state where the scrollbar isn't visible when it should be.
			this.SynchronizeHScroll(System.DateTime.Today, true, false);
		}
		#endregion //Constructor

		#region Dispose
		public override void Dispose()
		{
			base.Dispose();

			if (this.ownerActivityScrollPositions != null)
			{
				this.ownerActivityScrollPositions.Clear();
				this.ownerActivityScrollPositions = null;
			}
		}
		#endregion //Dispose

		#region VScrollBarInfo

		internal ScrollBarInfo VScrollBarInfo
		{
			get
			{
				if (null == this.vScrollBar)
				{
					// Handlers are attached once, at creation, so repeated property reads never
					// subscribe twice.
					this.vScrollBar = new ScrollBarInfo(control, Orientation.Vertical, control.Appearances);

					this.vScrollBar.Scroll += new ScrollEventHandler(this.OnScroll_Vertical);
					this.vScrollBar.ValueChanged += new EventHandler(this.OnVerticalScrollValueChanged);
				}

				// Runs on every read, so callers always see a range matching the current owner
				// count whenever the metrics were dirtied.
				this.VerifyVerticalMetrics();

				return this.vScrollBar;
			}
		}
		#endregion //VScrollBarInfo

		#region OnVerticalScroll

		internal override void OnVerticalScroll(ScrollEventArgs args)
		{
			// First verify the range of this value using the scrollbar info object's
			// maximum drag value.
			int newValue = System.Math.Min(args.NewValue, this.VScrollBarInfo.MaximumDragValue);

			args.NewValue = newValue;

			// since this event is synchronous, be sure to force a dirty
			// so we don't draw the wrong stuff.
			this.DirtyView();
		}

		private void OnVerticalScrollValueChanged(object sender, EventArgs args)
		{
			// The handler is only attached to the vertical scrollbar, so in practice this always
			// resolves to Vertical.
			Orientation orientation = sender == this.vScrollBar ? Orientation.Vertical : Orientation.Horizontal;

			if (Orientation.Vertical == orientation)
				this.VerifyScrollValue(orientation);

			this.DirtyView();
		}

		#endregion //OnVerticalScroll

		#region VerifyScrollValue

		internal override void VerifyScrollValue(Orientation orientation, ScrollEventArgs eventArgs)
		{
			switch (orientation)
			{
				case Orientation.Horizontal:
					base.VerifyScrollValue(orientation, eventArgs);
					break;

				// For vertical, obey the scrollbar info property
				case Orientation.Vertical:
					ScrollBarInfo info = this.VScrollBarInfo;

					// A shrinking owner list can leave Value past the last full page; pulling it
					// back keeps the bottom rows filled.
					if (info.Value > info.MaximumDragValue)
						info.Value = info.MaximumDragValue;

					break;
			}
		}
	
		#endregion //VerifyScrollValue

		#region ProcessOnMouseWheel

		internal override void ProcessOnMouseWheel(MouseEventArgs e)
		{
			// If the event args are handled event args, then don't handle the message anymore.
			// 
			HandledMouseEventArgs handledEventArgs = e as HandledMouseEventArgs;
			if (null != handledEventArgs && handledEventArgs.Handled)
				return;

			// Wheel units per notch; clamped to at least 1 because it is used as a divisor below.
			int delta = SystemInformation.MouseWheelScrollDelta;
			
			// Make sure to avoid DivideByZeroException. Use System.Math.Max.
			// 
			delta = System.Math.Max( delta, 1 );

			// Integer division drops partial notches: with a delta of 120 and 3 lines, e.Delta 240
			// gives 6 lines and e.Delta 60 gives 0.
			int numScrollLines = System.Math.Abs(e.Delta) / delta * SystemInformation.MouseWheelScrollLines;

			// Zero counts as upward, but a zero delta also yields zero lines.
			int direction = e.Delta >= 0 ? 1 : -1;

			Orientation orientation = Orientation.Vertical;
			ScrollBarInfo scrollBarInfo = this.VScrollBarInfo;

			bool hasVSBarReserved = false;
			// The vertical bar can be reserved without being visible; the checks below treat the
			// two states apart.
			bool hasVSBarVisible = control.Metrics.HasVerticalScrollBar(out hasVSBarReserved);
			bool hasHSBarVisible = control.Metrics.HasHorizontalScrollBar;
			if (hasHSBarVisible)
			{
				UIElement elem = control.UIElement.ElementFromPoint(e.Location);
				ScrollBarUIElement scrollUIElement = null != elem ? elem.GetAncestor(typeof(ScrollBarUIElement)) as ScrollBarUIElement : null;
				// Only looked for when no scrollbar was hit, so a hit on either scrollbar never
				// falls through to the header test.
				TimelineView.ColumnHeaderAreaUIElement columnAreaElement = null == scrollUIElement && null != elem ? elem.GetAncestor(typeof(TimelineView.ColumnHeaderAreaUIElement)) as TimelineView.ColumnHeaderAreaUIElement : null;

				// Scroll horizontally when the mouse is over the horizontal scrollbar or the column headers.
				if (null != scrollUIElement && scrollUIElement.Orientation == Orientation.Horizontal ||
					null != columnAreaElement)
				{
					scrollBarInfo = this.HScrollBarInfo;
					orientation = Orientation.Horizontal;
				}
			}

			// Without a vertical scrollbar, the wheel scrolls horizontally.
			// 
			if (!hasVSBarVisible && !hasVSBarReserved)
			{
				scrollBarInfo = this.HScrollBarInfo;
				orientation = Orientation.Horizontal;
			}

			// If either scroll bar is visible, process the wheel message
			//
			if (hasVSBarVisible && hasVSBarReserved || hasHSBarVisible)
			{
				{
					// A positive wheel delta (rolling away) maps to SmallDecrement, moving toward
					// earlier rows or times.
					ScrollEventType type = direction < 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;

					this.Scroll( orientation, type, UIAction.Wheel, numScrollLines );
					// Marking the args handled stops any later handler from scrolling for the same
					// wheel message.
					if (null != handledEventArgs)
						handledEventArgs.Handled = true;
				}
			}
		}

		#endregion //ProcessOnMouseWheel

		#region ProcessTaperedScroll

		internal override void ProcessTaperedScroll(Orientation orientation, int delta, UIAction uiAction)
		{
			int direction = delta >= 0 ? 1 : -1;

			// Opposite mapping to the wheel: a positive delta here means SmallIncrement.
			ScrollEventType type = direction > 0 ? ScrollEventType.SmallIncrement : ScrollEventType.SmallDecrement;
			bool shouldScroll = false;

			switch (orientation)
			{ 
				// First, handle the horizontal orientation
				case Orientation.Horizontal:
					// The base handles the horizontal scroll itself; shouldScroll stays false so
					// it is not scrolled twice here.
					base.ProcessTaperedScroll(orientation, delta, uiAction);
					break;

				// Now, handle vertical orientation
				case Orientation.Vertical:
					bool reserved = false;
					bool visible = control.Metrics.HasVerticalScrollBar(out reserved);
					// Vertical tapered scrolling is only done when the bar is both visible and
					// reserved.
					shouldScroll = visible && reserved;
					break;
			}

			if (shouldScroll)
				this.Scroll(orientation, type, uiAction);
		}

		#endregion //ProcessTaperedScroll

		#region VerifyVerticalMetrics

		internal override void VerifyVerticalMetrics()
		{
			if (this.vScrollDirty)
			{
				// Cleared before the property writes below, since reading VScrollBarInfo re-enters
				// this method; with the flag already cleared it returns at once.
				this.vScrollDirty = false;

				int count = control.CalendarInfo.VisibleOwners.Count;
				int visibleCount = control.OwnersInView;

				ScrollBarInfo vBarInfo = this.VScrollBarInfo;
				vBarInfo.Minimum = 0;
				// One large change equals one page of owners; with 20 owners and 5 in view,
				// Maximum is 19 and the last drag position is 15.
				vBarInfo.LargeChange = visibleCount;
				// With no visible owners this sets Maximum to -1, below Minimum.
				vBarInfo.Maximum = count - 1;

				// Re-clamps the current position after the range changes so the view does not
				// scroll past the last page.
				vBarInfo.Value = System.Math.Min(vBarInfo.Value, vBarInfo.MaximumDragValue);
			}
		}

		#endregion //VerifyVerticalMetrics

		#region DirtyVerticalMetrics

		public override void DirtyVerticalMetrics()
		{
			vScrollDirty = true;
		}

		#endregion //DirtyVerticalMetrics

		#region VScrollValue

		public int VScrollValue
		{
			get { return this.VScrollBarInfo.Value; }
		}
		#endregion //VScrollValue

		#region EnsureOwnerVisible

		public bool EnsureOwnerVisible(int index, bool firstRow)
		{
			VisibleOwnersCollection visibleOwners = control.CalendarInfo.VisibleOwners;
			int count = visibleOwners.Count;

			// Verify that the index is valid.
			if (index < 0 || index >= count)
				return false;

			// Get the view metrics for the owners - how many can we display at once?
			int visibleCount = control.OwnersInView;

			// Get the current scroll position.
			int scrollValue = this.VScrollValue;

			// If we're trying to make the first row visible, or the desired
			// item is above the current scroll position it will be at the 
			// top of the list, so it should be at the index we've provided.
			//
			int newValue = firstRow || index < scrollValue ? index : index - (visibleCount - 1);

			// If the start of the desired range is greater than the current
			// scroll position and the end of the desired range is less than
			// the number of visible items (starting with the current position),
			// it is already safely visible so no scrolling is necessary.
			//
			bool alreadyVisible = firstRow ? index == scrollValue : index >= scrollValue && index < scrollValue + visibleCount;

			if (alreadyVisible)
				return true;

			// Limit the new value by teh min/max for the scrollbar.
			newValue = System.Math.Min(newValue, vScrollBar.Maximum);
			newValue = System.Math.Max(newValue, vScrollBar.Minimum);

			this.VScrollBarInfo.Value = newValue;
			this.DirtyView();

			return true;
		}
		#endregion //EnsureOwnerVisible

		#region ActivityScrollPosition

		#region VerifyOwners

		internal void VerifyOwners()
		{
			// Nothing to prune if no owner offsets were ever stored.
			if (null == this.ownerActivityScrollPositions)
				return;

			// Owners to drop are gathered first because a Dictionary can't be changed while it is
			// being enumerated.
			List<Owner> ownersToRemove = new List<Owner>();

			foreach (KeyValuePair<Owner, int> pair in this.ownerActivityScrollPositions)
			{
				// An owner with no CalendarInfo is treated as removed from the calendar, so its
				// offset is dropped.
				if (null == pair.Key.CalendarInfo)
					ownersToRemove.Add(pair.Key);
			}

			foreach (Owner owner in ownersToRemove)
			{
				ownerActivityScrollPositions.Remove(owner);
			}
		}
		#endregion //VerifyOwners

		public int GetOwnerActivityScrollPosition(Owner owner)
		{
			bool isSeparateGrouping = this.control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;
			bool showScrollButtons = this.control.ActivityScrollButtonVisibility == TimelineViewActivityScrollButtonVisibility.Show;

			// With scroll buttons hidden, every row reads as scrolled to 0 regardless of what is
			// stored.
			if (!showScrollButtons)
				return 0;

			// A null owner means the control-wide offset, which is only valid when owners are not
			// grouped separately.
			if (null == owner)
			{
				if (isSeparateGrouping)
				{
					Debug.Fail("Control's activity scroll position requested, but owner grouping is in effect - caller should be requesting a particular owner's value.");
					return 0;
				}
				else
					return this.controlActivityScrollPosition;
			}
			else if (!isSeparateGrouping)
			{
				Debug.Fail("A particular Owner's activity scroll position was requested, but owner grouping is not in effect.");
				return 0;
			}
			else
			{
				if (null == this.ownerActivityScrollPositions)
					this.ownerActivityScrollPositions = new Dictionary<Owner, int>(control.VisibleOwners.Count);

				// An owner seen for the first time is stored at 0, so later reads find an entry.
				if (!this.ownerActivityScrollPositions.ContainsKey(owner))
				{
					this.ownerActivityScrollPositions.Add(owner, 0);
					return 0;
				}
				else
					return this.ownerActivityScrollPositions[owner];
			}
		}

		public void SetOwnerActivityScrollPosition(Owner owner, int value, bool verifyButtonVisibility)
		{
			bool isSeparateGrouping = this.control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate;

			// When false, the value is stored even though scroll buttons are hidden.
			if (verifyButtonVisibility)
			{
				bool showScrollButtons = this.control.ActivityScrollButtonVisibility == TimelineViewActivityScrollButtonVisibility.Show;

				if (!showScrollButtons)
					return;
			}

			if (null == owner)
			{
				if (isSeparateGrouping)
					Debug.Fail("Control's activity scroll position being set for control, but owner grouping is in effect - caller should be setting a particular owner's value.");
				else
					this.controlActivityScrollPosition = value;
			}
			else if (!isSeparateGrouping)
			{
				Debug.Fail("A particular Owner's activity scroll position is being set, but owner grouping is not in effect.");
			}
			else
			{
				if (null == this.ownerActivityScrollPositions)
					this.ownerActivityScrollPositions = new Dictionary<Owner, int>(control.VisibleOwners.Count);

				if (!this.ownerActivityScrollPositions.ContainsKey(owner))
					this.ownerActivityScrollPositions.Add(owner, value);
				else
					this.ownerActivityScrollPositions[owner] = value;
			}
		}

		internal void ClearAllActivityScrollPositions()
		{
			// Drops every per-owner offset; the control-wide offset is left unchanged.
			this.ownerActivityScrollPositions = null;
		}
		#endregion //ActivityScrollPosition

		#region HAS TO BE OVERRIDDEN

		internal override void Notify(Orientation orientation, ScrollEventType scrollEventType, UIAction action)
		{
			UltraWinSchedule.TimelineView.UIActionNotification.ScrollEventArgs args = new UltraWinSchedule.TimelineView.UIActionNotification.ScrollEventArgs(action, orientation, scrollEventType);
			control.UIActionNotifier.FireEvent(UltraWinSchedule.TimelineView.UIActionNotification.TimelineViewUINotification.Scroll, args);
		}
		#endregion //HAS TO BE OVERRIDDEN

		#region RaiseVisibleDateTimeRangeChanged

		internal override void RaiseVisibleDateTimeRangeChanged(VisibleDateTimeRangeChangedReason reason, UIAction uiAction)
		{
			VisibleDateTimeRangeChangedEventArgs args = new VisibleDateTimeRangeChangedEventArgs(control.VisibleDateTimeRange, reason, uiAction);
			control.EventManager.FireEvent(TimelineViewEventIds.VisibleDateTimeRangeChanged, args);
		}

		#endregion //RaiseVisibleDateTimeRangeChanged

		#region GetScrollBarInfo

		internal override ScrollBarInfo GetScrollBarInfo( Orientation orientation)
		{
			return Orientation.Horizontal == orientation ? this.HScrollBarInfo : this.VScrollBarInfo;
		}
		#endregion //GetScrollBarInfo

		#region OnScroll_Vertical
		private void OnScroll_Vertical(object sender, ScrollEventArgs e)
		{
			this.OnVerticalScroll(e);
			// Programmatic scrolls are not reported as UI actions, and EndScroll is not forwarded.
			if (false == this.isScrollingProgrammatically)
			{
				if (e.Type != ScrollEventType.EndScroll)
					this.Notify(Orientation.Vertical, e.Type, UIAction.ScrollBar);
			}
		}
		#endregion //OnScroll_Vertical
	}

	/// <summary>
	/// Scrollbar look used by the <see cref="UltraTimelineView"/> control.
	/// </summary>
	[Serializable]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public sealed class UltraTimelineViewScrollBarLook : ScrollBarLook
	{
		/// <summary>
		/// Creates an instance of the UltraTimelineViewScrollBarLook class.
		/// </summary>
		/// <param name="appearances">The appearances collection used to resolve the scrollbar appearances.</param>
		public UltraTimelineViewScrollBarLook(AppearancesCollection appearances)
			: base(appearances)
		{
		}
	}
}
