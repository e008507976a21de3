using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The arguments of a press on an editor's element, handed to its owner.</summary>
	public class EmbeddableMouseDownEventArgs : EventArgs
	{
		private readonly MouseEventArgs mouseArgs;
		private readonly bool adjustableArea;

		public EmbeddableMouseDownEventArgs(MouseEventArgs mouseArgs, bool adjustableArea)
		{
			this.mouseArgs = mouseArgs;
			this.adjustableArea = adjustableArea;
		}

		/// <summary>The press.</summary>
		public MouseEventArgs MouseArgs
		{
			get { return this.mouseArgs; }
		}

		/// <summary>True when the press was on the element's adjustable area.</summary>
		public bool AdjustableArea
		{
			get { return this.adjustableArea; }
		}
	}

	public abstract partial class EmbeddableEditorOwnerBase
	{
		/// <summary>The mouse went down on an element of the owner's editor.</summary>
		public virtual void OnEditorMouseDown(EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e)
		{
		}

		/// <summary>True when the editor behaves as if in edit mode whether or not it is.</summary>
		public virtual bool IsEditorAlwaysInEditMode(EmbeddableEditorBase editor)
		{
			return false;
		}
	}

	public abstract partial class EmbeddableUIElementBase
	{
		/// <summary>Tells the owner of the press before the element handles it.</summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (this.Owner != null)
				this.Owner.OnEditorMouseDown(this, new EmbeddableMouseDownEventArgs(e, adjustableArea));
			return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
		}
	}

	public abstract partial class UIElement
	{
		/// <summary>
		/// Draws the element and its children into a new bitmap of its size, over the control's back
		/// color unless <paramref name="transparentBackground"/>.
		/// </summary>
		public Bitmap DrawToBitmap(bool transparentBackground, AlphaBlendMode alphaBlendMode)
		{
			Rectangle rect = this.Rect;
			Bitmap bitmap = new Bitmap(Math.Max(1, rect.Width), Math.Max(1, rect.Height));
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				Control control = this.Control;
				if (!transparentBackground && control != null)
					g.Clear(control.BackColor);
				g.TranslateTransform(-rect.X, -rect.Y);
				UIElementDrawParams root = new UIElementDrawParams(g, this.ControlElement, rect);
				this.DrawElement(ref root);
			}
			return bitmap;
		}
	}

	public abstract partial class ControlUIElementBase
	{
		/// <summary>Which library draws the element tree's text: the control's setting.</summary>
		internal virtual TextRenderingMode TextRenderingMode
		{
			get
			{
				UltraControlBase control = this.Control as UltraControlBase;
				return control == null ? TextRenderingMode.Default : control.TextRenderingMode;
			}
		}
	}

	/// <summary>The window messages that the message filters look at.</summary>
	internal static class Win32
	{
		internal enum Msg
		{
			WM_KEYFIRST = 0x100,
			WM_KEYDOWN = 0x100,
		}
	}
}
