using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using Infragistics.Win;
using Infragistics.Win.UltraWinSpreadsheet.Editors;
using Infragistics.Win.UltraWinSpreadsheet.UIElements;

using LocalSR = Infragistics.Win.UltraWinSpreadsheet.Resources;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSpreadsheet.Internal;
using Infragistics.Controls.Grids;
using Infragistics.Win.Touch;
using Infragistics.Win.UltraWinSpreadsheet.AccessibilityClasses;
using Infragistics.Win.UltraWinToolTip;
using System.Runtime.InteropServices;
using Infragistics.Controls.Interactions;
using Infragistics.Controls.LayoutEngine;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Events;
using Infragistics.Controls.Menus;
using Infragistics.Controls.Grids.Primitives;
using Infragistics.Controls.Grids.Core;

namespace Infragistics.Win.UltraWinSpreadsheet
{
	public partial class UltraSpreadsheet : UltraControlBase, IImageListProvider, Infragistics.Controls.Grids.Core.ISpreadsheetView, Infragistics.Shared.IUltraLicensedComponent, IWidgetExternalObject, Infragistics.Win.FormattedLinkLabel.IIMEHostControl, ISupportInitialize, IGestureConsumer
	{
		#region Key handling

		#region OnKeyDown

		/// <summary>
		/// Raises the <see cref="Control.KeyDown"/> event, and handles CTRL+C, CTRL+V, and CTRL+X.
		/// </summary>
		/// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// While a mouse operation holds capture, every key is swallowed before the KeyDown
			// event is raised. SuppressKeyPress also keeps the matching KeyPress from arriving.
			if (null != this.Implementation.MouseOperationWithCapture)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				return;
			}

			// The open dropdown sees the key before the KeyDown event is raised. A handler that
			// marks the key handled still cannot hide it from the dropdown.
			if (this.CellDropDown.IsDroppedDown)
			{
				// This will handle showing/hiding the dropdown based on key presses.
				this.CellDropDown.ProcessKeyDown(e);
			}

			// Raises KeyDown. Handlers that set Handled stop all of the handling below.
			base.OnKeyDown(e);

			// If the base class set the Handled property on KeyEventArgs to true, don't allow the default key 
			// processing below to take place.
			if (e.Handled)
				return;

			if (this.KeyboardFocusedObject == KeyboardFocusedObject.FormulaTextBox)
			{
				// The cell is synched to the formula text box selection before the key goes on to
				// anything else.
				this.SynchCellToFormulaTextBoxSelection();
			}

