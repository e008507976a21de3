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
		public UltraDayViewKeyActionMappings() : base( System.Enum.GetValues( typeof( UltraDayViewAction ) ).Length )
		{
		}

		public override void LoadDefaultMappings()
		{
			const UltraDayViewState editing = UltraDayViewState.AppointmentInEdit;
			const UltraDayViewState slot = UltraDayViewState.TimeSlotSelected;
			const UltraDayViewState appointments = UltraDayViewState.AppointmentsSelected;
			const SpecialKeys altCtrl = SpecialKeys.Alt | SpecialKeys.Ctrl;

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

			for ( int i = 0; i < mappings.Length; i++ )
				this.Add( mappings[i] );
		}
	}
}
