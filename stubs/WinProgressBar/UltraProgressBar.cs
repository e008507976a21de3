// Stand-in: the progress bar library (namespace Infragistics.Win.UltraWinProgressBar, which no part
// declares) whose UltraProgressBar 065's initialization form shows: a bar filled in proportion to
// Value between Minimum and Maximum, in the colors of its appearances, with the percentage as text.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinProgressBar
{
	public class UltraProgressBar : Control
	{
		private int minimum;
		private int maximum = 100;
		private int value;
		private bool textVisible = true;

		public UltraProgressBar()
		{
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
		}

		public int Minimum { get { return this.minimum; } set { this.minimum = value; this.Value = Math.Max(this.value, value); this.Invalidate(); } }
		public int Maximum { get { return this.maximum; } set { this.maximum = value; this.Value = Math.Min(this.value, value); this.Invalidate(); } }

		/// <summary>The progress, kept between Minimum and Maximum.</summary>
		public int Value
		{
			get { return this.value; }
			set { this.value = Math.Max(this.minimum, Math.Min(this.maximum, value)); this.Invalidate(); }
		}

		public bool TextVisible { get { return this.textVisible; } set { this.textVisible = value; this.Invalidate(); } }
		public AppearanceBase Appearance { get; set; } = new Infragistics.Win.Appearance();
		public AppearanceBase FillAppearance { get; set; } = new Infragistics.Win.Appearance();
		public UIElementBorderStyle BorderStyle { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public DefaultableBoolean UseOsThemes { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			Color back = this.Appearance.Data.BackColor.IsEmpty ? this.BackColor : this.Appearance.Data.BackColor;
			Color fill = this.FillAppearance.Data.BackColor.IsEmpty ? SystemColors.Highlight : this.FillAppearance.Data.BackColor;
			using (SolidBrush brush = new SolidBrush(back))
				e.Graphics.FillRectangle(brush, this.ClientRectangle);
			int range = Math.Max(1, this.maximum - this.minimum);
			int width = this.ClientSize.Width * (this.value - this.minimum) / range;
			using (SolidBrush brush = new SolidBrush(fill))
				e.Graphics.FillRectangle(brush, 0, 0, width, this.ClientSize.Height);
			// UseFlatMode and UseOsThemes are never read, and every border style except None draws
			// the same thin solid line, whereas the library draws the chosen style and can use the
			// OS theme.
			if (this.BorderStyle != UIElementBorderStyle.None)
				ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			if (this.textVisible)
				TextRenderer.DrawText(e.Graphics, (100 * (this.value - this.minimum) / range) + "%", this.Font, this.ClientRectangle, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
