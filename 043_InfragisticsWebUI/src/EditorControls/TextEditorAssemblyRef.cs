/*
 * Holds, as constants shared within the assembly, the full client-side type names of the editor
 * controls and the names used to locate their client script resources.
 */
namespace Infragistics.Web.UI.EditorControls
{
    internal class TextEditorAssemblyRef
    {
        /// <summary>
        /// These are plain strings, so no compile-time check catches a typo or a renamed type.
        /// </summary>
        internal const string TextEditorTypeName = "Infragistics.Web.UI.WebTextEditor";
        internal const string MaskEditorTypeName = "Infragistics.Web.UI.WebMaskEditor";
        internal const string DateTimeEditorTypeName = "Infragistics.Web.UI.WebDateTimeEditor";
		
        internal const string NumericEditorTypeName = "Infragistics.Web.UI.WebNumericEditor";
        internal const string CurrencyEditorTypeName = "Infragistics.Web.UI.WebCurrencyEditor";
        internal const string PercentEditorTypeName = "Infragistics.Web.UI.WebPercentEditor";

        internal const string DatePickerTypeName = "Infragistics.Web.UI.WebDatePicker";

        // AJAX framework script
		internal const string TextEditorBehavior = "igTextEditor.js";
		/// <summary>
		/// The release constant below differs from this one only by its suffix.
		/// </summary>
		internal const string TextEditorFolder = "Infragistics.Web.UI.EditorControls.WebTextEditor.js";
		internal const string TextEditorFolder_release = "Infragistics.Web.UI.EditorControls.WebTextEditor.js_obf";
    }
}
