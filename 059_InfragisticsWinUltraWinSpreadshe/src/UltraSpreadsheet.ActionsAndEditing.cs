using System;
using System.Text;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Touch;
using Infragistics.Win.UltraWinSpreadsheet.Editors;
using Infragistics.Controls.Grids.Core;
using Infragistics.Win.UltraWinSpreadsheet.UIElements;
using AppStyling = Infragistics.Win.AppStyling;
using Infragistics.Undo;
using Infragistics.Win.UltraWinSpreadsheet.Internal;
using Infragistics.Documents.Excel;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Portable.Runtime;
using ISpreadsheetView = Infragistics.Controls.Grids.Core.ISpreadsheetView;
using SpreadsheetView = Infragistics.Controls.Grids.Core.SpreadsheetView;
using Infragistics.Undo.UltraWinSpreadsheet;

namespace Infragistics.Win.UltraWinSpreadsheet
{
	#region UltraSpreadsheet Class
	public partial class UltraSpreadsheet : UltraControlBase, IWidgetExternalObject, IUltraLicensedComponent, IGestureConsumer, ISpreadsheetView, System.ComponentModel.ISupportInitialize, IImageListProvider, Infragistics.Win.FormattedLinkLabel.IIMEHostControl
	{
		#region UIElement

		/// <summary>
		/// Returns the main UI element of the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraSpreadsheetUIElement UIElement
		{
			get { return this.ControlUIElement as UltraSpreadsheetUIElement; }
		}
		#endregion // UIElement

		#region UI Design Time Undo/Redo support

        /// <summary>
        /// Returns or sets the <see cref="UndoManager"/> instance used to track
        /// changes to the UI at design-time to support undo/redo.
        /// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UndoManager UndoManager
        {
            get { return this.Implementation.UndoManager; }
            set { this.Implementation.UndoManager = value; }
		}

        /// <summary>
        /// Resets the <see cref="UndoManager"/> to the default.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetUndoManager()
		{
			// Replaces the manager with a new instance, so the old one's history is no longer
			// used.
			this.UndoManager = new UndoManager();
		}
		#endregion //UI Design Time Undo/Redo support

		#region UI RunTime Undo/Redo support

        /// <summary>
        /// Returns or sets the <see cref="Infragistics.Documents.Excel.Workbook"/> being edited by the spreadsheet control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Workbook Workbook
        {
            get { return this.Implementation.Workbook; }
            set { this.Implementation.Workbook = value; }
		}

        /// <summary>
        /// Resets the <see cref="UltraSpreadsheet.Workbook"/> to the default.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetWorkbook()
		{
            this.Implementation.UseNewWorkbook();
		}
		#endregion //UI RunTime Undo/Redo support

		#region Diagnostic Output Methods
		#region DebugOutput_Editor_KeyDown

		/// <summary>
		/// Calls to these methods are compiled only when the named symbol is defined.
		/// </summary>
		[Conditional("DEBUG_OUTPUT_KEYBOARD_SYNCHRONIZATION_INFO")]
		private void DebugOutput_Editor_KeyDown(object sender, KeyEventArgs e)
		{
			// Pressing Ctrl on its own is not logged.
			if (e.Control && e.KeyCode == Keys.ControlKey)
				return;

			StringBuilder sb = new StringBuilder();
        
			if (e.Control)
				sb.Append("Ctrl+");

			sb.Append(e.KeyCode.ToString());

			EmbeddableEditorBase editor = (EmbeddableEditorBase)sender;
		}

		#endregion // DebugOutput_Editor_KeyDown
		#region DebugOutput_Editor_KeyPress

		[Conditional("DEBUG_OUTPUT_KEYBOARD_SYNCHRONIZATION_INFO")]
		private void DebugOutput_Editor_KeyPress(object sender, KeyPressEventArgs e)
		{
			EmbeddableEditorBase editor = (EmbeddableEditorBase)sender;
		}

		#endregion // DebugOutput_Editor_KeyPress
		#region DebugOutput_Editor_KeyUp

		[Conditional("DEBUG_OUTPUT_KEYBOARD_SYNCHRONIZATION_INFO")]
		private void DebugOutput_Editor_KeyUp(object sender, KeyEventArgs e)
		{
			// A ControlKey release is skipped whether or not Ctrl is reported as down.
			if (e.KeyCode == Keys.ControlKey)
				return;

			StringBuilder sb = new StringBuilder();
			
			if (e.Control)
				sb.Append("Ctrl+");

			sb.Append(e.KeyCode.ToString());

			EmbeddableEditorBase editor = (EmbeddableEditorBase)sender;
		}

		#endregion // DebugOutput_Editor_KeyUp
		#region DebugOutput_FormulaTextBoxNativeWindow_BeforeWndProc

