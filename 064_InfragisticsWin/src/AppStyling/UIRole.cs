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
	public partial class UIRole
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

		/// <summary>The border style the style library gives the role; Default without one.</summary>
		public UIElementBorderStyle BorderStyle
		{
			get { return UIElementBorderStyle.Default; }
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
	public partial class ComponentRole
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

		/// <summary>Where the style library's values stand against the control's: the control's alone without a library.</summary>
		public virtual ResolutionOrderInfo GetResolutionOrderInfo()
		{
			return ResolutionOrderInfo.ControlOnly;
		}
	}

	/// <summary>Whether style values are used before the control's settings, after them, or not at all.</summary>
	public struct ResolutionOrderInfo
	{
		private readonly bool useStyleBefore;
		private readonly bool useControlInfo;
		private readonly bool useStyleAfter;

		public ResolutionOrderInfo(bool useStyleBefore, bool useControlInfo, bool useStyleAfter)
		{
			this.useStyleBefore = useStyleBefore;
			this.useControlInfo = useControlInfo;
			this.useStyleAfter = useStyleAfter;
		}

		/// <summary>The control's settings alone.</summary>
		public static readonly ResolutionOrderInfo ControlOnly = new ResolutionOrderInfo(false, true, false);

		/// <summary>The order <paramref name="order"/> names.</summary>
		public ResolutionOrderInfo(ResolutionOrder order)
			: this(order == ResolutionOrder.StyleThenControl || order == ResolutionOrder.StyleOnly || order == ResolutionOrder.SplitStyleFirst,
				order != ResolutionOrder.StyleOnly,
				order == ResolutionOrder.ControlThenStyle || order == ResolutionOrder.SplitControlFirst)
		{
		}

		public bool UseStyleBefore { get { return this.useStyleBefore; } }
		public bool UseControlInfo { get { return this.useControlInfo; } }
		public bool UseStyleAfter { get { return this.useStyleAfter; } }
	}

	/// <summary>A role looked up once by name from a component role.</summary>
	public struct UIRoleCache
	{
		private readonly ComponentRole componentRole;
		private readonly string roleName;
		private UIRole role;
		private bool resolved;

		public UIRoleCache(ComponentRole componentRole, string roleName)
		{
			this.componentRole = componentRole;
			this.roleName = roleName;
			this.role = null;
			this.resolved = false;
		}

		/// <summary>A cache of the role named <paramref name="roleName"/> of the control <paramref name="element"/> is on.</summary>
		public UIRoleCache(UIElement element, string roleName)
			: this(element.Control is UltraControlBase ? ((UltraControlBase)element.Control).ComponentRole : null, roleName)
		{
		}

		/// <summary>True for a cache that names no role yet.</summary>
		public bool IsEmpty
		{
			get { return this.componentRole == null; }
		}

		/// <summary>The role; null when the component role has none by that name.</summary>
		public UIRole Role
		{
			get
			{
				if (!this.resolved && this.componentRole != null)
				{
					this.role = this.componentRole.GetRole(this.roleName);
					this.resolved = true;
				}
				return this.role;
			}
		}
	}
}
