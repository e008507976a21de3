// Stand-in: the spreadsheet engine (namespace Infragistics.Controls.Grids.Core and its kin, which no part
// declares) that 059's UltraSpreadsheet is a shell over. Only the members 059 calls: the engine keeps the
// values the control sets and hands them back, holds the event handlers the control attaches, runs the
// commands it knows on its worksheet selection and answers the view questions from what it holds. It lays out,
// draws, edits and raises nothing of its own.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Documents.Excel;
using Infragistics.Portable.Runtime;
using Infragistics.Undo;

namespace Infragistics.Controls.Grids.Core
{
	/// <summary>Base of the engine objects a control-side wrapper stands for.</summary>
	public class SpreadsheetObject : IWidgetInternalObject, INotifyPropertyChanged
	{
		public object ExternalObject { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string name)
		{
			this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}

		protected void Set<T>(ref T field, T value, string name)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			this.OnPropertyChanged(name);
		}
	}

	/// <summary>The engine of one spreadsheet view.</summary>
	public class Spreadsheet : SpreadsheetObject
	{
		private SpreadsheetCell activeCell;
		private Worksheet activeWorksheet;
		private bool allowAddWorksheet = true, allowDeleteWorksheet = true, areGridlinesVisible = true, areHeadersVisible = true;
		private Infragistics.Controls.Grids.SpreadsheetChartAdapterBase chartAdapter;
		private SpreadsheetEnterKeyNavigationDirection enterKeyNavigationDirection = SpreadsheetEnterKeyNavigationDirection.Down;
		private int fixedDecimalPlaceCount = 2, zoomLevel = 100;
		private bool isEnterKeyNavigationEnabled = true, isFixedDecimalEnabled, isInEndMode, isUndoEnabled = true, isFormulaBarVisible = true;
		private Worksheet[] selectedWorksheets;
		private SpreadsheetCellSelectionMode selectionMode;
		private PointF? validationInputMessagePosition;
		private UndoManager undoManager = new UndoManager();
		private Workbook workbook;
		private double nameBoxWidth;
		private SpreadsheetCellEditManager cellEditManager;
		private int initializing;

		public Spreadsheet()
		{
			this.ActivePane = new SpreadsheetPane(this);
			this.Panes = new ObservableCollection<SpreadsheetPane> { this.ActivePane };
			this.ActiveSelection = new SpreadsheetSelection(this);
			this.ActiveSelectionCellRangeFormat = new SpreadsheetCellRangeFormat();
			this.SheetManager = new SpreadsheetPaneManager(this);
			this.NameBoxItems = new ObservableCollection<string>();
			this.UseNewWorkbook();
		}

		public SpreadsheetCell ActiveCell
		{
			get { return this.activeCell; }
			set
			{
				if (this.activeCell == value)
					return;
				this.activeCell = value;
				// Setting the active cell here raises only PropertyChanged, never
				// ActiveCellChanged, which the real spreadsheet raises when the active cell moves.
				this.NameBoxValue = value.ToString();
				this.OnPropertyChanged("ActiveCell");
			}
		}

		public SpreadsheetPane ActivePane { get; private set; }
		public SpreadsheetSelection ActiveSelection { get; private set; }
		public SpreadsheetCellRangeFormat ActiveSelectionCellRangeFormat { get; private set; }
		public ObservableCollection<SpreadsheetPane> Panes { get; private set; }
		public SpreadsheetPaneManager SheetManager { get; private set; }

		/// <summary>The table of the active worksheet that holds the active cell; the workbook model keeps no tables.</summary>
		public WorksheetTable ActiveTable { get { return null; } }

		public Worksheet ActiveWorksheet
		{
			get { return this.activeWorksheet; }
			// A worksheet change raises only PropertyChanged here. ActiveWorksheetChanged, which
			// the real spreadsheet raises, never fires from this stub.
			set { this.Set(ref this.activeWorksheet, value, "ActiveWorksheet"); }
		}

		public bool AllowAddWorksheet { get { return this.allowAddWorksheet; } set { this.Set(ref this.allowAddWorksheet, value, "AllowAddWorksheet"); } }
		public bool AllowDeleteWorksheet { get { return this.allowDeleteWorksheet; } set { this.Set(ref this.allowDeleteWorksheet, value, "AllowDeleteWorksheet"); } }
		public bool AreGridlinesVisible { get { return this.areGridlinesVisible; } set { this.Set(ref this.areGridlinesVisible, value, "AreGridlinesVisible"); } }
		public bool AreHeadersVisible { get { return this.areHeadersVisible; } set { this.Set(ref this.areHeadersVisible, value, "AreHeadersVisible"); } }

		public SpreadsheetCellEditMode CellEditMode
		{
			get { return this.IsInEditMode ? SpreadsheetCellEditMode.Edit : SpreadsheetCellEditMode.None; }
		}

		public Infragistics.Controls.Grids.SpreadsheetChartAdapterBase ChartAdapter { get { return this.chartAdapter; } set { this.Set(ref this.chartAdapter, value, "ChartAdapter"); } }
		public SpreadsheetEnterKeyNavigationDirection EnterKeyNavigationDirection { get { return this.enterKeyNavigationDirection; } set { this.Set(ref this.enterKeyNavigationDirection, value, "EnterKeyNavigationDirection"); } }
		public int FixedDecimalPlaceCount { get { return this.fixedDecimalPlaceCount; } set { this.Set(ref this.fixedDecimalPlaceCount, value, "FixedDecimalPlaceCount"); } }
		public bool IsEnterKeyNavigationEnabled { get { return this.isEnterKeyNavigationEnabled; } set { this.Set(ref this.isEnterKeyNavigationEnabled, value, "IsEnterKeyNavigationEnabled"); } }
		public bool IsFixedDecimalEnabled { get { return this.isFixedDecimalEnabled; } set { this.Set(ref this.isFixedDecimalEnabled, value, "IsFixedDecimalEnabled"); } }
		public bool IsInEndMode { get { return this.isInEndMode; } set { this.Set(ref this.isInEndMode, value, "IsInEndMode"); } }
		public bool IsUndoEnabled { get { return this.isUndoEnabled; } set { this.Set(ref this.isUndoEnabled, value, "IsUndoEnabled"); } }
		public bool IsFormulaBarVisible { get { return this.isFormulaBarVisible; } set { this.Set(ref this.isFormulaBarVisible, value, "IsFormulaBarVisible"); } }
		public Worksheet[] SelectedWorksheets { get { return this.selectedWorksheets; } set { this.Set(ref this.selectedWorksheets, value, "SelectedWorksheets"); } }
		public SpreadsheetCellSelectionMode SelectionMode { get { return this.selectionMode; } set { this.Set(ref this.selectionMode, value, "SelectionMode"); } }
		public PointF? ValidationInputMessagePosition { get { return this.validationInputMessagePosition; } set { this.Set(ref this.validationInputMessagePosition, value, "ValidationInputMessagePosition"); } }
		public int ZoomLevel { get { return this.zoomLevel; } set { this.Set(ref this.zoomLevel, value, "ZoomLevel"); } }
		public UndoManager UndoManager { get { return this.undoManager; } set { this.Set(ref this.undoManager, value, "UndoManager"); } }

		public Workbook Workbook
		{
			get { return this.workbook; }
			set
			{
				if (this.workbook == value)
					return;
				this.workbook = value;
				this.ActiveWorksheet = value != null && value.Worksheets.Count > 0 ? value.Worksheets[0] : null;
				this.OnPropertyChanged("Workbook");
			}
		}

		public bool IsInEditMode { get { return this.cellEditManager != null && this.cellEditManager.IsEditing; } }
		public bool IsRenamingWorksheet { get; private set; }

		/// <summary>The mouse operation that holds the capture; the stand-in runs none.</summary>
		public object MouseOperationWithCapture { get { return null; } }

		public ISpreadsheetView View { get; set; }
		public ISpreadsheetView ViewResolved { get { return this.View; } }
		public SpreadsheetResourceProvider ResourceProvider { get; set; }

		public double NameBoxWidth
		{
			get { return this.nameBoxWidth; }
			set
			{
				if (this.nameBoxWidth == value)
					return;
				this.nameBoxWidth = value;
				this.View?.OnNameBoxWidthChanged();
			}
		}

		public string NameBoxValue { get; private set; }
		public ObservableCollection<string> NameBoxItems { get; private set; }

		public SpreadsheetCellEditManager CellEditManager
		{
			get
			{
				if (this.cellEditManager == null && this.View != null)
					this.cellEditManager = this.View.CreateCellEditManager();
				return this.cellEditManager;
			}
		}

		public event EventHandler<SpreadsheetActiveCellChangedEventArgs> ActiveCellChanged;
		public event EventHandler<SpreadsheetActivePaneChangedEventArgs> ActivePaneChanged;
		public event EventHandler<SpreadsheetActiveTableChangedEventArgs> ActiveTableChanged;
		public event EventHandler<SpreadsheetActiveWorksheetChangedEventArgs> ActiveWorksheetChanged;
		public event EventHandler<SpreadsheetEditModeEnteredEventArgs> EditModeEntered;
		public event EventHandler<SpreadsheetEditModeEnteringEventArgs> EditModeEntering;
		public event EventHandler<SpreadsheetEditModeExitedEventArgs> EditModeExited;
		public event EventHandler<SpreadsheetEditModeExitingEventArgs> EditModeExiting;
		public event EventHandler<SpreadsheetEditModeValidationErrorEventArgs> EditModeValidationError;
		public event EventHandler<SpreadsheetEditRangePasswordNeededEventArgs> EditRangePasswordNeeded;
		public event EventHandler<SpreadsheetHyperlinkExecutingEventArgs> HyperlinkExecuting;
		public event EventHandler<SpreadsheetCommandExecutedEventArgs> ActionExecuted;
		public event EventHandler<SpreadsheetCommandExecutingEventArgs> ActionExecuting;
		public event EventHandler<SpreadsheetSelectionChangedEventArgs> SelectionChanged;
		public event EventHandler<SpreadsheetUserPromptDisplayingEventArgs> UserPromptDisplaying;
		public event EventHandler<SpreadsheetWorkbookDirtiedEventArgs> WorkbookDirtied;

		public void UseNewWorkbook()
		{
			Workbook newWorkbook = new Workbook();
			newWorkbook.Worksheets.Add("Sheet1");
			this.Workbook = newWorkbook;
		}

		public void BeginInit() { this.initializing++; }
		public void EndInit() { this.initializing--; }

		public object ExportVisualData() { return this.workbook; }

		/// <summary>The engine lays out nothing, so no point is over one of its items.</summary>
		public SpreadsheetHitTestResult HitTest(PointF point) { return null; }

		public string GetDefaultChartTitle(Infragistics.Documents.Excel.Charts.ChartTextAreaBase textArea) { return textArea.Text; }

		public bool TryExitEditMode(bool applyChanges)
		{
			return !this.IsInEditMode || this.cellEditManager.EndEdit(applyChanges);
		}

		public bool EndTabRenaming(bool applyChanges, bool a, bool b)
		{
			// Both flags are ignored, so renaming always ends as accepted and nothing is applied
			// or discarded. The real spreadsheet applies or cancels the typed name according to
			// applyChanges.
			this.IsRenamingWorksheet = false;
			return true;
		}

		/// <summary>Text typed outside edit mode starts editing the active cell with it.</summary>
		public bool ProcessTextInput(string text, bool fromIme)
		{
			if (this.CellEditManager == null || this.ActiveWorksheet == null)
				return false;
			return this.cellEditManager.BeginEdit(this.ActiveCell, false, text, false, false);
		}

		public bool ProcessMouseWheel(double lines, bool isControlPressed, bool isShiftPressed)
		{
			// Without Control this stub scrolls nothing and reports the wheel as unhandled, while
			// the real spreadsheet scrolls the pane. With Control, 3 lines take 15 from the zoom,
			// and the result is clamped to the range 10 to 400.
			if (!isControlPressed)
				return false;
			this.ZoomLevel = Math.Max(10, Math.Min(400, this.ZoomLevel - (int)(lines * 5)));
			return true;
		}

		public void OnNameBoxValueChanged(string value, bool shift, bool control)
		{
			SpreadsheetCell cell;
			if (SpreadsheetCell.TryParse(value, out cell))
				this.ActiveCell = cell;
			this.View?.OnNameBoxValueChanged();
		}

		public void DirtyCanUndoRedoState() { this.View?.NotifyCanExecuteChanged(); }

		public long GetCurrentState(SpreadsheetStates states, object parameter)
		{
			long state = 0;
			if (this.IsInEditMode) state |= (long)SpreadsheetStates.InEditMode;
			if (this.ActiveWorksheet != null) state |= (long)SpreadsheetStates.HasActiveWorksheet;
			return state & (long)states;
		}

		public Infragistics.Core.LongValue GetCurrentState(SpreadsheetCommandType command, object parameter)
		{
			return this.GetCurrentState(SpreadsheetStates.All, parameter);
		}

		public bool CanExecuteCommand(SpreadsheetCommandType command, object parameter, Infragistics.Core.LongValue state, bool checkView)
		{
			switch (command)
			{
				case SpreadsheetCommandType.InsertNewWorksheets: return this.AllowAddWorksheet && this.workbook != null;
				case SpreadsheetCommandType.DeleteWorksheets: return this.AllowDeleteWorksheet && this.workbook != null && this.workbook.Worksheets.Count > 1;
				default: return this.ActiveWorksheet != null;
			}
		}

		public void ExecuteCommand(SpreadsheetCommandType command, object parameter, object sourceElement)
		{
			this.ExecuteCommand(command, parameter, sourceElement, this.GetCurrentState(command, parameter));
		}

		public void ExecuteCommand(SpreadsheetCommandType command, object parameter, object sourceElement, Infragistics.Core.LongValue state)
		{
			if (!this.CanExecuteCommand(command, parameter, state, true))
				return;
			// Only InsertNewWorksheets does anything here. Every other command, DeleteWorksheets
			// included, passes the check and then changes nothing, whereas the real spreadsheet
			// carries the command out.
			switch (command)
			{
				case SpreadsheetCommandType.InsertNewWorksheets:
					this.ActiveWorksheet = this.workbook.Worksheets.Add("Sheet" + (this.workbook.Worksheets.Count + 1));
					break;
			}
		}

		public void ShowFilterDialogForTable(WorksheetTableColumn column, Dialogs.SpreadsheetFilterDialogOption option)
		{
			this.View?.ShowFilterDialog(new Dialogs.FilterDialogViewModel(this, column, -1, option));
		}

		public void ShowFilterDialogForWorksheet(int relativeColumnIndex, Dialogs.SpreadsheetFilterDialogOption option)
		{
			this.View?.ShowFilterDialog(new Dialogs.FilterDialogViewModel(this, null, relativeColumnIndex, option));
		}

		public void ShowTopOrBottomDialogForTable(WorksheetTableColumn column)
		{
			this.View?.ShowTopOrBottomDialog(new Dialogs.TopOrBottomDialogViewModel(this, column, -1));
		}

		public void ShowTopOrBottomDialogForWorksheet(int relativeColumnIndex)
		{
			this.View?.ShowTopOrBottomDialog(new Dialogs.TopOrBottomDialogViewModel(this, null, relativeColumnIndex));
		}

		/// <summary>The point, in the pane, below and right of the active cell where a keyboard context menu opens.</summary>
		public static PointF GetActiveCellKeyboardContextMenuPosition(SpreadsheetPane pane, bool rightToLeft)
		{
			// This stub always returns the pane's origin, whatever the active cell or direction,
			// instead of a point by the active cell.
			return PointF.Empty;
		}
	}

	/// <summary>A cell address: row and column index.</summary>
	public struct SpreadsheetCell : IEquatable<SpreadsheetCell>
	{
		public SpreadsheetCell(int row, int column) { this.Row = row; this.Column = column; }

		public int Row { get; private set; }
		public int Column { get; private set; }

		public bool Equals(SpreadsheetCell other) { return this.Row == other.Row && this.Column == other.Column; }
		public override bool Equals(object obj) { return obj is SpreadsheetCell && this.Equals((SpreadsheetCell)obj); }
		public override int GetHashCode() { return this.Row * 16384 + this.Column; }
		public static bool operator ==(SpreadsheetCell a, SpreadsheetCell b) { return a.Equals(b); }
		public static bool operator !=(SpreadsheetCell a, SpreadsheetCell b) { return !a.Equals(b); }

		/// <summary>The A1 address, as the name box shows it.</summary>
		public override string ToString()
		{
			string letters = string.Empty;
			for (int c = this.Column + 1; c > 0; c = (c - 1) / 26)
				letters = (char)('A' + (c - 1) % 26) + letters;
			return letters + (this.Row + 1);
		}

		public static bool TryParse(string address, out SpreadsheetCell cell)
		{
			cell = default(SpreadsheetCell);
			address = (address ?? string.Empty).Trim().ToUpperInvariant();
			int i = 0, column = 0, row;
			while (i < address.Length && address[i] >= 'A' && address[i] <= 'Z')
				column = column * 26 + (address[i++] - 'A' + 1);
			if (column == 0 || !int.TryParse(address.Substring(i), out row) || row < 1)
				return false;
			cell = new SpreadsheetCell(row - 1, column - 1);
			return true;
		}
	}

	public class SpreadsheetPane : SpreadsheetObject
	{
		public SpreadsheetPane(Spreadsheet spreadsheet)
		{
			this.ColumnScrollRegion = new SpreadsheetColumnScrollRegion(spreadsheet);
			this.RowScrollRegion = new SpreadsheetRowScrollRegion(spreadsheet);
		}

		/// <summary>The view's element that shows the pane.</summary>
		public object Panel { get; set; }
		public SpreadsheetColumnScrollRegion ColumnScrollRegion { get; private set; }
		public SpreadsheetRowScrollRegion RowScrollRegion { get; private set; }
	}

	public abstract class SpreadsheetScrollRegion : SpreadsheetObject
	{
		private readonly Spreadsheet spreadsheet;

		protected SpreadsheetScrollRegion(Spreadsheet spreadsheet) { this.spreadsheet = spreadsheet; }

		/// <summary>The zoom factor of the region (the spreadsheet's zoom level over 100).</summary>
		public double ZoomLevel { get { return this.spreadsheet.ZoomLevel / 100.0; } }

		/// <summary>The scroll state the view's scroll bar shows for the region.</summary>
		public object ScrollInfo { get; set; }
	}

	public class SpreadsheetColumnScrollRegion : SpreadsheetScrollRegion
	{
		public SpreadsheetColumnScrollRegion(Spreadsheet spreadsheet) : base(spreadsheet) { }
	}

	public class SpreadsheetRowScrollRegion : SpreadsheetScrollRegion
	{
		public SpreadsheetRowScrollRegion(Spreadsheet spreadsheet) : base(spreadsheet) { }
	}

	public class SpreadsheetSelection : SpreadsheetObject
	{
		public SpreadsheetSelection(Spreadsheet spreadsheet) { this.Spreadsheet = spreadsheet; }

		public Spreadsheet Spreadsheet { get; private set; }
	}

	/// <summary>The format of the selected cells, whose changes the control listens to.</summary>
	public class SpreadsheetCellRangeFormat : SpreadsheetObject
	{
	}

	public class SpreadsheetHitTestResult : SpreadsheetObject
	{
	}

	/// <summary>The platform-neutral view of a spreadsheet; the control itself is its view here (ISpreadsheetView).</summary>
	public abstract class SpreadsheetView
	{
	}

	/// <summary>The panes, their layout and their resources for the active worksheet.</summary>
	public class SpreadsheetPaneManager
	{
		private readonly Spreadsheet spreadsheet;

		public SpreadsheetPaneManager(Spreadsheet spreadsheet) { this.spreadsheet = spreadsheet; }

		public double ZoomLevel { get { return this.spreadsheet.ZoomLevel / 100.0; } }

		public void SelectAllCells() { this.spreadsheet.ActiveCell = new SpreadsheetCell(0, 0); }

		public void ReleaseResources() { }
	}

	/// <summary>The cell being edited, its format and its text.</summary>
	public class SpreadsheetCellEditInfo
	{
		public SpreadsheetCellEditInfo(SpreadsheetCell cell) { this.Cell = cell; this.Format = new SpreadsheetEditFormat(); }

		public SpreadsheetCell Cell { get; private set; }
		public SpreadsheetEditFormat Format { get; private set; }
		public string Text { get; set; }
	}

	/// <summary>The resolved font of the cell being edited.</summary>
	public class SpreadsheetEditFormat
	{
		public ExcelDefaultableBoolean FontBoldResolved { get; set; }
		public ExcelDefaultableBoolean FontItalicResolved { get; set; }
		public ExcelDefaultableBoolean FontStrikeoutResolved { get; set; }
		public FontUnderlineStyle FontUnderlineStyleResolved { get; set; }
		public FontSuperscriptSubscriptStyle FontSuperscriptSubscriptStyleResolved { get; set; }
		public string FontNameResolved { get; set; }
		public int FontHeightResolved { get; set; }
		public WorkbookColorInfo FontColorInfoResolved { get; set; }
	}

	/// <summary>Edits the active cell; the view's manager shows the editor.</summary>
	public abstract class SpreadsheetCellEditManager
	{
		protected SpreadsheetCellEditManager(Spreadsheet spreadsheet) { this.Spreadsheet = spreadsheet; }

		public Spreadsheet Spreadsheet { get; private set; }
		public SpreadsheetPaneManager SheetManager { get { return this.Spreadsheet.SheetManager; } }
		public SpreadsheetCellEditInfo EditInfo { get; private set; }
		public bool IsEditing { get { return this.EditInfo != null; } }

		public bool BeginEdit(SpreadsheetCell cell, bool fromIme, string initialText, bool a, bool b)
		{
			if (this.EditInfo != null)
				return true;
			this.EditInfo = new SpreadsheetCellEditInfo(cell) { Text = initialText };
			if (!this.OnBeginEdit(initialText))
				this.EditInfo = null;
			return this.EditInfo != null;
		}

		public bool EndEdit(bool applyChanges)
		{
			if (this.EditInfo == null)
				return true;
			if (!this.OnEndEdit(applyChanges))
				return false;
			this.EditInfo = null;
			return true;
		}

		protected abstract bool OnBeginEdit(string initialText);
		protected abstract bool OnEndEdit(bool applyChanges);

		public virtual void OnFormulaBarGotFocus() { }
	}

	public abstract class SpreadsheetTabEditManager
	{
		protected SpreadsheetTabEditManager(Spreadsheet spreadsheet) { this.Spreadsheet = spreadsheet; }

		public Spreadsheet Spreadsheet { get; private set; }
	}

	/// <summary>Cached brushes, pens and fonts of one view.</summary>
	public abstract class SpreadsheetRenderCache
	{
	}

	public class SpreadsheetAreaLayoutManager
	{
	}

	/// <summary>A worksheet tab.</summary>
	public class SpreadsheetTabInfo
	{
		public SpreadsheetTabInfo(Worksheet worksheet) { this.Worksheet = worksheet; }

		public Worksheet Worksheet { get; private set; }
		public object Element { get; set; }
	}

	/// <summary>A filter button in a header cell.</summary>
	public class SpreadsheetDropDownButton
	{
		public int RowIndex { get; set; }
		public int ColumnIndex { get; set; }
		public Infragistics.Portable.Rect RenderBounds { get; set; }
	}

	/// <summary>The font the cell editor applies to its selection.</summary>
	public class EditModeWorkbookFontInfo
	{
		public ExcelDefaultableBoolean Bold { get; set; }
		public ExcelDefaultableBoolean Italic { get; set; }
		public ExcelDefaultableBoolean Strikeout { get; set; }
		public FontUnderlineStyle UnderlineStyle { get; set; }
		public FontSuperscriptSubscriptStyle SuperscriptSubscriptStyle { get; set; }
		public string Name { get; set; }
		public int Height { get; set; }
		public WorkbookColorInfo ColorInfo { get; set; }
	}

	/// <summary>Formatted text: its runs of text.</summary>
	public class IGFormattedTextDocument
	{
		public IGFormattedTextDocument(string text, IGTextAlignment alignment) { this.Text = text; this.Alignment = alignment; }

		public string Text { get; private set; }
		public IGTextAlignment Alignment { get; private set; }
	}

	public interface ISpreadsheetDialogServicesManager
	{
	}

	public class WorkbookDataObjectPastingEventArgs : EventArgs
	{
	}

	public enum SpreadsheetCellEditMode { None, Enter, Edit }
	public enum SpreadsheetCellExitModeAction { UpdateActiveCell, DiscardChanges }

	/// <summary>The colors the views draw with, by id: the tabs of the worksheets and their area.</summary>
	public enum SpreadsheetResourceId
	{
		TabBackground, TabForeground, SelectedTabBackground, SelectedTabForeground,
		ActiveTabBackground, ActiveTabForeground, HotTabBackground, HotTabForeground,
	}

	/// <summary>The colors of the resource ids: the system's colors.</summary>
	public class SpreadsheetResourceProvider
	{
		private readonly Dictionary<SpreadsheetResourceId, Color> colors = new Dictionary<SpreadsheetResourceId, Color>
		{
			{ SpreadsheetResourceId.TabBackground, SystemColors.Control }, { SpreadsheetResourceId.TabForeground, SystemColors.ControlText },
			{ SpreadsheetResourceId.SelectedTabBackground, SystemColors.Window }, { SpreadsheetResourceId.SelectedTabForeground, SystemColors.ControlText },
			{ SpreadsheetResourceId.ActiveTabBackground, SystemColors.Window }, { SpreadsheetResourceId.ActiveTabForeground, SystemColors.HotTrack },
			{ SpreadsheetResourceId.HotTabBackground, SystemColors.ControlLight }, { SpreadsheetResourceId.HotTabForeground, SystemColors.ControlText },
		};

		public Color GetColor(SpreadsheetResourceId id) { return this.colors[id]; }
	}
	public enum SpreadsheetEnterKeyNavigationDirection { Down, Right, Up, Left }
	public enum SpreadsheetCellSelectionMode { Normal, ExtendSelection, AddToSelection }
	public enum SpreadsheetActiveCellUpdateMode { Synchronous, Asynchronous }
	public enum SpreadsheetDialogResult { None, OK, Cancel }
	public enum SpreadsheetSelectionContextMenuArea { Cell, Row, Column, TableCell }
	public enum SpreadsheetContextMenuArea { Cell, Row, Column, TableCell, SelectAllButton, Tab, FormulaBarEditor, InPlaceEditor }
	public enum SpreadsheetContextMenuSubItem { InsertCells, DeleteCells }

	[Flags]
	public enum SpreadsheetStates : long
	{
		None = 0,
		InEditMode = 1,
		HasActiveWorksheet = 2,
		All = -1,
	}

	public enum SpreadsheetCommandType
	{
		Cut, Copy, Paste, ClearContents,
		InsertCells, InsertCellsShiftRight, InsertCellsShiftDown, InsertRows, InsertColumns,
		DeleteCells, DeleteCellsShiftLeft, DeleteCellsShiftUp, DeleteRows, DeleteColumns,
		HideColumns, UnhideColumns, AutoFitColumnWidth, HideRows, UnhideRows, AutoFitRowHeight,
		OpenHyperlink, RemoveHyperlinks,
		InsertNewWorksheets, DeleteWorksheets, RenameWorksheet, SelectAllWorksheets, UnselectWorksheets,
	}
}