		[Conditional("DEBUG_OUTPUT_EDIT_WINDOW_MESSAGES")]
		private void DebugOutput_FormulaTextBoxNativeWindow_BeforeWndProc(WndProcEventArgs e)
		{
		}

		#endregion // DebugOutput_FormulaTextBoxNativeWindow_BeforeWndProc
		#endregion // Diagnostic Output Methods
		#region Methods

		#region Public

		#region ApplyStyleOnCellEditor
		private void ApplyStyleOnCellEditor(string styleString)
		{
			// Styling is only possible while the cell editor is in edit mode. Otherwise this
			// throws NotSupportedException.
			if (!this.CellEditor.IsInEditMode)
				throw new NotSupportedException();

			this.CellEditor.EditInfo.ApplyStyle(styleString, false);
		}
		#endregion // ApplyStyleOnCellEditor
		#region CanPerformAction

		/// <summary>
		/// Returns a value indicating whether an action can be performed on the UltraSpreadsheet
		/// </summary>
		/// <param name="action">Specifies the action that is to be performed on the UltraSpreadsheet depending on the user's Key input. <see cref="UltraSpreadsheetAction"/></param>
		/// <param name="currentState">Specifies additional information about the UltraSpreadsheet (for example, IsInEditMode, EditMode...). <see cref="UltraSpreadsheetState"/></param>
		/// <returns>false if the action cannot be performed at the current state of the UltraSpreadsheet; true otherwise</returns>
		/// <remarks>
		///		<p> Pass CurrentState of the UltraSpreadsheet to CanPerformAction if the UltraSpreadsheet has the focus. Calling <see cref="PerformAction(UltraSpreadsheetAction)"/> or this method with same parameters in your code will cause the same behavior as if the user pressed appropriate keys on the UltraSpreadsheet that are mapped to the action passed in.
		///		<p>You should call this method before calling <see cref="PerformAction(UltraSpreadsheetAction)"/> method to verify that a corresponding action can be performed at the current state of UltraSpreadsheet.</p>
		/// <note type="caution">When handling the <see cref="System.Windows.Forms.Control.KeyDown"/>, <see cref="System.Windows.Forms.Control.KeyUp"/> and <see cref="System.Windows.Forms.Control.KeyPress"/> events of UltraSpreadsheet, 
		/// the e.Handled must be set to true if the key pressed results in a action.</note>
		///	</p>
		/// </remarks>
		public bool CanPerformAction(UltraSpreadsheetAction action, UltraSpreadsheetState? currentState = null)
		{
			// The action value is cast straight to SpreadsheetCommandType, so both enums must use
			// the same numeric values.
			return this.Implementation.CanExecuteCommand(
				(SpreadsheetCommandType)action,
				null,
				// pass the current state of UltraSpreadsheet when currentState parameter is not passed,
				// otherwise pass the passed in current state.
				Infragistics.Core.LongValue.FromLong((long)(currentState ?? this.CurrentState)),
				true);
		}
		#endregion // CanPerformAction
		#region ClearStyleOnCellEditor

		private void ClearStyleOnCellEditor(string styleString)
		{
			if (!this.CellEditor.IsInEditMode)
				throw new NotSupportedException();

			this.CellEditor.EditInfo.ClearStyleAttributes(new string[] { styleString }, false);
		}
		#endregion // ClearStyleOnCellEditor

		#region PerformAction

		/// <summary>
		/// Performs the action corresponding with a UltraSpreadsheetAction. 
		/// The UltraSpreadsheet changes its state as it would if the user pressed appropriate keys on the UltraSpreadsheet that are mapped to the action.
		/// </summary>
		/// <param name="action">Is the action to be performed on the UltraSpreadsheet.</param>
		/// <remarks>
		///		<p> Calling PerformAction(action) has the same behavior as if the user pressed appropriate keys on the UltraSpreadsheet
		///		that are mapped to the action passed in. The UltraSpreadsheet must have the focus when this method is called. 
		///		Before calling this method, you should verify that the action can be performed at the current state of the UltraSpreadsheet.
		///		To determine whether the action is allowed at the current state of the UltraSpreadsheet, 
		///		you can use UltraSpreadsheet's <see cref="CanPerformAction(UltraSpreadsheetAction, UltraSpreadsheetState?)"/> method.</p>
		///	</p>
		/// </remarks>
		public bool PerformAction(UltraSpreadsheetAction action)
		{
			return this.PerformAction(action, null);
		}

