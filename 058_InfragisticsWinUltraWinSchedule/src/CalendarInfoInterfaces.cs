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
}