namespace Infragistics.Controls.Grids.Core.Dialogs
{
	using Infragistics.Documents.Excel;

	public enum SpreadsheetFilterDialogOption { Custom, Equals, DoesNotEqual, GreaterThan, LessThan, Between }

	/// <summary>What a dialog edits and how it was closed.</summary>
	public abstract class SpreadsheetDialogViewModel
	{
		protected SpreadsheetDialogViewModel(Spreadsheet spreadsheet) { this.Spreadsheet = spreadsheet; }

		public Spreadsheet Spreadsheet { get; private set; }
		public SpreadsheetDialogResult DialogResult { get; set; }
	}

	public class FilterDialogViewModel : SpreadsheetDialogViewModel
	{
		public FilterDialogViewModel(Spreadsheet spreadsheet, WorksheetTableColumn column, int columnIndex, SpreadsheetFilterDialogOption option)
			: base(spreadsheet)
		{
			this.TableColumn = column;
			this.ColumnIndex = columnIndex;
			this.Option = option;
		}

		public WorksheetTableColumn TableColumn { get; private set; }
		public int ColumnIndex { get; private set; }
		public SpreadsheetFilterDialogOption Option { get; set; }
	}

	public class TopOrBottomDialogViewModel : SpreadsheetDialogViewModel
	{
		public TopOrBottomDialogViewModel(Spreadsheet spreadsheet, WorksheetTableColumn column, int columnIndex)
			: base(spreadsheet)
		{
			this.TableColumn = column;
			this.ColumnIndex = columnIndex;
		}

