/*
 * Declares the public surface of the spreadsheet control over its engine: ids for change
 * notifications, action and state enums, and default key mappings. It also declares wrappers that
 * stand for engine objects. Each wrapper stores its engine object and sets that object's
 * ExternalObject back to itself, so a link exists in both directions. Event arguments wrap the
 * engine's arguments in the same way. Cancelable arguments keep their own Cancel flag, which is
 * copied to and from the engine's arguments.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Shared;
using Engine = Infragistics.Controls.Grids.Core;

namespace Infragistics.Win.UltraWinSpreadsheet
{
	/// <summary>The properties of the <see cref="UltraSpreadsheet"/> that a change notification names.</summary>
	public enum PropertyIds
	{
		/// <summary>
		/// The numeric values follow declaration order, so inserting a name in the middle shifts
		/// every later value.
		/// </summary>
		ActiveCell, ActivePane, ActiveSelection, ActiveSelectionCellRangeFormat, ActiveTable, ActiveWorksheet,
		AllowAddWorksheet, AllowDeleteWorksheet, AreGridlinesVisible, AreHeadersVisible, CellEditMode, ChartAdapter,
		EnterKeyNavigationDirection, FixedDecimalPlaceCount, IsEnterKeyNavigationEnabled, IsFixedDecimalEnabled,
		IsInEditMode, IsInEndMode, IsRenamingWorksheet, IsUndoEnabled, SelectedWorksheets, SelectionMode,
		ValidationInputMessagePosition, ZoomLevel, Panes, Font, CurrentState, Appearance, Appearances, BorderStyle,
		FormulaBar, ImageList, ImageTransparentColor, ScrollBarLook, SpreadsheetLook, UndoManager, Workbook,
		GesturesEnabled,
	}

	/// <summary>The properties of the <see cref="FormulaBar"/>.</summary>
	public enum FormulaBarPropertyIds
	{
		BorderStyle, BorderStyleNameBox, BorderStyleButtonsArea, BorderStyleFormulaTextBox, Expanded, Visible, NameBoxWidth,
	}

	/// <summary>The actions of the <see cref="UltraSpreadsheet"/>; each is the engine's command of the same value.</summary>
	public enum UltraSpreadsheetAction
	{
		/// <summary>
		/// The values follow declaration order. Their count also sizes the key mapping store at
		/// construction.
		/// </summary>
		Cut, Copy, Paste, ClearContents,
		InsertCells, InsertCellsShiftRight, InsertCellsShiftDown, InsertRows, InsertColumns,
		DeleteCells, DeleteCellsShiftLeft, DeleteCellsShiftUp, DeleteRows, DeleteColumns,
		HideColumns, UnhideColumns, AutoFitColumnWidth, HideRows, UnhideRows, AutoFitRowHeight,
		OpenHyperlink, RemoveHyperlinks,
		InsertNewWorksheets, DeleteWorksheets, RenameWorksheet, SelectAllWorksheets, UnselectWorksheets,
	}

	/// <summary>The states of the <see cref="UltraSpreadsheet"/>, as the engine reports them.</summary>
	[Flags]
	public enum UltraSpreadsheetState : long
	{
		/// <summary>
		/// Each state is a distinct bit so they can be combined. The type is long because the
		/// mapping base takes states as long.
		/// </summary>
		InEditMode = 1,
		HasActiveWorksheet = 2,
	}

	/// <summary>The part of the control that gets the keyboard.</summary>
	internal enum KeyboardFocusedObject { None, Cell, FormulaTextBox, NameBox, TabItem }

	public enum SpreadsheetCellEditMode { None, Enter, Edit }
	public enum SpreadsheetEnterKeyNavigationDirection { Down, Right, Up, Left }
	public enum SpreadsheetCellSelectionMode { Normal, ExtendSelection, AddToSelection }
	public enum SpreadsheetContextMenuArea { Cell, Row, Column, TableCell, SelectAllButton, Tab, FormulaBarEditor, InPlaceEditor }
	public enum SpreadsheetFilterDialogOption { Custom, Equals, DoesNotEqual, GreaterThan, LessThan, Between }

	/// <summary>The buttons of the worksheet tab area.</summary>
	internal enum TabAreaButtonType { FirstTab, PreviousTab, NextTab, LastTab, InsertWorksheet }

	/// <summary>The images the control draws on its buttons and menu items.</summary>
	internal enum CachedImages
	{
		FormulaBar_Expand, FormulaBar_Collapse, ContextMenu_Cut, ContextMenu_Copy, ContextMenu_Paste,
		ContextMenu_OpenHyperlink, ContextMenu_RemoveHyperlinks, ContextMenu_Delete,
	}

	/// <summary>The default keys of the <see cref="UltraSpreadsheet"/>: Ctrl+X, Ctrl+C and Ctrl+V cut, copy and paste, Delete clears the cells' contents.</summary>
	public class UltraSpreadsheetKeyActionMappings : KeyActionMappingsBase
	{
		/// <summary>
		/// The capacity is the number of declared actions, so adding an action enlarges it.
		/// </summary>
		public UltraSpreadsheetKeyActionMappings() : base(Enum.GetValues(typeof(UltraSpreadsheetAction)).Length)
		{
		}

		public override void LoadDefaultMappings()
		{
			// Every default mapping applies only while a worksheet is active and no cell is being
			// edited, so in edit mode these keys go to the editor.
			const UltraSpreadsheetState sheet = UltraSpreadsheetState.HasActiveWorksheet;
			const UltraSpreadsheetState editing = UltraSpreadsheetState.InEditMode;
			// Alt and Shift are disallowed and Ctrl is required. So Ctrl+X cuts, but Ctrl+Shift+X
			// matches no mapping.
			const SpecialKeys notCtrl = SpecialKeys.Alt | SpecialKeys.Shift;
			this.Add(new UltraSpreadsheetKeyActionMapping(Keys.X, UltraSpreadsheetAction.Cut, editing, sheet, notCtrl, SpecialKeys.Ctrl));
			this.Add(new UltraSpreadsheetKeyActionMapping(Keys.C, UltraSpreadsheetAction.Copy, editing, sheet, notCtrl, SpecialKeys.Ctrl));
			this.Add(new UltraSpreadsheetKeyActionMapping(Keys.V, UltraSpreadsheetAction.Paste, editing, sheet, notCtrl, SpecialKeys.Ctrl));
			// All special keys are disallowed and none is required, so only a bare Delete clears
			// the contents. Shift+Delete does nothing here.
			this.Add(new UltraSpreadsheetKeyActionMapping(Keys.Delete, UltraSpreadsheetAction.ClearContents, editing, sheet, SpecialKeys.All, SpecialKeys.None));
		}
	}

	public class UltraSpreadsheetKeyActionMapping : KeyActionMappingBase
	{
		/// <summary>
		/// The states are cast to long because the base stores them in that form.
		/// </summary>
		public UltraSpreadsheetKeyActionMapping(Keys keyCode, UltraSpreadsheetAction actionCode, UltraSpreadsheetState stateDisallowed, UltraSpreadsheetState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired)
			: base(keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired)
		{
		}
	}

	/// <summary>A cell of the active worksheet, by row and column.</summary>
	public struct SpreadsheetCell : IEquatable<SpreadsheetCell>
	{
		/// <summary>
		/// A default instance of this struct holds a default engine cell.
		/// </summary>
		private readonly Engine.SpreadsheetCell implementation;

		public SpreadsheetCell(int rowIndex, int columnIndex) : this(new Engine.SpreadsheetCell(rowIndex, columnIndex)) { }

		internal SpreadsheetCell(Engine.SpreadsheetCell implementation) { this.implementation = implementation; }

		public int RowIndex { get { return this.implementation.Row; } }
		public int ColumnIndex { get { return this.implementation.Column; } }
		internal Engine.SpreadsheetCell Implementation { get { return this.implementation; } }

		/// <summary>
		/// Equality and the hash code both come from the engine cell, so two cells built from the
		/// same row and column compare equal.
		/// </summary>
		public bool Equals(SpreadsheetCell other) { return this.implementation == other.implementation; }
		public override bool Equals(object obj) { return obj is SpreadsheetCell && this.Equals((SpreadsheetCell)obj); }
		public override int GetHashCode() { return this.implementation.GetHashCode(); }
		public override string ToString() { return this.implementation.ToString(); }
		public static bool operator ==(SpreadsheetCell a, SpreadsheetCell b) { return a.Equals(b); }
		public static bool operator !=(SpreadsheetCell a, SpreadsheetCell b) { return !a.Equals(b); }
	}

	/// <summary>Base of the control's objects that stand for an engine object.</summary>
	public abstract class SpreadsheetWrapper<T> : IWidgetExternalObject where T : Engine.SpreadsheetObject
	{
		private readonly T implementation;

		internal SpreadsheetWrapper(T implementation)
		{
			this.implementation = implementation;
			// Setting ExternalObject lets the engine return this wrapper wherever it hands back
			// the object.
			implementation.ExternalObject = this;
		}

		internal T Implementation { get { return this.implementation; } }

		/// <summary>
		/// The explicit implementation exposes the engine object through the interface only, not on
		/// the public type.
		/// </summary>
		object IWidgetExternalObject.InternalObject { get { return this.implementation; } }
	}

	/// <summary>A pane of the active worksheet.</summary>
	public class SpreadsheetPane : SubObjectBase, IWidgetExternalObject
	{
		private readonly Engine.SpreadsheetPane implementation;

		internal SpreadsheetPane(Engine.SpreadsheetPane implementation)
		{
			this.implementation = implementation;
			implementation.ExternalObject = this;
			// The scroll region wrappers are created once, here, and each of them also links
			// itself to its engine region.
			this.ColumnScrollRegion = new SpreadsheetPaneScrollRegion(implementation.ColumnScrollRegion);
			this.RowScrollRegion = new SpreadsheetPaneScrollRegion(implementation.RowScrollRegion);
		}

		internal Engine.SpreadsheetPane Implementation { get { return this.implementation; } }

		public SpreadsheetPaneScrollRegion ColumnScrollRegion { get; private set; }
		public SpreadsheetPaneScrollRegion RowScrollRegion { get; private set; }

		object IWidgetExternalObject.InternalObject { get { return this.implementation; } }
	}

	/// <summary>The column or row scroll region of a pane.</summary>
	public class SpreadsheetPaneScrollRegion : SpreadsheetWrapper<Engine.SpreadsheetScrollRegion>
	{
		internal SpreadsheetPaneScrollRegion(Engine.SpreadsheetScrollRegion implementation) : base(implementation) { }

		/// <summary>
		/// The value is read from the engine on every call, not cached.
		/// </summary>
		public double ZoomLevel { get { return this.Implementation.ZoomLevel; } }
	}

	/// <summary>The selected ranges of the active worksheet.</summary>
	public class SpreadsheetSelection : SpreadsheetWrapper<Engine.SpreadsheetSelection>
	{
		internal SpreadsheetSelection(Engine.SpreadsheetSelection implementation) : base(implementation) { }
	}

	/// <summary>The format of the selected cells.</summary>
	public class SpreadsheetCellRangeFormat : SpreadsheetWrapper<Engine.SpreadsheetCellRangeFormat>
	{
		internal SpreadsheetCellRangeFormat(Engine.SpreadsheetCellRangeFormat implementation) : base(implementation) { }
	}

	/// <summary>What is at a point of the control.</summary>
	public class SpreadsheetHitTestResult : SpreadsheetWrapper<Engine.SpreadsheetHitTestResult>
	{
		internal SpreadsheetHitTestResult(Engine.SpreadsheetHitTestResult implementation) : base(implementation) { }
	}

	/// <summary>A cell at a point, and its pane.</summary>
	public class SpreadsheetCellHitTestResult : SpreadsheetHitTestResult
	{
		/// <summary>
		/// The pane and cell are supplied by the caller, not read from the engine result.
		/// </summary>
		internal SpreadsheetCellHitTestResult(Engine.SpreadsheetHitTestResult implementation, SpreadsheetPane pane, SpreadsheetCell cell)
			: base(implementation)
		{
			this.Pane = pane;
			this.Cell = cell;
		}

		public SpreadsheetPane Pane { get; private set; }
		public SpreadsheetCell Cell { get; private set; }
	}

	/// <summary>Base of the control's event arguments that stand for the engine's.</summary>
	public abstract class SpreadsheetEventArgs : EventArgs, IWidgetExternalObject
	{
		private readonly Engine.SpreadsheetEventArgs implementation;

		internal SpreadsheetEventArgs(Engine.SpreadsheetEventArgs implementation)
		{
			this.implementation = implementation;
			// As with the wrappers, the engine arguments are linked back to this object.
			implementation.ExternalObject = this;
		}

		object IWidgetExternalObject.InternalObject { get { return this.implementation; } }
	}

	/// <summary>Base of the cancelable ones: the handlers' Cancel goes back to the engine.</summary>
	public abstract class SpreadsheetCancelableEventArgs : SpreadsheetEventArgs
	{
		internal SpreadsheetCancelableEventArgs(Engine.SpreadsheetCancelableEventArgs implementation) : base(implementation) { }

		/// <summary>
		/// Cancel is a separate flag on this object. The engine's flag only changes when
		/// CopyToInternalBaseClassInfo runs, so that call must come after the handlers for their
		/// choice to take effect.
		/// </summary>
		public bool Cancel { get; set; }

		/// <summary>
		/// Copying from the engine first lets handlers see a cancel that was already requested.
		/// </summary>
		internal void CopyFromInternalBaseClassInfo(Engine.SpreadsheetCancelableEventArgs e) { this.Cancel = e.Cancel; }
		internal void CopyToInternalBaseClassInfo(Engine.SpreadsheetCancelableEventArgs e) { e.Cancel = this.Cancel; }
	}

	/// <summary>
	/// Each of these classes only passes the engine arguments to the base, which makes the link
	/// back to them.
	/// </summary>
	public class SpreadsheetActiveCellChangedEventArgs : SpreadsheetEventArgs { internal SpreadsheetActiveCellChangedEventArgs(Engine.SpreadsheetActiveCellChangedEventArgs e) : base(e) { } }
	public class SpreadsheetActivePaneChangedEventArgs : SpreadsheetEventArgs { internal SpreadsheetActivePaneChangedEventArgs(Engine.SpreadsheetActivePaneChangedEventArgs e) : base(e) { } }
	public class SpreadsheetActiveTableChangedEventArgs : SpreadsheetEventArgs { internal SpreadsheetActiveTableChangedEventArgs(Engine.SpreadsheetActiveTableChangedEventArgs e) : base(e) { } }
	public class SpreadsheetActiveWorksheetChangedEventArgs : SpreadsheetEventArgs { internal SpreadsheetActiveWorksheetChangedEventArgs(Engine.SpreadsheetActiveWorksheetChangedEventArgs e) : base(e) { } }
	public class SpreadsheetEditModeEnteredEventArgs : SpreadsheetEventArgs { internal SpreadsheetEditModeEnteredEventArgs(Engine.SpreadsheetEditModeEnteredEventArgs e) : base(e) { } }
	public class SpreadsheetEditModeEnteringEventArgs : SpreadsheetCancelableEventArgs { internal SpreadsheetEditModeEnteringEventArgs(Engine.SpreadsheetEditModeEnteringEventArgs e) : base(e) { } }
	public class SpreadsheetEditModeExitedEventArgs : SpreadsheetEventArgs { internal SpreadsheetEditModeExitedEventArgs(Engine.SpreadsheetEditModeExitedEventArgs e) : base(e) { } }
	public class SpreadsheetEditModeExitingEventArgs : SpreadsheetCancelableEventArgs { internal SpreadsheetEditModeExitingEventArgs(Engine.SpreadsheetEditModeExitingEventArgs e) : base(e) { } }
	public class SpreadsheetEditModeValidationErrorEventArgs : SpreadsheetEventArgs { internal SpreadsheetEditModeValidationErrorEventArgs(Engine.SpreadsheetEditModeValidationErrorEventArgs e) : base(e) { } }
	public class SpreadsheetEditRangePasswordNeededEventArgs : SpreadsheetCancelableEventArgs { internal SpreadsheetEditRangePasswordNeededEventArgs(Engine.SpreadsheetEditRangePasswordNeededEventArgs e) : base(e) { } }
	public class SpreadsheetHyperlinkExecutingEventArgs : SpreadsheetCancelableEventArgs { internal SpreadsheetHyperlinkExecutingEventArgs(Engine.SpreadsheetHyperlinkExecutingEventArgs e) : base(e) { } }
	/// <summary>
	/// Performed and performing actions wrap the engine's command executed and executing arguments.
	/// </summary>
	public class SpreadsheetPerformedActionEventArgs : SpreadsheetEventArgs { internal SpreadsheetPerformedActionEventArgs(Engine.SpreadsheetCommandExecutedEventArgs e) : base(e) { } }
	public class SpreadsheetPerformingActionEventArgs : SpreadsheetCancelableEventArgs { internal SpreadsheetPerformingActionEventArgs(Engine.SpreadsheetCommandExecutingEventArgs e) : base(e) { } }
	public class SpreadsheetSelectionChangedEventArgs : SpreadsheetEventArgs { internal SpreadsheetSelectionChangedEventArgs(Engine.SpreadsheetSelectionChangedEventArgs e) : base(e) { } }
	public class SpreadsheetUserPromptDisplayingEventArgs : SpreadsheetEventArgs { internal SpreadsheetUserPromptDisplayingEventArgs(Engine.SpreadsheetUserPromptDisplayingEventArgs e) : base(e) { } }
	public class SpreadsheetWorkbookDirtiedEventArgs : SpreadsheetEventArgs { internal SpreadsheetWorkbookDirtiedEventArgs(Engine.SpreadsheetWorkbookDirtiedEventArgs e) : base(e) { } }

	/// <summary>A context menu of the control is about to open.</summary>
	public class SpreadsheetContextMenuOpeningEventArgs : EventArgs
	{
		/// <summary>
		/// Unlike the classes above, this wraps no engine object and has no link to the engine.
		/// Handlers receive the menu itself and can change it before it opens.
		/// </summary>
		public SpreadsheetContextMenuOpeningEventArgs(Infragistics.Win.IGControls.IGContextMenu contextMenu, SpreadsheetContextMenuArea area, object context)
		{
			this.ContextMenu = contextMenu;
			this.Area = area;
			this.Context = context;
		}

		public Infragistics.Win.IGControls.IGContextMenu ContextMenu { get; private set; }
		public SpreadsheetContextMenuArea Area { get; private set; }
		public object Context { get; private set; }
	}
}

namespace Infragistics.Win.UltraWinSpreadsheet
{
	/// <summary>The states of an element of the control that its appearance depends on.</summary>
	[Flags]
	internal enum States
	{
		/// <summary>
		/// Normal is zero, so it means no flag is set. Hot and Pressed together give 3.
		/// </summary>
		Normal = 0,
		Hot = 1,
		Pressed = 2,
	}
}
