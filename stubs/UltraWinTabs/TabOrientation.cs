// Stand-in: the tab library's TabOrientation enum (namespace Infragistics.Win.UltraWinTabs, which no part
// declares), the edge and direction of the tabs that 060's UltraTabControl lays out.
namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>Where a tab control's tabs stand and which way they run.</summary>
	public enum TabOrientation
	{
		Default,
		TopLeft,
		TopRight,
		BottomLeft,
		BottomRight,
		LeftTop,
		LeftBottom,
		RightTop,
		RightBottom,
	}
}
