/*
 * Describes a theme controller with no properties of its own; Type returns WebThemeController,
 * matching its registration name.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebThemeControllerDescription : Description
	{

		#region Public
		public virtual string Type
		{
			get { return "WebThemeController"; }
		}
		#endregion
	}
}
