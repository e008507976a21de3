/*
 * Gathers, as string constants, the full client-side type names of the editor controls and the
 * script file and resource folder names used for the text editor's client behavior.
 */
namespace Infragistics.Web.UI.EditorControls
{
	internal class TextEditorAssemblyRef
	{
		/// <summary>
		/// These type names match the sender type strings in the ClientSideEventArguments
		/// attributes of the client-event classes, such as WebTextEditor and WebDatePicker.
		/// </summary>
		internal const string TextEditorTypeName     = "Infragistics.Web.UI.WebTextEditor";
		internal const string MaskEditorTypeName     = "Infragistics.Web.UI.WebMaskEditor";
		internal const string DateTimeEditorTypeName = "Infragistics.Web.UI.WebDateTimeEditor";
		internal const string NumericEditorTypeName  = "Infragistics.Web.UI.WebNumericEditor";
		internal const string CurrencyEditorTypeName = "Infragistics.Web.UI.WebCurrencyEditor";
		internal const string PercentEditorTypeName  = "Infragistics.Web.UI.WebPercentEditor";
		internal const string DatePickerTypeName     = "Infragistics.Web.UI.WebDatePicker";

		internal const string TextEditorBehavior	= "igTextEditor.js";
		internal const string TextEditorFolder		= "Infragistics.Web.UI.EditorControls.WebTextEditor.js";
		internal const string TextEditorFolder_release = "Infragistics.Web.UI.EditorControls.WebTextEditor.js_obf";
	}
}
