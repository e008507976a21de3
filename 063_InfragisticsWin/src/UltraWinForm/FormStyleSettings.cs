using System;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinForm
{
	/// <summary>The edge of the form a form manager's dock area stands on.</summary>
	public enum DockedPosition { Top, Bottom, Left, Right }

	/// <summary>Ids of the form manager's properties.</summary>
	public enum UltraFormManagerPropertyIds { FormStyleSettings, CaptionAreaAppearance, CaptionAreaActiveAppearance, FormBorderAppearance, MaximizedMdiChildFormCaptionAreaAppearance, CaptionButtonsAppearances, FormDisplayStyle }

	/// <summary>How a form manager draws its form: the display style, and the looks of the caption, its buttons and the border.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FormStyleSettings : SubObjectBase
	{
		private readonly AppearanceBase[] appearances = new AppearanceBase[4];
		private readonly CaptionButtonsAppearances[] captionButtons = new CaptionButtonsAppearances[3];
		private FormDisplayStyle formDisplayStyle = FormDisplayStyle.Default;

		private AppearanceBase GetAppearance(int index)
		{
			if (this.appearances[index] == null)
				this.SetAppearance(index, new Appearance());
			return this.appearances[index];
		}

		private void SetAppearance(int index, AppearanceBase value)
		{
			if (this.appearances[index] != null)
				this.appearances[index].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.appearances[index] = value;
			if (value != null)
				value.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange(UltraFormManagerPropertyIds.CaptionAreaAppearance + index);
		}

		private CaptionButtonsAppearances GetCaptionButtons(int index)
		{
			if (this.captionButtons[index] == null)
			{
				this.captionButtons[index] = new CaptionButtonsAppearances();
				this.captionButtons[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
			return this.captionButtons[index];
		}

		/// <summary>The caption while the form is not active.</summary>
		public AppearanceBase CaptionAreaAppearance { get { return this.GetAppearance(0); } set { this.SetAppearance(0, value); } }

		/// <summary>The caption while the form is active.</summary>
		public AppearanceBase CaptionAreaActiveAppearance { get { return this.GetAppearance(1); } set { this.SetAppearance(1, value); } }

		/// <summary>The form's border.</summary>
		public AppearanceBase FormBorderAppearance { get { return this.GetAppearance(2); } set { this.SetAppearance(2, value); } }

		/// <summary>The caption of a maximized MDI child.</summary>
		public AppearanceBase MaximizedMdiChildFormCaptionAreaAppearance { get { return this.GetAppearance(3); } set { this.SetAppearance(3, value); } }

		internal bool HasCaptionAreaAppearance { get { return this.appearances[0] != null; } }
		internal bool HasCaptionAreaActiveAppearance { get { return this.appearances[1] != null; } }
		internal bool HasFormBorderAppearance { get { return this.appearances[2] != null; } }

		/// <summary>The looks of the caption buttons.</summary>
		public CaptionButtonsAppearances CaptionButtonsAppearances { get { return this.GetCaptionButtons(0); } }

		/// <summary>The looks of the caption buttons that apply under the others.</summary>
		public CaptionButtonsAppearances DefaultCaptionButtonsAppearances { get { return this.GetCaptionButtons(1); } }

		/// <summary>The looks of a maximized MDI child's caption buttons.</summary>
		public CaptionButtonsAppearances MaximizedMdiChildFormCaptionButtonsAppearances { get { return this.GetCaptionButtons(2); } }

		public bool HasCaptionButtonsAppearances { get { return this.captionButtons[0] != null; } }
		public bool HasDefaultCaptionButtonsAppearances { get { return this.captionButtons[1] != null; } }
		public bool HasMaximizedMdiChildFormCaptionButtonsAppearances { get { return this.captionButtons[2] != null; } }

		/// <summary>How the form's frame is drawn: Standard leaves the form's own frame.</summary>
		[DefaultValue(FormDisplayStyle.Default)]
		public FormDisplayStyle FormDisplayStyle
		{
			get { return this.formDisplayStyle; }
			set
			{
				if (this.formDisplayStyle != value)
				{
					this.formDisplayStyle = value;
					this.NotifyPropChange(UltraFormManagerPropertyIds.FormDisplayStyle);
				}
			}
		}

		/// <summary>Passes a change of an appearance on.</summary>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			this.NotifyPropChange(UltraFormManagerPropertyIds.FormStyleSettings, propChange);
		}
	}
}
