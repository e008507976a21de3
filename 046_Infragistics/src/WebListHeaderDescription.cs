/*
 * A list header description with no settable properties; its Type string, "WebListHeader", is what
 * distinguishes it.
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public class WebListHeaderDescription : Description
{
	public WebListHeaderDescription() {}
	#region Properties
	#endregion
	public virtual string Type      { get { return "WebListHeader"; } }
}
}
