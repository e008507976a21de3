using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The steps of drawing an element that a draw filter can take over.</summary>
	[Flags]
	public enum DrawPhase
	{
		None = 0,
		BeforeDrawElement = 1 << 0,
		BeforeDrawBackColor = 1 << 1,
		AfterDrawBackColor = 1 << 2,
		BeforeDrawImageBackground = 1 << 3,
		AfterDrawImageBackground = 1 << 4,
		BeforeDrawBorders = 1 << 5,
		AfterDrawBorders = 1 << 6,
		BeforeDrawImage = 1 << 7,
		AfterDrawImage = 1 << 8,
		BeforeDrawForeground = 1 << 9,
		AfterDrawForeground = 1 << 10,
		BeforeDrawChildElements = 1 << 11,
		AfterDrawChildElements = 1 << 12,
		AfterDrawElement = 1 << 13,
	}

	/// <summary>
	/// Takes over steps of drawing: for each phase it asks for, DrawElement is called first; for a
	/// Before phase, returning true skips the step.
	/// </summary>
	public interface IUIElementDrawFilter
	{
		DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);
		bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
	}

	/// <summary>
	/// Changes the child elements an element creates: BeforeCreateChildElements returning true keeps
	/// the element from creating them; AfterCreateChildElements sees what it created.
	/// </summary>
	public interface IUIElementCreationFilter
	{
		bool BeforeCreateChildElements(UIElement parent);
		void AfterCreateChildElements(UIElement parent);
	}

	/// <summary>Chooses the cursor over an element; null keeps the element's own.</summary>
	public interface IUIElementCursorFilter
	{
		Cursor BeforeGetCursor(UIElement element);
	}

	public abstract partial class UltraControlBase
	{
		private IUIElementDrawFilter drawFilter;
		private IUIElementCreationFilter creationFilter;
		private IUIElementCursorFilter cursorFilter;

		/// <summary>Takes over steps of drawing the control's elements.</summary>
		[System.ComponentModel.Browsable(false)]
		public IUIElementDrawFilter DrawFilter
		{
			get { return this.drawFilter; }
			set
			{
				this.drawFilter = value;
				this.Invalidate();
			}
		}

		/// <summary>Changes the child elements the control's elements create.</summary>
		[System.ComponentModel.Browsable(false)]
		public IUIElementCreationFilter CreationFilter
		{
			get { return this.creationFilter; }
			set
			{
				this.creationFilter = value;
				ControlUIElementBase element = this.ControlUIElement;
				if (element != null)
					element.DirtyChildElements(true);
			}
		}

		/// <summary>Chooses the cursor over the control's elements.</summary>
		[System.ComponentModel.Browsable(false)]
		public IUIElementCursorFilter CursorFilter
		{
			get { return this.cursorFilter; }
			set { this.cursorFilter = value; }
		}
	}
}
