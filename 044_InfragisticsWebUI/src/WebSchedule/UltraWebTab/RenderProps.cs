namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	using System.Web.UI;

	/// <summary>
	/// Where the <see cref="ScrollButtons"/> of a tab strip live: the control whose designer is
	/// told of their changes, and whether its view state is being tracked.
	/// </summary>
	internal class RenderProps
	{
		internal Control owner;
		internal bool IsTrackingViewState;

		internal RenderProps( Control owner, bool isTrackingViewState )
		{
			this.owner = owner;
			this.IsTrackingViewState = isTrackingViewState;
		}
	}

	/// <summary>
	/// Where the scroll buttons of a tab strip are shown.
	/// </summary>
	public enum ScrollButtonsVisibility
	{
		/// <summary>Not shown.</summary>
		None,
		/// <summary>On the right of the tabs.</summary>
		OnRight
	}
}
