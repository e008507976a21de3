/*
 * Holds shared string constants for the web editors: the client-side type name of each of the
 * seven editor kinds, the name of the behavior script file, and two script folder names, so other
 * code can refer to them through one place.
 */
namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// This internal class contains constants to the web editors
	/// </summary>
	internal class TextEditorAssemblyRef
	{
		internal const string TextEditorTypeName = "Infragistics.Web.UI.WebTextEditor",
			MaskEditorTypeName = "Infragistics.Web.UI.WebMaskEditor",
			DateTimeEditorTypeName = "Infragistics.Web.UI.WebDateTimeEditor",
			NumericEditorTypeName = "Infragistics.Web.UI.WebNumericEditor",
			CurrencyEditorTypeName = "Infragistics.Web.UI.WebCurrencyEditor",
			PercentEditorTypeName = "Infragistics.Web.UI.WebPercentEditor",
			DatePickerTypeName = "Infragistics.Web.UI.WebDatePicker";

		internal const string TextEditorBehavior = "igTextEditor.js";

		internal const string TextEditorFolder = "Infragistics.Web.UI.EditorControls.WebTextEditor.js";
		internal const string TextEditorFolder_release = "Infragistics.Web.UI.EditorControls.WebTextEditor.js_obf";
	}
}
