/*
 * Describes a navigation drawer's position string and open flag, where Open starts false until
 * set. Each setter stores the value and calls MarkDirty with its property name, and Type returns
 * "WebNavDrawer".
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public class WebNavDrawerDescription : Description
{
	public WebNavDrawerDescription() {}
	#region Properties
		string _position;
		[ClientName("position")]
		public string Position { get { return _position; } set { _position = value; MarkDirty("Position"); } }
		bool _open;
		[ClientName("open")]
		public bool Open { get { return _open; } set { _open = value; MarkDirty("Open"); } }
	#endregion
	public virtual string Type      { get { return "WebNavDrawer"; } }
}
}
