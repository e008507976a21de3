// Stand-in: the spreadsheet engine's view contract, event arguments, menu builder and helpers (namespace
// Infragistics.Controls.Grids.Core, which no part declares) as 059's UltraSpreadsheet calls them. The menu builder
// makes the items of each menu area through the view's own item factory and enables them by the engine's
// CanExecuteCommand; the helpers convert between the engine's and Windows Forms' geometry and text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Excel.Charts;

namespace Infragistics.Controls.Grids.Core
{
	/// <summary>What the engine asks of the control that shows it.</summary>
	public interface ISpreadsheetView
	{
		bool IsCellDropDownOpen { get; }
		bool IsInNameBox { get; }
		bool HasKeyboardFocusWithin { get; }
		bool IsScrollLockToggled { get; }
		SpreadsheetActiveCellUpdateMode UpdateEditorValueMode { get; }
		bool UsesLogicalPixels { get; }
		ISpreadsheetDialogServicesManager SpreadsheetDialogServicesManager { get; }

		object CreateChartTitleElement(ChartTextAreaBase textArea, object oldElement);
		SpreadsheetRenderCache CreateRenderCache();
		void AddCellTextLocations(Dictionary<SpreadsheetCell, Infragistics.Portable.Rect> cellTextLocations, SpreadsheetPane pane);
		void CloseMenu();
		SpreadsheetCellEditManager CreateCellEditManager();
		SpreadsheetTabEditManager CreateTabEditManager();
		bool Focus();
		SpreadsheetAreaLayoutManager GetLayoutManager();
		void NotifyCanExecuteChanged();
		void OnDataObjectPasting(WorkbookDataObjectPastingEventArgs args);
		void OnHasPendingChangeNotification();
		void OnNameBoxValueChanged();
		void OnNameBoxWidthChanged();
		void OnSheetManagerChanged(SpreadsheetPaneManager oldValue, SpreadsheetPaneManager newValue);
		void OnStateVerified();
		void RemeasureRootPanel();
		bool ShouldIncludeClipboardFormat(IDataObject dataObject, string dataFormat);
		bool ShouldCopyToClipboard(IDataObject dataObject, bool isDragDrop);
		bool ShowCellDropDown(SpreadsheetPane pane, Infragistics.Portable.Rect cellRect, List<string> dropdownItems, int initialSelectedIndex, Action<int> onSelected);
		void ShowSelectAllContextMenu(object context, PointF relativePoint);
		void ShowContextMenu(SpreadsheetPane pane, SpreadsheetSelectionContextMenuArea area, PointF relativePoint);
		void ShowContextMenu(SpreadsheetScrollRegion scrollRegion, PointF relativePoint);
		void ShowContextMenu(SpreadsheetTabInfo tab, PointF relativePoint);
		bool ShowFilterMenu(SpreadsheetPane pane, SpreadsheetDropDownButton button);
		DialogResult ShowMessageBox(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DialogResult defaultResult);
		void VerifyLayout();
		void ShowFilterDialog(Dialogs.FilterDialogViewModel filterDialogViewModel);
		void ShowTopOrBottomDialog(Dialogs.TopOrBottomDialogViewModel topOrBottomDialogViewModel);
		void ShowCustomSortDialog(Dialogs.SortDialogViewModel sortDialogViewModel, Action onClosed);
		void ShowFormatCellsDialog(Dialogs.FormatCellsDialogViewModel formatCellsDialogViewModel, Action<SpreadsheetDialogResult> onClosed);
		Infragistics.Portable.Rect GetRect(SpreadsheetScrollRegion scrollRegion);
		Infragistics.Portable.Rect GetPaneRect(SpreadsheetPane pane);
		void InitializeEditFont(EditModeWorkbookFontInfo fontInfo, bool selectionStartOnly);
		bool? BeforeExecuteCommand(SpreadsheetCommandType command, object commandParameter, object sourceElement);
	}

	public class SpreadsheetEventArgs : EventArgs, Infragistics.Portable.Runtime.IWidgetInternalObject
	{
		public object ExternalObject { get; set; }
	}

	public class SpreadsheetCancelableEventArgs : SpreadsheetEventArgs
	{
		public bool Cancel { get; set; }
	}

	public class SpreadsheetActiveCellChangedEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetActivePaneChangedEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetActiveTableChangedEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetActiveWorksheetChangedEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetEditModeEnteredEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetEditModeEnteringEventArgs : SpreadsheetCancelableEventArgs { }
	public class SpreadsheetEditModeExitedEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetEditModeExitingEventArgs : SpreadsheetCancelableEventArgs { }
	public class SpreadsheetEditModeValidationErrorEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetEditRangePasswordNeededEventArgs : SpreadsheetCancelableEventArgs { }
	public class SpreadsheetHyperlinkExecutingEventArgs : SpreadsheetCancelableEventArgs { }
	public class SpreadsheetCommandExecutedEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetCommandExecutingEventArgs : SpreadsheetCancelableEventArgs { }
	public class SpreadsheetSelectionChangedEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetUserPromptDisplayingEventArgs : SpreadsheetEventArgs { }
	public class SpreadsheetWorkbookDirtiedEventArgs : SpreadsheetEventArgs { }

	/// <summary>Builds the context menus of the spreadsheet through the view's item factory.</summary>
	public abstract class SpreadsheetMenuBuilder<T> where T : class
	{
		protected SpreadsheetMenuBuilder(Spreadsheet spreadsheet) { this.Spreadsheet = spreadsheet; }

		protected Spreadsheet Spreadsheet { get; private set; }

		protected abstract string AdjustMnemonics(string textWithMnemonics);
		protected abstract void AppendChild(T parent, T child);
		protected abstract void ClearItems(T parent);
		protected abstract T CreateCellColorMenuItem(bool isFilter, bool isChecked, CellFill fill);
		protected abstract T CreateChildItem(SpreadsheetCommandType action, SpreadsheetContextMenuSubItem parent);
		protected abstract T CreateFontColorMenuItem(bool isFilter, bool isChecked, WorkbookColorInfo color);
		protected abstract T CreateIconMenuItem(bool isFilter, bool isChecked, Tuple<FormatConditionIconSet, int?> icon);
		protected abstract T CreateItem(SpreadsheetCommandType action);
		protected abstract T CreateFilterItem(string caption, string action);
		protected abstract T CreateSeparator();
		protected abstract T CreateSubItem(SpreadsheetContextMenuSubItem subItemType, T[] childItems);
		protected abstract SpreadsheetCommandType? GetAction(T item);
		protected abstract string GetCustomAction(T item);
		protected abstract SpreadsheetContextMenuSubItem? GetSubItemType(T item);
		protected abstract IEnumerable<T> GetSubItems(T item);
		protected abstract bool GetIsChecked(T item);
		protected abstract bool GetIsEnabled(T item);
		protected abstract bool GetIsVisible(T item);
		protected abstract void SetItemCaption(T item, string newCaption);
		protected abstract void SetIsChecked(T item, bool isChecked);
		protected abstract void SetIsEnabled(T item, bool isEnabled);
		protected abstract void SetIsVisible(T item, bool isVisible);
		protected abstract bool IsSeparator(T item);

		private const string SortAscending = "SortAscending", SortDescending = "SortDescending", ClearFilter = "ClearFilter";

		private static readonly Dictionary<SpreadsheetContextMenuArea, SpreadsheetCommandType?[]> AreaItems = new Dictionary<SpreadsheetContextMenuArea, SpreadsheetCommandType?[]>
		{
			{ SpreadsheetContextMenuArea.Cell, new SpreadsheetCommandType?[] { SpreadsheetCommandType.Cut, SpreadsheetCommandType.Copy, SpreadsheetCommandType.Paste, null, SpreadsheetCommandType.ClearContents, null, SpreadsheetCommandType.OpenHyperlink, SpreadsheetCommandType.RemoveHyperlinks } },
			{ SpreadsheetContextMenuArea.TableCell, new SpreadsheetCommandType?[] { SpreadsheetCommandType.Cut, SpreadsheetCommandType.Copy, SpreadsheetCommandType.Paste, null, SpreadsheetCommandType.ClearContents } },
			{ SpreadsheetContextMenuArea.Row, new SpreadsheetCommandType?[] { SpreadsheetCommandType.Cut, SpreadsheetCommandType.Copy, SpreadsheetCommandType.Paste, null, SpreadsheetCommandType.InsertRows, SpreadsheetCommandType.DeleteRows, SpreadsheetCommandType.ClearContents, null, SpreadsheetCommandType.AutoFitRowHeight, SpreadsheetCommandType.HideRows, SpreadsheetCommandType.UnhideRows } },
			{ SpreadsheetContextMenuArea.Column, new SpreadsheetCommandType?[] { SpreadsheetCommandType.Cut, SpreadsheetCommandType.Copy, SpreadsheetCommandType.Paste, null, SpreadsheetCommandType.InsertColumns, SpreadsheetCommandType.DeleteColumns, SpreadsheetCommandType.ClearContents, null, SpreadsheetCommandType.AutoFitColumnWidth, SpreadsheetCommandType.HideColumns, SpreadsheetCommandType.UnhideColumns } },
			{ SpreadsheetContextMenuArea.SelectAllButton, new SpreadsheetCommandType?[] { SpreadsheetCommandType.Cut, SpreadsheetCommandType.Copy, SpreadsheetCommandType.Paste, null, SpreadsheetCommandType.ClearContents } },
			{ SpreadsheetContextMenuArea.Tab, new SpreadsheetCommandType?[] { SpreadsheetCommandType.InsertNewWorksheets, SpreadsheetCommandType.DeleteWorksheets, SpreadsheetCommandType.RenameWorksheet, null, SpreadsheetCommandType.SelectAllWorksheets, SpreadsheetCommandType.UnselectWorksheets } },
			{ SpreadsheetContextMenuArea.FormulaBarEditor, new SpreadsheetCommandType?[] { SpreadsheetCommandType.Cut, SpreadsheetCommandType.Copy, SpreadsheetCommandType.Paste } },
			{ SpreadsheetContextMenuArea.InPlaceEditor, new SpreadsheetCommandType?[] { SpreadsheetCommandType.Cut, SpreadsheetCommandType.Copy, SpreadsheetCommandType.Paste } },
		};

