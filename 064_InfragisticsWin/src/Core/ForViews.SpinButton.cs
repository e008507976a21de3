using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win
{
	/// <summary>
	/// A pair of spin arrows (up and down, or left and right): a click on an arrow spins in its direction when
	/// <see cref="CanSpin"/> allows it.
	/// </summary>
	public class SpinButtonUIElement : UIElement
	{
		private readonly Orientation orientation;
		private int autoRepeatDelay;
		private int initialDelay;
		private bool alwaysDrawHorizontalInTouchMode;

		/// <summary>Sets how fast the arrows repeat while held (the arrows take it when they are made again).</summary>
		public void InitializeSpinButtonSettings(int initialDelay, int interval, int acceleratedInterval, int accelerationThreshold, bool accelerationEnabled)
		{
			this.initialDelay = initialDelay;
			this.autoRepeatDelay = accelerationEnabled ? Math.Min(interval, acceleratedInterval) : interval;
			this.DirtyChildElements(false);
		}

		public SpinButtonUIElement(Orientation orientation, UIElement parent, int autoRepeatDelay, int initialDelay)
			: base(parent)
		{
			this.orientation = orientation;
			this.autoRepeatDelay = autoRepeatDelay;
			this.initialDelay = initialDelay;
		}

		/// <summary>Whether the arrows lie side by side (left and right) when touch metrics are on.</summary>
		public bool AlwaysDrawHorizontalInTouchMode
		{
			get { return this.alwaysDrawHorizontalInTouchMode; }
			set { this.alwaysDrawHorizontalInTouchMode = value; }
		}

		/// <summary>The style the arrows draw their buttons in.</summary>
		protected virtual UIElementButtonStyle ButtonStyle
		{
			get { return UIElementButtonStyle.Default; }
		}

		/// <summary>An arrow was clicked: spins in its direction.</summary>
		protected virtual void SpinButtonClick(ScrollButton direction)
		{
		}

		/// <summary>False when the value cannot spin further in <paramref name="direction"/>.</summary>
		protected virtual bool CanSpin(ScrollButton direction)
		{
			return this.Enabled;
		}

		/// <summary>Creates the arrow of one direction.</summary>
		protected virtual SpinScrollButtonUIElement CreateSpinScrollButton(ScrollButton direction, int autoRepeatDelay, int initialDelay, SpinButtonTypes buttonType)
		{
			return new SpinScrollButtonUIElement(this, direction, autoRepeatDelay, initialDelay);
		}

		internal void OnArrowClick(ScrollButton direction)
		{
			if (this.CanSpin(direction))
				this.SpinButtonClick(direction);
		}

		internal bool CanSpinInternal(ScrollButton direction)
		{
			return this.CanSpin(direction);
		}

		public override bool IsElementDrawn
		{
			get { return false; }
		}

		/// <summary>Puts the up (left) arrow in the first half and the down (right) arrow in the second.</summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection old = this.childElementsCollection;
			this.childElementsCollection = null;
			Rectangle rect = this.Rect;
			bool vertical = this.orientation == Orientation.Vertical;
			ScrollButton first = vertical ? ScrollButton.Up : ScrollButton.Left;
			ScrollButton second = vertical ? ScrollButton.Down : ScrollButton.Right;
			SpinScrollButtonUIElement a = this.ExtractArrow(old, first);
			SpinScrollButtonUIElement b = this.ExtractArrow(old, second);
			if (vertical)
			{
				a.Rect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height / 2);
				b.Rect = new Rectangle(rect.X, rect.Y + rect.Height / 2, rect.Width, rect.Height - rect.Height / 2);
			}
			else
			{
				a.Rect = new Rectangle(rect.X, rect.Y, rect.Width / 2, rect.Height);
				b.Rect = new Rectangle(rect.X + rect.Width / 2, rect.Y, rect.Width - rect.Width / 2, rect.Height);
			}
			this.ChildElements.Add(a);
			this.ChildElements.Add(b);
		}

		private SpinScrollButtonUIElement ExtractArrow(UIElementsCollection old, ScrollButton direction)
		{
			if (old != null)
			{
				foreach (UIElement element in old)
				{
					SpinScrollButtonUIElement arrow = element as SpinScrollButtonUIElement;
					if (arrow != null && arrow.ScrollButtonType == direction)
						return arrow;
				}
			}
			return this.CreateSpinScrollButton(direction, this.autoRepeatDelay, this.initialDelay, SpinButtonTypes.Regular);
		}
	}

	/// <summary>An arrow of a spin button: its click, repeated while held, spins its parent.</summary>
	public class SpinScrollButtonUIElement : ScrollButtonUIElement
	{
		public SpinScrollButtonUIElement(UIElement parent, ScrollButton direction, int autoRepeatDelay, int initialDelay)
			: base(parent, direction, autoRepeatDelay, initialDelay)
		{
		}

		public override bool Enabled
		{
			get
			{
				SpinButtonUIElement spin = this.Parent as SpinButtonUIElement;
				return base.Enabled && (spin == null || spin.CanSpinInternal(this.ScrollButtonType));
			}
		}

		protected override void OnClick()
		{
			base.OnClick();
			SpinButtonUIElement spin = this.Parent as SpinButtonUIElement;
			if (spin != null)
				spin.OnArrowClick(this.ScrollButtonType);
		}
	}

	/// <summary>How fast a spin button spins while held.</summary>
	public class SpinButtonIntervalSettings : Infragistics.Shared.SubObjectBase
	{
		/// <summary>The time in milliseconds a spin arrow is held before it repeats.</summary>
		public int InitialDelay { get; set; } = 400;

		/// <summary>The time in milliseconds between the repeats.</summary>
		public int Interval { get; set; } = 50;

		/// <summary>The time in milliseconds between the repeats once they speed up.</summary>
		public int AcceleratedInterval { get; set; } = 10;

		/// <summary>The number of repeats after which they speed up.</summary>
		public int AccelerationThreshold { get; set; } = 20;

		/// <summary>Whether the repeats speed up.</summary>
		public bool AccelerationEnabled { get; set; }
	}
}