		public WorksheetTableColumn TableColumn { get; private set; }
		public int ColumnIndex { get; private set; }
	}

	public class SortDialogViewModel : SpreadsheetDialogViewModel
	{
		public SortDialogViewModel(Spreadsheet spreadsheet) : base(spreadsheet) { }
	}

	public class FormatCellsDialogViewModel : SpreadsheetDialogViewModel
	{
		public FormatCellsDialogViewModel(Spreadsheet spreadsheet) : base(spreadsheet) { }
	}
}

namespace Infragistics.Controls.Grids
{
	/// <summary>Makes the chart elements of the worksheets; none is set unless a caller sets one.</summary>
	public abstract class SpreadsheetChartAdapterBase
	{
	}
}

namespace Infragistics.Controls
{
	public enum IGTextAlignment { Left, Center, Right, Justify }
}

namespace Infragistics.Controls.Grids.Dialogs { }
namespace Infragistics.Controls.Grids.Primitives { }
namespace Infragistics.Controls.Events { }
namespace Infragistics.Controls.Menus { }
namespace Infragistics.Controls.LayoutEngine { }
namespace Infragistics.Undo.UltraWinSpreadsheet { }

namespace Infragistics.Collections
{
	using System.Collections;
	using System.Collections.Specialized;
	using Infragistics.Shared;