		/// <summary>The items of an area: its commands, with separators where the list has none.</summary>
		public T[] CreateMenuItems(SpreadsheetContextMenuArea area)
		{
			List<T> items = new List<T>();
			if (area == SpreadsheetContextMenuArea.Cell)
			{
				foreach (SpreadsheetContextMenuSubItem sub in new[] { SpreadsheetContextMenuSubItem.InsertCells, SpreadsheetContextMenuSubItem.DeleteCells })
				{
					SpreadsheetCommandType[] children = sub == SpreadsheetContextMenuSubItem.InsertCells
						? new[] { SpreadsheetCommandType.InsertCellsShiftRight, SpreadsheetCommandType.InsertCellsShiftDown, SpreadsheetCommandType.InsertRows, SpreadsheetCommandType.InsertColumns }
						: new[] { SpreadsheetCommandType.DeleteCellsShiftLeft, SpreadsheetCommandType.DeleteCellsShiftUp, SpreadsheetCommandType.DeleteRows, SpreadsheetCommandType.DeleteColumns };
					items.Add(this.CreateSubItem(sub, children.Select(c => this.CreateChildItem(c, sub)).ToArray()));
				}
				items.Add(this.CreateSeparator());
			}
			foreach (SpreadsheetCommandType? command in AreaItems[area])
				items.Add(command.HasValue ? this.CreateItem(command.Value) : this.CreateSeparator());
			return items.ToArray();
		}

		public T[] CreateFilterMenuItems()
		{
			return new[]
			{
				this.CreateFilterItem("Sort A to Z", SortAscending),
				this.CreateFilterItem("Sort Z to A", SortDescending),
				this.CreateSeparator(),
				this.CreateFilterItem("Clear Filter", ClearFilter),
			};
		}

		/// <summary>Enables each command item by whether the engine can run it now.</summary>
		public void InitializeItems(IEnumerable<T> items)
		{
			foreach (T item in items)
			{
				SpreadsheetCommandType? action = this.GetAction(item);
				if (action.HasValue)
					this.SetIsEnabled(item, this.Spreadsheet.CanExecuteCommand(action.Value, null, this.Spreadsheet.GetCurrentState(action.Value, null), true));
				this.InitializeItems(this.GetSubItems(item));
			}
		}

		public void InitializeFilterItems(IEnumerable<T> items, SpreadsheetCell cell)
		{
			foreach (T item in items)
			{
				string action = this.GetCustomAction(item);
				if (action != null)
					this.SetIsEnabled(item, this.Spreadsheet.ActiveWorksheet != null);
			}
		}

		/// <summary>Hides separators at either end and after another separator among the visible items.</summary>
		public void VerifyMenuSeparatorVisibility(IEnumerable<T> items)
		{
			T lastVisible = null;
			foreach (T item in items)
			{
				if (this.IsSeparator(item))
				{
					bool show = lastVisible != null && !this.IsSeparator(lastVisible);
					this.SetIsVisible(item, show);
					if (show)
						lastVisible = item;
				}
				else if (this.GetIsVisible(item))
					lastVisible = item;
			}
			if (lastVisible != null && this.IsSeparator(lastVisible))
				this.SetIsVisible(lastVisible, false);
		}

