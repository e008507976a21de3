// Stand-in: the tab library's TabLocation enum (namespace Infragistics.Win.UltraWinTabs, which no part
// declares), used by 064's ThemedTab to pick the side a tab item is drawn on.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>The side of a tab group on which the tab items stand.</summary>
	public enum TabLocation
	{
		Top,
		Bottom,
		Left,
		Right,
	}
}
