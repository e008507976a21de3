namespace Infragistics.Win.UltraWinListView
{
	/// <summary>
	/// The base of the list view's columns, which <see cref="Design.IListViewDesignInfo"/> hands to its designer.
	/// </summary>
	public abstract class UltraListViewColumnBase : Infragistics.Shared.KeyedSubObjectBase
	{
	}
}