		protected bool IsFilterAction(string action)
		{
			return action == SortAscending || action == SortDescending || action == ClearFilter;
		}

		protected void InvokeFilterAction(string action, SpreadsheetCell cell)
		{
			this.Spreadsheet.ActiveCell = cell;
		}

		protected void InvokeColorAction(bool isFilter, object color, SpreadsheetCell cell)
		{
			this.Spreadsheet.ActiveCell = cell;
		}

		protected virtual string GetDefaultCaption(SpreadsheetCommandType command, SpreadsheetCell cell) { return SpreadsheetUtilities.GetCaption(command); }
		protected virtual string GetDefaultCaption(SpreadsheetCommandType command, SpreadsheetContextMenuSubItem parent) { return SpreadsheetUtilities.GetCaption(command); }
		protected virtual string GetDefaultCaption(SpreadsheetContextMenuSubItem subItemType) { return subItemType == SpreadsheetContextMenuSubItem.InsertCells ? "Insert" : "Delete"; }
		protected string GetDefaultCaption(CellFill fill) { return fill == null ? "No Fill" : fill.ToString(); }
		protected string GetDefaultCaption(WorkbookColorInfo color) { return color == null || color.IsAutomatic ? "Automatic" : color.ToString(); }
		protected string GetDefaultCaption(Tuple<FormatConditionIconSet, int?> icon) { return icon == null ? "No Icon" : icon.Item1 + " " + icon.Item2; }
	}

	/// <summary>Conversions and captions of the engine.</summary>
	public static class SpreadsheetUtilities
	{
		public static readonly bool? NullBool = null;

		public static IGTextAlignment ToIGTextAlignment(HorizontalCellAlignment alignment)
		{
			switch (alignment)
			{
				case HorizontalCellAlignment.Center: return IGTextAlignment.Center;
				case HorizontalCellAlignment.Right: return IGTextAlignment.Right;
				case HorizontalCellAlignment.Justify: return IGTextAlignment.Justify;
				default: return IGTextAlignment.Left;
			}
		}

		public static IGFormattedTextDocument CreateFormattedTextDocument(string text, IGTextAlignment alignment, ResolvedWorkbookFont defaultFont, bool displayPercentChangeAsDecimal)
		{
			return new IGFormattedTextDocument(text, alignment);
		}

		public static IGFormattedTextDocument CreateFormattedTextDocument(string text, Workbook workbook, IGTextAlignment alignment, ResolvedWorkbookFont defaultFont, bool displayPercentChangeAsDecimal)
		{
			return new IGFormattedTextDocument(text, alignment);
		}

		/// <summary>Turns the engine's '_' mnemonics into Windows Forms' '&amp;' ones.</summary>
		public static string AdjustMnemonics(string textWithMnemonics)
		{
			return textWithMnemonics == null ? null : textWithMnemonics.Replace("&", "&&").Replace('_', '&');
		}

		/// <summary>A swatch of a fill or color, or the image itself.</summary>
		public static Image CreateImage(Spreadsheet spreadsheet, object value, int width, int height)
		{
			Image image = value as Image;
			if (image != null)
				return image;
			Bitmap bitmap = new Bitmap(width, height);
			WorkbookColorInfo color = value as WorkbookColorInfo ?? (value is CellFill ? ((CellFill)value).Color : null);
			using (Graphics g = Graphics.FromImage(bitmap))
				g.Clear(color == null ? Color.Transparent : color.GetResolvedColor(spreadsheet.Workbook));
			return bitmap;
		}

		public static object GetIcon(Tuple<FormatConditionIconSet, int?> icon) { return icon; }

		public static Infragistics.Portable.Rect ToPortable(Rectangle rect) { return new Infragistics.Portable.Rect(rect.X, rect.Y, rect.Width, rect.Height); }

		public static Rectangle ToNative(Infragistics.Portable.Rect rect) { return Rectangle.Round((RectangleF)rect); }

		public static SpreadsheetSelectionContextMenuArea GetCellContextMenuArea(SpreadsheetSelection selection) { return SpreadsheetSelectionContextMenuArea.Cell; }

		internal static string GetCaption(SpreadsheetCommandType command)
		{
			string name = command.ToString();
			for (int i = name.Length - 1; i > 0; i--)
				if (char.IsUpper(name[i]))
					name = name.Insert(i, " ");
			return name;
		}
	}
}
