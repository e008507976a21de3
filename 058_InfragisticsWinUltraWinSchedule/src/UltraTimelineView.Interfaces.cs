/*
 * Connects the timeline view to several framework interfaces, mostly by forwarding to its own
 * helpers. Selection requests go to SelectionManager, appointment drags go to
 * AppointmentDragManager, action events go to UIActionNotifier, and editor questions go to
 * EmbeddableEditorManager and AppearanceManager. Touch panning can also drive a drag selection.
 * StartDragSelection creates the shared panDragSelectionInfo, OnPanGesture passes each pan to
 * DoPanDragSelect while that object exists, and OnGestureCompleted clears it and replays a
 * mouse-up and drag-end if a selection had started. Touch provider changes and EndInit mark cached
 * metrics dirty so the next layout recomputes them.
 */
#region Using directives

using System;
using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Shared;
using System.ComponentModel;
using System.Collections.Generic;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;
using Infragistics.Win.Touch;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinSpellChecker;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	#region UltraTimelineView class
    /// <summary>
    /// Represents a timeline style view of scheduled meetings, appointments or events.
    /// </summary>
	public partial class UltraTimelineView 
		: ControlWithActivityBase, 
		ITimelineControl, 
		IUltraLicensedComponent,
		ISelectionManager,
		System.ComponentModel.ISupportInitialize,
		IUIActionNotifier,
		IEmbeddableEditorOwner,
        IGestureConsumer
	{
		#region Internal methods

        /// <summary>
        /// Called when the control changes between touch and non-touch providers
        /// </summary>
        /// <param name="touchProvider">The current touch provider</param>
        /// <param name="touchProviderListVersion">The last version number of the touch provider list</param>
        [InfragisticsFeature(Version = "13.2", FeatureName = "Touch Support", SubFeatureName = "Touch Friendly Metrics")]
        protected override void OnTouchProviderRegistrationChanged(ITouchProvider touchProvider, int touchProviderListVersion)
        {
            // Touch and non-touch providers can call for different metrics, so every cached metric
            // is marked dirty first. Doing it before the base call means any layout work the base
            // call triggers would not reuse the old values.
            this.Metrics.DirtyAll();
            base.OnTouchProviderRegistrationChanged(touchProvider, touchProviderListVersion);
        }
        /// <summary>
        /// Performs necessary operations when touch is enabled/disabled
        /// </summary>
        [InfragisticsFeature(Version = "13.2", FeatureName = "Touch Support", SubFeatureName = "Touch Friendly Metrics")]
        protected override void OnTouchProviderStateChange(bool invalidate)
        {
            // Turning touch on or off changes the metrics the same way, so the cache is marked
            // dirty before the base handler runs.
            this.Metrics.DirtyAll();
            base.OnTouchProviderStateChange(invalidate);
        }

		#endregion //Internal methods

		#region SelectionManager

		/// <summary>
		/// ISelectionManager.GetSelectionStrategy
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		ISelectionStrategy ISelectionManager.GetSelectionStrategy( ISelectableItem item )
		{
			// The strategy depends on the item's runtime type. Owner rows get a strategy that
			// allows no selection, time slots get contiguous selection, and activities get a
			// strategy shared through SelectionManager. DoPanDragSelect stops a pan selection when
			// this returns null.
			if ( item is OwnerUIElement )
			{
				// The owner strategy is built on the first request and kept in
				// ownerSelectionStrategy, so later owner items reuse the same instance.
				if ( this.ownerSelectionStrategy == null )
					this.ownerSelectionStrategy = new SelectionStrategyNone( this );

				// Returns the owner strategy whether it was just created or cached earlier.
				return this.ownerSelectionStrategy;
			}
			else if ( item is TimeSlotDescriptor )
			{
				// The contiguous strategy for time slots is likewise created once and cached in
				// timeSlotSelectionStrategy.
				if ( this.timeSlotSelectionStrategy == null )
					this.timeSlotSelectionStrategy = new SelectionStrategyContiguous( this );

				// Every time slot shares this one instance.
				return this.timeSlotSelectionStrategy;
			}
			else if ( item is ActivityBase )
				return SelectionManager.SelectionStrategyActivity;

			// Any item that is not an owner element, time slot or activity has no strategy here.
			return null;
		}

		/// <summary>
		/// ISelectionManager.IsItemSelectableWithCurrentSelection.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		bool ISelectionManager.IsItemSelectableWithCurrentSelection( ISelectableItem item )
		{
			// Compatibility is judged against the pivot held by SelectionManager, which
			// SetPivotItem sets during single selections.
			return SelectionManager.IsItemCompatibleWithPivot( item );
		}

		/// <summary>
		/// ISelectionManager.IsMaxSelectedItemsExceeded.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		bool ISelectionManager.IsMaxSelectedItemsExceeded( ISelectableItem item )
		{
			// The view puts no upper limit on the number of selected items, so the answer is
			// always false.
			return false;
		
		}

		/// <summary>
		/// ISelectionManager.ItemNearestPoint
		/// </summary>
		/// <param name="point"></param>
		/// <param name="item"></param>
		/// <returns></returns>
		ISelectableItem ISelectionManager.ItemNearestPoint(Point point, ISelectableItem item)
		{
			// Only time slots can be found by position here; for an activity the strategy gets
			// null.
			if (item is ActivityBase)
				return null;
			
			// With Separate owner grouping, the search is limited to the activity area of the
			// active owner. In every other grouping style the owner is null.
			Owner owner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate ? this.ActiveOwner : null;

			// The control's root element can be null, for example before it has been created, and
			// the lookups below allow for that.
			UIElement element = this.UIElement;
			// Each lookup yields null when the previous one did. A missing root, a missing
			// activity area or no nearby slot therefore all end in a null result.
			ActivityAreaUIElement activityArea = element != null ? element.GetDescendant(typeof(ActivityAreaUIElement), owner) as ActivityAreaUIElement : null;
			TimeSlotUIElement timeSlotElement = activityArea != null ? activityArea.GetNearestTimeSlotElement(point) : null;
			// The answer is the slot's descriptor, which is the ISelectableItem the time slot
			// strategy works with.
			return timeSlotElement != null ? timeSlotElement.TimeSlotDescriptor : null;
		}

		/// <summary>
		/// ISelectionManager.OnDragEnd.
		/// </summary>
		/// <param name="canceled"></param>
		void ISelectionManager.OnDragEnd( bool canceled )
		{
			// A drag end is acted on only while appointment dragging is allowed and the drag
			// manager reports a drag in progress; otherwise nothing happens.
			AppointmentDragManager dragMgr = this.AppointmentDragManager;
			if ( this.AllowAppointmentDrag && dragMgr.IsDragging )
			{
				// A cancelled drag is ended through EndDrag(true). A completed drag instead runs
				// the Ending phase at the drag manager's current date/time and owner, not at a
				// fresh point under the mouse.
				if ( canceled )
					dragMgr.EndDrag( true );
				else
				{
					dragMgr.AppointmentsDraggingHelper( AppointmentDragPhase.Ending, UIAction.TimeSlotUIElement_MouseLeftButtonMove, dragMgr.CurrentDateTime, dragMgr.CurrentOwner );
				}
			}
		}

		/// <summary>
		/// ISelectionManager.OnDragMove.
		/// </summary>
		/// <param name="msginfo"></param>
		void ISelectionManager.OnDragMove(ref MouseMessageInfo msginfo)
		{
			// Moves are handled under the same condition as OnDragEnd: dragging must be allowed
			// and a drag must be in progress.
			AppointmentDragManager dragMgr = this.AppointmentDragManager;
			if ( this.AllowAppointmentDrag && dragMgr.IsDragging )
			{
				// The mouse position is turned into a date/time. When the point maps to no time,
				// this move is skipped.
				Point p = new Point( msginfo.X, msginfo.Y );
				DateTime? dtMaybe = this.DateTimeFromPoint( p, out TimeSlotUIElement _ );

				if ( dtMaybe.HasValue )
				{
					// The owner is taken from the point on each move, so dragging across owner
					// rows can change the owner given to the Moving phase.
					Owner owner = this.OwnerFromPoint( p );
					Debug.WriteLine( owner.Name );
					bool fOk = dragMgr.AppointmentsDraggingHelper( AppointmentDragPhase.Moving, UIAction.TimeSlotUIElement_MouseLeftButtonMove, dtMaybe.Value, owner );	
				}
			}
		}

		/// <summary>
		/// ISelectionManager.OnDragStart.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="mousePosition"></param>
		/// <returns></returns>
		bool ISelectionManager.OnDragStart(ISelectableItem item, Point mousePosition)
		{
            // Only an appointment can start a drag, and only when AllowAppointmentDrag is on;
            // every other case returns false.
            if ( this.AllowAppointmentDrag && item is Appointment )
			{
				AppointmentDragManager dragMgr = this.AppointmentDragManager;

				// The starting owner is the active owner in Separate grouping, otherwise null, as
				// in ItemNearestPoint.
				Owner owner = this.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Separate ? this.ActiveOwner : null;
				// The whole SelectedAppointments collection is handed to the drag manager, not
				// just the item under the mouse.
				SelectedAppointmentsCollection appointments = this.CalendarInfo.SelectedAppointments;
				DateTime? dtMaybe = DateTimeFromPoint( mousePosition, out TimeSlotUIElement _ );

				// With no selected appointments, or no time under the start point, there is
				// nothing to drag and the method returns false.
				if ( appointments.Count > 0 && dtMaybe.HasValue )
				{
					// The Beginning phase runs only after StartDrag succeeds, and the final result
					// is false if either step fails.
					bool fOk = dragMgr.StartDrag( appointments, owner, dtMaybe.Value );

					if ( fOk )
						fOk = dragMgr.AppointmentsDraggingHelper( AppointmentDragPhase.Beginning, UIAction.TimeSlotUIElement_MouseLeftButtonMove, dtMaybe.Value, owner );

					return fOk;
				}
			}

			return false;
		}

		/// <summary>
		/// ISelectionManager.OnMouseUp.
		/// </summary>
		/// <param name="msginfo"></param>
		void ISelectionManager.OnMouseUp(ref MouseMessageInfo msginfo)
		{
			// make sure there are no modifier keys pressed
			if ( Control.ModifierKeys == Keys.None )
			{
				// After a plain button release, the element under the point is searched with
				// GetAncestor for an AppointmentUIElement to find which appointment was clicked.
				Point p = new Point( msginfo.X, msginfo.Y );

				UIElement elemUnder = this.UIElement != null ? this.UIElement.ElementFromPoint(p) : null;

				// Any missing step leaves appointmentElement null, and then appoint is null too.
				AppointmentUIElement appointmentElement = elemUnder != null ?
					elemUnder.GetAncestor(typeof(AppointmentUIElement)) as AppointmentUIElement : null;
				Appointment appoint = appointmentElement != null ?
					appointmentElement.Appointment : null;

				// CanEnterEditMode decides whether the appointment may be edited. The editor is
				// then placed on the descendant element whose type comes from the resolved
				// appointment editor.
				if (appoint != null && this.EmbeddableEditorManager.CanEnterEditMode(appoint))
				{
					this.EmbeddableEditorManager.EnterEditMode(appoint, appointmentElement.GetDescendant(this.AppointmentEditorResolved.GetEmbeddableElementType()) as EmbeddableUIElementBase, false, UIAction.TimeSlotUIElement_MouseLeftButtonUpOnDescriptionItem);
				}
			}
		}

		/// <summary>
		/// ISelectionManager.SelectItem.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="clearExistingSelection"></param>
		/// <returns></returns>
		bool ISelectionManager.SelectItem(ISelectableItem item, bool clearExistingSelection)
		{
			// The explicit interface member IsItemSelectableWithCurrentSelection can only be
			// called through the interface, hence this cast of this.
			ISelectionManager iface = this;
			// An item added to a selection it is incompatible with (by the current pivot) is reported
			// as handled, so the strategy makes no further attempt to select it.
			if ( !clearExistingSelection && !iface.IsItemSelectableWithCurrentSelection( item ) )
				return true;

			// An item that is a time slot is never treated as an activity. ab is only looked at
			// when the item is not a TimeSlotDescriptor.
			TimeSlotDescriptor tsd = item as TimeSlotDescriptor;
			ActivityBase ab = tsd == null ? item as ActivityBase : null;

			// The time slot overload of Select gets no clearExistingSelection flag; only the
			// activity overload is told whether to keep the existing selection.
			if ( tsd != null )
				return this.SelectionManager.Select( tsd, UIAction.TimeSlotUIElement_MouseLeftButtonDown );
			else if ( ab != null )
				return this.SelectionManager.Select( ab, clearExistingSelection, UIAction.TimeSlotUIElement_MouseLeftButtonDown );

			// Owners and other item types are not selected here.
			return false;
		}

		/// <summary>
		/// ISelectionManager.SelectRange.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="clearExistingSelection"></param>
		/// <returns></returns>
		bool ISelectionManager.SelectRange(ISelectableItem item, bool clearExistingSelection)
		{
			SelectionManager selectionManager = this.SelectionManager;

			// Range selection is refused outright when SelectionManager.CanDrag is false.
			if ( !selectionManager.CanDrag )
				return false;

			// Same type split as SelectItem: time slots first, then activities.
			TimeSlotDescriptor tsd = item as TimeSlotDescriptor;
			ActivityBase ab = tsd == null ? item as ActivityBase : null;

			if ( tsd != null )
				return selectionManager.SelectRange( tsd, UIAction.TimeSlotUIElement_MouseLeftButtonDown );
			else if ( ab != null )
				return this.SelectionManager.SelectRange( ab, UIAction.TimeSlotUIElement_MouseLeftButtonDown );

			// Items of any other type produce no range.
			return false;
		}

		/// <summary>
		/// ISelectionManager.SetInitialSelection.
		/// </summary>
		/// <param name="item"></param>
		void ISelectionManager.SetInitialSelection( ISelectableItem item )
		{			
			// No initial selection is set when a selection gesture begins.
			return;
		}

		/// <summary>
		/// ISelectionManager.SetPivotItem.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="isRangeSelect"></param>
		void ISelectionManager.SetPivotItem(ISelectableItem item, bool isRangeSelect)
		{
			// The pivot moves only on single selection. A range selection therefore keeps
			// extending from the pivot left by the last single selection.
			if ( !isRangeSelect )
			{
				// Time slot and activity pivots are kept in separate SelectionManager properties.
				// Setting one leaves the other unchanged.
				TimeSlotDescriptor tsd = item as TimeSlotDescriptor;
				ActivityBase ab = tsd == null ? item as ActivityBase : null;

				if ( tsd != null )
					this.SelectionManager.PivotTimeSlot = tsd;
				else if ( ab != null )
					this.SelectionManager.PivotActivity = ab;
			}
		}

		/// <summary>
		/// ISelectionManager.TranslateItem.
		/// </summary>
		/// <param name="item"></param>
		void ISelectionManager.TranslateItem(ref ISelectableItem item)
		{
		}

		/// <summary>
		/// ISelectionManager.UnselectItem.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="clearExisting"></param>
		/// <returns></returns>
		bool ISelectionManager.UnselectItem(ISelectableItem item, bool clearExisting)
		{
			// Only activities can be deselected here. Time slots and owners return false, and
			// clearExisting is not used.
			ActivityBase  ab = item as ActivityBase;

			if ( ab != null )
				return this.SelectionManager.Deselect( ab, UIAction.TimeSlotUIElement_MouseLeftButtonDown );
			
			return false;
		}

		/// <summary>
		/// ISelectionManager.UnselectRange.
		/// </summary>
		/// <param name="item"></param>
		/// <param name="clearExisting"></param>
		/// <returns></returns>
		bool ISelectionManager.UnselectRange(ISelectableItem item, bool clearExisting)
		{
			// A range deselect removes just the one activity passed in, exactly as UnselectItem
			// does.
			ActivityBase  ab = item as ActivityBase;

			if ( ab != null )
				return this.SelectionManager.Deselect( ab, UIAction.TimeSlotUIElement_MouseLeftButtonDown );
			
			return false;
		}

		/// <summary>
		/// ISupportInitialize.BeginInit
		/// </summary>
		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
			// don't need to do anything
		}

		/// <summary>
		/// ISupportInitialize.EndInit
		/// </summary>
		void System.ComponentModel.ISupportInitialize.EndInit()
		{
            // Once initialization ends, the view metrics and the scroll metrics are both marked
            // dirty. The first layout then uses the property values set during initialization
            // rather than any computed before them.
            this.Metrics.DirtyAll();
            this.ScrollManager.DirtyMetrics();
		}
		#endregion // SelectionManager

		#region IUIActionNotifier Members

		#region IUIActionNotifier.ColumnResizing
		/// <summary>
		/// Each IUIActionNotifier event is stored on the UIActionNotifier helper: handlers added or
		/// removed through the interface are attached to that object, and the events are raised
		/// from it.
		/// </summary>
		event ColumnResizingHandler IUIActionNotifier.ColumnResizing
		{
			add { this.UIActionNotifier.ColumnResizing += value; }
			remove { this.UIActionNotifier.ColumnResizing -= value; }
		}
		#endregion //IUIActionNotifier.ColumnResizing

		#region IUIActionNotifier.ColumnResizedHandler

		/// <summary>
		/// Forwards ColumnResized subscriptions to the same helper.
		/// </summary>
		event ColumnResizedHandler IUIActionNotifier.ColumnResized
		{
			add { this.UIActionNotifier.ColumnResized += value; }
			remove { this.UIActionNotifier.ColumnResized -= value; }
		}
		#endregion //IUIActionNotifier.ColumnResizedHandler

		#region IUIActionNotifier.ColumnAutoSizing

		/// <summary>
		/// Forwards ColumnAutoSizing subscriptions to UIActionNotifier.
		/// </summary>
		event ColumnAutoSizingHandler IUIActionNotifier.ColumnAutoSizing
		{
			add { this.UIActionNotifier.ColumnAutoSizing += value; }
			remove { this.UIActionNotifier.ColumnAutoSizing -= value; }
		}
		#endregion //IUIActionNotifier.ColumnAutoSizing

		#region IUIActionNotifier.ColumnAutoSizedHandler

		/// <summary>
		/// Forwards ColumnAutoSized subscriptions to UIActionNotifier.
		/// </summary>
		event ColumnAutoSizedHandler IUIActionNotifier.ColumnAutoSized
		{
			add { this.UIActionNotifier.ColumnAutoSized += value; }
			remove { this.UIActionNotifier.ColumnAutoSized -= value; }
		}
		#endregion //IUIActionNotifier.ColumnAutoSizedHandler

		#region IUIActionNotifier.RowResizing
		/// <summary>
		/// Forwards RowResizing subscriptions to UIActionNotifier.
		/// </summary>
		event RowResizingHandler IUIActionNotifier.RowResizing
		{
			add { this.UIActionNotifier.RowResizing += value; }
			remove { this.UIActionNotifier.RowResizing -= value; }
		}
		#endregion //IUIActionNotifier.RowResizing

		#region IUIActionNotifier.KeyActionPerforming
		/// <summary>
		/// Forwards KeyActionPerforming subscriptions to UIActionNotifier.
		/// </summary>
		event KeyActionPerformingHandler IUIActionNotifier.KeyActionPerforming
		{
			add { this.UIActionNotifier.KeyActionPerforming += value; }
			remove { this.UIActionNotifier.KeyActionPerforming -= value; }
		}
		#endregion //IUIActionNotifier.KeyActionPerforming

		#region IUIActionNotifier.KeyActionPerformed
		/// <summary>
		/// Forwards KeyActionPerformed subscriptions to UIActionNotifier.
		/// </summary>
		event KeyActionPerformedHandler IUIActionNotifier.KeyActionPerformed
		{
			add { this.UIActionNotifier.KeyActionPerformed += value; }
			remove { this.UIActionNotifier.KeyActionPerformed -= value; }
		}
		#endregion //IUIActionNotifier.KeyActionPerformed
		
		#region IUIActionNotifier.RowResized
		/// <summary>
		/// Forwards RowResized subscriptions to UIActionNotifier.
		/// </summary>
		event RowResizedHandler IUIActionNotifier.RowResized
		{
			add { this.UIActionNotifier.RowResized += value; }
			remove { this.UIActionNotifier.RowResized -= value; }
		}
		#endregion //IUIActionNotifier.RowResized

		#region IUIActionNotifier.Scroll
		/// <summary>
		/// Forwards Scroll subscriptions to UIActionNotifier.
		/// </summary>
		event ScrollHandler IUIActionNotifier.Scroll
		{
			add { this.UIActionNotifier.Scroll += value; }
			remove { this.UIActionNotifier.Scroll -= value; }
		}
		#endregion //IUIActionNotifier.Scroll

        #region IUIActionNotifier.VerticalScrollPosition

        /// <summary>
        /// Returns the current vertical scroll position of the control.
        /// </summary>
        int IUIActionNotifier.VerticalScrollPosition
        {
            get 
            {
				// The value is read live from the scroll manager's vertical scroll value on each
				// access, not cached here.
				return this.ScrollManager.VScrollValue;
            }
        }

        #endregion //IUIActionNotifier.VerticalScrollPosition


		#endregion //IUIActionNotifier Members

		#region IEmbeddableEditorOwner Members

		string IEmbeddableEditorOwner.GetActivityText(IEditableActivity activity)
		{
			// Only appointments have editable text here, namely their Subject. Any other activity
			// type gives an empty string.
			Appointment appoint = activity as Appointment;
			return appoint != null ? appoint.Subject : string.Empty;
		}

		void IEmbeddableEditorOwner.ResolveEditAppearance(IEditableActivity activity, bool isInEditMode, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			Appointment appoint = activity as Appointment;

			// The role depends only on isInEditMode. Selection and lock state are added only in
			// ResolveEmbeddableEditorAppearance below.
			RoleState flags = isInEditMode ? RoleState.InEditMode : RoleState.NormalEditorControl; 

			// Appointments resolve in the Subject context. Without an appointment, a null
			// appointment is passed together with a final true argument.
			if ( appoint != null )
				this.AppearanceManager.ResolveAppointmentAppearance( appoint, flags, ref appearance, ref requestedProps, AppointmentAppearanceResolutionContext.Subject );
			else
				this.AppearanceManager.ResolveAppointmentAppearance( null, flags, ref appearance, ref requestedProps, true );
		}

		internal override bool ResolveEmbeddableEditorAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
		{
			// ownerContext can be an appointment, or an AppointmentMeasurementContext used when
			// measuring. In the measuring case appoint is null and inMeasurement is true.
			Appointment appoint = ownerContext as Appointment;
			bool inMeasurement = ownerContext is AppointmentMeasurementContext;

			// Flags build up from NormalEditorControl. For example, a selected, locked appointment
			// that is not being edited resolves with NormalEditorControl, Selected and
			// ReadOnlyEditorControl combined.
			RoleState state = RoleState.NormalEditorControl;
			if ( appoint != null )
			{
				if (this.EmbeddableEditorManager.IsInEditMode(appoint))
					state |= RoleState.InEditMode;

				if (appoint.Selected)
					state |= RoleState.Selected;

				if (appoint.LockedResolved)
					state |= RoleState.ReadOnlyEditorControl;
			}

			// The appointment appearance is resolved first. The same ref appearance and
			// requestedProps then go to the base method, so the base works on what the appearance
			// manager left.
			this.AppearanceManager.ResolveAppointmentAppearance(appoint, state, ref appearance, ref requestedProps, AppointmentAppearanceResolutionContext.Subject, inMeasurement);

			return base.ResolveEmbeddableEditorAppearance(ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea);
		}

		bool IEmbeddableEditorOwner.ExitEditMode(bool forceExit, bool applyChanges)
		{
			// Leaving edit mode is handled by EmbeddableEditorManager, whose result is returned as
			// given.
			return this.EmbeddableEditorManager.ExitEditMode(forceExit, applyChanges);
		}

		/// <summary>
		/// Nothing is done when the editor asks the owner to enter edit mode on an activity.
		/// </summary>
		void IEmbeddableEditorOwner.EnterEditModeOnActivity(IEditableActivity activity, EmbeddableUIElementBase embeddableElement)
		{
		}

		/// <summary>
		/// Every activity is reported as single-line.
		/// </summary>
		bool IEmbeddableEditorOwner.IsActivityMultiline(IEditableActivity activity)
		{
			return false;
		}

		/// <summary>
		/// The same resolved appointment editor serves every activity.
		/// </summary>
		EmbeddableEditorBase IEmbeddableEditorOwner.GetEditor(IEditableActivity activity)
		{
			return this.AppointmentEditorResolved;
		}

		bool IEmbeddableEditorOwner.IsInEditMode
		{
			// The view counts as editing whenever EmbeddableEditorManager has an edit-mode
			// activity.
			get { return this.EmbeddableEditorManager.EditModeActivity != null; }
		}

		bool IEmbeddableEditorOwner.IsKeyMapped(Keys keyData)
		{
			// Key mappings are checked against the view's current state flags, cast to long as
			// IsKeyMapped expects.
			return this.KeyActionMappings.IsKeyMapped(keyData, (long)this.CurrentState); 
		}

		bool IEmbeddableEditorOwner.IsActivityInEditMode(IEditableActivity activity)
		{
			// Both operands are interface-typed, so == compares references: only the exact
			// activity being edited matches.
			return this.EmbeddableEditorManager.EditModeActivity == activity;
		}

		bool IEmbeddableEditorOwner.OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, IEditableActivity activity)
		{
			// The editor may always enter edit mode; no check is made here.
			return true;
		}

		void IEmbeddableEditorOwner.OnActivityDoubleClick(IEditableActivity activity)
		{
			// If the active owner is locked (only one owner in the collection)
			// we should exit
			UltraTimelineViewState currentState = this.CurrentState;
			if ( (currentState & UltraTimelineViewState.ActiveOwnerLocked) == UltraTimelineViewState.ActiveOwnerLocked )
				return;

			// Trigger the ActivationDialog
			//
			if (this.AutoAppointmentDialogResolved)
			{
				// The dialog opens only for appointments, and only when
				// AutoAppointmentDialogResolved is true.
				Appointment appoint = activity as Appointment;
				if (appoint != null)
					this.CalendarInfo.DisplayAppointmentDialog(appoint);
			}
		}

		/// <summary>
		/// Activity text is never wrapped.
		/// </summary>
		bool IEmbeddableEditorOwner.WrapActivityText(IEditableActivity activity)
		{
			return false;
		}

		IUltraSpellChecker IEmbeddableEditorOwner.GetSpellChecker(IEditableActivity activity)
		{
			// Only appointments get a spell checker, the one configured for appointment subjects.
			return activity is Appointment ? this.CalendarInfo.SpellCheckerForAppointmentSubject : null;
		}

		IEditableActivity IEmbeddableEditorOwner.ActivityInEditMode
		{
			get { return this.EmbeddableEditorManager.EditModeActivity; }
		}

		internal override void HookEditorEvents(EmbeddableEditorBase editor, bool unhook)
		{
			// Editor event hooking and unhooking are left to EmbeddableEditorManager.
			this.EmbeddableEditorManager.HookEditorEvents(editor, unhook);
		}

		#endregion // IEmbeddableEditorOwner Members

        #region IGestureConsumer

        /// <summary>
        /// With no container element, the item count is used unchanged as scroll units.
        /// </summary>
        int IGestureConsumer.ConvertItemsToScrollUnits(UIElement containerElement, Orientation orientation, int items)
        {
            if (containerElement == null)
                return items;

            // Integer division applies. Horizontally, 10 items give 10 / 4 = 2 units. Vertically
            // the divisor is 1, so 10 items stay 10 units.
            int delta = orientation == Orientation.Horizontal ? 4 : 1;

            return items / delta;
        }

        int IGestureConsumer.ConvertPixelsToScrollUnits(UIElement containerElement, Orientation orientation, int pixels)
        {
            // With no container element, pixels map one-to-one to scroll units.
            if (containerElement == null)
            {
                return pixels;
            }

            // Vertically, if the container holds an OwnerUIElement, one unit is half the owner
            // width. An owner width of 40 gives a divisor of 20, so 50 pixels make 2 units.
            int delta = 1;
            if (orientation == Orientation.Vertical)
            {
                OwnerUIElement ownerElement = containerElement.GetDescendant(typeof(OwnerUIElement)) as OwnerUIElement;
                if (ownerElement != null)
                {
                    delta = Metrics.GetOwnerWidth() / 2;
                    return pixels / delta;
                }
            }
            else
            {
                // Horizontally, if the container holds a TimeSlotUIElement, one unit is a fifth of
                // the resolved column width. A width of 100 gives 20, so 65 pixels make 3 units.
                TimeSlotUIElement timeSlotElement = containerElement.GetDescendant(typeof(TimeSlotUIElement)) as TimeSlotUIElement;
                if (timeSlotElement != null)
                {
                    delta = ColumnWidthResolved / 5;
                    return pixels / delta;
                }
            }

            // If the needed element is not found, delta is still 1, so the pixel count is returned
            // unchanged.
            return pixels / delta;
        }

        bool IGestureConsumer.GesturesEnabled
        {
            // Gestures need the control to be enabled and the resolved gesture setting to allow
            // them.
            get { return Enabled && GesturesEnabledResolved; }
        }

        GestureInfo IGestureConsumer.GetGestureInfo(Point clientPos)
        {
            // Starting at the element under the point, the loop walks up through parents. A scroll
            // bar element switches to Default gesture modes and stops the walk. A
            // ClientAreaUIElement becomes the scroll area and also stops it. If neither is found,
            // every listed mode stays on and scrollAreaElement ends as null.
            GestureInfo gestureInfo = null;
            UIElement element = UIElement;
			UIElement elem = element != null ? element.ElementFromPoint(clientPos) : null;
            GestureModes gestureModes = GestureModes.Zoom | GestureModes.Rotate | GestureModes.Pan | GestureModes.PressAndHold | GestureModes.PressAndTap | GestureModes.TwoFingerTap;
            UIElement scrollAreaElement = null;
            while (elem != null)
            {
                // Verify that the object under the mouse is not a scrollbar element
                if (elem is ScrollBarUIElement)
                {
                    gestureModes = GestureModes.Default;
                    break;
                }

                scrollAreaElement = elem as ClientAreaUIElement;
                if (scrollAreaElement != null)
                {
                    break;
                }
                elem = elem.Parent;
            }

            // A scroll bar that exists but resolves as disabled is passed as null, so GestureInfo
            // receives no scroll bar for that direction.
            ScrollBarInfo vScrollBarInfo = ScrollManager.VScrollBarInfo;
            if (vScrollBarInfo != null && vScrollBarInfo.EnabledResolved == false)
                vScrollBarInfo = null;

            ScrollBarInfo hScrollBarInfo = ScrollManager.HScrollBarInfo;
            if (hScrollBarInfo != null && hScrollBarInfo.EnabledResolved == false)
                hScrollBarInfo = null;

            gestureInfo = new GestureInfo(hScrollBarInfo, vScrollBarInfo, gestureModes, scrollAreaElement);                        

            return gestureInfo;
        }

        SupportedPanningActions IGestureConsumer.GetSupportedPanningActions(UIElement containerElement, Point clientPos)
        {
            // Panning is offered only inside the client area. Horizontal and vertical panning each
            // need the matching scroll bar, while drag selection is always allowed there.
            SupportedPanningActions retValue = SupportedPanningActions.None;
            if (containerElement == null)
                return retValue;

            ClientAreaUIElement timelineViewScrollingAreaElement = containerElement.GetAncestor(typeof(ClientAreaUIElement)) as ClientAreaUIElement;
            if (timelineViewScrollingAreaElement != null)
            {
                if (Metrics.HasHorizontalScrollBar)
                {
                    retValue |= SupportedPanningActions.Horizontal;
                }

                if (Metrics.HasVerticalScrollBar())
                {
                    retValue |= SupportedPanningActions.Vertical;
                }
                retValue |= SupportedPanningActions.DragSelection;
            }           
            return retValue;
        }

        bool IGestureConsumer.PerformDefaultAction(GestureEventArgs eventArgs)
        {
            // There is no built-in default action for gestures, so this always returns false.
            return false;
        }

        void IGestureConsumer.RaiseEvent(GestureEventIds id, EventArgs e)
        {
            // Gesture events are raised through RaiseGestureEventInternal.
            this.RaiseGestureEventInternal(id, e);
        }

        bool IGestureConsumer.StartDragSelection(UIElement containerElement, Keys modifierKeys, out IEnumerable<ISelectableItem> initialSelection, out Type selectableItemType)
        {
            // A fresh tracking object replaces any that has not started, while a started one is
            // kept. The method gives no initial selection and returns false. OnPanGesture then
            // runs the selection through DoPanDragSelect for as long as panDragSelectionInfo is
            // not null.
            if (panDragSelectionInfo == null || !panDragSelectionInfo.Started)
                panDragSelectionInfo = new PanDragSelectionInfo();

            initialSelection = null;
            selectableItemType = null;
            return false;
        }

        void IGestureConsumer.StartGesture(Gesture gesture)
        {
            // Any open editor is closed, forced and with changes applied, before a gesture starts,
            // so the gesture never acts on a half-edited appointment.
            if (this.EmbeddableEditorManager.IsInEditMode())
            {
                this.EmbeddableEditorManager.ExitEditMode(true, true);
            }
        }

        bool IGestureConsumer.SupportsPressAndHold(Point clientPos)
        {
            // Press-and-hold is turned off while an editor is open.
            return !this.EmbeddableEditorManager.IsInEditMode();
        }

        #region OnGestureQueryStatus

        /// <summary>
        /// Called when a touch-related query is made either to determine if a given feature is supported at the specified location; or whether a feature is currently supported.
        /// </summary>
        /// <param name="e"></param>
        /// <remarks>
        /// <p class="body">In a touch-based environment, this event may be fired to determine whether a specific gesture, such as pan, is supported at a given location or, alternatively, whether such a feature is currently supported.</p>
        /// </remarks>
        protected override void OnGestureQueryStatus(GestureQueryStatusEventArgs e)
        {
            // The base handler is called only when GestureQueryStatus is enabled in EventManager.
            // When it is disabled, the query gets no base handling at all.
            if (this.EventManager.IsEnabled(TimelineViewEventIds.GestureQueryStatus))
                base.OnGestureQueryStatus(e);
        }

        #endregion // OnGestureQueryStatus

        #region OnGestureStarting

        /// <summary>
        /// Called when the control is detecting a gesture to inform the client which features of the gesture should be enabled.
        /// </summary>
        /// <param name="e"></param>
        /// <remarks>
        /// <p class="body">By default detection of those gestures which include pan (TwoFingerTap, Pan and PressAndTap) are always enabled, whether or not the element that is processing or initiating the gesture can be panned.</p>
        /// </remarks>
        protected override void OnGestureStarting(GestureStartingEventArgs e)
        {
            // The base handler for a starting gesture runs only while GestureStarting is enabled
            // in EventManager.
            if (this.EventManager.IsEnabled(TimelineViewEventIds.GestureStarting))
                base.OnGestureStarting(e);
        }

        #endregion // OnGestureStarting

        #region OnGestureCompleted

        /// <summary>
        /// Invoked when a gesture has been completed.
        /// </summary>
        protected override void OnGestureCompleted(GestureCompletedEventArgs e)
        {
            // The base handler is gated on the event being enabled. The pan-selection cleanup
            // below runs either way.
            if (this.EventManager.IsEnabled(TimelineViewEventIds.GestureCompleted))
                 base.OnGestureCompleted(e);

            if (this.panDragSelectionInfo != null)
            {
                bool selectionStarted = this.panDragSelectionInfo.Started;

                // The tracking object is cleared before the replay, so it is gone whatever the
                // replayed calls do.
                this.panDragSelectionInfo = null;
                if (selectionStarted)
                {
                    ISelectionManager selectionManager = this;
                    // The message is built as a Move, but OnMouseUp only reads its X and Y. The
                    // replay can open the editor on an appointment under the lift point, and
                    // OnDragEnd(false) then finishes any appointment drag as completed.
                    MouseMessageInfo msgInfo = new MouseMessageInfo(MouseButtons.Left, MouseMessageType.Move, e.Location.X, e.Location.Y);
                    selectionManager.OnMouseUp(ref msgInfo);
                    selectionManager.OnDragEnd(false);
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #endregion // OnGestureCompleted

        #region OnPanGesture

        /// <summary>
        /// Invoked on a Pan touch gesture.
        /// </summary>
        protected override void OnPanGesture(PanGestureEventArgs e)
        {
            // When PanGesture is disabled in EventManager, neither the base handler nor the drag
            // selection runs. If the base handler marks the event handled, the drag selection is
            // skipped.
            if (this.EventManager.IsEnabled(TimelineViewEventIds.PanGesture))
            {
                base.OnPanGesture(e);
                if (e.Handled)
                    return;

                if (this.panDragSelectionInfo != null && GesturesEnabledResolved)
                {
                    // When a step fails, the tracking object is dropped and later pans in this
                    // gesture are ignored. The pan is marked handled either way so it does not
                    // also scroll.
                    if (!DoPanDragSelect(e))
                        this.panDragSelectionInfo = null;

                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The first pan step starts a selection, and each later step extends it through the
        /// strategy found at the start. Mouse messages are synthesized at the touch point. If
        /// neither an appointment nor a time slot is under the first point, true is returned
        /// without starting, so the next pan step tries again.
        /// </summary>
        private bool DoPanDragSelect(PanGestureEventArgs args)
        {
            // This helper expects OnPanGesture to have checked that the tracking object exists.
            if (this.panDragSelectionInfo == null)
            {
                Debug.Fail("Should not be getting in here");
                return false;
            }

            // Both elements are looked up on every call, but after the start only the stored item
            // is used.
            TimeSlotUIElement timeSlotUIElement = GetTimeSlotUIElementFromPoint(args.Location);
            UIElement appointmentUIElement = GetAppointmentUIElementFromPoint(args.Location);

            ISelectableItem selectableItem = timeSlotUIElement != null ? timeSlotUIElement.SelectableItem : null;
            ISelectionManager selectionManager = this;

            ISelectionStrategy selectionStrategy = null;
            if (!panDragSelectionInfo.Started)
            {
                // An appointment under the point takes priority over the time slot that contains
                // it.
                if (appointmentUIElement != null)
                {
                    // A null strategy ends the attempt, and OnPanGesture then drops the tracking
                    // object.
                    selectionStrategy = selectionManager.GetSelectionStrategy(appointmentUIElement.SelectableItem);
                    if (selectionStrategy == null)
                    {
                        return false;
                    }

                    // A synthetic left-button down starts the strategy's handling. The item is
                    // recorded, and OnDragStart then begins dragging all selected appointments
                    // from this point.
                    MouseMessageInfo msgInfo = new MouseMessageInfo(MouseButtons.Left, MouseMessageType.Down, args.Location.X, args.Location.Y);
                    selectionStrategy.OnMouseMessage(appointmentUIElement.SelectableItem, ref msgInfo);
                    panDragSelectionInfo.Started = true;
                    panDragSelectionInfo.DraggingAppointment = true;
                    panDragSelectionInfo.SelectableItem = appointmentUIElement.SelectableItem;
                    selectionManager.OnDragStart(appointmentUIElement.SelectableItem, args.Location);
                }

                // A time slot starts a slot selection only when no appointment is under the point.
                else if (timeSlotUIElement != null)
                {
                    selectionStrategy = selectionManager.GetSelectionStrategy(selectableItem);
                    if (selectionStrategy == null)
                    {
                        return false;
                    }

                    // The slot path also synthesizes a left-button down and records the item and
                    // touch point.
                    MouseMessageInfo msgInfo = new MouseMessageInfo(MouseButtons.Left, MouseMessageType.Down, args.Location.X, args.Location.Y);
                    selectionStrategy.OnMouseMessage(selectableItem, ref msgInfo);
                    panDragSelectionInfo.Started = true;
                    panDragSelectionInfo.DraggingAppointment = false;
                    panDragSelectionInfo.SelectableItem = selectableItem;
                    panDragSelectionInfo.TouchPoint = args.Location;
                    // The slot's owner becomes active, and the selection is replaced by just this
                    // slot's time range. The slot then becomes the pivot, so later moves extend
                    // the range from here.
                    this.ActiveOwner = timeSlotUIElement.Owner;
                    this.ClearSelectedDateTimeRange();
                    this.SelectDateTimeRange(timeSlotUIElement.StartTime, timeSlotUIElement.EndTime);
                    selectionManager.SetPivotItem(selectableItem, false);
                }
            }
            else
            {
                // Later steps use the strategy of the item recorded at the start, not of whatever
                // is under the finger now.
                selectionStrategy = selectionManager.GetSelectionStrategy(panDragSelectionInfo.SelectableItem);
                if (selectionStrategy == null)
                {
                    return false;
                }

                // The stored touch point follows the finger on every step.
                panDragSelectionInfo.TouchPoint = args.Location;

                // Each later step is passed to the strategy as a left-button move at the new
                // location.
                MouseMessageInfo msgInfo = new MouseMessageInfo(MouseButtons.Left, MouseMessageType.Move, args.Location.X, args.Location.Y, true);
                selectionStrategy.OnMouseMessage(panDragSelectionInfo.SelectableItem, ref msgInfo);
            }
            return true;
        }

        /// <summary>
        /// Hit-tests from the control's root element, then walks from the hit element up through
        /// its parents. The first TimeSlotUIElement found is returned, which may be the hit element
        /// itself; null means no slot is under the point.
        /// </summary>
        private TimeSlotUIElement GetTimeSlotUIElementFromPoint(Point point)
        {
            UIElement mouseOverElement = ((UIElement)this.ControlUIElement).ElementFromPoint(point);
            if (mouseOverElement != null)
            {
                for (UIElement elem = mouseOverElement; elem != null; elem = elem.Parent)
                {
                    if (elem is TimeSlotUIElement)
                        return (TimeSlotUIElement)elem;
                }
            }
            return null;
        }


        /// <summary>
        /// Same walk as the time slot lookup, but stops at the first AppointmentUIElement. It is
        /// returned as a plain UIElement because callers only read its SelectableItem.
        /// </summary>
        private UIElement GetAppointmentUIElementFromPoint(Point point)
        {
            UIElement mouseOverElement = ((UIElement)this.ControlUIElement).ElementFromPoint(point);
            if (mouseOverElement != null)
            {
                for (UIElement elem = mouseOverElement; elem != null; elem = elem.Parent)
                {
                    if (elem is AppointmentUIElement)
                        return elem;
                }
            }
            return null;
        }

        #endregion // OnPanGesture

        #region OnZoomGesture

        /// <summary>
        /// Invoked on a Zoom touch gesture.
        /// </summary>
        protected override void OnZoomGesture(ZoomGestureEventArgs e)
        {
            // Zoom gestures reach the base handler only while ZoomGesture is enabled in
            // EventManager.
            if (this.EventManager.IsEnabled(TimelineViewEventIds.ZoomGesture))
                base.OnZoomGesture(e);
        }

        #endregion // OnZoomGesture

        #region OnRotateGesture

        /// <summary>
        /// Invoked on a Rotate touch gesture.
        /// </summary>
        protected override void OnRotateGesture(RotateGestureEventArgs e)
        {
            // Rotate gestures reach the base handler only while RotateGesture is enabled.
            if (this.EventManager.IsEnabled(TimelineViewEventIds.RotateGesture))
                base.OnRotateGesture(e);
        }

        #endregion // OnRotateGesture

        #region OnPressAndTapGesture

        /// <summary>
        /// Invoked on a PressAndTap touch gesture.
        /// </summary>
        protected override void OnPressAndTapGesture(PressAndTapGestureEventArgs e)
        {
            // PressAndTap gestures reach the base handler only while PressAndTapGesture is
            // enabled.
            if (this.EventManager.IsEnabled(TimelineViewEventIds.PressAndTapGesture))
                base.OnPressAndTapGesture(e);
        }

        #endregion // OnPressAndTapGesture

        #region OnTwoFingerTapGesture

        /// <summary>
        /// Invoked on a TwoFingerTap touch gesture.
        /// </summary>
        protected override void OnTwoFingerTapGesture(TwoFingerTapGestureEventArgs e)
        {
            // TwoFingerTap gestures reach the base handler only while TwoFingerTapGesture is
            // enabled.
            if (this.EventManager.IsEnabled(TimelineViewEventIds.TwoFingerTapGesture))
                base.OnTwoFingerTapGesture(e);
        }

        #endregion // OnTwoFingerTapGesture

        #region OnPressAndHoldGesture

        /// <summary>
        /// Invoked on a PressAndHold touch gesture.
        /// </summary>
        protected override void OnPressAndHoldGesture(PressAndHoldGestureEventArgs e)
        {
            // PressAndHold gestures reach the base handler only while PressAndHoldGesture is
            // enabled.
            if (this.EventManager.IsEnabled(TimelineViewEventIds.PressAndHoldGesture))
                base.OnPressAndHoldGesture(e);
        }

        #endregion // OnPressAndHoldGesture

        #endregion // IGestureConsumer
    }
	#endregion // UltraTimelineView class
}
