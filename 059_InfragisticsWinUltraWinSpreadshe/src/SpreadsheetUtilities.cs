using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Controls.Grids.Core;
using Infragistics.Documents.Excel;
using Infragistics.Documents.Excel.Charts;
using Infragistics.Win.AppStyling;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinSpreadsheet.Editors;

namespace Infragistics.Win.UltraWinSpreadsheet
{
	/// <summary>Helpers of the control: conversions between its editors, the workbook and the engine, and its images and strings.</summary>
	internal static class SpreadsheetUtilities
	{
		private static readonly Dictionary<CachedImages, Image> cachedImages = new Dictionary<CachedImages, Image>();

		/// <summary>The image of a button or menu item: a blank placeholder of 16 by 16, one per image.</summary>
		internal static Image GetCachedImage(CachedImages image)
		{
			Image result;
			if (!cachedImages.TryGetValue(image, out result))
				cachedImages[image] = result = new Bitmap(16, 16);
			return result;
		}

		internal static void ValidateEnum(string propertyName, Type enumType, object value)
		{
			if (!Enum.IsDefined(enumType, value))
				throw new InvalidEnumArgumentException(propertyName, Convert.ToInt32(value), enumType);
		}

		internal static string GetResourceString(string name, params object[] args)
		{
			return Resources.SR.GetString(name, args);
		}

		/// <summary>The markup of a formatted text document for the formatted text editor.</summary>
		internal static string CreateFormattedText(IGFormattedTextDocument document, Workbook workbook, float zoomFactor, bool wrapText)
		{
			string text = System.Net.WebUtility.HtmlEncode(document.Text ?? string.Empty).Replace("\n", "<br/>");
			return wrapText ? text : "<span style=\"white-space:nowrap\">" + text + "</span>";
		}

		internal static Brush CreateChartFillBrush(Workbook workbook, ChartFillBase fill, Rectangle bounds, object context)
		{
			ChartSolidFill solid = fill as ChartSolidFill;
			return solid == null || solid.Color == null ? null : new SolidBrush(solid.Color.GetResolvedColor(workbook));
		}

		internal static Pen CreateChartOutlinePen(ChartTextAreaBase textArea, ChartBorder border, Rectangle bounds, float zoomFactor, object context)
		{
			ChartSolidFill solid = border.Fill as ChartSolidFill;
			Color color = solid == null || solid.Color == null ? Color.Black : solid.Color.GetResolvedColor(textArea.Workbook);
			return new Pen(color, GetPenThickness(border, textArea.Workbook, zoomFactor));
		}

		/// <summary>The width in pixels of a border's line; none for no border.</summary>
		internal static float GetPenThickness(ChartBorder border, Workbook workbook, float zoomFactor)
		{
			if (border == null || border.LineStyle == BorderLineStyle.None)
				return 0f;
			return (float)Math.Max(1.0, border.WidthInPoints * 96 / 72 * zoomFactor);
		}

		/// <summary>A rectangle of an element's own coordinates in the control's.</summary>
		internal static Rectangle GetAbsoluteRect(UIElement element, Infragistics.Portable.Rect rect)
		{
			Rectangle result = Infragistics.Controls.Grids.Core.SpreadsheetUtilities.ToNative(rect);
			result.Offset(element.Rect.Location);
			return result;
		}

		internal static UltraSpreadsheetAction? GetSpreadsheetAction(TabAreaButtonType buttonType)
		{
			return buttonType == TabAreaButtonType.InsertWorksheet ? UltraSpreadsheetAction.InsertNewWorksheets : (UltraSpreadsheetAction?)null;
		}

		internal static void FocusEditor(EmbeddableEditorBase editor)
		{
			if (editor.IsInEditMode)
				editor.Focus();
		}

		internal static void FocusControl(Control control)
		{
			control.Focus();
		}

		/// <summary>An editor's set value, else the workbook's.</summary>
		internal static ExcelDefaultableBoolean ConvertToExcelDefaultableBoolean(DefaultableBoolean value, ExcelDefaultableBoolean defaultValue)
		{
			switch (value)
			{
				case DefaultableBoolean.True: return ExcelDefaultableBoolean.True;
				case DefaultableBoolean.False: return ExcelDefaultableBoolean.False;
				default: return defaultValue;
			}
		}

