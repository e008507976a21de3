/*
 * Places the child controls of one container in flowing lines. Setting ContainerControl hooks that
 * container's Layout, ControlAdded and ControlRemoved events. Each of those events, like every
 * property setter, reruns PerformLayout. PerformLayout reads the container's DisplayRectangle and
 * moves controls only by setting their Location, never their size. Lines run along the width when
 * horizontal or along the height when vertical, and successive lines stack along the other axis.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Layout;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Lays the controls of a container out one after another, in a row or (with a vertical
	/// orientation) a column, wrapping to a new row or column when <see cref="WrapItems"/> lets it, and
	/// aligning the lines to the near, center or far side.
	/// </summary>
	public class UltraFlowLayoutManager : Component, System.ComponentModel.ISupportInitialize
	{
		/// <summary>The designer's initialization brackets; nothing waits for them.</summary>
		void System.ComponentModel.ISupportInitialize.BeginInit() { }

		void System.ComponentModel.ISupportInitialize.EndInit() { }

		private Control containerControl;
		private Orientation orientation = Orientation.Horizontal;
		/// <summary>
		/// Default places lines like Near, because Offset gives zero for anything but Center and
		/// Far.
		/// </summary>
		private DefaultableFlowLayoutAlignment horizontalAlignment = DefaultableFlowLayoutAlignment.Default;
		private DefaultableFlowLayoutAlignment verticalAlignment = DefaultableFlowLayoutAlignment.Default;
		private bool wrapItems = true;
		/// <summary>
		/// In a horizontal layout this spaces neighbours within a line; in a vertical one it spaces
		/// the columns. VerticalGap is the mirror of this.
		/// </summary>
		private int horizontalGap = 5;
		private int verticalGap = 5;

		public UltraFlowLayoutManager()
		{
		}

		/// <summary>
		/// Adding itself to the designer's container lets that container dispose it, which unhooks
		/// the events in Dispose.
		/// </summary>
		public UltraFlowLayoutManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The container whose controls are laid out.</summary>
		public Control ContainerControl
		{
			get { return this.containerControl; }
			set
			{
				// The old container's events are unhooked first, so two containers never both
				// drive this manager's layout.
				if (this.containerControl != null)
				{
					this.containerControl.Layout -= this.OnContainerLayout;
					this.containerControl.ControlAdded -= this.OnContainerChanged;
					this.containerControl.ControlRemoved -= this.OnContainerChanged;
				}
				this.containerControl = value;
				if (value != null)
				{
					value.Layout += this.OnContainerLayout;
					value.ControlAdded += this.OnContainerChanged;
					value.ControlRemoved += this.OnContainerChanged;
				}
				// Runs at once so the new container's controls are placed; when the value is null,
				// PerformLayout returns straight away.
				this.PerformLayout();
			}
		}

		public Orientation Orientation { get { return this.orientation; } set { this.orientation = value; this.PerformLayout(); } }
		public DefaultableFlowLayoutAlignment HorizontalAlignment { get { return this.horizontalAlignment; } set { this.horizontalAlignment = value; this.PerformLayout(); } }
		public DefaultableFlowLayoutAlignment VerticalAlignment { get { return this.verticalAlignment; } set { this.verticalAlignment = value; this.PerformLayout(); } }
		public bool WrapItems { get { return this.wrapItems; } set { this.wrapItems = value; this.PerformLayout(); } }
		public int HorizontalGap { get { return this.horizontalGap; } set { this.horizontalGap = value; this.PerformLayout(); } }
		public int VerticalGap { get { return this.verticalGap; } set { this.verticalGap = value; this.PerformLayout(); } }

		private void OnContainerLayout(object sender, LayoutEventArgs e)
		{
			this.PerformLayout();
		}

		private void OnContainerChanged(object sender, ControlEventArgs e)
		{
			this.PerformLayout();
		}

		/// <summary>
		/// Gives where a line starts inside its free space: Center takes half, rounded down by
		/// integer division, Far takes all of it, and anything else takes nothing. For example,
		/// free 25 gives 12 for Center. When a lone control is longer than the extent, free is
		/// negative, so Center or Far start it before the area's edge.
		/// </summary>
		private static int Offset(DefaultableFlowLayoutAlignment alignment, int free)
		{
			return alignment == DefaultableFlowLayoutAlignment.Center ? free / 2 : alignment == DefaultableFlowLayoutAlignment.Far ? free : 0;
		}

		/// <summary>Places the visible controls of the container, line by line.</summary>
		public void PerformLayout()
		{
			if (this.containerControl == null)
				return;
			bool vertical = this.orientation == Orientation.Vertical;
			Rectangle area = this.containerControl.DisplayRectangle;
			// extent is the room along one line; gap separates controls within a line, and
			// crossGap separates lines.
			int extent = vertical ? area.Height : area.Width;
			int gap = vertical ? this.verticalGap : this.horizontalGap, crossGap = vertical ? this.horizontalGap : this.verticalGap;
			System.Collections.Generic.List<Control> line = new System.Collections.Generic.List<Control>();
			int lineLength = 0, lineThickness = 0, cross = 0;
			// Places the buffered line at the current cross offset, then advances cross by the
			// thickest control plus crossGap and empties the buffer for the next line.
			Action placeLine = delegate
			{
				int free = extent - lineLength;
				int along = Offset(vertical ? this.verticalAlignment : this.horizontalAlignment, free);
				foreach (Control c in line)
				{
					int alongStart = (vertical ? area.Y : area.X) + along;
					int crossStart = (vertical ? area.X : area.Y) + cross;
					c.Location = vertical ? new Point(crossStart, alongStart) : new Point(alongStart, crossStart);
					// Steps past this control and one gap, so the controls keep their order and
					// spacing.
					along += (vertical ? c.Height : c.Width) + gap;
				}
				cross += lineThickness + crossGap;
				line.Clear();
				lineLength = lineThickness = 0;
			};
			foreach (Control control in this.containerControl.Controls)
			{
				// Hidden controls take no room. A child of a hidden container reports Visible
				// false as well, so controls are only skipped while the container itself shows.
				if (!control.Visible && this.containerControl.Visible)
					continue;
				int length = vertical ? control.Height : control.Width;
				// Wraps before a control that would overflow, but never on an empty line, so a
				// control wider than the extent still gets a line to itself. For example, with
				// extent 100 and gap 5, widths 30 and 40 fill 75; a width of 50 would need 130, so
				// the first two are placed and 50 starts a new line. With WrapItems off,
				// everything stays in one line.
				if (this.wrapItems && line.Count > 0 && lineLength + gap + length > extent)
					placeLine();
				lineLength += (line.Count > 0 ? gap : 0) + length;
				lineThickness = Math.Max(lineThickness, vertical ? control.Width : control.Height);
				line.Add(control);
			}
			// The last line is still in the buffer when the loop ends.
			if (line.Count > 0)
				placeLine();
		}

		protected override void Dispose(bool disposing)
		{
			// Clearing the property unhooks the container's events, so the container no longer
			// calls into a disposed manager.
			if (disposing)
				this.ContainerControl = null;
			base.Dispose(disposing);
		}
	}
}
