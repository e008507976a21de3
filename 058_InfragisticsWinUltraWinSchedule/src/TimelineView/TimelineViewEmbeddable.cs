using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;

using Infragistics.Win;
using Infragistics.Win.Design;

using Infragistics.Win.AppStyling;

using Runtime=Infragistics.Win.UltraWinSchedule;
using UIAction=Infragistics.Win.UIActionNotification.UIAction;
using Infragistics.Win.UltraWinSchedule.Timeline;
using DrawUtility = Infragistics.Win.DrawUtility;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// Header area for columns.
	/// </summary>
	[InfragisticsFeatureAttribute(Version="9.2", FeatureName="UltraTimeLineView")]
	public class ColumnHeaderAreaUIElement : ContainerUIElementBase
	{
		/// <summary>
		/// Creates a new instance of the ColumnHeaderAreaUIElement class.
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		public ColumnHeaderAreaUIElement(UIElement parent) : base(parent) { }

		/// <summary>
		/// Positions the child elements.
		/// </summary>
		/// <param name="timelineControl"></param>
		/// <param name="metrics"></param>
		/// <param name="oldElements"></param>
		/// <param name="rectInsideBorders"></param>
		internal override void PositionChildElements(ITimelineControl timelineControl, TimelineMetricsBase metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders)
		{
			bool bWrapControl = (timelineControl.BorderStyle == UIElementBorderStyle.None);
			TimelineScrollManagerBase scrollManager = timelineControl.ScrollManager;
			DateTime ofsetValue = DateTime.MinValue;
			DateTimeRange visibleDateRange = scrollManager.GetVisibleDateTimeRange(out ofsetValue);
			DateTimeInterval primaryInterval = timelineControl.PrimaryInterval;
			int columnHeaderWidth = metrics.GetColumnHeaderWidth(primaryInterval);
			DateTimeIntervalsCollectionBase visibleIntervals = timelineControl.VisibleIntervals;
			bool supportsLogicalDay = primaryInterval.SupportsLogicalDay;
			TimeSpan timeSpan = primaryInterval.NormalSpan;

			// The scroll manager's cached column positions are cleared before the positioning
			// helpers are rebuilt, so no header can be placed by positions from a previous layout.
			scrollManager.ClearColumnPositionCache();

			Dictionary<DateTimeInterval, List<TimelineScrollManagerBase.ColumnPositioningHelper>> columnPositioningHelpers = scrollManager.GetColumnPositioningHelpers(rectInsideBorders);
			// With no positioning helpers there is nothing to place, and no header elements are
			// added for this layout pass.
			if (columnPositioningHelpers == null || columnPositioningHelpers.Count == 0)
				return;

			Rectangle positioningRect = rectInsideBorders;
			int ii = -1;
			foreach (DateTimeInterval interval in visibleIntervals)
			{
				int headerHeight = metrics.ColumnMetrics[interval].HeaderHeight;
				bool isPrimaryInterval = interval.IsPrimaryInterval;

				// The helpers must hold an entry for every visible interval; a missing key throws
				// here rather than being skipped.
				List<TimelineScrollManagerBase.ColumnPositioningHelper> positioners = columnPositioningHelpers[interval];
				// ii counts the visible interval rows, so after this increment it is zero for the
				// first row and rises by one for each row below it.
				ii++;

				for (int i = 0, count = positioners.Count; i < count; i++)
				{
					TimelineScrollManagerBase.ColumnPositioningHelper positioner = positioners[i];
					int currentStep = i;

					Border3DSide borderSides = 0;
					// Every header after the first in a row gets a left border, so adjacent
					// headers in the same row share a single divider line.
					if (currentStep > 0)
						borderSides |= Border3DSide.Left;
					// Only the primary interval row gets a bottom border, separating the headers
					// from the content area below.
					if (isPrimaryInterval)
					{
						borderSides |= Border3DSide.Bottom;
					}
					// A row gets a top border when it is not the first of several visible interval
					// rows, or always when the control draws no border of its own, so stacked rows
					// are separated and the top edge is closed off.
					if (visibleIntervals.Count > 1 && ii > 0 || bWrapControl)
						borderSides |= Border3DSide.Top;

					// Header elements from the last layout are reused when one is available, and a
					// new one is created only when none is left, so repeated layouts avoid
					// allocating new elements.
					ColumnHeaderUIElement headerElement = UIElement.ExtractExistingElement(oldElements, typeof(ColumnHeaderUIElement), true) as ColumnHeaderUIElement;
					if (headerElement == null)
						headerElement = new ColumnHeaderUIElement(this, interval, positioner.Start, positioner.End, borderSides, currentStep);
					else
						headerElement.Initialize(interval, positioner.Start, positioner.End, borderSides, currentStep);

					// The rectangle comes from the positioner rather than from positioningRect,
					// and the element is stored back on the positioner so that later lookups can
					// find the header placed for each column.
					headerElement.Rect = positioner.Rect;
					positioner.Element = headerElement;

					ChildElements.Add(headerElement);
				}

				// positioningRect moves down one header height for each row. For example, rows 20
				// and 18 pixels high leave it shifted down by 38 pixels.
				positioningRect.Y += headerHeight;
				positioningRect.Height -= headerHeight;
			}
		}

		/// <summary>
		/// Returns true.
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}
	}

	/// <summary>
	/// Label Area UIElement for DatTimeInterval objects.
	/// </summary>
	[InfragisticsFeatureAttribute(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public class DateTimeIntervalLabelAreaUIElement : ContainerUIElementBase
	{
		/// <summary>
		/// Creates a new instance of the DateTimeIntervalLabelAreaUIElement class.
		/// </summary>
		/// <param name="parent">Parent UIElement</param>
		public DateTimeIntervalLabelAreaUIElement(ClientAreaUIElement parent) : base(parent) { }

		/// <summary>
		/// Positions the child elements.
		/// </summary>
		/// <param name="timelineControl"></param>
		/// <param name="metrics"></param>
		/// <param name="oldElements"></param>
		/// <param name="rectInsideBorders"></param>
		internal override void PositionChildElements(ITimelineControl timelineControl, TimelineMetricsBase metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders)
		{
			DateTimeIntervalsCollectionBase visibleIntervals = timelineControl.VisibleIntervals;
			Rectangle clientAreaRect = rectInsideBorders;
			// Labels are stacked top to bottom in the order of the visible intervals, one label
			// per interval, each as tall as that interval's column header row, so each label lines
			// up with its row of column headers.
			for (int i = 0, count = visibleIntervals.Count; i < count; i++)
			{
				DateTimeInterval dtInterval = visibleIntervals[i];
				// Label elements from the previous layout are reused where possible and
				// re-initialized with the interval they now show.
				DateTimeIntervalLabelUIElement labelElemement = UIElement.ExtractExistingElement(oldElements, typeof(DateTimeIntervalLabelUIElement), true) as DateTimeIntervalLabelUIElement;
				if (labelElemement == null)
					labelElemement = new DateTimeIntervalLabelUIElement(this, dtInterval);
				else
					labelElemement.Initialize(dtInterval);

				Rectangle rect = clientAreaRect;

				int height = metrics.ColumnMetrics[dtInterval].HeaderHeight;
				rect.Height = height;
				labelElemement.Rect = rect;

				ChildElements.Add(labelElemement);
				clientAreaRect.Y += height;
				clientAreaRect.Height -= height;
			}
		}
	}

	/// <summary>
	/// Helper class for edit mode support.
	/// </summary>
	internal class EmbeddableEditorManager
	{
		/// <summary>
		/// The control that raised the event.
		/// </summary>
		UltraTimelineView control = null;
		/// <summary>
		/// editModeActivity is not null only while the editor is in edit mode for an activity;
		/// IsInEditMode() and ExitEditMode rely on that.
		/// </summary>
		IEditableActivity editModeActivity = null;
		System.Windows.Forms.Timer editModeTimer = null;
		EmbeddableUIElementBase embeddableElementPendingEditMode = null;
		Appointment lastAppointmentSelectedByMouse = null;
		/// <summary>
		/// autoCreateAppointment holds an appointment created just to be edited; if its edit is
		/// discarded, the appointment is removed from the calendar.
		/// </summary>
		Appointment autoCreateAppointment = null;
		/// <summary>
		/// appointmentEnteringEditMode is set only for the duration of editor.EnterEditMode, so
		/// that the BeforeEnterEditMode handler knows which appointment is being entered.
		/// </summary>
		Appointment appointmentEnteringEditMode = null;

		/// <param name="control"></param>
		internal EmbeddableEditorManager(UltraTimelineView control)
		{
			this.control = control;
		}

		public IEditableActivity EditModeActivity
		{
			get	{ return this.editModeActivity; }
		}

		private bool IsUsingDefaultEditor
		{
			get	{ return this.control.AppointmentEditor == null && this.control.AppointmentEditorComponent == null; }
		}

		/// <summary>
		/// Returns true if any appointment has focus and is in edit mode.
		/// </summary>
		/// <returns>True if any appointment is in edit mode, false otherwise.</returns>
		public bool IsInEditMode()
		{
			return this.editModeActivity != null;
		}

		/// <summary>
		/// Returns true if the activity is in edit mode.
		/// </summary>
		/// <returns>True if the specified appointments is in edit mode, false otherwise.</returns>
		public bool IsInEditMode(IEditableActivity activity)
		{
			Appointment appointment = activity as Appointment;

			Appointment editModeAppointment = this.editModeActivity as Appointment;
			if (appointment != null && editModeAppointment != null)
			{
				if (appointment == editModeAppointment)
					return true;

				// Occurrences of one recurring series count as the same appointment when they
				// share a root and IsSameAppointment matches, so an occurrence that is a different
				// instance can still be reported as in edit mode.
				if (appointment.RecurringAppointmentRoot != null &&
					appointment.RecurringAppointmentRoot == editModeAppointment.RecurringAppointmentRoot &&
					appointment.IsSameAppointment(editModeAppointment))
					return true;
			}

			return null != activity && this.editModeActivity == activity;
		}

		/// <summary>
		/// Returns true if the specified activity can enter edit mode.
		/// </summary>
		public bool CanEnterEditMode(IEditableActivity activity)
		{
			Appointment appointment = activity as Appointment;
			EmbeddableEditorBase editor = this.control.AppointmentEditorResolved;

			// The editor has to handle string values, because only the appointment's Subject text
			// is edited.
			if (!editor.CanEditType(typeof(string)))
				return false;

			// Editing requires that the appointment was already selected when the mouse went down
			// on it, so the click that first selects an appointment does not also start editing
			// it.
			return appointment != null &&
					!appointment.LockedResolved &&
					this.lastAppointmentSelectedByMouse == appointment;
		}

		/// <summary>
		/// Sets the specified element into edit mode.
		/// </summary>
		/// <param name="activity">Activity corresponding to the element entering edit mode.</param>
		/// <param name="embeddableElement">The element entering edit mode.</param>
		/// <param name="immediate">If true the embeddable element is setup for edit mode immediately. Otherwise a timer is started and the embeddable element is setup for edit mode when the tick arrives.</param>
		/// <param name="action"></param>
		public void EnterEditMode(IEditableActivity activity, EmbeddableUIElementBase embeddableElement, bool immediate, UIAction action)
		{
			this.EnterEditMode(activity, embeddableElement, immediate, action, false);
		}

		/// <summary>
		/// Sets the specified element into edit mode.
		/// </summary>
		/// <param name="activity">Activity corresponding to the element entering edit mode.</param>
		/// <param name="embeddableElement">The element entering edit mode.</param>
		/// <param name="immediate">If true the embeddable element is setup for edit mode immediately. Otherwise a timer is started and the embeddable element is setup for edit mode when the tick arrives.</param>
		/// <param name="action"></param>
		/// <param name="isAutoCreateAppointment"></param>
		public void EnterEditMode(IEditableActivity activity, EmbeddableUIElementBase embeddableElement, bool immediate, UIAction action, bool isAutoCreateAppointment)
		{
			this.EnterEditMode(activity, embeddableElement, immediate, action, isAutoCreateAppointment, true);
		}

		/// <summary>
		/// Sets the specified element into edit mode.
		/// </summary>
		/// <param name="activity">Activity corresponding to the element entering edit mode.</param>
		/// <param name="embeddableElement">The element entering edit mode.</param>
		/// <param name="immediate">If true the embeddable element is setup for edit mode immediately. Otherwise a timer is started and the embeddable element is setup for edit mode when the tick arrives.</param>
		/// <param name="action"></param>
		/// <param name="isAutoCreateAppointment"></param>
		/// <param name="checkLastSelectedAppointment"></param>
		public void EnterEditMode(IEditableActivity activity, EmbeddableUIElementBase embeddableElement, bool immediate, UIAction action, bool isAutoCreateAppointment, bool checkLastSelectedAppointment)
		{
			Appointment appointment = activity as Appointment;
			EmbeddableEditorBase editor = this.control.AppointmentEditorResolved;

			if (immediate)
			{
				// When edit gesture comes from a mouse select, require edit gesture on already 
				// selected appointment, rather than bring appointment into edit mode on first click.
				if (	action == UIAction.MouseSelectionChange &&
						checkLastSelectedAppointment &&
						(null == this.lastAppointmentSelectedByMouse ||
						  activity != this.lastAppointmentSelectedByMouse)) {
					return;
				}

				// We can only edit (currently) appointments.
				//
				if ( appointment == null )
					return;

				// Select the appointment first if it is not selected yet.
				//
				if (!appointment.Selected)
				{
					bool seletionSuccessful = this.control.SelectionManager.Select(appointment, true, action);
					if (!seletionSuccessful)
						return;
				}

				// Handlers are removed before being added, so a repeated call never attaches them
				// twice and never raises the events twice.
				this.HookEditorEvents(editor, false);
				this.HookEditorEvents(editor, true);
				try
				{
					// The field is cleared in a finally block, so an exception thrown by the
					// editor cannot leave a stale appointment for later BeforeEnterEditMode calls.
					this.appointmentEnteringEditMode = appointment;
					editor.EnterEditMode(embeddableElement);
				}
				finally
				{
					this.appointmentEnteringEditMode = null;
				}

				// The editor may decline or be cancelled through BeforeEnterEditMode. In that case
				// the handlers are removed again and editModeActivity stays null.
				if (embeddableElement.IsInEditMode)
				{
					this.editModeActivity = activity;
					this.editModeActivity.EditModeControl = this.control;

					AppointmentUIElement appointmentUIElement = embeddableElement.GetAncestor(typeof(AppointmentUIElement)) as AppointmentUIElement;
					if (appointmentUIElement != null)
					{
						// The appointment element is re-laid out and repainted right away, so that
						// it shows the editor at once.
						appointmentUIElement.DirtyChildElements(true);
						appointmentUIElement.VerifyChildElements(true);
						this.control.Update();
					}
				}
				else
					this.HookEditorEvents(editor, false);
			}
			else
			{
				// Entry is delayed by the system double-click time. A double click that arrives
				// within that time cancels the pending entry, and a second non-immediate request
				// while one is pending is ignored.
				if (null == this.editModeTimer)
				{
					this.control.DoubleClick -= new EventHandler(this.control_DoubleClick);
					this.control.DoubleClick += new EventHandler(this.control_DoubleClick);

					this.embeddableElementPendingEditMode = embeddableElement;

					this.editModeTimer = new System.Windows.Forms.Timer();
					this.editModeTimer.Interval = SystemInformation.DoubleClickTime;
					this.editModeTimer.Tick += new EventHandler(this.editModeTimer_Tick);
					this.editModeTimer.Start();
				}
			}

			// This runs even when the entry was delayed or rejected, so a discarded edit can still
			// remove the auto-created appointment.
			if (isAutoCreateAppointment)
				this.autoCreateAppointment = activity as Appointment;
		}

		/// <summary>
		/// Hooks the editor events
		/// </summary>
		/// <param name="editor"></param>
		/// <param name="hook"></param>
		public bool HookEditorEvents(EmbeddableEditorBase editor, bool hook)
		{
			// Null or disposed editors are skipped, and false is returned so the caller knows no
			// handlers were changed.
			if (editor == null || editor.Disposed)
				return false;

			if (hook)
			{
				editor.ValueChanged += new EventHandler(this.editor_ValueChanged);
				editor.BeforeEnterEditMode += new CancelEventHandler(this.editor_BeforeEnterEditMode);
				editor.AfterEnterEditMode += new EventHandler(this.editor_AfterEnterEditMode);
				editor.BeforeExitEditMode += new BeforeExitEditModeEventHandler(this.editor_BeforeExitEditMode);
				editor.AfterExitEditMode += new EventHandler(this.editor_AfterExitEditMode);
				editor.KeyDown += new KeyEventHandler(this.editor_KeyDown);
			}
			else
			{
				editor.ValueChanged -= new EventHandler(this.editor_ValueChanged);
				editor.BeforeEnterEditMode -= new CancelEventHandler(this.editor_BeforeEnterEditMode);
				editor.AfterEnterEditMode -= new EventHandler(this.editor_AfterEnterEditMode);
				editor.BeforeExitEditMode -= new BeforeExitEditModeEventHandler(this.editor_BeforeExitEditMode);
				editor.AfterExitEditMode -= new EventHandler(this.editor_AfterExitEditMode);
				editor.KeyDown -= new KeyEventHandler(this.editor_KeyDown);
			}

			return true;
		}

		/// <summary>
		/// Called from the control's OnMouseDown method for processing mouse down events.
		/// </summary>
		/// <param name="e"></param>
		public void OnControlMouseDown(MouseEventArgs e)
		{
			UIElement focusRoot = this.control.UIElement;
			UIElement mouseDownElement = null != focusRoot ? focusRoot.ElementFromPoint(e.Location) : null;
			Appointment appointment = null != mouseDownElement ? mouseDownElement.GetContext(typeof(Appointment)) as Appointment : null;

			// If the appointment being moused down on (i.e. the appointment for the header area or the date time interval area)
			// is not selected, then the edit mode should not occur on a subsequent click.  Basically in cases where the first 
			// click selects the appointment, a second click should not bring the appointment into edit mode.
			//
			if (appointment != null)
			{
				// Remember the last appointment selected by the mouse, so that we can compare it before entering edit mode.
				//
				if (appointment.Selected)
					this.lastAppointmentSelectedByMouse = appointment;
				else
					this.lastAppointmentSelectedByMouse = null;
			}
			else
				this.lastAppointmentSelectedByMouse = null;

			// If this appointment is already in edit mode and the user has clicked on a different one,
			// exit edit mode.
			//
			Appointment editModeAppointment = this.editModeActivity as Appointment;
			// Clicking anywhere other than the appointment being edited ends edit mode and
			// discards the changes; because forceExit is true, the editor is made to exit.
			if (editModeAppointment != null && appointment != editModeAppointment)
			{
				this.ExitEditMode(false, true);
			}
		}

		private void KillPendingEditMode()
		{
			// Removing the handler is harmless even when it was never attached.
			this.control.DoubleClick -= new EventHandler(this.control_DoubleClick);

			this.embeddableElementPendingEditMode = null;
			if (null != this.editModeTimer)
			{
				this.editModeTimer.Tick -= new EventHandler(this.editModeTimer_Tick);
				this.editModeTimer.Stop();
				this.editModeTimer.Dispose();
				this.editModeTimer = null;
			}
		}

		public void Dispose()
		{
			// Edit mode ends with changes discarded before the control reference is dropped,
			// because ExitEditMode reads from the control.
			if (this.IsInEditMode())
				this.ExitEditMode(true, false);

			this.KillPendingEditMode();
			this.embeddableElementPendingEditMode = null;
			this.lastAppointmentSelectedByMouse = null;

			if (null != this.control)
			{
				this.control.DoubleClick -= new EventHandler(this.control_DoubleClick);
				this.control = null;
			}
		}

		/// <summary>
		/// Exits edit mode on the control's appointment editor.
		/// </summary>
		public bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			// When nothing is in edit mode, the method returns true without touching the editor.
			if ( this.editModeActivity == null )
				return true;

			// The auto-created appointment is copied into a local first, because
			// editor.ExitEditMode raises AfterExitEditMode, which clears the field.
			Appointment autoCreateAppointmentLocal = this.autoCreateAppointment;
			EmbeddableEditorBase editor = this.control.AppointmentEditorResolved;

			// If the control has already been disposed, set forceExit to true.
			//
			forceExit = forceExit || control.IsDisposedOrDisposing;

			bool result = editor.ExitEditMode(forceExit, applyChanges);

			// If an auto-created appointment is discarded,
			// remove the newly created appointment from the control's calendar info.
			//
			if (autoCreateAppointmentLocal != null && !applyChanges)
				control.CalendarInfo.Appointments.Remove(autoCreateAppointmentLocal);

			this.autoCreateAppointment = null;
			return result;
		}

		/// <summary>
		/// Called from a form to set the last appointment selected with the mouse.  This makes an edit gesture
		/// (such as a double click) valid even if the appointment is not currently selected.  Because the click that
		/// selected the appointment already, indicated the user's intent to edit it.
		/// </summary>
		/// <param name="appointment"></param>
		internal void SetLastSelectedAppointment(Appointment appointment)
		{
			this.lastAppointmentSelectedByMouse = appointment;
		}

		private void control_DoubleClick(object sender, EventArgs e)
		{
			// A double click cancels the pending edit mode.
			this.KillPendingEditMode();
		}

		private void editModeTimer_Tick(object sender, EventArgs e)
		{
			try
			{
				// The pending element may have been disposed by a layout pass during the delay, in
				// which case entry is abandoned.
				if ( this.embeddableElementPendingEditMode == null || this.embeddableElementPendingEditMode.Disposed)
					return;

				EmbeddableEditorBase editor = this.control.AppointmentEditorResolved;

				IEditableActivity activity = this.embeddableElementPendingEditMode.OwnerContext as IEditableActivity;
				// MouseSelectionChange is passed, so the delayed entry still goes through the
				// check that the appointment was already selected.
				this.EnterEditMode(activity, this.embeddableElementPendingEditMode, true, UIAction.MouseSelectionChange);
			}
			finally
			{
				// The timer is always stopped and disposed, so the tick fires only once, even if
				// EnterEditMode throws.
				this.KillPendingEditMode();
			}
		}

		private void editor_AfterExitEditMode(object sender, EventArgs e)
		{
			this.autoCreateAppointment = null;

			Appointment appointment = this.editModeActivity as Appointment;

			if (this.editModeActivity != null)
			{
				this.editModeActivity.EditModeControl = null;

				this.editModeActivity = null;
			}

			// Editor handlers are removed on every exit, so the next EnterEditMode starts with
			// none attached.
			this.HookEditorEvents(this.control.AppointmentEditorResolved, false);

			if (null == appointment)
				return;

			UIElement mainElement = this.control.UIElement;
			if (null != mainElement)
			{
				// Set the DirtyForNextLayout flag to true so that the 
				// Refresh call we make next actually paints the UIElements
				// properly
				mainElement.DirtyChildElements(true);
				this.control.Refresh();
			}

			AppointmentEditModeExitedEventArgs args = new AppointmentEditModeExitedEventArgs(appointment);
			this.control.EventManager.FireEvent(Runtime.TimelineViewEventIds.AppointmentEditModeExited, args);
		}

		private void editor_KeyDown(object sender, KeyEventArgs e)
		{
			if (this.editModeActivity == null)
				return;

			ControlUIElementBase uiElement = this.control.UIElement as ControlUIElementBase;
			if (uiElement != null)
			{
				uiElement.ProcessKeyDown(e);
			}
		}

		private void editor_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
		{
			if (this.editModeActivity == null || !(this.editModeActivity is Appointment))
				return;

			EmbeddableEditorBase editor = sender as EmbeddableEditorBase;
			Appointment appointment = this.editModeActivity as Appointment;

			// An invalid editor value becomes an empty string, and values that are not strings are
			// converted to text through the editor.
			object obj = editor.IsValid ? editor.Value : null;
			string str = (obj != null) ? (obj is string ? obj as string : editor.DataValueToText(obj, this.control.EmbeddableEditorOwner, appointment)) : string.Empty;
			AppointmentExitingEditModeEventArgs beforeEditModeExitArgs = new AppointmentExitingEditModeEventArgs(appointment, appointment.Subject, str, e.ApplyChanges);
			this.control.EventManager.FireEvent(Runtime.TimelineViewEventIds.AppointmentExitingEditMode, beforeEditModeExitArgs);

			// A handler that cancels AppointmentExitingEditMode also cancels the editor's exit.
			if (beforeEditModeExitArgs.Cancel)
				e.Cancel = true;

			if (!e.Cancel && e.ApplyChanges)
			{
				// The subject is set from the event args' NewValue, so a handler can replace the
				// text that gets committed.
				str = beforeEditModeExitArgs.NewValue;
				appointment.Subject = str;

				EmbeddableUIElementBase elementBeingEdited = editor.ElementBeingEdited;
				AppointmentUIElement appointmentUIElement = elementBeingEdited != null ? elementBeingEdited.GetAncestor(typeof(AppointmentUIElement)) as AppointmentUIElement : null;
				if (appointmentUIElement != null)
				{
					// Set the DirtyForNextLayout flag to true so that the 
					// Update call we make next actually paints the AppointmentUIElement
					// properly
					appointmentUIElement.DirtyChildElements(true);
					this.control.Update();
				}
			}
		}

		private void editor_AfterEnterEditMode(object sender, EventArgs e)
		{
			EmbeddableEditorBase editor = sender as EmbeddableEditorBase;

			// When edit mode starts without going through EnterEditMode, the last appointment
			// selected by mouse becomes the edit-mode activity.
			if (this.editModeActivity == null)
				// Set editModeActivity to the remembered appointment if it is null
				this.editModeActivity = this.lastAppointmentSelectedByMouse;

			Appointment appointment = this.editModeActivity as Appointment;

			// Text is selected automatically only with the built-in editor, so a custom editor's
			// own selection behavior is left alone.
			if (this.IsUsingDefaultEditor)
			{
				if (editor.SupportsSelectableText)
					editor.SelectAll();
			}

			AppointmentEditModeEnteredEventArgs args = new AppointmentEditModeEnteredEventArgs(appointment);
			this.control.EventManager.FireEvent(Runtime.TimelineViewEventIds.AppointmentEditModeEntered, args);
		}

		private void editor_BeforeEnterEditMode(object sender, CancelEventArgs e)
		{
			// The appointment is chosen from the one being entered, then the current edit-mode
			// appointment, then the last one selected by mouse.
			Appointment appointment = this.appointmentEnteringEditMode != null ? this.appointmentEnteringEditMode : this.editModeActivity is Appointment ? this.editModeActivity as Appointment : this.lastAppointmentSelectedByMouse;
			if (appointment == null)
				return;

			// Locked appointments are cancelled before the event fires, but the event is still
			// raised; a handler can add a cancel but cannot undo this one, because cancel is only
			// ever set to true afterwards.
			e.Cancel = appointment.LockedResolved;

			AppointmentEnteringEditModeEventArgs beforeArgs = new AppointmentEnteringEditModeEventArgs(appointment);
			this.control.EventManager.FireEvent(Runtime.TimelineViewEventIds.AppointmentEnteringEditMode, beforeArgs);
			
			if (beforeArgs.Cancel)
				e.Cancel = true;
		}

		private void editor_ValueChanged(object sender, EventArgs e)
		{
		}   
	}

	/// <summary>
	/// Specifies settings related to the scrolling 
	/// </summary>
	/// <remarks>
	/// <p class="body">HorizontalScrollSettings are used to specify how much the horizontal scroll bar should move when the user clicks on the up arrow or down arrow for small changes or the blank spaces either side of the scroll thumb for large changes.</p>
	/// <p class="body">Note that when setting the values you could set the time related or the month related properties not both. If the month related properties are set (month or year) they will override changes that are made to the time related perperties.</p>
	/// </remarks>
	/// <seealso cref="UltraTimelineView.TimelineHorizontalScrollSettings"/>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Serializable]
	public class HorizontalScrollSettings : SubObjectBase
	{
		#region Constants

		/// <summary>
		/// The default value for the <see cref="LargeChangeMonth"/> property.
		/// </summary>
        /// <remarks>6 months.</remarks>
		public const int DefaultLargeChangeMonth = 6;

        /// <summary>
        /// The default value for the <see cref="LargeChangeYear"/> property.
        /// </summary>
        /// <remarks>5 years.</remarks>
        public const int DefaultLargeChangeYear = 5;

	#endregion Constants

		#region Private Members

		/// <summary>
		/// Zero here means the value is not set. A zero step is not persisted, and Reset puts all
		/// six fields back to zero.
		/// </summary>
		private TimeSpan smallChange = TimeSpan.Zero;
		private TimeSpan largeChange = TimeSpan.Zero;
		private int smallChangeMonth = 0;
		private int smallChangeYear = 0;
		private int largeChangeMonth = 0;
		private int largeChangeYear = 0;
        #endregion Private Members

		#region Constructors

		internal HorizontalScrollSettings()
		{
		}

		#endregion Constructors

		#region Public Properties

        #region SmallChange

		/// <summary>
		/// Gets or sets the small scrolling change
		/// </summary>
		/// <value>
		/// The number of a 'TimeSpan' value for the change to the top item index for small tick mark clicks. 
		/// </value>
		/// <remarks>
		/// <p class="body">
		/// When using the <see cref="UltraTimelineView.TimelineHorizontalScrollSettings"/> property to specify how what sized chunks the
		/// horizontal scroll bar should step through, you can also specify the amount of step when the user
		/// taps the tick marks at either end.  Setting the <i>SmallChange</i> property to 'TimeSpan' value. Note
		/// that this only has an effect when the style of the scroll bar is set to the default one in the 
		/// <see cref="UltraTimelineView"/> control.
		/// </p>
		/// </remarks>
		/// <seealso cref="HorizontalScrollSettings.ShouldSerializeSmallChange"/>
		/// <seealso cref="HorizontalScrollSettings.ResetSmallChange"/>
        [Editor("Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeEditor, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter("Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeConverter, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral")]
		[LocalizedDescription("LD_HorizontalScrollSettings_SmallChange")]
		[LocalizedCategory("LC_Behavior")]
		public TimeSpan SmallChange
		{
			get { return this.smallChange; }
			set
			{
				if (value != this.smallChange)
				{
					this.smallChange = value;
					this.NotifyPropChange(TimelineViewPropertyIds.SmallChange);
				}
			}
		}

		/// <summary>Used to determine if the property should be persisted.</summary>
		protected bool ShouldSerializeSmallChange()
		{
			return this.smallChange != TimeSpan.Zero;
		}

		/// <summary>Resets the property to its default value.</summary>
		protected void ResetSmallChange()
		{
			this.SmallChange = TimeSpan.Zero;
		}

		#endregion SmallChange

        #region LargeChange

		/// <summary>
		/// Gets or sets the large scrolling change
		/// </summary>
		/// <value>The number of a 'TimeSpan' value for the change to the top item index for large tap mark clicks. </value>
		/// <remarks>
		/// <p class="body">
		/// When using the <see cref="UltraTimelineView.TimelineHorizontalScrollSettings"/> property to specify how what sized chunks the
		/// horizontal scroll bar should step through, you can also specify the amount of step when the user
		/// taps the area between the tick marks at either end and the scroll thumb.  Setting the <i>LargeChange</i> property with
		/// 'TimeSpan' value. Note that this only has an effect when the style of the scroll bar 
		/// is set to the default one in the <see cref="UltraTimelineView"/> control.
		/// </p>
		/// </remarks>
		/// <seealso cref="HorizontalScrollSettings.ShouldSerializeLargeChange"/>
		/// <seealso cref="HorizontalScrollSettings.ResetLargeChange"/>
        [Editor("Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeEditor, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter("Infragistics.Win.UltraWinSchedule.TimelineView.Design.TimeSpanTypeConverter, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral")]
		[LocalizedDescription("LD_HorizontalScrollSettings_LargeChange")]
		[LocalizedCategory("LC_Behavior")]
		public TimeSpan LargeChange
		{
			get { return this.largeChange; }
			set
			{
				if (value != this.largeChange)
				{
					this.largeChange = value;
					this.NotifyPropChange(TimelineViewPropertyIds.LargeChange);
				}
			}
		}

		/// <summary>Used to determine if the property should be persisted.</summary>
		protected bool ShouldSerializeLargeChange()
		{
			return this.largeChange != TimeSpan.Zero;
		}

		/// <summary>Resets the property to its default value.</summary>
		protected void ResetLargeChange()
		{
			this.LargeChange = TimeSpan.Zero;
		}

		#endregion LargeChange

        #region SmallChangeMonth

		/// <summary>
		/// Gets or sets the small scrolling change period in months.  
		/// </summary>
		/// <value>
		/// The number of months for the change to the top item index for small tap mark clicks. 
		/// </value>
		/// <remarks>
		/// <p class="body">
		/// When using the <see cref="UltraTimelineView.TimelineHorizontalScrollSettings"/> property to specify how what sized chunks the
		/// horizontal scroll bar should step through, you can also specify the amount of step when the user
		/// taps the tick marks at either end.  Setting the <i>SmallChangeMonth</i> allows you to specify
		/// a scroll amount in months. Note that this only has an effect when the style of the scroll bar 
		/// is set to the default one in the <see cref="UltraTimelineView"/> control.
		/// </p>
		/// </remarks>
		/// <seealso cref="HorizontalScrollSettings.ShouldSerializeSmallChangeMonth"/>
		/// <seealso cref="HorizontalScrollSettings.ResetSmallChangeMonth"/>
		[LocalizedDescription("LD_HorizontalScrollSettings_SmallChangeMonth")]
		[LocalizedCategory("LC_Behavior")]
		public int SmallChangeMonth
		{
			get	{ return this.smallChangeMonth; }
			set
			{
				if (value != this.smallChangeMonth)
				{
					this.smallChangeMonth = value;
					this.NotifyPropChange(TimelineViewPropertyIds.SmallChangeMonth);
				}
			}
		}

		/// <summary>Used to determine if the property should be persisted.</summary>
		protected bool ShouldSerializeSmallChangeMonth()
		{
			return this.smallChangeMonth != 0;
		}

		/// <summary>Resets the property to its default value.</summary>
		protected void ResetSmallChangeMonth()
		{
			this.SmallChangeMonth = 0;
		}

		#endregion SmallChangeMonth

		#region LargeChangeMonth

		/// <summary>
		/// Gets or sets the large scrolling change period in months.  
		/// </summary>
		/// <value>
		/// The number of months for the change to the top item index for large tap mark clicks. 
		/// </value>
		/// <remarks>
		/// <p class="body">
		/// When using the <see cref="UltraTimelineView.TimelineHorizontalScrollSettings"/> property to specify how what sized chunks the
		/// horizontal scroll bar should step through, you can also specify the amount of step when the user
		/// taps the area between the tick marks at either end and the scroll thumb.  Setting the <i>LargeChangeMonth</i> allows you to specify
		/// in months the step of the scroll. Note that this only has an effect when the style of the scroll bar 
		/// is set to the default one in the <see cref="UltraTimelineView"/> control.
		/// </p>
		/// </remarks>
		/// <seealso cref="HorizontalScrollSettings.ShouldSerializeLargeChangeMonth"/>
		/// <seealso cref="HorizontalScrollSettings.ResetLargeChangeMonth"/>
		[LocalizedDescription("LD_HorizontalScrollSettings_LargeChangeMonth")]
		[LocalizedCategory("LC_Behavior")]
		public int LargeChangeMonth
		{
			get	{ return this.largeChangeMonth; }
			set
			{
				if (value != this.largeChangeMonth)
				{
					this.largeChangeMonth = value;
					this.NotifyPropChange(TimelineViewPropertyIds.LargeChangeMonth);
				}
			}
		}

		/// <summary>Used to determine if the property should be persisted.</summary>
		protected bool ShouldSerializeLargeChangeMonth()
		{
			return this.largeChangeMonth != 0;
		}

		/// <summary>Resets the property to its default value.</summary>
		protected void ResetLargeChangeMonth()
		{
			this.LargeChangeMonth = 0;
		}

		#endregion LargeChangeMonth

		#region SmallChangeYear

		/// <summary>
		/// Gets or sets the small scrolling change period in years. 
		/// </summary>
		/// <value>
		/// The number of years for the change to the top item index for small tick mark clicks. 
		/// </value>
		/// <remarks>
		/// <p class="body">
		/// When using the <see cref="UltraTimelineView.TimelineHorizontalScrollSettings"/> property to specify how what sized chunks the
		/// horizontal scroll bar should step through, you can also specify the amount of step when the user
		/// taps the tick marks at either end.  Setting the <i>SmallChangeYear</i> allows you to specify
		/// in years the step of the scroll. Note that this only has an effect when the style of the scroll bar 
		/// is set to the default one in the <see cref="UltraTimelineView"/> control.
		/// </p>
		/// </remarks>
		/// <seealso cref="HorizontalScrollSettings.ShouldSerializeSmallChangeYear"/>
		/// <seealso cref="HorizontalScrollSettings.ResetSmallChangeYear"/>
		[LocalizedDescription("LD_HorizontalScrollSettings_SmallChangeYear")]
		[LocalizedCategory("LC_Behavior")]
		public int SmallChangeYear
		{
			get	{ return this.smallChangeYear; }
			set
			{
				if (value != this.smallChangeYear)
				{
					this.smallChangeYear = value;
					this.NotifyPropChange(TimelineViewPropertyIds.SmallChangeYear);
				}
			}
		}

		/// <summary>Used to determine if the property should be persisted.</summary>
		protected bool ShouldSerializeSmallChangeYear()
		{
			return this.smallChangeYear != 0;
		}

		/// <summary>Resets the property to its default value.</summary>
		protected void ResetSmallChangeYear()
		{
			this.SmallChangeYear = 0;
		}

		#endregion SmallChangeYear

		#region LargeChangeYear

		/// <summary>
		/// Gets or sets the large scrolling change period in years.  
		/// </summary>
		/// <value>
		/// The number of years for the change to the top item index for large tap mark clicks. 
		/// </value>
		/// <remarks>
		/// <p class="body">
		/// When using the <see cref="UltraTimelineView.TimelineHorizontalScrollSettings"/> property to specify how what sized chunks the
		/// horizontal scroll bar should step through, you can also specify the amount of step when the user
		/// taps the area between the tick marks at either end and the scroll thumb.  Setting the <i>LargeChangeYear</i> allows you to specify
		/// in years the step of the scroll. Note that this only has an effect when the style of the scroll bar 
		/// is set to the default one in the <see cref="UltraTimelineView"/> control.
		/// </p>
		/// </remarks>
		/// <seealso cref="HorizontalScrollSettings.ShouldSerializeLargeChangeYear"/>
		/// <seealso cref="HorizontalScrollSettings.ResetLargeChangeYear"/>
		[LocalizedDescription("LD_HorizontalScrollSettings_LargeChangeYear")]
		[LocalizedCategory("LC_Behavior")]
		public int LargeChangeYear
		{
			get { return this.largeChangeYear; }
			set
			{
				if (value != this.largeChangeYear)
				{
					this.largeChangeYear = value;
					this.NotifyPropChange(TimelineViewPropertyIds.LargeChangeYear);
				}
			}
		}

		/// <summary>Used to determine if the property should be persisted.</summary>
		protected bool ShouldSerializeLargeChangeYear()
		{
			return this.largeChangeYear != 0;
		}

		/// <summary>Resets the property to its default value.</summary>
		protected void ResetLargeChangeYear()
		{
			this.LargeChangeYear = 0;
		}

		#endregion LargeChangeYear

		#endregion Public Properties

		#region Methods

		/// <summary>
		/// Determines whether or not the Horizontal Scroll Setting should be persisted.
		/// </summary>
		/// <returns>A Boolean indicating whether or not Horizontal Scroll Setting should be persisted.</returns>
		public bool ShouldSerialize()
		{
            // The settings are persisted if any step value is not zero or a Tag is set.
            return this.ShouldSerializeSmallChange() ||
					this.ShouldSerializeLargeChange() ||
					this.ShouldSerializeSmallChangeMonth() ||
					this.ShouldSerializeLargeChangeMonth() ||
					this.ShouldSerializeSmallChangeYear() ||
					this.ShouldSerializeLargeChangeYear() ||
					base.ShouldSerializeTag(); 
		}

		/// <summary>Resets all properties to their default values.</summary>
		public void Reset()
		{
            // The fields are reset directly, so one HorizontalScrollSettings notification is
            // raised instead of one for each property.
            this.smallChange = TimeSpan.Zero;
            this.largeChange = TimeSpan.Zero; 
            this.smallChangeMonth = 0;
			this.largeChangeMonth = 0;
			this.smallChangeYear = 0;
			this.largeChangeYear = 0;
			base.tagValue = null;

			this.NotifyPropChange(TimelineViewPropertyIds.HorizontalScrollSettings);
		}

		#endregion Methods
	}


}
