// Stand-in: the scroll bar library (namespace Infragistics.Win.UltraWinScrollBar, which no part declares):
// the scroll bar look that 003's Form1 and 031's panels set, the state of a scroll bar that 031's zoom panel
// pans with (read from the Windows Forms scroll properties of the client area), and the scroll bar element
// that no gesture starts on.
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinScrollBar
{
	public enum ScrollBarViewStyle { Default, Standard, Office2013, VisualStudio2013 }

	public class ScrollBarLook
	{
		public ScrollBarViewStyle ViewStyle { get; set; }
		public DefaultableBoolean ShowMinMaxButtons { get; set; }
		public AppearanceBase Appearance { get; set; }
		public AppearanceBase ButtonAppearance { get; set; }
		public AppearanceBase TrackAppearance { get; set; }
		public AppearanceBase ThumbAppearanceVertical { get; set; }

		/// <summary>The width of a vertical scroll bar: the system's.</summary>
		public int GetVerticalScrollBarWidthResolved(Control control)
		{
			return SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>The height of a horizontal scroll bar: the system's.</summary>
		public int GetHorizontalScrollBarHeightResolved(Control control)
		{
			return SystemInformation.HorizontalScrollBarHeight;
		}
	}

	/// <summary>The range and position of a scroll bar.</summary>
	public class ScrollBarInfo
	{
		private readonly ScrollProperties properties;

		public ScrollBarInfo(ScrollProperties properties)
		{
			this.properties = properties;
		}

		public int Minimum { get { return this.properties.Minimum; } }
		public int Maximum { get { return this.properties.Maximum; } }
		public int Value { get { return this.properties.Value; } }

		/// <summary>The largest value the thumb can be dragged to.</summary>
		public int MaximumDragValue { get { return System.Math.Max(this.properties.Minimum, this.properties.Maximum - this.properties.LargeChange + 1); } }

		public bool EnabledResolved { get { return this.properties.Enabled && this.properties.Visible; } }
	}

	/// <summary>The element of a scroll bar.</summary>
	public class ScrollBarUIElement : UIElement
	{
		public ScrollBarUIElement(UIElement parent) : base(parent) { }
	}
}
