/*
 * Describes a list with a single Size string. Setting it calls MarkDirty("Size"), and Type returns
 * "WebList", the key its metadata registers.
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public class WebListDescription : Description
{
	public WebListDescription() {}
	#region Properties
		string _size;
		[ClientName("size")]
		public string Size { get { return _size; } set { _size = value; MarkDirty("Size"); } }
	#endregion
	public virtual string Type      { get { return "WebList"; } }
}
}
