// Stand-in: a type of the grid (namespace Infragistics.Win.UltraWinGrid; the grid itself is absent): the style of the
// row selector header, as 058's Gantt grid settings keep it (Default resolves to ColumnChooserButton).
namespace Infragistics.Win.UltraWinGrid
{
	public enum RowSelectorHeaderStyle
	{
		Default,
		ColumnChooserButton,
	}
}
