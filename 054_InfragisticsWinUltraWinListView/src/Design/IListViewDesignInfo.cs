/*
 * Contract that returns the columns for a view style and each column's resolved width.
 */
namespace Infragistics.Win.UltraWinListView.Design
{
    public interface IListViewDesignInfo
    {
        UltraListViewColumnBase[] GetColumns(UltraListViewStyle view);
        int GetColumnWidthResolved(UltraListViewColumnBase listColumn);
    }
}
