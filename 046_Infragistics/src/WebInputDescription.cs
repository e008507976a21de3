/*
 * Holds an input control's settable state in plain fields: an abstract base with the shared input
 * settings and a concrete subclass that adds value, range and format settings. Every setter stores
 * the value and then calls MarkDirty with the C# property name rather than the client name, so
 * "Outlined" is reported while the attribute says "outlined". Setters call MarkDirty even when the
 * new value equals the old one. The Type string each class returns matches the key its metadata
 * class registers.
 */
using Infragistics; using Infragistics.Portable.Runtime; using System; using System.Collections.Generic; using System.Globalization; namespace Infragistics.Win.Description {
// [Generated]
[DontHide]
[DontObfuscate]
public abstract class WebInputBaseDescription : Description
{
	/// <summary>
	/// Being abstract, this class is never built directly, and its metadata class registers no
	/// constructor for "WebInputBase".
	/// </summary>
	public WebInputBaseDescription() {}
	#region Properties
		string _name;
		[ClientName("name")]
		public string Name { get { return _name; } set { _name = value; MarkDirty("Name"); } }
		bool _outlined;
		[ClientName("outlined")]
		public bool Outlined { get { return _outlined; } set { _outlined = value; MarkDirty("Outlined"); } }
		bool _required;
		[ClientName("required")]
		public bool Required { get { return _required; } set { _required = value; MarkDirty("Required"); } }
		bool _disabled;
		[ClientName("disabled")]
		public bool Disabled { get { return _disabled; } set { _disabled = value; MarkDirty("Disabled"); } }
		bool _readonly;
		[ClientName("readonly")]
		public bool Readonly { get { return _readonly; } set { _readonly = value; MarkDirty("Readonly"); } }
		string _placeholder;
		[ClientName("placeholder")]
		public string Placeholder { get { return _placeholder; } set { _placeholder = value; MarkDirty("Placeholder"); } }
		string _label;
		[ClientName("label")]
		public string Label { get { return _label; } set { _label = value; MarkDirty("Label"); } }
		/// <summary>
		/// Size is free text here, and this setter does not enforce the names the metadata lists
		/// for it (Large, Small, Medium).
		/// </summary>
		string _size;
		[ClientName("size")]
		public string Size { get { return _size; } set { _size = value; MarkDirty("Size"); } }
		/// <summary>
		/// The backing field names drop the Ref suffix, so _inputOcurred backs InputOcurredRef; the
		/// metadata types these three as EventRef entries.
		/// </summary>
		string _inputOcurred;
		[NativeProperty]
		[ClientName("inputOcurredRef")]
		public string InputOcurredRef { get { return _inputOcurred; } set { _inputOcurred = value; MarkDirty("InputOcurredRef"); } }
		string _focus;
		[NativeProperty]
		[ClientName("focusRef")]
		public string FocusRef { get { return _focus; } set { _focus = value; MarkDirty("FocusRef"); } }
		string _blur;
		[NativeProperty]
		[ClientName("blurRef")]
		public string BlurRef { get { return _blur; } set { _blur = value; MarkDirty("BlurRef"); } }
	#endregion
	/// <summary>
	/// Virtual so that subclasses report their own registered key; WebInputDescription returns
	/// "WebInput".
	/// </summary>
	public virtual string Type      { get { return "WebInputBase"; } }
}


// [Generated]
[DontHide]
[DontObfuscate]
public class WebInputDescription : WebInputBaseDescription
{
	/// <summary>
	/// Until set, strings are null, bools are false and doubles are 0, and no MarkDirty call has
	/// been made for them.
	/// </summary>
	public WebInputDescription() {}
	#region Properties
		string _value;
		[ClientName("value")]
		public string Value { get { return _value; } set { _value = value; MarkDirty("Value"); } }
		string _dir;
		[ClientName("dir")]
		public string Dir { get { return _dir; } set { _dir = value; MarkDirty("Dir"); } }
		string _displayType;
		[ClientName("displayType")]
		public string DisplayType { get { return _displayType; } set { _displayType = value; MarkDirty("DisplayType"); } }
		string _inputmode;
		[ClientName("inputmode")]
		public string Inputmode { get { return _inputmode; } set { _inputmode = value; MarkDirty("Inputmode"); } }
		string _pattern;
		[ClientName("pattern")]
		public string Pattern { get { return _pattern; } set { _pattern = value; MarkDirty("Pattern"); } }
		bool _invalid;
		[ClientName("invalid")]
		public bool Invalid { get { return _invalid; } set { _invalid = value; MarkDirty("Invalid"); } }
		/// <summary>
		/// The length limits are doubles, so a value such as 5 is held as 5.0, while Min and Max
		/// below stay strings.
		/// </summary>
		double _minlength;
		[ClientName("minlength")]
		public double Minlength { get { return _minlength; } set { _minlength = value; MarkDirty("Minlength"); } }
		double _maxlength;
		[ClientName("maxlength")]
		public double Maxlength { get { return _maxlength; } set { _maxlength = value; MarkDirty("Maxlength"); } }
		string _min;
		[ClientName("min")]
		public string Min { get { return _min; } set { _min = value; MarkDirty("Min"); } }
		string _max;
		[ClientName("max")]
		public string Max { get { return _max; } set { _max = value; MarkDirty("Max"); } }
		double _step;
		[ClientName("step")]
		public double Step { get { return _step; } set { _step = value; MarkDirty("Step"); } }
		bool _autofocus;
		[ClientName("autofocus")]
		public bool Autofocus { get { return _autofocus; } set { _autofocus = value; MarkDirty("Autofocus"); } }
		string _autocomplete;
		[ClientName("autocomplete")]
		public string Autocomplete { get { return _autocomplete; } set { _autocomplete = value; MarkDirty("Autocomplete"); } }
		/// <summary>
		/// Follows the same pattern as the base's Ref properties: _change backs ChangeRef, which
		/// the metadata types as an EventRef for change.
		/// </summary>
		string _change;
		[NativeProperty]
		[ClientName("changeRef")]
		public string ChangeRef { get { return _change; } set { _change = value; MarkDirty("ChangeRef"); } }
	#endregion
	public override string Type      { get { return "WebInput"; } }
}
}
