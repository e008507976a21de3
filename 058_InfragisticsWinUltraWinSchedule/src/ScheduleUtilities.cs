using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	#region ScheduleUtilities

	/// <summary>
	/// Helpers of the schedule components for the forms and controls that host them.
	/// </summary>
	internal static class ScheduleUtilities
	{
		/// <summary>
		/// Returns the application's active form, or null when none of its forms is active.
		/// </summary>
		internal static Form ActiveForm
		{
			get { return Form.ActiveForm; }
		}
	}

	#endregion // ScheduleUtilities
}
