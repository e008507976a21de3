using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Describes the info element that displays the second line of text in the appointment area.
	/// </summary>
	public class CalendarDetailsAppointmentInfoUIElement : TextUIElement
	{
		#region Constructor

		/// <summary>
		/// Creates a new <b>CalendarDetailsAppointmentInfoUIElement</b>
		/// </summary>
		/// <param name="parent">Element that will contain this element.</param>
		public CalendarDetailsAppointmentInfoUIElement(CalendarDetailsAppointmentUIElement parent) : base(parent, string.Empty)
		{
			// Wrapping lets long appointment info use the header height it is given instead of
			// being clipped on one line.
			this.WrapText = true;
			this.MultiLine = true;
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
			// Resolves through the same header appearance as the time element, so the time and
			// info on the first line look alike.
			this.PrintControl.PrintDocument.ResolveCalDetailApptHeaderAppearance(ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance

		#endregion //Base overrides
	}
}
