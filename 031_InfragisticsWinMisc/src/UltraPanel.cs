using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A panel: it draws its appearance and border, and holds its child controls in its
	/// <see cref="ClientArea"/>, which fills the panel inside the border and scrolls when
	/// <see cref="AutoScroll"/> is on.
	/// </summary>
	[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design")]
	public class UltraPanel : Control
	{
		private readonly ControlAppearance appearance;
		private readonly UltraPanelClientArea clientArea;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private DefaultableBoolean useOsThemes = DefaultableBoolean.Default;
		private DefaultableBoolean useFlatMode = DefaultableBoolean.Default;

		/// <summary>Creates a panel; a licensed derived class is validated here.</summary>
		public UltraPanel()
		{
			LicenseManager.Validate(this.GetType(), this);
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
			this.appearance = new ControlAppearance(this);
			this.clientArea = new UltraPanelClientArea(this);
			this.clientArea.Dock = DockStyle.Fill;
			this.Controls.Add(this.clientArea);
		}

		/// <summary>The control that holds the panel's child controls.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraPanelClientArea ClientArea
		{
			get { return this.clientArea; }
		}

		/// <summary>The panel's appearance.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AppearanceBase Appearance
		{
			get { return this.appearance.Appearance; }
			set { this.appearance.Appearance = value; }
		}

		/// <summary>The border drawn around the client area.</summary>
		[DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set
			{
				this.borderStyle = value;
				this.Padding = value == UIElementBorderStyle.Default || value == UIElementBorderStyle.None ? Padding.Empty : new Padding(1);
				this.Invalidate();
			}
		}

		/// <summary>Whether the operating system's themes draw the panel.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set { this.useOsThemes = value; }
		}

		/// <summary>Whether the panel draws flat.</summary>
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean UseFlatMode
		{
			get { return this.useFlatMode; }
			set { this.useFlatMode = value; }
		}

		/// <summary>Whether the client area shows scroll bars when its controls reach past it.</summary>
		[DefaultValue(false)]
		public bool AutoScroll
		{
			get { return this.clientArea.AutoScroll; }
			set { this.clientArea.AutoScroll = value; }
		}

		/// <summary>Draws the border of <see cref="BorderStyle"/>.</summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.Padding == Padding.Empty)
				return;
			Color border = this.appearance.Data.BorderColor.IsEmpty ? SystemColors.ControlDark : this.appearance.Data.BorderColor;
			using (Pen pen = new Pen(border))
				e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
		}

		/// <summary>A mouse press in the client area.</summary>
		protected internal virtual void OnMouseDownClient(MouseEventArgs e)
		{
			this.OnMouseDown(e);
		}

		/// <summary>A mouse release in the client area.</summary>
		protected internal virtual void OnMouseUpClient(MouseEventArgs e)
		{
			this.OnMouseUp(e);
		}

		/// <summary>A mouse move in the client area.</summary>
		protected internal virtual void OnMouseMoveClient(MouseEventArgs e)
		{
			this.OnMouseMove(e);
		}

		/// <summary>A mouse wheel turn in the client area.</summary>
		protected internal virtual void OnMouseWheelClient(MouseEventArgs e)
		{
			this.OnMouseWheel(e);
		}
	}

	/// <summary>The area of an <see cref="UltraPanel"/> that holds its child controls.</summary>
	[ToolboxItem(false)]
	public class UltraPanelClientArea : Panel
	{
		private readonly UltraPanel panel;

		internal UltraPanelClientArea(UltraPanel panel)
		{
			this.panel = panel;
			this.BackColor = Color.Transparent;
		}

		/// <summary>The panel that owns this area.</summary>
		public UltraPanel Panel
		{
			get { return this.panel; }
		}

		/// <summary>Passes the press on to the panel.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			this.panel.OnMouseDownClient(e);
		}

		/// <summary>Passes the release on to the panel.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			this.panel.OnMouseUpClient(e);
		}

		/// <summary>Passes the move on to the panel.</summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			this.panel.OnMouseMoveClient(e);
		}

		/// <summary>Passes the wheel on to the panel.</summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			this.panel.OnMouseWheelClient(e);
		}
	}
}
