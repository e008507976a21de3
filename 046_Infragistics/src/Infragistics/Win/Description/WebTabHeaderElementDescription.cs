/*
 * Describes a tab-header element with no properties of its own; Type returns WebTabHeaderElement,
 * its registration name.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebTabHeaderElementDescription : Description
	{

		#region Public
		public virtual string Type
		{
			get { return "WebTabHeaderElement"; }
		}
		#endregion
	}
}