		internal bool PerformAction(UltraSpreadsheetAction action, object commandParameter)
		{
			// Two checks must pass. First the key action mappings must allow the action in the
			// control's current state, then the command must be executable. The state computed for
			// this command and parameter is passed to both CanExecuteCommand and ExecuteCommand,
			// so both use the same state. Returns false rather than throwing when either check
			// fails.
			if (this.KeyActionMappings.IsActionAllowed(action, (long)this.CurrentState))
			{
				var commandType = (SpreadsheetCommandType)action;

				var currentState = this.Implementation.GetCurrentState(commandType, commandParameter);

				if (this.Implementation.CanExecuteCommand(
					(SpreadsheetCommandType)action,
					commandParameter,
					currentState,
					true))
				{
					this.Implementation.ExecuteCommand(commandType, commandParameter, null, currentState); 
					return true;
				}
			}
			return false;
		}
		#endregion // PerformAction

		#region PerformActionOnCellEditor

		private void PerformActionOnCellEditor(FormattedLinkEditorAction action)
		{
			// Throws NotSupportedException unless the cell editor is in edit mode.
			if (!this.CellEditor.IsInEditMode)
				throw new NotSupportedException();

			this.CellEditor.EditInfo.PerformAction(action);
		}
		#endregion // PerformActionOnCellEditor
		#region PerformButtonClick

		internal void PerformButtonClick(TabAreaButtonType tabAreaButtonType)
		{
			UltraSpreadsheetAction? uiaAction = SpreadsheetUtilities.GetSpreadsheetAction(tabAreaButtonType);

			// Button types that have no matching action are ignored.
			if (uiaAction != null)
				this.Implementation.ExecuteCommand((SpreadsheetCommandType)uiaAction.Value, null, null); 
		}
		#endregion // PerformButtonClick
		#region PerformSelectAllButtonClick

		internal void PerformSelectAllButtonClick()
		{
			this.Implementation.SheetManager.SelectAllCells();  
		}
		#endregion // PerformSelectAllButtonClick
        #endregion // Public

		#region Internal

		#region DirtyFontMetrics

		internal void DirtyFontMetrics()
		{
			// Each element is updated only if it currently exists.
			InputMessageUIElement inputMessageUIElement = this.UIElement.GetDescendant(typeof(InputMessageUIElement)) as InputMessageUIElement;

			if (null != inputMessageUIElement)
	            inputMessageUIElement.DirtyIdealSize();

            SpreadsheetAreaUIElement spreadsheetAreaElement = this.SpreadsheetAreaElement;

            if (null != spreadsheetAreaElement)
            {
                spreadsheetAreaElement.DirtyChildElements();

                TabItemAreaUIElement tabItemAreaElement = spreadsheetAreaElement.GetDescendant(typeof(TabItemAreaUIElement)) as TabItemAreaUIElement;

                if (null != tabItemAreaElement)
                    tabItemAreaElement.DirtyFontMetrics();
            }
		}
		#endregion // DirtyFontMetrics
		#region EnsureCellEditorInEditMode

		internal void EnsureCellEditorInEditMode(bool focusEditor)
		{
			if (this.CellEditor.IsInEditMode)
				return;

			// Never enters edit mode while disposing, once disposed or at design time.
			if (this.Disposing || this.IsDisposed || this.DesignMode)
				return;

			EmbeddableUIElementBase editorElementToEdit = this.GetCellEditorElement();

			if (editorElementToEdit != null)
				this.EnterEditModeOnEditor(editorElementToEdit, focusEditor);
		}
		#endregion //EnsureCellEditorInEditMode
		#region EnterEditModeOnEditor

		internal bool EnterEditModeOnEditor(EmbeddableUIElementBase editorElement, bool focusEditor = true)
		{
			if (this.DesignMode)
				return false;

			EmbeddableEditorBase editor = editorElement.Editor;

			if (editor == null)
				return false;

			// Ensure that the current editor is closed.
			switch (this.GetKeyboardFocusedObjectFromEditor(editorElement.Editor))
			{
				case KeyboardFocusedObject.Cell:
					if (this.NameBoxEditor.ExitEditMode(true, true) == false)
						return false;
					break;
				case KeyboardFocusedObject.FormulaTextBox:
					if (this.NameBoxEditor.ExitEditMode(true, false) == false)
						return false;
					if (this.Implementation.EndTabRenaming(false, false, false) == false)
						return false;
					break;				
			}

			// Invalidate element (required overlay may be changed for this element).
			editorElement.Invalidate();

			// If focus cannot be ensured, edit mode is not entered.
			if (false == this.SafeEnsureFocused()) return false;

			// In **certain** cases we need to fail if this spreadsheet doesn't have the
			// focus. This especially applies when the control is in a non-active form - we
			// shouldn't focus the editor there.
			if (false == this.Focused)
			{
				if (this.ContainsFocus)
				{
					if (editor.IsEnteringEditMode && null != editor.ElementBeingEdited
						&& this.FormulaTextBoxEditorOwner.GetExternalContext(editor.ElementBeingEdited.OwnerContext) == this)
						return false;
				}
				else
					return false;
			}

			bool result;
			
			// The finally block focuses the editor whenever focusEditor is set, even if
			// EnterEditMode returns false or throws.
			try
			{
				// An editor already in edit mode counts as success and is not entered again.
				if (false == editor.IsInEditMode)
					result = editor.EnterEditMode(editorElement);
				else
					result = true;

				// Enter edit mode
				if (result && focusEditor)
					this.SetKeyboardFocusedObject(editorElement);
			}
			finally
			{
				if ( focusEditor )
					SpreadsheetUtilities.FocusEditor( editor );
			}

			return result;
		}
		#endregion // EnterEditModeOnEditor
		#region ExitEditModeOnActiveEditorIfNeeded

