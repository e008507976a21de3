#region Using directives

using System;
using Infragistics;

#endregion

namespace Infragistics.Win.UltraWinSchedule.Printing
{

	/// <summary>
	///  Provides data for the InitializeDayView event.
	/// </summary>
	/// <seealso cref="UltraSchedulePrintDocument.InitializeDayView"/>
	public class InitializeDayViewEventArgs : EventArgs
	{
		private UltraDayView dayView;
		
		public InitializeDayViewEventArgs(UltraDayView dayView)
		{
			this.dayView = dayView;
		}
		

		/// <summary>
		///  Represents the DayView control used to print the DayView.
		/// </summary>
		public UltraDayView Control
		{
			get { return this.dayView; }
		}
	}

	/// <summary>
	///  Provides data for the InitializeWeekView event.
	/// </summary>
	/// <seealso cref="UltraSchedulePrintDocument.InitializeWeekView"/>
	public class InitializeWeekViewEventArgs : EventArgs
	{
		private UltraWeekView dayView;

		public InitializeWeekViewEventArgs(UltraWeekView dayView)
		{
			this.dayView = dayView;
		}


		/// <summary>
		///  Represents the WeekView control used to print the WeekView.
		/// </summary>
		public UltraWeekView Control
		{
			get { return this.dayView; }
		}
	}
	
	/// <summary>
	///  Provides data for the InitializeMonthViewSingle event.
	/// </summary>
	/// <seealso cref="UltraSchedulePrintDocument.InitializeMonthViewSingle"/>
	public class InitializeMonthViewSingleEventArgs : EventArgs
	{
		private UltraMonthViewSingle dayView;
		
		public InitializeMonthViewSingleEventArgs(UltraMonthViewSingle dayView)
		{
			this.dayView = dayView;
		}
		

		/// <summary>
		///  Represents the MonthViewSingle control used to print the MonthViewSingle.
		/// </summary>
		public UltraMonthViewSingle Control
		{
			get { return this.dayView; }
		}
	}
	
	/// <summary>
	///  Provides data for the InitializeMonthViewMulti event.
	/// </summary>
	/// <seealso cref="UltraSchedulePrintDocument.InitializeMonthViewMulti"/>
	public class InitializeMonthViewMultiEventArgs : EventArgs
	{
		private UltraMonthViewMulti dayView;
		
		public InitializeMonthViewMultiEventArgs(UltraMonthViewMulti dayView)
		{
			this.dayView = dayView;
		}
		

		/// <summary>
		///  Represents the MonthViewMulti control used to print the MonthViewMulti.
		/// </summary>
		public UltraMonthViewMulti Control
		{
			get { return this.dayView; }
		}
	}

	/// <summary>
	/// Provides data for the InitializeTimelineView event.
	/// </summary>
	[InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public class InitializeTimelineViewEventArgs : EventArgs
	{
		/// <summary>
		/// Starts true, so the print control adjusts the primary interval unless a handler turns
		/// this off.
		/// </summary>
		private UltraTimelineView	timeLineView					= null;
		private bool				allowAdjustmentOfPrimaryInterval= true;
		private DateTimeInterval	adjustedPrimaryInterval			= null;

		public InitializeTimelineViewEventArgs(UltraTimelineView timeLineView)
		{
			this.timeLineView = timeLineView;
		}

		/// <summary>
		///  Represents the TimelineView control used to print the TimelineView.
		/// </summary>
		public UltraTimelineView Control
		{
			get { return this.timeLineView; }
		}

		/// <summary>
		/// Returns or sets a value that determines whether the primary inteval of records in the view
		/// is adjusted to multiples of the current Interval.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// By default the primary inteval of records in the view
		/// is adjusted to multiples of the current Interval.
		///</p>
		///</remarks>
		public bool AllowAdjustmentOfPrimaryInterval
		{
			get { return this.allowAdjustmentOfPrimaryInterval; }
			set { this.allowAdjustmentOfPrimaryInterval = value; }
		}

		/// <summary>
		/// Returns the DateTimeInterval for the primary time period adjusted by the control.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b>If AllowAdjustmentOfPrimaryInterval is True prior to the event firing
		/// the control will set this property with the adjusted primary time interval and it can then be used
		/// in the event handler as desired. If no adjustments need to be made this property will be null.
		///</p>
		///</remarks>
		public DateTimeInterval AdjustedPrimaryInterval
		{
			get { return this.adjustedPrimaryInterval; }
			// Only the control sets this; handlers can only read the adjusted interval.
			internal set 
			{ 
				this.adjustedPrimaryInterval = value; 
			}
		}
	}
}
