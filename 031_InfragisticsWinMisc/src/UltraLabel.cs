using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>A label whose colors, font, image and alignment come from its <see cref="Appearance"/>.</summary>
	public class UltraLabel : Label
	{
		private readonly ControlAppearance appearance;
		private TextRenderingMode textRenderingMode = TextRenderingMode.Default;

		/// <summary>Creates a label.</summary>
		public UltraLabel()
		{
			this.appearance = new ControlAppearance(this);
		}

		/// <summary>The label's appearance.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceBase Appearance
		{
			get { return this.appearance.Appearance; }
			set { this.appearance.Appearance = value; }
		}

		/// <summary>True when an appearance has been created.</summary>
		[Browsable(false)]
		public bool HasAppearance
		{
			get { return this.appearance.HasAppearance; }
		}

		/// <summary>The back color the label draws behind its text, without touching the appearance.</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public Color BackColorInternal
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		/// <summary>Which library draws the text: GDI draws it with the text renderer.</summary>
		[DefaultValue(TextRenderingMode.Default)]
		public TextRenderingMode TextRenderingMode
		{
			get { return this.textRenderingMode; }
			set
			{
				this.textRenderingMode = value;
				this.UseCompatibleTextRendering = value == TextRenderingMode.GDIPlus;
			}
		}
	}
}
