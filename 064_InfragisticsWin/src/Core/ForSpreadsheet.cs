using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win
{
	public abstract partial class EmbeddableEditorBase
	{
		/// <summary>True from the start of EnterEditMode until the editor has entered (while BeforeEnterEditMode runs).</summary>
		public bool IsEnteringEditMode { get; private set; }

		/// <summary>The selected part of the edited text; an editor without selectable text has none.</summary>
		public virtual string SelectedText
		{
			get { return string.Empty; }
			set { }
		}
	}

	public partial class EditorWithText
	{
		private EditorButtonsCollection buttonsRight;

		/// <summary>The selected text of the text box while editing (setting it replaces the selection).</summary>
		public override string SelectedText
		{
			get { return this.TextBox != null ? this.TextBox.SelectedText : string.Empty; }
			set { if (this.TextBox != null) this.TextBox.SelectedText = value; }
		}

		/// <summary>The buttons on the right of the edit area.</summary>
		public EditorButtonsCollection ButtonsRight
		{
			get { return this.buttonsRight ?? (this.buttonsRight = new EditorButtonsCollection(this)); }
		}

		/// <summary>A state button of the editor was checked or unchecked.</summary>
		public event EditorButtonEventHandler AfterEditorButtonCheckStateChanged;

		internal void OnAfterEditorButtonCheckStateChanged(EditorButtonEventArgs e)
		{
			this.AfterEditorButtonCheckStateChanged?.Invoke(this, e);
		}
	}

	/// <summary>A text editor with a list to choose the text from; committing a choice raises SelectionChangeCommitted.</summary>
	public class EditorWithCombo : EditorWithText
	{
		public EditorWithCombo()
		{
		}

		/// <summary>The text being edited, or the value's text.</summary>
		public new string CurrentEditText
		{
			get { return base.CurrentEditText; }
		}

		public event EventHandler SelectionChangeCommitted;

		/// <summary>The item chosen in the list becomes the edited text.</summary>
		public void CommitSelection(string text)
		{
			if (this.TextBox != null)
				this.TextBox.Text = text;
			this.SelectionChangeCommitted?.Invoke(this, EventArgs.Empty);
		}
	}

	public partial interface IValueList
	{
		void MoveNextItemPreviousItem(bool previous);

		void ScrollPageUpPageDown(bool pageUp);

		void MoveFirstItemLastItem(bool last);
	}

	/// <summary>Moving through the dropped down list with the keys, and what the owner reads of it.</summary>
	public partial class ValueList
	{
		private const int PageItemCount = 8;
		private Size preferredDropDownSize;

		/// <summary>The index of the selected item, or -1.</summary>
		public int SelectedIndex
		{
			get { return this.selectedItem == null ? -1 : this.ValueListItems.IndexOf(this.selectedItem); }
		}

		/// <summary>The size the list asks for when dropped down; empty for its own.</summary>
		public Size PreferredDropDownSize
		{
			get { return this.preferredDropDownSize; }
			set { this.preferredDropDownSize = value; }
		}

		public void ResetPreferredDropDownSize()
		{
			this.preferredDropDownSize = Size.Empty;
		}

		/// <summary>The items are about to be replaced: the selected item of the old ones is dropped.</summary>
		public void BumpContentsVersion()
		{
			this.selectedItem = null;
		}

		/// <summary>True while the dropped down list has the focus.</summary>
		public bool IsDropDownComboFocused
		{
			get { return this.listBox != null && this.listBox.Focused; }
		}

		/// <summary>Commits the selected item to the owner.</summary>
		public void ProcessSelectionChangeCommitted()
		{
			if (this.activeOwner != null)
				this.activeOwner.OnSelectionChangeCommitted();
		}

		public void MoveNextItemPreviousItem(bool previous)
		{
			this.SelectIndex(this.SelectedIndex + (previous ? -1 : 1));
		}

		public void ScrollPageUpPageDown(bool pageUp)
		{
			this.SelectIndex(this.SelectedIndex + (pageUp ? -PageItemCount : PageItemCount));
		}

		public void MoveFirstItemLastItem(bool last)
		{
			this.SelectIndex(last ? this.ValueListItems.Count - 1 : 0);
		}

		private void SelectIndex(int index)
		{
			if (this.ValueListItems.Count == 0)
				return;
			index = Math.Max(0, Math.Min(this.ValueListItems.Count - 1, index));
			this.selectedItem = this.ValueListItems[index];
			if (this.listBox != null)
				this.listBox.SelectedIndex = index;
			if (this.activeOwner != null)
				this.activeOwner.OnSelectedItemChanged();
		}
	}

	public partial class ValueListItemsCollection
	{
		public void AddRange(ValueListItem[] items)
		{
			this.items.AddRange(items);
			this.OnChanged();
		}
	}

	public abstract partial class ButtonUIElementBase
	{
		/// <summary>Whether the button shows itself hot while the mouse is over it.</summary>
		public bool HotTracking { get; set; }
	}

	public static partial class Utilities
	{
		/// <summary>The form that holds the control, or null.</summary>
		public static System.Windows.Forms.Form FindForm(System.Windows.Forms.Control control)
		{
			return control == null ? null : control.FindForm();
		}
	}

	/// <summary>The window messages of the clipboard that a text box gets.</summary>
	public enum WindowsMessages
	{
		CUT = 0x0300,
		COPY = 0x0301,
		PASTE = 0x0302,
	}

	public abstract partial class UltraControlBase
	{
		/// <summary>Whether the control draws with the system's themes when nothing sets it.</summary>
		protected virtual DefaultableBoolean DefaultResolvedUseOsThemes
		{
			get { return DefaultableBoolean.Default; }
		}

		/// <summary>Whether the control hosts the formatted text editor.</summary>
		protected virtual bool SupportsFormattedLinkEditor
		{
			get { return false; }
		}

		/// <summary>While set, the control's changes are not reported to the designer.</summary>
		protected bool DesignerChangeNotificationsDisabled { get; set; }
	}
}

namespace Infragistics.Win.AppStyling
{
	public partial class ComponentRole
	{
		/// <summary>The value the style library gives a property of the component: none while no library is loaded.</summary>
		public virtual object GetProperty(string name)
		{
			return null;
		}
	}
}

namespace Infragistics.Win.UltraWinEditors
{
	public enum StateButtonDisplayStyle { Glyph, ToggleButton, StateButton }

	/// <summary>A button of an editor.</summary>
	public abstract class EditorButtonBase : SubObjectBase
	{
		private Appearance appearance;

		public string Key { get; set; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public AppearanceBase Appearance { get { return this.appearance ?? (this.appearance = new Appearance()); } }
		internal EditorWithText Editor { get; set; }
	}

	/// <summary>A button that is checked or not; a change is reported through the editor.</summary>
	public class StateEditorButton : EditorButtonBase
	{
		private bool isChecked;

		public StateButtonDisplayStyle DisplayStyle { get; set; }

		public bool Checked
		{
			get { return this.isChecked; }
			set
			{
				if (value == this.isChecked)
					return;
				this.isChecked = value;
				if (this.Editor != null)
					this.Editor.OnAfterEditorButtonCheckStateChanged(new EditorButtonEventArgs(this));
			}
		}
	}

	/// <summary>The buttons of an editor, by index or key.</summary>
	public class EditorButtonEventArgs : EventArgs
	{
		public EditorButtonEventArgs(EditorButtonBase button) { this.Button = button; }

		public EditorButtonBase Button { get; private set; }
	}

	public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);
}
