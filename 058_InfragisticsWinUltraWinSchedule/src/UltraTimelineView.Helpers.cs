/*
 * Supplies UltraTimelineView's lazily created helpers, its seven index-addressed appearance slots,
 * the list of visible time intervals, and the logic for row resizing, column resizing, column
 * auto-sizing and date navigation. The static resize, auto-size and navigation helpers take an
 * ITimelineControl, and each instance overload passes this control to them. A resize runs through
 * Beginning, then Continuing, then Canceling or Ending; each phase fires a cancelable Resizing
 * notification through the UI action notifier before anything is committed, and Ending commits the
 * value and fires Resized. The appearance methods share one holder array, and
 * PropIdFromAppearanceIndex maps a slot index to the property id used for change notification.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Globalization;

using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.Timeline.UIActionNotification;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using Infragistics.Win.Touch;
using Infragistics.Win.UIActionNotification;

using PropertyIds = Infragistics.Win.UltraWinSchedule.TimelineViewPropertyIds;

namespace Infragistics.Win.UltraWinSchedule
{
	public partial class UltraTimelineView : ControlWithActivityBase, 
		Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl, IUltraLicensedComponent, ISelectionManager, ISupportInitialize,
		Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification.IUIActionNotifier, IEmbeddableEditorOwner, IGestureConsumer
    {
		#region Properties

		#region Public Properties

		#region RightToLeft

		/// <summary>
		/// Determines whether a control's elements are rendered from right to left or left to right.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override RightToLeft RightToLeft
		{
			// The override adds no behavior: both accessors defer to the base control, so only the
			// attributes above change how the property is exposed.
			get{ return base.RightToLeft; }
			set{ base.RightToLeft = value; }
		}

		#endregion // RightToLeft

		#endregion // Public Properties

			#region BorderStyle

		internal UIElementBorderStyle BorderStyle
		{
			get
			{
				// The fallback depends on the resolved view style: Solid for Office2007 and Inset
				// for any other style. Default is passed as the requested style, and
				// GetResolvedControlBorderStyle decides what is returned.
				UIElementBorderStyle defaultBorderStyle = this.ViewStyleResolved == ViewStyle.Office2007 ?
					UIElementBorderStyle.Solid : UIElementBorderStyle.Inset;

				UIElementBorderStyle resolvedBorderStyle = this.GetResolvedControlBorderStyle(UIElementBorderStyle.Default, defaultBorderStyle);

				return resolvedBorderStyle;
			}
		}

			#endregion // BorderStyle

		#region TimelineViewAppearanceManager

		internal TimelineViewAppearanceManager AppearanceManager
		{
			get
			{
				// Created on first access and reused after that; every caller shares this one
				// manager, which is bound to this control.
				if ( null == this.appearanceManager )
					this.appearanceManager = new TimelineViewAppearanceManager( this );

				return this.appearanceManager;
			}
		}

		#endregion // TimelineViewAppearanceManager

		#region TimelineViewMetrics
		internal TimelineViewMetrics Metrics
		{
			get
			{
				// Created lazily like the appearance manager, so all layout code reads the same
				// metrics instance for this control.
				if ( null == this.metrics )
					this.metrics = new TimelineViewMetrics( this );

				return this.metrics;
			}
		}

		#endregion TimelineViewMetrics

		#region VisibleIntervals

		/// <summary>
		/// Returns a collection containing <see cref="DateTimeInterval"/>s. The first interval will always be the <see cref="PrimaryInterval"/>
		/// that is also exposed directly through a property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public DateTimeIntervalsCollectionBase VisibleIntervals
		{
			get
			{
				// We are lazy-initializing this collection. The reason for this is that if the user does not
				// add any additional elements in the collection, someone does not even need to instantiate it,
				// because we are using the DateInterval.VisibleProperty.
				//
				if (null == this.visibleIntervals || this.visibleIntervals.Count == 0)
				{
					// The list is rebuilt whenever it is missing or empty. After
					// ResetVisibleIntervals clears it, the next read fills it again from the
					// current PrimaryInterval and AdditionalIntervals.
					if (null == this.visibleIntervals)
						this.visibleIntervals = new DateTimeIntervalsCollectionBase(this);

					// The primary interval is read once, so every comparison in the loop uses the
					// same instance and the same span.
					DateTimeInterval primaryInterval = this.PrimaryInterval;

					// Each additional interval is added only if it is a different object from the
					// primary, is Visible, and has a NormalSpan not shorter than the primary's.
					// For example, with a one-hour primary, a one-day interval is added and a
					// fifteen-minute interval is skipped.
					foreach(DateTimeInterval interval in this.AdditionalIntervals)
					{
						if (primaryInterval == interval || !interval.Visible)
							// Why don't we want to add them?
							// If it is the primary interval - because its always the first element
							//
							// Why do we need the below check?
							// If it is because we don't want to show the intervals that are marked as invisible.
							// We could do that with the OnDrawItemImpl, but what that would mean for us is that
							// after we've sorted the thing to determine timespan overlaps, some logic that
							// inlcnudes the grouping logic would be off by the number of those items that have
							// been omitted in the owner. That's wrong.
							continue;

						// The owner will put them in order for us. That's why we don't need to worry about
						// putting them in order. TimelineAdditionalIntervalUIElement expects additional intervals
						// to be sorted.
						//
						if (interval.NormalSpan.CompareTo(primaryInterval.NormalSpan) < 0)
							// Our assumption is that any interval with a time scale smaller than that of the
							// current primary one cannot be visible because of an unevenly divisible offset.
							// Therefore any time-slot smaller than that time-slot would not be added at all.
							continue;

						this.visibleIntervals.InternalAdd(interval);
					}

					// The primary interval is added after the loop, so it is in the list even when
					// there are no qualifying additional intervals.
					this.visibleIntervals.InternalAdd(primaryInterval);
				}

				return this.visibleIntervals;
			}
		}

		/// <summary>
		/// Empties the existing collection but keeps the instance. Without this call the getter
		/// keeps returning the earlier contents, because it rebuilds only when the list is empty.
		/// </summary>
		internal void ResetVisibleIntervals()
		{
			if (null != this.visibleIntervals)
				this.visibleIntervals.ClearCollection();
		} 

		#endregion // VisibleIntervals

		#endregion // Properties

		#region Methods

		#region Public Methods

		#region GetAppearance
		/// <summary>
		/// Valid indices are 0 through 6, and PropIdFromAppearanceIndex gives the meaning of each
		/// one. An out-of-range index asserts in debug builds and returns null. For a valid index,
		/// a holder is created on first use and subscribed to SubObjectPropChangeHandler, so later
		/// edits to that appearance reach the control.
		/// </summary>
		internal AppearanceBase GetAppearance( int index )
		{
			// This is a code fragment denoting the number of properties whose values are
			// AppearanceHolders. If you add/remove aggregated properties, don't forget to
			// update this number!
			//
			const int propertyCount = 7;

			if ( index < 0 || index >= propertyCount )
			{
				Debug.Assert( false, "Invalid index in GetAppearance method." );
				return null;
			}

			// The array is allocated only when it is null, so its length is fixed by the first
			// call. Every caller here passes 7.
			this.CreateAppearanceHolderArray( propertyCount );

			if ( this.appearanceHolders[index] == null )
			{
				this.appearanceHolders[index] = new AppearanceHolder();
				this.appearanceHolders[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			// Binds the holder to the control's Appearances collection the first time. A holder
			// that already has a collection is left unchanged.
			this.SetCollection( this.appearanceHolders[index] );

			return this.appearanceHolders[index].Appearance;
		}
		#endregion // GetAppearance

		#region SetAppearance
		/// <summary>
		/// Returns true only when the value differs from the holder's current Appearance and has
		/// been stored. It returns false for an out-of-range index or an unchanged value, so
		/// callers can use the result to decide whether to raise a change notification.
		/// </summary>
		internal bool SetAppearance( int index, AppearanceBase value )
		{
			// This is a code fragment denoting the number of properties whose values are
			// AppearanceHolders. If you add/remove aggregated properties, don't forget to
			// update this number!
			//
			const int propertyCount = 7;

			if ( index < 0 || index >= propertyCount )
			{
				Debug.Assert( false, "Invalid index specified in SetAppearance method." );
				return false;
			}

			this.CreateAppearanceHolderArray( propertyCount );

			if ( this.appearanceHolders[index] == null )
			{
				this.appearanceHolders[index] = new AppearanceHolder();
				// Subscribe to changes in appearance.
				//
				this.appearanceHolders[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			this.SetCollection( this.appearanceHolders[index] );

			if ( value != this.appearanceHolders[index].Appearance )
			{
				// Assigning through the holder keeps the SubObjectPropChanged subscription above
				// in effect for the new appearance.
				this.appearanceHolders[index].Appearance = value;
				return true;
			}

			return false;
		}
		#endregion // SetAppearance
		#endregion // Public Methods

		#region Internal Methods
			#region CreateAppearanceHolderArray
		internal void CreateAppearanceHolderArray( int propertyCount )
		{
			if ( null == this.appearanceHolders )
				this.appearanceHolders = new AppearanceHolder[propertyCount];
		}
			#endregion // CreateAppearanceHolderArray

		#region GetHasAppearance
		/// <summary>
		/// A read-only check: unlike GetAppearance, it creates neither the array nor a holder. A
		/// missing array or an empty slot simply yields false.
		/// </summary>
		internal bool GetHasAppearance( int index )
		{
			// This is a code fragment denoting the number of properties whose values are
			// AppearanceHolders. If you add/remove aggregated properties, don't forget to
			// update this number!
			//
			const int propertyCount = 7;

			if ( index < 0 || index >= propertyCount )
			{
				Debug.Assert( false, "Invalid index specified in GetHasAppearance method." );
				return false;
			}

			return this.appearanceHolders != null &&
				this.appearanceHolders[index] != null &&
				this.appearanceHolders[index].HasAppearance;
		}
		#endregion //GetHasAppearance

		#region GetShouldSerializeAppearance
		internal bool GetShouldSerializeAppearance( int index )
		{
			// This is a code fragment denoting the number of properties whose values are
			// AppearanceHolders. If you add/remove aggregated properties, don't forget to
			// update this number!
			//
			const int propertyCount = 7;

			if ( index < 0 || index >= propertyCount )
			{
				Debug.Assert( false, "Invalid index specified in GetShouldSerializeAppearance method." );
				return false;
			}

			// GetHasAppearance runs first and short-circuits, so ShouldSerialize is only called on
			// a holder that exists and has an appearance.
			return this.GetHasAppearance( index ) && this.appearanceHolders[index].ShouldSerialize();
		}
		#endregion // GetShouldSerializeAppearance

		#region ResetAppearance
		/// <summary>
		/// Does nothing when the slot has no appearance. Otherwise it resets the holder and raises
		/// the change for the mapped property; for example, index 1 notifies
		/// ColumnHeaderAppearance.
		/// </summary>
		internal void ResetAppearance( int index )
		{
			// This is a code fragment denoting the number of properties whose values are
			// AppearanceHolders. If you add/remove aggregated properties, don't forget to
			// update this number!
			//
			const int propertyCount = 7;

			if ( index < 0 || index >= propertyCount )
			{
				Debug.Assert( false, "Invalid index specified in ResetAppearance method." );
				return;
			}

			if ( this.GetHasAppearance( index ) )
			{
				this.appearanceHolders[index].Reset();

				this.NotifyPropChange( UltraTimelineView.PropIdFromAppearanceIndex( index ) );
			}
		}
		#endregion // ResetAppearance

		#region SetCollection
		private void SetCollection( AppearanceHolder appearanceHolder )
		{
			if ( appearanceHolder != null && appearanceHolder.Collection == null )
			{
				appearanceHolder.Collection = this.Appearances;
			}
		}
		#endregion // SetCollection

			#region DisposeAppearances
		/// <summary>
		/// Each holder is unsubscribed from SubObjectPropChangeHandler before its appearance is
		/// disposed. Its slot is then set to null, so a later GetAppearance builds a fresh holder.
		/// The array itself is kept.
		/// </summary>
		internal void DisposeAppearances()
		{
			// This is a code fragment denoting the number of properties whose values are
			// AppearanceHolders. If you add/remove aggregated properties, don't forget to
			// update this number!
			//
			const int propertyCount = 7;

			if ( null != this.appearanceHolders )
			{
				for ( int i = 0; i < propertyCount; i++ )
				{
					AppearanceHolder appearanceHolder = this.appearanceHolders[i];

					if (null == appearanceHolder)
						continue;

					appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

					if ( appearanceHolder.HasAppearance )
						appearanceHolder.Appearance.Dispose();

					this.appearanceHolders[i] = null;
				}
			}
		}
		#endregion // DisposeAppearances

			#region PropIdFromAppearanceIndex
		/// <summary>
		/// This mapping fixes the meaning of each slot index used by the Get, Set, Has and Reset
		/// methods. An unknown index fails in debug builds and returns PropertyIds.None.
		/// </summary>
		private static PropertyIds PropIdFromAppearanceIndex( int index )
		{
			switch ( index )
			{
				case 0:
					return PropertyIds.Appearance;

				case 1:
					return PropertyIds.ColumnHeaderAppearance;

				case 2:
					return PropertyIds.OwnerHeaderAppearance;

				case 3:
					return PropertyIds.NonWorkingHourAppearance;

				case 4:
					return PropertyIds.SelectedDateTimeRangeAppearance;

				case 5:
					return PropertyIds.WorkingHourAppearance;

				case 6:
					return PropertyIds.ActiveOwnerHeaderAppearance;

				default:
					Debug.Fail( "Unknown constant in UltraTimelineView.PropIdFromAppearanceIndex" );
					return PropertyIds.None;
			}
		} 
		#endregion // PropIdFromAppearanceIndex

		#region UIActionNotifier
		internal TimelineViewUIActionNotifier UIActionNotifier
		{
			get
			{
				if (null == this.uIActionNotifier)
					this.uIActionNotifier = new TimelineViewUIActionNotifier(this);

				return this.uIActionNotifier;
			}
		}

		#endregion // UIActionNotifier

			#region Scroll Manager

		internal TimelineViewScrollManager ScrollManager
		{
			get
			{
				if ( null == this.scrollManager )
					this.scrollManager = new TimelineViewScrollManager( this );

				return this.scrollManager;
			}
		}

			#endregion // Scroll Manager

			#region ResizingHelper
		/// <summary>
		/// Passes a null delta, so this overload suits every phase except Continuing, which fails
		/// without a delta.
		/// </summary>
		internal bool OwnerResizingHelper( AdjustableUIElement element, RectDelegate invertRectImpl, _OwnerResizeInfo resizeInfo, TimelineViewAdjustableElementResizingPhase phase, UIAction action )
		{
			return this.OwnerResizingHelper( element, invertRectImpl, resizeInfo, phase, action, null );
		}

		/// <summary>
		/// Returns false when a listener cancels, or when Continuing gets no delta; it returns true
		/// in every other case, including moves that are ignored. resizeInfo carries the state
		/// between calls: Start at Beginning, LastOwnersInView and InvertedRects while Continuing,
		/// and End at Canceling.
		/// </summary>
		internal bool OwnerResizingHelper( AdjustableUIElement element, RectDelegate invertRectImpl, _OwnerResizeInfo resizeInfo, TimelineViewAdjustableElementResizingPhase phase, UIAction action, int? delta )
		{
			TimelineViewUIActionNotifier uiaNotifier = this.UIActionNotifier;

			switch ( phase )
			{
				case TimelineViewAdjustableElementResizingPhase.Beginning:
					// The Beginning notification reports the current MaximumOwnersInView. Feedback
					// tracking starts only if no listener cancels.
					RowResizingEventArgs e1 = new RowResizingEventArgs( action, element, phase, this.MaximumOwnersInView );

					uiaNotifier.FireEvent( TimelineViewUINotification.RowResizing, e1 );

					if ( e1.Cancel == true )
						return false;

					resizeInfo.Start( invertRectImpl );
					break;
				case TimelineViewAdjustableElementResizingPhase.Continuing:
					if ( !delta.HasValue )
					{
						Debug.Fail( "'Moving' phase needs a delta." );
						return false;
					}

					int resizingOffset = Math.Abs( delta.Value );

					// Having the new column header height, calculate the new number of owners.
					//
					TimelineViewMetrics metrics = this.Metrics;

					Rectangle resizeArea = Rectangle.Empty;
					int currentNumOwnersPerPage;
					// The value returned by GetOwnerWidth is used as the current row height. The
					// call also gives the resize area and the number of owners now on a page.
					int currentHeight = metrics.GetOwnerWidth( out resizeArea, out currentNumOwnersPerPage, true );

					int tempResolvedOwnerHeight = currentHeight + delta.Value;

					// A row height below the minimum leaves everything as it was, and true is
					// returned so the drag continues.
					if ( tempResolvedOwnerHeight < this.MinimumRowResizeHeightResolved )
						return true;

					// Trace: with a resize area 300 high and a current height of 100, a delta of
					// +50 gives 150 and 2 owners, while a delta of -30 gives 70 and 300/70 = 4
					// owners. The result is never below 1.
					int newNumOwnersPerPage = Math.Max( resizeArea.Height / tempResolvedOwnerHeight, 1 );
					int tempRowLeft = resizeArea.Left;
					int tempRowTop = resizeArea.Top;

					// Until a count has been recorded during this drag, the current count is the
					// baseline for detecting a change.
					int tempLastNumOwnersPerPage = resizeInfo.LastOwnersInView.HasValue ? resizeInfo.LastOwnersInView.Value : currentNumOwnersPerPage;
					int numberOfOwners = this.CalendarInfo.VisibleOwners.Count;

					// A page count greater than the number of visible owners is ignored, without a
					// notification.
					if ( newNumOwnersPerPage > numberOfOwners )
						return true;

					// Feedback is redrawn, and a notification fired, only when the owner count
					// changes, not on every pixel moved.
					if ( newNumOwnersPerPage != tempLastNumOwnersPerPage )
					{
						RowResizingEventArgs e2 = new RowResizingEventArgs( action, element, phase, newNumOwnersPerPage );

						uiaNotifier.FireEvent( TimelineViewUINotification.RowResizing, e2 );

						if ( e2.Cancel == true )
							return false;

						// The height is snapped to an even share of the area, so 4 owners in 300
						// gives rows 75 high, whatever the drag delta was.
						tempResolvedOwnerHeight = resizeArea.Height / newNumOwnersPerPage;

						resizeInfo.LastOwnersInView = newNumOwnersPerPage;

						// InvertRects is called with true before the new separator rectangles are
						// collected, and with false once they are in place.
						resizeInfo.InvertRects( invertRectImpl, true );

						// The loop runs newNumOwnersPerPage + 1 times, adding a 2-pixel band at
						// the top of each row plus one at the bottom edge. For 4 rows of 75 the
						// bands start at offsets 0, 75, 150, 225 and 300 from the area's top.
						for ( int y = 0; y <= newNumOwnersPerPage; y++ )
						{
							Rectangle ownerSeparatorPos = new Rectangle( resizeArea.Left, tempRowTop, resizeArea.Width, 2 );

							tempRowTop += tempResolvedOwnerHeight;

							resizeInfo.InvertedRects.Add( ownerSeparatorPos );
						}

						resizeInfo.InvertRects( invertRectImpl, false );
					}
					break;
				case TimelineViewAdjustableElementResizingPhase.Canceling:
					// Canceling reports the unchanged MaximumOwnersInView. A Cancel set by a
					// listener is not consulted here.
					RowResizingEventArgs e = new RowResizingEventArgs( action, element, phase, this.MaximumOwnersInView );

					uiaNotifier.FireEvent( TimelineViewUINotification.RowResizing, e );

					resizeInfo.End( invertRectImpl );

					break;
				case TimelineViewAdjustableElementResizingPhase.Ending:
					// Nothing is committed unless Continuing recorded an owner count during this
					// drag.
					if ( resizeInfo.InProgress && resizeInfo.LastOwnersInView.HasValue)
					{
						// Make sure the value is at least 1 since the control does not work when the maximum owners 
						// is 0.
						//
						int maxOwnersInView = Math.Max(resizeInfo.LastOwnersInView.Value, 1);

						RowResizingEventArgs e3 = new RowResizingEventArgs( action, element, phase, maxOwnersInView );

						uiaNotifier.FireEvent( TimelineViewUINotification.RowResizing, e3 );

						if ( true == e3.Cancel )
							return false;

						// The maximum is set only after the final RowResizing is not canceled, and
						// RowResized is raised after the value is applied.
						this.MaximumOwnersInView = maxOwnersInView;

						RowResizedEventArgs re = new RowResizedEventArgs( action, element, maxOwnersInView );

						uiaNotifier.FireEvent( TimelineViewUINotification.RowResized, re );
					}
					break;
			}

			return true;
		}

		internal bool ColumnResizingHelper( AdjustableUIElement element, RectDelegate invertRectImpl, TimelineViewAdjustableElementResizingPhase phase, UIAction action, int? lastWidth, int? newWidth )
		{
			// Forwards to the static helper with this control as the timeline.
			return ColumnResizingHelper(this, element, invertRectImpl, phase, action, lastWidth, newWidth);
		}

		/// <summary>
		/// Feedback is a 1-pixel vertical line spanning the column header resize area, at
		/// element.Rect.X plus a width. Beginning reads lastWidth.Value, so it must be supplied
		/// there, and Continuing and Ending require both widths.
		/// </summary>
		internal static bool ColumnResizingHelper(Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl,
			AdjustableUIElement element, RectDelegate invertRectImpl, TimelineViewAdjustableElementResizingPhase phase, UIAction action, 
			int? lastWidth = null, int? newWidth = null )
		{
			TimelineMetricsBase metrics = timelineControl.Metrics;
			Rectangle columnHeaderResizeArea = metrics.TimelineColumnHeaderResizeArea;
			Rectangle invertedRect = Rectangle.Empty;

			TimelineUIActionNotifierBase uiaNotifier = timelineControl.UIActionNotifier;

			switch ( phase )
			{
				case TimelineViewAdjustableElementResizingPhase.Beginning:
				{
					ColumnResizingEventArgs e = new ColumnResizingEventArgs( action, element, phase, timelineControl.ColumnWidthResolved );

					uiaNotifier.FireEvent( TimelineViewUINotification.ColumnResizing, e );

					if ( true == e.Cancel )
						return false;

					invertedRect = new Rectangle( element.Rect.X + lastWidth.Value, columnHeaderResizeArea.Top, 1, columnHeaderResizeArea.Height );
					invertRectImpl( invertedRect );

					break;
				}
				case TimelineViewAdjustableElementResizingPhase.Continuing:
				{
					if ( null == newWidth || null == lastWidth )
					{
						Debug.Fail( "'Moving' phase needs a newWidth and lastWidth." );
						return false;
					}

					// A width below the minimum is ignored: no notification is fired, the line is
					// not redrawn, and true is returned.
					if ( newWidth < timelineControl.MinimumColumnResizeWidthResolved )
						return true;

					if ( newWidth.Value != lastWidth.Value )
					{
						// ok - we must first notify the user that a new column width has
						// been reached.
						//
						ColumnResizingEventArgs e = new ColumnResizingEventArgs( action, element, phase, newWidth.Value );

						uiaNotifier.FireEvent( TimelineViewUINotification.ColumnResizing, e );

						if ( true == e.Cancel )
							return false;
					}

					// Inverting the old position removes the previous line and inverting the new
					// one shows the current line. For example, with X = 100, a move from 80 to 95
					// inverts the lines at 180 and 195.
					invertedRect = new Rectangle( element.Rect.X + lastWidth.Value, columnHeaderResizeArea.Top, 1, columnHeaderResizeArea.Height );
					invertRectImpl( invertedRect );

					invertedRect = new Rectangle( element.Rect.X + newWidth.Value, columnHeaderResizeArea.Top, 1, columnHeaderResizeArea.Height );
					invertRectImpl( invertedRect );

					break;
				}
				case TimelineViewAdjustableElementResizingPhase.Canceling:
				{
					// Canceling only fires a notification with the resolved width. Cancel is not
					// checked, and no line is inverted here.
					ColumnResizingEventArgs e = new ColumnResizingEventArgs( action, element, phase, timelineControl.ColumnWidthResolved );

					uiaNotifier.FireEvent( TimelineViewUINotification.ColumnResizing, e );
					break;
				}
				case TimelineViewAdjustableElementResizingPhase.Ending:
				{
					if ( null == newWidth || null == lastWidth )
					{
						Debug.Fail( "'Ending' phase needs a newWidth and lastWidth." );
						return false;
					}

					// The committed width is at least 1.
					int columnWidth = Math.Max(newWidth.Value, 1);

					ColumnResizingEventArgs columnResizing = new ColumnResizingEventArgs(action, element, phase, columnWidth);

					uiaNotifier.FireEvent(TimelineViewUINotification.ColumnResizing, columnResizing);

					if (columnResizing.Cancel == true)
						return false;

					Infragistics.Win.UltraWinSchedule.Timeline.TimelineScrollManagerBase scrollMgr = timelineControl.ScrollManager;
					// The visible range is captured before ColumnWidth is assigned. After the
					// assignment it is read again, and VisibleDateTimeRangeChanged is raised only
					// if the start or end moved.
					DateTimeRange visibleDateTimeRange = scrollMgr.GetVisibleDateTimeRange();
					DateTime startDateTime = visibleDateTimeRange.StartDateTime;
					DateTime endDateTime = visibleDateTimeRange.EndDateTime;

					timelineControl.ColumnWidth = columnWidth;

					ColumnResizedEventArgs columnResized = new ColumnResizedEventArgs(action, element, columnWidth);

					uiaNotifier.FireEvent(TimelineViewUINotification.ColumnResized, columnResized);

					visibleDateTimeRange = scrollMgr.GetVisibleDateTimeRange();

					if (visibleDateTimeRange.StartDateTime != startDateTime || visibleDateTimeRange.EndDateTime != endDateTime)
						scrollMgr.RaiseVisibleDateTimeRangeChanged(VisibleDateTimeRangeChangedReason.ColumnWidth, action);

					break;
				}
			}

			return true;
		}

		#endregion // ResizingHelper

		#region ColumnAutoSizingHelper
		internal bool ColumnAutoSizingHelper( ColumnHeaderUIElement element, TimelineViewColumnAutoSizing columnAutoSizing, UIAction action )
		{
			// Forwards to the static helper with this control as the timeline.
			return ColumnAutoSizingHelper(this, element, columnAutoSizing, action);
		}

		/// <summary>
		/// The width starts from the primary interval's ideal header width. With
		/// AllVisibleIntervals, the required width of each other visible header is scaled back to
		/// one primary column, and the widest result wins. The result is applied even when it is
		/// smaller than the current width.
		/// </summary>
		internal static bool ColumnAutoSizingHelper(Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl, 
			ColumnHeaderUIElement element, TimelineViewColumnAutoSizing columnAutoSizing, UIAction action )
		{
			TimelineMetricsBase metrics = timelineControl.Metrics;
			Rectangle columnHeaderResizeArea = metrics.TimelineColumnHeaderResizeArea;
			Rectangle invertedRect = Rectangle.Empty;

			DateTimeInterval primaryInterval = timelineControl.PrimaryInterval;
			int maxHeaderWidth = metrics.ColumnMetrics[primaryInterval].IdealHeaderWidth;

			int columnWidth = maxHeaderWidth;

			if ( columnAutoSizing == TimelineViewColumnAutoSizing.AllVisibleIntervals )
			{
				// Spans are truncated to whole minutes. Because VisibleIntervals leaves out
				// intervals shorter than the primary, the ratio below is not under 1 when the
				// primary span is at least one minute.
				int primaryTotalMinutes = (int)primaryInterval.NormalSpan.TotalMinutes;
				int timeSlotWidth = metrics.TimeSlotAreaWidth;
				DateTimeIntervalsCollectionBase visibleIntervals = timelineControl.VisibleIntervals;

				foreach ( DateTimeInterval interval in visibleIntervals )
				{
					if ( interval == primaryInterval )
						continue;

					int secondaryHeaderWidth = metrics.ColumnMetrics[interval].IdealHeaderWidth;

					int intervalTotalMinutes = (int)interval.NormalSpan.TotalMinutes;

					// Trace: with a 60-minute primary and a 1440-minute secondary the ratio is 24.
					// A secondary header needing 144 pixels then needs 144 / 24 = 6 pixels per
					// primary column.
					double durationRatio = (double)intervalTotalMinutes / (double)primaryTotalMinutes;

					// get the width of all nav buttons
					int navUIWidth = DateNavigationButtonUIElement.ElementSize.Width + 
						DateNavigationButtonUIElement.ElementPadding.Width * 2;

					switch (interval.DateNavigationButtonVisibilityResolved)
					{
						case TimelineViewDateNavigationButtonVisibility.ShowOnAllHeaders:
							secondaryHeaderWidth += navUIWidth;
							break;
						// The first header's width is estimated as the ratio times the primary's
						// ideal width. Space for a second button is added only when that estimate
						// exceeds the time slot area minus one button. Visibility values not
						// listed here add no button space.
						case TimelineViewDateNavigationButtonVisibility.ShowOnFirstAndLastHeader:

							// if the first header on the left
							int firstHeaderWidth = (int)(durationRatio * maxHeaderWidth);

							// is wider than the timeslot area width then we need space for the nav button
							bool leftClips = firstHeaderWidth > timeSlotWidth - navUIWidth;

							// we always show the end nav button - only add space for the other one if there
							// will be some clipping
							if ( leftClips )
								secondaryHeaderWidth += navUIWidth;

							secondaryHeaderWidth += navUIWidth;

							break;
					}

					int maxPrimaryHeaderWidth = (int)Math.Ceiling(secondaryHeaderWidth / durationRatio);

					columnWidth = Math.Max(columnWidth, maxPrimaryHeaderWidth);
				}
			}

			TimelineUIActionNotifierBase uiaNotifier = timelineControl.UIActionNotifier;

			// With UIAction.Custom both notifications are skipped, so the new width is applied
			// without a cancel chance and without a report.
			if ( action != UIAction.Custom )
			{
				ColumnAutoSizingEventArgs e = new ColumnAutoSizingEventArgs( action, element, columnWidth );

				uiaNotifier.FireEvent( TimelineViewUINotification.ColumnAutoSizing, e );

				if ( true == e.Cancel )
					return false;
			}

			timelineControl.ColumnWidth = columnWidth;

			if ( action != UIAction.Custom )
			{
				// The reported width is read back from the control after it has been assigned.
				ColumnAutoSizedEventArgs e = new ColumnAutoSizedEventArgs( action, element, timelineControl.ColumnWidth );

				uiaNotifier.FireEvent( TimelineViewUINotification.ColumnAutoSized, e );
			}

			return true;
		}                   
		#endregion // ColumnAutoSizingHelper
            
		#region NavigationButtonClickHelper

		internal bool NavigationButtonClickHelper(DateTimeInterval interval, DateTime startTime, DateTime endTime, DateNavigationDirection navigationDirection, UIAction uiAction)
		{
			// Forwards to the static helper with this control as the timeline.
			return NavigationButtonClickHelper(this, interval, startTime, endTime, navigationDirection, uiAction);
		}

		/// <summary>
		/// Listeners of DateNavigationButtonClicked can replace ButtonAction on the event args;
		/// setting it to None stops navigation and returns false. Otherwise the computed date is
		/// scrolled into view, and the result of EnsureDateTimeVisibleHelper is returned. It also
		/// returns false when no date could be computed.
		/// </summary>
		internal static bool NavigationButtonClickHelper(Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl,
			DateTimeInterval interval, DateTime startTime, DateTime endTime, DateNavigationDirection navigationDirection, UIAction uiAction)
		{
			TimelineViewDateNavigationButtonAction buttonAction = interval.DateNavigationButtonActionResolved;
			DateNavigationButtonClickedEventArgs args = new DateNavigationButtonClickedEventArgs(interval,
				startTime, endTime, buttonAction, navigationDirection, uiAction);

			timelineControl.RaiseDateNavigationButtonClicked(args);

			buttonAction = args.ButtonAction;

			if (buttonAction == TimelineViewDateNavigationButtonAction.None)
				return false;

			DateTime? newEnsuredDate = GetNavigationButtonClickDate(timelineControl, interval, startTime, endTime, navigationDirection, buttonAction);

			if (newEnsuredDate != null)
				return timelineControl.ScrollManager.EnsureDateTimeVisibleHelper(newEnsuredDate.Value, true, false, uiAction);

			return false;
		}

		#endregion // NavigationButtonClickHelper

		#region GetNextDate
		internal DateTime? GetNextDate(DateNavigationDirection navigationDirection)
		{
			return GetNextDate(this, navigationDirection);
		}

		internal static DateTime? GetNextDate(Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl,
   DateNavigationDirection navigationDirection)
		{
			// A page scroll from the current visible range, using the primary interval and no
			// button start time.
			return GetNavigationButtonClickDate(timelineControl, null, null, null, navigationDirection, TimelineViewDateNavigationButtonAction.ScrollByPage);
		}
		#endregion // GetNextDate

		#region CalculateNavigationDate

		/// <summary>
		/// Forwards to the static helper with this control as the timeline.
		/// </summary>
		internal DateTime? GetNavigationButtonClickDate(DateTimeInterval interval, DateTime? startTime, DateTime? endTime, DateNavigationDirection navigationDirection,
			TimelineViewDateNavigationButtonAction buttonAction)
		{
			return GetNavigationButtonClickDate(this, interval, startTime, endTime, navigationDirection, buttonAction);
		}

		/// <summary>
		/// Returns null for the None action and for any action without a case. For ScrollByInterval
		/// the result is one interval step from startTime, or from the visible start when startTime
		/// is null. For ScrollByPage it is a whole number of primary intervals from firstStartTime.
		/// </summary>
		internal static DateTime? GetNavigationButtonClickDate(Infragistics.Win.UltraWinSchedule.Timeline.ITimelineControl timelineControl,
           DateTimeInterval interval, DateTime? startTime, DateTime? endTime, DateNavigationDirection navigationDirection,
			TimelineViewDateNavigationButtonAction buttonAction)
		{
			// Resolve the "this" interval since we use it in several places and it is likely
			// null when people are calling the various helpers.
			if (interval == null)
				interval = timelineControl.PrimaryInterval;

			DateTime? newEnsuredDate = null;

			TimelineScrollManagerBase scrollMgr = timelineControl.ScrollManager;

			int numOfPassedEvenlyDivisibleSlots = 0;
			int numberOfPassedSlots;
			int lastHeaderMinutesPassed;
			DateTime firstStartTime;

			DateTimeRange visibleDateTimeRange = scrollMgr.GetVisibleDateTimeRange(out firstStartTime, out numOfPassedEvenlyDivisibleSlots, out numberOfPassedSlots, out lastHeaderMinutesPassed);

			if (startTime == null)
				startTime = visibleDateTimeRange.StartDateTime;

			// Backward moves by -1 steps and every other direction by +1, so the page amount below
			// is signed by this factor.
			int increment = navigationDirection == DateNavigationDirection.Backward ? -1 : 1;

			int increaseAmount = numOfPassedEvenlyDivisibleSlots;

			switch (buttonAction)
			{
				case TimelineViewDateNavigationButtonAction.None:
					break;
				case TimelineViewDateNavigationButtonAction.ScrollByInterval:
					newEnsuredDate = interval.GetNextDate(startTime.Value, increment);
					break;
				case TimelineViewDateNavigationButtonAction.ScrollByPage:

					// Trace: with 10 evenly divisible slots passed and 3 slots passed, Backward
					// gives 9 and moves -9 primary intervals. Forward with no last-header minutes
					// gives 11; forward with last-header minutes gives 9.
					if (increment < 0 && numberOfPassedSlots > 0)
						increaseAmount--;

					if (increment > 0)
					{
						if (lastHeaderMinutesPassed > 0)
							increaseAmount--;
						else if (numberOfPassedSlots > 0)
							increaseAmount++;
					}

					newEnsuredDate = timelineControl.PrimaryInterval.GetNextDate(firstStartTime, increaseAmount * increment);
					break;
				default:
					break;
			}

			DateInterval dateInterval = interval as DateInterval;

			// We should exclude logical timespans. There is no real 'last' logical timespan in the logical cases 
			// since it is simply a fast forward into the future.
			//
			if (newEnsuredDate != null && interval.TimeScaleResolution >= TimeScaleResolution.Day && buttonAction == TimelineViewDateNavigationButtonAction.ScrollByInterval)
			{
				DateTime logicalNewEnsuredDateStart = newEnsuredDate.Value;
				DateTime logicalNewEnsuredDateEnd = newEnsuredDate.Value;
				TimeSpan[] durations = new TimeSpan[2] { TimeSpan.Zero, TimeSpan.Zero };

				if (UltraScheduleControlBase.GetLogicalDayExtent(
                    timelineControl.CalendarInfo,
                    timelineControl.PrimaryInterval, 
                    newEnsuredDate.Value, 
                    out logicalNewEnsuredDateStart, 
                    out logicalNewEnsuredDateEnd, 
                    out durations[0], 
                    out durations[1],
                    // service property
                    timelineControl.SupportsOnlyEvenlyDivisibleOffsets)
					)
				{
					newEnsuredDate = logicalNewEnsuredDateStart;
				}
			}

			return newEnsuredDate;
		}

		#endregion // CalculateNavigationDate

		#endregion Internal Methods

		#endregion // Methods

		#region Non-Public Properties

		/// <summary>
		/// A shortcut to the calendar info's visible owners, evaluated on each access.
		/// </summary>
		internal VisibleOwnersCollection VisibleOwners { get { return this.CalendarInfo.VisibleOwners; } }

		#endregion // Non-Public Properties

		#region ControlWithActivityBase


		internal override Infragistics.Win.KeyActionMappingsBase GetKeyActionMappings()
		{
			return this.KeyActionMappings;
		}

		/// <summary>
		/// Exposes the control's CurrentState flags to the base class as a long.
		/// </summary>
		internal override long GetCurrentState()
		{
			return (long)this.CurrentState;
		}

		#endregion // ControlWithActivityBase

        #region DaysInMonth (VSTS #12266)

        internal static int GetDaysInMonth(DateTime date)
        {
            // Uses the DateTime's own year and month, so the result follows the Gregorian calendar
            // that DateTime uses.
            return GetDaysInMonth(date.Year, date.Month);
        }

        internal static int GetDaysInMonth(int year, int month)
        {
            // Days are counted with the Gregorian calendar, matching the year and month values
            // of a DateTime.
            Calendar calendar = new GregorianCalendar();

            // For example, February gives 29 in a leap year and 28 otherwise. A month outside 1 to
            // 12 makes GregorianCalendar throw ArgumentOutOfRangeException.
            return calendar.GetDaysInMonth(year, month);
        }

        #endregion //DaysInMonth

		#region GetLogicalDayExtent

		/// <summary>
		/// Same as the full overload, with the logical day offset and duration discarded.
		/// </summary>
		internal bool GetLogicalDayExtent( DateTime date, out DateTime start, out DateTime end )
		{
			TimeSpan logicalDayOffset;
			TimeSpan logicalDayDuration;
			return this.GetLogicalDayExtent(date, out start, out end,out logicalDayOffset, out logicalDayDuration);
		}

		internal bool GetLogicalDayProperties(out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration)
		{
			// Evaluates the logical day at today's date only to get the offset and duration; the
			// start and end for today are discarded.
			DateTime today = DateTime.Today;
			DateTime start, end;
			return GetLogicalDayExtent(today, out start, out end, out logicalDayOffset, out logicalDayDuration);
		}

		internal bool GetLogicalDayExtent( DateTime date, out DateTime start, out DateTime end, out TimeSpan logicalDayOffset, out TimeSpan logicalDayDuration )
		{
            // Uses this control's CalendarInfo and PrimaryInterval.
            // SupportsOnlyEvenlyDivisibleOffsets is read through the ITimelineControl interface,
            // and the shared helper's success flag is passed back to the caller.
            return UltraScheduleControlBase.GetLogicalDayExtent(this.CalendarInfo, this.PrimaryInterval, date, out start, out end, out logicalDayOffset, out logicalDayDuration, ((ITimelineControl)this).SupportsOnlyEvenlyDivisibleOffsets);
		}

		#endregion // GetLogicalDayExtent
    }
}