		internal bool ExitEditModeOnCurrentEditorIfNeeded( bool forceEdit = true, bool applyChanges = true )
		{
			EmbeddableEditorBase editor;

			// With nothing focused, or an unknown value, there is no editor to close, so this
			// counts as success.
			switch (this.KeyboardFocusedObject)
			{
				case KeyboardFocusedObject.NameBox:
					editor = this.NameBoxEditor;
					break;
				case KeyboardFocusedObject.FormulaTextBox:
					editor = this.FormulaTextBoxEditor;
					// We don't want to apply any changes we've made to the 
					// TextBox, as the changes will be handled later. 
					applyChanges = false;
					break;
				case KeyboardFocusedObject.Cell:
					editor = this.CellEditor;
					break;
				case KeyboardFocusedObject.TabItem:
					editor = this.TabItemEditor;
					break;
				case KeyboardFocusedObject.None:
					return true;
				default:
					return true;
			}

			// The focused object is reset to None only when the editor actually leaves edit mode.
			// On failure it is left unchanged and false is returned.
			if (editor.ExitEditMode(true, applyChanges))
			{
				this.SetKeyboardFocusedObject(KeyboardFocusedObject.None);
				return true;
			}

			return false;
		}
		#endregion // ExitEditModeOnCurrentEditorIfNeeded
		#region GetCellEditorElement

		internal EmbeddableUIElementBase GetCellEditorElement()
		{
            var controlUIElement = this.UIElement;

            // Null when the UI element tree or the spreadsheet area has not been created yet.
            if (null == controlUIElement)
				return null;

            var spreadsheetAreaElement = controlUIElement.GetDescendant(typeof(SpreadsheetAreaUIElement)) as SpreadsheetAreaUIElement;

            if (null == spreadsheetAreaElement)
                return null;

            return spreadsheetAreaElement.GetCellEditorElement();
		}
		#endregion // GetCellEditorElement
		#region GetEditModeWorkbookFontInfo

