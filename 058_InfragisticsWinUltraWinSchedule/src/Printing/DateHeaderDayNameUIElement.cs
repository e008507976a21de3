using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Describes an element that displays the day name in a <see cref="DateHeaderAreaUIElement"/>.
	/// </summary>
	public class DateHeaderDayNameUIElement : TextUIElement
	{
		#region Constructor

		/// <summary>
		/// Creates a new <b>DateHeaderDayNameUIElement</b>
		/// </summary>
		/// <param name="parent">Element that will contain this element.</param>
		public DateHeaderDayNameUIElement(DateHeaderAreaUIElement parent) : base(parent, string.Empty) { }

		#endregion //Constructor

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
			((DateHeaderAreaUIElement)this.parentElement).PrintDocument.ResolveDateHeaderDayAppearance(ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance

		#endregion //Base overrides
	}
}
