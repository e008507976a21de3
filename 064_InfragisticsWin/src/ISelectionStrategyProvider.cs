namespace Infragistics.Win
{
	/// <summary>
	/// An object that hands out the selection strategies of the items it owns (a grid band does, for its rows,
	/// cells and columns).
	/// </summary>
	public interface ISelectionStrategyProvider
	{
	}
}
