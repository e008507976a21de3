using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The border of a tool tip window.</summary>
	public enum ToolTipBorderStyle { None, FixedSingle }

	/// <summary>
	/// A tool tip that a control shows where it likes (the schedule views show the time while scrolling and an
	/// activity's text over it): a small window without activation that draws <see cref="ToolTipText"/>.
	/// </summary>
	public class ToolTip : IDisposable
	{
		private readonly Control owningControl;
		private TipWindow window;
		private Timer popTimer;
		private string toolTipText = string.Empty;
		private Font font;

		public ToolTip(Control owningControl)
		{
			this.owningControl = owningControl;
			this.BackColor = SystemColors.Info;
			this.ForeColor = SystemColors.InfoText;
			this.BorderStyle = ToolTipBorderStyle.FixedSingle;
			this.InitialDelay = 500;
		}

		/// <summary>The control the tool tip is for.</summary>
		public Control OwningControl { get { return this.owningControl; } }

		/// <summary>The form the tool tip window stays above.</summary>
		public Form Owner { get; set; }

		/// <summary>The text shown.</summary>
		public string ToolTipText
		{
			get { return this.toolTipText; }
			set
			{
				this.toolTipText = value ?? string.Empty;
				if (this.IsVisible)
					this.window.Invalidate();
			}
		}

		/// <summary>The font of the text (the tip keeps a copy: its setters dispose theirs); the owning control's when none is set.</summary>
		public Font Font
		{
			get { return this.font ?? (this.owningControl != null ? this.owningControl.Font : Control.DefaultFont); }
			set { this.font = value == null ? null : (Font)value.Clone(); }
		}

		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public ToolTipBorderStyle BorderStyle { get; set; }
		public ToolTipDisplayStyle DisplayStyle { get; set; }

		/// <summary>The time in milliseconds the owner waits with the mouse still before it shows the tip.</summary>
		public int InitialDelay { get; set; }

		/// <summary>The time in milliseconds after which a shown tip hides itself; 0 keeps it until hidden.</summary>
		public int AutoPopDelay { get; set; }

		/// <summary>True while the tip is shown.</summary>
		public bool IsVisible
		{
			get { return this.window != null && this.window.Visible; }
		}

		/// <summary>The size the tip takes to show its text.</summary>
		public Size CalcRequiredSize()
		{
			Size size;
			using (Bitmap bitmap = new Bitmap(1, 1))
			using (Graphics g = Graphics.FromImage(bitmap))
				size = Size.Ceiling(g.MeasureString(this.toolTipText, this.Font));
			return new Size(size.Width + 6, size.Height + 4);
		}

		/// <summary>Shows the tip sized to its text with its top left corner at <paramref name="screenLocation"/>.</summary>
		public void Show(Point screenLocation)
		{
			this.Show(new Rectangle(screenLocation, this.CalcRequiredSize()));
		}

		/// <summary>Shows the tip over <paramref name="screenRect"/>.</summary>
		public void Show(Rectangle screenRect)
		{
			if (this.window == null || this.window.IsDisposed)
				this.window = new TipWindow(this);
			this.window.Owner = this.Owner;
			this.window.Bounds = screenRect;
			if (!this.window.Visible)
				this.window.Show();
			this.window.Invalidate();
			if (this.AutoPopDelay > 0)
			{
				if (this.popTimer == null)
				{
					this.popTimer = new Timer();
					this.popTimer.Tick += delegate { this.Hide(); };
				}
				this.popTimer.Interval = this.AutoPopDelay;
				this.popTimer.Stop();
				this.popTimer.Start();
			}
		}

		/// <summary>Hides the tip.</summary>
		public void Hide()
		{
			if (this.popTimer != null)
				this.popTimer.Stop();
			if (this.window != null && !this.window.IsDisposed)
				this.window.Hide();
		}

		public void Dispose()
		{
			if (this.popTimer != null)
				this.popTimer.Dispose();
			if (this.window != null)
				this.window.Dispose();
			this.popTimer = null;
			this.window = null;
		}

		private sealed class TipWindow : Form
		{
			private readonly ToolTip tip;

			internal TipWindow(ToolTip tip)
			{
				this.tip = tip;
				this.FormBorderStyle = FormBorderStyle.None;
				this.ShowInTaskbar = false;
				this.StartPosition = FormStartPosition.Manual;
				this.TopMost = true;
				this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Rectangle rect = this.ClientRectangle;
				using (SolidBrush back = new SolidBrush(this.tip.BackColor))
					e.Graphics.FillRectangle(back, rect);
				using (SolidBrush fore = new SolidBrush(this.tip.ForeColor))
					e.Graphics.DrawString(this.tip.ToolTipText, this.tip.Font, fore, new RectangleF(3, 2, rect.Width - 4, rect.Height - 2));
				if (this.tip.BorderStyle == ToolTipBorderStyle.FixedSingle)
					e.Graphics.DrawRectangle(SystemPens.WindowFrame, 0, 0, rect.Width - 1, rect.Height - 1);
			}
		}
	}
}
