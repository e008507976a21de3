/*
 * A nav drawer header item description with no settable properties; its Type property returns
 * "WebNavDrawerHeaderItem", the key used at registration.
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public class WebNavDrawerHeaderItemDescription : Description
{
	public WebNavDrawerHeaderItemDescription() {}
	#region Properties
	#endregion
	public virtual string Type      { get { return "WebNavDrawerHeaderItem"; } }
}
}