		internal static FontUnderlineStyle ToFontUnderlineStyle(UnderlineStyle style)
		{
			switch (style)
			{
				case UnderlineStyle.Double: return FontUnderlineStyle.Double;
				case UnderlineStyle.SingleAccounting: return FontUnderlineStyle.SingleAccounting;
				case UnderlineStyle.DoubleAccounting: return FontUnderlineStyle.DoubleAccounting;
				case UnderlineStyle.None: return FontUnderlineStyle.None;
				default: return FontUnderlineStyle.Single;
			}
		}

		/// <summary>A font size of the editor (points at the zoom) in the workbook's twips (twentieths of a point).</summary>
		internal static double ConvertPointsToTwips(float points, double zoomLevel)
		{
			return points * 20 / zoomLevel;
		}

		internal static double ConvertTwipsToPoints(int twips, double zoomLevel)
		{
			return twips / 20.0 * zoomLevel;
		}

		/// <summary>The workbook color an editor's color data names ("#RRGGBB"), or none.</summary>
		internal static WorkbookColorInfo ParseColorInfo(string colorData)
		{
			try { return new WorkbookColorInfo(ColorTranslator.FromHtml(colorData.Trim())); }
			catch (Exception) { return null; }
		}

		internal static string FormatColor(Color color)
		{
			return string.Format(CultureInfo.InvariantCulture, "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
		}

		/// <summary>The style attribute that keeps a workbook color through the editor; none for an automatic one.</summary>
		internal static string FormatColorInfo(WorkbookColorInfo colorInfo)
		{
			return colorInfo == null || colorInfo.IsAutomatic ? null : "spreadsheet-color: " + colorInfo;
		}

		internal static int CountNewLines(string text)
		{
			int count = 0;
			for (int i = text.IndexOf(Environment.NewLine, StringComparison.Ordinal); i >= 0; i = text.IndexOf(Environment.NewLine, i + Environment.NewLine.Length, StringComparison.Ordinal))
				count++;
			return count;
		}

		/// <summary>The text cut at the given ascending indexes (each kept within the text).</summary>
		internal static string[] SplitString(string text, int[] indexes)
		{
			string[] parts = new string[indexes.Length + 1];
			int start = 0;
			for (int i = 0; i < indexes.Length; i++)
			{
				int end = Math.Max(start, Math.Min(text.Length, indexes[i]));
				parts[i] = text.Substring(start, end - start);
				start = end;
			}
			parts[indexes.Length] = text.Substring(start);
			return parts;
		}

		/// <summary>Takes <paramref name="flags"/> out of the requested ones; true when any of them was requested.</summary>
		internal static bool RemoveAppearancePropFlags(ref AppearancePropFlags requestedProps, AppearancePropFlags flags)
		{
			if ((requestedProps & flags) == 0)
				return false;
			requestedProps &= ~flags;
			return true;
		}
	}

	/// <summary>The control's resolved styling values, cached per control until a property changes.</summary>
	internal static class StyleUtils
	{
		internal enum Role { Spreadsheet }

		internal enum CachedProperty { BorderStyle, ImageTransparentColor }

		private static readonly Dictionary<Control, Dictionary<CachedProperty, object>> cache = new Dictionary<Control, Dictionary<CachedProperty, object>>();

		internal static UIRole GetRole(UltraControlBase control, Role role)
		{
			ComponentRole componentRole = control.ComponentRole;
			return componentRole == null ? null : componentRole.GetRole(role.ToString());
		}

		internal static ResolutionOrderInfo GetResolutionOrder(UltraControlBase control)
		{
			ComponentRole role = control.ComponentRole;
			return role == null ? ResolutionOrderInfo.ControlOnly : role.GetResolutionOrderInfo();
		}

		internal static bool GetCachedPropertyVal(Control control, CachedProperty property, out object value)
		{
			Dictionary<CachedProperty, object> values;
			value = null;
			return cache.TryGetValue(control, out values) && values.TryGetValue(property, out value);
		}

		/// <summary>The control's value where it is set, else the style's, else the default.</summary>
		internal static object CachePropertyValue(Control control, CachedProperty property, object controlValue, object styleValue, object defaultValue)
		{
			object value = IsSet(controlValue) ? controlValue : IsSet(styleValue) ? styleValue : defaultValue;
			Dictionary<CachedProperty, object> values;
			if (!cache.TryGetValue(control, out values))
			{
				cache[control] = values = new Dictionary<CachedProperty, object>();
				control.Disposed += delegate { cache.Remove(control); };
			}
			values[property] = value;
			return value;
		}

		internal static object CacheBorderStylePropertyValue(Control control, CachedProperty property, UIRole role, UIElementBorderStyle borderStyle, UIElementBorderStyle defaultBorderStyle)
		{
			object styleValue = role == null ? null : (object)role.BorderStyle;
			return CachePropertyValue(control, property, borderStyle, styleValue, defaultBorderStyle);
		}

