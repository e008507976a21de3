using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>The hatch drawn over an appearance's back color; the members from Horizontal on are the drawing hatch styles.</summary>
	public enum BackHatchStyle { Default = -2, None = -1, Horizontal = 0, Vertical, ForwardDiagonal, BackwardDiagonal, Cross, DiagonalCross }

	/// <summary>Which library draws text: GDI (the text renderer) or GDI+.</summary>
	public enum TextRenderingMode { Default, GDI, GDIPlus }

	/// <summary>Ids of the appearance properties, as its change notifications name them.</summary>
	public enum AppearancePropIds
	{
		BackColor, BackColor2, BackColorDisabled, BackGradientStyle, BackHatchStyle, BackColorAlpha, BorderColor, BorderAlpha,
		ForeColor, ForeColorDisabled, FontData, Image, ImageHAlign, ImageVAlign, ImageBackground, ImageBackgroundStyle,
		TextHAlign, TextVAlign, AlphaLevel, Cursor
	}

	/// <summary>
	/// The settings of a look that controls and elements share: what is set here is merged into an
	/// element's resolved <see cref="AppearanceData"/>; what is not falls through to the next source.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class AppearanceBase : SubObjectBase
	{
		/// <summary>Copies the set properties that <paramref name="requestedProps"/> asks for and are not set in <paramref name="appearance"/> yet, and clears them from the request.</summary>
		public abstract void MergeData(ref AppearanceData appearance, ref AppearancePropFlags requestedProps);

		/// <summary>The properties set on this appearance.</summary>
		public abstract AppearanceData Data { get; }

		/// <summary>True when any property is set.</summary>
		public bool HasPropertyBeenSet(AppearancePropFlags flags)
		{
			return (this.Data.GetSetFlags() & flags) != 0;
		}

		/// <summary>Clears every setting.</summary>
		public abstract void Reset();

		/// <summary>True when anything is set.</summary>
		public bool ShouldSerialize()
		{
			return this.Data.GetSetFlags() != 0;
		}
	}

	/// <summary>An appearance object: each property left at its default is not set and is resolved elsewhere.</summary>
	[Serializable]
	public class Appearance : AppearanceBase
	{
		private AppearanceData data;
		private BackHatchStyle backHatchStyle = BackHatchStyle.Default;

		/// <summary>Creates an appearance with nothing set.</summary>
		public Appearance()
		{
		}

		/// <summary>The properties set on this appearance.</summary>
		public override AppearanceData Data
		{
			get { return this.data; }
		}

		private void Set<T>(ref T field, T value, AppearancePropIds id)
		{
			if (!object.Equals(field, value))
			{
				field = value;
				this.NotifyPropChange(id);
			}
		}

		public Color BackColor { get { return this.data.BackColor; } set { this.Set(ref this.data.BackColor, value, AppearancePropIds.BackColor); } }
		public Color BackColor2 { get { return this.data.BackColor2; } set { this.Set(ref this.data.BackColor2, value, AppearancePropIds.BackColor2); } }
		public Color BackColorDisabled { get { return this.data.BackColorDisabled; } set { this.Set(ref this.data.BackColorDisabled, value, AppearancePropIds.BackColorDisabled); } }
		public GradientStyle BackGradientStyle { get { return this.data.BackGradientStyle; } set { this.Set(ref this.data.BackGradientStyle, value, AppearancePropIds.BackGradientStyle); } }
		public Alpha BackColorAlpha { get { return this.data.BackColorAlpha; } set { this.Set(ref this.data.BackColorAlpha, value, AppearancePropIds.BackColorAlpha); } }
		public Color BorderColor { get { return this.data.BorderColor; } set { this.Set(ref this.data.BorderColor, value, AppearancePropIds.BorderColor); } }
		public Alpha BorderAlpha { get { return this.data.BorderAlpha; } set { this.Set(ref this.data.BorderAlpha, value, AppearancePropIds.BorderAlpha); } }
		public Color ForeColor { get { return this.data.ForeColor; } set { this.Set(ref this.data.ForeColor, value, AppearancePropIds.ForeColor); } }
		public Color ForeColorDisabled { get { return this.data.ForeColorDisabled; } set { this.Set(ref this.data.ForeColorDisabled, value, AppearancePropIds.ForeColorDisabled); } }
		public object Image { get { return this.data.Image; } set { this.Set(ref this.data.Image, value, AppearancePropIds.Image); } }
		public HAlign ImageHAlign { get { return this.data.ImageHAlign; } set { this.Set(ref this.data.ImageHAlign, value, AppearancePropIds.ImageHAlign); } }
		public VAlign ImageVAlign { get { return this.data.ImageVAlign; } set { this.Set(ref this.data.ImageVAlign, value, AppearancePropIds.ImageVAlign); } }
		public Image ImageBackground { get { return this.data.ImageBackground; } set { this.Set(ref this.data.ImageBackground, value, AppearancePropIds.ImageBackground); } }
		public ImageBackgroundStyle ImageBackgroundStyle { get { return this.data.ImageBackgroundStyle; } set { this.Set(ref this.data.ImageBackgroundStyle, value, AppearancePropIds.ImageBackgroundStyle); } }
		public HAlign TextHAlign { get { return this.data.TextHAlign; } set { this.Set(ref this.data.TextHAlign, value, AppearancePropIds.TextHAlign); } }
		public VAlign TextVAlign { get { return this.data.TextVAlign; } set { this.Set(ref this.data.TextVAlign, value, AppearancePropIds.TextVAlign); } }
		public short AlphaLevel { get { return this.data.AlphaLevel; } set { this.Set(ref this.data.AlphaLevel, value, AppearancePropIds.AlphaLevel); } }
		public System.Windows.Forms.Cursor Cursor { get { return this.data.Cursor; } set { this.Set(ref this.data.Cursor, value, AppearancePropIds.Cursor); } }

		/// <summary>The text alignment by its name, as designer code sets it.</summary>
		public string TextHAlignAsString { get { return this.TextHAlign.ToString(); } set { this.TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); } }

		/// <summary>The vertical text alignment by its name.</summary>
		public string TextVAlignAsString { get { return this.TextVAlign.ToString(); } set { this.TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); } }

		/// <summary>The hatch drawn over the back color.</summary>
		public BackHatchStyle BackHatchStyle
		{
			get { return this.backHatchStyle; }
			set
			{
				if (this.backHatchStyle == value)
					return;
				this.backHatchStyle = value;
				this.data.BackHatchStyle = value >= BackHatchStyle.Horizontal ? (HatchStyle)(int)value : (HatchStyle)0;
				this.NotifyPropChange(AppearancePropIds.BackHatchStyle);
			}
		}

		/// <summary>The font settings.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FontData FontData
		{
			get { return this.data.FontData; }
		}

		/// <inheritdoc/>
		public override void MergeData(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			AppearanceData own = this.data;
			AppearanceData.Merge(ref appearance, ref own, ref requestedProps);
		}

		/// <inheritdoc/>
		public override void Reset()
		{
			this.data = new AppearanceData();
			this.backHatchStyle = BackHatchStyle.Default;
			this.NotifyPropChange(AppearancePropIds.BackColor);
		}
	}
}
