using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>An element that draws a string with its resolved font, color and alignment.</summary>
	public partial class TextUIElement : UIElement
	{
		private string text;
		private bool multiLine;
		private bool wrapText = true;
		private HAlign textHAlign = HAlign.Default;
		private VAlign textVAlign = VAlign.Default;

		/// <summary>Creates a text element under <paramref name="parent"/>.</summary>
		public TextUIElement(UIElement parent, string text)
			: base(parent)
		{
			this.text = text;
		}

		/// <summary>The text drawn.</summary>
		public virtual string Text
		{
			get { return this.text; }
			set
			{
				if (this.text != value)
				{
					this.text = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>True when the text may break into lines at its line breaks.</summary>
		public bool MultiLine
		{
			get { return this.multiLine; }
			set { this.multiLine = value; }
		}

		/// <summary>True when a multi-line text wraps at the element's width.</summary>
		public bool WrapText
		{
			get { return this.wrapText; }
			set { this.wrapText = value; }
		}

		/// <summary>A horizontal alignment over the appearance's.</summary>
		public HAlign TextHAlign
		{
			get { return this.textHAlign; }
			set { this.textHAlign = value; }
		}

		/// <summary>A vertical alignment over the appearance's.</summary>
		public VAlign TextVAlign
		{
			get { return this.textVAlign; }
			set { this.textVAlign = value; }
		}

		/// <summary>Draws no back color of its own unless a derived element asks for it: the parent's shows through.</summary>
		protected override bool DrawsBackColor
		{
			get { return false; }
		}

		/// <summary>Draws no background image of its own.</summary>
		protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
		{
		}

		/// <summary>The alignments set on the element, over the parent's appearance.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearanceData own = new AppearanceData();
			own.TextHAlign = this.textHAlign;
			own.TextVAlign = this.textVAlign;
			AppearanceData.Merge(ref appearance, ref own, ref requestedProps);
			base.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>Draws the text inside the borders.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			string drawn = this.Text;
			if (!this.multiLine && drawn != null)
			{
				int lineBreak = drawn.IndexOfAny(new char[] { '\r', '\n' });
				if (lineBreak >= 0)
					drawn = drawn.Substring(0, lineBreak);
			}
			drawParams.DrawString(drawn, this.RectInsideBorders, this.multiLine && this.wrapText);
		}
	}
}
