using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>How a tool tip is drawn.</summary>
	public enum ToolTipDisplayStyle { Default, Standard, BalloonTip, Office2007 }

	/// <summary>What a tool tip shows and where.</summary>
	public partial class ToolTipInfo
	{
		public ToolTipInfo()
		{
		}

		public ToolTipInfo(string toolTipText)
		{
			this.ToolTipText = toolTipText;
		}

		/// <summary>The text; null or empty for no tool tip.</summary>
		public string ToolTipText { get; set; }

		/// <summary>How the tool tip is drawn.</summary>
		public ToolTipDisplayStyle DisplayStyle { get; set; }

		/// <summary>Where the tool tip shows, in screen coordinates; empty for beside the mouse.</summary>
		public Point Location { get; set; }
	}

	/// <summary>An object under the mouse that supplies its own tool tip.</summary>
	public interface IToolTipItem
	{
		/// <summary>
		/// The tool tip for the mouse at <paramref name="mousePosition"/> over <paramref name="element"/>;
		/// <paramref name="toolTipInfoDefault"/> holds the defaults to change and return.
		/// </summary>
		ToolTipInfo GetToolTipInfo(Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault);
	}

	/// <summary>
	/// The accessible object of an element: its role, name and description as given, its bounds the
	/// element's rectangle on the screen, its parent the control's accessible object.
	/// </summary>
	public partial class UIElementAccessibleObject : AccessibleObjectWrapper
	{
		private readonly UIElement element;
		private readonly AccessibleRole role;
		private readonly string name;
		private readonly string description;

		public UIElementAccessibleObject(UIElement element, AccessibleRole role)
			: this(element, role, null, null)
		{
		}

		public UIElementAccessibleObject(UIElement element, AccessibleRole role, string name)
			: this(element, role, name, null)
		{
		}

		public UIElementAccessibleObject(UIElement element, AccessibleRole role, string name, string description)
		{
			this.element = element;
			this.role = role;
			this.name = name;
			this.description = description;
		}

		/// <summary>The element.</summary>
		public UIElement UIElement
		{
			get { return this.element; }
		}

		public override AccessibleRole Role
		{
			get { return this.role; }
		}

		public override string Name
		{
			get { return this.name; }
			set { }
		}

		public override string Description
		{
			get { return this.description; }
		}

		public override Rectangle Bounds
		{
			get
			{
				Control control = this.element == null ? null : this.element.Control;
				return control == null || !control.IsHandleCreated ? Rectangle.Empty : control.RectangleToScreen(this.element.Rect);
			}
		}

		public override AccessibleObject Parent
		{
			get
			{
				Control control = this.element == null ? null : this.element.Control;
				return control == null ? null : control.AccessibilityObject;
			}
		}

		public override AccessibleStates State
		{
			get { return this.element != null && !this.element.Enabled ? AccessibleStates.Unavailable : AccessibleStates.None; }
		}
	}
}
