using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// Specifies the direction of a resize.
	/// </summary>
	internal enum ResizeDirection
	{
		/// <summary>
		/// Undefined is zero so a default value means no resize direction.
		/// </summary>
		Undefined = 0,
		Left,
		Right,
	}

	/// <summary>
	/// Specifies where an element's shadow is drawn.
	/// </summary>
	[EditorBrowsable( EditorBrowsableState.Never )]
	public enum UIElementShadowPosition
	{
		/// <summary>
		/// Zero-based; BottomAndRightEdge is a separate value, not a union of the other two.
		/// </summary>
		BottomEdge = 0,
		RightEdge,
		BottomAndRightEdge,
	}
}
