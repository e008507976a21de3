// Stand-in for the grid control (namespace Infragistics.Win.UltraWinGrid), whose engine no part holds: the
// override object (band- and layout-level settings that a band resolves) and the enums of its settings, as far
// as part 053 reads them. A setting counts as set (ShouldSerialize) when it differs from its default.
namespace Infragistics.Win.UltraWinGrid
{
	public enum RowLayoutCellNavigation { Default, Snaking, Adjacent }
	public enum ColumnSizingArea { Default, HeadersOnly, CellsOnly, EntireColumn }
	public enum SupportDataErrorInfo { Default, None, RowsOnly, CellsOnly, RowsAndCells }
	public enum FormulaRowIndexSource { Default, RowIndex, VisibleIndex, ListIndex }
	public enum FilterClearButtonLocation { Default, Row, RowAndCell }
	public enum FilterUIType { Default, HeaderIcons, FilterRow }
	public enum FixedRowIndicator { Default, None, Button }
	public enum FixedRowSortOrder { Default, Sorted, FixOrder }
	public enum FixedRowStyle { Default, Top, Bottom }
	public enum GroupBySummaryDisplayStyle { Default, Text, SummaryCells }

	/// <summary>Settings that a band takes over from its own override, else from the layout's.</summary>
	public class UltraGridOverride
	{
		/// <summary>
		/// Every setting here is a plain auto-property, so a value is neither checked against its
		/// enum nor reported as a change. The grid's override validates enum values and notifies
		/// the grid, which then redraws.
		/// </summary>
		public RowLayoutCellNavigation RowLayoutCellNavigationVertical { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleHeader { get; set; }
		public UIElementBorderStyle BorderStyleCardArea { get; set; }
		public UIElementBorderStyle BorderStyleTemplateAddRow { get; set; }
		public UIElementBorderStyle BorderStyleFilterRow { get; set; }
		public UIElementBorderStyle BorderStyleFilterCell { get; set; }
		public UIElementBorderStyle BorderStyleFilterOperator { get; set; }
		public UIElementBorderStyle BorderStyleSpecialRowSeparator { get; set; }
		public int TemplateAddRowSpacingAfter { get; set; }
		public int TemplateAddRowSpacingBefore { get; set; }
		public int FilterRowSpacingAfter { get; set; }
		public int FilterRowSpacingBefore { get; set; }
		public int FixedRowsLimit { get; set; }
		public int SequenceSummaryRow { get; set; } = -1;
		public int SequenceEmptyMessageRow { get; set; } = -1;
		public string FilterRowPrompt { get; set; }
		public string TemplateAddRowPrompt { get; set; }
		public ColumnSizingArea ColumnSizingArea { get; set; }
		public SupportDataErrorInfo SupportDataErrorInfo { get; set; }
		public FormulaRowIndexSource FormulaRowIndexSource { get; set; }
		public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
		public FilterUIType FilterUIType { get; set; }
		public FixedRowIndicator FixedRowIndicator { get; set; }
		public FixedRowSortOrder FixedRowSortOrder { get; set; }
		public FixedRowStyle FixedRowStyle { get; set; }
		public GroupBySummaryDisplayStyle GroupBySummaryDisplayStyle { get; set; }
		public bool ShouldSerializeTemplateAddRowSpacingAfter( ) { return this.TemplateAddRowSpacingAfter != 0; }
		public bool ShouldSerializeTemplateAddRowSpacingBefore( ) { return this.TemplateAddRowSpacingBefore != 0; }
		public bool ShouldSerializeFilterRowSpacingAfter( ) { return this.FilterRowSpacingAfter != 0; }
		public bool ShouldSerializeFilterRowSpacingBefore( ) { return this.FilterRowSpacingBefore != 0; }
		public bool ShouldSerializeFixedRowsLimit( ) { return this.FixedRowsLimit != 0; }
		public bool ShouldSerializeSequenceSummaryRow( ) { return this.SequenceSummaryRow != -1; }
		public bool ShouldSerializeSequenceEmptyMessageRow( ) { return this.SequenceEmptyMessageRow != -1; }
		public bool ShouldSerializeFilterRowPrompt( ) { return !string.IsNullOrEmpty( this.FilterRowPrompt ); }
		public bool ShouldSerializeTemplateAddRowPrompt( ) { return !string.IsNullOrEmpty( this.TemplateAddRowPrompt ); }
		public bool ShouldSerializeColumnSizingArea( ) { return this.ColumnSizingArea != ColumnSizingArea.Default; }
		public bool ShouldSerializeSupportDataErrorInfo( ) { return this.SupportDataErrorInfo != SupportDataErrorInfo.Default; }
		public bool ShouldSerializeFormulaRowIndexSource( ) { return this.FormulaRowIndexSource != FormulaRowIndexSource.Default; }
		public bool ShouldSerializeFilterClearButtonLocation( ) { return this.FilterClearButtonLocation != FilterClearButtonLocation.Default; }
		public bool ShouldSerializeFilterUIType( ) { return this.FilterUIType != FilterUIType.Default; }
		public bool ShouldSerializeFixedRowIndicator( ) { return this.FixedRowIndicator != FixedRowIndicator.Default; }
		public bool ShouldSerializeFixedRowSortOrder( ) { return this.FixedRowSortOrder != FixedRowSortOrder.Default; }
		public bool ShouldSerializeFixedRowStyle( ) { return this.FixedRowStyle != FixedRowStyle.Default; }
		public bool ShouldSerializeGroupBySummaryDisplayStyle( ) { return this.GroupBySummaryDisplayStyle != GroupBySummaryDisplayStyle.Default; }
	}
}
