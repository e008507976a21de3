// Stand-in for the touch library (`Infragistics.Win.Touch`, a namespace no part of this repository declares) as
// 058's views call it: the consumer interface a control implements so that a gesture source can ask it what to
// pan, and the events of the gestures. No gesture source exists on this platform; the views answer the consumer
// calls and take the events from any caller.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.Touch
{
	/// <summary>The gesture events a control raises.</summary>
	public enum GestureEventIds
	{
		GestureQueryStatus, QueryStatus = GestureQueryStatus, GestureStarting, GestureCompleted, PanGesture, ZoomGesture, RotateGesture,
		PressAndTapGesture, TwoFingerTapGesture, PressAndHoldGesture,
	}

	/// <summary>A control that takes gestures: it says where and how it pans, and raises the gesture events.</summary>
	public interface IGestureConsumer
	{
		bool GesturesEnabled { get; }

		int ConvertItemsToScrollUnits( UIElement containerElement, Orientation orientation, int items );

		int ConvertPixelsToScrollUnits( UIElement containerElement, Orientation orientation, int pixels );

		GestureInfo GetGestureInfo( Point clientPos );

		SupportedPanningActions GetSupportedPanningActions( UIElement containerElement, Point clientPos );

		bool PerformDefaultAction( GestureEventArgs eventArgs );

		void RaiseEvent( GestureEventIds id, EventArgs e );

		bool StartDragSelection( UIElement containerElement, Keys modifierKeys, out IEnumerable<ISelectableItem> initialSelection, out Type selectableItemType );

		void StartGesture( Gesture gesture );

		bool SupportsPressAndHold( Point clientPos );
	}

	/// <summary>A pan: the finger moved to <see cref="GestureEventArgs.Location"/>.</summary>
	public class PanGestureEventArgs : GestureEventArgs
	{
		public PanGestureEventArgs( Point location ) : base( Gesture.Pan, location ) { }
	}

	/// <summary>A rotation by <see cref="Angle"/> degrees.</summary>
	public class RotateGestureEventArgs : GestureEventArgs
	{
		public RotateGestureEventArgs( Point location, double angle ) : base( Gesture.Rotate, location ) { this.Angle = angle; }
		public double Angle { get; private set; }
	}

	/// <summary>A tap with one finger while another rests.</summary>
	public class PressAndTapGestureEventArgs : GestureEventArgs
	{
		public PressAndTapGestureEventArgs( Point location ) : base( Gesture.PressAndTap, location ) { }
	}

	/// <summary>A tap with two fingers.</summary>
	public class TwoFingerTapGestureEventArgs : GestureEventArgs
	{
		public TwoFingerTapGestureEventArgs( Point location ) : base( Gesture.TwoFingerTap, location ) { }
	}

	/// <summary>A finger held down.</summary>
	public class PressAndHoldGestureEventArgs : GestureEventArgs
	{
		public PressAndHoldGestureEventArgs( Point location ) : base( Gesture.PressAndHold, location ) { this.ShowIndicator = true; }

		/// <summary>Whether the press-and-hold indicator is shown.</summary>
		public bool ShowIndicator { get; set; }
	}

	/// <summary>The question whether a gesture is supported at a point.</summary>
	public class GestureQueryStatusEventArgs : EventArgs
	{
		public GestureQueryStatusEventArgs( Point location ) { this.Location = location; }
		public Point Location { get; private set; }
		public bool Supported { get; set; }

		/// <summary>How long, in milliseconds, a press must be held to be a press-and-hold.</summary>
		public int PressAndHoldDelay { get; set; }
	}

	/// <summary>A gesture is recognized: a handler may cancel it.</summary>
	public class GestureStartingEventArgs : System.ComponentModel.CancelEventArgs
	{
		public GestureStartingEventArgs( Gesture gesture ) { this.Gesture = gesture; }
		public GestureStartingEventArgs( Gesture gesture, Point location ) : this( gesture ) { this.Location = location; }
		public Gesture Gesture { get; private set; }
		public Point Location { get; private set; }
	}

	/// <summary>A gesture ended.</summary>
	public class GestureCompletedEventArgs : EventArgs
	{
		public GestureCompletedEventArgs( Gesture gesture, Point location ) { this.Gesture = gesture; this.Location = location; }
		public Gesture Gesture { get; private set; }
		public Point Location { get; private set; }
	}
}

namespace Infragistics.Win.Touch
{
	public static partial class TouchUtilities
	{
		/// <summary>
		/// An extent (a width when <paramref name="adjustByWidth"/>, else a height) half as large again when touch
		/// metrics are on, less the padding it holds, which does not grow.
		/// </summary>
		public static int AdjustForTouchMode( bool touchEnabled, int extent, bool adjustByWidth, int padding )
		{
			return touchEnabled ? ( extent - padding ) * 3 / 2 + padding : extent;
		}
	}
}

namespace Infragistics.Win.Touch
{
	public static partial class TouchProviderManager
	{
		/// <summary>True when a touch provider among the components of the container that sites <paramref name="control"/> (or its form) has touch metrics on.</summary>
		public static bool AreTouchMetricsEnabled( Control control )
		{
			for ( Control c = control; c != null; c = c.Parent )
			{
				if ( c.Site != null && AreTouchMetricsEnabled( c.Site.Container ) )
					return true;
			}
			return false;
		}
	}
}
