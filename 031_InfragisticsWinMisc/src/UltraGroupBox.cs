using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>The look of a group box.</summary>
	public enum GroupBoxViewStyle { Default, Standard, XP, VisualStudio2005, Office2003, Office2007, Office2010 }

	/// <summary>Where a group box draws its header.</summary>
	public enum GroupBoxHeaderPosition { Default, TopOnBorder, TopInsideBorder, TopOutsideBorder, BottomOnBorder, BottomInsideBorder, BottomOutsideBorder, LeftOnBorder, RightOnBorder }

	/// <summary>The border a group box draws.</summary>
	public enum GroupBoxBorderStyle { Default, None, Rectangular3D, RectangularSolid, RectangularDoubleSolid, RectangularInset, RectangularRaised, Rounded, RoundedSolid, HeaderSolid, HeaderDoubleSolid, Header3D, Form, IndetermantePane }

	/// <summary>
	/// A group box whose header text and frame follow its border style and header position: with no
	/// border and no header border it draws only the header text.
	/// </summary>
	public class UltraGroupBox : GroupBox, System.ComponentModel.ISupportInitialize
	{
		/// <summary>The designer's initialization brackets; nothing waits for them.</summary>
		void System.ComponentModel.ISupportInitialize.BeginInit() { }

		void System.ComponentModel.ISupportInitialize.EndInit() { }

		private readonly ControlAppearance appearance;
		private GroupBoxViewStyle viewStyle = GroupBoxViewStyle.Default;
		private GroupBoxHeaderPosition headerPosition = GroupBoxHeaderPosition.Default;
		private GroupBoxBorderStyle borderStyle = GroupBoxBorderStyle.Default;
		private UIElementBorderStyle headerBorderStyle = UIElementBorderStyle.Default;

		/// <summary>Creates a group box.</summary>
		public UltraGroupBox()
		{
			this.appearance = new ControlAppearance(this);
		}

		/// <summary>The group box's appearance.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceBase Appearance
		{
			get { return this.appearance.Appearance; }
			set { this.appearance.Appearance = value; }
		}

		/// <summary>The style set the group box looks up in the style library.</summary>
		[DefaultValue("")]
		public string StyleSetName { get; set; } = string.Empty;

		/// <summary>The look of the group box.</summary>
		[DefaultValue(GroupBoxViewStyle.Default)]
		public GroupBoxViewStyle ViewStyle
		{
			get { return this.viewStyle; }
			set { this.viewStyle = value; this.Invalidate(); }
		}

		/// <summary>Where the header is drawn.</summary>
		[DefaultValue(GroupBoxHeaderPosition.Default)]
		public GroupBoxHeaderPosition HeaderPosition
		{
			get { return this.headerPosition; }
			set { this.headerPosition = value; this.Invalidate(); }
		}

		/// <summary>The border around the group.</summary>
		[DefaultValue(GroupBoxBorderStyle.Default)]
		public GroupBoxBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; this.Invalidate(); }
		}

		/// <summary>The border around the header.</summary>
		[DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle HeaderBorderStyle
		{
			get { return this.headerBorderStyle; }
			set { this.headerBorderStyle = value; this.Invalidate(); }
		}

		/// <summary>Draws the frame of the border style, and the header at its position.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (this.borderStyle == GroupBoxBorderStyle.Default || this.borderStyle == GroupBoxBorderStyle.Rectangular3D)
			{
				base.OnPaint(e);
				return;
			}
			Size textSize = TextRenderer.MeasureText(e.Graphics, this.Text, this.Font);
			int top = this.headerPosition == GroupBoxHeaderPosition.TopInsideBorder ? 0 : textSize.Height / 2;
			Rectangle frame = new Rectangle(0, top, this.Width - 1, this.Height - top - 1);
			if (this.borderStyle != GroupBoxBorderStyle.None && this.borderStyle != GroupBoxBorderStyle.IndetermantePane)
			{
				Color border = this.appearance.Data.BorderColor.IsEmpty ? SystemColors.ControlDark : this.appearance.Data.BorderColor;
				using (Pen pen = new Pen(border))
					e.Graphics.DrawRectangle(pen, frame);
			}
			Rectangle header = new Rectangle(this.headerPosition == GroupBoxHeaderPosition.TopInsideBorder ? 3 : 8, this.headerPosition == GroupBoxHeaderPosition.TopInsideBorder ? 2 : 0, textSize.Width, textSize.Height);
			using (SolidBrush back = new SolidBrush(this.BackColor))
				e.Graphics.FillRectangle(back, header);
			TextRenderer.DrawText(e.Graphics, this.Text, this.Font, header, this.Enabled ? this.ForeColor : SystemColors.GrayText);
		}
	}
}