		internal void GetEditModeWorkbookFontInfo(EditModeWorkbookFontInfo editModeWorkbookFontInfo, bool useFirstCharacterOnly = true)
		{
			// Font details can only be read while the cell editor is in edit mode.
			if (false == this.CellEditor.IsInEditMode)
				throw new NotSupportedException();

            var format = this.Implementation.CellEditManager.EditInfo.Format;
			Infragistics.Win.FormattedLinkLabel.StyleInfo styleInfo = this.CellEditor.EditInfo.ResolveCurrStyleInfo(true, useFirstCharacterOnly);

			AppearanceBase styleInfoAppearance = styleInfo.Appearance;

			// With useFirstCharacterOnly, an unset style value falls back to the cell format's
			// resolved value. Otherwise it is reported as Default.
			editModeWorkbookFontInfo.Bold = SpreadsheetUtilities.ConvertToExcelDefaultableBoolean(styleInfoAppearance.FontData.Bold, useFirstCharacterOnly ? format.FontBoldResolved : ExcelDefaultableBoolean.Default);
			editModeWorkbookFontInfo.Italic = SpreadsheetUtilities.ConvertToExcelDefaultableBoolean(styleInfoAppearance.FontData.Italic, useFirstCharacterOnly ? format.FontItalicResolved : ExcelDefaultableBoolean.Default);
			editModeWorkbookFontInfo.Strikeout = SpreadsheetUtilities.ConvertToExcelDefaultableBoolean(styleInfoAppearance.FontData.Strikeout, useFirstCharacterOnly ? format.FontStrikeoutResolved : ExcelDefaultableBoolean.Default);

			switch (styleInfoAppearance.FontData.Underline)
			{
				case DefaultableBoolean.True:
					editModeWorkbookFontInfo.UnderlineStyle = FontUnderlineStyle.Single;
					break;
				case DefaultableBoolean.False:
					editModeWorkbookFontInfo.UnderlineStyle = FontUnderlineStyle.None;
					break;
				case DefaultableBoolean.Default:
					// When the whole text is considered, an unset underline is reported as -1 cast
					// to the enum instead of the cell format's value.
					editModeWorkbookFontInfo.UnderlineStyle = useFirstCharacterOnly ? format.FontUnderlineStyleResolved : (FontUnderlineStyle)(-1);
					break;
			}

			// A non-None underline style in the style info overrides the result of the switch
			// above, so this step must come after it.
			if (styleInfo.UnderlineStyle != UnderlineStyle.None)
				editModeWorkbookFontInfo.UnderlineStyle = SpreadsheetUtilities.ToFontUnderlineStyle(styleInfo.UnderlineStyle);

			// Top, Middle, Bottom and BaseLine all map to no superscript or subscript. Default
			// follows the same fallback rule as underline.
			switch (styleInfo.VerticalAlignment)
			{
				case VerticalAlignment.Subscript:
					editModeWorkbookFontInfo.SuperscriptSubscriptStyle = FontSuperscriptSubscriptStyle.Subscript;
					break;
				case VerticalAlignment.Superscript:
					editModeWorkbookFontInfo.SuperscriptSubscriptStyle = FontSuperscriptSubscriptStyle.Superscript;
					break;
				case VerticalAlignment.Top:
				case VerticalAlignment.Middle:
				case VerticalAlignment.Bottom:
				case VerticalAlignment.BaseLine:
					editModeWorkbookFontInfo.SuperscriptSubscriptStyle = FontSuperscriptSubscriptStyle.None;
					break;
				case VerticalAlignment.Default:
					editModeWorkbookFontInfo.SuperscriptSubscriptStyle =  useFirstCharacterOnly ? format.FontSuperscriptSubscriptStyleResolved : (FontSuperscriptSubscriptStyle)(-1);
					break;
			}


			string name = styleInfoAppearance.FontData.Name;

			// An empty font name falls back to the cell format only in first-character mode.
			// Otherwise it may stay null or empty.
			if (String.IsNullOrEmpty(name) && useFirstCharacterOnly)
				name = format.FontNameResolved;

			editModeWorkbookFontInfo.Name = name;

			// float.MinValue marks a size that is not set.
			float size = styleInfo.FontSize.Size;

			// The size is converted to twips at the sheet's zoom level and rounded up to a whole
			// number. An unset size is -1 unless first-character mode supplies the format's
			// height.
			if (size != float.MinValue)
				editModeWorkbookFontInfo.Height = (int)Math.Ceiling(SpreadsheetUtilities.ConvertPointsToTwips(size, this.Implementation.SheetManager.ZoomLevel));
			else
				editModeWorkbookFontInfo.Height = useFirstCharacterOnly ? format.FontHeightResolved : -1;

			if (false == String.IsNullOrEmpty(styleInfo.Spreadsheet_ColorData))
				editModeWorkbookFontInfo.ColorInfo = SpreadsheetUtilities.ParseColorInfo(styleInfo.Spreadsheet_ColorData);
			else
			{
				// Without color data and outside first-character mode, the color is reported as
				// null. The appearance fore color is not consulted.
				if (false == useFirstCharacterOnly)
				{
					editModeWorkbookFontInfo.ColorInfo = null;
					return;
				}

				Color foreColor = styleInfoAppearance.ForeColor;

				// A set fore color takes precedence over the cell format's color.
				if (false == foreColor.IsEmpty)
				{
					editModeWorkbookFontInfo.ColorInfo = new WorkbookColorInfo(foreColor);
					return;	
				}

				editModeWorkbookFontInfo.ColorInfo = format.FontColorInfoResolved;
			}
		}
		#endregion // GetEditModeWorkbookFontInfo
		#region GetFormattedTextElementForTheInPlaceEditor

		internal FormattedTextUIElement GetFormattedTextElementForTheInPlaceEditor()
		{
			FormattedLinkEmbeddableUIElement editedElement = this.CellEditor.ElementBeingEdited;

			// Null when the cell editor is not editing any element.
			if (editedElement == null)
				return null;
        
			return editedElement.GetDescendant(typeof(FormattedTextUIElement)) as FormattedTextUIElement;
		}
		#endregion // GetFormattedTextElementForTheInPlaceEditor
		#region GetKeyboardFocusedObjectFromEditor

		private KeyboardFocusedObject GetKeyboardFocusedObjectFromEditor( EmbeddableUIElementBase embeddableElem )
		{
			return this.GetKeyboardFocusedObjectFromEditor(embeddableElem.Editor);
		}

		private KeyboardFocusedObject GetKeyboardFocusedObjectFromEditor( EmbeddableEditorBase editor )
		{
			// Matched by reference against the four known editors. Any other editor gives None.
			if (editor == this.CellEditor)
				return KeyboardFocusedObject.Cell;

			if (editor == this.FormulaTextBoxEditor)
				return KeyboardFocusedObject.FormulaTextBox;

			if (editor == this.NameBoxEditor)
				return KeyboardFocusedObject.NameBox;

			if (editor == this.TabItemEditor)
				return KeyboardFocusedObject.TabItem;

			return KeyboardFocusedObject.None;
		}
		#endregion // GetKeyboardFocusedObjectFromEditor
		#region GetTabItemEditElement

