// Stand-in for the outside scroll bar library (namespace Infragistics.Win.UltraWinScrollBar, which no part
// declares): the look that 003's live tile view and 065's update panel hand a scroll bar. It holds the view
// style, the min/max buttons choice and the appearances of the track, buttons and thumb, as set.
using Infragistics.Win;

namespace Infragistics.Win.UltraWinScrollBar
{
	public enum ScrollBarViewStyle { Default, Standard, Office2013, VisualStudio2013 }

	public class ScrollBarLook
	{
		public ScrollBarViewStyle ViewStyle { get; set; }
		public DefaultableBoolean ShowMinMaxButtons { get; set; }
		public AppearanceBase Appearance { get; set; }
		public AppearanceBase ButtonAppearance { get; set; }
		public AppearanceBase ThumbAppearanceVertical { get; set; }
		public AppearanceBase TrackAppearance { get; set; }
	}
}
