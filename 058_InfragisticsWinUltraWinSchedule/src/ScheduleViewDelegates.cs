using System;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Handles the ActiveOwnerChanged events.
	/// </summary>
	public delegate void ActiveOwnerChangedHandler( object sender, ActiveOwnerChangedEventArgs e );

	/// <summary>
	/// Handles the ActiveOwnerChanging events.
	/// </summary>
	public delegate void ActiveOwnerChangingHandler( object sender, ActiveOwnerChangingEventArgs e );

	/// <summary>
	/// Handles the ActivityScrollButtonClicked events.
	/// </summary>
	public delegate void ActivityScrollButtonClickedHandler( object sender, ActivityScrollButtonClickedEventArgs e );

	/// <summary>
	/// Handles the ActivityScrollButtonToolTipDisplaying events.
	/// </summary>
	public delegate void ActivityScrollButtonToolTipDisplayingHandler( object sender, ActivityScrollButtonToolTipDisplayingEventArgs e );

	/// <summary>
	/// Handles the AppointmentToolTipDisplaying events.
	/// </summary>
	public delegate void AppointmentToolTipDisplayingHandler( object sender, AppointmentToolTipDisplayingEventArgs e );

	/// <summary>
	/// Handles the ColumnHeaderInitializing events.
	/// </summary>
	public delegate void ColumnHeaderInitializingHandler( object sender, ColumnHeaderInitializingEventArgs e );

	/// <summary>
	/// Handles the ColumnHeaderToolTipDisplaying events.
	/// </summary>
	public delegate void ColumnHeaderToolTipDisplayingHandler( object sender, ColumnHeaderToolTipDisplayingEventArgs e );

	/// <summary>
	/// Handles the DateNavigationButtonClicked events.
	/// </summary>
	public delegate void DateNavigationButtonClickedHandler( object sender, DateNavigationButtonClickedEventArgs e );

	/// <summary>
	/// Handles the DateTimeIntervalLabelToolTipDisplaying events.
	/// </summary>
	public delegate void DateTimeIntervalLabelToolTipDisplayingHandler( object sender, DateTimeIntervalLabelToolTipDisplayingEventArgs e );

	/// <summary>
	/// Handles the HolidayToolTipDisplaying events.
	/// </summary>
	public delegate void HolidayToolTipDisplayingHandler( object sender, HolidayToolTipDisplayingEventArgs e );

	/// <summary>
	/// Handles the OwnerHeaderToolTipDisplaying events.
	/// </summary>
	public delegate void OwnerHeaderToolTipDisplayingHandler( object sender, OwnerHeaderToolTipDisplayingEventArgs e );

	/// <summary>
	/// Handles the PrimaryIntervalChanged events.
	/// </summary>
	public delegate void PrimaryIntervalChangedHandler( object sender, PrimaryIntervalChangedEventArgs e );

	/// <summary>
	/// Handles the SelectedDateTimeRangeChanged events.
	/// </summary>
	public delegate void SelectedDateTimeRangeChangedHandler( object sender, SelectedDateTimeRangeChangedEventArgs e );

	/// <summary>
	/// Handles the SelectedDateTimeRangeChanging events.
	/// </summary>
	public delegate void SelectedDateTimeRangeChangingHandler( object sender, SelectedDateTimeRangeChangingEventArgs e );
	/// <summary>
	/// Handles the OwnerWidthChanged event of the day view.
	/// </summary>
	public delegate void OwnerWidthChangedHandler( object sender, EventArgs e );

	/// <summary>
	/// Returns the background color of the time slots of an owner (by its key) at a time of day.
	/// </summary>
	public delegate System.Drawing.Color SetupBackgroundColorHandler( object sender, string modalityKey, DateTime timeOfDay );
}
