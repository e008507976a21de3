using System;

namespace Infragistics.Win.Misc
{
	/// <summary>Ids of the properties of <see cref="ZoomProperties"/>.</summary>
	public enum ZoomPropertyIds
	{
		ZoomFactor,
		MinZoomFactor,
		MaxZoomFactor,
		AllowZoomingWithGestures,
		AllowPanningWithGestures,
		AllowZoomingWithMouseWheel,
		AllowPanningWithMouse,
		InterceptedMessages,
	}

	/// <summary>The mouse messages a zoom panel takes from its child controls.</summary>
	[Flags]
	public enum ZoomPanelMessages
	{
		None = 0,
		MouseWheelZoom = 1,
		MousePan = 2,
		All = MouseWheelZoom | MousePan,
	}
}
