using System;

namespace Infragistics.Win
{
	/// <summary>Names of the pens an element asks its draw params for; every kind is a one pixel solid pen.</summary>
	public static class DrawCache
	{
		/// <summary>The kind of pen.</summary>
		public enum PenType
		{
			Solid,
			SolidColor,
			ColorPen,
			Border,
			BorderPen,
			ThinPen,
			SystemColors_ControlPen,
			SystemColors_ControlDarkPen,
		}
	}
}
