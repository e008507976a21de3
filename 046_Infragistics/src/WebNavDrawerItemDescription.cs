/*
 * Describes a nav drawer item by two flags, disabled and active, both false until set. Each setter
 * stores the flag and calls MarkDirty with its property name, even when the value is unchanged,
 * and Type returns "WebNavDrawerItem".
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public class WebNavDrawerItemDescription : Description
{
	public WebNavDrawerItemDescription() {}
	#region Properties
		bool _disabled;
		[ClientName("disabled")]
		public bool Disabled { get { return _disabled; } set { _disabled = value; MarkDirty("Disabled"); } }
		bool _active;
		[ClientName("active")]
		public bool Active { get { return _active; } set { _active = value; MarkDirty("Active"); } }
	#endregion
	public virtual string Type      { get { return "WebNavDrawerItem"; } }
}
}
