using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// The editors' access to application styling: the roles of their elements, the resolution order,
	/// and a per-control cache of the property values a style resolves.
	/// </summary>
	internal static class StyleUtils
	{
		internal enum Role { UltraCheckEditor, UltraRadioButton }

		internal enum ComponentType { UltraCheckEditor, UltraRadioButton }

		internal enum CachedProperty { CheckBoxGlyphInfo, RadioButtonGlyphInfo }

		private static readonly Dictionary<Control, Dictionary<CachedProperty, object>> cache = new Dictionary<Control, Dictionary<CachedProperty, object>>();

		/// <summary>The role <paramref name="role"/> of the component, or null when it has none.</summary>
		internal static UIRole GetRole(ComponentRole componentRole, Role role)
		{
			return componentRole == null ? null : componentRole.GetRole(role.ToString());
		}

		/// <summary>The role of the control's main element.</summary>
		internal static UIRole GetMainRole(UltraControlBase control)
		{
			WinEditorsControlRole role = control.ComponentRole as WinEditorsControlRole;
			return role == null ? null : role.GetRole(role.ComponentType.ToString());
		}

		/// <summary>Whether style values come before, instead of or after the control's own.</summary>
		internal static ResolutionOrderInfo GetResolutionOrder(UltraControlBase control)
		{
			ComponentRole role = control.ComponentRole;
			return role == null ? ResolutionOrderInfo.ControlOnly : role.GetResolutionOrderInfo();
		}

		/// <summary>The cached value of <paramref name="property"/> for the control, when there is one.</summary>
		internal static bool GetCachedPropertyVal(Control control, CachedProperty property, out object value)
		{
			Dictionary<CachedProperty, object> values;
			value = null;
			return cache.TryGetValue(control, out values) && values.TryGetValue(property, out value);
		}

		/// <summary>Caches the value of <paramref name="property"/>: the control's own value, else the style's, else the default.</summary>
		internal static object CachePropertyValue(Control control, CachedProperty property, object controlValue, object styleValue, object defaultValue)
		{
			object value = controlValue ?? styleValue ?? defaultValue;
			Dictionary<CachedProperty, object> values;
			if (!cache.TryGetValue(control, out values))
			{
				values = new Dictionary<CachedProperty, object>();
				cache[control] = values;
				control.Disposed += delegate { cache.Remove(control); };
			}
			values[property] = value;
			return value;
		}

		/// <summary>Drops the control's cached values, so the next request resolves them again.</summary>
		internal static void DirtyCachedPropertyVals(Control control)
		{
			cache.Remove(control);
		}
	}

	/// <summary>The styling role of an editor control.</summary>
	internal class WinEditorsControlRole : ComponentRole
	{
		private readonly StyleUtils.ComponentType componentType;

		internal WinEditorsControlRole(Control control, StyleUtils.ComponentType componentType)
			: base(control)
		{
			this.componentType = componentType;
		}

		internal StyleUtils.ComponentType ComponentType
		{
			get { return this.componentType; }
		}
	}
}
