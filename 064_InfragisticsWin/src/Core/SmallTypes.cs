using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>Which way text runs.</summary>
	public enum TextFlowDirection { Horizontal, Vertical }

	/// <summary>The angle text is drawn at and which way it runs.</summary>
	[Serializable]
	public partial class TextOrientationInfo
	{
		private readonly int degrees;
		private readonly TextFlowDirection flowDirection;

		public TextOrientationInfo(int degrees, TextFlowDirection flowDirection)
		{
			this.degrees = degrees;
			this.flowDirection = flowDirection;
		}

		/// <summary>The angle, counter-clockwise from horizontal.</summary>
		public int Degrees { get { return this.degrees; } }

		/// <summary>Which way the text runs.</summary>
		public TextFlowDirection FlowDirection { get { return this.flowDirection; } }
	}

	/// <summary>A component of the library, as its designer sees it.</summary>
	public interface IUltraComponent
	{
		/// <summary>False while the component's changes should not reach the designer.</summary>
		bool DesignerChangeNotificationsEnabled { get; set; }
	}

	/// <summary>Acts on a rectangle (such as inverting it while an element is resized).</summary>
	public delegate void RectDelegate(Rectangle rect);
}