	/// <summary>
	/// A list of control-side objects over a list of engine objects: reading maps each engine item out, writing maps
	/// each control item in; the engine list's changes are raised again, and so are the property changes of the
	/// control items.
	/// </summary>
	public class SubObjectBaseAdapterCollection<TExternal, TInternal> : IList<TExternal>, INotifyCollectionChanged
		where TExternal : SubObjectBase
	{
		private readonly IList<TInternal> source;
		private readonly Func<TInternal, TExternal> toExternal;
		private readonly Func<TExternal, TInternal> toInternal;
		private readonly Action<PropChangeInfo> onItemPropChanged;
		private readonly SubObjectPropChangeEventHandler itemPropChangeHandler;

		public SubObjectBaseAdapterCollection(IList<TInternal> source, Func<TInternal, TExternal> toExternal, Func<TExternal, TInternal> toInternal, Action<PropChangeInfo> onItemPropChanged)
		{
			this.source = source;
			this.toExternal = toExternal;
			this.toInternal = toInternal;
			this.onItemPropChanged = onItemPropChanged;
			this.itemPropChangeHandler = info => this.onItemPropChanged(info);
			foreach (TInternal item in source)
				this.Hook(item, true);
			INotifyCollectionChanged notifier = source as INotifyCollectionChanged;
			if (notifier != null)
				notifier.CollectionChanged += this.OnSourceCollectionChanged;
		}

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.OldItems != null)
				foreach (TInternal item in e.OldItems)
					this.Hook(item, false);
			if (e.NewItems != null)
				foreach (TInternal item in e.NewItems)
					this.Hook(item, true);
			this.CollectionChanged?.Invoke(this, e);
		}

		private void Hook(TInternal item, bool hook)
		{
			TExternal external = this.toExternal(item);
			if (external == null)
				return;
			external.SubObjectPropChanged -= this.itemPropChangeHandler;
			if (hook)
				external.SubObjectPropChanged += this.itemPropChangeHandler;
		}

		public TExternal this[int index] { get { return this.toExternal(this.source[index]); } set { this.source[index] = this.toInternal(value); } }
		public int Count { get { return this.source.Count; } }
		public bool IsReadOnly { get { return this.source.IsReadOnly; } }
		public void Add(TExternal item) { this.source.Add(this.toInternal(item)); }
		public void Clear() { this.source.Clear(); }
		public bool Contains(TExternal item) { return this.source.Contains(this.toInternal(item)); }
		public void CopyTo(TExternal[] array, int arrayIndex) { foreach (TExternal item in this) array[arrayIndex++] = item; }
		public int IndexOf(TExternal item) { return this.source.IndexOf(this.toInternal(item)); }
		public void Insert(int index, TExternal item) { this.source.Insert(index, this.toInternal(item)); }
		public bool Remove(TExternal item) { return this.source.Remove(this.toInternal(item)); }
		public void RemoveAt(int index) { this.source.RemoveAt(index); }

		public IEnumerator<TExternal> GetEnumerator()
		{
			foreach (TInternal item in this.source)
				yield return this.toExternal(item);
		}

		IEnumerator IEnumerable.GetEnumerator() { return this.GetEnumerator(); }
	}
}

namespace Infragistics.Core
{
	/// <summary>A 64-bit state value handed between the engine's state queries and its commands.</summary>
	public struct LongValue
	{
		private readonly long value;

		private LongValue(long value) { this.value = value; }

		public static LongValue FromLong(long value) { return new LongValue(value); }

		public long ToLong() { return this.value; }

		public static implicit operator LongValue(long value) { return new LongValue(value); }
	}
}
