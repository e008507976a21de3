/*
 * Lays out the spreadsheet control as a tree of UI elements. The control element stacks an
 * optional fixed-height formula bar over the spreadsheet area. The formula bar splits its strip
 * left to right into four parts. The area stacks the worksheet panes over a tab strip that has one
 * tab per worksheet. Every PositionChildElements copies the current children, clears the list, and
 * pulls matching elements back out of the copy through Reuse, keyed by type and a context object
 * such as a pane or worksheet, so existing elements survive a relayout and only missing ones are
 * created. The tab strip keeps measured tab widths until the font changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Controls.Grids.Core;
using Infragistics.Documents.Excel;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSpreadsheet.UIElements
{
	/// <summary>
	/// The control's element: the formula bar (when visible) over the spreadsheet area, which holds the panes
	/// of the active worksheet over the worksheet tabs.
	/// </summary>
	public class UltraSpreadsheetUIElement : ControlUIElementBase
	{
		/// <summary>
		/// Fixed pixel height of the formula bar strip, whatever the control's font.
		/// </summary>
		private const int FormulaBarHeight = 24;

		public UltraSpreadsheetUIElement(UltraSpreadsheet control) : base(control, control)
		{
			this.Spreadsheet = control;
		}

		public UltraSpreadsheet Spreadsheet { get; private set; }

		protected override void PositionChildElements()
		{
			// Snapshot of the old children. After Clear, Reuse takes matching elements out of this
			// copy, and anything still left in it is no longer a child.
			ArrayList oldElements = new ArrayList(this.ChildElements);
			this.ChildElements.Clear();
			Rectangle rect = this.RectInsideBorders;
			// When the bar is hidden, the area takes the whole inner rectangle and an old formula
			// bar element is simply not added again.
			if (this.Spreadsheet.FormulaBar.Visible)
			{
				UIElement formulaBar = Reuse(oldElements, typeof(FormulaBarUIElement), null) ?? new FormulaBarUIElement(this);
				formulaBar.Rect = new Rectangle(rect.X, rect.Y, rect.Width, FormulaBarHeight);
				this.ChildElements.Add(formulaBar);
				rect.Y += FormulaBarHeight;
				// Worked case: an inner height of 200 gives the bar 24, and the area starts 24
				// lower with height 176. With an inner height of 10 the bar still gets 24, and the
				// area height is clamped to 0 rather than going negative.
				rect.Height = Math.Max(0, rect.Height - FormulaBarHeight);
			}
			UIElement area = Reuse(oldElements, typeof(SpreadsheetAreaUIElement), null) ?? new SpreadsheetAreaUIElement(this);
			area.Rect = rect;
			this.ChildElements.Add(area);
		}

		/// <summary>
		/// Takes the old element of the given type whose context matches out of the list, so each
		/// old element is handed back at most once. A reused element has its own children marked
		/// for positioning again, because its rectangle may change. Returns null when nothing
		/// matches, and every caller answers that by creating a new element.
		/// </summary>
		internal static UIElement Reuse(ArrayList oldElements, Type type, object context)
		{
			UIElement element = UIElement.ExtractExistingElement(oldElements, type, true, context);
			if (element != null)
				element.DirtyChildElements(false);
			return element;
		}
	}

	/// <summary>The formula bar: name box, splitter, buttons and formula text box from left to right.</summary>
	public class FormulaBarUIElement : UIElement
	{
		private const int SplitterWidth = 4, ButtonsWidth = 60;

		public FormulaBarUIElement(UIElement parent) : base(parent) { }

		protected override void PositionChildElements()
		{
			UltraSpreadsheet control = ((UltraSpreadsheetUIElement)this.ControlElement).Spreadsheet;
			ArrayList oldElements = new ArrayList(this.ChildElements);
			this.ChildElements.Clear();
			Rectangle rect = this.Rect;
			// Running left edge: each part starts where the previous one ended.
			int x = rect.X;
			foreach (KeyValuePair<Type, int> part in new[]
			{
				new KeyValuePair<Type, int>(typeof(NameBoxUIElement), control.FormulaBar.NameBoxWidth),
				new KeyValuePair<Type, int>(typeof(NameBoxSplitterUIElement), SplitterWidth),
				new KeyValuePair<Type, int>(typeof(FormulaButtonsAreaUIElement), ButtonsWidth),
				new KeyValuePair<Type, int>(typeof(FormulaTextBoxUIElement), Math.Max(0, rect.Right - x)),
			})
			{
				// The Activator path needs each part type to have a public constructor taking the
				// parent UIElement, which all four part types declare.
				UIElement element = UltraSpreadsheetUIElement.Reuse(oldElements, part.Key, null) ?? (UIElement)Activator.CreateInstance(part.Key, this);
				// The text box takes whatever is left after the first three parts. Example: Rect X
				// 0, width 300, name box 100 gives name box 0–100, splitter 100–104, buttons
				// 104–164 and text box at 164 with width 136. With a 280 name box, x reaches 344,
				// past Right 300, so the text box width clamps to 0 while the first three parts
				// still reach beyond the bar.
				int width = part.Key == typeof(FormulaTextBoxUIElement) ? Math.Max(0, rect.Right - x) : part.Value;
				element.Rect = new Rectangle(x, rect.Y, width, rect.Height);
				this.ChildElements.Add(element);
				x += width;
			}
		}
	}

	public class NameBoxUIElement : UIElement { public NameBoxUIElement(UIElement parent) : base(parent) { } }
	public class NameBoxSplitterUIElement : UIElement { public NameBoxSplitterUIElement(UIElement parent) : base(parent) { } }
	public class FormulaButtonsAreaUIElement : UIElement { public FormulaButtonsAreaUIElement(UIElement parent) : base(parent) { } }
	public class FormulaTextBoxUIElement : UIElement { public FormulaTextBoxUIElement(UIElement parent) : base(parent) { } }
	public class SelectAllButtonUIElement : UIElement { public SelectAllButtonUIElement(UIElement parent) : base(parent) { } }
	public class TabAreaSplitterUIElement : UIElement { public TabAreaSplitterUIElement(UIElement parent) : base(parent) { } }
	public class InPlaceEditorBackgroundUIElement : UIElement { public InPlaceEditorBackgroundUIElement(UIElement parent) : base(parent) { } }

	/// <summary>The scroll region (a band of columns or rows) of a pane.</summary>
	public class SpreadsheetScrollRegionUIElement : UIElement
	{
		/// <summary>
		/// The scroll region object is stored as PrimaryContext, tying this element to that region.
		/// </summary>
		public SpreadsheetScrollRegionUIElement(UIElement parent, object scrollRegion) : base(parent) { this.PrimaryContext = scrollRegion; }
	}

	/// <summary>The validation message shown by the active cell; its size follows the control's font.</summary>
	public class InputMessageUIElement : UIElement
	{
		public InputMessageUIElement(UIElement parent) : base(parent) { }

		/// <summary>The font changed: the message is laid out again.</summary>
		internal void DirtyIdealSize()
		{
			this.DirtyChildElements(true);
		}
	}

	/// <summary>The panes of the active worksheet over its tabs.</summary>
	public class SpreadsheetAreaUIElement : UIElement
	{
		private const int TabAreaHeight = 22;
		/// <summary>
		/// One layout manager per area element, created with it. A relayout does not replace it.
		/// </summary>
		private readonly SpreadsheetAreaLayoutManager layoutManager = new SpreadsheetAreaLayoutManager();

		public SpreadsheetAreaUIElement(UIElement parent) : base(parent) { }

		internal SpreadsheetAreaLayoutManager LayoutManager { get { return this.layoutManager; } }

		/// <summary>The scroll bar that shows a scroll region's state.</summary>
		internal ScrollBarUIElement GetScrollBar(object scrollInfo)
		{
			foreach (UIElement child in this.ChildElements)
			{
				ScrollBarUIElement scrollBar = child as ScrollBarUIElement;
				// Only direct children are searched, and the match is by reference to the
				// ScrollBarInfo object. A null scrollInfo never matches, so the result is null
				// even if some scroll bar has no info. The first match wins.
				if (scrollBar != null && scrollInfo != null && scrollBar.ScrollBarInfo == scrollInfo)
					return scrollBar;
			}
			return null;
		}

		/// <summary>The element of the cell editor in the in-place editor area, if the active cell shows one.</summary>
		internal EmbeddableUIElementBase GetCellEditorElement()
		{
			// Two-step search: find the in-place editor background anywhere below the area, then
			// the first embeddable element below it. If either is missing, the result is null.
			UIElement background = this.GetDescendant(typeof(InPlaceEditorBackgroundUIElement));
			return background == null ? null : background.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;
		}

		protected override void PositionChildElements()
		{
			UltraSpreadsheet control = ((UltraSpreadsheetUIElement)this.ControlElement).Spreadsheet;
			ArrayList oldElements = new ArrayList(this.ChildElements);
			this.ChildElements.Clear();
			Rectangle rect = this.Rect;
			// The panes take everything except the bottom 22 pixels. With a height of 15 the panes
			// get 0, and the tab area below gets all 15.
			Rectangle panesRect = new Rectangle(rect.X, rect.Y, rect.Width, Math.Max(0, rect.Height - TabAreaHeight));
			// Every pane element receives the same panes rectangle. Each pane's
			// Implementation.Panel is pointed at its element on every layout, so the pane refers
			// to the current element even when a new one was just created.
			foreach (SpreadsheetPane pane in control.Panes)
			{
				// Old pane elements are looked up by pane as context, so each pane gets back its
				// own element rather than another pane's.
				UIElement paneElement = UltraSpreadsheetUIElement.Reuse(oldElements, typeof(SpreadsheetPaneUIElement), pane) ?? new SpreadsheetPaneUIElement(this, pane);
				paneElement.Rect = panesRect;
				pane.Implementation.Panel = paneElement;
				this.ChildElements.Add(paneElement);
			}
			UIElement tabArea = UltraSpreadsheetUIElement.Reuse(oldElements, typeof(TabItemAreaUIElement), null) ?? new TabItemAreaUIElement(this);
			// The tab area fills from the bottom of the panes to the bottom of the area, normally
			// 22 pixels.
			tabArea.Rect = new Rectangle(rect.X, panesRect.Bottom, rect.Width, rect.Bottom - panesRect.Bottom);
			this.ChildElements.Add(tabArea);
		}
	}

	/// <summary>A pane of the active worksheet.</summary>
	public class SpreadsheetPaneUIElement : UIElement
	{
		public SpreadsheetPaneUIElement(UIElement parent, SpreadsheetPane pane) : base(parent) { this.PrimaryContext = pane; }
	}

	/// <summary>The layer of a pane that shows the cells' values.</summary>
	public static class SpreadsheetPaneCellValueLayer
	{
		public class CellValueContainerUIElement : UIElement
		{
			public CellValueContainerUIElement(UIElement parent) : base(parent) { }
		}

		/// <summary>The value of one cell.</summary>
		public class CellValueUIElement : UIElement
		{
			/// <summary>
			/// The cell is kept as PrimaryContext, and AddCellLocations later casts it back to use
			/// as the dictionary key.
			/// </summary>
			public CellValueUIElement(UIElement parent, Infragistics.Controls.Grids.Core.SpreadsheetCell cell) : base(parent) { this.PrimaryContext = cell; }

			/// <summary>Adds where this cell's text is, in the pane's coordinates.</summary>
			internal void AddCellLocations(Dictionary<Infragistics.Controls.Grids.Core.SpreadsheetCell, Infragistics.Portable.Rect> cellTextLocations, UIElement paneElement)
			{
				Rectangle rect = this.Rect;
				// Converts from control coordinates to pane coordinates. A cell at (150, 80) in a
				// pane at (100, 50) is recorded at (50, 30), with its size unchanged.
				rect.Offset(-paneElement.Rect.X, -paneElement.Rect.Y);
				// The indexer assignment overwrites an earlier entry for the same cell instead of
				// throwing on a duplicate key.
				cellTextLocations[(Infragistics.Controls.Grids.Core.SpreadsheetCell)this.PrimaryContext] = Infragistics.Controls.Grids.Core.SpreadsheetUtilities.ToPortable(rect);
			}
		}
	}

	/// <summary>The worksheet tabs, one per worksheet, as wide as their names.</summary>
	public class TabItemAreaUIElement : UIElement
	{
		/// <summary>
		/// Measured width per worksheet, kept across layouts so each sheet's name is measured once
		/// until DirtyFontMetrics clears the cache.
		/// </summary>
		private readonly Dictionary<Worksheet, int> tabWidths = new Dictionary<Worksheet, int>();

		public TabItemAreaUIElement(UIElement parent) : base(parent) { }

		internal void DirtyFontMetrics()
		{
			// Dropping every cached width forces all names to be measured again with the current
			// font on the next layout.
			this.tabWidths.Clear();
			this.DirtyChildElements(true);
		}

		protected override void PositionChildElements()
		{
			UltraSpreadsheet control = ((UltraSpreadsheetUIElement)this.ControlElement).Spreadsheet;
			ArrayList oldElements = new ArrayList(this.ChildElements);
			this.ChildElements.Clear();
			Rectangle rect = this.Rect;
			int x = rect.X;
			// With no workbook, the old children have already been cleared, so the strip stays
			// empty.
			if (control.Workbook == null)
				return;
			foreach (Worksheet worksheet in control.Workbook.Worksheets)
			{
				int width;
				if (!this.tabWidths.TryGetValue(worksheet, out width))
					this.tabWidths[worksheet] = width = System.Windows.Forms.TextRenderer.MeasureText(worksheet.Name ?? string.Empty, control.Font).Width + 16;
				UIElement tab = UltraSpreadsheetUIElement.Reuse(oldElements, typeof(TabItemUIElement), worksheet) ?? new TabItemUIElement(this, worksheet);
				// Tabs are placed edge to edge from the left and are not clipped to the strip, so
				// a long list can extend past its right edge.
				tab.Rect = new Rectangle(x, rect.Y, width, rect.Height);
				this.ChildElements.Add(tab);
				x += width;
			}
		}
	}

	/// <summary>The tab of a worksheet.</summary>
	public class TabItemUIElement : UIElement
	{
		public TabItemUIElement(UIElement parent, Worksheet worksheet) : base(parent) { this.PrimaryContext = worksheet; }

		internal void DirtyTextMeasure(bool invalidate)
		{
			// Inside a tab strip, the whole strip's width cache is dropped and laid out again,
			// because each tab's width moves every later tab. The invalidate flag is passed on
			// only when the tab has another parent.
			TabItemAreaUIElement area = this.Parent as TabItemAreaUIElement;
			if (area != null)
				area.DirtyFontMetrics();
			else
				this.DirtyChildElements(invalidate);
		}

		/// <summary>The colors of a tab: the active one's, else the selected one's, else the hot one's, else the plain one's.</summary>
		internal static void GetResourceIds(bool isActive, bool isSelected, bool isMouseOver, out SpreadsheetResourceId backgroundResourceId, out SpreadsheetResourceId foregroundResourceId)
		{
			// Checked in priority order. A tab that is both active and under the mouse gets the
			// active colors, and one that is selected and hot gets the selected colors.
			if (isActive)
			{
				backgroundResourceId = SpreadsheetResourceId.ActiveTabBackground;
				foregroundResourceId = SpreadsheetResourceId.ActiveTabForeground;
			}
			else if (isSelected)
			{
				backgroundResourceId = SpreadsheetResourceId.SelectedTabBackground;
				foregroundResourceId = SpreadsheetResourceId.SelectedTabForeground;
			}
			else if (isMouseOver)
			{
				backgroundResourceId = SpreadsheetResourceId.HotTabBackground;
				foregroundResourceId = SpreadsheetResourceId.HotTabForeground;
			}
			else
			{
				backgroundResourceId = SpreadsheetResourceId.TabBackground;
				foregroundResourceId = SpreadsheetResourceId.TabForeground;
			}
		}
	}

	/// <summary>The title or label of a chart: formatted text over its fill, inside its border.</summary>
	public class ChartTextControl
	{
		public ParsedFormattedTextValue FormattedValue { get; set; }
		/// <summary>
		/// Called with a rectangle to get the brush, so the fill can depend on the bounds being
		/// drawn.
		/// </summary>
		public Func<Rectangle, Brush> GetBackground { get; set; }
		public Func<Rectangle, Pen> GetBorderPen { get; set; }
		public float BorderPenThickness { get; set; }
		public bool WrapText { get; set; }
		public Color BackColor { get; set; }
		public TextRenderingMode TextRenderingMode { get; set; }
	}
}
