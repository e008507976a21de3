// Stand-in: the workbook classes 059's UltraSpreadsheet calls beyond what part 040's workbook model holds
// (colors, fonts, fills, tables and the chart text areas of namespace Infragistics.Documents.Excel and its
// Charts namespace). They keep the values they are given; a color resolves to itself or, when automatic, to black.
using System.Drawing;

namespace Infragistics.Documents.Excel
{
	public enum ExcelDefaultableBoolean { Default, True, False }
	public enum FontUnderlineStyle { None, Single, Double, SingleAccounting, DoubleAccounting }
	public enum FontSuperscriptSubscriptStyle { None, Superscript, Subscript }
	public enum BorderLineStyle { None, Thin, Medium, Thick, Dashed, Dotted, Double }
	public enum HorizontalCellAlignment { General, Left, Center, Right, Justify }
	public enum FormatConditionIconSet { IconSet3Arrows, IconSet3TrafficLights1, IconSet3Symbols, IconSet4Rating, IconSet5Quarters }

	/// <summary>A color of the workbook: a set color, or automatic (an empty color).</summary>
	public class WorkbookColorInfo
	{
		private readonly Color color;

		public WorkbookColorInfo(Color color) { this.color = color; }

		public bool IsAutomatic { get { return this.color.IsEmpty; } }

		public Color GetResolvedColor(Workbook workbook) { return this.color.IsEmpty ? Color.Black : this.color; }

		public Color GetResolvedColorInternal(Workbook workbook, bool isForFill, bool isForeground) { return this.GetResolvedColor(workbook); }

		public override string ToString() { return this.color.IsEmpty ? "Automatic" : ColorTranslator.ToHtml(this.color); }
	}

	/// <summary>A fill of cells: its color.</summary>
	public class CellFill
	{
		public CellFill(WorkbookColorInfo color) { this.Color = color; }

		public WorkbookColorInfo Color { get; private set; }

		public override string ToString() { return this.Color == null ? string.Empty : this.Color.ToString(); }
	}

	/// <summary>A font of the workbook.</summary>
	public interface IWorkbookFont
	{
		string Name { get; }
		int Height { get; }
		WorkbookColorInfo ColorInfo { get; }
	}

	/// <summary>A font with the unset values taken from a default font.</summary>
	public class ResolvedWorkbookFont
	{
		public ResolvedWorkbookFont(IWorkbookFont font, IWorkbookFont defaultFont, Workbook workbook)
		{
			this.Name = font != null && font.Name != null ? font.Name : defaultFont != null ? defaultFont.Name : null;
			this.Height = font != null && font.Height > 0 ? font.Height : defaultFont != null ? defaultFont.Height : 0;
		}

		public string Name { get; private set; }
		public int Height { get; private set; }
	}

	/// <summary>A table of a worksheet.</summary>
	public class WorksheetTable
	{
		public WorksheetTable(string name) { this.Name = name; }

		public string Name { get; private set; }
	}

	public partial class WorkbookStyle
	{
		/// <summary>The format of the style's cells; the model keeps no font, so it has none.</summary>
		public WorkbookStyleFormat StyleFormat { get { return new WorkbookStyleFormat(); } }
	}

	public class WorkbookStyleFormat
	{
		public IWorkbookFont Font { get; set; }
	}
}

namespace Infragistics.Documents.Excel.Charts
{
	public abstract class ChartFillBase { }

	public class ChartSolidFill : ChartFillBase
	{
		public ChartSolidFill(WorkbookColorInfo color) { this.Color = color; }

		public WorkbookColorInfo Color { get; private set; }
	}

	public class ChartBorder
	{
		public BorderLineStyle LineStyle { get; set; }
		public double WidthInPoints { get; set; }
		public ChartFillBase Fill { get; set; }
	}

	/// <summary>A text area of a chart (a title or a label) with its text, font, fill and border.</summary>
	public abstract class ChartTextAreaBase
	{
		public Workbook Workbook { get; set; }
		public string Text { get; set; }
		public bool WrapText { get; set; }
		public HorizontalCellAlignment HorizontalAlignment { get; set; }
		public IWorkbookFont DefaultFont { get; set; }
		public ChartFillBase Fill { get; set; }
		public ChartFillBase FillResolved { get { return this.Fill; } }
		public ChartBorder Border { get; set; }
	}
}
