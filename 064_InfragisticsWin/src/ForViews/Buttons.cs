using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	// Button, header and accessibility base classes that the schedule views (058) derive from.

	/// <summary>A button that draws a text in its button look.</summary>
	public abstract class ButtonWithTextUIElementBase : ButtonUIElementBase
	{
		private string text = string.Empty;
		private HAlign textHAlign = HAlign.Center;
		private VAlign textVAlign = VAlign.Middle;

		protected ButtonWithTextUIElementBase(UIElement parent)
			: base(parent)
		{
		}

		public string Text
		{
			get { return this.text; }
			set { this.text = value ?? string.Empty; this.Invalidate(); }
		}

		public HAlign TextHAlign
		{
			get { return this.textHAlign; }
			set { if (this.textHAlign == value) return; this.textHAlign = value; this.Invalidate(); }
		}

		public VAlign TextVAlign
		{
			get { return this.textVAlign; }
			set { if (this.textVAlign == value) return; this.textVAlign = value; this.Invalidate(); }
		}

		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			base.DrawForeground(ref drawParams);
			if (this.text.Length == 0)
				return;
			using (StringFormat format = DrawUtility.CreateStringFormat(this.textHAlign, this.textVAlign, TextTrimming.EllipsisCharacter, false, false))
			using (SolidBrush brush = new SolidBrush(this.Enabled ? drawParams.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : drawParams.AppearanceData.ForeColor : SystemColors.GrayText))
				drawParams.Graphics.DrawString(this.text, drawParams.Font, brush, this.RectInsideBorders, format);
		}
	}

	/// <summary>A push button element: it draws its text in its button look, and gets OnClick when clicked.</summary>
	public class ButtonUIElement : ButtonWithTextUIElementBase
	{
		public ButtonUIElement(UIElement parent)
			: base(parent)
		{
		}
	}

	/// <summary>A button with a down arrow that drops something down.</summary>
	public class DropDownButtonUIElement : ButtonUIElementBase
	{
		public DropDownButtonUIElement(UIElement parent)
			: base(parent)
		{
		}

		/// <summary>Sets the button's own defaults into the appearance before the owner's settings apply.</summary>
		protected virtual void InitializeDefaultAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			base.InitAppearance(ref appearance, ref requestedProps);
			this.InitializeDefaultAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>Draws the down arrow in the middle of the button.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Rectangle rect = this.RectInsideBorders;
			int width = System.Math.Max(3, System.Math.Min(rect.Width - 4, 7) | 1);
			int height = (width + 1) / 2;
			int x = rect.X + (rect.Width - width) / 2;
			int y = rect.Y + (rect.Height - height) / 2;
			Point[] arrow = { new Point(x, y), new Point(x + width, y), new Point(x + width / 2, y + height) };
			Color color = drawParams.AppearanceData.ForeColor.IsEmpty ? SystemColors.ControlText : drawParams.AppearanceData.ForeColor;
			if (!this.Enabled)
				color = SystemColors.GrayText;
			using (SolidBrush brush = new SolidBrush(color))
				drawParams.Graphics.FillPolygon(brush, arrow);
		}
	}

	/// <summary>The drop down button of an editor's element: a click drops the editor down or closes it.</summary>
	public class EditorWithTextBaseDropDownButtonUIElement : DropDownButtonUIElement
	{
		/// <summary>The width of an editor's drop down button: the system's scroll bar arrow width.</summary>
		public static int GetButtonWidth(EmbeddableElementDisplayStyle displayStyle, UIElement element)
		{
			return SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>Whether the button shows pressed (while its drop down is shown).</summary>
		public bool Pushed { get; set; }

		public EditorWithTextBaseDropDownButtonUIElement(EmbeddableUIElementBase parent)
			: base(parent)
		{
		}

		protected override void OnClick()
		{
			base.OnClick();
			EmbeddableUIElementBase element = this.Parent as EmbeddableUIElementBase;
			EmbeddableEditorBase editor = element == null ? null : element.Editor;
			if (editor == null)
				return;
			if (!editor.IsInEditMode && !editor.EnterEditMode(element))
				return;
			if (editor.IsDroppedDown)
				editor.CloseUp();
			else
				editor.DropDown();
		}
	}

	/// <summary>A header that may be sized by dragging its borders.</summary>
	public abstract class HeaderUIElementBase : AdjustableUIElement
	{
		protected HeaderUIElementBase(UIElement parent, bool supportsUpDownAdjustments, bool supportsLeftRightAdjustments)
			: base(parent, supportsUpDownAdjustments, supportsLeftRightAdjustments)
		{
		}

		/// <summary>True when a themed header follows the mouse (hot tracks).</summary>
		protected virtual bool ActiveThemeMouseTracking
		{
			get { return false; }
		}

		/// <summary>The state the header draws in: pressed while the mouse is down on it, hot while over it.</summary>
		public UIElementButtonState HeaderState
		{
			get
			{
				UIElementButtonState state = UIElementButtonState.StateButtonUp;
				if (this.IsMouseOverElement)
					state |= UIElementButtonState.MouseOver;
				if (this.IsMouseOverElement && (Control.MouseButtons & MouseButtons.Left) != 0)
					state |= UIElementButtonState.MouseDown;
				return state;
			}
		}

		/// <summary>Headers draw a soft raised border.</summary>
		public override UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.RaisedSoft; }
		}
	}

}
