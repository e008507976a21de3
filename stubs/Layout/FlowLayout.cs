// Stand-in: the layout library's flow alignment (namespace Infragistics.Win.Layout, which no part
// declares), which 031's UltraFlowLayoutManager takes for its alignments.
namespace Infragistics.Win.Layout
{
	public enum DefaultableFlowLayoutAlignment { Default, Near, Center, Far, Left = Near, Top = Near, Right = Far, Bottom = Far }
}
