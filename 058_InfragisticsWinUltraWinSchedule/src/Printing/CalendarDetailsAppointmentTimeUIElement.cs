using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Describes the element that displays the time range in the appointment area.
	/// </summary>
	public class CalendarDetailsAppointmentTimeUIElement : TextUIElement
	{
		#region Constructor

		/// <summary>
		/// Creates a new <b>CalendarDetailsAppointmentTimeUIElement</b>
		/// </summary>
		/// <param name="parent">Element that will contain this element.</param>
		public CalendarDetailsAppointmentTimeUIElement(CalendarDetailsAppointmentUIElement parent) : base(parent, string.Empty)
		{
		}

		#endregion //Constructor

		#region Private Properties

		private UltraSchedulePrintControl PrintControl { get { return this.Control as UltraSchedulePrintControl; } }

		#endregion //Private Properties

		#region Base overrides

		#region InitAppearance
		/// <summary>
		/// Initializes an AppearanceData structure with the resolved appearance of the associated UIElement
		/// </summary>
		/// <param name="appearance">
		/// An AppearanceData object that contains resolved appearance info. When overriding this method, use
		/// Association.ResolveAppearance to resolve the required properties in appearance.
		/// </param>
		/// <param name="requestedProps">Specifies which peroperties need to be resolved.</param>
		/// <seealso cref="Association.ResolveAppearance(ref AppearanceData, ref AppearancePropFlags)"/>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// Shares the header appearance with the info element on the same line; a null
			// PrintControl would throw here.
			this.PrintControl.PrintDocument.ResolveCalDetailApptHeaderAppearance(ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance

		#endregion //Base overrides
	}
}
