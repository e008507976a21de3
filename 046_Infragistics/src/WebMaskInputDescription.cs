/*
 * Extends the input base with direction, validity, value mode, value, mask and prompt settings.
 * Each is stored in a field and reported through MarkDirty by its property name, and Type returns
 * "WebMaskInput".
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public class WebMaskInputDescription : WebInputBaseDescription
{
	public WebMaskInputDescription() {}
	#region Properties
		/// <summary>
		/// Dir and Invalid are declared both here and in WebInputDescription, because the shared
		/// base has neither.
		/// </summary>
		string _dir;
		[ClientName("dir")]
		public string Dir { get { return _dir; } set { _dir = value; MarkDirty("Dir"); } }
		bool _invalid;
		[ClientName("invalid")]
		public bool Invalid { get { return _invalid; } set { _invalid = value; MarkDirty("Invalid"); } }
		/// <summary>
		/// ValueMode is a plain string; the metadata lists Raw and WithFormatting as its names.
		/// </summary>
		string _valueMode;
		[ClientName("valueMode")]
		public string ValueMode { get { return _valueMode; } set { _valueMode = value; MarkDirty("ValueMode"); } }
		string _value;
		[ClientName("value")]
		public string Value { get { return _value; } set { _value = value; MarkDirty("Value"); } }
		string _mask;
		[ClientName("mask")]
		public string Mask { get { return _mask; } set { _mask = value; MarkDirty("Mask"); } }
		string _prompt;
		[ClientName("prompt")]
		public string Prompt { get { return _prompt; } set { _prompt = value; MarkDirty("Prompt"); } }
	#endregion
	public override string Type      { get { return "WebMaskInput"; } }
}
}