		internal EmbeddableUIElementBase GetTabItemEditElement(SpreadsheetTabInfo tab)
		{
			UltraSpreadsheetUIElement ctrlUI = this.UIElement;

			if (ctrlUI == null)
				return null;

			UIElement tabAreaElement = ctrlUI.GetDescendant(typeof(TabItemAreaUIElement));

			if (tabAreaElement == null)
				return null;

			// The tab element is looked up using the tab's worksheet as context.
			UIElement tabElement = tabAreaElement.GetDescendant(typeof(TabItemUIElement), tab.Worksheet);

			if (tabElement == null)
				return null;

			return tabElement.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase;
		}
		#endregion // GetTabItemEditElement
		#region HookIntoEditor

		internal void HookIntoEditor(EmbeddableEditorBase editor, bool hook)
		{
			if (hook)
			{
				this.HookIntoEditor(editor, false);

				// Removes any handlers this editor already has before adding them, so calling this
				// more than once with hook true never subscribes the same handler twice. Removing
				// a handler that was never added does nothing.
				editor.KeyDown += new KeyEventHandler(editor_KeyDown);
				editor.KeyUp += new KeyEventHandler(editor_KeyUp);
				editor.KeyPress += new KeyPressEventHandler(editor_KeyPress);

				if (editor == this.FormulaTextBoxEditor)
					this.FormulaTextBoxEditor.AfterEditorButtonCheckStateChanged += new EditorButtonEventHandler(FormulaTextBoxEditor_AfterEditorButtonCheckStateChanged);
				else if (editor == NameBoxEditor)
				{
					EditorWithCombo combo = (EditorWithCombo)editor;
					combo.SelectionChangeCommitted += new EventHandler(nameBoxEditor_SelectionChangeCommitted);
				}
				else if (editor == this.CellEditor)
					this.CellEditor.EditStateChanged += new EditStateChangedEventHandler(CellEditor_EditStateChanged);

				editor.ValueChanged += new EventHandler(editor_ValueChanged);
				editor.BeforeEnterEditMode += new CancelEventHandler(editor_BeforeEnterEditMode);
				editor.BeforeExitEditMode += new BeforeExitEditModeEventHandler(editor_BeforeExitEditMode);
				editor.AfterEnterEditMode += new EventHandler(editor_AfterEnterEditMode);
				editor.AfterExitEditMode += new EventHandler(editor_AfterExitEditMode);
			}
			else
			{
				editor.KeyDown -= new KeyEventHandler(editor_KeyDown);
				editor.KeyUp -= new KeyEventHandler(editor_KeyUp);
				editor.KeyPress -= new KeyPressEventHandler(editor_KeyPress);

				if (editor == this.FormulaTextBoxEditor)
					this.FormulaTextBoxEditor.AfterEditorButtonCheckStateChanged -= new EditorButtonEventHandler(FormulaTextBoxEditor_AfterEditorButtonCheckStateChanged);
				else if (editor == NameBoxEditor)
				{
					EditorWithCombo combo = (EditorWithCombo)editor;
					combo.SelectionChangeCommitted -=  new EventHandler(nameBoxEditor_SelectionChangeCommitted);
				}
				else if (editor == this.CellEditor)
					this.CellEditor.EditStateChanged -= new EditStateChangedEventHandler(CellEditor_EditStateChanged);

				editor.ValueChanged -= new EventHandler(editor_ValueChanged);
				editor.BeforeEnterEditMode -= new CancelEventHandler(editor_BeforeEnterEditMode);
				editor.BeforeExitEditMode -= new BeforeExitEditModeEventHandler(editor_BeforeExitEditMode);
				editor.AfterEnterEditMode -= new EventHandler(editor_AfterEnterEditMode);
				editor.AfterExitEditMode -= new EventHandler(editor_AfterExitEditMode);
			}
		}
		#endregion // HookIntoEditor
        #region HookNameBoxItemsNotifications

        private void HookNameBoxItemsNotifications(bool hook)
        {
            // NameBoxItems must implement INotifyCollectionChanged, or this cast throws.
            INotifyCollectionChanged nameBoxItemsNotified = (INotifyCollectionChanged)this.Implementation.NameBoxItems;

            if (hook)
                nameBoxItemsNotified.CollectionChanged += new NotifyCollectionChangedEventHandler(NameBoxItems_CollectionChanged);
            else
                nameBoxItemsNotified.CollectionChanged -= new NotifyCollectionChangedEventHandler(NameBoxItems_CollectionChanged);
        }
        #endregion // HookNameBoxItemsNotifications
		#region HorizontalScrollBarHeightResolved

