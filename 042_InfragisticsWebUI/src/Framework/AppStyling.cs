using System;
using System.Collections.Generic;

namespace Infragistics.Web.UI.Framework.AppStyling
{
	/// <summary>
	/// Where a role's css class is applied.
	/// </summary>
	public enum RoleTarget
	{
		Server,
		Client
	}

	/// <summary>
	/// Names of the style set properties.
	/// </summary>
	public static class ThemePropertyBag
	{
		public const string kStyleSetContainerDestination = "ContainerDestination";
	}

	/// <summary>
	/// The style sheets and their css class prefixes.
	/// </summary>
	public static class StyleInfoCatalog
	{
		/// <summary>
		/// Stands in a role's selector for the name of the style set, filled when the css is written.
		/// </summary>
		public const string SelectorStyleSetNamePlaceHolder = "{StyleSet}";

		public const string kDataMenuStylesheetFile = "ig_datamenu.css";
		public const string kMenu = "igdm_";
	}

	/// <summary>
	/// The roles of a control's parts; a role's css class is its style set prefix (which ends in an underscore) and the role.
	/// </summary>
	public static class RoleInfoCatalog
	{
		public const string kControlVertical = "Control";
		public const string kControlVerticalActive = "ControlActive";
		public const string kControlVerticalDisabled = "ControlDisabled";
		public const string kMenuGroupVerticalRoot = "MenuGroupVerticalRoot";
		public const string kMenuItemVerticalRoot = "MenuItemVerticalRoot";
		public const string kMenuItemVerticalIcon = "MenuItemVerticalIcon";
		public const string kMenuItemVerticalRootLink = "MenuItemVerticalRootLink";
		public const string kMenuItemVerticalRootSelected = "MenuItemVerticalRootSelected";
		public const string kMenuItemVerticalRootActive = "MenuItemVerticalRootActive";
		public const string kMenuItemVerticalRootHover = "MenuItemVerticalRootHover";
		public const string kMenuItemVerticalRootDisabled = "MenuItemVerticalRootDisabled";
		public const string kMenuGroupVertical = "MenuGroupVertical";
		public const string kMenuItemVertical = "MenuItemVertical";
		public const string kMenuItemVerticalLink = "MenuItemVerticalLink";
		public const string kMenuItemVerticalParent = "MenuItemVerticalParent";
		public const string kMenuItemVerticalParentLink = "MenuItemVerticalParentLink";
		public const string kMenuItemVerticalSelected = "MenuItemVerticalSelected";
		public const string kMenuItemVerticalActive = "MenuItemVerticalActive";
		public const string kMenuItemVerticalHover = "MenuItemVerticalHover";
		public const string kMenuItemVerticalDisabled = "MenuItemVerticalDisabled";
		public const string kMenuItemVerticalSeparator = "MenuItemVerticalSeparator";
		public const string kMenuScrollContainerVertical = "MenuScrollContainerVertical";
		public const string kMenuScrollerRootTop = "MenuScrollerRootTop";
		public const string kMenuScrollerRootBottom = "MenuScrollerRootBottom";
		public const string kMenuScrollerTop = "MenuScrollerTop";
		public const string kMenuScrollerBottom = "MenuScrollerBottom";
		public const string kControlHorizontal = "ControlHorizontal";
		public const string kControlHorizontalActive = "ControlHorizontalActive";
		public const string kControlHorizontalDisabled = "ControlHorizontalDisabled";
		public const string kMenuGroupHorizontalRoot = "MenuGroupHorizontalRoot";
		public const string kMenuItemHorizontalRoot = "MenuItemHorizontalRoot";
		public const string kMenuItemHorizontalIcon = "MenuItemHorizontalIcon";
		public const string kMenuItemHorizontalRootLink = "MenuItemHorizontalRootLink";
		public const string kMenuItemHorizontalRootSelected = "MenuItemHorizontalRootSelected";
		public const string kMenuItemHorizontalRootActive = "MenuItemHorizontalRootActive";
		public const string kMenuItemHorizontalRootHover = "MenuItemHorizontalRootHover";
		public const string kMenuItemHorizontalRootDisabled = "MenuItemHorizontalRootDisabled";
		public const string kMenuGroupHorizontal = "MenuGroupHorizontal";
		public const string kMenuItemHorizontal = "MenuItemHorizontal";
		public const string kMenuItemHorizontalLink = "MenuItemHorizontalLink";
		public const string kMenuItemHorizontalParent = "MenuItemHorizontalParent";
		public const string kMenuItemHorizontalParentLink = "MenuItemHorizontalParentLink";
		public const string kMenuItemHorizontalSelected = "MenuItemHorizontalSelected";
		public const string kMenuItemHorizontalActive = "MenuItemHorizontalActive";
		public const string kMenuItemHorizontalHover = "MenuItemHorizontalHover";
		public const string kMenuItemHorizontalDisabled = "MenuItemHorizontalDisabled";
		public const string kMenuItemHorizontalSeparator = "MenuItemHorizontalSeparator";
		public const string kMenuScrollContainerHorizontal = "MenuScrollContainerHorizontal";
		public const string kMenuScrollerRootLeft = "MenuScrollerRootLeft";
		public const string kMenuScrollerRootRight = "MenuScrollerRootRight";
		public const string kMenuScrollerLeft = "MenuScrollerLeft";
		public const string kMenuScrollerRight = "MenuScrollerRight";
		public const string kMenuScrollButton = "MenuScrollButton";
		public const string kMenuScrollIcon = "MenuScrollIcon";
		public const string kMenuScrollIconTop = "MenuScrollIconTop";
		public const string kMenuScrollIconBottom = "MenuScrollIconBottom";
		public const string kMenuScrollIconLeft = "MenuScrollIconLeft";
		public const string kMenuScrollIconRight = "MenuScrollIconRight";
		public const string kMenuScrollContainer = "MenuScrollContainer";
		public const string kMenuScrollContainerRootVertical = "MenuScrollContainerRootVertical";
		public const string kMenuScrollContainerRootHorizontal = "MenuScrollContainerRootHorizontal";
		public const string kMenuGroupScrollingVertical = "MenuGroupScrollingVertical";
		public const string kMenuGroupScrollingHorizontal = "MenuGroupScrollingHorizontal";
	}

