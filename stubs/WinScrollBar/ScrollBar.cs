// Stand-in: the scroll bar library (namespace Infragistics.Win.UltraWinScrollBar, which no part declares):
// the scroll bar look that 003's Form1 and 031's panels set and 058's UltraCalendarLook holds over its appearances, the state of a scroll bar that 031's zoom panel
// pans with and 058's print document scrolls its views by (read from the Windows Forms scroll properties of the client area), and the scroll bars that
// 058's views keep and draw as elements (range, value, scroll events; arrows, track and thumb).
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinScrollBar
{
	public enum ScrollBarViewStyle { Default, Standard, Office2007, Office2013, VisualStudio2013, WindowsLiveMail }

	/// <summary>The settings of the scroll bar look that a change is reported under.</summary>
	public enum ScrollBarLookPropertyId { ViewStyle, ShowMinMaxButtons, Appearance, ButtonAppearance, TrackAppearance, ThumbAppearanceVertical }

	/// <summary>
	/// The look of a control's scroll bars: view style, min/max buttons and appearances, a sub object that its owner
	/// listens to, saves and resets. Its appearances may be named ones of the owner's appearances collection.
	/// </summary>
	[Serializable]
	public class ScrollBarLook : SubObjectBase, ISerializable
	{
		private ScrollBarViewStyle viewStyle;
		private DefaultableBoolean showMinMaxButtons;
		private readonly AppearanceHolder[] holders = new AppearanceHolder[4];
		private AppearancesCollection appearances;

		public ScrollBarLook()
		{
		}

		public ScrollBarLook(AppearancesCollection appearances)
		{
			this.appearances = appearances;
		}

		protected ScrollBarLook(SerializationInfo info, StreamingContext context)
		{
			foreach (SerializationEntry entry in info)
			{
				switch (entry.Name)
				{
					case "ViewStyle":
						this.viewStyle = (ScrollBarViewStyle)Utils.DeserializeProperty(entry, typeof(ScrollBarViewStyle), this.viewStyle);
						break;
					case "ShowMinMaxButtons":
						this.showMinMaxButtons = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.showMinMaxButtons);
						break;
					case "Tag":
						this.DeserializeTag(entry);
						break;
					default:
						int index = Array.IndexOf(HolderNames, entry.Name);
						if (index >= 0)
							this.SetHolder(index, (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), null));
						break;
				}
			}
		}

		private static readonly string[] HolderNames = { "Appearance", "ButtonAppearance", "TrackAppearance", "ThumbAppearanceVertical" };

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this.viewStyle != ScrollBarViewStyle.Default)
				Utils.SerializeProperty(info, "ViewStyle", this.viewStyle);
			if (this.showMinMaxButtons != DefaultableBoolean.Default)
				Utils.SerializeProperty(info, "ShowMinMaxButtons", this.showMinMaxButtons);
			for (int i = 0; i < this.holders.Length; i++)
			{
				if (this.holders[i] != null && this.holders[i].ShouldSerialize())
					Utils.SerializeProperty(info, HolderNames[i], this.holders[i]);
			}
			this.SerializeTag(info);
		}

		public ScrollBarViewStyle ViewStyle
		{
			get { return this.viewStyle; }
			set
			{
				if (this.viewStyle == value)
					return;
				this.viewStyle = value;
				this.NotifyPropChange(ScrollBarLookPropertyId.ViewStyle);
			}
		}

		public DefaultableBoolean ShowMinMaxButtons
		{
			get { return this.showMinMaxButtons; }
			set
			{
				if (this.showMinMaxButtons == value)
					return;
				this.showMinMaxButtons = value;
				this.NotifyPropChange(ScrollBarLookPropertyId.ShowMinMaxButtons);
			}
		}

		public AppearanceBase Appearance { get { return this.GetHolder(0).Appearance; } set { this.GetHolder(0).Appearance = value; } }
		public AppearanceBase ButtonAppearance { get { return this.GetHolder(1).Appearance; } set { this.GetHolder(1).Appearance = value; } }
		public AppearanceBase TrackAppearance { get { return this.GetHolder(2).Appearance; } set { this.GetHolder(2).Appearance = value; } }
		public AppearanceBase ThumbAppearanceVertical { get { return this.GetHolder(3).Appearance; } set { this.GetHolder(3).Appearance = value; } }

		private AppearanceHolder GetHolder(int index)
		{
			if (this.holders[index] == null)
				this.SetHolder(index, new AppearanceHolder());
			return this.holders[index];
		}

		private void SetHolder(int index, AppearanceHolder holder)
		{
			if (this.holders[index] != null)
				this.holders[index].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.holders[index] = holder;
			if (holder != null)
			{
				holder.Collection = this.appearances;
				holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}
		}

		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			int index = Array.IndexOf(this.holders, propChange.Source);
			if (index >= 0)
				this.NotifyPropChange((ScrollBarLookPropertyId)((int)ScrollBarLookPropertyId.Appearance + index), propChange);
			else
				base.OnSubObjectPropChanged(propChange);
		}

		/// <summary>Binds the look's appearances to the owner's collection (after the look was set or loaded).</summary>
		public void InitializeAppearances(AppearancesCollection appearances)
		{
			this.appearances = appearances;
			foreach (AppearanceHolder holder in this.holders)
			{
				if (holder != null)
					holder.Collection = appearances;
			}
		}

		/// <summary>True when some setting differs from its default.</summary>
		public bool ShouldSerialize()
		{
			if (this.viewStyle != ScrollBarViewStyle.Default || this.showMinMaxButtons != DefaultableBoolean.Default || this.ShouldSerializeTag())
				return true;
			foreach (AppearanceHolder holder in this.holders)
			{
				if (holder != null && holder.ShouldSerialize())
					return true;
			}
			return false;
		}

		/// <summary>Puts every setting back to its default.</summary>
		public void Reset()
		{
			this.ViewStyle = ScrollBarViewStyle.Default;
			this.ShowMinMaxButtons = DefaultableBoolean.Default;
			for (int i = 0; i < this.holders.Length; i++)
				this.SetHolder(i, null);
			this.ResetTag();
		}

		/// <summary>The width of a vertical scroll bar of <paramref name="look"/> on a control with the styling role: the system's.</summary>
		public static int GetVerticalScrollBarWidthResolved(ScrollBarLook look, Infragistics.Win.AppStyling.ComponentRole componentRole)
		{
			return SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>The height of a horizontal scroll bar of <paramref name="look"/> on a control with the styling role: the system's.</summary>
		public static int GetHorizontalScrollBarHeightResolved(ScrollBarLook look, Infragistics.Win.AppStyling.ComponentRole componentRole)
		{
			return SystemInformation.HorizontalScrollBarHeight;
		}

		/// <summary>The width of a vertical scroll bar: the system's.</summary>
		public int GetVerticalScrollBarWidthResolved(Control control)
		{
			return SystemInformation.VerticalScrollBarWidth;
		}

		/// <summary>The height of a horizontal scroll bar: the system's.</summary>
		public int GetHorizontalScrollBarHeightResolved(Control control)
		{
			return SystemInformation.HorizontalScrollBarHeight;
		}
	}

	/// <summary>
	/// The range and position of a scroll bar: either read from the Windows Forms scroll properties of a client
	/// area, or kept by a control that draws its own scroll bar elements, which move it and raise its events.
	/// </summary>
	public class ScrollBarInfo : IDisposable
	{
		private readonly ScrollProperties properties;
		private readonly Control control;
		private readonly Orientation orientation;
		private int minimum;
		private int maximum = 100;
		private int value;
		private int smallChange = 1;
		private int largeChange = 10;
		private bool enabled = true;
		private ScrollBarLook scrollBarLook;
		private ScrollBarViewStyle viewStyle;

		public ScrollBarInfo(ScrollProperties properties)
		{
			this.properties = properties;
		}

		public ScrollBarInfo(Control control, Orientation orientation, AppearancesCollection appearances)
		{
			this.control = control;
			this.orientation = orientation;
			this.scrollBarLook = new ScrollBarLook(appearances);
		}

		/// <summary>Raised when the user scrolls (the arrows, the track, the thumb).</summary>
		public event ScrollEventHandler Scroll;

		/// <summary>Raised after the value changes.</summary>
		public event EventHandler ValueChanged;

		public Orientation Orientation { get { return this.orientation; } }
		public Control Control { get { return this.control; } }

		public int Minimum
		{
			get { return this.properties != null ? this.properties.Minimum : this.minimum; }
			set { this.minimum = value; this.Invalidate(); }
		}

		public int Maximum
		{
			get { return this.properties != null ? this.properties.Maximum : this.maximum; }
			set { this.maximum = value; this.Invalidate(); }
		}

		public int SmallChange
		{
			get { return this.properties != null ? this.properties.SmallChange : this.smallChange; }
			set { this.smallChange = value; }
		}

		public int LargeChange
		{
			get { return this.properties != null ? this.properties.LargeChange : this.largeChange; }
			set { this.largeChange = Math.Max(1, value); this.Invalidate(); }
		}

		/// <summary>The position, kept between Minimum and MaximumDragValue; ValueChanged follows a change.</summary>
		public int Value
		{
			get { return this.properties != null ? this.properties.Value : this.value; }
			set
			{
				if (this.properties != null)
				{
					this.properties.Value = value;
					return;
				}
				int newValue = Math.Max(this.Minimum, Math.Min(this.MaximumDragValue, value));
				if (newValue == this.value)
					return;
				this.value = newValue;
				this.Invalidate();
				if (this.ValueChanged != null)
					this.ValueChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>The largest value the thumb can be dragged to.</summary>
		public int MaximumDragValue { get { return Math.Max(this.Minimum, this.Maximum - this.LargeChange + 1); } }

		public bool Enabled
		{
			get { return this.properties != null ? this.properties.Enabled : this.enabled; }
			set { this.enabled = value; this.Invalidate(); }
		}

		public bool EnabledResolved { get { return this.properties != null ? this.properties.Enabled && this.properties.Visible : this.enabled && this.Maximum > this.Minimum; } }

		public ScrollBarLook ScrollBarLook
		{
			get { return this.scrollBarLook; }
			set { this.scrollBarLook = value; this.Invalidate(); }
		}

		public ScrollBarViewStyle ViewStyle
		{
			get { return this.viewStyle; }
			set { this.viewStyle = value; this.Invalidate(); }
		}

		/// <summary>Sets the range and the changes at once.</summary>
		public void Initialize(int minimum, int maximum, int smallChange, int largeChange)
		{
			this.minimum = minimum;
			this.maximum = maximum;
			this.smallChange = smallChange;
			this.largeChange = Math.Max(1, largeChange);
			if (this.value > this.MaximumDragValue || this.value < minimum)
				this.Value = this.value;
			this.Invalidate();
		}

		/// <summary>Scrolls as the user did: raises Scroll, whose handler may change the new value, then sets it.</summary>
		public void PerformScroll(ScrollEventType type, int newValue)
		{
			newValue = Math.Max(this.Minimum, Math.Min(this.MaximumDragValue, newValue));
			ScrollEventArgs e = new ScrollEventArgs(type, this.Value, newValue, this.orientation == Orientation.Horizontal ? ScrollOrientation.HorizontalScroll : ScrollOrientation.VerticalScroll);
			if (this.Scroll != null)
				this.Scroll(this, e);
			this.Value = e.NewValue;
		}

		private void Invalidate()
		{
			if (this.control != null && !this.control.IsDisposed)
				this.control.Invalidate();
		}

		public void Dispose()
		{
			this.Scroll = null;
			this.ValueChanged = null;
		}
	}

	/// <summary>
	/// The element of a scroll bar: two arrow buttons and the track with the thumb between them. A click on an arrow
	/// scrolls a small change, on the track a large change, and the thumb may be dragged (ThumbTrack while it moves,
	/// ThumbPosition and EndScroll at its release).
	/// </summary>
	public class ScrollBarUIElement : UIElement
	{
		private readonly ScrollBarInfo info;
		private int dragOffset = -1;

		public ScrollBarUIElement(UIElement parent) : base(parent) { }

		public ScrollBarUIElement(UIElement parent, ScrollBarInfo info)
			: base(parent)
		{
			this.info = info;
		}

		public ScrollBarInfo ScrollBarInfo { get { return this.info; } }

		public Orientation Orientation { get { return this.info == null ? Orientation.Vertical : this.info.Orientation; } }

		private bool Vertical { get { return this.Orientation == Orientation.Vertical; } }

		private int ButtonLength
		{
			get
			{
				System.Drawing.Rectangle r = this.Rect;
				int thickness = this.Vertical ? r.Width : r.Height;
				int length = this.Vertical ? r.Height : r.Width;
				return Math.Min(thickness, length / 2);
			}
		}

		private System.Drawing.Rectangle TrackRect
		{
			get
			{
				System.Drawing.Rectangle r = this.Rect;
				int b = this.ButtonLength;
				return this.Vertical ? new System.Drawing.Rectangle(r.X, r.Y + b, r.Width, r.Height - 2 * b) : new System.Drawing.Rectangle(r.X + b, r.Y, r.Width - 2 * b, r.Height);
			}
		}

		private System.Drawing.Rectangle ThumbRect
		{
			get
			{
				System.Drawing.Rectangle track = this.TrackRect;
				if (this.info == null || !this.info.EnabledResolved)
					return System.Drawing.Rectangle.Empty;
				int range = Math.Max(1, this.info.Maximum - this.info.Minimum + 1);
				int trackLength = this.Vertical ? track.Height : track.Width;
				int thumbLength = Math.Max(8, Math.Min(trackLength, trackLength * this.info.LargeChange / range));
				int span = Math.Max(1, this.info.MaximumDragValue - this.info.Minimum);
				int offset = (trackLength - thumbLength) * (this.info.Value - this.info.Minimum) / span;
				return this.Vertical ? new System.Drawing.Rectangle(track.X, track.Y + offset, track.Width, thumbLength) : new System.Drawing.Rectangle(track.X + offset, track.Y, thumbLength, track.Height);
			}
		}

		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			System.Drawing.Graphics g = drawParams.Graphics;
			g.FillRectangle(System.Drawing.SystemBrushes.ControlLight, this.Rect);
			System.Drawing.Rectangle r = this.Rect;
			int b = this.ButtonLength;
			System.Drawing.Rectangle first = this.Vertical ? new System.Drawing.Rectangle(r.X, r.Y, r.Width, b) : new System.Drawing.Rectangle(r.X, r.Y, b, r.Height);
			System.Drawing.Rectangle last = this.Vertical ? new System.Drawing.Rectangle(r.X, r.Bottom - b, r.Width, b) : new System.Drawing.Rectangle(r.Right - b, r.Y, b, r.Height);
			ControlPaint.DrawScrollButton(g, first, this.Vertical ? ScrollButton.Up : ScrollButton.Left, this.Enabled ? ButtonState.Normal : ButtonState.Inactive);
			ControlPaint.DrawScrollButton(g, last, this.Vertical ? ScrollButton.Down : ScrollButton.Right, this.Enabled ? ButtonState.Normal : ButtonState.Inactive);
			System.Drawing.Rectangle thumb = this.ThumbRect;
			if (!thumb.IsEmpty)
				ControlPaint.DrawButton(g, thumb, ButtonState.Normal);
		}

		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (this.info == null || e.Button != MouseButtons.Left || !this.info.EnabledResolved)
				return false;
			System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
			System.Drawing.Rectangle track = this.TrackRect;
			System.Drawing.Rectangle thumb = this.ThumbRect;
			int pos = this.Vertical ? p.Y : p.X;
			if (thumb.Contains(p))
			{
				this.dragOffset = pos - (this.Vertical ? thumb.Y : thumb.X);
				captureMouseForElement = this;
			}
			else if (pos < (this.Vertical ? track.Y : track.X))
				this.info.PerformScroll(ScrollEventType.SmallDecrement, this.info.Value - this.info.SmallChange);
			else if (pos >= (this.Vertical ? track.Bottom : track.Right))
				this.info.PerformScroll(ScrollEventType.SmallIncrement, this.info.Value + this.info.SmallChange);
			else if (pos < (this.Vertical ? thumb.Y : thumb.X))
				this.info.PerformScroll(ScrollEventType.LargeDecrement, this.info.Value - this.info.LargeChange);
			else
				this.info.PerformScroll(ScrollEventType.LargeIncrement, this.info.Value + this.info.LargeChange);
			return true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (this.dragOffset < 0 || this.info == null)
				return;
			System.Drawing.Rectangle track = this.TrackRect;
			System.Drawing.Rectangle thumb = this.ThumbRect;
			int trackLength = this.Vertical ? track.Height : track.Width;
			int thumbLength = this.Vertical ? thumb.Height : thumb.Width;
			int pos = (this.Vertical ? e.Y - track.Y : e.X - track.X) - this.dragOffset;
			int span = Math.Max(1, trackLength - thumbLength);
			int newValue = this.info.Minimum + (int)Math.Round((double)pos * (this.info.MaximumDragValue - this.info.Minimum) / span);
			this.info.PerformScroll(ScrollEventType.ThumbTrack, newValue);
		}

		protected override bool OnMouseUp(MouseEventArgs e)
		{
			if (this.dragOffset < 0 || this.info == null)
				return false;
			this.dragOffset = -1;
			this.info.PerformScroll(ScrollEventType.ThumbPosition, this.info.Value);
			this.info.PerformScroll(ScrollEventType.EndScroll, this.info.Value);
			return true;
		}
	}
}