		internal int HorizontalScrollBarHeightResolved
		{
            get { return Infragistics.Win.UltraWinScrollBar.ScrollBarLook.GetHorizontalScrollBarHeightResolved((Infragistics.Win.UltraWinScrollBar.ScrollBarLook)this.scrollbarLook, this.ComponentRole); }
		}

		#endregion // HorizontalScrollBarHeightResolved
		#region MeasureString

		/// <summary>
		/// Measures the specified string when drawn with the specified Font object
		/// </summary>
		/// <param name="gr">The Graphic object</param>
		/// <param name="text">The string to measure</param>
		/// <param name="font">The Font to apply to the string</param>
		/// <param name="maxWidth">The restricted width value</param>
		/// <returns></returns>
		internal Size MeasureString(Graphics gr, string text, Font font, int maxWidth)
		{
			// Size.Ceiling rounds each dimension up, so 12.2 x 15.01 becomes 13 x 16 and integer
			// layouts never come out smaller than the text.
			return Size.Ceiling(this.MeasureStringF(gr, text, font, maxWidth));
		}

		/// <summary>
		/// Measures the specified string when drawn with the specified Font object, format and text option flags and text orientation.
		/// </summary>
		/// <param name="gr">The Graphic object</param>
		/// <param name="text">The string to measure</param>
		/// <param name="font">The Font to apply to the string</param>
		/// <param name="maxWidth">The restricted width value</param>
		/// <param name="sf">The StringFormat object (optional)</param>
		/// <param name="gdiDrawFlags">The GdiDrawStringFlags object (optional)</param>
		/// <param name="textOrientation">Object to Orient the text (optional)</param>
		/// <returns></returns>
		internal SizeF MeasureStringF(Graphics gr, string text, Font font, int maxWidth, StringFormat sf = null, GdiDrawStringFlags gdiDrawFlags = GdiDrawStringFlags.None, TextOrientationInfo textOrientation = null)
		{
			TextRenderingMode elementDefaultableTextRenderingMode = this.TextRenderingMode;
			// Flags for the rendering mode are ORed into the caller's flags, never replacing them.
			// Other modes leave the flags as passed.
			if (TextRenderingMode.GDI == elementDefaultableTextRenderingMode)
				gdiDrawFlags |= GdiDrawStringFlags.ClearType;
			else if (TextRenderingMode.GDIPlus == elementDefaultableTextRenderingMode)
				gdiDrawFlags |= GdiDrawStringFlags.AntiAlias;

			RectangleF containerBounds = new RectangleF(0, 0, maxWidth, 0);

			// A negative width is clamped to 0.
			if (maxWidth < 0)
				containerBounds.Width = 0;

			DrawStringParameters dsp = new DrawStringParameters(gr, text, font, null, containerBounds, sf, gdiDrawFlags, textOrientation);
			return DrawUtility.MeasureString(ref dsp);
		}
		#endregion // MeasureString
		#region OnKeyDownForwarded

		internal void OnKeyDownForwarded(KeyEventArgs e)
		{
			// Key events forwarded from editors are raised through the control's own key handling.
			this.OnKeyDown(e);
		}
		#endregion // OnKeyDownForwarded
		#region OnKeyPressForwarded

		internal void OnKeyPressForwarded(KeyPressEventArgs e)
		{
			this.OnKeyPress(e);
		}
		#endregion // OnKeyPressForwarded
		#region OnKeyUpForwarded

		internal void OnKeyUpForwarded(KeyEventArgs e)
		{
			this.OnKeyUp(e);
		}
		#endregion // OnKeyUpForwarded

		#region OnPropertyChanged
		/// <summary>
		/// Raises the <see cref="UltraControlBase.PropertyChanged"/> event.
		/// </summary>
		/// <param name="e">A <see cref="PropertyChangedEventArgs"/> that contains the event data.</param>
		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// While notifications are suppressed, nothing is dirtied and no PropertyChanged event
			// is raised.
			if (this.preventPropChangeNotification)
				return;

            object propId = e.ChangeInfo.PropId;

            if (propId is PropertyIds)
            {
                switch ((PropertyIds)propId)
                {
                    case PropertyIds.BorderStyle:					
                    case PropertyIds.ImageTransparentColor:
                        StyleUtils.DirtyCachedPropertyVals(this);
                        break;
                }
            }
            else if (propId is UltraControlPropIds)
            {
                switch ((UltraControlPropIds)propId)
                {
                    case UltraControlPropIds.ComponentRole:
                        // SheetManager may be null. When it exists, its resources are released
                        // whenever the component role changes.
                        if (this.Implementation.SheetManager != null)
                            this.Implementation.SheetManager.ReleaseResources();

                        break;
                }
            }

			// Every property change dirties the child elements before the event is raised.
			SafeDirtyChildElements(true);
			base.OnPropertyChanged(e);
		}
		#endregion //OnPropertyChanged