	/// <summary>
	/// How far a role's css class outranks the ones before it.
	/// </summary>
	public enum PriorityIncrement
	{
		None,
		OverlayPck
	}

	/// <summary>
	/// A role of a control's part.
	/// </summary>
	public class RoleInfo
	{
		private string _name;
		private string _styleSetProperty;
		private RoleTarget _target;

		public RoleInfo(string name) : this(name, null, null, RoleTarget.Server)
		{
		}

		public RoleInfo(string name, string styleSetProperty, object defaultValue, RoleTarget target)
		{
			_name = name;
			_styleSetProperty = styleSetProperty;
			_target = target;
		}

		/// <summary>
		/// A role that a behavior adds to its control's roles; its index is given when it is added.
		/// </summary>
		/// <summary>
		/// A role whose rule is written under <paramref name="selector"/>, ranked by <paramref name="priority"/>.
		/// </summary>
		public RoleInfo(string name, int index, string selector, int priority = 0)
		{
			_name = name;
			this.Index = index;
			this.Selector = selector;
			this.Priority = priority;
		}

		/// <summary>
		/// The rank of the role's rule among the style set's rules.
		/// </summary>
		public int Priority { get; set; }

		public RoleInfo(string name, int index, object selector, PriorityIncrement priority)
		{
			_name = name;
			this.Index = index;
			this.Selector = selector as string;
		}

		public string Name { get { return _name; } }

		/// <summary>
		/// The name of the role's css class after the style set's prefix.
		/// </summary>
		public string RoleName
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// The css selector that the role's rule is written under, where it is not the class alone.
		/// </summary>
		public string Selector { get; set; }
		public string StyleSetProperty { get { return _styleSetProperty; } }
		public RoleTarget Target { get { return _target; } }

