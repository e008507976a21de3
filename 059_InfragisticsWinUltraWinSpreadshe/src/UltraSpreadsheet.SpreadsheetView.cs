/*
 * Implements the ISpreadsheetView callbacks on the Windows Forms control. Each callback is turned
 * into work on UI elements, context menus, a message box or a modal dialog, and portable Rect
 * values are converted to and from System.Drawing rectangles along the way. The members share a
 * few pieces of state. The field currentlyDisplayedDialog is set only while ShowDialog blocks, so
 * Dispose can dispose a dialog that is still open. The dialog services manager is created on first
 * use, and the context menus and editors created elsewhere in the class are unhooked and released
 * in Dispose. The rest of the file overrides control basics: the root UI element, theming and size
 * defaults, and the keys and characters the control treats as input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSpreadsheet.UIElements;
using System.Drawing;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Touch;
using Infragistics.Controls.Grids.Core;
using Infragistics.Controls.Grids.Core.Dialogs;
using Infragistics.Win.UltraWinSpreadsheet.Dialogs;
using Infragistics.Controls.Grids.Dialogs;
using Infragistics.Win.IGControls;
using System.Linq;
using ChartTextControlBase = Infragistics.Win.UltraWinSpreadsheet.UIElements.ChartTextControl;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Excel.Charts;
using Infragistics.Portable.Runtime;
using Infragistics.Win.FormattedLinkLabel;
namespace Infragistics.Win.UltraWinSpreadsheet
{
    public partial class UltraSpreadsheet : UltraControlBase, IUltraLicensedComponent, IWidgetExternalObject, IGestureConsumer, ISpreadsheetView, ISupportInitialize, IImageListProvider, IIMEHostControl
    {
        #region ISpreadsheetView Related Members

        /// <summary>
        /// Builds the control that draws a chart title or text area, or refreshes the old one. Null
        /// textArea gives null. The text goes from a formatted document, to a formatted string, to
        /// a ParsedFormattedTextValue. Fill and border become callbacks that take the target rect,
        /// so brushes and pens are made at draw time for the current bounds. If oldElement is a
        /// ChartTextControl it is updated in place; otherwise a new control is created.
        /// </summary>
        object ISpreadsheetView.CreateChartTitleElement(ChartTextAreaBase textArea, object oldElement)
        {
            if (textArea == null)
                return null;

            bool wrapText = textArea.WrapText;
            Infragistics.Controls.IGTextAlignment alignment = Infragistics.Controls.Grids.Core.SpreadsheetUtilities.ToIGTextAlignment(textArea.HorizontalAlignment);

            bool displayPercentChangeAsDecimal = false;
            var workbook = textArea.Workbook;
            // The area's own font is resolved with the workbook's Normal style font as the
            // fallback for any attribute it leaves unset.
            var defaultFont = new ResolvedWorkbookFont(textArea.DefaultFont, workbook.Styles.NormalStyle.StyleFormat.Font, workbook);
            var formattedValue = textArea.Text;

            // When the area has no explicit text, the document is built from the default title
            // that the implementation supplies for this text area.
            Infragistics.Controls.Grids.Core.IGFormattedTextDocument doc = formattedValue != null
                ? Infragistics.Controls.Grids.Core.SpreadsheetUtilities.CreateFormattedTextDocument(formattedValue, alignment, defaultFont, displayPercentChangeAsDecimal)
                : Infragistics.Controls.Grids.Core.SpreadsheetUtilities.CreateFormattedTextDocument(this.Implementation.GetDefaultChartTitle(textArea), workbook, alignment, defaultFont, displayPercentChangeAsDecimal);

            var textString = SpreadsheetUtilities.CreateFormattedText(doc, this.Workbook, 1, wrapText);

            Exception parseException;
            // The parse error goes into parseException, which is not examined here; the parsed
            // value is assigned whatever it holds.
            ParsedFormattedTextValue parsedTextValue = ParsedFormattedTextValue.ParseFormattedText(textString, out parseException);
            // Reusing the previous element keeps the same control instance across refreshes; any
            // other type or null gets a fresh control.
            ChartTextControlBase textControl = oldElement as ChartTextControlBase;

            if (textControl == null)
            {
                textControl = new ChartTextControlBase();
            }

            textControl.FormattedValue = parsedTextValue;

            var shapeFill = textArea.FillResolved;

            if (shapeFill == null)
            {
                textControl.GetBackground = null;
            }
            else
            {
                // The lambda captures workbook and shapeFill, and the brush is created for
                // whatever rect r the control passes when painting.
                textControl.GetBackground = r => SpreadsheetUtilities.CreateChartFillBrush(workbook, shapeFill, r, null);
            }

            var shapeBorder = textArea.Border;

            // A null border and a border whose LineStyle is None are treated the same: no pen
            // callback is set.
            if (shapeBorder == null || shapeBorder.LineStyle == BorderLineStyle.None)
            {
                textControl.GetBorderPen = null;
            }
            else
            {
                textControl.GetBorderPen = r => SpreadsheetUtilities.CreateChartOutlinePen(textArea, shapeBorder, r, 1f, null);
            }

            // Thickness is worked out even when shapeBorder is null, and the transparency check
            // below reads it.
            textControl.BorderPenThickness = SpreadsheetUtilities.GetPenThickness(shapeBorder, workbook, 1f);

            textControl.WrapText = wrapText;

            bool isTransparent = true;

            // Only an opaque solid fill without a border keeps the default back color.
            if (textControl.BorderPenThickness == 0
                && textControl.GetBackground != null
                && shapeFill is ChartSolidFill)
            {
                var color = ((ChartSolidFill)shapeFill).Color;

                if (color != null)
                {
                    // Only a fully opaque resolved color (alpha 255) clears transparency; for
                    // example, a solid fill with alpha 128 still gets Transparent, so content
                    // behind the title shows through.
                    if (color.GetResolvedColorInternal(workbook, false, false).A == 255)
                    {
                        isTransparent = false;
                    }
                }
            }

            // Color.Empty leaves BackColor unset so the control's default applies, while
            // Transparent lets the parent paint behind the text.
            textControl.BackColor = isTransparent ? System.Drawing.Color.Transparent : System.Drawing.Color.Empty;

            textControl.TextRenderingMode = this.TextRenderingMode;

            return textControl;
        }

        /// <summary>
        /// Each call returns a new cache bound to this control.
        /// </summary>
        SpreadsheetRenderCache ISpreadsheetView.CreateRenderCache()
        {
            return new WfSpreadsheetRenderCache(this);
        }

        /// <summary>
        /// True when either the cell value drop-down list or the auto-filter menu is showing; both
        /// fields are null-checked before they are read.
        /// </summary>
        bool ISpreadsheetView.IsCellDropDownOpen
        {
            get
            {
                if (this.cellDropDown != null && this.cellDropDown.IsDroppedDown)
                    return true;

                return this.autoFilterMenu != null && this.autoFilterMenu.IsOpen;
            }
        }

        bool ISpreadsheetView.IsInNameBox
        {
            get { return this.NameBoxEditor.IsInEditMode; }
        }

        bool ISpreadsheetView.HasKeyboardFocusWithin
        {
            get { return this.ContainsFocus; }
        }

        bool ISpreadsheetView.IsScrollLockToggled
        {
            // Reads the live toggle state of the Scroll Lock key from the keyboard, not a cached
            // flag.
            get { return Control.IsKeyLocked(Keys.Scroll); }
        }

        SpreadsheetActiveCellUpdateMode ISpreadsheetView.UpdateEditorValueMode
        {
            // This view always reports Asynchronous.
            get { return SpreadsheetActiveCellUpdateMode.Asynchronous; }
        }

        /// <summary>
        /// Fills cellTextLocations with the drawn text bounds of each cell in this pane. It finds
        /// the pane's cell value container, and each CellValueUIElement under it adds its own
        /// entries with the pane element as reference. The method returns without adding anything
        /// if the pane has no UIElement panel or the container is not present.
        /// </summary>
        void ISpreadsheetView.AddCellTextLocations(Dictionary<Infragistics.Controls.Grids.Core.SpreadsheetCell, Infragistics.Portable.Rect> cellTextLocations, Infragistics.Controls.Grids.Core.SpreadsheetPane pane)
        {
            var paneElement = pane.Panel as UIElement;

            if (paneElement == null)
                return;

            UIElement container = paneElement.GetDescendant(typeof(SpreadsheetPaneCellValueLayer.CellValueContainerUIElement));

            if (container == null)
                return;

            foreach (UIElement child in container.ChildElements)
            {
                var cellValueElement = child as SpreadsheetPaneCellValueLayer.CellValueUIElement;

                if (cellValueElement != null)
                    cellValueElement.AddCellLocations(cellTextLocations, paneElement);
            }
        }

        /// <summary>
        /// Nothing to close in this view.
        /// </summary>
        void ISpreadsheetView.CloseMenu()
        {
        }

        SpreadsheetCellEditManager ISpreadsheetView.CreateCellEditManager()
        {
            return new WfSpreadsheetCellEditManager(this);
        }

        SpreadsheetTabEditManager ISpreadsheetView.CreateTabEditManager()
        {
            return new WfSpreadsheetTabEditManager(this);
        }

        bool ISpreadsheetView.Focus()
        {
            // The current editor is taken out of edit mode before the control itself takes focus;
            // the result is Control.Focus's result.
            this.ExitEditModeOnCurrentEditorIfNeeded(true, true);
            return this.Focus();
        }

        /// <summary>
        /// Returns null when the spreadsheet area element does not exist.
        /// </summary>
        SpreadsheetAreaLayoutManager ISpreadsheetView.GetLayoutManager()
        {
            var spreadsheetAreaUIElement = this.SpreadsheetAreaElement;

            if (spreadsheetAreaUIElement == null)
                return null;

            return spreadsheetAreaUIElement.LayoutManager;
        }

        void ISpreadsheetView.NotifyCanExecuteChanged()
        {
            // Raising a CurrentState change lets listeners re-query which commands can run.
            this.NotifyPropChange(PropertyIds.CurrentState);
        }

        void ISpreadsheetView.OnDataObjectPasting(WorkbookDataObjectPastingEventArgs args)
        {
            // do nothing
        }

        void ISpreadsheetView.OnHasPendingChangeNotification()
        {
            this.SafeDirtyChildElements(false);
        }

        /// <summary>
        /// While the name box is being edited, its text box is overwritten with the new value
        /// directly; otherwise the name box element is only dirtied so it repaints with the value.
        /// </summary>
        void ISpreadsheetView.OnNameBoxValueChanged()
        {
            if (this.NameBoxEditor.IsInEditMode)
                this.NameBoxEditor.TextBox.Text = this.Implementation.NameBoxValue;
            else
                this.FormulaBar.SafeDirtyNameBoxUIElement(true);
        }

        void ISpreadsheetView.OnNameBoxWidthChanged()
        {
            // Rounds up so the name box is never narrower than requested, e.g. 80.2 becomes 81.
            this.FormulaBar.NameBoxWidth = (int)Math.Ceiling(this.Implementation.NameBoxWidth);
        }

        /// <summary>
        /// The area element, if there is one, is dirtied first so its panes are rebuilt for the new
        /// manager; then the control's own elements are dirtied.
        /// </summary>
        void ISpreadsheetView.OnSheetManagerChanged(SpreadsheetPaneManager oldValue, SpreadsheetPaneManager newValue)
        {
            var spreadsheetAreaUIElement = this.SpreadsheetAreaElement;

            if (spreadsheetAreaUIElement != null)
                spreadsheetAreaUIElement.DirtyChildElements();

            this.SafeDirtyChildElements(true);
		}

        void ISpreadsheetView.OnStateVerified()
        {
        }

        /// <summary>
        /// The true argument forces a full re-verification of the root element's children.
        /// </summary>
        void ISpreadsheetView.RemeasureRootPanel()
        {
            ((UIElement)this.UIElement).VerifyChildElements(true);
        }

        /// <summary>
        /// Every clipboard format is included; this view does no filtering.
        /// </summary>
        bool ISpreadsheetView.ShouldIncludeClipboardFormat(IDataObject dataObject, string dataFormat)
        {
            return true;
        }

        /// <summary>
        /// Copying to the clipboard is always allowed, for both copy and drag-drop.
        /// </summary>
        bool ISpreadsheetView.ShouldCopyToClipboard(IDataObject dataObject, bool isDragDrop)
        {
            return true;
        }

        /// <summary>
        /// Shows the in-cell value list. It returns false when the pane has no UIElement; otherwise
        /// it returns the result of CellDropDown.Show.
        /// </summary>
        bool ISpreadsheetView.ShowCellDropDown( Infragistics.Controls.Grids.Core.SpreadsheetPane pane, Infragistics.Portable.Rect cellRect, List<string> dropdownItems, int initialSelectedIndex, Action<int> onSelected)
        {
            var paneElement = pane.Panel as UIElement;

            // we need to add the pane offset since the callback passed us the absolute rect
            if (paneElement == null)
                return false;

            // Offsets by the pane element's origin; e.g. a pane at (20, 40) and a cell rect at
            // (100, 18) give (120, 58).
            cellRect.X += paneElement.Rect.X;
            cellRect.Y += paneElement.Rect.Y;

            // The column scroll region's zoom level is passed on so the list can scale with the
            // cells.
            return CellDropDown.Show(cellRect, dropdownItems, initialSelectedIndex, onSelected, (float)pane.ColumnScrollRegion.ZoomLevel);
        }

		/// <summary>
		/// Anchors the select-all menu to the select-all button element; it returns silently if the
		/// area or the button is not present.
		/// </summary>
		void ISpreadsheetView.ShowSelectAllContextMenu(object context, PointF relativePoint)
		{
			var spreadsheetAreaUIElement = this.SpreadsheetAreaElement;

			if (spreadsheetAreaUIElement == null)
				return;

			var selectAllButton = spreadsheetAreaUIElement.GetDescendant(typeof(SelectAllButtonUIElement)) as UIElement;

			if (selectAllButton == null)
				return;

			this.ShowContextMenu(SpreadsheetContextMenuArea.SelectAllButton, this.SelectAllContextMenu, selectAllButton, relativePoint);
		}

		/// <summary>
		/// Picks the cell, row, column or table-cell menu and shows it over the pane element. Any
		/// other area shows nothing.
		/// </summary>
		void ISpreadsheetView.ShowContextMenu(Infragistics.Controls.Grids.Core.SpreadsheetPane pane, SpreadsheetSelectionContextMenuArea area, PointF relativePoint)
		{
            var paneElement = pane.Panel as UIElement;

            if (paneElement == null)
                return;

            // The cast goes by underlying enum value, so these members of the two enums must keep
            // the same values.
            SpreadsheetContextMenuArea menuArea = (SpreadsheetContextMenuArea)area;

			IGContextMenu menu;

			switch (area)
			{
				case SpreadsheetSelectionContextMenuArea.Cell: menu = this.CellContextMenu; break;
				case SpreadsheetSelectionContextMenuArea.Row: menu = this.RowContextMenu; break;
				case SpreadsheetSelectionContextMenuArea.Column: menu = this.ColumnContextMenu; break;
				case SpreadsheetSelectionContextMenuArea.TableCell: menu = this.TableCellContextMenu; break;
				default: 
					return; // unsupported
			}

			this.ShowContextMenu(menuArea, menu, paneElement, relativePoint);
		}

		/// <summary>
		/// A column scroll region gets the column menu and a row scroll region gets the row menu;
		/// any other region type shows nothing. The menu is anchored to the matching scroll region
		/// element, and nothing shows if no element matches.
		/// </summary>
		void ISpreadsheetView.ShowContextMenu(SpreadsheetScrollRegion scrollRegion, PointF relativePoint)
		{
			SpreadsheetContextMenuArea menuArea = SpreadsheetContextMenuArea.Column;

			IGContextMenu menu;

			if (scrollRegion is SpreadsheetColumnScrollRegion)
			{
				menu = this.ColumnContextMenu;
				menuArea = SpreadsheetContextMenuArea.Column;
			}
			else if (scrollRegion is SpreadsheetRowScrollRegion)
			{
				menu = this.RowContextMenu;
				menuArea = SpreadsheetContextMenuArea.Row;
			}
			else
				return; // unsupported


			var region = this.GetScrollRegionElement(scrollRegion);

			if (region == null)
				return;

			this.ShowContextMenu(menuArea, menu, region, relativePoint);
		}

		void ISpreadsheetView.ShowContextMenu(SpreadsheetTabInfo tab, PointF relativePoint)
		{
			// The tab's Element is cast straight to UIElement and used as the menu anchor.
			var tabUIElement = (UIElement)tab.Element;

			this.ShowContextMenu(SpreadsheetContextMenuArea.Tab, this.TabContextMenu, tabUIElement, relativePoint);
		}

		/// <summary>
		/// Points the auto-filter menu at the button's cell, then rebuilds its filter items and
		/// separator visibility before it is shown. Items are filtered with OfType, so only
		/// MenuItem entries are touched. It always returns true.
		/// </summary>
		bool ISpreadsheetView.ShowFilterMenu(Infragistics.Controls.Grids.Core.SpreadsheetPane pane, SpreadsheetDropDownButton button)
		{
			var filterMenu = AutoFilterMenu;
			filterMenu.TargetCell = new SpreadsheetCell( button.RowIndex, button.ColumnIndex );

			MenuBuilder.InitializeFilterItems(filterMenu.MenuItems.OfType<MenuItem>(), filterMenu.TargetCell.Implementation);
			MenuBuilder.VerifyMenuSeparatorVisibility(filterMenu.MenuItems.OfType<MenuItem>());

			System.Drawing.Rectangle buttonBounds = SpreadsheetUtilities.GetAbsoluteRect((UIElement)pane.Panel, button.RenderBounds);

			// The menu is placed just past the button's bottom-right corner, 2 pixels to the
			// right, and LeftRightAlignment.Left opens it toward the left.
			filterMenu.Show(this, new Point(buttonBounds.Right + 2, buttonBounds.Bottom), LeftRightAlignment.Left);

			return true;
		}

		/// <summary>
		/// Converts the desired default DialogResult into a button position within the chosen
		/// button set. For example, YesNoCancel with No selects Button2. A result that does not
		/// belong to the set, or an unlisted button set, falls back to Button1.
		/// </summary>
		DialogResult ISpreadsheetView.ShowMessageBox(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, DialogResult defaultResult)
		{
			MessageBoxDefaultButton defaultButton;

			switch (buttons)
			{
				case MessageBoxButtons.AbortRetryIgnore:
					switch (defaultResult)
					{
						case DialogResult.Abort: defaultButton = MessageBoxDefaultButton.Button1; break;
						case DialogResult.Retry: defaultButton = MessageBoxDefaultButton.Button2; break;
						case DialogResult.Ignore: defaultButton = MessageBoxDefaultButton.Button3; break;
						default: defaultButton = MessageBoxDefaultButton.Button1; break;
					}
					break;
				case MessageBoxButtons.OK:
					defaultButton = MessageBoxDefaultButton.Button1; break; 
				case MessageBoxButtons.OKCancel:
					switch (defaultResult)
					{
						case DialogResult.OK: defaultButton = MessageBoxDefaultButton.Button1; break;
						case DialogResult.Cancel: defaultButton = MessageBoxDefaultButton.Button2; break;
						default: defaultButton = MessageBoxDefaultButton.Button1; break;
					}
					break;
				case MessageBoxButtons.RetryCancel:
					switch (defaultResult)
					{
						case DialogResult.Retry: defaultButton = MessageBoxDefaultButton.Button1; break;
						case DialogResult.Cancel: defaultButton = MessageBoxDefaultButton.Button2; break;
						default: defaultButton = MessageBoxDefaultButton.Button1; break;
					}
					break;
				case MessageBoxButtons.YesNo:
					switch (defaultResult)
					{
						case DialogResult.Yes: defaultButton = MessageBoxDefaultButton.Button1; break;
						case DialogResult.No: defaultButton = MessageBoxDefaultButton.Button2; break;
						default: defaultButton = MessageBoxDefaultButton.Button1; break;
					}
					break;
				case MessageBoxButtons.YesNoCancel:
					switch (defaultResult)
					{
						case DialogResult.Yes: defaultButton = MessageBoxDefaultButton.Button1; break;
						case DialogResult.No: defaultButton = MessageBoxDefaultButton.Button2; break;
						case DialogResult.Cancel: defaultButton = MessageBoxDefaultButton.Button3; break;
						default: defaultButton = MessageBoxDefaultButton.Button1; break;
					}
					break;
				default: 
					defaultButton = MessageBoxDefaultButton.Button1;
					break;
			}

            // The form containing this control becomes the owner, so the message box is modal to
            // it.
            Form owner = Utilities.FindForm(this);

			return Infragistics.Win.UltraMessageBox.UltraMessageBoxManager.Show(owner, message, caption, buttons, icon, defaultButton);
		}

		bool ISpreadsheetView.UsesLogicalPixels { get { return false; } }

		void ISpreadsheetView.VerifyLayout()
		{
			// The root element may not exist yet; layout is verified only when it does.
			if (this.UIElement != null)
				((UIElement)this.UIElement).VerifyChildElements();
		}

		/// <summary>
		/// The dialogs shown below are all modal: each call blocks until the user closes the
		/// dialog.
		/// </summary>
		void ISpreadsheetView.ShowFilterDialog(FilterDialogViewModel filterDialogViewModel)
		{
			var dialog = new FilterDialog(this, filterDialogViewModel);

            Form owner = Utilities.FindForm(this);

			this.ShowDialog(owner, dialog);
		}

		void ISpreadsheetView.ShowTopOrBottomDialog(TopOrBottomDialogViewModel topOrBottomDialogViewModel)
		{
			var dialog = new TopOrBottomDialog(this, topOrBottomDialogViewModel);

            Form owner = Utilities.FindForm(this);

			this.ShowDialog(owner, dialog);
		}

		void ISpreadsheetView.ShowCustomSortDialog(SortDialogViewModel sortDialogViewModel, Action onClosed)
		{
			var dialog = new SortDialog(this, sortDialogViewModel);

            Form owner = Utilities.FindForm(this);

			this.ShowDialog(owner, dialog);

			// onClosed runs only after the modal sort dialog returns and may be null.
			if (onClosed != null)
				onClosed();
		}

        /// <summary>
        /// Records the open dialog so Dispose can release it if the control goes away while the
        /// dialog is up; the field is cleared after ShowDialog returns.
        /// </summary>
        private void ShowDialog( System.Windows.Forms.IWin32Window owner, Form form )
        {
            this.currentlyDisplayedDialog = form;
            form.ShowDialog(owner);
            this.currentlyDisplayedDialog = null;
        }

		void ISpreadsheetView.ShowFormatCellsDialog(FormatCellsDialogViewModel formatCellsDialogViewModel, Action<SpreadsheetDialogResult> onClosed)
		{
			var dialog = new FormatCellsDialog(formatCellsDialogViewModel);

            Form owner = Utilities.FindForm(this);

			this.ShowDialog(owner, dialog);

			if (onClosed != null)
				onClosed(formatCellsDialogViewModel.DialogResult);
		}

		/// <summary>
		/// Created on first access and the same instance is returned afterwards.
		/// </summary>
		ISpreadsheetDialogServicesManager ISpreadsheetView.SpreadsheetDialogServicesManager
		{
			get
			{
				if (this._dialogServicesManager == null)
					this._dialogServicesManager = new Dialogs.SpreadsheetDialogServicesManager();

				return this._dialogServicesManager;
			}
		}

		/// <summary>
		/// Returns Rect.Empty when no UI element matches the scroll region.
		/// </summary>
		Infragistics.Portable.Rect ISpreadsheetView.GetRect(SpreadsheetScrollRegion scrollRegion)
		{
            UIElements.SpreadsheetScrollRegionUIElement spreadsheetScrollRegionUIElement = this.GetScrollRegionElement(scrollRegion);

			return spreadsheetScrollRegionUIElement != null 
                ? Infragistics.Controls.Grids.Core.SpreadsheetUtilities.ToPortable(spreadsheetScrollRegionUIElement.Rect)
				: Infragistics.Portable.Rect.Empty;
		}

		Infragistics.Portable.Rect ISpreadsheetView.GetPaneRect(Infragistics.Controls.Grids.Core.SpreadsheetPane pane)
		{
			// The pane element is matched by using pane.ExternalObject as the context in the
			// descendant search.
			UIElements.SpreadsheetPaneUIElement spreadsheetPaneUIElement = this.SpreadsheetAreaElement == null 
				? null
				: this.SpreadsheetAreaElement.GetDescendant(typeof(UIElements.SpreadsheetPaneUIElement), pane.ExternalObject) as UIElements.SpreadsheetPaneUIElement;

			return spreadsheetPaneUIElement != null
				? Infragistics.Controls.Grids.Core.SpreadsheetUtilities.ToPortable(spreadsheetPaneUIElement.Rect)
				: Infragistics.Portable.Rect.Empty;
		}

		/// <summary>
		/// Finds the scroll region element whose context is the region's ExternalObject; returns
		/// null when there is no spreadsheet area element.
		/// </summary>
		private UIElements.SpreadsheetScrollRegionUIElement GetScrollRegionElement(SpreadsheetScrollRegion scrollRegion)
		{
			var spreadsheetAreaUIElement = this.SpreadsheetAreaElement;

			if (spreadsheetAreaUIElement == null)
				return null;

			return spreadsheetAreaUIElement.GetDescendant(typeof(UIElements.SpreadsheetScrollRegionUIElement), scrollRegion.ExternalObject) as UIElements.SpreadsheetScrollRegionUIElement;
		}

		/// <summary>
		/// Forwards to GetEditModeWorkbookFontInfo, which fills fontInfo from the editor;
		/// selectionStartOnly is passed through.
		/// </summary>
		void ISpreadsheetView.InitializeEditFont(EditModeWorkbookFontInfo fontInfo, bool selectionStartOnly)
		{
			this.GetEditModeWorkbookFontInfo(fontInfo, selectionStartOnly);
		}
        #endregion //ISpreadsheetView Related Members

        /// <summary>
        /// Creates the root element on first use. If its rect is still empty while the control has
        /// a size, the element is set to fill the control from (0, 0), so it gets a size before the
        /// first layout.
        /// </summary>
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                if (this.controlElement == null)
                    this.controlElement = new UltraSpreadsheetUIElement(this);

                if (this.controlElement.Rect.IsEmpty && !this.Size.IsEmpty)
                    this.controlElement.Rect = new Rectangle(Point.Empty, this.Size);

                return this.controlElement;
            }
        }

        protected override ComponentRole CreateComponentRole()
        {
            return new UltraSpreadsheetRole(this);
        }

        protected override DefaultableBoolean DefaultResolvedUseOsThemes
        {
            // OS themes are off unless the resolution logic is overridden elsewhere.
            get { return DefaultableBoolean.False; }
        }

        protected override Size DefaultSize
        {
            // Used when the control is created without an explicit size.
            get { return new Size(300, 200); }
        }

        /// <summary>
        /// When disposing, handlers are detached before each owned object is disposed, so disposed
        /// objects cannot call back into this control. appearanceHolder is only detached, not
        /// disposed, and the formula text box native window field is only dropped.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                this.HookNameBoxItemsNotifications(false);

                // A dialog still open through ShowDialog is disposed here.
                if (this.currentlyDisplayedDialog != null)
                {
                    this.currentlyDisplayedDialog.Dispose();
                    this.currentlyDisplayedDialog = null;
                }

                if (this.appearanceHolder != null)
                {
                    this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.appearanceHolder = null;
                }

                if (this.appearances != null)
                {
                    this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.appearances.Dispose();
                    this.appearances = null;
                }

                if (this.formulaBar != null)
                {
                    this.formulaBar.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
                    this.formulaBar.Dispose();
                    this.formulaBar = null;
                }

                if (this.spreadsheetLook != null)
                {
                    this.spreadsheetLook.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
                    this.spreadsheetLook.Dispose();
                    this.spreadsheetLook = null;
                }

                if (this.formulaTextBoxNativeWindow != null)
                    this.formulaTextBoxNativeWindow = null;

                if (this.cellEditor != null)
                {
                    // The editor's events are unhooked before it is disposed.
                    this.HookIntoEditor(this.cellEditor, false);
                    this.cellEditor.Dispose();
                }

                if (this.formulaTextBoxEditor != null)
                {
                    this.HookIntoEditor(this.formulaTextBoxEditor, false);
                    this.formulaTextBoxEditor.Dispose();
                }

                if (this.scrollbarLook != null)
                    this.scrollbarLook.Dispose();

                this.DisposeContextMenus();

                if (this.license != null)
                {
                    this.license.Dispose();
                    this.license = null;
                }
            }
        }

        /// <summary>
        /// Disposes each context menu and nulls its field, so Dispose leaves no reference to a
        /// disposed menu.
        /// </summary>
        private void DisposeContextMenus()
        {
            this.DisposeContextMenu(this.columnContextMenu);
            this.columnContextMenu = null;

            this.DisposeContextMenu(this.cellContextMenu);
            this.cellContextMenu = null;

            this.DisposeContextMenu(this.rowContextMenu);
            this.rowContextMenu = null;

            this.DisposeContextMenu(this.selectAllContextMenu);
            this.selectAllContextMenu = null;

            this.DisposeContextMenu(this.tabContextMenu);
            this.tabContextMenu = null;

            this.DisposeContextMenu(this.formulaTextBoxContextMenu);
            this.formulaTextBoxContextMenu = null;

            this.DisposeContextMenu(this.inPlaceEditorContextMenu);
            this.inPlaceEditorContextMenu = null;
        }

        /// <summary>
        /// Null menus are ignored; the Popup handler is removed before disposal.
        /// </summary>
        private void DisposeContextMenu(ContextMenu contextMenu)
        {
            if (contextMenu != null)
            {
                contextMenu.Popup -= new EventHandler(this.contextMenu_Popup);
                contextMenu.Dispose();
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The cached font metrics are invalidated so they are measured again with the new
            // font.
            this.DirtyFontMetrics();
        }

        /// <summary>
        /// A character is input only when no Alt key is held and the focused control's cell editor
        /// is in edit mode; Alt combinations go on to mnemonic processing.
        /// </summary>
        protected override bool IsInputChar(char charCode)
        {
            if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                return false;

            return this.Focused && this.CellEditor.IsInEditMode;
        }

        /// <summary>
        /// Keys are checked in order: the active cell editor's own input keys, then key action
        /// mappings for the current state, then the base rule. The first match wins.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (this.Focused && this.CellEditor.IsInEditMode && this.CellEditor.IsInputKey(keyData))
                return true;

            if (this.KeyActionMappings.IsKeyMapped(keyData, (long)this.CurrentState))
                return true;

            return base.IsInputKey(keyData);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
        }
    }
}
