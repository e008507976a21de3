using System;

namespace Infragistics.WebUI.UltraWebChart
{
	public partial class UltraChart
	{
		/// <summary>
		/// The handlers of the Updated event, which OnUpdated invokes.
		/// </summary>
		private EventHandler bu;
	}
}