		/// <summary>
		/// The role's position among its control's roles.
		/// </summary>
		public int Index { get; internal set; }
	}

	/// <summary>
	/// The style sheet, css prefix and roles of a control.
	/// </summary>
	public class AppStyleInfo
	{
		private string _name, _stylesheetFile, _styleSet;
		private RoleInfo[] _roles;

		public AppStyleInfo(string name, string stylesheetFile, string styleSet, RoleInfo[] roles)
		{
			_name = name;
			_stylesheetFile = stylesheetFile;
			_styleSet = styleSet;
			_roles = roles ?? new RoleInfo[0];
			for (int i = 0; i < _roles.Length; i++)
				_roles[i].Index = i;
		}

		public string Name { get { return _name; } }
		public string StylesheetFile { get { return _stylesheetFile; } }
		public string StyleSet { get { return _styleSet; } }
		public RoleInfo[] Roles { get { return _roles; } }
	}
}

namespace Infragistics.Web.UI.Framework
{
	using Infragistics.Web.UI.Framework.AppStyling;

	/// <summary>
	/// Reads the flags that the client packs into one integer, one bit per <see cref="ClientUIFlags"/>.
	/// </summary>
	public static class StateBot
	{
		public static bool CheckBoolFlag(int flags, ClientUIFlags flag)
		{
			return (flags & (1 << (int)flag)) != 0;
		}
	}
}

namespace Infragistics.Web.UI
{
	using System.Collections.Generic;
	using Infragistics.Web.UI.Framework.AppStyling;

	/// <summary>
	/// Resolves the images of a control's style set.
	/// </summary>
	public abstract class StyleBotBase
	{
		/// <summary>
		/// The url of an image of the control's style set; a bare file name is one of its images.
		/// </summary>
		public string ResolveImageUrl(string imageUrl)
		{
			if (string.IsNullOrEmpty(imageUrl) || imageUrl.IndexOf('/') >= 0 || imageUrl.IndexOf('\\') >= 0)
				return imageUrl;
			return "images/" + imageUrl;
		}
	}

	/// <summary>
	/// Answers the css class of each role of a control.
	/// </summary>
	public class StyleBot : StyleBotBase
	{
		private string _styleSet;
		private List<RoleInfo> _roles = new List<RoleInfo>();

		public StyleBot(AppStyleInfo info)
		{
			if (info == null)
				return;
			_styleSet = info.StyleSet;
			_roles.AddRange(info.Roles);
		}

		/// <summary>
		/// Adds a role after the control's own, and gives it its index.
		/// </summary>
		public void AddRole(RoleInfo role)
		{
			if (role == null || _roles.Contains(role))
				return;
			role.Index = _roles.Count;
			_roles.Add(role);
		}

		/// <summary>
		/// The css class of the role at <paramref name="roleIndex"/>, or an empty string.
		/// </summary>
		public string GetStyleClassString(int roleIndex)
		{
			if (roleIndex < 0 || roleIndex >= _roles.Count)
				return string.Empty;
			return _styleSet + _roles[roleIndex].Name;
		}

		/// <summary>
		/// The css class of the role, followed by the user's css class where one is set.
		/// </summary>
		public string GetStyleClassString(int roleIndex, string cssClass)
		{
			string role = this.GetStyleClassString(roleIndex);
			if (string.IsNullOrEmpty(cssClass))
				return role;
			return role.Length == 0 ? cssClass : role + " " + cssClass;
		}

		/// <summary>
		/// The css class of the role named <paramref name="roleName"/>, or an empty string.
		/// </summary>
		public string GetStyleClassString(string roleName)
		{
			foreach (RoleInfo role in _roles)
				if (role.Name == roleName)
					return this.GetStyleClassString(role.Index);
			return string.Empty;
		}
	}
}
