using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>Colors of themed items, worked out from the system colors.</summary>
	public static class XPItemColor
	{
		/// <summary>The color of hue <paramref name="hue"/> (degrees), luminance and saturation (0 to 1; beyond is clamped).</summary>
		public static Color ColorFromHLS( float hue, float luminance, float saturation )
		{
			float l = Math.Max( 0f, Math.Min( 1f, luminance ) );
			float s = Math.Max( 0f, Math.Min( 1f, saturation ) );

			if ( s == 0f )
			{
				int gray = (int)Math.Round( l * 255f );
				return Color.FromArgb( gray, gray, gray );
			}

			float q = l < 0.5f ? l * ( 1f + s ) : l + s - l * s;
			float p = 2f * l - q;
			float h = ( ( hue % 360f ) + 360f ) % 360f / 360f;

			return Color.FromArgb( ToByte( p, q, h + 1f / 3f ), ToByte( p, q, h ), ToByte( p, q, h - 1f / 3f ) );
		}

		private static int ToByte( float p, float q, float t )
		{
			if ( t < 0f ) t += 1f;
			if ( t > 1f ) t -= 1f;

			float value;
			if ( t < 1f / 6f )
				value = p + ( q - p ) * 6f * t;
			else if ( t < 0.5f )
				value = q;
			else if ( t < 2f / 3f )
				value = p + ( q - p ) * ( 2f / 3f - t ) * 6f;
			else
				value = p;

			return (int)Math.Round( Math.Max( 0f, Math.Min( 1f, value ) ) * 255f );
		}

		/// <summary>The highlight of a pressed tool: the system highlight, lightened halfway to the window color.</summary>
		public static Color HighlightStateToolPressed
		{
			get { return Blend( SystemColors.Highlight, SystemColors.Window, 0.5f ); }
		}

		internal static Color Blend( Color color, Color with, float amount )
		{
			return Color.FromArgb(
				(int)Math.Round( color.R + ( with.R - color.R ) * amount ),
				(int)Math.Round( color.G + ( with.G - color.G ) * amount ),
				(int)Math.Round( color.B + ( with.B - color.B ) * amount ) );
		}
	}
}
