using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// A themed page.
	/// </summary>
	/// <seealso cref="IThemedUIElement"/>
	/// <seealso cref="ThemedPage.DrawThemedPageArrow(System.Windows.Forms.Orientation,System.Boolean,UIElementButtonState,UIElementDrawParams&,Rectangle,Rectangle)"/>
	public class ThemedPage : ThemeItemBase
	{
		internal ThemedPage()
			: base("PAGE")
		{
		}

		/// <summary>
		/// Draws a themed page arrow (a nav arrow).
		/// </summary>
		/// <param name="orientation">The orientation of the theme element (vertical or horizontal).</param>
		/// <param name="upLeft">True if the arrow points up (vertical orientation) or left (horizontal orientation).</param>
		/// <param name="buttonState">The button state of the arrow&#8212;normal, mouse over, mouse down, or disabled.</param>
		/// <param name="drawParams">The parameters for drawing.</param>
		/// <param name="rect">The rectangle, in client coordinates, in which the tab item will be drawn.</param>
		/// <param name="clipRect">The rectangle, in client coordinates, to which the tab item will be clipped.</param>
		/// <returns>True if the operation appeared to be successful.</returns>
		public bool DrawThemedPageArrow(Orientation orientation, bool upLeft, UIElementButtonState buttonState, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle clipRect)
		{
			int stateId;

			// Part id encodes direction: 1 up, 2 down for vertical; 3 left, 4 right for
			// horizontal.
			if (orientation == Orientation.Vertical)
			{
				if (upLeft)
					stateId = 1;
				else
					stateId = 2;
			}
			else
			{
				if (upLeft)
					stateId = 3;
				else
					stateId = 4;
			}

			int itemState = 1;

			// Inactive is checked first so a disabled arrow never shows hot or pressed.
			// MouseDownAndOver is tested as all its bits before MouseOver; otherwise a pressed
			// arrow, which also carries the MouseOver bit, would draw as hot.
			if ((buttonState & UIElementButtonState.Inactive) == UIElementButtonState.Inactive)
				itemState = 4;
			else if ((buttonState & UIElementButtonState.MouseDownAndOver) == UIElementButtonState.MouseDownAndOver)
				itemState = 3;
			else if ((buttonState & UIElementButtonState.MouseOver) == UIElementButtonState.MouseOver)
				itemState = 2;

			return this.DrawThemeBackground(ref drawParams, stateId, itemState, rect, clipRect);
		}
	}
}
