/*
 * Describes a switch: a checkbox-base description whose Type returns WebSwitch, the name its
 * metadata registers under.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;
using Infragistics.Win.Description;
namespace Infragistics.Win.Description
{
	[DontHide]
	[DontObfuscate]
	public class WebSwitchDescription : WebCheckboxBaseDescription
	{

		#region Public
		public override string Type
		{
			get { return "WebSwitch"; }
		}
		#endregion
	}
}