		internal static void DirtyCachedPropertyVals(Control control)
		{
			cache.Remove(control);
		}

		private static bool IsSet(object value)
		{
			if (value == null || (value is Color && ((Color)value).IsEmpty))
				return false;
			return !(value is UIElementBorderStyle) || (UIElementBorderStyle)value != UIElementBorderStyle.Default;
		}
	}

	/// <summary>The styling role of the control, with its one role, Spreadsheet.</summary>
	internal class UltraSpreadsheetRole : ComponentRole
	{
		internal UltraSpreadsheetRole(UltraSpreadsheet control) : base(control)
		{
		}
	}

	/// <summary>The view's cache of drawing resources (the engine stand-in draws nothing, so it asks for none).</summary>
	internal class WfSpreadsheetRenderCache : SpreadsheetRenderCache
	{
		internal WfSpreadsheetRenderCache(UltraSpreadsheet control) { this.Control = control; }

		internal UltraSpreadsheet Control { get; private set; }
	}

	/// <summary>Renames a worksheet in the tab's editor.</summary>
	internal class WfSpreadsheetTabEditManager : SpreadsheetTabEditManager
	{
		internal WfSpreadsheetTabEditManager(UltraSpreadsheet control) : base(control.Implementation) { this.Control = control; }

		internal UltraSpreadsheet Control { get; private set; }
	}

	/// <summary>Edits the active cell in the control's formatted text editor.</summary>
	internal class WfSpreadsheetCellEditManager : SpreadsheetCellEditManager
	{
		private readonly UltraSpreadsheet control;

		internal WfSpreadsheetCellEditManager(UltraSpreadsheet control) : base(control.Implementation) { this.control = control; }

		protected override bool OnBeginEdit(string initialText)
		{
			this.control.EnsureCellEditorInEditMode(true);
			if (!string.IsNullOrEmpty(initialText))
				this.control.SetInitialCellTextAfterEnteringEditMode(initialText);
			return true;
		}

		protected override bool OnEndEdit(bool applyChanges)
		{
			if (applyChanges && this.control.CellEditor.IsInEditMode)
				this.EditInfo.Text = this.control.CellEditor.GetText(true);
			return !this.control.CellEditor.IsInEditMode || this.control.CellEditor.ExitEditMode(true, applyChanges);
		}

		internal bool EndEdit(SpreadsheetCellExitModeAction action, bool a, bool b, bool c)
		{
			return this.EndEdit(action != SpreadsheetCellExitModeAction.DiscardChanges);
		}

		internal bool TryGetEditor(out FormattedLinkEditor editor)
		{
			editor = this.control.CellEditor.IsInEditMode ? this.control.CellEditor : null;
			return editor != null;
		}

		/// <summary>The engine's font of the edit takes the editor's font at its caret.</summary>
		internal void UpdateEditModeFontInternal()
		{
			if (this.IsEditing && this.control.CellEditor.IsInEditMode)
				((ISpreadsheetView)this.control).InitializeEditFont(new EditModeWorkbookFontInfo(), true);
		}

		internal void OnEditorTextChanged()
		{
			if (this.IsEditing)
				this.EditInfo.Text = this.control.CellEditor.GetText(true);
		}
	}

	/// <summary>Follows one touch gesture over a pane until it ends.</summary>
	internal class SpreadsheetGestureManager
	{
		private readonly UIElement paneElement;
		private readonly Action onCompleted;

		internal SpreadsheetGestureManager(UIElement paneElement, Action onCompleted, bool isDragSelection)
		{
			this.paneElement = paneElement;
			this.onCompleted = onCompleted;
		}

		internal Infragistics.Win.Touch.Gesture Gesture { get; private set; }
		internal Point Location { get; private set; }

		internal void Start(Infragistics.Win.Touch.Gesture gesture, Point location)
		{
			this.Gesture = gesture;
			this.Location = location;
		}

		internal void HandleGesture(Infragistics.Win.Touch.GestureEventArgs args)
		{
			this.Location = args.Location;
		}

		internal void End()
		{
			this.onCompleted();
		}
	}
}

namespace Infragistics.Win.UltraWinSpreadsheet.Internal
{
	internal static class Constants
	{
		internal static readonly Color Default_ImageTransparentColor = Color.Transparent;
	}
}

namespace Infragistics.Win.UltraWinSpreadsheet.AccessibilityClasses { }
