namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Specifies the kind of change made to the tasks collection.
	/// </summary>
	internal enum TasksCollectionChangeType
	{
		/// <summary>
		/// None is zero so a default-initialized value reports no change.
		/// </summary>
		None = 0,
		Add,
		Remove,
		Clear,
		Refresh,
		Indent,
		Outdent,
		ProjectAdded,
		ProjectRemoved,
		SortCriteriaChanged,
		ExpandAll,
		CollapseAll,
	}
}
