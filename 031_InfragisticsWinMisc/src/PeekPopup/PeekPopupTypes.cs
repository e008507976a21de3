using System;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Misc
{
	/// <summary>The look an <see cref="UltraPeekPopup"/> takes its default colors from.</summary>
	public enum PeekStyle
	{
		/// <summary>Office2013.</summary>
		Default,
		Office2003,
		Office2007,
		Office2010,
		Office2013,
		ScenicRibbon,
		VisualStudio2005,
		WindowsVista,
	}

	/// <summary>The properties of an <see cref="UltraPeekPopup"/> whose changes it reports.</summary>
	public enum PeekPopupPropertyIds
	{
		/// <summary>A change of a sub object that no property of its own names (a caption button collection).</summary>
		None,
		Appearance,
		Appearances,
		AutoHideDelay,
		ButtonStyle,
		Caption,
		CaptionAppearance,
		CaptionMargin,
		Content,
		ContentMargin,
		PeekLocation,
		Style,
	}

	/// <summary>The misc controls' access to application styling: the names of their components and element roles.</summary>
	internal static class StyleUtils
	{
		internal enum Role { UltraPeekPopup, UltraPeekPopupCaption }

		internal enum ComponentType { UltraPeekPopup }

		/// <summary>The role <paramref name="role"/> of the component, or null when it has none.</summary>
		internal static UIRole GetRole(ComponentRole componentRole, Role role)
		{
			return componentRole == null ? null : componentRole.GetRole(GetRoleName(role));
		}

		/// <summary>The name of <paramref name="role"/> in a style library.</summary>
		internal static string GetRoleName(Role role)
		{
			return role.ToString();
		}

		/// <summary>The name of the component's role in a style library.</summary>
		internal static string GetComponentName(ComponentType componentType)
		{
			return componentType.ToString();
		}

		/// <summary>The names of all element roles, sorted, as a component role keeps them.</summary>
		internal static string[] GetSortedRoleNamesForCaching()
		{
			string[] names = Enum.GetNames(typeof(Role));
			Array.Sort(names, StringComparer.Ordinal);
			return names;
		}
	}
}
