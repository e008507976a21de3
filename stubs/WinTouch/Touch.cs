// Stand-in: the touch gesture layer (namespace Infragistics.Win.Touch, which no part declares) whose
// gesture descriptions 031's panels hand back. No gesture source exists on this platform, so nothing
// raises gestures; the types carry what the panels read and write.
using System;
using System.Drawing;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.Touch
{
	[Flags]
	public enum GestureModes
	{
		None = 0, Pan = 1, Zoom = 2, Rotate = 4, TwoFingerTap = 8, PressAndTap = 16, PressAndHold = 32,
		PanShortestScrollDistance = 64, Tap = 128, TapRightClick = 256,
		All = Pan | Zoom | Rotate | TwoFingerTap | PressAndTap | PressAndHold, AllowAll = All, Default = All,
	}

	[Flags]
	public enum SupportedPanningActions
	{
		None = 0, PanningEnabled = 1, HorizontalPan = 2, VerticalPan = 4, HorizontalScroll = 8, VerticalScroll = 16,
		DragSelection = 32, SelectArbitrary = 64, PanShortestScrollDistance = 128, PanTime = 256,
		Horizontal = HorizontalPan | HorizontalScroll, Vertical = VerticalPan | VerticalScroll,
	}

	public enum Gesture { None, ZoomMotion, Pan, PanBegin, Rotate, TwoFingerTap, PressAndTap, PressAndHold }

	/// <summary>The gestures a control takes at a point: its scroll bars to pan and the element the gesture is on.</summary>
	public class GestureInfo
	{
		public GestureInfo(ScrollBarInfo horizontalScrollBar, ScrollBarInfo verticalScrollBar, GestureModes modes, UIElement element)
		{
			this.HorizontalScrollBar = horizontalScrollBar;
			this.VerticalScrollBar = verticalScrollBar;
			this.Modes = modes;
			this.Element = element;
		}

		public ScrollBarInfo HorizontalScrollBar { get; private set; }
		public ScrollBarInfo VerticalScrollBar { get; private set; }
		public GestureModes Modes { get; private set; }
		public UIElement Element { get; private set; }
	}

	public class GestureEventArgs : EventArgs
	{
		public GestureEventArgs(Gesture gesture) { this.Gesture = gesture; }
		public GestureEventArgs(Gesture gesture, Point location) { this.Gesture = gesture; this.Location = location; }
		public Gesture Gesture { get; private set; }
		/// <summary>Where the gesture is, in client coordinates of the control.</summary>
		public Point Location { get; private set; }
		/// <summary>Set by a handler that did the gesture's work, so the control does not do it again.</summary>
		public bool Handled { get; set; }
	}

	/// <summary>A pinch: the distance between the fingers, where it started and its center now.</summary>
	public class ZoomGestureEventArgs : GestureEventArgs
	{
		public ZoomGestureEventArgs(int distance, Point origin, Point center) : base(Gesture.ZoomMotion)
		{
			this.Distance = distance;
			this.Origin = origin;
			this.Center = center;
		}

		public int Distance { get; private set; }
		public Point Origin { get; private set; }
		public Point Center { get; private set; }
	}
}
