using Infragistics.Win.Touch;

namespace Infragistics.Win
{
	// The touch members of the control that the schedule views (058) override; built with them, over the touch
	// stand-in (stubs/Touch). The base does nothing with a gesture: a view that takes one overrides its method.
	public abstract partial class UltraControlBase
	{
		/// <summary>A touch provider was added to or removed from the control's container.</summary>
		protected virtual void OnTouchProviderRegistrationChanged(ITouchProvider touchProvider, int touchProviderListVersion)
		{
		}

		/// <summary>A touch provider of the control turned touch metrics on or off.</summary>
		protected virtual void OnTouchProviderStateChange(bool invalidate)
		{
			if (invalidate)
				this.Invalidate();
		}

		protected virtual void OnGestureQueryStatus(GestureQueryStatusEventArgs e) { }
		protected virtual void OnGestureStarting(GestureStartingEventArgs e) { }
		protected virtual void OnGestureCompleted(GestureCompletedEventArgs e) { }
		protected virtual void OnPanGesture(PanGestureEventArgs e) { }
		protected virtual void OnZoomGesture(ZoomGestureEventArgs e) { }
		protected virtual void OnRotateGesture(RotateGestureEventArgs e) { }
		protected virtual void OnPressAndTapGesture(PressAndTapGestureEventArgs e) { }
		protected virtual void OnTwoFingerTapGesture(TwoFingerTapGestureEventArgs e) { }
		protected virtual void OnPressAndHoldGesture(PressAndHoldGestureEventArgs e) { }
	}
}
