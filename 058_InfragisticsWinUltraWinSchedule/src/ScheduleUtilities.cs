using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	#region ScheduleUtilities

	/// <summary>
	/// Helpers of the schedule components for the forms and controls that host them.
	/// </summary>
	internal static partial class ScheduleUtilities
	{
		/// <summary>
		/// Returns the application's active form, or null when none of its forms is active.
		/// </summary>
		internal static Form ActiveForm
		{
			get { return Form.ActiveForm; }
		}

		/// <summary>
		/// Returns the control that holds <paramref name="control"/>, whose Controls a dialog swaps it in.
		/// </summary>
		internal static Control GetParent( Control control )
		{
			return control.Parent;
		}
	}

	#endregion // ScheduleUtilities
}
