using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>On which side of the target element a drop goes.</summary>
	public enum IndicatorAlignment
	{
		Near,
		Far,
	}

	/// <summary>The look of the drop indicator.</summary>
	public class DragDropIndicatorSettings
	{
		private Color color = SystemColors.Highlight;

		/// <summary>The color of the drop indicator's bar.</summary>
		public Color Color
		{
			get { return this.color; }
			set { this.color = value; }
		}
	}

	/// <summary>
	/// Shows what is being dragged (an image of the dragged elements following the mouse) and where it
	/// would drop (a bar at the near or far side of the target), each in a small top-most window that
	/// takes no activation.
	/// </summary>
	public class DragDropIndicatorManager : IDisposable
	{
		private const int DropBarThickness = 3;

		private readonly Point dragIndicatorOffset;
		private readonly Control control;
		private readonly double dragIndicatorOpacity;
		private IndicatorWindow dragWindow;
		private IndicatorWindow dropWindow;

		/// <param name="dragIndicatorOffset">Where the drag image stands from the point it is shown at.</param>
		/// <param name="elements">The elements being dragged.</param>
		/// <param name="orientation">The orientation of the dragged elements (the drop bar takes its own in ShowDropIndicator).</param>
		/// <param name="control">The control the drag starts on.</param>
		/// <param name="dragIndicatorOpacity">The opacity of the drag image, from 0 to 1.</param>
		public DragDropIndicatorManager(Point dragIndicatorOffset, UIElement[] elements, Orientation orientation, Control control, double dragIndicatorOpacity)
		{
			this.dragIndicatorOffset = dragIndicatorOffset;
			this.control = control;
			this.dragIndicatorOpacity = dragIndicatorOpacity;
		}

		/// <summary>Sets the image that follows the mouse.</summary>
		public void InitializeDragIndicator(Bitmap image)
		{
			if (this.dragWindow == null)
				this.dragWindow = new IndicatorWindow();
			this.dragWindow.BackgroundImage = image;
			this.dragWindow.Size = image.Size;
			this.dragWindow.Opacity = this.dragIndicatorOpacity;
		}

		/// <summary>Sets the look of the drop bar.</summary>
		public void InitializeDropIndicator(DragDropIndicatorSettings settings)
		{
			if (this.dropWindow == null)
				this.dropWindow = new IndicatorWindow();
			this.dropWindow.BackColor = settings.Color;
		}

		/// <summary>Shows the drag image at <paramref name="screenLocation"/>.</summary>
		public void ShowDragIndicator(Point screenLocation)
		{
			if (this.dragWindow == null)
				return;
			screenLocation.Offset(this.dragIndicatorOffset);
			this.dragWindow.ShowAt(new Rectangle(screenLocation, this.dragWindow.Size), this.control);
		}

		/// <summary>Shows the drop bar at the <paramref name="alignment"/> side of <paramref name="targetScreenRect"/>.</summary>
		public void ShowDropIndicator(Rectangle targetScreenRect, IndicatorAlignment alignment, Orientation orientation)
		{
			if (this.dropWindow == null)
				return;
			Rectangle bar;
			if (orientation == Orientation.Vertical)
			{
				int x = alignment == IndicatorAlignment.Near ? targetScreenRect.Left : targetScreenRect.Right;
				bar = new Rectangle(x - 1 - DropBarThickness / 2, targetScreenRect.Top - 2, DropBarThickness, targetScreenRect.Height + 4);
			}
			else
			{
				int y = alignment == IndicatorAlignment.Near ? targetScreenRect.Top : targetScreenRect.Bottom;
				bar = new Rectangle(targetScreenRect.Left - 2, y - 1 - DropBarThickness / 2, targetScreenRect.Width + 4, DropBarThickness);
			}
			this.dropWindow.ShowAt(bar, this.control);
		}

		public void HideDropIndicator()
		{
			if (this.dropWindow != null)
				this.dropWindow.Hide();
		}

		public void HideDragIndicator()
		{
			if (this.dragWindow != null)
				this.dragWindow.Hide();
		}

		public void Dispose()
		{
			if (this.dragWindow != null)
				this.dragWindow.Dispose();
			if (this.dropWindow != null)
				this.dropWindow.Dispose();
			this.dragWindow = this.dropWindow = null;
		}

		// A borderless top-most window that is shown without taking the activation, disabled so that it
		// takes neither the focus (a host that activates any window it shows) nor the mouse.
		private class IndicatorWindow : Form
		{
			public IndicatorWindow()
			{
				this.FormBorderStyle = FormBorderStyle.None;
				this.ShowInTaskbar = false;
				this.StartPosition = FormStartPosition.Manual;
				this.TopMost = true;
				this.BackgroundImageLayout = ImageLayout.None;
				this.Enabled = false;
			}

			protected override bool ShowWithoutActivation
			{
				get { return true; }
			}

			public void ShowAt(Rectangle bounds, Control owner)
			{
				this.Bounds = bounds;
				if (!this.Visible)
				{
					Form form = owner == null ? null : owner.FindForm();
					if (form != null && this.Owner == null)
						this.Owner = form;
					this.Show();
				}
			}
		}
	}
}