		#region OnSubObjectPropChanged

		private void OnSubObjectPropChanged(PropChangeInfo pci)
		{
			// Sub-object changes during initialization are dropped entirely, including the
			// NotifyPropChange call.
			if (this.IsInitializing)
				return;

			object subObject = pci == null ? null : pci.Source;
			PropertyIds? propertyID = null;

			if (subObject == this.formulaBar)
				propertyID = PropertyIds.FormulaBar;
			else if (subObject == this.spreadsheetLook)
				propertyID = PropertyIds.SpreadsheetLook;
			else if (subObject == this.scrollbarLook)
				propertyID = PropertyIds.ScrollBarLook;
			else if (subObject == this.appearances)
				propertyID = PropertyIds.Appearances;

			// The root appearance is checked last, so it wins over the matches above.
			if (this.appearanceHolder != null && this.appearanceHolder.HasAppearance && subObject == this.appearanceHolder.RootAppearance)
				propertyID = PropertyIds.Appearance;

			// Changes from any other source are ignored and not forwarded.
			if (!propertyID.HasValue)
				return;

            if (propertyID.HasValue)
            {
                switch (propertyID.Value)
                {
                    case PropertyIds.FormulaBar:
                        // Cast valid only because the source here is the formula bar.
                        FormulaBarPropertyIds formulaBarPropertyID = (FormulaBarPropertyIds)pci.PropId;

                        switch (formulaBarPropertyID)
                        {
                            case FormulaBarPropertyIds.BorderStyle:
                            case FormulaBarPropertyIds.BorderStyleNameBox:
                            case FormulaBarPropertyIds.BorderStyleButtonsArea:
                            case FormulaBarPropertyIds.BorderStyleFormulaTextBox:
								StyleUtils.DirtyCachedPropertyVals(this);
                                break;
                            case FormulaBarPropertyIds.Expanded:
                                // The expansion button must exist under this key and be a
                                // StateEditorButton. Its checked state mirrors Expanded.
                                StateEditorButton expandFormulaAreaButton = (StateEditorButton)this.FormulaTextBoxEditor.ButtonsRight["FormulaTextBoxExpansionButton"];
                                expandFormulaAreaButton.Checked = this.FormulaBar.Expanded;
                                break;
                            case FormulaBarPropertyIds.Visible:
                                this.Implementation.IsFormulaBarVisible = this.FormulaBar.Visible; 
                                this.SafeDirtyChildElements(true);
                                break;
                            case FormulaBarPropertyIds.NameBoxWidth:
                                // The width goes to the implementation first, then the formula bar
                                // element is dirtied, then the name box list's preferred size is
                                // checked against it.
                                this.Implementation.NameBoxWidth = this.FormulaBar.NameBoxWidth;
                                this.FormulaBar.SafeDirtyFormulaBarUIElement(true);

                                this.VerifyNameBoxValueListPreferredSize();
                                break;
                        }
                        break;
                    case PropertyIds.SpreadsheetLook:						
						StyleUtils.DirtyCachedPropertyVals(this);
                        break;
                    case PropertyIds.Appearance:
                        this.DirtyFontMetrics();
                        break;
                }
            }

			this.NotifyPropChange(propertyID, pci);
		}
		#endregion // OnSubObjectPropChanged

		#region ResolveAppearance

		internal void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, States states)
		{
			StyleUtils.Role role = StyleUtils.Role.Spreadsheet;
			AppStyling.RoleState roleState = AppStyling.RoleState.Normal;

			// get the role if it is defined
			UIRole uiElementRole = StyleUtils.GetRole(this, role);

			// determine the order in which the control and style settings are resolved
			ResolutionOrderInfo resInfo = StyleUtils.GetResolutionOrder(this);

			if (uiElementRole != null && resInfo.UseStyleBefore)
				uiElementRole.ResolveAppearance(ref appearance, ref requestedProps, roleState);

			if (resInfo.UseControlInfo && this.HasAppearance)
				this.Appearance.MergeData(ref appearance, ref requestedProps);

			if (uiElementRole != null && resInfo.UseStyleAfter)
				uiElementRole.ResolveAppearance(ref appearance, ref requestedProps, roleState);

			// ok now resolve the defaults after all sources have been checked
			ResolveDefaultAppearance(ref appearance, ref requestedProps, states);
		}

		private void ResolveDefaultAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, States state)
		{
			// Default Back Color
            if (!appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor)
                && (AppearancePropFlags.BackColor & requestedProps) != 0)
            {
                appearance.BackColor = Color.White;
                requestedProps &= ~AppearancePropFlags.BackColor;
            }
		}
		#endregion // ResolveAppearance

		#endregion // Internal
		#endregion // Methods
    }
	#endregion // UltraSpreadsheet Class
}
