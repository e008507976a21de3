// Stand-in for the role and component descriptions of Infragistics.Win.AppStyling.Definitions (a namespace no part
// of this repository declares) as 058's views give them to a style library: the name, color model, states and
// properties of each element role, the component roles with their related roles, and the assembly's list of both.
// No style library reads them here; they hold what the views put in.
using System;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.AppStyling.Definitions
{
	/// <summary>The appearance properties a role takes from a style.</summary>
	[Flags]
	public enum SupportedRoleProperties
	{
		None = 0,
		BackColor = 1,
		ForeColor = 2,
		BorderColor = 4,
		Font = 8,
		Image = 16,
		TextAlignment = 32,
		All = BackColor | ForeColor | BorderColor | Font | Image | TextAlignment,
	}

	/// <summary>The component properties (border, font, colors, ...) a control takes from a style.</summary>
	[Flags]
	public enum SupportedComponentProperties
	{
		None = 0,
	}

	/// <summary>An element role: its name, color model, and the states and properties it supports.</summary>
	public class UIRoleDefinition
	{
		public UIRoleDefinition( string name, string colorModel, RoleState[] supportedStates, SupportedRoleProperties supportedProperties )
		{
			this.Name = name;
			this.ColorModel = colorModel;
			this.SupportedStates = supportedStates;
			this.SupportedProperties = supportedProperties;
		}

		public string Name { get; private set; }
		public string ColorModel { get; private set; }
		public RoleState[] SupportedStates { get; private set; }
		public SupportedRoleProperties SupportedProperties { get; private set; }
	}

	/// <summary>A component role: the control type, its related element roles and what it uses.</summary>
	public class ComponentRoleDefinition
	{
		/// <summary>The editor type that stands for every editor the component hosts.</summary>
		public const string AllEditors = "*";

		public ComponentRoleDefinition( string name, Type componentType )
		{
			this.Name = name;
			this.ComponentType = componentType;
		}

		public string Name { get; private set; }
		public Type ComponentType { get; private set; }
		public string EditorType { get; set; }
		public string[] RelatedRoles { get; set; }
		public bool UsesScrollbars { get; set; }
		public bool UsesToolTips { get; set; }
		public SupportedComponentProperties SupportedProperties { get; set; }
	}

	/// <summary>What an assembly gives a style library: its element roles and component roles.</summary>
	public abstract class AssemblyStyleInfo
	{
		public abstract UIRoleDefinition[] GetRoles();

		public abstract ComponentRoleDefinition[] GetComponents();
	}
}