			// Send the KeyDown event to the cell editor.
			// Must check flags for whether the editor can process the event, since the editor
			// may be in a 'permanently' disabled state because, for example, we're in touch mode.
			if (this.ShouldCellProcessKeyStroke(e.KeyData))
			{
				// ShouldCellProcessKeyStroke lets Alt+Enter through even if the editor would not
				// treat it as an input key. The soft return is performed here, and the method
				// returns before RaiseKeyDown so the owner never sees the key.
				if (e.Alt & e.KeyCode == Keys.Return)
				{
					// Use the AddSoftReturn action to insert a soft return (<br>) when Alt+Enter is pressed 
					this.CellEditor.PerformAction(
						FormattedLinkLabel.FormattedLinkEditorAction.AddSoftReturn,
						false, false);

					// Mark the key info as handled so the owner does not take the action
					e.Handled = true;
					return;
				}
				else
					this.CellEditorOwner.RaiseKeyDown(e);
			}
		}

		#endregion //OnKeyDown

		#region OnKeyUp

		/// <summary>
		/// Raises the <see cref="Control.KeyUp"/> event.
		/// </summary>
		/// <param name="e">A <see cref="KeyEventArgs"/> that contains the event data.</param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);

			// If the base class set the Handled property on KeyEventArgs to true, don't allow the default key handling below to take place.
			if (e.Handled)
				return;

			if (this.KeyboardFocusedObject == KeyboardFocusedObject.FormulaTextBox)
			{
				// The selection is cached after the key has changed the formula text box. The cell
				// is then synched to that selection.
				this.CacheFormulaTextBoxSelectionInfo();
				this.SynchCellToFormulaTextBoxSelection();
			}

			// Send the KeyUp event to the cell editor.  
			// Must check flags for whether the editor can process the event, since the editor
			// may be in a 'permanently' disabled state because, for example, we're in touch mode.
			if (this.ShouldCellProcessKeyStroke(e.KeyData))
			{
				this.CellEditorOwner.RaiseKeyUp(e);

				// A key up used by the cell editor does not also open the context menu.
				if (e.Handled)
					return;
			}

			// Reached only when neither the KeyUp handlers nor the cell editor handled the key.
			ShowContextMenuViaKeyboardIfNeeded(e);
		}

		#endregion //OnKeyUp

		#region OnKeyPress

		/// <summary>
		/// Raises the <see cref="Control.KeyPress"/> event.
		/// </summary>
		/// <param name="e">A <see cref="KeyPressEventArgs"/> that contains the event data.</param>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// KeyPress handlers run first, and a handled key goes no further.
			base.OnKeyPress(e);
			if (e.Handled)
				return;

			// If not in edit mode, and the keyboard focused object is the cell or the formula text box, send 
			// the final input string.
			if (!this.Implementation.IsInEditMode)
			{
				// TabItem and NameBox are left out, so typing while they have focus never starts
				// cell input from here.
				switch (this.KeyboardFocusedObject)
				{
					case KeyboardFocusedObject.None:
					case KeyboardFocusedObject.FormulaTextBox:
					case KeyboardFocusedObject.Cell:
						// A carriage return is not treated as the beginning
						// of a valid input sequence here.
						if (e.KeyChar != '\r' && this.Implementation.ProcessTextInput(new string(e.KeyChar, 1), false))
						{
							e.Handled = true;
							return;
						}
						break;
				}
			}

			// Send the KeyPress event to the editor (owner).
			// Must check flags for whether the editor can process the event, since the editor
			// may be in a 'permanently' disabled state because, for example, we're in touch mode.
			if (this.ShouldCellProcessKeyStroke())
				this.CellEditorOwner.RaiseKeyPress(e);
		}
		#endregion //OnKeyPress

		#endregion // Key handling

		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);
		}

		#region OnMouseWheel

		/// <summary>
		/// Raises the <see cref="Control.MouseWheel"/> event and scrolls the spreadsheet if the event was not handled.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			HandledMouseEventArgs handledArgs = e as HandledMouseEventArgs;

			// Only HandledMouseEventArgs can carry a handled flag. A plain MouseEventArgs always
			// scrolls but cannot be marked handled.
			if (handledArgs == null || !handledArgs.Handled)
			{
				// An exact comparison: Ctrl together with Shift or Alt does not count as Control
				// pressed.
				bool isControlPressed = Control.ModifierKeys == Keys.Control;
				// Example: a Delta of 120 with a MouseWheelScrollDelta of 120 and 3 scroll lines
				// gives 1 * -3 = -3 lines, so rolling away from the user scrolls up. A Delta of
				// -240 gives +6.
				double lines = (double)e.Delta / (double)SystemInformation.MouseWheelScrollDelta;
				lines *= -SystemInformation.MouseWheelScrollLines;

				// The event is marked handled only when the implementation reports that it
				// scrolled, so a parent can still use an unused wheel.
				if (this.Implementation.ProcessMouseWheel(lines, isControlPressed, false) && handledArgs != null)
					handledArgs.Handled = true;
			}
		}

		#endregion //OnMouseWheel

		#region OnPaint
		/// <summary>
		/// Raises the <see cref="Control.Paint"/> event.
		/// </summary>
		/// <param name="pe">A <see cref="PaintEventArgs"/> that contains the event data.</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		#endregion // OnPaint

		#region OnValidating

		/// <summary>
		/// Causes the control to validate the data that it contains when the <see cref="CausesValidation"/> property is set to true.
		/// </summary>
		/// <param name="e">An <see cref="CancelEventArgs"/> that contains the event data.</param>
		/// <remarks>
		/// <para class="body">The Validating event occurs when the <see cref="Control.CausesValidation"/> property is set to true and focus is changing to a control that causes validation.</para>
		/// </remarks>
		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);

			// Nothing needs committing when no edit is in progress, so focus may leave.
			if (this.IsInEditMode == false)
				return;

			// Commits the pending edit into the active cell before focus moves on.
			bool success = this.SpreadsheetEditModeManager.EndEdit(	SpreadsheetCellExitModeAction.UpdateActiveCell,
							false, 
							false,
							false);

			// If the commit fails, cancelling Validating keeps focus in the control so the edit
			// can be corrected.
			if (success == false)
			{
				e.Cancel = true;
				return;
			}
		}

		#endregion // OnValidating

		#region BackColor and ForeColor

        #region BackColor
		/// <summary>
		/// This property is not relevant for this class.
		/// </summary>
		/// <value>
		/// This property is not relevant for this class and has been hidden from Properties container.
		/// </value>
		/// <remarks>
		/// <para class="note"><b>Note:</b> The <see cref="Control.BackColor"/> property will not have any effect on the appearance of the control and has been hidden from the Properties Window.</para>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
		{
			// The override only carries the hiding attributes and passes the value straight
			// through to the base class.
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		#endregion //BackColor

		#region ForeColor
		/// <summary>
		/// This property is not relevant for this class.
		/// </summary>
		/// <value>
		/// This property is not relevant for this class and has been hidden from Properties container.
		/// </value>
		/// <remarks>
		/// <para class="note"><b>Note:</b> The <see cref="Control.ForeColor"/> property will not have any effect on the appearance of the control and has been hidden from the Properties Window.</para>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color ForeColor
		{
			get { return base.ForeColor; }
			set { base.ForeColor = value; }
		}
		#endregion //ForeColor

		#region BackgroundImage

		/// <summary>
		/// Not applicable to the current class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
			set
			{
				base.BackgroundImage = value;
			}
		}
		#endregion // BackgroundImage

		#endregion // BackColor and ForeColor

		#region Editor Properties

		#region SupportsFormattedLinkEditor

		/// <summary>
		/// Turns on the base class's formatted link editor support, which the cell editor depends
		/// on.
		/// </summary>
		protected override bool SupportsFormattedLinkEditor
		{
			get
			{
				return true;
			}
		}
		#endregion // SupportsFormattedLinkEditor

		#endregion // Editor Properties

		#region Cell Editing
		internal UIElementBorderStyle BorderStyleResolved
		{
			get
			{
				object cachedValue;

				// Cache the Role as well.
				// 
				StyleUtils.CachedProperty propertyId = StyleUtils.CachedProperty.BorderStyle;

				// The resolved style is cached per control. BorderStyle, the Spreadsheet app style
				// role and Solid as the fallback are combined by StyleUtils only on a cache miss.
				if (StyleUtils.GetCachedPropertyVal(this, propertyId, out cachedValue) == false)
				{
					UIElementBorderStyle defaultBorderStyle = UIElementBorderStyle.Solid;

					UIElementBorderStyle borderStyle = this.BorderStyle;

					Infragistics.Win.AppStyling.UIRole role
						= StyleUtils.GetRole(this, StyleUtils.Role.Spreadsheet);

					cachedValue = StyleUtils.CacheBorderStylePropertyValue(this, propertyId,
						role, borderStyle, defaultBorderStyle);
				}

				return (UIElementBorderStyle)cachedValue;
			}
		}

		#region CellEditor

		internal FormattedLinkLabel.FormattedLinkEditor CellEditor
		{
			get
			{
				if (this.cellEditor == null)
				{
					// Created lazily on first use and kept for the life of the control.
					this.cellEditor = new FormattedLinkLabel.FormattedLinkEditor(true);

					// Set our own flag that determines whether we require space after paragraph when editor in edit mode.
					// For example, if the text is "a", "e" is presses, and we set the ShouldIncludeSpaceAfterParagraph
					// to true then the text will become "a" + "&nbsp" + "e".  Spreadsheet does not want this behavior.
					this.cellEditor.ShouldIncludeSpaceAfterParagraph = false;

					// Remove the key mappings for the actions that the spreadsheet does not allow in the cell editor.
					FormattedLinkLabel.KeyActionMappings keyMappings = this.cellEditor.KeyActionMappings;

					// Walk backwards because mappings are removed inside the loop. A forward index
					// would skip the mapping that follows each one removed.
					for (int i = keyMappings.Count - 1; i >= 0; i--)
					{
						FormattedLinkLabel.KeyActionMapping mapping = keyMappings[i];

						switch (mapping.ActionCode)
						{
							case FormattedLinkLabel.FormattedLinkEditorAction.AddHardReturn:
							case FormattedLinkLabel.FormattedLinkEditorAction.Copy:
							case FormattedLinkLabel.FormattedLinkEditorAction.Cut:
							case FormattedLinkLabel.FormattedLinkEditorAction.Paste:
							case FormattedLinkLabel.FormattedLinkEditorAction.Undo:
							case FormattedLinkLabel.FormattedLinkEditorAction.Redo:
							case FormattedLinkLabel.FormattedLinkEditorAction.SelectAll:
							case FormattedLinkLabel.FormattedLinkEditorAction.ToggleBold:
							case FormattedLinkLabel.FormattedLinkEditorAction.ToggleItalics:
							case FormattedLinkLabel.FormattedLinkEditorAction.ToggleUnderline:
							case FormattedLinkLabel.FormattedLinkEditorAction.ToggleStrikeout:
							case FormattedLinkLabel.FormattedLinkEditorAction.ToggleSuperscript:
							case FormattedLinkLabel.FormattedLinkEditorAction.ToggleSubscript:
							case FormattedLinkLabel.FormattedLinkEditorAction.AlignLeft:
							case FormattedLinkLabel.FormattedLinkEditorAction.AlignCenter:
							case FormattedLinkLabel.FormattedLinkEditorAction.AlignRight:
							case FormattedLinkLabel.FormattedLinkEditorAction.AlignJustify:
							case FormattedLinkLabel.FormattedLinkEditorAction.InsertTab:
								// The spreadsheet drops these keystrokes from the cell editor.
								// AddHardReturn is among them, so a line break can only come from
								// the explicit AddSoftReturn call for Alt+Enter in OnKeyDown.
								keyMappings.Remove(mapping);
								break;
							default:
								break;
						}
					}

					// The editor is hooked once, at creation. Every later get returns the same
					// hooked instance.
					this.HookIntoEditor(this.cellEditor, true);
				}

				return this.cellEditor;
			}
		}

		/// <summary>
		/// Returns a reference to an instance of a <see cref="CellEditorOwner"/>.
		/// </summary>
		internal CellEditorOwner CellEditorOwner
		{
			get
			{
				if (this.cellEditorOwner == null)
					cellEditorOwner = new CellEditorOwner(this);

				return this.cellEditorOwner;
			}
		}

		/// <summary>
		/// Returns or sets the text associated with the cell.  This property is
		/// used for databinding.  If the UltraSpreadsheet is in Edit Mode, this value will match
		/// the value of the cell editor.
		/// </summary>
		[
		Bindable(true),
		TypeConverter(typeof(StringConverter)),
		Localizable(true)
		]
		internal object CellValue
		{
			get
			{
				// Make sure the cell is in edit mode so TypeConvert works properly since it
				// requires an underlying IEditInfo object.
				if (this.CellEditor.IsInEditMode && this.CellEditor.EditInfo != null)
					// Don't confuse the cellValue with the editors value unless the editor is in edit mode.  Otherwise, OnLeave will commit the value back.
					return cellEditor.Value;

				return this.cellValue;
			}
			set
			{
				// If the cell is in edit mode, then we need to transfer the value first to the editor, because when
				// DirtyCellUIElement is called, the editor will resync back and eliminate the changes 
				if (this.CellEditor.IsInEditMode)
					this.CellEditor.Value = value;


				// The operands are typed as object, so this compares references. An equal string
				// held in a different instance is still stored and still dirties the elements.
				if (this.cellValue != value)
				{
					this.cellValue = value;

					// Only null or a string may be assigned here, because the cast throws for any
					// other type. Line breaks become markup, so "a\r\nb" is stored as "a<br/>b".
					if (cellValue != null)
						cellValue = ((string)cellValue).Replace(Environment.NewLine, "<br/>");

					// While an editor is editing it shows its own copy, so only an idle element is
					// dirtied.
					if (!this.CellEditor.IsInEditMode)
						DirtyCellUIElement();

					if (!this.FormulaTextBoxEditor.IsInEditMode)
						this.DirtyFormulaTextBoxUIElement();
				}
			}
		}


		private void DirtyFormulaTextBoxUIElement()
		{
			// The element may not have been created yet. In that case there is nothing to dirty.
			UIElement formulaTextBoxUIElement = ControlUIElement.GetDescendant(typeof(FormulaTextBoxUIElement));

			if (null != formulaTextBoxUIElement)
				formulaTextBoxUIElement.DirtyChildElements(true);
		}

		private void DirtyCellUIElement()
		{
			UIElement inPlaceEditorUIElement = ControlUIElement.GetDescendant(typeof(InPlaceEditorBackgroundUIElement));

			if (null != inPlaceEditorUIElement)
				inPlaceEditorUIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Dirties the entire FormulaButtonsAreaUIElement's child elements if it exists.
		/// </summary>
		private void DirtyFormulaButtonUIElements()
		{
			UIElement formulaUIElement = this.ControlUIElement.GetDescendant(typeof(FormulaButtonsAreaUIElement));

			if (null != formulaUIElement)
				foreach (UIElement uiElement in formulaUIElement.ChildElements)
					uiElement.DirtyChildElements(true);
		}
		#endregion // CellEditor

		#endregion // Cell Editing

		#region Formula Text Box Editing

		#region FormulaTextBoxEditor

		internal EditorWithText FormulaTextBoxEditor
		{
			get
			{
				if (null == this.formulaTextBoxEditor)
				{
					this.formulaTextBoxEditor = new EditorWithText();

					// Add the an expansion button to the FormulaTextBoxEditor
					Infragistics.Win.UltraWinEditors.StateEditorButton button = new Infragistics.Win.UltraWinEditors.StateEditorButton();

					// This key identifies the expansion toggle among the editor's right-hand
					// buttons.
					button.Key = "FormulaTextBoxExpansionButton";

					button.DisplayStyle = UltraWinEditors.StateButtonDisplayStyle.ToggleButton;

					// Use appearances based on the ButtonStyle, and then exclude actual appearance
					// settings (except backcolor) so the back image can come through.
					button.ButtonStyle = UIElementButtonStyle.VisualStudio2005Button;
					button.Appearance.BackColor = Color.Transparent;

					button.Appearance.Image = SpreadsheetUtilities.GetCachedImage(CachedImages.FormulaBar_Expand);

					// The button is added once, when the editor is first created. Later gets
					// return the same editor with the same button.
					this.formulaTextBoxEditor.ButtonsRight.Add(button);

					HookIntoEditor(this.formulaTextBoxEditor, true);
				}

				return this.formulaTextBoxEditor;
			}
		}

		#endregion // FormulaTextBoxEditor

		#region FormulaTextBoxEditorOwner

		/// <summary>
		/// Returns a reference to an instance of a <see cref="FormulaTextBoxEditorOwner"/>.
		/// </summary>
		internal FormulaTextBoxEditorOwner FormulaTextBoxEditorOwner
		{
			get
			{
				if (null == this.formulaTextBoxEditorOwner)
					this.formulaTextBoxEditorOwner = new FormulaTextBoxEditorOwner(this);

				return this.formulaTextBoxEditorOwner;
			}
		}

		#endregion // FormulaTextBoxEditorOwner

		#region FormulaTextBoxValue

		internal string FormulaTextBoxValue
		{
			get
			{
				return this.formulaTextBoxValue;
			}
			set
			{
				this.formulaTextBoxValue = value;

				// Dirties the element on every assignment, even when the value is unchanged.
				DirtyFormulaTextBoxUIElement();
			}
		}

		#endregion // FormulaTextBoxValue

		#endregion // Formula Text Box Editing

        #region InternalDesignerChangeNotificationsDisabled

		internal bool InternalDesignerChangeNotificationsDisabled
		{
			get
			{
				return this.DesignerChangeNotificationsDisabled;
			}
			set
			{
				// This is a nesting count, not a flag. For example, true, true, false leaves it at
				// 1, so notifications stay disabled. Each false must match an earlier true,
				// because a count below zero also reads as disabled.
				if (value)
					this.internalDesignerChangeNotificationsDisabled++;
				else
					this.internalDesignerChangeNotificationsDisabled--;

				this.DesignerChangeNotificationsDisabled = this.internalDesignerChangeNotificationsDisabled != 0;
			}
		}

        #endregion // InternalDesignerChangeNotificationsDisabled

		#region IsDesignMode

		internal bool IsDesignMode
		{
			get
			{
				return this.DesignMode;
			}
		}

		#endregion // IsDesignMode

        #region KeyboardFocusedObject

        // We need to track the currently focused object
        //
		internal KeyboardFocusedObject KeyboardFocusedObject
		{
			get
			{
				return this.keyboardFocusedObject;
			}
		}


        #endregion // KeyboardFocusedObject

        #region NameBoxEditor

        internal EditorWithCombo NameBoxEditor
        {
            get
            {
                if (null == this.nameBoxEditor)
                {
                    this.nameBoxEditor = new EditorWithCombo();

                    HookIntoEditor(this.nameBoxEditor, true);
                }

                return this.nameBoxEditor;
            }
        }

        #endregion NameBoxEditor

		#region NameBoxEditorOwner

		/// <summary>
		/// Returns a reference to an instance of a <see cref="NameBoxEditorOwner"/>.
		/// </summary>
		internal NameBoxEditorOwner NameBoxEditorOwner
		{
			get
			{
				if (null == this.nameBoxEditorOwner)
					this.nameBoxEditorOwner = new NameBoxEditorOwner(this);

				return this.nameBoxEditorOwner;
			}
		}

		#endregion // NameBoxEditorOwner

        #region ShouldCellProcessKeyStroke

		private bool ShouldCellProcessKeyStroke(Keys? keys = null)
		{
			// Don't create the editor unless we are working with the cell, and in that case, the editor is created
			if (this.cellEditor == null)
				return false;

			// Must check whether the cell editor is in edit mode first.
			if (!cellEditor.IsInEditMode)
				return false;

			switch (this.keyboardFocusedObject)
			{
				case KeyboardFocusedObject.TabItem:
				case KeyboardFocusedObject.FormulaTextBox:
				case KeyboardFocusedObject.NameBox:
				case KeyboardFocusedObject.None:
					return false;

				case KeyboardFocusedObject.Cell:
					{
						// Make sure the control has focus and the cell editor is in edit mode
						if (this.ContainsFocus)
						{
							// A null key means no key check is wanted, which is the case on the
							// KeyPress path. There any character reaches the editor while the cell
							// is focused and editing.
							if (!keys.HasValue)
								return true;

							// Alt+Enter always goes to the editor so it can insert a soft return.
							if (keys.Value == (Keys.Alt | Keys.Return))
								return true;

							// Check if the key is an input key instead of just checking if the editor is
							// in edit mode.
							return cellEditor.IsInputKey(keys.Value);
						}
					}
					return false;
			}

			return false;
		}
		#endregion // ShouldCellProcessKeyStroke

        #region SpreadsheetAreaElement

		internal SpreadsheetAreaUIElement SpreadsheetAreaElement
		{
			get
			{
				// Returns null until the control element exists, so callers must allow for null.
				if (null == this.controlElement)
					return null;

				return this.controlElement.GetDescendant(typeof(SpreadsheetAreaUIElement)) as SpreadsheetAreaUIElement;
			}
		}

        #endregion // SpreadsheetAreaElement

        #region SpreadsheetEditModeManager

		internal WfSpreadsheetCellEditManager SpreadsheetEditModeManager
		{
			get
			{
				// The cast requires the implementation's CellEditManager to be a
				// WfSpreadsheetCellEditManager. Any other type throws InvalidCastException.
				return (WfSpreadsheetCellEditManager)this.Implementation.CellEditManager;
			}
		}

        #endregion // SpreadsheetEditModeManager

        #region SubObjectPropChangeHandler

		private Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if (this.subObjectPropChangeHandler == null)
					subObjectPropChangeHandler = new Infragistics.Shared.SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);

				return this.subObjectPropChangeHandler;
			}
		}

        #endregion // SubObjectPropChangeHandler

        #region TabItemEditor
        internal EditorWithText TabItemEditor
        {
            get
            {
                if (null == this.tabItemEditor)
                {
                    this.tabItemEditor = new EditorWithText();

                    HookIntoEditor(this.tabItemEditor, true);
                }

                return this.tabItemEditor;
            }
        }
        #endregion // TabItemEditor

		#region TabItemEditorOwner

		/// <summary>
		/// Returns a reference to an instance of a <see cref="TabItemEditorOwner"/>.
		/// </summary>
		internal TabItemEditorOwner TabItemEditorOwner
		{
			get
			{
				if (null == this.tabItemEditorOwner)
					this.tabItemEditorOwner = new TabItemEditorOwner(this);

				return this.tabItemEditorOwner;
			}
		}

		#endregion // TabItemEditorOwnerr

		#region Appearance
		/// <summary>
		/// Gets/sets the appearance for the UltraSpreadsheet.
		/// </summary>
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_Appearance")]
		[LocalSR.LocalizedCategory("LC_Appearance")]
		public AppearanceBase Appearance
		{
			get
			{
				if ( null == this.appearanceHolder )
				{
					this.appearanceHolder = new AppearanceHolder( );
					appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// The holder resolves appearances against the Appearances collection, so the
				// collection is attached before the appearance is read or assigned.
				if ( null == this.appearanceHolder.Collection )
					this.appearanceHolder.Collection = this.Appearances;

				return this.appearanceHolder.Appearance;
			}
			set
			{
				if ( null == this.appearanceHolder )
				{
					this.appearanceHolder = new AppearanceHolder( );
					appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( null == this.appearanceHolder.Collection )
					this.appearanceHolder.Collection = this.Appearances;

				// An equal appearance neither notifies nor replaces the holder contents.
				if ( value != this.appearanceHolder.Appearance )
				{
					this.appearanceHolder.Appearance = value;
					this.NotifyPropChange( PropertyIds.Appearance );
				}
			}
		}

		/// <summary>
		/// Returns true if <see cref="Appearance"/> should be persisted.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is called by designers at design time and by 
		/// <see cref="Infragistics.Win.Utilities.DeserializeAppearance(Stream, UltraControlBase)"/> method, if <b>control</b> parameter 
		/// is specified, at runtime.</p>
		/// </remarks>
		/// <returns>Indication of whether <see cref="Appearance"/> should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeAppearance( )
		{
			// Persisted only when the holder exists, holds an appearance and that appearance
			// reports it needs serializing.
			return null != this.appearanceHolder && this.appearanceHolder.HasAppearance && this.appearanceHolder.ShouldSerialize( );
		}

		/// <summary>
		/// Resets <see cref="Appearance"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance( )
		{
			// Notifies only when there was something to reset.
			if ( this.ShouldSerializeAppearance( ) )
			{
				this.appearanceHolder.Reset( );
				this.NotifyPropChange( PropertyIds.Appearance );
			}
		}

		internal bool HasAppearance { get { return this.ShouldSerializeAppearance(); } }

		/// <summary>
		/// Returns you a collection of appearances for the UltraSpreadsheet. The Appearances collection shares all
		/// appearances with all other UltraSpreadsheet controls that use the same ImageList object when the collection
		/// is initialized with that ImageList object. This should be done to ensure that command icons contained in the appearance objects
		/// show up properly. This is handled automatically at design-time since the ImageList property appears before the AddAppearances
		/// property is first referenced, thus initializing the collection. However, at runtime this collection must be setup immediately after
		/// the ImageList property is assigned if there is going to be any appearance which uses an icon from an image list.
		/// (ie. Appearances should be handled similarly to the Images collection of an Outlook Bar).
		/// </summary>
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_Appearances")]
		[LocalSR.LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearancesCollection Appearances
		{
			get
			{
				if (this.appearances == null)
				{
					// The control is passed as the image list provider, so image indexes in these
					// appearances resolve through ImageList.
					appearances = new AppearancesCollection((IImageListProvider)this);

					// subscribe for the notification of appearance collection propery changed 
					appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return appearances;
			}
		}

		/// <summary>
		/// Returns true if <see cref="Appearances"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is called by the automatic serialization of the Microsoft Visual Studio 
		/// Windows Forms designer at design time when the control's components are being persisted. You should not 
		/// call this method yourself since the act of calling it affects the behavior of the control.</p>
		/// </remarks>
		/// <returns>Indication of whether <see cref="Appearances"/> should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAppearances()
		{
			// An empty or never-created collection is not persisted.
			return null != this.appearances && this.appearances.Count > 0;
		}

		/// <summary>
		/// Resets <see cref="Appearances"/> to its default value.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is called by the automatic serialization of the Microsoft Visual Studio 
		/// Windows Forms designer at design time when the control's components are being reset. You should not 
		/// call this method yourself since the act of calling it affects the behavior of the control.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual void ResetAppearances()
		{
			// Drops the collection after unhooking it. The next get creates a new, empty, hooked
			// one.
			if ( null != this.appearances )
			{
				appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
				this.appearances = null;
			}
		}
		#endregion //Appearance

		#region BorderStyle
		/// <summary>
		/// Returns or sets a value that determines the border style for the control. 
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note:</b> In certain operation modes (see <see cref="Infragistics.Win.Appearance.AlphaBlendEnabled"/>), changing the <see cref="BorderStyle"/> may cause the control to be redrawn.</para>
		/// </remarks>
		/// <remarks>This property overrides base class' property and allows for additional UIElementBorderStyle values to be applied to the control.</remarks>
		[LocalSR.LocalizedDescription("LD_UltraSpreadSheet_P_BorderStyle")]
		[LocalSR.LocalizedCategory("LC_Appearance")]
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				// Assigning the current value skips validation. A new value is validated before it
				// is stored.
				if (value != this.borderStyle)
				{
					// Validate the incoming enum value
					SpreadsheetUtilities.ValidateEnum("BorderStyle", typeof(UIElementBorderStyle), value);

					this.borderStyle = value;
					this.NotifyPropChange(PropertyIds.BorderStyle);
				}
			}
		}

		/// <summary>
		/// Returns true if <see cref="BorderStyle"/> should be persisted.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is called by designers at design time and by 
		/// <see cref="Infragistics.Win.Utilities.DeserializeAppearance(Stream,UltraControlBase)"/> method, if <b>control</b> parameter 
		/// is specified, at runtime.</p>
		/// </remarks>
		/// <returns>Indication of whether <see cref="BorderStyle"/> should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeBorderStyle()
		{
			// Default is the baseline for serialization. ResetBorderStyle goes through the setter,
			// so it notifies only if the value actually changes.
			return this.borderStyle != UIElementBorderStyle.Default;
		}

		/// <summary>
		/// Resets <see cref="BorderStyle"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBorderStyle()
		{
			this.BorderStyle = UIElementBorderStyle.Default;
		}

		#endregion //BorderStyle

		#region CurrentState

		/// <summary>
		/// Returns an enum (CurrentState) giving the current state for the control (either Default, InCellEditorEdit, InFormulaBarEdit, Protected, or Disabled).
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UltraSpreadsheetState CurrentState
		{
			get
			{
				// The state is resolved by the implementation.
				//
				UltraSpreadsheetState state = (UltraSpreadsheetState)this.Implementation.GetCurrentState(SpreadsheetStates.All, null);

				return state;
			}
		}

		#endregion //CurrentState

		#region FormulaBar
		/// <summary>
		/// An object that contains configurable formula bar buttons, .
		/// </summary>
		[LocalSR.LocalizedDescription("LD_UltraSpreadSheet_P_FormulaBar")]
		[LocalSR.LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FormulaBar FormulaBar
		{
			get
			{
				if (null == this.formulaBar)
				{
					this.formulaBar = new FormulaBar(this);
					formulaBar.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
				}
				return this.formulaBar;
			}
		}

		/// <summary>
		/// Returns true if <see cref="FormulaBar"/> should be persisted.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is called by the automatic serialization of the Microsoft Visual Studio 
		/// Windows Forms designer at design time when the control's components are being persisted. You should not 
		/// call this method yourself since the act of calling it affects the behavior of the control.</p>
		/// </remarks>
		/// <returns>Indication of whether the <see cref="FormulaBar"/> should be serialized.</returns>
		protected bool ShouldSerializeFormulaBar()
		{
			return this.formulaBar != null && this.formulaBar.ShouldSerialize();
		}

		/// <summary>
		/// Resets <see cref="FormulaBar"/> to its default value.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is called by the automatic serialization of the Microsoft Visual Studio 
		/// Windows Forms designer at design time when the control's components are being reset. You should not 
		/// call this method yourself since the act of calling it affects the behavior of the control.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFormulaBar()
		{
			if (this.formulaBar != null)
				this.formulaBar.Reset();
		}

		#endregion //FormulaBar

		#region ImageList
		/// <summary>
		/// Returns or sets the images to be used for banner buttons, edit buttons and elsewhere where icons are used. This should be set before
		/// AddAppearances collection if one is going to be used. This is needed to ensure icons in the Appearance contained in the Appearances
		/// collection are handled properly.
		/// </summary>
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_ImageList")]
		[LocalSR.LocalizedCategory("LC_Appearance")]
		public ImageList ImageList
		{
			get
			{
				// Used Instance field since designer doesn't
				// seem to support a property setter without a getter.
				return this.imageList;
			}
			set
			{
				// Reassigning the same image list does not notify.
				if (this.imageList != value)
				{
					this.imageList = value;
					this.NotifyPropChange(PropertyIds.ImageList);

				}
			}
		}

		/// <summary>
		/// Returns true if ImageList is not null.
		/// </summary>
		/// <remarks> <p class="body">This method is called by the automatic serialization of the Microsoft Visual Studio Windows Forms designer at design time when the controls components are being persisted. You should not call this method yourself since the act of calling it affects the behavior of the control.</p></remarks>
		/// <returns>Indication of whether ImageList should be serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeImageList()
		{
			return null != this.imageList;
		}

		/// <summary>
		/// Resets <see cref="ImageList"/> to its default value (null).
		/// </summary>
		/// <remarks> <p class="body">This method is called by the automatic serialization of the Microsoft Visual Studio Windows Forms designer at design time when the based visual studio designer controls components are being reset. You should not call this method yourself since the act of calling it affects the behavior of the control.</p></remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetImageList()
		{
			this.ImageList = null;
		}

		#endregion // ImageList

		#region ImageTransparentColor
		/// <summary>
		/// Returns/sets the transparent color for the embedded images.
		/// </summary>
		[LocalSR.LocalizedCategory("LC_Appearance")]
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_ImageTransparentColor")]
		public Color ImageTransparentColor
		{
			get
			{
				// An empty stored color reads as Transparent. Reset stores Empty, and
				// ShouldSerialize treats both Empty and Transparent as the default.
				if ( this.imageTransparentColor.IsEmpty )
					return Color.Transparent;

				return this.imageTransparentColor;
			}

			set
			{
				if ( value != this.imageTransparentColor )
				{
					this.imageTransparentColor = value;
					this.NotifyPropChange( PropertyIds.ImageTransparentColor );
				}
			}
		}

		/// <summary>
		/// Returns true if <see cref="ImageTransparentColor"/> should be persisted.
		/// </summary>
		/// <returns>Indication of whether <see cref="ImageTransparentColor"/> should be serialized.</returns>
		protected bool ShouldSerializeImageTransparentColor( )
		{
			// Both Empty and Transparent read back the same, so neither is persisted.
			return !this.imageTransparentColor.IsEmpty && this.imageTransparentColor != Color.Transparent;
		}

		/// <summary>
		/// Resets <see cref="ImageTransparentColor"/> to its default value.
		/// </summary>
		public void ResetImageTransparentColor( )
		{
			this.ImageTransparentColor = Color.Empty;
		}

		internal Color ImageTransparentColorResolved
		{
			get
			{
				// We need to check the style for this value like we do for doubleclickduration.
				//
				object cachedValue;

				// The resolved value is computed once and then served from the style cache,
				// together with the Constants default and Transparent.
				if (StyleUtils.GetCachedPropertyVal(this,
					StyleUtils.CachedProperty.ImageTransparentColor, out cachedValue) == false)
				{
					Color image = Constants.Default_ImageTransparentColor;
					Color color = this.ImageTransparentColor;

					Infragistics.Win.AppStyling.ComponentRole role
						= this.ComponentRole;

					object appStyle = role.GetProperty("ImageTransparentColor");

					cachedValue = StyleUtils.CachePropertyValue(this,
						StyleUtils.CachedProperty.ImageTransparentColor,
						color, image, Color.Transparent);
				}

				return (Color)cachedValue;
			}
		}
		#endregion //ImageTransparentColor

		#region KeyActionMappings
		/// <summary>
		/// Returns the collection of KeyActionMappings for key actions on the UltraSpreadsheet. 
		/// The size and keystrokes off of an action object can be changed but core actions cannot be deleted, only disabled.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UltraSpreadsheetKeyActionMappings KeyActionMappings
		{
			get
			{
				if (this.keyActionMappings == null)
					this.keyActionMappings = new UltraSpreadsheetKeyActionMappings();

				return this.keyActionMappings;
			}
		}
		#endregion //KeyActionMappings

		#region Panes
		/// <summary>
		/// Returns a <see cref="IList"/> of the <see cref="SpreadsheetPane"/> objects in the layout of 
		/// the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public IList<SpreadsheetPane> Panes
		{
			get
			{
				// Returns the internal list itself, not a copy.
				return this._panesInternal;
			}
		}
		#endregion //Panes

		#region ScrollBarLook
		/// <summary>
		/// Returns an object containing scroll bar appearance properties.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalSR.LocalizedCategory("LC_Appearance")]
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_ScrollBarLook")]
		public SpreadsheetScrollBarLook ScrollBarLook
		{
			get
			{
				// A disposed look is replaced just as a missing one is. A new instance is hooked
				// and synched with Appearances so it picks up app styling.
				if (scrollbarLook == null || scrollbarLook.Disposed)
				{
					// Pass the appearances collection to the ScrollBarLook constructor
					//
					scrollbarLook = new SpreadsheetScrollBarLook(this.Appearances);
					scrollbarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;

					// Synchronize the ScrollBarLook Appearances so that they pick up the AppStyling
					//
					scrollbarLook.InitializeAppearances(this.Appearances);
				}

				return scrollbarLook;
			}
			set
			{
				if (scrollbarLook == value) return;

				// Unhook from the current instance
				if (scrollbarLook != null)
					scrollbarLook.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				scrollbarLook = value;

				// Hook into the new instance
				if (scrollbarLook != null)
				{
					scrollbarLook.SubObjectPropChanged += this.SubObjectPropChangeHandler;

					scrollbarLook.InitializeAppearances(this.Appearances);
				}

				// Notifies even when null is assigned. The next get then creates a new default
				// look.
				NotifyPropChange(PropertyIds.ScrollBarLook, null);
			}
		}

		/// <summary>
		/// Returns true if scroll bar properties should be serialized.  The host designer
		/// needs this information.
		/// </summary>
		/// <returns>True if Scroll Bar Look should be serialized.</returns>
		protected bool ShouldSerializeScrollBarLook()
		{
			return scrollbarLook != null && scrollbarLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets scroll bar properties to originaldefault values.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScrollBarLook()
		{
			// Checks the field so that resetting never creates a look that does not exist yet.
			if (scrollbarLook != null)
				ScrollBarLook.Reset();
		}
		#endregion ScrollBarLook

		#region SpreadsheetLook

		/// <summary>
		/// Returns an object containing many properties which control the overall look of the UltraSpreadsheet.
		/// </summary>
		[LocalSR.LocalizedCategory("LC_Appearance")]
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_SpreadsheetLook")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SpreadsheetLook SpreadsheetLook
		{
			get
			{
				if ( null == this.spreadsheetLook )
				{
					this.spreadsheetLook = new SpreadsheetLook( this );
					spreadsheetLook.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);
				}

				return spreadsheetLook;
			}
		}

		/// <summary>
		/// Returns true if <see cref="SpreadsheetLook"/> should be serialized.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is called by the automatic serialization of the Microsoft Visual Studio 
		/// Windows Forms designer at design time when the control's components are being persisted. You should not 
		/// call this method yourself since the act of calling it affects the behavior of the control.</p>
		/// </remarks>
		/// <returns>Indication of whether <see cref="SpreadsheetLook"/> should be serialized.</returns>
		protected bool ShouldSerializeSpreadsheetLook()
		{
			return spreadsheetLook != null && spreadsheetLook.ShouldSerialize();
		}

		/// <summary>
		/// Resets <see cref="SpreadsheetLook"/> to its default value.
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is called by the automatic serialization of the Microsoft Visual Studio 
		/// Windows Forms designer at design time when the control's components are being reset. You should not 
		/// call this method yourself since the act of calling it affects the behavior of the control.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSpreadsheetLook()
		{
			if (spreadsheetLook != null)
				spreadsheetLook.Reset();
		}

		#endregion //SpreadsheetLook
	}
}
