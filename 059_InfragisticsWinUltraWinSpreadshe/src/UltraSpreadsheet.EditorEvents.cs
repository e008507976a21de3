/*
 * Connects the spreadsheet control's embedded editors (the cell editor, the formula bar text box,
 * the name box and the tab item editor) to the control's keyboard-focus state, selection,
 * appearance and events. Key events from these editors are checked for a few shortcuts and then
 * forwarded to the control's own key handling. Text typed into the formula bar is replayed into
 * the cell editor by comparing the text box with a snapshot cached before each key and after each
 * change. Selection offsets are translated between multi-character and single-character newlines
 * along the way, and the reverse path copies the cell editor's text back with TextChanged
 * detached. Rich-text formatting requests become editor actions or CSS-style strings applied to
 * the cell editor's selection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Controls.Grids.Core;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Touch;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinSpreadsheet.Editors;
using Infragistics.Win.UltraWinSpreadsheet.UIElements;
using Color = System.Drawing.Color;



namespace Infragistics.Win.UltraWinSpreadsheet
{
	#region UltraSpreadsheet

    /// <summary>
    /// UltraSpreadsheet control.
    /// <seealso cref="Worksheet"/>
    /// <seealso cref="Workbook"/>
    /// </summary>
    public partial class UltraSpreadsheet : UltraControlBase, Infragistics.Portable.Runtime.IWidgetExternalObject, IUltraLicensedComponent, IGestureConsumer, ISpreadsheetView, ISupportInitialize, IImageListProvider, IIMEHostControl
    {
        #region Private/Internal Methods

        #region ResolveTabItemAppearance

        /// <summary>
        /// Fills the appearance of one sheet tab from its active, selected and hover states, then
        /// lets the general ResolveAppearance handle whatever is still requested. The method uses
        /// the same pattern for each property: it sets a value only when RemoveAppearancePropFlags
        /// reports the flag, so properties claimed here are not passed on.
        /// </summary>
        internal void ResolveTabItemAppearance(
                ref AppearanceData appearance,
                ref AppearancePropFlags requestedProps,
                bool isActive,
                bool isSelected,
                bool isMouseOver)
        {
            // The border colour comes from the tab area look for every state, independent of
            // active, selected or hover.
            if (SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps, AppearancePropFlags.BorderColor))
                appearance.BorderColor = this.SpreadsheetLook.TabAreaBorderColor;

            SpreadsheetResourceId backgroundResourceId;
            SpreadsheetResourceId foregroundResourceId;
            // Picks the colour resource ids for this combination of states; they are only turned
            // into colours when BackColor or ForeColor is actually requested.
            Infragistics.Win.UltraWinSpreadsheet.UIElements.TabItemUIElement.GetResourceIds(isActive, isSelected, isMouseOver, out backgroundResourceId, out foregroundResourceId);

            if (SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps, AppearancePropFlags.BackColor))
                appearance.BackColor = this.SpreadsheetLook.GetResolvedColor(backgroundResourceId, false);

            if (SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps, AppearancePropFlags.ForeColor))
                appearance.ForeColor = this.SpreadsheetLook.GetResolvedColor(foregroundResourceId, false);

            if (SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps, AppearancePropFlags.TextHAlign))
                appearance.TextHAlign = HAlign.Center;

            if (SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps, AppearancePropFlags.TextVAlign))
                appearance.TextVAlign = VAlign.Middle;

            // Example: a tab that is active but neither hovered nor selected resolves to not bold;
            // hovering over it makes it bold.
            if (SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps, AppearancePropFlags.FontBold))
            {
                // Use the mouse over and selected states to indicate bold.
                appearance.FontData.Bold = (isMouseOver || isSelected) ? DefaultableBoolean.True : DefaultableBoolean.False;
            }

            // Image-related flags are dropped without setting anything, so ResolveAppearance never
            // supplies a tab image through this path.
            SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps,
                AppearancePropFlags.Image |
                AppearancePropFlags.ImageHAlign |
                AppearancePropFlags.ImageVAlign |
                AppearancePropFlags.ImageAlpha |
                AppearancePropFlags.ImageBackground);

            // Underline, cursor and trimming are also withheld from the general resolution for tab
            // items.
            SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps, AppearancePropFlags.FontUnderline);
            SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps, AppearancePropFlags.Cursor);
            SpreadsheetUtilities.RemoveAppearancePropFlags(ref requestedProps, AppearancePropFlags.TextTrimming);


            // Only two states are passed on: Hot while the mouse is over the tab, otherwise
            // Normal. Active and selected states are not passed to ResolveAppearance.
            States state = (States)(isMouseOver ? (int)States.Hot : (int)States.Normal);

            this.ResolveAppearance(
                ref appearance,
                ref requestedProps,
                state);

            // After general resolution, these flags are cleared so that any caller reading
            // requestedProps treats them as handled, even if nothing above supplied a value.
            requestedProps &= ~(
                
                AppearancePropFlags.BackColor2 |
                AppearancePropFlags.FontBold |
                AppearancePropFlags.FontItalic |
                AppearancePropFlags.FontName |
                AppearancePropFlags.FontSize |
                AppearancePropFlags.FontStrikeout

                );
        }

        #endregion //ResolveTabItemAppearance	

        #region SafeDirtyChildElements

        /// <summary>
        /// Lets callers dirty the element tree before the control's UIElement exists; in that case
        /// nothing happens. The default also asks for an invalidate.
        /// </summary>
        internal void SafeDirtyChildElements(bool invalidate = true)
        {
            // The cast to object makes this a plain reference null check, bypassing any overloaded
            // equality operator.
            if (null != (object)this.UIElement)
                this.UIElement.DirtyChildElements(invalidate);
        }

        #endregion //SafeDirtyChildElements

        #region SafeEnsureFocused

        /// <summary>
        /// Tries to give the control keyboard focus and reports whether the control or a child now
        /// has it. Exceptions thrown while focusing are swallowed, so a failed attempt simply
        /// returns false.
        /// </summary>
        private bool SafeEnsureFocused()
        {
            if (!this.ContainsFocus)
            {
                // attempt to focus the control
                try
                {
                    // When this type check passes, focusing goes through
                    // SpreadsheetUtilities.FocusControl; otherwise the standard Control.Focus is
                    // used.
                    if (DisposableObject.HasSamePublicKey(this.GetType()))
                        SpreadsheetUtilities.FocusControl(this);
                    else
                    {
                        this.Focus();
                    }
                }
                catch
                {
                }
            }
            return this.ContainsFocus;
        }

        #endregion //SafeEnsureFocused

        #region CanSetKeyboardFocusedObject

        /// <summary>
        /// Maps the editor element to its focus target and applies the same rule as the enum
        /// overload.
        /// </summary>
        internal bool CanSetKeyboardFocusedObject(EmbeddableUIElementBase embeddableElem)
        {
            KeyboardFocusedObject elem = this.GetKeyboardFocusedObjectFromEditor(embeddableElem);
            return this.CanSetKeyboardFocusedObject(elem);
        }
        /// <summary>
        /// The name box may take keyboard focus only when nothing or the name box already holds it.
        /// Every other target is always allowed. Example: with Cell focused, a NameBox request
        /// returns false, while a FormulaTextBox request returns true.
        /// </summary>
        internal bool CanSetKeyboardFocusedObject(KeyboardFocusedObject keyboardFocusedObject)
        {
            if (keyboardFocusedObject == KeyboardFocusedObject.NameBox)
            {
                switch (this.KeyboardFocusedObject)
                {
                    case KeyboardFocusedObject.None:
                    case KeyboardFocusedObject.NameBox:
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }

        #endregion //CanSetKeyboardFocusedObject

        #region SetKeyboardFocusedObject

        /// <summary>
        /// Converts an embeddable editor element to its focus target before storing it.
        /// </summary>
        internal void SetKeyboardFocusedObject(EmbeddableUIElementBase embeddableElem)
        {
            KeyboardFocusedObject elem = this.GetKeyboardFocusedObjectFromEditor(embeddableElem);
            this.SetKeyboardFocusedObject(elem);
        }
        /// <summary>
        /// Stores the new focus target and adjusts the cell editor's selection visibility. Targets
        /// other than FormulaTextBox and Cell leave HideSelection as it was.
        /// </summary>
        internal void SetKeyboardFocusedObject(KeyboardFocusedObject keyboardFocusedObject)
        {
            // Stored first; the hot-tracking check at the end reads KeyboardFocusedObject.
            this.keyboardFocusedObject = keyboardFocusedObject;

            switch (keyboardFocusedObject)
            {
                // While the formula bar has focus, the cell editor hides its selection so that
                // only the formula bar shows one, and the edit manager is told the formula bar got
                // focus.
                case KeyboardFocusedObject.FormulaTextBox:

                    if (keyboardFocusedObject == KeyboardFocusedObject.FormulaTextBox)
                        this.Implementation.CellEditManager.OnFormulaBarGotFocus();

                    this.CellEditor.HideSelection = true;
                    break;

                case KeyboardFocusedObject.Cell:
                    this.CellEditor.HideSelection = false;
                    break;
            }

            // Re-evaluates the name box drop-down button's hot tracking, which depends on the
            // focus target.
            this.VerifyNameBoxButtonHotTracking();
        }

        #endregion //SetKeyboardFocusedObject

        #region SetInitialCellTextAfterEnteringEditMode

        /// <summary>
        /// Replaces the cell editor's content with the given text right after edit mode starts,
        /// without committing it. The method returns silently unless the control and the cell
        /// editor are both in edit mode and the cell has keyboard focus.
        /// </summary>
        internal void SetInitialCellTextAfterEnteringEditMode(string initalText)
        {
            // Three separate guards: control edit mode, cell focus, and cell editor edit mode must
            // all hold.
            if (!this.IsInEditMode)
                return;

            if (this.KeyboardFocusedObject != KeyboardFocusedObject.Cell)
                return;

            if (!this.CellEditor.IsInEditMode)
                return;

            // This next step is somewhat silly, but since the enter edit mode action is the only action we 
            // have that allows us to overwrite the value without propagating the value (which would commit 
            // it), we'll simply select all text before calling SpreadsheetEditModeManager.EnterEditMode and 
            // then overwrite it from here based on what we were passed.
            this.CellEditor.SelectAll();

            // force the pending select all to be reset before performing the insert
            this.UIElement.VerifyChildElements();

            // If the string has only a single character, try to use the KeyEntry action to insert it. This allows us 
            // to make sure it is not handled by a custom action, for example.
            //
            if (1 == initalText.Length)
            {
                // Example: "5" is sent as one key press of '5', so it follows the same path as
                // typing; "12" is assigned directly as selected text.
                var textEvent = new KeyPressEventArgs(initalText[0]);
                CellEditorOwner.RaiseKeyPress(textEvent);
            }
            else
            {
                this.CellEditor.SelectedText = initalText;
            }

            // force the pending insert to be reset before returning
            this.UIElement.VerifyChildElements();
        }

        #endregion //SetInitialCellTextAfterEnteringEditMode

        #region SetSelectedText

        #region SetSelectedTextBold
        /// <summary>
        /// true applies the Bold action to the cell editor's selection; false applies Regular.
        /// </summary>
        internal void SetSelectedTextBold(bool value)
        {
            FormattedLinkEditorAction action = value ? FormattedLinkEditorAction.Bold : FormattedLinkEditorAction.Regular;
            this.PerformActionOnCellEditor(action);
        }
        #endregion //SetSelectedTextBold

        #region SetSelectedTextItalic
        /// <summary>
        /// true applies the Italic action; false applies Regular.
        /// </summary>
        internal void SetSelectedTextItalic(bool value)
        {
            FormattedLinkEditorAction action = value ? FormattedLinkEditorAction.Italic : FormattedLinkEditorAction.Regular;
            this.PerformActionOnCellEditor(action);
        }
        #endregion //SetSelectedTextItalic

        #region SetSelectedTextStrikeout
        /// <summary>
        /// Chooses between the StrikeOut and StrikeThrough editor actions based on the flag.
        /// </summary>
        internal void SetSelectedTextStrikeout(bool value)
        {
            FormattedLinkEditorAction action = value ? FormattedLinkEditorAction.StrikeOut : FormattedLinkEditorAction.StrikeThrough;
            this.PerformActionOnCellEditor(action);
        }
        #endregion //SetSelectedTextStrikeout

        #region SetSelectedTextUnderline
        /// <summary>
        /// Translates a workbook underline style into the matching editor action. Any value not
        /// listed falls back to a single underline.
        /// </summary>
        internal void SetSelectedTextUnderline(FontUnderlineStyle value)
        {
            FormattedLinkEditorAction action;
            switch (value)
            {
                case FontUnderlineStyle.Single:
                    action = FormattedLinkEditorAction.Underline;
                    break;
                case FontUnderlineStyle.None:
                    action = FormattedLinkEditorAction.UnderlineNone;
                    break;
                case FontUnderlineStyle.Double:
                    action = FormattedLinkEditorAction.DoubleUnderline;
                    break;
                case FontUnderlineStyle.SingleAccounting:
                    action = FormattedLinkEditorAction.SingleUnderlineAccounting;
                    break;
                case FontUnderlineStyle.DoubleAccounting:
                    action = FormattedLinkEditorAction.DoubleUnderlineAccounting;
                    break;
                default:
                    action = FormattedLinkEditorAction.Underline;
                    break;
            }
            this.PerformActionOnCellEditor(action);
        }
        #endregion //SetSelectedTextUnderline

        #region SetSelectedTextSuperscriptSubscriptStyle
        /// <summary>
        /// Applies superscript, subscript or baseline as a CSS vertical-align declaration on the
        /// cell editor's selection. Values outside the three listed cases do nothing.
        /// </summary>
        internal void SetSelectedTextSuperscriptSubscriptStyle(FontSuperscriptSubscriptStyle value)
        {
            switch (value)
            {
                case FontSuperscriptSubscriptStyle.None:
                    {
                        // Produces "vertical-align: baseline", which removes any superscript or
                        // subscript.
                        string cssStyle = string.Format("{0}: {1}", "vertical-align", "baseline");
                        this.ApplyStyleOnCellEditor(cssStyle);
                        break;
                    }
                case FontSuperscriptSubscriptStyle.Superscript:
                    {
                        string cssStyle = string.Format("{0}: {1}", "vertical-align", "super");
                        this.ApplyStyleOnCellEditor(cssStyle);
                        break;
                    }
                case FontSuperscriptSubscriptStyle.Subscript:
                    {
                        string cssStyle = string.Format("{0}: {1}", "vertical-align", "sub");
                        this.ApplyStyleOnCellEditor(cssStyle);
                        break;
                    }
                default:
                    break;
            }
        }
        #endregion SetSelectedTextSuperscriptSubscriptStyle

        #region SetSelectedTextFontFamily
        /// <summary>
        /// The value is placed into "font-family: value" without quoting or escaping.
        /// </summary>
        internal void SetSelectedTextFontFamily(string value)
        {
            string cssStyle = string.Format("{0}: {1}", "font-family", value);
            this.ApplyStyleOnCellEditor(cssStyle);
        }
        #endregion SetSelectedTextFontFamily

        #region SetSelectedTextFontSize
        /// <summary>
        /// The input is in twips. It is converted to points using the sheet manager's current zoom
        /// level, so the same input can give a different point size at another zoom.
        /// </summary>
        internal void SetSelectedTextFontSize(int value)
        {
            double fontSizePoint = SpreadsheetUtilities.ConvertTwipsToPoints(value, SpreadsheetEditModeManager.SheetManager.ZoomLevel);
            // Formatting with the invariant culture keeps '.' as the decimal separator. For
            // example, a conversion result of 11.5 becomes "font-size: 11.5pt" even under a
            // culture that uses a comma.
            string fontSizePointString = string.Format("{0}pt", fontSizePoint.ToString(CultureInfo.InvariantCulture));
            string cssStyle = string.Format("{0}: {1}", "font-size", fontSizePointString);

            this.ApplyStyleOnCellEditor(cssStyle);
        }
        #endregion SetSelectedTextFontSize

        #region SetSelectedTextColorInfo
        /// <summary>
        /// Builds a CSS colour declaration from the workbook colour resolved against this control's
        /// Workbook. When FormatColorInfo returns something non-empty, it is appended after a ';',
        /// so the editor receives the concrete colour plus any extra colour information in one
        /// style string.
        /// </summary>
        internal void SetSelectedTextColorInfo(WorkbookColorInfo value)
        {
            WorkbookColorInfo colorInfo = value;

            Color color = colorInfo.GetResolvedColor(this.Workbook);

            string htmlColor = SpreadsheetUtilities.FormatColor(color);
            string cssStyle = string.Format("{0}: {1}", "color", htmlColor);

            string colorInfoStyle = SpreadsheetUtilities.FormatColorInfo(colorInfo);
            if (!string.IsNullOrEmpty(colorInfoStyle))
                cssStyle += ";" + colorInfoStyle;

            this.ApplyStyleOnCellEditor(cssStyle);
        }
        #endregion SetSelectedTextColorInfo

        #endregion SetSelectedText

        #region ShowContextMenuViaKeyboardIfNeeded

        /// <summary>
        /// Opens the context menu from the keyboard for the Apps key, or for Shift+F10. Plain F10
        /// is not handled. The event is marked handled only when a menu was actually shown.
        /// </summary>
        private void ShowContextMenuViaKeyboardIfNeeded(KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Apps:
                    e.Handled = this.ShowContextMenuViaKeyboard();
                    break;
                case Keys.F10:
                    if (e.Shift)
                        e.Handled = this.ShowContextMenuViaKeyboard();
                    break;
                default:
                    break;
            }
        }

        #endregion //ShowContextMenuViaKeyboardIfNeeded

        #region ShowContextMenuViaKeyboard

        /// <summary>
        /// Shows the cell context menu at the active cell's keyboard position. Returns false,
        /// leaving the key unhandled, unless the cell has keyboard focus and there is both an
        /// active pane and an active selection.
        /// </summary>
        private bool ShowContextMenuViaKeyboard()
        {
            if (this.KeyboardFocusedObject != KeyboardFocusedObject.Cell)
                return false;

            if (null == this.ActivePane)
                return false;

            if (null == this.ActiveSelection)
                return false;

            // The menu area is derived from the active selection, and the position from the active
            // cell within the active pane.
            PointF cellPosition = Infragistics.Controls.Grids.Core.Spreadsheet.GetActiveCellKeyboardContextMenuPosition(this.ActivePane.Implementation, false);
            ((ISpreadsheetView)this).ShowContextMenu(
                    this.ActivePane.Implementation,
                    Infragistics.Controls.Grids.Core.SpreadsheetUtilities.GetCellContextMenuArea(this.ActiveSelection.Implementation),
                    cellPosition);
            return true;
        }

        #endregion //ShowContextMenuViaKeyboard

        #region SyncCellToFormulaTextBoxSelection

        /// <summary>
        /// Reapplies the selection cached before the last formula bar change to the cell editor.
        /// </summary>
        private void SynchCellToFormulaTextBoxSelection()
        {
            this.SynchCellToFormulaTextBoxSelection(this.lastFormulaBarTextBoxStateInfo.SelectionStart, this.lastFormulaBarTextBoxStateInfo.SelectionLength);
        }

        /// <summary>
        /// Copies a formula bar selection into the cell editor, converting offsets from the text
        /// box's newlines to the cell editor's single-character newlines. Offsets must lie within
        /// the cached text, or Substring throws.
        /// </summary>
        private void SynchCellToFormulaTextBoxSelection(int selectionStart, int selectionLength)
        {
            string text = this.lastFormulaBarTextBoxStateInfo.Text;

            string whatIsSelected = text.Substring(selectionStart, selectionLength);

            // Even though, the Text string returned by the multi-line textbox used the normal Environment.NewLine for new line characters,
            // the string in the multi-line edit control uses single NewLine character. This is why we see a difference in the selection 
            // indexes. We should translate this difference if we notice that the Environment.NewLine.Length is not 1.
            if (Environment.NewLine.Length != 1)
            {
                // The increment for character after the NewLine character is basically the difference between the Environment.NewLine.Length 
                // and 1. Kept this as variable because it is easy to understand.
                int incrementForCharAfterNewLine = 1 - Environment.NewLine.Length; // 1 - Environment.NewLine.Length return a minus value. 

                // Update the selectionLength.
                int newLineCountInSelectedText = SpreadsheetUtilities.CountNewLines(whatIsSelected);
                // Only newlines inside the selection change its length.
                selectionLength += incrementForCharAfterNewLine * newLineCountInSelectedText;

                // Update the selectionStart.
                string textBeforeSelection = text.Substring(0, selectionStart);
                int newLineCountInTextBeforeSelection = SpreadsheetUtilities.CountNewLines(textBeforeSelection);
                // Example: cached text "ab\r\ncd" with the selection starting at 'c' (index 4):
                // one newline precedes it, so the cell editor start becomes 3.
                selectionStart += incrementForCharAfterNewLine * newLineCountInTextBeforeSelection;
            }

            this.CellEditor.SelectionStart = selectionStart;
            this.CellEditor.SelectionLength = selectionLength;
        }

        #endregion //SyncCellToFormulaTextBoxSelection

        #region SyncFormulaTextBoxToCellSelectionifNeeded

        /// <summary>
        /// Mirrors the cell editor's text and selection into the formula bar, and only when the
        /// formula bar holds keyboard focus. The offset conversion is the inverse of
        /// SynchCellToFormulaTextBoxSelection.
        /// </summary>
        internal void SynchFormulaTextBoxToCellSelectionifNeeded()
        {
            if (this.KeyboardFocusedObject != KeyboardFocusedObject.FormulaTextBox)
                return;

            int selectionStart = this.CellEditor.SelectionStart;
            int selectionLength = this.CellEditor.SelectionLength;
            string whatIsSelected = this.CellEditor.SelectedText;

            // Even though, the Text string returned by the multi-line textbox used the normal Environment.NewLine for new line characters,
            // the string in the multi-line edit control uses single NewLine character. This is why we see a difference in the selection 
            // indexes. We should translate this difference if we notice that the Environment.NewLine.Length is not 1.
            if (Environment.NewLine.Length != 1)
            {
                // The increment for character after the NewLine character is basically the difference between the Environment.NewLine.Length 
                // and 1. Kept this as variable because it is easy to understand.
                int characterAfterNewLineIncrement = Environment.NewLine.Length - 1;

                // Update the selectionLength.
                int newLineCountInSelectedText = SpreadsheetUtilities.CountNewLines(whatIsSelected);
                selectionLength += characterAfterNewLineIncrement * newLineCountInSelectedText;

                // Update the selectionStart.
                string textBeforeSelection = this.CellEditor.EditInfo.GetSubstring(0, selectionStart);
                int newLineCountInTextBeforeSelection = SpreadsheetUtilities.CountNewLines(textBeforeSelection);
                // Example: cell editor start 3 after "ab" plus one newline becomes 4 in the
                // formula bar.
                selectionStart += characterAfterNewLineIncrement * newLineCountInTextBeforeSelection;
            }

            try
            {
                // Unhook the TextChanged for avoiding recursive calls.
                TextBox formulaTextBox = this.FormulaTextBoxEditor.TextBox;

                // Detached because setting Value below would otherwise raise
                // FormulaBarTextBox_TextChanged and replay the same text back into the cell
                // editor.
                formulaTextBox.TextChanged -= this.FormulaBarTextBox_TextChanged;

                // Value is set before the selection, since replacing the text would reset any
                // selection set earlier.
                this.FormulaTextBoxEditor.Value = this.CellEditor.GetText(true);
                this.FormulaTextBoxEditor.SelectionStart = selectionStart;
                this.FormulaTextBoxEditor.SelectionLength = selectionLength;
            }
            finally 
            {
                // Resume monitoring control's TextChanged event.
                this.FormulaTextBoxEditor.TextBox.TextChanged += this.FormulaBarTextBox_TextChanged;
            }
        }

        #endregion //SyncFormulaTextBoxToCellSelectionifNeeded

        #region VerifyNameBoxValueListPreferredSize

        /// <summary>
        /// Gives an empty name box list an explicit drop-down size: the name box width, truncated
        /// to an int, by a fixed default height. Once the list has items, the preferred size is
        /// reset so the default sizing applies.
        /// </summary>
        private void VerifyNameBoxValueListPreferredSize()
        {
            ValueList valueList = this.NameBoxEditorOwner.ValueList;

            if (valueList.ValueListItems.Count == 0)
            {
                valueList.PreferredDropDownSize = new Size((int)this.Implementation.NameBoxWidth, NAMEBOX_VALUELIST_DEFAULT_HEIGHT);
                return;
            }

            valueList.ResetPreferredDropDownSize();
        }

        #endregion //VerifyNameBoxValueListPreferredSize

        #region VerifyNameBoxButtonHotTracking

        /// <summary>
        /// Walks name box element, then its embeddable editor element, then the button element, and
        /// quits quietly if any level is missing. Hot tracking is on only when the control is not
        /// in edit mode and a tab item does not hold keyboard focus.
        /// </summary>
        private void VerifyNameBoxButtonHotTracking()
        {
            UIElement nameBoxElement = this.UIElement.GetDescendant(typeof(NameBoxUIElement));

            if (null == nameBoxElement)
                return;

            UIElement embeddableElement = nameBoxElement.GetDescendant(typeof(EmbeddableUIElementBase));

            if (null == embeddableElement)
                return;

            ButtonUIElementBase buttonUIElement = embeddableElement.GetDescendant(typeof(ButtonUIElementBase)) as ButtonUIElementBase;

            if (null == buttonUIElement)
                return;

            buttonUIElement.HotTracking = (!this.IsInEditMode && this.KeyboardFocusedObject != KeyboardFocusedObject.TabItem);
        }

        #endregion //VerifyNameBoxButtonHotTracking

        #region VerticalScrollBarWidthResolved (Internal)

        /// <summary>
        /// Returns the width of the vertical scroll bar. Takes into consideration the turning on and off of the XP ScrollbarLook.ViewStyle feature.
        /// </summary>
        internal int VerticalScrollBarWidthResolved
        {
            // Delegates to the scroll bar look helper, passing this control's scrollbarLook and
            // component role.
            get
            {
                return Infragistics.Win.UltraWinScrollBar.ScrollBarLook.GetVerticalScrollBarWidthResolved(scrollbarLook, this.ComponentRole);
            }
        }

        #endregion // VerticalScrollBarWidthResolved (Internal)

        #region ContextMenuOpening

        /// <summary>
        /// Occurs when a standard context menu is about to be shown.
        /// </summary>
        [LocalizedDescription("LD_UltraSpreadsheet_E_ContextMenuOpening")]
        public event EventHandler<SpreadsheetContextMenuOpeningEventArgs> ContextMenuOpening
        {
            // Handlers are kept in the component's Events list under EVENT_CONTEXTMENUOPENING, not
            // in a field.
            add
            {
                this.Events.AddHandler(EVENT_CONTEXTMENUOPENING, value);
            }
            remove
            {
                this.Events.RemoveHandler(EVENT_CONTEXTMENUOPENING, value);
            }
        }

        /// <summary>
        /// This method creates the event args and raises the ContextMenuOpening event.
        /// </summary>
        /// <param name="contextMenu">Reference to the context menu that is about to be shown.</param>
        /// <param name="spreadsheetContextMenuArea">The location of the mouse when the menu was requested.</param>
        /// <param name="context">Context object associated with the context menu area to be shown.</param>
        private void OnContextMenuOpening(Infragistics.Win.IGControls.IGContextMenu contextMenu, SpreadsheetContextMenuArea spreadsheetContextMenuArea, object context)
        {
            // Create the event args and raise the event.
            SpreadsheetContextMenuOpeningEventArgs e = new SpreadsheetContextMenuOpeningEventArgs(
                contextMenu,
                spreadsheetContextMenuArea,
                context);

            this.OnContextMenuOpening(e);
        }

        /// <summary>
        /// Raises the <see cref="ContextMenuOpening"/> event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected internal virtual void OnContextMenuOpening(SpreadsheetContextMenuOpeningEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentException(SpreadsheetUtilities.GetResourceString("LE_V2_Exception_95"));
            }

            // Reads the combined delegate under the event key; with no subscribers the lookup
            // yields null and nothing is raised.
            EventHandler<SpreadsheetContextMenuOpeningEventArgs> eventDel = (EventHandler<SpreadsheetContextMenuOpeningEventArgs>)this.Events[EVENT_CONTEXTMENUOPENING];
            if (eventDel != null)
                eventDel(this, e);
        }
        #endregion //ContextMenuOpening
        #region Event Handlers

        #region CellEditor_EditStateChanged

        /// <summary>
        /// Each edit-state change of the cell editor makes the edit mode manager refresh its
        /// edit-mode font.
        /// </summary>
        private void CellEditor_EditStateChanged(object sender, EditStateChangedEventArgs e)
        {
            this.SpreadsheetEditModeManager.UpdateEditModeFontInternal();
        }

        #endregion //CellEditor_EditStateChanged

        #region CacheFormulaTextBoxSelectionInfo

        /// <summary>
        /// Snapshots the formula bar editor's text and selection for FormulaBarTextBox_TextChanged
        /// to compare against. Outside edit mode the previous snapshot is kept unchanged.
        /// </summary>
        private void CacheFormulaTextBoxSelectionInfo()
        {
            EmbeddableEditorBase editor = this.FormulaTextBoxEditor;
            if (!editor.IsInEditMode)
                return;

            this.lastFormulaBarTextBoxStateInfo = new FormulaBarTextBoxStateInfo(editor);
        }
        #endregion //CacheFormulaTextBoxSelectionInfo

        #region editor_KeyDown

        /// <summary>
        /// Handles a few keys itself for the formula bar and the name box; everything else, plus
        /// Escape in the name box, goes on to OnKeyDownForwarded. Keys handled here return early
        /// and are neither forwarded nor typed.
        /// </summary>
        private void editor_KeyDown(object sender, KeyEventArgs e)
        {
			if (sender == this.FormulaTextBoxEditor)
			{
                // cache the selection info before the key is processed
                this.CacheFormulaTextBoxSelectionInfo();

                if (e.Control && e.KeyCode == Keys.A)
                {
                    // Ctrl+A selects all formula bar text and is consumed before forwarding, so it
                    // stays inside the formula bar.
                    this.FormulaTextBoxEditor.SelectAll();
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    return;
                }
			}

            // take over the handling of Alt+Enter
            if (e.Alt && e.KeyCode == Keys.Enter && sender == this.FormulaTextBoxEditor)
            {
                // append new line to selected text (cell editor is updated via its TextChanged).
                ((EmbeddableEditorBase)this.FormulaTextBoxEditor).SelectedText = Environment.NewLine;

                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }

			if (sender == this.NameBoxEditor)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter commits the typed name box text, passing whether Shift and Control
                    // were held.
                    this.Implementation.OnNameBoxValueChanged(
                        this.NameBoxEditor.Value.ToString(),
                        e.Shift,
                        e.Control);

                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    return;
                }
                else if (e.KeyCode == Keys.Tab)
                {
                    // Tab is swallowed in the name box and not forwarded.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    return;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape returns focus to the view but, unlike the other name box keys, falls
                    // through and is also forwarded.
                    this.Implementation.ViewResolved.Focus();
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                }
            }


            this.OnKeyDownForwarded(e);
        }

        #endregion //editor_KeyDown

        #region editor_KeyPress

        /// <summary>
        /// Key presses from every editor are forwarded to the control unchanged.
        /// </summary>
        private void editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            this.OnKeyPressForwarded(e);
        }

        #endregion //editor_KeyPress

        #region editor_KeyUp

        /// <summary>
        /// Key releases from every editor are forwarded to the control unchanged.
        /// </summary>
        private void editor_KeyUp(object sender, KeyEventArgs e)
        {
            this.OnKeyUpForwarded(e);
        }

        #endregion //editor_KeyUp

        #region editor_BeforeEnterEditMode

        private void editor_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        #endregion //editor_BeforeEnterEditMode

        #region editor_AfterEnterEditMode

        /// <summary>
        /// Sets up the formula bar when it enters edit mode, and redraws the formula bar element
        /// when the cell editor does.
        /// </summary>
        private void editor_AfterEnterEditMode(object sender, EventArgs e)
        {
            EmbeddableEditorBase editor = (EmbeddableEditorBase)sender;
            if (editor == this.FormulaTextBoxEditor)
            {
                // The native window over the formula text box is created once and reused on later
                // edit sessions.
                if (null == this.formulaTextBoxNativeWindow)
                {
                    this.formulaTextBoxNativeWindow = new FormulaTextBoxNativeWindow(this.FormulaTextBoxEditor.TextBox);
                    this.formulaTextBoxNativeWindow.BeforeWndProc += this.formulaTextBoxNativeWindow_BeforeWndProc;
                }

                // Focus may already be in the text box before GotFocus is hooked below, so the
                // button state is set here directly.
                if (this.FormulaTextBoxEditor.TextBox.Focused)
                    this.FormulaBar.ButtonsEnabled = true;


                // hook into the events
                this.CacheFormulaTextBoxSelectionInfo();
                // These handlers are removed in editor_AfterExitEditMode. Entering edit mode twice
                // without exiting would subscribe them twice.
                this.FormulaTextBoxEditor.TextBox.GotFocus += this.FormulaBarTextBox_GotFocus;
                this.FormulaTextBoxEditor.TextBox.LostFocus += this.FormulaBarTextBox_LostFocus;
                this.FormulaTextBoxEditor.TextBox.TextChanged += this.FormulaBarTextBox_TextChanged;
            }
            // The cell editor can enter edit mode while its parent element retains focus, so the element 
            // is dirtied so the caret can be redrawn.
            else if (editor == this.CellEditor)
                this.DirtyFormulaTextBoxUIElement();
        }

        #endregion //editor_AfterEnterEditMode

        #region editor_BeforeExitEditMode

        private void editor_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
        }

        #endregion //editor_BeforeExitEditMode

        #region editor_AfterExitEditMode

        /// <summary>
        /// Removes the formula bar handlers added in editor_AfterEnterEditMode; exits by other
        /// editors need no cleanup here.
        /// </summary>
        private void editor_AfterExitEditMode(object sender, EventArgs e)
        {
            EmbeddableEditorBase editor = (EmbeddableEditorBase)sender;
            if (editor == this.FormulaTextBoxEditor)
            {
                // unhook from events
                this.FormulaTextBoxEditor.TextBox.GotFocus -= this.FormulaBarTextBox_GotFocus;
                this.FormulaTextBoxEditor.TextBox.LostFocus -= this.FormulaBarTextBox_LostFocus;
                this.FormulaTextBoxEditor.TextBox.TextChanged -= this.FormulaBarTextBox_TextChanged;
            }
        }

        #endregion //editor_AfterExitEditMode

        #region editor_ValueChanged

        /// <summary>
        /// Reacts to value changes from the cell editor and the tab item editor; other senders are
        /// ignored.
        /// </summary>
        private void editor_ValueChanged(object sender, EventArgs e)
        {
            if (sender == this.CellEditor)
            {
                // Notifies the edit manager, redraws the spreadsheet area without an immediate
                // invalidate, redraws the formula bar element, and marks undo/redo availability
                // for recalculation, in that order.
                this.SpreadsheetEditModeManager.OnEditorTextChanged();

                this.SpreadsheetAreaElement.DirtyChildElements(false);

                this.DirtyFormulaTextBoxUIElement();

                this.Implementation.DirtyCanUndoRedoState();
            }
            else if (sender == this.TabItemEditor)
            {
                // Get the TabItem UIElement and mark the text measurements as dirty. That way when the tab
                // item is drawn, it will be measured again.
                Infragistics.Win.UltraWinSpreadsheet.UIElements.TabItemUIElement tabItemUIElement =
                    ((UIElement)this.TabItemEditor.ElementBeingEdited).GetAncestor(typeof(Infragistics.Win.UltraWinSpreadsheet.UIElements.TabItemUIElement))
                        as Infragistics.Win.UltraWinSpreadsheet.UIElements.TabItemUIElement;
                
                if (tabItemUIElement != null)
                    tabItemUIElement.DirtyTextMeasure(true);
            }
        }

        #endregion //editor_ValueChanged

        #region FormulaBarTextBox_TextChanged

        /// <summary>
        /// Works out what the last formula bar edit did and replays it into the cell editor. Each
        /// text is cut into before-selection, selection and after-selection parts, using the cached
        /// selection for the old text and the current one for the new text. Every part that differs
        /// is handled; the loop does not stop at the first difference.
        /// </summary>
        private void FormulaBarTextBox_TextChanged(object sender, EventArgs e)
        {
            TextBox formulaBarTextBox = (TextBox)sender;

            // get the last selection info
            int lastSelectionStart = this.lastFormulaBarTextBoxStateInfo.SelectionStart;
            int lastSelectionLength = this.lastFormulaBarTextBoxStateInfo.SelectionLength;
            string lastText = this.lastFormulaBarTextBoxStateInfo.Text;

            // get the current selection info
            int newSelectionStart = formulaBarTextBox.SelectionStart;
            int newSelectionLength = formulaBarTextBox.SelectionLength;
            string newText = formulaBarTextBox.Text;

            // split the items into a Last, Changed, and New part
            int lastEndIndex = lastSelectionStart + lastSelectionLength;
            // For the new text, the split points come from the current caret or selection, not
            // from the cached selection.
            int changedEndIndex = newSelectionStart + newSelectionLength;

            string[] lastParts = SpreadsheetUtilities.SplitString(lastText, new int[] { lastSelectionStart, lastEndIndex });
            string[] newParts = SpreadsheetUtilities.SplitString(newText, new int[] { newSelectionStart, changedEndIndex });

            // see if the Last text is the same as the Changed text
            for (int i = 0; i < 3; i++)
            {
                string lastPart = lastParts[i];
                string newPart = newParts[i];

                if (0 != string.Compare(lastPart, newPart))
                {
                    switch (i)
                    {
                        // A change before the selection is treated as typing or backspace when the
                        // length changed by 1 or 2. Other length changes are ignored here.
                        case 0:// Text before the change
                            {
                                int textDifference = newPart.Length - lastPart.Length;
                                switch (textDifference)
                                {
                                    case 1:
                                    case 2: // new line is 1 or 2 characters depending on the OS
                                        {
                                            // select out the last text and update the new text
                                            this.SynchCellToFormulaTextBoxSelection(lastSelectionStart, 0);

                                            // get what was added to the text
                                            string addedText = newText.Substring(lastSelectionStart, textDifference);

                                            // A two-character difference on Windows is usually the
                                            // "\r\n" inserted by Alt+Enter; it becomes a single
                                            // NewLine action in the cell editor.
                                            if (Environment.NewLine == addedText)
                                            {
                                                this.CellEditor.PerformAction(FormattedLinkEditorAction.NewLine, false, false);
                                            }
                                            else
                                            {
                                                // If the string has only a single character, try to use the KeyEntry action to insert it. This allows us 
                                                // to make sure it is not handled by a custom action, for example.
                                                //
                                                if (1 == addedText.Length)
                                                {
                                                    var textEvent = new KeyPressEventArgs(addedText[0]);
                                                    this.CellEditorOwner.RaiseKeyPress(textEvent);
                                                }
                                                else
                                                {
                                                    // else insert the text
                                                    this.CellEditor.SelectedText = addedText;
                                                }
                                            }

                                            break;
                                        }
                                    case -2:
                                    case -1: // backspace is -2 if it is a newline
                                        {
                                            // delete back an character because something was before the change
                                            this.SynchCellToFormulaTextBoxSelection(lastSelectionStart + textDifference, -textDifference);
                                            this.CellEditor.SelectedText = string.Empty;
                                            break;
                                        }
                                    default:
                                        {
                                            break;
                                        }
                                }

                                break;
                            }
                        case 1:// Text that was changed
                            {
                                // update what was selected with what to replace it with
                                this.SynchCellToFormulaTextBoxSelection();
                                this.CellEditor.SelectedText = formulaBarTextBox.Text.Substring(lastSelectionStart, newSelectionStart - lastSelectionStart);
                                break;
                            }
                        case 2:// Text after the change
                            {
                                // A shorter part after the selection means Delete removed 1 or 2
                                // characters at the caret. Those are selected from the cached
                                // start and cleared.
                                int textDifference = newPart.Length - lastPart.Length;
                                if (textDifference != -2 && textDifference != -1)
                                    break;

                                // select out the text after what was added
                                this.SynchCellToFormulaTextBoxSelection(lastSelectionStart, -textDifference);

                                // delete what was selected
                                this.CellEditor.SelectedText = string.Empty;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            // cache the selection info
            this.CacheFormulaTextBoxSelectionInfo();
        }

        #endregion // FormulaBarTextBox_TextChanged

        #region FormulaTextBoxEditor_AfterEditorButtonCheckStateChanged

        /// <summary>
        /// Expands the formula bar when the toggle button is checked, and collapses it when
        /// unchecked. The icon then shows the opposite action. The button is assumed to be a
        /// StateEditorButton; any other type would throw on the cast.
        /// </summary>
        private void FormulaTextBoxEditor_AfterEditorButtonCheckStateChanged(object sender, EditorButtonEventArgs e)
        {
            StateEditorButton sEditorButton = (StateEditorButton)e.Button;

            this.FormulaBar.Expanded = sEditorButton.Checked;

            // change the icons
            if (sEditorButton.Checked)
                sEditorButton.Appearance.Image = SpreadsheetUtilities.GetCachedImage(CachedImages.FormulaBar_Collapse);
            else
                sEditorButton.Appearance.Image = SpreadsheetUtilities.GetCachedImage(CachedImages.FormulaBar_Expand);
        }

        #endregion // FormulaTextBoxEditor_AfterEditorButtonCheckStateChanged

        #region formulaTextBoxNativeWindow_BeforeWndProc

        private void formulaTextBoxNativeWindow_BeforeWndProc(object sender, WndProcEventArgs e)
        {
            Message m = e.M;

            switch (m.Msg)
            {
                case (int)WindowsMessages.CUT:
                    break;
                case (int)WindowsMessages.COPY:
                    break;
                case (int)WindowsMessages.PASTE:
                    break;
            }
        }

        #endregion //formulaTextBoxNativeWindow_BeforeWndProc

        #region FormulaBarTextBox_LostFocus

        /// <summary>
        /// Formula bar buttons are enabled only while its text box has focus.
        /// </summary>
        private void FormulaBarTextBox_LostFocus(object sender, EventArgs e)
        {
            this.FormulaBar.ButtonsEnabled = false;
        }

        #endregion //FormulaBarTextBox_LostFocus

        #region FormulaBarTextBox_GotFocus

        private void FormulaBarTextBox_GotFocus(object sender, EventArgs e)
        {
            this.FormulaBar.ButtonsEnabled = true;
        }

        #endregion //FormulaBarTextBox_GotFocus

        #region Implementation_PropertyChanged

        /// <summary>
        /// Maps property changes on the implementation object to control updates. Property names
        /// not listed are ignored.
        /// </summary>
        private void Implementation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Entering or leaving edit mode redraws the formula buttons and rechecks name box
                // hot tracking, which is off during edit mode.
                case "IsInEditMode":
                    this.DirtyFormulaButtonUIElements();
                    this.VerifyNameBoxButtonHotTracking();
                    break;
                case "IsFormulaBarVisible":
                    {
                        this.FormulaBar.Visible = this.Implementation.IsFormulaBarVisible;
                        break;
                    }
                case "UndoManager":
                    {
                        // UndoManager and Workbook changes are re-announced as this control's own
                        // property changes.
                        this.NotifyPropChange(PropertyIds.UndoManager);
                        break;
                    }
                case "Workbook":
                    {
                        this.NotifyPropChange(PropertyIds.Workbook);
                        break;
                    }
            }
        }

        #endregion // Implementation_PropertyChanged

        #region NameBoxItems_CollectionChanged

        /// <summary>
        /// Every listed collection action rebuilds the whole value list from NameBoxItems instead
        /// of applying the individual change.
        /// </summary>
        private void NameBoxItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            ValueList valueList = this.NameBoxEditorOwner.ValueList;
            // refill the value list
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    valueList.ValueListItems.Clear();
                    foreach (string name in this.Implementation.NameBoxItems)
                    {
                        valueList.ValueListItems.Add(name);
                    }

                    // Run after the rebuild, so an emptied list receives the fixed default
                    // drop-down size.
                    this.VerifyNameBoxValueListPreferredSize();
                    break;
            }
        }

        #endregion // NameBoxItems_CollectionChanged

        #region nameBoxEditor_SelectionChangeCommitted

        /// <summary>
        /// Commits a name box choice only while the drop-down is open.
        /// </summary>
        private void nameBoxEditor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            EditorWithCombo editor = (EditorWithCombo)sender;

            if (editor.IsDroppedDown)
            {
                // Modifier keys are read at commit time, so holding Shift or Control while picking
                // from the list is passed on just like with Enter.
                Keys keyModifiers = Control.ModifierKeys;
                this.Implementation.OnNameBoxValueChanged(editor.CurrentEditText, (keyModifiers & Keys.Shift) == Keys.Shift, (keyModifiers & Keys.Control) == Keys.Control);
            }
        }

        #endregion // nameBoxEditor_SelectionChangeCommitted

        #endregion //Event Handlers
        #endregion //Private/Internal Methods

        #region Public Methods

        #region GesturesEnabled

        /// <summary>
        /// Serializes attribute. Indicates whether gestures are enabled.
        /// </summary>
        [LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_GesturesEnabled")]
        [LocalSR.LocalizedCategory("LC_Touch")]
        public DefaultableBoolean GesturesEnabled
        {
            get { return this.gesturesEnabled; }

            // Setting the current value again does nothing: no validation and no change
            // notification.
            set
            {
                if (value != this.gesturesEnabled)
                {
				    // Validation happens before the field is written, so an out-of-range enum
				    // value never gets stored.
				    SpreadsheetUtilities.ValidateEnum("GesturesEnabled", typeof(DefaultableBoolean), value);
					
                    this.gesturesEnabled = value;
                    this.NotifyPropChange(PropertyIds.GesturesEnabled);
                }
            }
        }

        /// <summary>
        /// Used by VS designer to serialize the <see cref="GesturesEnabled"/>
        /// </summary>
        /// <returns></returns>
        protected bool ShouldSerializeGesturesEnabled()
        {
            // Default is not serialized; only an explicit True or False is written by the
            // designer.
            return DefaultableBoolean.Default != this.gesturesEnabled;
        }

        /// <summary>
        /// Used by VS designer to reset the <see cref="GesturesEnabled"/>
        /// </summary>

        public void ResetGesturesEnabled()
        {
            // Goes through the property setter, so resetting raises the change notification when
            // the value actually changes.
            this.GesturesEnabled = DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resolved value of the <see cref="GesturesEnabled"/>. If <see cref="GesturesEnabled"/> is defaulted, returns the value from <see cref="UltraControlBase.GesturesEnabled"/>.
        /// </summary>

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool GesturesEnabledResolved
        {
            get
            {
                // An explicit True or False on this control wins; Default falls back to the static
                // UltraControlBase.GesturesEnabled.
                if (DefaultableBoolean.Default != this.gesturesEnabled)
                    return DefaultableBoolean.True == this.gesturesEnabled;

                return UltraControlBase.GesturesEnabled;
            }
        }

        #endregion //GesturesEnabled

        #endregion //Public Methods
    }

	#endregion // UltraSpreadsheet
}
