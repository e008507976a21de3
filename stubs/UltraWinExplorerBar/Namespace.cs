// Stand-in: the explorer bar library's namespace (Infragistics.Win.UltraWinExplorerBar), which no part
// declares; 004's AppStylistRuntime.cs names it in a using directive and uses none of its types.
namespace Infragistics.Win.UltraWinExplorerBar
{
}
