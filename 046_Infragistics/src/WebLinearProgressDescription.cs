/*
 * Adds striped and label-alignment settings to the progress base description. Each setter stores
 * the value and calls MarkDirty with its property name, and Type returns "WebLinearProgress", the
 * key its metadata registers.
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public class WebLinearProgressDescription : WebProgressBaseDescription
{
	public WebLinearProgressDescription() {}
	#region Properties
		bool _striped;
		[ClientName("striped")]
		public bool Striped { get { return _striped; } set { _striped = value; MarkDirty("Striped"); } }
		string _labelAlign;
		[ClientName("labelAlign")]
		public string LabelAlign { get { return _labelAlign; } set { _labelAlign = value; MarkDirty("LabelAlign"); } }
	#endregion
	public override string Type      { get { return "WebLinearProgress"; } }
}
}
