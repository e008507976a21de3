using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win
{
	/// <summary>
	/// A themed tab (a tab item) in a tab group.
	/// </summary>
	/// <seealso cref="IThemedUIElement"/>
	/// <seealso cref="Infragistics.Win.ThemedTab.DrawTabItem(Boolean,Boolean,Boolean,Boolean,UIElementButtonState,UIElementDrawParams&,Rectangle,Rectangle)"/>
	/// <seealso cref="Infragistics.Win.ThemedTab.DrawTabBody(UIElementDrawParams&,Rectangle,Rectangle)"/>
	/// <seealso cref="Infragistics.Win.ThemedTab.DrawTabPane(UIElementDrawParams&,Rectangle,Rectangle)"/>
	public class ThemedTab : ThemeItemBase
	{
		internal ThemedTab()
			: base("TAB")
		{
		}

		/// <summary>
		/// Draws a themed tab pane.
		/// </summary>
		/// <param name="drawParams">The parameters for drawing.</param>
		/// <param name="rect">The rectangle, in client coordinates, in which the tab pane will be drawn.</param>
		/// <param name="clipRect">The rectangle, in client coordinates, to which the tab pane will be clipped.</param>
		/// <returns>True if the operation appeared to be successful.</returns>
		public bool DrawTabPane(ref UIElementDrawParams drawParams, Rectangle rect, Rectangle clipRect)
		{
			// The pane is drawn with part id 9 and state 0; DrawTabBody uses 10. These pass
			// through to DrawThemeBackground as they stand.
			int stateId = 9;
			bool isMirrored = drawParams.RightToLeft;
			// Mirroring must be ended on every path, so the draw sits in try/finally; an exception
			// would otherwise leave later theme drawing mirrored.
			if (isMirrored)
				drawParams.BeginMirroringThemes();
			bool result;
			try
			{
				result = this.DrawThemeBackground(ref drawParams, stateId, 0, rect, clipRect);
			}
			finally
			{
				if (isMirrored)
					drawParams.EndMirroringThemes();
			}
			return result;
		}

		/// <summary>
		/// Draws a themed tab body.
		/// </summary>
		/// <param name="drawParams">The parameters for drawing.</param>
		/// <param name="rect">The rectangle, in client coordinates, in which the tab body will be drawn.</param>
		/// <param name="clipRect">The rectangle, in client coordinates, to which the tab body will be clipped.</param>
		/// <returns>True if the operation appeared to be successful.</returns>
		public bool DrawTabBody(ref UIElementDrawParams drawParams, Rectangle rect, Rectangle clipRect)
		{
			int stateId = 10;
			return this.DrawThemeBackground(ref drawParams, stateId, 0, rect, clipRect);
		}

		/// <summary>
		/// Draws a themed tab item.
		/// </summary>
		/// <param name="leftEdge">True if this tab item is the leftmost tab item in the tab group.</param>
		/// <param name="rightEdge">True if this tab item is the rightmost tab item in the tab group.</param>
		/// <param name="focused">True if the tab item has the focus.</param>
		/// <param name="selected">True if the tab item is selected.</param>
		/// <param name="tabState">The state of the tab item (normal, mouse over, disabled).</param>
		/// <param name="drawParams">The parameters for drawing.</param>
		/// <param name="rect">The rectangle, in client coordinates, in which the tab item will be drawn.</param>
		/// <param name="clipRect">The rectangle, in client coordinates, to which the tab item will be clipped.</param>
		/// <returns>True if the operation appeared to be successful.</returns>
		/// <seealso cref="DrawTabItem(Boolean,Boolean,Boolean,Boolean,UIElementButtonState,UIElementDrawParams&,Rectangle,Rectangle,TabLocation)"/>
		/// <seealso cref="Infragistics.Win.ThemedTab.DrawTabBody(UIElementDrawParams&,Rectangle,Rectangle)"/>
		/// <seealso cref="Infragistics.Win.ThemedTab.DrawTabPane(UIElementDrawParams&,Rectangle,Rectangle)"/>
		public bool DrawTabItem(bool leftEdge, bool rightEdge, bool focused, bool selected, UIElementButtonState tabState, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle clipRect)
		{
			return DrawTabItem(leftEdge, rightEdge, focused, selected, tabState,
				ref drawParams, rect, clipRect, TabLocation.Top);
		}

		/// <summary>
		/// Draws a themed tab item.
		/// </summary>
		/// <param name="leftEdge">True if this tab item is the leftmost tab item in the tab group.</param>
		/// <param name="rightEdge">True if this tab item is the rightmost tab item in the tab group.</param>
		/// <param name="focused">True if the tab item has the focus.</param>
		/// <param name="selected">True if the tab item is selected.</param>
		/// <param name="tabState">The state of the tab item (normal, mouse over, disabled).</param>
		/// <param name="drawParams">The parameters for drawing.</param>
		/// <param name="rect">The rectangle, in client coordinates, in which the tab item will be drawn.</param>
		/// <param name="clipRect">The rectangle, in client coordinates, to which the tab item will be clipped.</param>
		/// <param name="tabLocation">The tab location.</param>
		/// <returns>True if the operation appeared to be successful.</returns>
		/// <seealso cref="DrawTabItem(Boolean,Boolean,Boolean,Boolean,UIElementButtonState,UIElementDrawParams&,Rectangle,Rectangle)"/>
		/// <seealso cref="Infragistics.Win.ThemedTab.DrawTabBody(UIElementDrawParams&,Rectangle,Rectangle)"/>
		/// <seealso cref="Infragistics.Win.ThemedTab.DrawTabPane(UIElementDrawParams&,Rectangle,Rectangle)"/>
		[CLSCompliant(false)]
        [Obsolete("This member is obsolete as of v14.1 and is no longer needed as drawing themed tab items on the left or right side of an UltraTabControl is now handled when the TabItemLocation property on the UltraTabControl is set to Left orRight.", false)]
        public bool DrawTabItem(bool leftEdge, bool rightEdge, bool focused, bool selected, UIElementButtonState tabState, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle clipRect, TabLocation tabLocation)
		{
			// Edge flags pick the part: 4 when the tab is both leftmost and rightmost (a lone
			// tab), 2 leftmost, 3 rightmost, 1 otherwise.
			int themeStateId;

			if (leftEdge && rightEdge)
				themeStateId = 4;
			else if (leftEdge)
				themeStateId = 2;
			else if (rightEdge)
				themeStateId = 3;
			else
				themeStateId = 1;

			int stateId = 1;

			// Order sets precedence: focus beats selection, selection beats inactive, and inactive
			// beats mouse over, so a focused tab under the mouse still draws as focused.
			if (focused)
				stateId = 5;
			else if (selected)
				stateId = 3;
			else if ((tabState & UIElementButtonState.Inactive) == UIElementButtonState.Inactive)
				stateId = 4;
			else if ((tabState & UIElementButtonState.MouseOver) == UIElementButtonState.MouseOver)
				stateId = 2;


			bool isMirrored = drawParams.RightToLeft;

			Rectangle rotationRect;
			RotateFlipType rotationType;
			Bitmap imageBuffer;
			Graphics graphicsBuffer;
			Rectangle drawRect;

			switch (tabLocation)
			{
				// Top is the only case drawn directly; every other location renders the top-style
				// tab into an offscreen bitmap and rotates it.
				case TabLocation.Top:
					if (isMirrored)
						drawParams.BeginMirroringThemes();
					try
					{
						return this.DrawThemeBackground(ref drawParams, themeStateId, stateId, rect, clipRect);
					}
					finally
					{
						// Runs even though the try returns, so mirroring never leaks past this
						// call.
						if (isMirrored)
							drawParams.EndMirroringThemes();
					}
				case TabLocation.Left:
				{
					// Width and height are swapped because the buffer is drawn upright and then
					// turned 90 degrees; a 20x80 tab rect gives an 80x20 buffer.
					rotationRect = new Rectangle(0, 0, rect.Height, rect.Width);
					// Right-to-left picks the rotation without the X flip, and left-to-right adds
					// it; Right uses the opposite pairing.
					if (isMirrored)
						rotationType = RotateFlipType.Rotate90FlipNone;
					else
						rotationType = RotateFlipType.Rotate90FlipX;
					break;
				}
				case TabLocation.Right:
				{
					rotationRect = new Rectangle(0, 0, rect.Height, rect.Width);
					if (isMirrored)
						rotationType = RotateFlipType.Rotate90FlipX;
					else
						rotationType = RotateFlipType.Rotate90FlipNone;
					break;
				}
				// Any other location, such as Bottom, keeps the size and turns the image 180
				// degrees, with the X flip only for left-to-right.
				default:
				{
					rotationRect = new Rectangle(Point.Empty, rect.Size);
					if (isMirrored)
						rotationType = RotateFlipType.Rotate180FlipNone;
					else
						rotationType = RotateFlipType.Rotate180FlipX;
					break;
				}
			}

			imageBuffer = null;
			graphicsBuffer = null;

			try
			{
				imageBuffer = new Bitmap(rotationRect.Width, rotationRect.Height);
				graphicsBuffer = Graphics.FromImage(imageBuffer);

				// Drawn at the buffer origin with no mirroring; the flip chosen above already
				// accounts for right-to-left.
				if (!this.DrawThemeBackground(graphicsBuffer, themeStateId, stateId, rotationRect, rotationRect))
					return false;

				imageBuffer.RotateFlip(rotationType);
				// Adjusted only after the buffer is drawn, since the buffer uses its own
				// coordinates and only the final blit needs the adjusted rect.
				drawParams.AdjustForDrawing(ref rect);

				drawRect = rect;
				// Only the visible part is copied; the source offset is its position within rect.
				// An empty intersection gives a zero-size draw.
				drawRect.Intersect(clipRect);

				drawParams.Graphics.DrawImage(imageBuffer, drawRect,
					drawRect.X - rect.X, drawRect.Y - rect.Y, drawRect.Width, drawRect.Height, GraphicsUnit.Pixel);
			}
			catch
			{
				// Any failure, including bitmap creation, is reported as false rather than thrown.
				return false;
			}
			finally
			{
				// Graphics is disposed before the bitmap it was created from.
				if (graphicsBuffer != null)
					graphicsBuffer.Dispose();
				if (imageBuffer != null)
					imageBuffer.Dispose();
			}

			return true;
		}
	}
}
