/*
 * Holds one legend entry's text together with its element, the chart control and the data context
 * it came from.
 */
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	internal class LegendItemInfo
	{
		internal string Text { get; set; }
		[WeakAttribute]
		internal UIElement LegendItem { get; set; }
		[WeakAttribute]
		internal Control Series { get; set; }
		[WeakAttribute]
		internal DataContext DataContext { get; set; }
	}
}
