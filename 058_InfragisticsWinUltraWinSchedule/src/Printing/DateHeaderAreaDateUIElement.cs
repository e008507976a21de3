using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Describes the element that displays the formatted date.
	/// </summary>
	public class DateHeaderAreaDateUIElement : TextUIElement
	{
		#region Constructor

		/// <summary>
		/// Creates a new <b>DateHeaderAreaDateUIElement</b>
		/// </summary>
		/// <param name="parent">Element that will contain this element.</param>
		public DateHeaderAreaDateUIElement(DateHeaderAreaUIElement parent) : base(parent, string.Empty) { }

		#endregion //Constructor
	}
}
