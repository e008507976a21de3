/*
 * Default keyboard tables for the day view and the timeline view. Each LoadDefaultMappings builds
 * an array of mappings and adds them in order. Every entry ties a key to an action and gates it
 * twice: by view states that block it, then states it needs, and by modifier keys that block it,
 * then modifiers it needs. Entries for one key differ only in those gates, so the current state
 * and modifiers pick one action. For example, Enter saves an edit only while editing; otherwise it
 * opens a dialog or creates an appointment. Both tables are built on the shared
 * KeyActionMappingsBase.
 */
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The keys of the <see cref="UltraDayView"/>: arrows move through the time slots and days (with
	/// Shift they extend the selection, with Alt they move the selected appointments), Home/End go to
	/// the working hours, PageUp/PageDown page, Ctrl+arrows change the visible days and columns, Tab
	/// moves through the activities, F2/Enter/Escape edit a subject, Delete removes the selected
	/// appointments.
	/// </summary>
	public class UltraDayViewKeyActionMappings : KeyActionMappingsBase
	{
		/// <summary>
		/// Passes the base the number of values defined in UltraDayViewAction.
		/// </summary>
		public UltraDayViewKeyActionMappings() : base( System.Enum.GetValues( typeof( UltraDayViewAction ) ).Length )
		{
		}

		/// <summary>
		/// Fills the table with the day view defaults. The arguments after the action are blocking
		/// states, required states, blocking modifiers and required modifiers, as the Enter and
		/// Escape entries show: their blocking state is 0 and their required state is editing.
		/// </summary>
		public override void LoadDefaultMappings()
		{
			// Short aliases for the states and the Alt+Ctrl mask used by most entries. They are
			// const, so the bitwise ORs below are folded at compile time.
			const UltraDayViewState editing = UltraDayViewState.AppointmentInEdit;
			const UltraDayViewState slot = UltraDayViewState.TimeSlotSelected;
			const UltraDayViewState appointments = UltraDayViewState.AppointmentsSelected;
			const SpecialKeys altCtrl = SpecialKeys.Alt | SpecialKeys.Ctrl;

			// Arrow keys share one key code across several entries. Plain Right, with Alt and Ctrl
			// blocked and Shift allowed, is SameTimeSlotNextDay. Ctrl+Right, with Alt and Shift
			// blocked, is NextVisibleDay. Ctrl+Shift+Right is SameTimeSlotNextColumn, but only
			// when grouping. Alt+Right is SameTimeSlotsNextDayForSelectedAppointments, but only
			// with appointments selected. Every entry is blocked while an appointment is in edit,
			// except those that end the edit. The three Enter entries are told apart by state. In
			// edit, Enter saves. With appointments selected, it opens the dialog. With only a time
			// slot selected and AutoAppointmentCreate set, it creates one. The Tab pair differ
			// only in Shift: it is blocked for next and required for previous.
			UltraDayViewKeyActionMapping[] mappings = new UltraDayViewKeyActionMapping[]
			{
				new UltraDayViewKeyActionMapping( Keys.Down, UltraDayViewAction.NextTimeSlot, editing, slot, altCtrl, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Up, UltraDayViewAction.PreviousTimeSlot, editing, slot, altCtrl, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Right, UltraDayViewAction.SameTimeSlotNextDay, editing, slot | UltraDayViewState.NextDayIsInMinMaxRange, altCtrl, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Left, UltraDayViewAction.SameTimeSlotPreviousDay, editing, slot | UltraDayViewState.PreviousDayIsInMinMaxRange, altCtrl, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Home, UltraDayViewAction.FirstWorkingHourTimeSlot, editing, slot, altCtrl, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.End, UltraDayViewAction.LastWorkingHourTimeSlot, editing, slot, altCtrl, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.PageUp, UltraDayViewAction.PageUp, editing, 0, altCtrl, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.PageDown, UltraDayViewAction.PageDown, editing, 0, altCtrl, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Right, UltraDayViewAction.NextVisibleDay, editing, UltraDayViewState.NextDayIsInMinMaxRange, SpecialKeys.Alt | SpecialKeys.Shift, SpecialKeys.Ctrl ),
				new UltraDayViewKeyActionMapping( Keys.Left, UltraDayViewAction.PreviousVisibleDay, editing, UltraDayViewState.PreviousDayIsInMinMaxRange, SpecialKeys.Alt | SpecialKeys.Shift, SpecialKeys.Ctrl ),
				new UltraDayViewKeyActionMapping( Keys.Right, UltraDayViewAction.SameTimeSlotNextColumn, editing, slot | UltraDayViewState.Grouping, SpecialKeys.Alt, SpecialKeys.Ctrl | SpecialKeys.Shift ),
				new UltraDayViewKeyActionMapping( Keys.Left, UltraDayViewAction.SameTimeSlotPreviousColumn, editing, slot | UltraDayViewState.Grouping, SpecialKeys.Alt, SpecialKeys.Ctrl | SpecialKeys.Shift ),
				new UltraDayViewKeyActionMapping( Keys.Right, UltraDayViewAction.SameTimeSlotsNextDayForSelectedAppointments, editing, appointments | UltraDayViewState.NextDayIsInMinMaxRange, SpecialKeys.Ctrl, SpecialKeys.Alt ),
				new UltraDayViewKeyActionMapping( Keys.Left, UltraDayViewAction.SameTimeSlotsPreviousDayForSelectedAppointments, editing, appointments | UltraDayViewState.PreviousDayIsInMinMaxRange, SpecialKeys.Ctrl, SpecialKeys.Alt ),
				new UltraDayViewKeyActionMapping( Keys.Up, UltraDayViewAction.PreviousTimeSlotForFirstSelectedAppointment, editing, appointments, SpecialKeys.Ctrl, SpecialKeys.Alt ),
				new UltraDayViewKeyActionMapping( Keys.Down, UltraDayViewAction.NextTimeSlotForLastSelectedAppointment, editing, appointments, SpecialKeys.Ctrl, SpecialKeys.Alt ),
				new UltraDayViewKeyActionMapping( Keys.Up, UltraDayViewAction.ScrollAllDayEventAreaUp, editing, UltraDayViewState.CanScrollAllDayEventAreaUp, SpecialKeys.Alt | SpecialKeys.Shift, SpecialKeys.Ctrl ),
				new UltraDayViewKeyActionMapping( Keys.Down, UltraDayViewAction.ScrollAllDayEventAreaDown, editing, UltraDayViewState.CanScrollAllDayEventAreaDown, SpecialKeys.Alt | SpecialKeys.Shift, SpecialKeys.Ctrl ),
				new UltraDayViewKeyActionMapping( Keys.Delete, UltraDayViewAction.DeleteSelectedAppointments, editing, appointments, SpecialKeys.All, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.F2, UltraDayViewAction.EnterEditMode, editing, appointments, SpecialKeys.All, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Enter, UltraDayViewAction.EndCurrentEditSaveChanges, 0, editing, SpecialKeys.All, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Escape, UltraDayViewAction.EndCurrentEditDiscardChanges, 0, editing, SpecialKeys.All, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Enter, UltraDayViewAction.OpenAppointmentDialog, editing, appointments, SpecialKeys.All, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Enter, UltraDayViewAction.CreateAppointmentAndEnterEditMode, editing | appointments, slot | UltraDayViewState.AutoAppointmentCreate, SpecialKeys.All, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Tab, UltraDayViewAction.SelectNextActivity, 0, UltraDayViewState.CanSelectNextActivityByTabKey, altCtrl | SpecialKeys.Shift, SpecialKeys.None ),
				new UltraDayViewKeyActionMapping( Keys.Tab, UltraDayViewAction.SelectPreviousActivity, 0, UltraDayViewState.CanSelectPreviousActivityByTabKey, altCtrl, SpecialKeys.Shift ),
			};

			// Adds the entries in array order. The table holds only what is added here, so a
			// mapping left out of the array has no default key.
			for ( int i = 0; i < mappings.Length; i++ )
				this.Add( mappings[i] );
		}
	}
}

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The keys of the <see cref="UltraTimelineView"/>: Left/Right move the selected time slot
	/// (with Shift they extend it), Up/Down change the active owner, Home/End go to the first and last
	/// visible time slot, PageUp/PageDown and Ctrl+PageUp/PageDown page through owners and time, Tab
	/// moves through the activities, F2/Enter/Escape edit a subject, Delete removes the selected
	/// appointments.
	/// </summary>
	public class UltraTimelineViewKeyActionMappings : KeyActionMappingsBase
	{
		/// <summary>
		/// Passes the base the number of values defined in UltraTimelineViewAction, just as the day
		/// view table does.
		/// </summary>
		public UltraTimelineViewKeyActionMappings() : base( System.Enum.GetValues( typeof( UltraTimelineViewAction ) ).Length )
		{
		}

		/// <summary>
		/// Fills the timeline defaults, with the same argument order as the day view table:
		/// blocking states, required states, blocking modifiers, required modifiers.
		/// </summary>
		public override void LoadDefaultMappings()
		{
			// Aliases for the editing, selected-range and selected-activity states, plus the
			// Alt+Ctrl mask.
			const UltraTimelineViewState editing = UltraTimelineViewState.AppointmentEditing;
			const UltraTimelineViewState range = UltraTimelineViewState.DateTimeRangeSelected;
			const UltraTimelineViewState activity = UltraTimelineViewState.ActivitySelected;
			const SpecialKeys altCtrl = SpecialKeys.Alt | SpecialKeys.Ctrl;

			// Right has three meanings. With a range selected and no activity, plain Right moves
			// the range, and Shift+Right extends it because Shift is required there. With an
			// activity selected, Right with no modifiers moves to a range from that activity. Home
			// and End with no modifiers go to the first and last time slot. With Ctrl they go to
			// the first and last owner instead, but only with several owners and the active owner
			// not locked. Plain PageUp and PageDown page through owners only when some owners are
			// not visible. With Ctrl they page left and right in time. Escape cancels an edit
			// while editing, and otherwise clears a selected range.
			UltraTimelineViewKeyActionMapping[] mappings = new UltraTimelineViewKeyActionMapping[]
			{
				new UltraTimelineViewKeyActionMapping( Keys.Right, UltraTimelineViewAction.SelectDateTimeRangeNext, editing | activity, range, altCtrl | SpecialKeys.Shift, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Left, UltraTimelineViewAction.SelectDateTimeRangePrevious, editing | activity, range, altCtrl | SpecialKeys.Shift, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Right, UltraTimelineViewAction.ExtendSelectedDateTimeRangeForward, editing | activity, range, altCtrl, SpecialKeys.Shift ),
				new UltraTimelineViewKeyActionMapping( Keys.Left, UltraTimelineViewAction.ExtendSelectedDateTimeRangeBackward, editing | activity, range, altCtrl, SpecialKeys.Shift ),
				new UltraTimelineViewKeyActionMapping( Keys.Right, UltraTimelineViewAction.SelectDateTimeRangeNextFromActivity, editing, activity, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Left, UltraTimelineViewAction.SelectDateTimeRangePreviousFromActivity, editing, activity, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Home, UltraTimelineViewAction.SelectDateTimeRangeFirst, editing, 0, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.End, UltraTimelineViewAction.SelectDateTimeRangeLast, editing, 0, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Down, UltraTimelineViewAction.NextVisibleOwner, editing | UltraTimelineViewState.ActiveOwnerLocked, UltraTimelineViewState.MultipleOwners, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Up, UltraTimelineViewAction.PreviousVisibleOwner, editing | UltraTimelineViewState.ActiveOwnerLocked, UltraTimelineViewState.MultipleOwners, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Home, UltraTimelineViewAction.FirstVisibleOwner, editing | UltraTimelineViewState.ActiveOwnerLocked, UltraTimelineViewState.MultipleOwners, SpecialKeys.Alt | SpecialKeys.Shift, SpecialKeys.Ctrl ),
				new UltraTimelineViewKeyActionMapping( Keys.End, UltraTimelineViewAction.LastVisibleOwner, editing | UltraTimelineViewState.ActiveOwnerLocked, UltraTimelineViewState.MultipleOwners, SpecialKeys.Alt | SpecialKeys.Shift, SpecialKeys.Ctrl ),
				new UltraTimelineViewKeyActionMapping( Keys.PageDown, UltraTimelineViewAction.PageDown, editing, UltraTimelineViewState.NonVisibleOwners, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.PageUp, UltraTimelineViewAction.PageUp, editing, UltraTimelineViewState.NonVisibleOwners, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.PageDown, UltraTimelineViewAction.PageRight, editing, 0, SpecialKeys.Alt | SpecialKeys.Shift, SpecialKeys.Ctrl ),
				new UltraTimelineViewKeyActionMapping( Keys.PageUp, UltraTimelineViewAction.PageLeft, editing, 0, SpecialKeys.Alt | SpecialKeys.Shift, SpecialKeys.Ctrl ),
				new UltraTimelineViewKeyActionMapping( Keys.Escape, UltraTimelineViewAction.ClearSelectedDateTimeRange, editing, range, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Enter, UltraTimelineViewAction.AutoCreateAppointment, editing | activity, range | UltraTimelineViewState.AutoAppointmentCreate, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Enter, UltraTimelineViewAction.LaunchAppointmentDialog, editing, UltraTimelineViewState.SingleAppointmentSelected | UltraTimelineViewState.AutoAppointmentDialog, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.F2, UltraTimelineViewAction.EnterEditMode, editing, UltraTimelineViewState.SingleAppointmentSelected, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Enter, UltraTimelineViewAction.ExitEditModeSave, 0, editing, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Escape, UltraTimelineViewAction.ExitEditModeCancel, 0, editing, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Delete, UltraTimelineViewAction.DeleteSelectedAppointments, editing, UltraTimelineViewState.OnlyAppointmentsSelected, SpecialKeys.All, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Tab, UltraTimelineViewAction.SelectNextActivity, 0, UltraTimelineViewState.TabKeyNavigatesNext, altCtrl | SpecialKeys.Shift, SpecialKeys.None ),
				new UltraTimelineViewKeyActionMapping( Keys.Tab, UltraTimelineViewAction.SelectPreviousActivity, 0, UltraTimelineViewState.TabKeyNavigatesPrevious, altCtrl, SpecialKeys.Shift ),
			};

			// Adds the timeline entries in array order.
			for ( int i = 0; i < mappings.Length; i++ )
				this.Add( mappings[i] );
		}
	}
}
