using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>The size of the arrows of a spin button.</summary>
	public enum SpinButtonTypes
	{
		/// <summary>Arrows as high as half the button.</summary>
		Regular,
		/// <summary>Narrow arrows for small editors.</summary>
		Slim,
	}

	/// <summary>
	/// An editor's spin button: its look (an appearance, with the ones it takes while hot and pressed)
	/// and its button style.
	/// </summary>
	public class SpinEditorButton : SubObjectBase
	{
		private readonly AppearanceHolder appearance = new AppearanceHolder();
		private readonly AppearanceHolder hotTrackAppearance = new AppearanceHolder();
		private readonly AppearanceHolder pressedAppearance = new AppearanceHolder();
		private UIElementButtonStyle buttonStyle;

		/// <summary>The look of the arrows.</summary>
		public AppearanceBase Appearance { get { return this.appearance.Appearance; } }

		/// <summary>The look of an arrow under the mouse, over Appearance.</summary>
		public AppearanceBase HotTrackAppearance { get { return this.hotTrackAppearance.Appearance; } }

		/// <summary>The look of a pressed arrow, over the others.</summary>
		public AppearanceBase PressedAppearance { get { return this.pressedAppearance.Appearance; } }

		/// <summary>The button style; Default takes the element's.</summary>
		public UIElementButtonStyle ButtonStyle
		{
			get { return this.buttonStyle; }
			set { this.buttonStyle = value; }
		}

		/// <summary>The style a button element of this button draws in.</summary>
		internal UIElementButtonStyle GetButtonStyleHelper(UIElement element)
		{
			return this.buttonStyle == UIElementButtonStyle.Default ? UIElementButtonStyle.Button : this.buttonStyle;
		}

		/// <summary>
		/// Resolves an arrow's look for <paramref name="state"/>: the pressed appearance while pressed,
		/// the hot-track one while under the mouse, then the button's own.
		/// </summary>
		public void ResolveAppearance(UIElementButtonState state, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole role, ComponentRole componentRole)
		{
			if ((state & UIElementButtonState.MouseDownAndOver) == UIElementButtonState.MouseDownAndOver)
				this.pressedAppearance.MergeData(ref appearance, ref requestedProps);
			if ((state & UIElementButtonState.MouseOver) != 0)
				this.hotTrackAppearance.MergeData(ref appearance, ref requestedProps);
			this.appearance.MergeData(ref appearance, ref requestedProps);
			if (role != null)
				role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
		}
	}

	/// <summary>The element of a spin button: an up arrow over a down arrow.</summary>
	public class EditorButtonSpinButtonUIElement : UIElement
	{
		private readonly SpinEditorButton button;
		private readonly SpinButtonTypes buttonType;

		public EditorButtonSpinButtonUIElement(UIElement parent, SpinEditorButton button)
			: this(parent, button, SpinButtonTypes.Regular)
		{
		}

		public EditorButtonSpinButtonUIElement(UIElement parent, SpinEditorButton button, SpinButtonTypes buttonType)
			: base(parent)
		{
			this.button = button;
			this.buttonType = buttonType;
			this.PrimaryContext = button;
		}

		/// <summary>The button.</summary>
		public SpinEditorButton Button
		{
			get { return this.button; }
		}

		/// <summary>The button whose settings the arrows resolve their look through.</summary>
		public SpinEditorButton ButtonResolved
		{
			get { return this.button; }
		}

		/// <summary>Draws nothing of its own: the arrows cover it.</summary>
		public override bool IsElementDrawn
		{
			get { return false; }
		}

		/// <summary>Puts the up arrow in the top half and the down arrow in the bottom half.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;
			Rectangle rect = this.Rect;
			int upHeight = rect.Height / 2;

			EditorButtonSpinScrollButtonUIElement up = ExtractExistingElement(old, typeof(EditorButtonSpinScrollButtonUIElement), true) as EditorButtonSpinScrollButtonUIElement;
			if (up == null)
				up = new EditorButtonSpinScrollButtonUIElement(this, ScrollButton.Up, 50, 400, this.buttonType);
			EditorButtonSpinScrollButtonUIElement down = ExtractExistingElement(old, typeof(EditorButtonSpinScrollButtonUIElement), true) as EditorButtonSpinScrollButtonUIElement;
			if (down == null)
				down = new EditorButtonSpinScrollButtonUIElement(this, ScrollButton.Down, 50, 400, this.buttonType);

			up.Rect = new Rectangle(rect.X, rect.Y, rect.Width, upHeight);
			down.Rect = new Rectangle(rect.X, rect.Y + upHeight, rect.Width, rect.Height - upHeight);
			this.ChildElements.Add(up);
			this.ChildElements.Add(down);
		}
	}

	/// <summary>The base of a spin button's arrow.</summary>
	public abstract class EditorButtonSpinScrollButtonUIElementBase : SpinScrollButtonUIElement
	{
		private readonly SpinButtonTypes buttonType;

		protected EditorButtonSpinScrollButtonUIElementBase(UIElement parent, ScrollButton direction, int autoRepeatDelay, int initialDelay, SpinButtonTypes buttonType)
			: base(parent, direction, autoRepeatDelay, initialDelay)
		{
			this.buttonType = buttonType;
		}

		protected EditorButtonSpinScrollButtonUIElementBase(UIElement parent, ScrollButton direction, int autoRepeatDelay, int initialDelay)
			: this(parent, direction, autoRepeatDelay, initialDelay, SpinButtonTypes.Regular)
		{
		}

		/// <summary>Whether the arrows are regular or slim.</summary>
		public SpinButtonTypes ButtonType
		{
			get { return this.buttonType; }
		}

		/// <summary>Slim arrows keep the system's arrow size.</summary>
		protected override bool BaseArrowSizeOnSystemSize
		{
			get { return this.buttonType == SpinButtonTypes.Slim; }
		}
	}
}
