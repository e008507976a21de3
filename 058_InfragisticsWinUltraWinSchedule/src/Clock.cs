using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Internal base clock class.
    /// </summary>
	internal class Clock
	{
		/// <summary>
		/// Default colours are read from SystemColors once, when the type is first used.
		/// </summary>
		private static Color color_am_face = SystemColors.Window;
		private static Color color_am_hands = SystemColors.WindowText;
		private static Color color_am_face_selected = SystemColors.Highlight;
		private static Color color_am_hands_selected = SystemColors.HighlightText;
		private const int DEFAULT_SIZE = 16;

		#region public methods

		/// <summary>
		/// Gets the clock image.
		/// </summary>
		public static Image GetClockImage( DateTime time, AppearanceData appearance )
		{
			Color color_face = Clock.color_am_face;
			Color color_hands = Clock.color_am_hands;

			// Only colours explicitly set on the appearance replace the defaults. This overload
			// always uses the unselected colours.
			if ( appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				color_face = appearance.BackColor;
			if ( appearance.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )	
				color_hands = appearance.ForeColor;

			return Clock.GetClockImage( time, color_face, color_hands );
		}

		/// <summary>
		/// Returns the clock image .
		/// </summary>
		public static Image GetClockImage( DateTime time )
		{
			return GetClockImage( time, DEFAULT_SIZE, color_am_face, color_am_hands );
		}

		/// <summary>
		/// Returns the clock image .
		/// </summary>
		public static Image GetClockImage( DateTime time, bool selected )
		{
			return GetClockImage( time, DEFAULT_SIZE, selected );
		}

		/// <summary>
		/// Gets the clock image.
		/// </summary>
		public static Image GetClockImage( DateTime time, Color colorAmFace, Color colorAmHands )
		{
			return GetClockImage( time, DEFAULT_SIZE, colorAmFace, colorAmHands );
		}

		/// <summary>
		/// Gets the clock image.
		/// </summary>
		public static Image GetClockImage( DateTime time, int size, bool selected )
		{
			// Selected clocks use the highlight pair. Times at or after noon swap the two colours
			// again when drawing.
			if ( ! selected )	return GetClockImage( time, size, color_am_face, color_am_hands );
			else				return GetClockImage( time, size, color_am_face_selected, color_am_hands_selected );
		}

		/// <summary>
		/// Draws a clock image showing the specified time.
		/// </summary>
		public static Image GetClockImage( DateTime time, int size, Color colorAmFace, Color colorAmHands )
		{
			// calculate multipy factor for large images
			double multi = Math.Max( size / DEFAULT_SIZE, 1 );
			// The caller owns the returned bitmap and must dispose it.
			Bitmap imageClock = new Bitmap( size, size );
			SolidBrush solidBrush = null;
			Pen pen = null;

			// Integer division comes first, so multi is 1 up to size 31, then 2 at size 32 and 3
			// at size 48. Only sizes of 32 or more draw tick lines instead of single pixels.
			Graphics graphics = Graphics.FromImage( imageClock );
			// get +- centrepoint of circle as a double
			double center = ( size / 2.0 ) - ( ( size + 1 ) % 2 ) / 2.0;

			//Decide on the background and hands colour
			if ( time.Hour < 12 )
			{
				solidBrush = Utilities.CreateSolidBrush( colorAmFace );
				pen = Utilities.CreatePen( colorAmHands );
			}
			else
			{
				solidBrush = Utilities.CreateSolidBrush( colorAmHands );
				pen = Utilities.CreatePen( colorAmFace );
			}

			// to smooth the result
			graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

			// get the background ready
			graphics.FillEllipse( solidBrush, 0, 0, (int)( center * 2 ), (int)( center * 2 ) );

			// The frame always uses the hands colour, even when the PM swap is applied.
			Pen penFrame = Utilities.CreatePen( colorAmHands, 1.0f );
			graphics.DrawEllipse( penFrame, 0, 0, (int)( center * 2 ), (int)( center * 2 ) );
			penFrame.Dispose();

			int ox, oy;
			// set offset +- position
			ox = oy = (int)center;
			// set radius
			center--;

			int x, y, dx, dy;
			double fraction;
			
			// the marks
			for ( int i = 1; i <= 12; i++ )
			{
				// i/6 * PI places 12 marks clockwise. i = 3 gives sin = 1 for the right edge, and
				// i = 12 gives 2*PI for the top. Y is subtracted because screen Y grows downward.
				fraction = i / 6.0;

				x = (int)( center * Math.Sin( fraction * Math.PI ) );
				y = (int)( center * Math.Cos( fraction * Math.PI ) );

				if ( multi > 1.5 )
				{
					// Large clocks draw each tick from radius - multi out to the radius.
					dx = (int)( ( center - multi ) * Math.Sin( fraction * Math.PI ) );
					dy = (int)( ( center - multi ) * Math.Cos( fraction * Math.PI ) );
				
					graphics.DrawLine( pen, ox + dx, oy - dy, ox + x, oy - y );
				}
				else
				{
					imageClock.SetPixel( ox + x, oy - y, pen.Color );
				}
			}
			
			// Minute / 30 * PI. For example, 15 minutes gives 0.5 * PI, which points right.
			fraction = time.Minute / 30.0;
			
			// if multi too small move down 1 so minute hand is straight
			if ( multi < 1.5 ) ox = oy = oy + 1;

			x = (int)( center * Math.Sin( fraction * Math.PI ) );
			y = (int)( center * Math.Cos( fraction * Math.PI ) );
			
			graphics.DrawLine( pen, ox, oy, ox + x, oy - y );
			
			// Hour / 6 * PI uses the 0–23 hour directly. Hour 15 gives 2.5 * PI, the same angle as
			// 3. Minutes do not move the hour hand.
			fraction = time.Hour / 6.0;

			// The hour hand is 70 % of the radius, so it is shorter than the minute hand.
			x = (int)( center * 0.7 * Math.Sin( fraction * Math.PI ) );
			y = (int)( center * 0.7 * Math.Cos( fraction * Math.PI ) );

			graphics.DrawLine( pen, ox, oy, ox + x, oy - y );
			
			// The brush and pens are disposed here, while the bitmap is returned to the caller.
			graphics.Dispose();
			solidBrush.Dispose();
			pen.Dispose();

			return imageClock;
		}
		#endregion		
	}
}
