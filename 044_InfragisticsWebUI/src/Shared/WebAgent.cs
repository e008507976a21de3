namespace Infragistics.WebUI.Shared
{
	using System;
	using System.Web.UI;

	/// <summary>
	/// The app styling agent of a control: gives its styles their roles and resolves its image
	/// paths.
	/// </summary>
	public class WebAgent
	{
		private Control owner;

		/// <summary>
		/// Creates the agent of the control.
		/// </summary>
		public WebAgent( Control owner, object styleInfo )
		{
			this.owner = owner;
		}
	}
}
