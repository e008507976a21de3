using System.Windows.Forms;

namespace Infragistics.Win.AppStyling
{
	/// <summary>Helpers that hand a container's application styling settings on to the controls it holds.</summary>
	public static class StyleUtilities
	{
		/// <summary>
		/// Gives the element-drawn controls inside <paramref name="parent"/> (its children, and theirs when
		/// <paramref name="recursive"/>) the parent's UseAppStyling and StyleSetName; the style library is left as it is.
		/// </summary>
		public static void SynchronizeComponentRoleSettingsOnChildren(Control parent, bool useAppStyling, string styleSetName, bool recursive)
		{
			SynchronizeComponentRoleSettingsOnChildren(parent, useAppStyling, styleSetName, recursive, null);
		}

		/// <summary>
		/// Gives the element-drawn controls inside <paramref name="parent"/> (its children, and theirs when
		/// <paramref name="recursive"/>) the parent's UseAppStyling, StyleSetName and, unless null, StyleLibraryName.
		/// </summary>
		public static void SynchronizeComponentRoleSettingsOnChildren(Control parent, bool useAppStyling, string styleSetName, bool recursive, string styleLibraryName)
		{
			foreach (Control child in parent.Controls)
			{
				UltraControlBase control = child as UltraControlBase;
				if (control != null)
				{
					control.UseAppStyling = useAppStyling;
					control.StyleSetName = styleSetName;
					if (styleLibraryName != null)
						control.StyleLibraryName = styleLibraryName;
				}

				if (recursive)
					SynchronizeComponentRoleSettingsOnChildren(child, useAppStyling, styleSetName, true, styleLibraryName);
			}
		}
	}
}
