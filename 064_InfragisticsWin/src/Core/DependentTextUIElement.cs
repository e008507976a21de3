/*
 * A text element that keeps nothing of its own but its provider: text, border, cursor, look and
 * layout are asked of the provider each time they are read or drawn. With no provider, the text
 * and cursor are null, the border style is None and the foreground is not drawn. Drawing starts
 * from the area inside the borders, shrinks it by the provider's padding, lets the provider adjust
 * it, then draws the text with a string format built from the appearance's alignment and the
 * provider's answers on wrapping, direction and hotkey prefix.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>An object that decides an element's border, cursor and look.</summary>
	public interface IUIElementProvider
	{
		UIElementBorderStyle GetBorderStyle(UIElement element);
		Border3DSide GetBorderSides(UIElement element);
		Cursor GetCursor(UIElement element);
		void InitElementAppearance(UIElement element, ref AppearanceData appearance, ref AppearancePropFlags requestedProps);
	}

	/// <summary>An object that supplies a text element's text and how it is laid out.</summary>
	public interface IUIElementTextProvider : IUIElementProvider
	{
		string GetText(DependentTextUIElement element);
		bool IsMultiLine(DependentTextUIElement element);
		bool WrapText(DependentTextUIElement element);
		void GetTextPadding(DependentTextUIElement element, ref Size padding);
		void AdjustTextDisplayRect(DependentTextUIElement element, ref Rectangle displayRect);
		bool IsVertical(DependentTextUIElement element);
		HotkeyPrefix HotkeyPrefix(DependentTextUIElement element);
	}

	/// <summary>A text element whose text, layout, border and look come from its provider.</summary>
	public partial class DependentTextUIElement : UIElement
	{
		private readonly IUIElementTextProvider provider;

		public DependentTextUIElement(UIElement parent, IUIElementTextProvider provider)
			: base(parent)
		{
			this.provider = provider;
		}

		/// <summary>The provider.</summary>
		public IUIElementTextProvider Provider
		{
			get { return this.provider; }
		}

		/// <summary>The text the provider gives.</summary>
		public string Text
		{
			get { return this.provider == null ? null : this.provider.GetText(this); }
		}

		public override UIElementBorderStyle BorderStyle
		{
			get { return this.provider == null ? UIElementBorderStyle.None : this.provider.GetBorderStyle(this); }
		}

		public override Border3DSide BorderSides
		{
			// With no provider the sides are All while the border style is None.
			get { return this.provider == null ? Border3DSide.All : this.provider.GetBorderSides(this); }
		}

		public override Cursor Cursor
		{
			get { return this.provider == null ? null : this.provider.GetCursor(this); }
		}

		/// <summary>The provider's look, then the parents'.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.provider != null)
				this.provider.InitElementAppearance(this, ref appearance, ref requestedProps);
			base.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>Draws the text inside the borders, less the provider's padding, in the rectangle it adjusts.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			if (this.provider == null)
				return;
			Rectangle rect = this.RectInsideBorders;
			Size padding = Size.Empty;
			this.provider.GetTextPadding(this, ref padding);
			// Negative inflation moves both edges of each axis in: padding 3 by 2 turns a 100 by
			// 20 rectangle into 94 by 16.
			rect.Inflate(-padding.Width, -padding.Height);
			this.provider.AdjustTextDisplayRect(this, ref rect);
			string text = this.provider.GetText(this);
			// Checked after padding and adjustment, so padding as large as the rectangle skips
			// drawing rather than passing DrawString an empty or inverted rectangle.
			if (string.IsNullOrEmpty(text) || rect.Width <= 0 || rect.Height <= 0)
				return;
			AppearanceData app = drawParams.AppearanceData;
			// Wrapping is asked for only when the provider says both multi-line and wrap; the
			// format lives for this one DrawString.
			using (StringFormat format = DrawUtility.CreateStringFormat(app.TextHAlign, app.TextVAlign, app.TextTrimming,
				this.provider.IsMultiLine(this) && this.provider.WrapText(this), drawParams.RightToLeft))
			{
				// Or-ing keeps the flags CreateStringFormat already set.
				if (this.provider.IsVertical(this))
					format.FormatFlags |= StringFormatFlags.DirectionVertical;
				format.HotkeyPrefix = this.provider.HotkeyPrefix(this);
				drawParams.Graphics.DrawString(text, drawParams.Font, drawParams.TextBrush, rect, format);
			}
		}
	}
}
