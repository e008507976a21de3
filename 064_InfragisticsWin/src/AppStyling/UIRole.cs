using System;

namespace Infragistics.Win.AppStyling
{
	/// <summary>The state an element is resolved for in application styling.</summary>
	[Flags]
	public enum RoleState
	{
		Normal = 0,
		Default = 0,
		MouseOver = 1,
		HotTracked = MouseOver,
		HotTracking = MouseOver,
		Pressed = 2,
		Selected = 4,
		Active = 8,
		EditMode = 16,
		InEditMode = EditMode,
		Editing = EditMode,
		AlternateItem = 32,
		DataChanged = 64,
		NormalEditorControl = 128,
		ReadOnlyEditorControl = 256,
		WithActivity = 512,
		WorkTime = 1024,
	}

	/// <summary>
	/// A named role of an element in application styling. No style library is loaded in this program,
	/// so a role resolves nothing and the element's own appearance stands.
	/// </summary>
	public class UIRole
	{
		private readonly string name;

		public UIRole(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get { return this.name; }
		}

		/// <summary>Fills nothing: no style library supplies values.</summary>
		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state)
		{
		}

		/// <summary>Fills nothing: no style library supplies values.</summary>
		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
		}

		public override string ToString()
		{
			return this.name;
		}
	}

	/// <summary>The styling role of a whole control; inert without a style library.</summary>
	public class ComponentRole
	{
		private readonly object component;

		public ComponentRole(object component)
		{
			this.component = component;
		}

		/// <summary>The control or component the role is for.</summary>
		public object Component
		{
			get { return this.component; }
		}

		/// <summary>The role of <paramref name="roleName"/>; null while no style library is loaded.</summary>
		public virtual UIRole GetRole(string roleName)
		{
			return null;
		}
	}
}
