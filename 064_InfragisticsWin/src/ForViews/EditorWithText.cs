using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The text editor: its element draws the owner's value as text, and in edit mode a text box over the element
	/// edits it (Enter keeps the text unless the owner takes Enter, Escape drops it, leaving the box keeps it).
	/// </summary>
	public partial class EditorWithText : EmbeddableEditorBase
	{
		private EmbeddableTextBox textBox;
		private bool acceptsReturn;

		public EditorWithText()
		{
		}

		public EditorWithText(EmbeddableEditorOwnerBase defaultOwner)
			: base(defaultOwner)
		{
		}

		/// <summary>The text box that edits the text while in edit mode; null otherwise.</summary>
		public EmbeddableTextBox TextBox
		{
			get { return this.textBox; }
		}

		public override bool Focus()
		{
			return this.textBox != null && this.textBox.Focus();
		}

		/// <summary>Whether Enter starts a new line of the edited text rather than ending edit mode.</summary>
		public bool AcceptsReturn
		{
			get { return this.acceptsReturn; }
			set { this.acceptsReturn = value; }
		}

		public override Type GetEmbeddableElementType()
		{
			return typeof(EditorWithTextUIElement);
		}

		protected override EmbeddableUIElementBase CreateEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			return new EditorWithTextUIElement(parentElement, owner, this, ownerContext);
		}

		public override bool CanFocus
		{
			get { return this.textBox != null && this.textBox.CanFocus; }
		}

		public override bool SupportsSelectableText
		{
			get { return true; }
		}

		/// <summary>The text box's text while editing.</summary>
		protected override string CurrentEditText
		{
			get { return this.textBox != null ? this.textBox.Text : base.CurrentEditText; }
		}

		/// <summary>The edited text.</summary>
		public string Text
		{
			get { return this.CurrentEditText; }
		}

		public override int SelectionStart
		{
			get { return this.textBox != null ? this.textBox.SelectionStart : 0; }
			set { if (this.textBox != null) this.textBox.SelectionStart = value; }
		}

		public override int SelectionLength
		{
			get { return this.textBox != null ? this.textBox.SelectionLength : 0; }
			set { if (this.textBox != null) this.textBox.SelectionLength = value; }
		}

		public override void SelectAll()
		{
			if (this.textBox != null)
				this.textBox.SelectAll();
		}

		protected override void OnEnterEditMode(EmbeddableUIElementBase element)
		{
			Control control = element.Owner.GetControl(element.OwnerContext) ?? element.Control;
			if (control == null)
				return;
			this.textBox = new EmbeddableTextBox();
			this.textBox.BorderStyle = BorderStyle.None;
			this.textBox.Multiline = element.Owner.IsMultiLine(element.OwnerContext) || this.acceptsReturn;
			this.textBox.AcceptsReturn = this.acceptsReturn;
			this.textBox.Text = this.DataValueToText(element.Owner.GetValue(element.OwnerContext), element.Owner, element.OwnerContext);
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.FontData | AppearancePropFlags.BackColor | AppearancePropFlags.ForeColor;
			element.ResolveAppearance(ref appearance, ref flags);
			if (!appearance.BackColor.IsEmpty)
				this.textBox.BackColor = Color.FromArgb(255, appearance.BackColor);
			if (!appearance.ForeColor.IsEmpty)
				this.textBox.ForeColor = appearance.ForeColor;
			Font font = appearance.CreateFont(control.Font);
			if (font != null)
				this.textBox.Font = font;
			this.textBox.Bounds = (this.EditorWithTextUIElement ?? element).RectInsideBorders;
			this.textBox.KeyDown += this.OnTextBoxKeyDown;
			this.textBox.Leave += this.OnTextBoxLeave;
			this.textBox.TextChanged += this.OnTextBoxTextChanged;
			control.Controls.Add(this.textBox);
			this.textBox.Focus();
		}

		protected override void OnExitEditMode(EmbeddableUIElementBase element)
		{
			EmbeddableTextBox box = this.textBox;
			if (box == null)
				return;
			box.KeyDown -= this.OnTextBoxKeyDown;
			box.Leave -= this.OnTextBoxLeave;
			box.TextChanged -= this.OnTextBoxTextChanged;
			Control parent = box.Parent;
			bool hadFocus = box.Focused;
			if (parent != null)
				parent.Controls.Remove(box);
			this.textBox = null;
			box.Dispose();
			if (hadFocus && parent != null)
				parent.Focus();
		}

		private void OnTextBoxKeyDown(object sender, KeyEventArgs e)
		{
			if (this.OnKeyDown(e))
				return;
			EmbeddableUIElementBase element = this.ElementBeingEdited;
			if (element != null && element.Owner.IsKeyMapped(e.KeyData, element))
				return;
			if (e.KeyCode == Keys.Escape)
			{
				e.Handled = true;
				this.ExitEditMode(true, false);
			}
			else if (e.KeyCode == Keys.Enter && !this.acceptsReturn)
			{
				e.Handled = true;
				this.ExitEditMode(false, true);
			}
		}

		private void OnTextBoxLeave(object sender, EventArgs e)
		{
			if (!this.textBox.DisableOwnerOnLeaveNotification)
				this.ExitEditMode(true, true);
		}

		private void OnTextBoxTextChanged(object sender, EventArgs e)
		{
			this.OnValueChanged();
		}

		protected override void OnDispose()
		{
			if (this.IsInEditMode)
				this.ExitEditMode(true, false);
			base.OnDispose();
		}

		/// <summary>The border the element draws: the owner's, else a solid one.</summary>
		public static UIElementBorderStyle CalculateBorderStyle(EmbeddableUIElementBase element)
		{
			UIElementBorderStyle style;
			if (element.Owner != null && element.Owner.GetBorderStyle(element.OwnerContext, out style))
				return style;
			return UIElementBorderStyle.Solid;
		}

		/// <summary>True when the owner's format applies to the text in the text box too.</summary>
		protected virtual bool AppliesFormatStringWhenInEditMode
		{
			get { return false; }
		}

		/// <summary>The element being edited, as the text editor's element.</summary>
		protected virtual EditorWithTextUIElement EditorWithTextUIElement
		{
			get { return this.ElementBeingEdited as EditorWithTextUIElement; }
		}

		public override bool CanEditType(Type type)
		{
			return true;
		}

		/// <summary>The accessible object of the text editor's element.</summary>
		public class EditorWithTextAccessibleObject : EmbeddableEditorAccessibleObject
		{
			public EditorWithTextAccessibleObject(AccessibleObject parent, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase owner, object ownerContext)
				: base(parent, editor, owner, ownerContext)
			{
			}

			public override AccessibleRole Role
			{
				get { return AccessibleRole.Text; }
			}
		}
	}

	/// <summary>The element of the text editor: the owner's value as text, in the owner's appearance.</summary>
	public class EditorWithTextUIElement : EmbeddableUIElementBase
	{
		public EditorWithTextUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext)
			: base(parentElement, owner, editor, ownerContext)
		{
		}

		public EditorWithTextUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
			: base(parentElement, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
		{
		}

		/// <summary>The text drawn.</summary>
		public string Text
		{
			get { return this.Owner == null ? string.Empty : this.Editor.GetDisplayText(this.Owner, this.OwnerContext); }
		}

		/// <summary>True when the text wraps.</summary>
		public bool MultiLine
		{
			get { return this.Owner != null && this.Owner.IsMultiLine(this.OwnerContext); }
		}

		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			if (this.IsInEditMode)
				return;
			string text = this.Text;
			if (text.Length == 0)
				return;
			AppearanceData appearance = drawParams.AppearanceData;
			Rectangle rect = this.RectInsideBorders;
			using (StringFormat format = DrawUtility.CreateStringFormat(appearance.TextHAlign, appearance.TextVAlign, TextTrimming.EllipsisCharacter, this.MultiLine, false))
			using (SolidBrush brush = new SolidBrush(appearance.ForeColor.IsEmpty ? SystemColors.ControlText : appearance.ForeColor))
				drawParams.Graphics.DrawString(text, drawParams.Font, brush, rect, format);
		}
	}

	/// <summary>The text box a text editor edits in.</summary>
	public class EmbeddableTextBox : TextBox
	{
		/// <summary>While true, leaving the box does not end edit mode (the editor moves the focus to its drop down).</summary>
		public bool DisableOwnerOnLeaveNotification { get; set; }
	}
}
