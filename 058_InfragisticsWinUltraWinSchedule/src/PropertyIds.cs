using System;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Identifies the properties of the task settings.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
	public enum TaskSettingsPropertyIds
	{
		/// <summary>
		/// Values start at zero in declaration order; inserting a member shifts every later value.
		/// </summary>
		AllowAddNew = 0,
		AllowDelete,
		AllowEditDeadline,
		AllowEditDuration,
		AllowEditPercentComplete,
		AllowEditStartDateTime,
		Enabled,
		ReadOnly,
	}

	/// <summary>
	/// Identifies the properties of the timeline settings.
	/// </summary>
	[Infragistics.InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
	public enum TimelineSettingsPropertyIds
	{
		/// <summary>
		/// Zero-based and positional, so new members belong at the end to keep existing numeric
		/// values stable.
		/// </summary>
		BarSettings = 0,
		BarSettingsMilestone,
		BarSettingsSummary,
		AllowedDragActions,
	}

	/// <summary>
	/// Identifies the data binding members of the tasks.
	/// </summary>
	public enum TasksDataBindingPropertyIds
	{
		/// <summary>
		/// None is -1 so that NameMember can start at zero and the members can index an array of
		/// bindable properties.
		/// </summary>
		None = -1,
		NameMember = 0,
		StartDateTimeMember,
		DurationMember,
		AllPropertiesMember,
		ParentTaskIdMember,
		IdMember,
		ProjectKeyMember,
		ConstraintMember,
		ConstraintDateTimeMember,
		DeadlineMember,
		MilestoneMember,
		NotesMember,
		PercentCompleteMember,
		/// <summary>
		/// BindablePropertyCount must stay last: as the member after PercentCompleteMember it
		/// equals the number of bindable members, 13, and anything added after it falls outside
		/// that count.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		BindablePropertyCount,
	}
}
