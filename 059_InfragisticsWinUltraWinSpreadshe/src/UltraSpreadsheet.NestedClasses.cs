/*
 * Routes touch-gesture events to their per-gesture handlers, tracks ISupportInitialize state and
 * passes it on to Implementation, and opens a cell editor when an IME composition begins. It also
 * holds nested helpers. A context menu builder turns spreadsheet commands into WinForms menu items
 * whose Tag records what a click should do: an action enum, a filter string, an (isFilter, value)
 * tuple or a sub-item type. A shared click handler reads that Tag back to dispatch. A drop-down
 * manager shows a value list beside a cell; the callback and zoom factor set in Show are used
 * while the list is open and the callback is cleared on close-up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Documents.Excel;
using Infragistics.Portable.Runtime;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Touch;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSpreadsheet
{
#pragma warning disable 1591

	public partial class UltraSpreadsheet : UltraControlBase, IWidgetExternalObject, Infragistics.Shared.IUltraLicensedComponent, Infragistics.Win.Touch.IGestureConsumer, Infragistics.Controls.Grids.Core.ISpreadsheetView, ISupportInitialize, IImageListProvider, Infragistics.Win.FormattedLinkLabel.IIMEHostControl
	{
		#region Fields

		private static readonly object EVENT_CONTEXTMENUOPENING = new object();

		#endregion //Fields

		#region Private Methods

		/// <summary>
		/// Each gesture id is forwarded to its handler with the arguments cast by "as", so a
		/// mismatched argument type reaches the handler as null; ids not listed here are ignored.
		/// </summary>
		internal void RaiseGestureEventInternal(GestureEventIds eventId, EventArgs eventArgs)
		{
			switch (eventId)
			{
				case GestureEventIds.GestureQueryStatus:
					OnGestureQueryStatus(eventArgs as GestureQueryStatusEventArgs);
					break;
				case GestureEventIds.GestureStarting:
					OnGestureStarting(eventArgs as GestureStartingEventArgs);
					break;
				case GestureEventIds.GestureCompleted:
					OnGestureCompleted(eventArgs as GestureCompletedEventArgs);
					break;
				case GestureEventIds.PanGesture:
					OnPanGesture(eventArgs as PanGestureEventArgs);
					break;
				case GestureEventIds.ZoomGesture:
					OnZoomGesture(eventArgs as ZoomGestureEventArgs);
					break;
				case GestureEventIds.RotateGesture:
					OnRotateGesture(eventArgs as RotateGestureEventArgs);
					break;
				case GestureEventIds.PressAndTapGesture:
					OnPressAndTapGesture(eventArgs as PressAndTapGestureEventArgs);
					break;
				case GestureEventIds.TwoFingerTapGesture:
					OnTwoFingerTapGesture(eventArgs as TwoFingerTapGestureEventArgs);
					break;
				case GestureEventIds.PressAndHoldGesture:
					OnPressAndHoldGesture(eventArgs as PressAndHoldGestureEventArgs);
					break;
			}
		}

		#endregion //Private Methods

		#region Initialization

		/// <summary>
		/// True only between BeginInit and EndInit.
		/// </summary>
		internal bool IsInitializing { get { return isInitializing; } }

		/// <summary>
		/// The flag is set before the virtual call so that an override, and
		/// Implementation.BeginInit, already see IsInitializing as true.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			this.isInitializing = true;
			this.OnBeginInit();
		}

		/// <summary>
		/// The flag is cleared before OnEndInit, so Implementation.EndInit runs with IsInitializing
		/// already false.
		/// </summary>
		void ISupportInitialize.EndInit()
		{
			this.isInitializing = false;
			this.OnEndInit();
		}

		protected virtual void OnBeginInit()
		{
			this.Implementation.BeginInit();
		}

		protected virtual void OnEndInit()
		{
			this.Implementation.EndInit();
		}

		#endregion //Initialization

		#region IIMEHostControl implementation

		/// <summary>
		/// When IME composition starts outside edit mode, the active cell is put into edit mode
		/// first, so the composed text goes into that cell's editor.
		/// </summary>
		void Infragistics.Win.FormattedLinkLabel.IIMEHostControl.OnRequestImeStartComposition()
		{
			if (!this.Implementation.IsInEditMode)
			{
				Infragistics.Controls.Grids.Core.SpreadsheetCellEditManager manager = this.Implementation.CellEditManager;

				manager.BeginEdit(this.Implementation.ActiveCell, true, null, false, false);

				// BeginEdit may leave the control out of edit mode, so the state is checked again
				// before any editor is used.
				if (this.Implementation.IsInEditMode)
				{
					WfSpreadsheetCellEditManager wfManager = manager as WfSpreadsheetCellEditManager;
					Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor editor;

					if (manager != null && wfManager.TryGetEditor(out editor))
					{
						editor.PerformAction(Infragistics.Win.FormattedLinkLabel.FormattedLinkEditorAction.StartIMEComposition, false, false);
					}
				}
			}
		}
		#endregion //IMEHostControl implementation

		#region Nested Classes

		#region IGContextMenuBuilder Class

		/// <summary>
		/// Supplies the WinForms side of the shared menu builder. Items are IGMenuItem instances,
		/// and their Tag carries the data that GetAction, GetCustomAction, GetSubItemType and
		/// OnContextMenuItemClick read back.
		/// </summary>
		private class IGContextMenuBuilder : Infragistics.Controls.Grids.Core.SpreadsheetMenuBuilder<MenuItem>
		{
			#region Fields

			/// <summary>
			/// Created once, so every item the builder makes shares the same delegate to
			/// OnContextMenuItemClick.
			/// </summary>
			private readonly EventHandler clickHandler;
			private readonly UltraSpreadsheet control;

			#endregion

			#region Constructor

			internal IGContextMenuBuilder(UltraSpreadsheet control) 
				: base(control.Implementation)
			{
				this.clickHandler = OnContextMenuItemClick;
				this.control = control;
			}

			#endregion

			#region Overrides

			protected override string AdjustMnemonics(string textWithMnemonics)
			{
				return Infragistics.Controls.Grids.Core.SpreadsheetUtilities.AdjustMnemonics(textWithMnemonics);
			}

			protected override void AppendChild(MenuItem parent, MenuItem child)
			{
				parent.MenuItems.Add(child);
			}

			protected override void ClearItems(MenuItem parent)
			{
				parent.MenuItems.Clear();
			}

			/// <summary>
			/// The swatch is a 16x16 image built from the fill, and the fill travels in the item's
			/// Tag tuple for the click handler.
			/// </summary>
			protected override MenuItem CreateCellColorMenuItem(bool isFilter, bool isChecked, CellFill fill)
			{
				string caption = this.GetDefaultCaption(fill);
				return this.CreateColorMenuItem(isFilter, isChecked, caption, Infragistics.Controls.Grids.Core.SpreadsheetUtilities.CreateImage(this.Spreadsheet, fill, 16, 16), fill);
			}

			protected override MenuItem CreateChildItem(Infragistics.Controls.Grids.Core.SpreadsheetCommandType action, Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem parent)
			{
				// A localized legacy caption wins; when it is null, the base caption for the
				// command within its parent sub-item is used.
				return this.CreateItem(action, this.GetLegacyWFCaption(action) ?? this.GetDefaultCaption(action, parent));
			}

			protected override MenuItem CreateFontColorMenuItem(bool isFilter, bool isChecked, Documents.Excel.WorkbookColorInfo color)
			{
				string caption = this.GetDefaultCaption(color);
				// A null or automatic color gets a caption but no swatch image.
				return this.CreateColorMenuItem(isFilter, isChecked, caption, color == null || color.IsAutomatic ? null : Infragistics.Controls.Grids.Core.SpreadsheetUtilities.CreateImage(this.Spreadsheet, color, 16, 16), color);
			}

			protected override MenuItem CreateIconMenuItem(bool isFilter, bool isChecked, Tuple<FormatConditionIconSet, int?> icon)
			{
				string caption = this.GetDefaultCaption(icon);
				return this.CreateColorMenuItem(isFilter, isChecked, caption, Infragistics.Controls.Grids.Core.SpreadsheetUtilities.CreateImage(this.Spreadsheet, Infragistics.Controls.Grids.Core.SpreadsheetUtilities.GetIcon(icon), 16, 16), icon);
			}

			protected override MenuItem CreateItem(Infragistics.Controls.Grids.Core.SpreadsheetCommandType action)
			{
				// Top-level items take their caption in the context of the active cell rather than
				// a parent sub-item.
				return this.CreateItem(action, this.GetDefaultCaption(action, this.Spreadsheet.ActiveCell));
			}

			protected override MenuItem CreateFilterItem(string caption, string action)
			{
				// Filter items carry their action as a string Tag, which the click handler checks
				// with IsFilterAction before invoking it.
				Win.IGControls.IGMenuItem item = new Win.IGControls.IGMenuItem(caption, this.clickHandler);
				item.Tag = action;
				return item;
			}

			protected override MenuItem CreateSeparator()
			{
				// The "-" text is also what IsSeparator tests to recognise separators.
				return new Win.IGControls.IGMenuItem("-");
			}

			protected override MenuItem CreateSubItem(Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem subItemType, MenuItem[] childItems)
			{
				string caption = this.GetDefaultCaption(subItemType);

				Infragistics.Win.IGControls.IGMenuItem menu = new Win.IGControls.IGMenuItem(caption);
				// Tagging the sub-item type lets GetSubItemType recover it from the menu item
				// later.
				menu.Tag = subItemType;

				foreach (var child in childItems)
				{
					menu.MenuItems.Add(child);
				}

				return menu;
			}

			protected override Infragistics.Controls.Grids.Core.SpreadsheetCommandType? GetAction(MenuItem item)
			{
				// Only items made by CreateItem carry an UltraSpreadsheetAction Tag. The double
				// cast reverses the cast in CreateItem, so for example Cut stored as
				// (UltraSpreadsheetAction)Cut comes back as Cut; other tags yield null.
				if (!(item.Tag is UltraSpreadsheetAction))
					return null;

				return (Infragistics.Controls.Grids.Core.SpreadsheetCommandType)(UltraSpreadsheetAction)item.Tag;
			}

			protected override string GetCustomAction(MenuItem item)
			{
				// Tags that are not strings, such as action enums or color tuples, give null here.
				var value = item.Tag as string;
				return value;
			}

			protected override Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem? GetSubItemType(MenuItem item)
			{
				if (!(item.Tag is Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem))
					return null;

				return (Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem)item.Tag;
			}

			/// <summary>
			/// A non-empty legacy resource string takes precedence over the base caption; an empty
			/// one is treated as missing.
			/// </summary>
			protected override string GetDefaultCaption(Infragistics.Controls.Grids.Core.SpreadsheetCommandType command, Infragistics.Controls.Grids.Core.SpreadsheetCell cell)
			{
				string caption = this.GetLegacyWFCaption(command);
				if (!string.IsNullOrEmpty(caption))
					return caption;

				return base.GetDefaultCaption(command, cell);
			}

			protected override string GetDefaultCaption(Infragistics.Controls.Grids.Core.SpreadsheetCommandType command, Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem parent)
			{
				string caption = this.GetLegacyWFCaption(command);
				if (!string.IsNullOrEmpty(caption))
					return caption;

				return base.GetDefaultCaption(command, parent);
			}

			protected override string GetDefaultCaption(Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem subItemType)
			{
				string caption = this.GetLegacyWFCaption(subItemType);
				if (!string.IsNullOrEmpty(caption))
					return caption;

				return base.GetDefaultCaption(subItemType);
			}

			/// <summary>
			/// OfType keeps only MenuItem children of the collection.
			/// </summary>
			protected override IEnumerable<MenuItem> GetSubItems(MenuItem item)
			{
				return item.MenuItems.OfType<MenuItem>();
			}

			protected override bool GetIsChecked(MenuItem item)
			{
				return item.Checked;
			}

			protected override bool GetIsEnabled(MenuItem item)
			{
				return item.Enabled;
			}

			protected override bool GetIsVisible(MenuItem item)
			{
				return item.Visible;
			}

			protected override void SetItemCaption(MenuItem item, string newCaption)
			{
				item.Text = newCaption;
			}

			protected override void SetIsChecked(MenuItem item, bool isChecked)
			{
				// Only leaf items receive a check mark; items that own child items keep their
				// current Checked state.
				if (item.MenuItems.Count == 0)
					item.Checked = isChecked;
			}

			protected override void SetIsEnabled(MenuItem item, bool isEnabled)
			{
				item.Enabled = isEnabled;
			}

			protected override void SetIsVisible(MenuItem item, bool isVisible)
			{
				item.Visible = isVisible;
			}

			protected override bool IsSeparator(MenuItem item)
			{
				return item.Text == "-";
			}

			#endregion //Overrides

			#region Private Methods

			/// <summary>
			/// Used for fill, font-color and icon items. The Tag tuple (isFilter, value) is what
			/// the click handler passes to InvokeColorAction when the item is clicked in the
			/// autofilter menu.
			/// </summary>
			private MenuItem CreateColorMenuItem(bool isFilter, bool isChecked, string caption, object image, object colorValue)
			{
				Win.IGControls.IGMenuItem item = new Win.IGControls.IGMenuItem(caption, this.clickHandler);
				item.Image = image;
				item.Checked = isChecked;
				item.MakeImageTransparent = false;
				item.Tag = Tuple.Create<bool, object>(isFilter, colorValue);
				return item;
			}

			private MenuItem CreateItem(Infragistics.Controls.Grids.Core.SpreadsheetCommandType action, string caption)
			{
				// Only Cut, Copy, Paste, OpenHyperlink, RemoveHyperlinks and DeleteWorksheets get
				// a cached icon; all other commands produce a text-only item.
				CachedImages? img = null;

				switch (action)
				{
					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.Cut:
						img = CachedImages.ContextMenu_Cut;
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.Copy:
						img = CachedImages.ContextMenu_Copy;
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.Paste:
						img = CachedImages.ContextMenu_Paste;
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.OpenHyperlink:
						img = CachedImages.ContextMenu_OpenHyperlink;
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.RemoveHyperlinks:
						img = CachedImages.ContextMenu_RemoveHyperlinks;
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.DeleteWorksheets:
						img = CachedImages.ContextMenu_Delete;
						break;
				}

				Win.IGControls.IGMenuItem item = new Win.IGControls.IGMenuItem(caption, this.clickHandler);
				// The command is stored as UltraSpreadsheetAction so that the click handler and
				// GetAction can both recognise it by type.
				item.Tag = (UltraSpreadsheetAction)action;

				if (img != null)
				{
					item.Image = SpreadsheetUtilities.GetCachedImage(img.Value);
				}

				return item;
			}

			/// <summary>
			/// Maps commands to WinForms resource keys. Several commands share a key: InsertRows
			/// and DeleteRows both use EntireRow, and HideColumns and HideRows both use Hide, so
			/// they show the same caption text. Unmapped commands, and keys whose resource is
			/// empty, return null so callers fall back to the base caption.
			/// </summary>
			private string GetLegacyWFCaption(Infragistics.Controls.Grids.Core.SpreadsheetCommandType action)
			{
				string resourceString;

				switch (action)
				{
					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.Cut:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Cut";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.Copy:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Copy";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.Paste:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Paste";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.InsertCellsShiftRight:
						resourceString = "UltraSpreadsheet_ContextMenuItem_ShiftCellsRight";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.InsertCellsShiftDown:
						resourceString = "UltraSpreadsheet_ContextMenuItem_ShiftCellsDown";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.InsertRows:
						resourceString = "UltraSpreadsheet_ContextMenuItem_EntireRow";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.InsertColumns:
						resourceString = "UltraSpreadsheet_ContextMenuItem_EntireColumn";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.DeleteCellsShiftLeft:
						resourceString = "UltraSpreadsheet_ContextMenuItem_ShiftCellsLeft";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.DeleteCellsShiftUp:
						resourceString = "UltraSpreadsheet_ContextMenuItem_ShiftCellsUp";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.DeleteRows:
						resourceString = "UltraSpreadsheet_ContextMenuItem_EntireRow";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.DeleteColumns:
						resourceString = "UltraSpreadsheet_ContextMenuItem_EntireColumn";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.ClearContents:
						resourceString = "UltraSpreadsheet_ContextMenuItem_ClearContents";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.OpenHyperlink:
						resourceString = "UltraSpreadsheet_ContextMenuItem_OpenHyperlink";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.RemoveHyperlinks:
						resourceString = "UltraSpreadsheet_ContextMenuItem_RemoveHyperlinks";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.InsertCells:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Insert";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.DeleteCells:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Delete";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.HideColumns:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Hide";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.UnhideColumns:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Unhide";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.AutoFitColumnWidth:
						resourceString = "UltraSpreadsheet_ContextMenuItem_AutoFitColumnWidth";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.HideRows:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Hide";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.UnhideRows:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Unhide";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.AutoFitRowHeight:
						resourceString = "UltraSpreadsheet_ContextMenuItem_AutoFitRowHeight";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.InsertNewWorksheets:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Insert";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.DeleteWorksheets:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Delete";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.RenameWorksheet:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Rename";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.SelectAllWorksheets:
						resourceString = "UltraSpreadsheet_ContextMenuItem_SelectAllSheets";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetCommandType.UnselectWorksheets:
						resourceString = "UltraSpreadsheet_ContextMenuItem_UngroupSheets";
						break;

					default:
						return null;
				}

				string result = SpreadsheetUtilities.GetResourceString(resourceString);
				if (string.IsNullOrEmpty(result))
					return null;

				return result;
			}

			/// <summary>
			/// Only the InsertCells and DeleteCells sub-menus have legacy captions; every other
			/// sub-item type returns null and gets the base caption.
			/// </summary>
			private string GetLegacyWFCaption(Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem subItemType)
			{
				string resourceString;

				switch (subItemType)
				{
					case Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem.InsertCells:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Insert";
						break;

					case Infragistics.Controls.Grids.Core.SpreadsheetContextMenuSubItem.DeleteCells:
						resourceString = "UltraSpreadsheet_ContextMenuItem_Delete";
						break;

					default:
						return null;
				}

				string result = SpreadsheetUtilities.GetResourceString(resourceString);
				if (string.IsNullOrEmpty(result))
					return null;

				return result;
			}

			/// <summary>
			/// Dispatches on where the item lives and what its Tag holds. Inside the autofilter
			/// menu, string, action and color-tuple tags all act on the menu's target cell.
			/// Elsewhere, only action tags are handled, and they act without an explicit cell.
			/// </summary>
			void OnContextMenuItemClick(object sender, EventArgs e)
			{
				var menu = (MenuItem)sender;

				var autofilterMenu = menu.GetContextMenu() as AutoFilterContextMenu;

				if (autofilterMenu != null)
				{
					var cell = autofilterMenu.TargetCell.Implementation;

					// A string Tag that IsFilterAction rejects still returns here, so it never
					// falls through to the other checks.
					if (menu.Tag is string)
					{
						var filterAction = (string)menu.Tag;
						if (IsFilterAction(filterAction))
						{
							this.InvokeFilterAction(filterAction, cell);
						}
						return;
					}

					if (menu.Tag is UltraSpreadsheetAction)
					{
						this.control.PerformAction((UltraSpreadsheetAction)menu.Tag, cell);
						return;
					}

					if (menu.Tag is Tuple<bool, object>)
					{
						var data = (Tuple<bool, object>)menu.Tag;
						this.InvokeColorAction(data.Item1, data.Item2, cell);
						return;
					}
				}
				else
				{
					if (menu.Tag is UltraSpreadsheetAction)
					{
						// When the formula text box has focus, its selection is cached and synced
						// to the cell before the action runs.
						if (this.control.KeyboardFocusedObject == KeyboardFocusedObject.FormulaTextBox)
						{
							this.control.CacheFormulaTextBoxSelectionInfo();
							this.control.SynchCellToFormulaTextBoxSelection();
						}

						this.control.PerformAction((UltraSpreadsheetAction)menu.Tag);
						return;
					}
				}
			}
			#endregion
		}

		#endregion //IGContextMenuBuilder Class

		#region AutoFilterContextMenu Class
		/// <summary>
		/// Context menu for a cell's autofilter; TargetCell is the cell its actions apply to, and
		/// the click handler reads it.
		/// </summary>
		private class AutoFilterContextMenu : Infragistics.Win.IGControls.IGContextMenu
		{
			#region Properties

			internal SpreadsheetCell TargetCell { get; set; }

			internal bool IsOpen { get; private set; }

			#endregion

			#region Overrides

			protected override void OnPopup(System.EventArgs e)
			{
				// IsOpen changes before the base call, so handlers raised by the base already see
				// the new state.
				this.IsOpen = true;
				base.OnPopup(e);
			}

			protected override void OnCollapse(System.EventArgs e)
			{
				this.IsOpen = false;
				base.OnCollapse(e);
			}

			#endregion
		}
		#endregion //AutoFilterContextMenu Class

		#region CellDropDownManager Class

		/// <summary>
		/// Drives a single ValueList shown as a drop-down for a cell. Show fills and opens it,
		/// ProcessKeyDown handles navigation while it is open, and selection is reported through
		/// the callback passed to Show.
		/// </summary>
		private class CellDropDownManager : IValueListOwner
		{
			#region Member Variables

			private readonly UltraSpreadsheet _control;
			private readonly ValueList _valueList;

			/// <summary>
			/// Set by Show, invoked on commit and cleared in OnCloseUp, so a commit after close-up
			/// calls nothing.
			/// </summary>
			private Action<int> _onSelectedCallback;
			/// <summary>
			/// Scales the list's font in ResolveValueListAppearance.
			/// </summary>
			private float _zoomFactor;
			#endregion //Member Variables

			#region Constructor
			internal CellDropDownManager(UltraSpreadsheet control)
			{
				_control = control;
				_valueList = new ValueList();
			}
			#endregion //Constructor

			#region Methods

			#region Internal Methods

			internal bool IsDroppedDown => ((IValueList)_valueList).IsDroppedDown;

			/// <summary>
			/// Every key is marked handled and suppressed, including unlisted ones, so no key press
			/// reaches the control while this runs. Right and Down move to the next item, Left and
			/// Up to the previous one.
			/// </summary>
			internal void ProcessKeyDown(KeyEventArgs e)
			{
				var valueList = (IValueList)_valueList;

				switch (e.KeyData)
				{
					case Keys.Escape:
						valueList.CloseUp();
						break;

					case Keys.Right:
					case Keys.Down:
						valueList.MoveNextItemPreviousItem(false);
						break;

					case Keys.Left:
					case Keys.Up:
						valueList.MoveNextItemPreviousItem(true);
						break;

					case Keys.Prior: // page up
						valueList.ScrollPageUpPageDown(true);
						break;

					case Keys.Next: // page down
						valueList.ScrollPageUpPageDown(false);
						break;

					case Keys.Home:
						valueList.MoveFirstItemLastItem(false);
						break;

					case Keys.End:
						valueList.MoveFirstItemLastItem(true);
						break;
					case Keys.Enter:
					case Keys.Space:
						// The commit raises OnSelectionChangeCommitted, which invokes the
						// callback. It must come before CloseUp, because CloseUp clears the
						// callback.
						_valueList.ProcessSelectionChangeCommitted();
						valueList.CloseUp();
						break;
				}

				e.SuppressKeyPress = true;
				e.Handled = true;
			}

			internal bool Show(Portable.Rect exclusionRect,
				List<string> dropdownItems, int initialSelectedIndex, Action<int> onSelected,
				float zoomFactor)
			{
				var valueList = (IValueList)_valueList;
				// An open list is closed first. Its OnCloseUp clears the previous callback, which
				// is why the new callback is stored only afterwards.
				if (valueList.IsDroppedDown)
					valueList.CloseUp();

				_onSelectedCallback = onSelected;
				_zoomFactor = zoomFactor;

				valueList.Activate(this);

				// The contents version is bumped before the items are replaced with the new
				// strings.
				_valueList.BumpContentsVersion();
				_valueList.ValueListItems.Clear();
				_valueList.ValueListItems.AddRange(dropdownItems.Select(s => new ValueListItem(s)).ToArray());

				// The list is at least 64 pixels wide, otherwise the cell width rounded up; a
				// width of 40.2 gives 64, and 100.3 gives 101.
				_valueList.DropDownListWidth = (int)Math.Max(64, Math.Ceiling(exclusionRect.Width));

				// An index outside the item range gives no display value; the raw index is still
				// passed to DropDown.
				string displayVal = initialSelectedIndex >= 0 && initialSelectedIndex < dropdownItems.Count ? dropdownItems[initialSelectedIndex] : null;

				// The exclusion rectangle is in control coordinates, so it is converted to screen
				// coordinates for the drop-down.
				var screenRect = _control.RectangleToScreen(Infragistics.Controls.Grids.Core.SpreadsheetUtilities.ToNative(exclusionRect));

				return valueList.DropDown(screenRect, initialSelectedIndex, displayVal);
			}
			#endregion //Internal Methods

			#region IValueListOwner

			Control IValueListOwner.Control => _control;

			IUltraControl IValueListOwner.UltraControl => _control;

			/// <summary>
			/// With no edit control, the list is owned by the spreadsheet control itself.
			/// </summary>
			Control IValueListOwner.EditControl => null;

			ImageList IValueListOwner.ImageList => _control.ImageList;

			bool IValueListOwner.IsDropDownList => true;

			Size IValueListOwner.SizeOfImages => new Size(16, 16);

			ValueListsCollection IValueListOwner.ValueLists => null;

			UltraWinScrollBar.ScrollBarLook IValueListOwner.ScrollBarLook => _control.ScrollBarLook;

			UltraWinScrollBar.ScrollBarViewStyle IValueListOwner.ScrollBarViewStyle
				=> UltraWinScrollBar.ScrollBarViewStyle.WindowsLiveMail;

			EmbeddableElementDisplayStyle IValueListOwner.DisplayStyle => EmbeddableElementDisplayStyle.WebServer;

			/// <summary>
			/// Clearing the callback first means nothing is reported after close-up. Focus returns
			/// to the spreadsheet view only when the drop-down combo had it.
			/// </summary>
			void IValueListOwner.OnCloseUp()
			{
				_onSelectedCallback = null;

				((IValueList)_valueList).DeActivate(this);
				if (_valueList.IsDropDownComboFocused)
					_control.Implementation.ViewResolved.Focus();
			}

			void IValueListOwner.OnListGotFocus()
			{
			}

			void IValueListOwner.OnSelectedItemChanged()
			{
			}

			/// <summary>
			/// Reports the list's selected index to whoever called Show.
			/// </summary>
			void IValueListOwner.OnSelectionChangeCommitted() => _onSelectedCallback?.Invoke(_valueList.SelectedIndex);

			void IValueListOwner.ResolveValueListAppearance(ref AppearanceData appData, AppearancePropFlags requestedProps)
			{
				if ((requestedProps & AppearancePropFlags.FontData) != 0)
				{
					// The control's font is scaled by the zoom factor with a floor of 1 point; for
					// example, 9pt at zoom 1.5 gives 13.5pt, and 9pt at zoom 0.1 gives 1pt.
					appData.FontData.SizeInPoints = Math.Max(1f, _control.Font.SizeInPoints * _zoomFactor);
					requestedProps &= ~AppearancePropFlags.FontData;
				}
			}
			#endregion //IValueListOwner
			#endregion //Methods
		}

		#endregion //CellDropDownManager Class

		#region FormulaBarTextBoxStateInfo Class

		/// <summary>
		/// Immutable snapshot of an editor's text, selection start and selection length, taken when
		/// the object is constructed.
		/// </summary>
		private class FormulaBarTextBoxStateInfo
		{
			#region Constructor

			public FormulaBarTextBoxStateInfo(EmbeddableEditorBase editor)
			{
				this.Text = editor.Value.ToString();
				this.SelectionStart = editor.SelectionStart;
				this.SelectionLength = editor.SelectionLength;
			}

			#endregion //Constructor

			#region Properties

			public int SelectionStart { get; private set; }

			public int SelectionLength { get; private set; }

			public string Text { get; private set; }

			#endregion //Properties
		}

		#endregion //FormulaBarTextBoxStateInfo Class

		#endregion //Nested Classes
	}

#pragma warning restore 1591

}
