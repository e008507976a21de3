/*
 * Holds the formula bar and color settings of the spreadsheet control, plus attributes and a
 * lookup that read descriptive text from the assembly's string resources. Each property setter
 * returns early on an unchanged value, and otherwise raises a property change under its id.
 * ShouldSerialize reports whether any value differs from its default. Reset goes back through the
 * setters, so resetting raises the same notifications as assignments do.
 */
using System.ComponentModel;
using System.Drawing;
using Infragistics.Controls.Grids.Core;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSpreadsheet.UIElements;

namespace Infragistics.Win.UltraWinSpreadsheet
{
	/// <summary>The formula bar above the worksheet: the name box, its buttons and the formula text box.</summary>
	public class FormulaBar : SubObjectBase
	{
		private const int DefaultNameBoxWidth = 100;
		private readonly UltraSpreadsheet control;
		private int nameBoxWidth = DefaultNameBoxWidth;
		private bool expanded;
		private bool visible = true;
		private bool buttonsEnabled;

		internal FormulaBar(UltraSpreadsheet control) { this.control = control; }

		public int NameBoxWidth
		{
			get { return this.nameBoxWidth; }
			set
			{
				// The early return keeps an unchanged assignment from raising a notification.
				if (value == this.nameBoxWidth)
					return;
				this.nameBoxWidth = value;
				this.NotifyPropChange(FormulaBarPropertyIds.NameBoxWidth);
			}
		}

		public bool Expanded
		{
			get { return this.expanded; }
			set
			{
				if (value == this.expanded)
					return;
				this.expanded = value;
				this.NotifyPropChange(FormulaBarPropertyIds.Expanded);
			}
		}

		public bool Visible
		{
			get { return this.visible; }
			set
			{
				if (value == this.visible)
					return;
				this.visible = value;
				this.NotifyPropChange(FormulaBarPropertyIds.Visible);
			}
		}

		/// <summary>Whether the accept and cancel buttons take clicks (while the formula text box has the focus).</summary>
		[Browsable(false)]
		public bool ButtonsEnabled
		{
			get { return this.buttonsEnabled; }
			set
			{
				if (value == this.buttonsEnabled)
					return;
				this.buttonsEnabled = value;
				// Unlike the other properties, this raises no property change and is neither
				// serialized nor reset. It only redraws the formula bar element.
				this.SafeDirtyFormulaBarUIElement(true);
			}
		}

		internal void SafeDirtyNameBoxUIElement(bool invalidate) { this.SafeDirty(typeof(NameBoxUIElement), invalidate); }

		internal void SafeDirtyFormulaBarUIElement(bool invalidate) { this.SafeDirty(typeof(FormulaBarUIElement), invalidate); }

		private void SafeDirty(System.Type elementType, bool invalidate)
		{
			// Nothing happens when the control has no UI element yet, or when the element is not
			// among its descendants.
			UIElement element = this.control.UIElement == null ? null : this.control.UIElement.GetDescendant(elementType);
			if (element != null)
				element.DirtyChildElements(invalidate);
		}

		public bool ShouldSerialize()
		{
			// With a width of 120 and the other two properties at their defaults, this returns
			// true because the width differs from 100.
			return this.nameBoxWidth != DefaultNameBoxWidth || this.expanded || !this.visible;
		}

		public void Reset()
		{
			// Assigning through the properties, not the fields, raises a notification for each
			// value that actually changes.
			this.NameBoxWidth = DefaultNameBoxWidth;
			this.Expanded = false;
			this.Visible = true;
		}
	}

	/// <summary>The colors of the control: the worksheet tab area and the engine's resources.</summary>
	public class SpreadsheetLook : SubObjectBase
	{
		private readonly UltraSpreadsheet control;
		private Color tabAreaBorderColor;

		internal SpreadsheetLook(UltraSpreadsheet control)
		{
			this.control = control;
			this.ResourceProvider = new SpreadsheetResourceProvider();
		}

		[Browsable(false)]
		public SpreadsheetResourceProvider ResourceProvider { get; private set; }

		public Color TabAreaBorderColor
		{
			// Color.Empty stands for the default, so the getter returns ControlDark. Assigning
			// ControlDark explicitly stores it, and ShouldSerialize then returns true even though
			// the displayed color is the same.
			get { return this.tabAreaBorderColor.IsEmpty ? SystemColors.ControlDark : this.tabAreaBorderColor; }
			set
			{
				if (value == this.tabAreaBorderColor)
					return;
				this.tabAreaBorderColor = value;
				this.NotifyPropChange(PropertyIds.SpreadsheetLook);
			}
		}

		internal Color GetResolvedColor(SpreadsheetResourceId id, bool forPrinting)
		{
			// The color comes from the resource provider, looked up by id.
			return this.ResourceProvider.GetColor(id);
		}

		public bool ShouldSerialize() { return !this.tabAreaBorderColor.IsEmpty; }

		public void Reset() { this.TabAreaBorderColor = Color.Empty; }
	}

	/// <summary>The look of the control's scroll bars.</summary>
	public class SpreadsheetScrollBarLook : Infragistics.Win.UltraWinScrollBar.ScrollBarLook
	{
		public SpreadsheetScrollBarLook(AppearancesCollection appearances) : base(appearances) { }
	}
}

namespace Infragistics.Win.UltraWinSpreadsheet.LocalSR
{
	/// <summary>A description read from the part's strings by its key.</summary>
	[System.AttributeUsage(System.AttributeTargets.All)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute(string key) : base(key) { }

		/// <summary>
		/// When no string exists for the key, the key itself is shown.
		/// </summary>
		public override string Description { get { return Resources.SR.GetString(this.DescriptionValue) ?? this.DescriptionValue; } }
	}

	/// <summary>A category read from the part's strings by its key.</summary>
	[System.AttributeUsage(System.AttributeTargets.All)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string key) : base(key) { }

		/// <summary>
		/// CategoryAttribute keeps its original value when this returns null, so a missing key
		/// shows the key itself as the category.
		/// </summary>
		protected override string GetLocalizedString(string value) { return Resources.SR.GetString(value); }
	}
}

namespace Infragistics.Win.UltraWinSpreadsheet.Resources
{
	/// <summary>The part's strings, by key; none where the part ships no string of that key.</summary>
	internal static class SR
	{
		private static readonly System.Resources.ResourceManager resources = new System.Resources.ResourceManager("Infragistics.Win.UltraWinSpreadsheet.strings", typeof(SR).Assembly);

		internal static string GetString(string name, params object[] args)
		{
			string value;
			// A missing resource file is treated the same as a missing key, and both give null.
			try { value = resources.GetString(name); }
			catch (System.Resources.MissingManifestResourceException) { value = null; }
			// Formatting happens only when a string was found and arguments were given. With no
			// arguments, the text is returned unformatted, so braces in it stay as written.
			return value == null || args == null || args.Length == 0 ? value : string.Format(value, args);
		}
	}
}
