using System;

namespace Infragistics.Win.UltraWinSchedule
{
	#region IDataBoundItem

	/// <summary>
	/// An item of the calendar (an appointment, owner, note, project or task) that may stand for an
	/// object of a bound data source.
	/// </summary>
	internal interface IDataBoundItem
	{
		/// <summary>
		/// The object of the bound list that this item stands for.
		/// </summary>
		object ListObject { get; set; }

		/// <summary>
		/// The index of <see cref="ListObject"/> in the bound list.
		/// </summary>
		int ListIndex { get; set; }

		/// <summary>
		/// Re-reads the item from its list object; returns false when the list object holds no valid item.
		/// </summary>
		/// <param name="calendarInfo">The UltraCalendarInfo whose data bindings map the members.</param>
		/// <param name="checkValidity">True to verify each required member of the list object.</param>
		bool DirtyItem( UltraCalendarInfo calendarInfo, bool checkValidity );

		/// <summary>
		/// Marks every cached bound value out of date, so each is fetched again when it is read.
		/// </summary>
		void DirtyPropertyCache( );

		/// <summary>
		/// Verifies the item after its list object changed.
		/// </summary>
		void VerifyItem( );

		/// <summary>
		/// Returns a copy of the item.
		/// </summary>
		object CloneItem( );
	}

	#endregion // IDataBoundItem

	#region IActivity

	/// <summary>
	/// An activity of the calendar: an appointment, holiday or note.
	/// </summary>
	public interface IActivity
	{
		/// <summary>
		/// The start of the activity.
		/// </summary>
		DateTime Start { get; }

		/// <summary>
		/// The end of the activity.
		/// </summary>
		DateTime End { get; }
	}

	#endregion // IActivity

	#region IProvideCustomColumns

	/// <summary>
	/// Provides the custom task columns that the task grid settings key their column settings by.
	/// </summary>
	public interface IProvideCustomColumns
	{
		/// <summary>
		/// The custom task columns.
		/// </summary>
		TaskColumnsCollection TaskColumnsCollection { get; }
	}

	#endregion // IProvideCustomColumns

	#region ITaskPropertyOverride

	/// <summary>
	/// Supplies values that a task shows in place of its own, in the grid or the chart of a Gantt view.
	/// </summary>
	internal interface ITaskPropertyOverride
	{
		/// <summary>
		/// The deadline shown for the task, or null for the task's own.
		/// </summary>
		DateTime? Deadline { get; }

		/// <summary>
		/// The start shown for the task in the area, or null for the task's own.
		/// </summary>
		DateTime? GetStartDateTime( Task.DisplayArea displayArea );

		/// <summary>
		/// The end shown for the task in the area, or null for the task's own.
		/// </summary>
		DateTime? GetEndDateTime( Task.DisplayArea displayArea );

		/// <summary>
		/// The time up to which the task is complete in the area, or null for the task's own.
		/// </summary>
		DateTime? GetCompleteThrough( Task.DisplayArea displayArea );

		/// <summary>
		/// The percentage complete shown for the task in the area, or null for the task's own.
		/// </summary>
		float? GetPercentComplete( Task.DisplayArea displayArea );

		/// <summary>
		/// The duration of the task from the start, in working time or not, or null for the task's own.
		/// </summary>
		TimeSpan? GetDuration( DateTime start, bool workingTime, Task.DisplayArea displayArea );
	}

	#endregion // ITaskPropertyOverride
}
