// Stand-in: the formatted text editor of the formatted text library (namespace Infragistics.Win.FormattedLinkLabel,
// which no part declares) as 059's UltraSpreadsheet edits its cells with it. It edits the text in the text editor's
// box; the style actions and style attributes applied while editing are kept as the current style (bold, italic,
// strikeout, underline, vertical alignment, font name and size, color), which the editor resolves for the caret.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
	public enum FormattedLinkEditorAction
	{
		AddSoftReturn, AddHardReturn, NewLine, InsertTab, Copy, Cut, Paste, Undo, Redo, SelectAll,
		ToggleBold, ToggleItalics, ToggleUnderline, ToggleStrikeout, ToggleSuperscript, ToggleSubscript,
		AlignLeft, AlignCenter, AlignRight, AlignJustify,
		Bold, Italic, Regular, StrikeOut, StrikeThrough, Underline, UnderlineNone, DoubleUnderline,
		SingleUnderlineAccounting, DoubleUnderlineAccounting, StartIMEComposition,
	}

	public enum UnderlineStyle { None, Single, Double, SingleAccounting, DoubleAccounting }

	public enum VerticalAlignment { Default, Top, Middle, Bottom, BaseLine, Superscript, Subscript }

	/// <summary>A control that hosts the editor and starts an input method composition on its request.</summary>
	public interface IIMEHostControl
	{
		void OnRequestImeStartComposition();
	}

	public class KeyActionMapping
	{
		public KeyActionMapping(Keys keyData, FormattedLinkEditorAction actionCode) { this.KeyData = keyData; this.ActionCode = actionCode; }

		public Keys KeyData { get; private set; }
		public FormattedLinkEditorAction ActionCode { get; private set; }
	}

	/// <summary>The editor's keys and the actions they perform.</summary>
	public class KeyActionMappings : List<KeyActionMapping>
	{
		/// <summary>
		/// These twelve fixed mappings have no editor-state conditions. The Infragistics mappings
		/// are more numerous and each can depend on the editor's state.
		/// </summary>
		internal KeyActionMappings()
		{
			this.Add(new KeyActionMapping(Keys.Enter, FormattedLinkEditorAction.AddHardReturn));
			this.Add(new KeyActionMapping(Keys.Shift | Keys.Enter, FormattedLinkEditorAction.AddSoftReturn));
			this.Add(new KeyActionMapping(Keys.Tab, FormattedLinkEditorAction.InsertTab));
			this.Add(new KeyActionMapping(Keys.Control | Keys.C, FormattedLinkEditorAction.Copy));
			this.Add(new KeyActionMapping(Keys.Control | Keys.X, FormattedLinkEditorAction.Cut));
			this.Add(new KeyActionMapping(Keys.Control | Keys.V, FormattedLinkEditorAction.Paste));
			this.Add(new KeyActionMapping(Keys.Control | Keys.Z, FormattedLinkEditorAction.Undo));
			this.Add(new KeyActionMapping(Keys.Control | Keys.Y, FormattedLinkEditorAction.Redo));
			this.Add(new KeyActionMapping(Keys.Control | Keys.A, FormattedLinkEditorAction.SelectAll));
			this.Add(new KeyActionMapping(Keys.Control | Keys.B, FormattedLinkEditorAction.ToggleBold));
			this.Add(new KeyActionMapping(Keys.Control | Keys.I, FormattedLinkEditorAction.ToggleItalics));
			this.Add(new KeyActionMapping(Keys.Control | Keys.U, FormattedLinkEditorAction.ToggleUnderline));
		}
	}

	/// <summary>The size of a font in points; <see cref="float.MinValue"/> when none is set.</summary>
	public struct FontSizeInfo
	{
		public FontSizeInfo(float size) { this.Size = size; }

		public float Size;
	}

	/// <summary>The style at a place of the edited text.</summary>
	public class StyleInfo
	{
		public StyleInfo() { this.Appearance = new Appearance(); this.FontSize = new FontSizeInfo(float.MinValue); }

		public AppearanceBase Appearance { get; private set; }
		public UnderlineStyle UnderlineStyle { get; set; }
		public VerticalAlignment VerticalAlignment { get; set; }
		public FontSizeInfo FontSize { get; set; }
		public string Spreadsheet_ColorData { get; set; }

		internal StyleInfo Clone()
		{
			StyleInfo clone = new StyleInfo { UnderlineStyle = this.UnderlineStyle, VerticalAlignment = this.VerticalAlignment, FontSize = this.FontSize, Spreadsheet_ColorData = this.Spreadsheet_ColorData };
			clone.Appearance.FontData.Bold = this.Appearance.FontData.Bold;
			clone.Appearance.FontData.Italic = this.Appearance.FontData.Italic;
			clone.Appearance.FontData.Strikeout = this.Appearance.FontData.Strikeout;
			clone.Appearance.FontData.Underline = this.Appearance.FontData.Underline;
			clone.Appearance.FontData.Name = this.Appearance.FontData.Name;
			clone.Appearance.ForeColor = this.Appearance.ForeColor;
			return clone;
		}
	}

	/// <summary>The editing state of the editor: the current style and the text.</summary>
	public class FormattedTextEditInfo
	{
		private readonly FormattedLinkEditor editor;
		private readonly StyleInfo style = new StyleInfo();

		internal FormattedTextEditInfo(FormattedLinkEditor editor) { this.editor = editor; }

		/// <summary>Applies "name: value" style attributes separated by ';' (font-family, font-size, color, vertical-align, spreadsheet-color).</summary>
		public void ApplyStyle(string style, bool selectionOnly)
		{
			// Here selectionOnly is ignored, and every attribute goes to the one current style
			// rather than to the formatting of the selected characters as in Infragistics. For
			// example, "font-size: 11pt" sets FontSize to 11 whatever is selected.
			foreach (string attribute in style.Split(';'))
			{
				int colon = attribute.IndexOf(':');
				if (colon < 0)
					continue;
				string name = attribute.Substring(0, colon).Trim().ToLowerInvariant(), value = attribute.Substring(colon + 1).Trim();
				switch (name)
				{
					case "font-family": this.style.Appearance.FontData.Name = value; break;
					case "font-size": this.style.FontSize = new FontSizeInfo(float.Parse(value.Replace("pt", string.Empty), CultureInfo.InvariantCulture)); break;
					case "color": this.style.Appearance.ForeColor = System.Drawing.ColorTranslator.FromHtml(value); break;
					case "spreadsheet-color": this.style.Spreadsheet_ColorData = value; break;
					case "vertical-align":
						this.style.VerticalAlignment = value == "super" ? VerticalAlignment.Superscript : value == "sub" ? VerticalAlignment.Subscript : VerticalAlignment.BaseLine;
						break;
				}
			}
			this.editor.OnEditStateChanged();
		}

		public void ClearStyleAttributes(string[] attributes, bool selectionOnly)
		{
			foreach (string attribute in attributes)
				this.ApplyStyle(attribute + ": " + (attribute == "vertical-align" ? "baseline" : string.Empty), selectionOnly);
		}

		public void PerformAction(FormattedLinkEditorAction action)
		{
			FontData font = this.style.Appearance.FontData;
			switch (action)
			{
				case FormattedLinkEditorAction.Bold: font.Bold = DefaultableBoolean.True; break;
				case FormattedLinkEditorAction.Italic: font.Italic = DefaultableBoolean.True; break;
				case FormattedLinkEditorAction.Regular: font.Bold = font.Italic = DefaultableBoolean.False; break;
				case FormattedLinkEditorAction.StrikeOut: font.Strikeout = DefaultableBoolean.True; break;
				case FormattedLinkEditorAction.StrikeThrough: font.Strikeout = DefaultableBoolean.False; break;
				case FormattedLinkEditorAction.Underline: this.SetUnderline(UnderlineStyle.Single); break;
				case FormattedLinkEditorAction.UnderlineNone: this.SetUnderline(UnderlineStyle.None); break;
				case FormattedLinkEditorAction.DoubleUnderline: this.SetUnderline(UnderlineStyle.Double); break;
				case FormattedLinkEditorAction.SingleUnderlineAccounting: this.SetUnderline(UnderlineStyle.SingleAccounting); break;
				case FormattedLinkEditorAction.DoubleUnderlineAccounting: this.SetUnderline(UnderlineStyle.DoubleAccounting); break;
				case FormattedLinkEditorAction.ToggleBold: font.Bold = Toggle(font.Bold); break;
				case FormattedLinkEditorAction.ToggleItalics: font.Italic = Toggle(font.Italic); break;
				case FormattedLinkEditorAction.ToggleStrikeout: font.Strikeout = Toggle(font.Strikeout); break;
				case FormattedLinkEditorAction.ToggleUnderline: this.SetUnderline(this.style.UnderlineStyle == UnderlineStyle.None ? UnderlineStyle.Single : UnderlineStyle.None); break;
				case FormattedLinkEditorAction.ToggleSuperscript: this.style.VerticalAlignment = this.style.VerticalAlignment == VerticalAlignment.Superscript ? VerticalAlignment.BaseLine : VerticalAlignment.Superscript; break;
				case FormattedLinkEditorAction.ToggleSubscript: this.style.VerticalAlignment = this.style.VerticalAlignment == VerticalAlignment.Subscript ? VerticalAlignment.BaseLine : VerticalAlignment.Subscript; break;
				default: return;
			}
			this.editor.OnEditStateChanged();
		}

		private static DefaultableBoolean Toggle(DefaultableBoolean value)
		{
			return value == DefaultableBoolean.True ? DefaultableBoolean.False : DefaultableBoolean.True;
		}

		private void SetUnderline(UnderlineStyle underline)
		{
			this.style.UnderlineStyle = underline;
			this.style.Appearance.FontData.Underline = underline == UnderlineStyle.None ? DefaultableBoolean.False : DefaultableBoolean.True;
		}

		/// <summary>
		/// Both arguments are ignored here: this always returns a copy of the single style kept for
		/// the whole edit. Infragistics instead resolves the style from the formatting of the text
		/// at the caret or in the selection.
		/// </summary>
		public StyleInfo ResolveCurrStyleInfo(bool includeDefaults, bool firstCharacterOnly) { return this.style.Clone(); }

		public string GetSubstring(int start, int length)
		{
			string text = this.editor.GetText(false);
			start = Math.Min(start, text.Length);
			return text.Substring(start, Math.Min(length, text.Length - start));
		}
	}

	public class EditStateChangedEventArgs : EventArgs { }

	public delegate void EditStateChangedEventHandler(object sender, EditStateChangedEventArgs e);

	/// <summary>The element of the formatted text editor.</summary>
	public class FormattedLinkEmbeddableUIElement : EditorWithTextUIElement
	{
		public FormattedLinkEmbeddableUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext)
			: base(parentElement, owner, editor, ownerContext)
		{
		}
	}

	/// <summary>The text shown by a formatted text element.</summary>
	public class FormattedTextUIElement : UIElement
	{
		public FormattedTextUIElement(UIElement parent) : base(parent) { }
	}

	/// <summary>Edits formatted text.</summary>
	public class FormattedLinkEditor : EditorWithText
	{
		private readonly KeyActionMappings keyActionMappings = new KeyActionMappings();
		private FormattedTextEditInfo editInfo;

		public FormattedLinkEditor(bool isEditable)
		{
			this.IsEditable = isEditable;
		}

		public bool IsEditable { get; private set; }
		public bool ShouldIncludeSpaceAfterParagraph { get; set; }
		public bool HideSelection { get; set; }
		public KeyActionMappings KeyActionMappings { get { return this.keyActionMappings; } }

		/// <summary>The editing state; none outside edit mode.</summary>
		public FormattedTextEditInfo EditInfo { get { return this.IsInEditMode ? this.editInfo ?? (this.editInfo = new FormattedTextEditInfo(this)) : null; } }

		public new FormattedLinkEmbeddableUIElement ElementBeingEdited { get { return base.ElementBeingEdited as FormattedLinkEmbeddableUIElement; } }

		public event EditStateChangedEventHandler EditStateChanged;

		protected override EmbeddableUIElementBase CreateEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			return new FormattedLinkEmbeddableUIElement(parentElement, owner, this, ownerContext);
		}

		protected override void OnExitEditMode(EmbeddableUIElementBase element)
		{
			base.OnExitEditMode(element);
			this.editInfo = null;
		}

		internal void OnEditStateChanged()
		{
			this.EditStateChanged?.Invoke(this, new EditStateChangedEventArgs());
		}

		public override bool IsInputKey(Keys keyData)
		{
			foreach (KeyActionMapping mapping in this.keyActionMappings)
				if (mapping.KeyData == keyData)
					return true;
			return base.IsInputKey(keyData);
		}

		/// <summary>The edited text, with its line breaks as the text has them (or as "\n" when <paramref name="plainText"/> is false).</summary>
		public string GetText(bool plainText)
		{
			string text = this.IsInEditMode ? this.Text : Convert.ToString(this.Value);
			return plainText ? text : text.Replace(Environment.NewLine, "\n");
		}

		/// <summary>Performs an editing action on the text.</summary>
		public bool PerformAction(FormattedLinkEditorAction action, bool shift, bool control)
		{
			if (!this.IsInEditMode)
				return false;
			switch (action)
			{
				// Soft and hard returns both insert Environment.NewLine here. In Infragistics a
				// soft return breaks the line inside the paragraph, while a hard return starts a
				// new paragraph.
				case FormattedLinkEditorAction.AddSoftReturn:
				case FormattedLinkEditorAction.AddHardReturn:
				case FormattedLinkEditorAction.NewLine:
					this.SelectedText = Environment.NewLine;
					return true;
				case FormattedLinkEditorAction.InsertTab:
					this.SelectedText = "\t";
					return true;
				case FormattedLinkEditorAction.SelectAll:
					this.SelectAll();
					return true;
				case FormattedLinkEditorAction.Copy: this.TextBox.Copy(); return true;
				case FormattedLinkEditorAction.Cut: this.TextBox.Cut(); return true;
				case FormattedLinkEditorAction.Paste: this.TextBox.Paste(); return true;
				case FormattedLinkEditorAction.Undo:
				// Redo calls the same TextBox.Undo as Undo. In Windows Forms that method only
				// flips back and forth on the last edit, whereas Infragistics keeps its own undo
				// and redo history.
				case FormattedLinkEditorAction.Redo: this.TextBox.Undo(); return true;
				case FormattedLinkEditorAction.StartIMEComposition:
					return true;
				default:
					this.EditInfo.PerformAction(action);
					return true;
			}
		}
	}
}
