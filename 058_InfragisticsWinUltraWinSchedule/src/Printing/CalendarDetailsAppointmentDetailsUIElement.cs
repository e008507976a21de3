namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Describes the text area of the description of a calendar detail element.
	/// </summary>
	public class CalendarDetailsAppointmentDetailsUIElement : TextUIElement
	{
		#region Constructor

		/// <summary>
		/// Creates a new 'CalendarDetailsAppointmentDetailsUIElement'
		/// </summary>
		/// <param name="parent">Element that contains this element.</param>
		public CalendarDetailsAppointmentDetailsUIElement(CalendarDetailsAppointmentUIElement parent)
			: base(parent, string.Empty)
		{
			// The description can run to several lines, so it wraps within the width its parent
			// gives it.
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
			// Appearance comes from the print document rather than this element, so all
			// description areas on a page share one look; PrintControl is null if the element is
			// hosted by another control type.
			this.PrintControl.PrintDocument.ResolveCalDetailApptDescAppearance(ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance

		#endregion //Base overrides
	}
}
