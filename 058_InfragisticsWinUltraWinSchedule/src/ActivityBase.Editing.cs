namespace Infragistics.Win.UltraWinSchedule
{
	// The activity as the views' in-place editors see it (built with the views, which declare IEditableActivity).
	public abstract partial class ActivityBase : IEditableActivity
	{
		private UltraScheduleControlBase editModeControl;

		ActivityTypeEnum IEditableActivity.ActivityType
		{
			get { return this.ActivityType; }
		}

		UltraScheduleControlBase IEditableActivity.EditModeControl
		{
			get { return this.editModeControl; }
			set { this.editModeControl = value; }
		}

		bool IEditableActivity.IsInEditMode
		{
			get { return this.editModeControl != null; }
		}

		bool IEditableActivity.IsReadOnly
		{
			get { return this.IsLocked; }
		}

		void IEditableActivity.Select( )
		{
			this.Selected = true;
		}
	}
}
