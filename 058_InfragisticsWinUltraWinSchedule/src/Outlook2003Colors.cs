using System;
using Infragistics.Win;
using Infragistics.Win.Office2003;
using Infragistics.Win.UltraWinSchedule;

using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.Shared;


namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Colors of elements used in schedule control modeled after Outlook2003 UI.
	/// </summary>
	internal class Outlook2003Colors
	{
		private Outlook2003Colors()
		{
		}

		// in Office(Metallic), Office (Home Stead) or Office (Blue)
		private static readonly int BLUE_THEME;
		private static readonly int GREEN_THEME;
		private static readonly int SILVER_THEME;
		private static readonly int NO_THEME;

		/// <summary>
		/// The color scheme for the Silver theme.
		/// </summary>
		internal const string SilverColorScheme = "Metallic";
		/// <summary>
		/// The color scheme for the Green theme.
		/// </summary>
		internal const string GreenColorScheme = "HomeStead";
		/// <summary>
		/// The color scheme for the blue theme.
		/// </summary>
		internal const string BlueColorScheme = "NormalColor";

		/// <summary>
		/// Theme indexes are fixed here; NO_THEME is the value that IsThemeActive tests against.
		/// </summary>
		static Outlook2003Colors()
		{
			BLUE_THEME = 0;
			GREEN_THEME = 1;
			SILVER_THEME = 2;
			NO_THEME = 3;
		}

		#region CombineRgbColors
		/// <summary>
		/// Combines two colors using the specified weight for each.
		/// </summary>
		/// <param name="color1">The first color.</param>
		/// <param name="percent1">The weight of the first color.</param>
		/// <param name="color2">The second color.</param>
		/// <param name="percent2">The weight of the second color.</param>
		/// <returns>The combined color.</returns>
		private static Color CombineRgbColors(Color color1, decimal percent1, Color color2, decimal percent2)
		{
			// The third colour is Color.Empty with zero weight, so it adds nothing.
			return CombineRgbColors(color1, percent1, color2, percent2, Color.Empty, decimal.Zero);
		}
		#endregion //CombineRgbColors	
	
		#region CombineRgbColors

		private static Color CombineRgbColors(Color color1, decimal percent1, Color color2, decimal percent2,
			Color color3, decimal percent3)
		{
			// Each weight is clamped to 0..1 before mixing.
			if (percent1 < decimal.Zero)
				percent1 = 0;
			else if (percent1 > decimal.One)
				percent1 = decimal.One;

			if (percent2 < decimal.Zero)
				percent2 = 0;
			else if (percent2 > decimal.One)
				percent2 = decimal.One;

			if (percent3 < decimal.Zero)
				percent3 = 0;
			else if (percent3 > decimal.One)
				percent3 = decimal.One;

			// Weights are not normalised, so sums above 1 can overflow 255 and are clamped below.
			// With 0.5 and 0.5, R values 200 and 100 give 150.
			int r = (int)((decimal)color1.R * percent1 + (decimal)color2.R * percent2 + (decimal)color3.R * percent3);
			int g = (int)((decimal)color1.G * percent1 + (decimal)color2.G * percent2 + (decimal)color3.G * percent3);
			int b = (int)((decimal)color1.B * percent1 + (decimal)color2.B * percent2 + (decimal)color3.B * percent3);

			if (r < 0)
				r = 0;
			else if (r > 255)
				r = 255;

			if (g < 0)
				g = 0;
			else if (g > 255)
				g = 255;

			if (b < 0)
				b = 0;
			else if (b > 255)
				b = 255;

			return Color.FromArgb(r, g, b);
		} 
		#endregion //CombineRgbColors
	
		public static Color WorkingHourTimeSlotBackColor
		{
			get
			{
				return Color.FromArgb(255, 255, 213);
			}
		}

		public static Color NonWorkingHourTimeSlotBackColor
		{
			get
			{
				return Color.FromArgb(255, 244, 188);
			}
		}

		public static Color WorkingHourTimeSlotBorderColor
		{
			get
			{
				return Color.FromArgb(246, 219, 162);
			}
		}

		public static Color NonWorkingHourTimeSlotBorderColor
		{
			get
			{
				return Color.FromArgb(234, 208, 152);
			}
		}

		private static int CurrentThemeIndex
		{
			get
			{
				// A theme counts only when both the application and its controls are themed and a
				// theme name is present.
				if (XPThemes.IsAppThemed && XPThemes.AppControlsThemeThemed)
				{
					if (null != XPThemes.CurrentThemeName)
					{
						if (XPThemes.CurrentThemeName.Length > 0)
						{
							string colorScheme = XPThemes.CurrentThemeName;

							// Any scheme other than HomeStead or Metallic falls back to the blue
							// theme.
							if (GreenColorScheme.Equals(colorScheme))
								return GREEN_THEME;
							else if (SilverColorScheme.Equals(colorScheme))
								return SILVER_THEME;
							else
								return BLUE_THEME;
						}
					}
				}

				return NO_THEME;
			}
		}

		private static bool IsThemeActive
		{
			get
			{
				return !(CurrentThemeIndex == NO_THEME);
			}
		}

		public static Color GetTodayHeaderBackColor2( Color backColor )
		{
			if ( IsThemeActive )
			{
				Color baseColor = Color.FromArgb( 221, 176, 69 );

				// Compute the exact brightness amount so we can make sure
				// that the calculation doesn't get out of range and clip the result.
				//
				double resultR = backColor.R > 0 ? 255 / backColor.R * 30 : 30;
				double resultG = backColor.G > 0 ? 255 / backColor.G * 30 : 30;
				double resultB = backColor.B > 0 ? 255 / backColor.B * 30 : 30;

				int r = Math.Min( (int)(baseColor.R + resultR), 255 );
				int g = Math.Min( (int)(baseColor.G + resultG), 255 );
				int b = Math.Min( (int)(baseColor.B + resultB), 255 );

				return Color.FromArgb( r, g, b );
			}
			else
			{
				return SystemColors.Control;
			}
		}


		/// <summary>
		/// Returns the border color of the intra-hour time slots for the specified even-hour border color.
		/// </summary>
		/// <param name="evenHourBorderColor">The border color of the even-hour time slots.</param>
		/// <returns>The border color of the intra-hour time slots.</returns>
		public static Color GetIntraHourTimeSlotBorderColor( Color evenHourBorderColor )
		{
			// Known even-hour border colours map to fixed lighter intra-hour colours; anything
			// else is lightened by scaling below.
			if (evenHourBorderColor.R == 186 && evenHourBorderColor.G == 209 && evenHourBorderColor.B == 162)
				return Color.FromArgb( 205, 228, 180);
			else if (evenHourBorderColor.R == 140 && evenHourBorderColor.G == 180 && evenHourBorderColor.B == 104)
				return Color.FromArgb( 168, 203, 138 );
			else if (evenHourBorderColor.R == 161 && evenHourBorderColor.G == 175 && evenHourBorderColor.B == 204)
				return Color.FromArgb( 193, 201, 219 );
			else if (evenHourBorderColor.R == 97 && evenHourBorderColor.G == 116 && evenHourBorderColor.B == 152)
				return Color.FromArgb( 128, 147, 181 );
			else if (evenHourBorderColor.R == 197 && evenHourBorderColor.G == 163 && evenHourBorderColor.B == 171)
				return Color.FromArgb( 218, 189, 199 );
			else if (evenHourBorderColor.R == 156 && evenHourBorderColor.G == 101 && evenHourBorderColor.B == 122)
				return Color.FromArgb( 180, 124, 149 );
			else if (evenHourBorderColor.R == 145 && evenHourBorderColor.G == 182 && evenHourBorderColor.B == 173)
				return Color.FromArgb( 174, 202, 195 );
			else if (evenHourBorderColor.R == 84 && evenHourBorderColor.G == 142 && evenHourBorderColor.B == 128)
				return Color.FromArgb( 123, 168, 156 );
			else if (evenHourBorderColor.R == 225 && evenHourBorderColor.G == 166 && evenHourBorderColor.B == 118)
				return Color.FromArgb( 238, 196, 163 );
			else if (evenHourBorderColor.R == 202 && evenHourBorderColor.G == 131 && evenHourBorderColor.B == 71)
				return Color.FromArgb( 235, 167, 113 );
			else if (evenHourBorderColor.R == 222 && evenHourBorderColor.G == 164 && evenHourBorderColor.B == 166)
				return Color.FromArgb( 233, 187, 189 );
			else if (evenHourBorderColor.R == 179 && evenHourBorderColor.G == 100 && evenHourBorderColor.B == 101)
				return Color.FromArgb( 210, 129, 131 );
			else if (evenHourBorderColor.R == 172 && evenHourBorderColor.G == 181 && evenHourBorderColor.B == 169)
				return Color.FromArgb( 196, 207, 191 );
			else if (evenHourBorderColor.R == 102 && evenHourBorderColor.G == 100 && evenHourBorderColor.B == 89)
				return Color.FromArgb( 129, 138, 122 );
			else if (evenHourBorderColor.R == 84 && evenHourBorderColor.G == 203 && evenHourBorderColor.B == 204)
				return Color.FromArgb( 144, 226, 227 );
			else if (evenHourBorderColor.R == 0 && evenHourBorderColor.G == 151 && evenHourBorderColor.B == 153)
				return Color.FromArgb( 0, 186, 187 );
			else if (evenHourBorderColor.R == 185 && evenHourBorderColor.G == 169 && evenHourBorderColor.B == 216)
				return Color.FromArgb( 210, 199, 230 );
			else if (evenHourBorderColor.R == 118 && evenHourBorderColor.G == 99 && evenHourBorderColor.B == 155)
				return Color.FromArgb( 155, 136, 194 );
			else if (evenHourBorderColor.R == 177 && evenHourBorderColor.G == 177 && evenHourBorderColor.B == 177)
				return Color.FromArgb( 204, 204, 204 );
			else if (evenHourBorderColor.R == 121 && evenHourBorderColor.G == 121 && evenHourBorderColor.B == 121)
				return Color.FromArgb( 189, 189, 189 );
			else
			{
				// Blue is scaled most, so the result shifts toward blue; an R of 100 gives
				// (int)103.5 = 103. Each channel is capped at 255.
				int r = (int)(evenHourBorderColor.R * 1.035f);
				int g = (int)(evenHourBorderColor.G * 1.09f);
				int b = (int)(evenHourBorderColor.B * 1.19f);

				r = Math.Min( r, 255 );
				g = Math.Min( g, 255 );
				b = Math.Min( b, 255 );

				return Color.FromArgb( r, g, b);
			}
		}

		/// <summary>
		/// Returns selected day back color based upon current color scheme.
		/// </summary>
		/// <param name="supportThemes">Indicates whether skinning support is enabled.</param>
		/// <returns>Selected day back color based upon current color scheme.</returns>
		public static Color GetSelectedDayBackColor( bool supportThemes )
		{				
			// The non-short-circuit & still evaluates IsThemeActive when supportThemes is false.
			if ( IsThemeActive & supportThemes )
				return Office2003Colors.OutlookNavPaneSelectedGroupHeaderGradientLight;
			else
				return XPItemColor.HighlightStateToolPressed;				
		}

		/// <summary>
		/// Returns color of the month header based upon current color scheme;
		/// </summary>
		/// <param name="supportThemes">Indicates whether skinning support is enabled.</param>
		/// <returns>Color of the month header.</returns>
		public static Color GetMonthHeaderColor( bool supportThemes )
		{			
			if ( IsThemeActive & supportThemes )
				return Office2003Colors.DockAreaGradientDark;
			else
				return SystemColors.Control;				
		}

		public static Color GetTodayBorderColor( bool supportThemes )
		{
			if ( IsThemeActive & supportThemes )
				return  Color.FromArgb( 187, 85, 3 );
			else
				return SystemColors.Highlight;
		}
	}
}
