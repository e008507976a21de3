using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Scheme of colros used to customize the appearance of Outlook2007 calendar look in the UltraWinSchedule control
	/// </summary>
	public sealed class Outlook2007ColorScheme
	{
		/// <summary>
		/// Initializes a new <see cref="Outlook2007ColorScheme"/>.
		/// </summary>
		/// <param name="baseColor">Base color of this scheme.</param>
		public Outlook2007ColorScheme(Color baseColor) 
		{
			this.baseColor = baseColor;
		}


		internal Outlook2007ColorScheme(Color baseColor, bool isBlackOrSilverScheme) 
		{
			this.baseColor = baseColor;
            this.isBlackOrSilverScheme = isBlackOrSilverScheme;

		}

		/// <summary>
		/// Returns the base color of this scheme.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This base color along with <see cref="Outlook2007ColorSchemeCollection.SupportedColors"/> is used to generate a complete color scheme for the calendar.
		/// </para>
		/// </remarks>
		public Color BaseColor
		{
			get
			{
				return this.baseColor;
			}
		}

		#region Generated colors

		#region Control

		/// <summary>
		/// Returns the control back color
		/// </summary>
		public Color ControlBackColor
		{
			get
			{
				// Saturation is doubled and brightness scaled by 1.3512, both relative to the base
				// colour's own HLS values, so the result keeps the base hue.
				return this.ColorFromBaseColor(2f, 1.3512f);
			}
		}

		/// <summary>
		/// Returns the control foreground color
		/// </summary>
		public Color ControlForeColor
		{
			get
			{
				// Fore colour and border colour are the same generated value, so changing the
				// border factor also changes the control text colour.
				return this.ControlBorderColor;
			}
		}

		/// <summary>
		/// Returns the control border color
		/// </summary>
		public Color ControlBorderColor
		{
			get
			{
				// A factor below 1 darkens the base colour: brightness 0.5 becomes about 0.43
				// while hue and saturation stay unchanged.
				return this.ColorFromBaseColor(0.8631f);
			}
		}
		#endregion

		#region Owner

		/// <summary>
		/// Returns the border color of an <see cref="Owner"/>.
		/// </summary>
		public Color OwnerBorderColor
		{
			get
			{
                // Both branches give 0.8214, so high contrast mode does not change this colour. It
                // equals the DayBorderColor factor, so owner borders and day borders match.
                float luminositFactor = Utilities.IsHighContrast ? 0.8214f : 0.8214f;


				return this.ColorFromBaseColor( luminositFactor );
			}
		}
		#endregion

		#region DayHeaderBorderFeatureBase
		/// <summary>
		/// Returns the current day border color.
		/// </summary>
		public Color CurrentDayBorderColor
		{
			get
			{
				// This value is fixed and does not depend on the base colour or on high contrast,
				// so every scheme shows the same current day border.
				return Color.FromArgb( 238, 147, 17 );
			}
		}

		/// <summary>
		/// Returns the current day border color for the month view multi mode.
		/// </summary>
		public Color CurrentDayBorderColorMonthViewMulti
		{
			get
			{
				// In high contrast mode a system colour is used so the border follows the user's
				// contrast theme rather than the fixed orange.
				if ( Utilities.IsHighContrast )
					 return SystemColors.ControlText;
				else return Color.FromArgb( 187, 85, 3 );
			}
		}

		/// <summary>
		/// Returns the current day header background color.
		/// </summary>
		public Color CurrentDayHeaderBackColor
		{
			get
			{
				// In high contrast mode the header uses the system active caption colour, and the
				// hot tracking colour below is derived from whichever colour is returned here.
				if ( Utilities.IsHighContrast )
					 return SystemColors.ActiveCaption;
				else return Color.FromArgb( 241, 159, 36 );
			}
		}

		/// <summary>
		/// Returns the secondary current day header background color.
		/// </summary>
		public Color CurrentDayHeaderBackColor2
		{
			get
			{
				return Color.FromArgb( 246, 197, 95 );
			}
		}

		/// <summary>
		/// Returns the current day header background color when the header is displayed in tracking highlight.
		/// </summary>
		public Color CurrentDayHotTrackingHeaderBackColor
		{
			get
			{
				// Derived from CurrentDayHeaderBackColor, so the high contrast substitution also
				// applies to the hot tracking shade.
				Color baseColor = CurrentDayHeaderBackColor;

				// convert it to its hue lum saturation
				float hue	   = baseColor.GetHue();
				float saturation = baseColor.GetSaturation();
				float lum		= baseColor.GetBrightness ();
 
				//adjust teh lum by 12.5%
				lum *= 1.125f;

				baseColor = XPItemColor.ColorFromHLS( hue, lum, saturation );

				return baseColor;
			}
		}

		/// <summary>
		/// Returns the secondary current day header background color when the header is displayed in tracking highlight.
		/// </summary>
		public Color CurrentDayHotTrackingHeaderBackColor2
		{
			get
			{

				// Unlike the primary colour, this base is fixed and has no high contrast branch.
				Color baseColor = CurrentDayHeaderBackColor2;

				// convert it to its hue lum saturation
				float hue	   = baseColor.GetHue();
				float saturation = baseColor.GetSaturation();
				float lum		= baseColor.GetBrightness ();
 
				//adjust teh lum by 12.5%
				lum *= 1.125f;

				baseColor = XPItemColor.ColorFromHLS( hue, lum, saturation );

				return baseColor;
			}
		}

		/// <summary>
		/// Returns the color to use to draw the border of a date header.
		/// </summary>
		public Color DayHeaderBorderColor
		{
			get
			{
				return this.BaseColor;
			}
		}
		#endregion

		#region DayHeaderBorderFeatureBase, WeekHeaderBorderFeatureBase

		/// <summary>
		/// Returns the color to use to draw the border around a day or a week
		/// </summary>
		public Color DayBorderColor
		{
			get
			{
				return this.ColorFromBaseColor(0.8214f);
			}
		}
		#endregion

		#region DayHeaderBorderFeatureBase, DayAreaFeatureBase

		/// <summary>
		/// Returns the back color of before and after month dates of days.
		/// </summary>
		public Color AlternateMonthDayBackColor
		{
			get
			{
				// Factor 1.0952 lightens the base slightly. Several other properties return this
				// value, so a change here also changes time slot hour borders and the all day area
				// background.
				return this.ColorFromBaseColor(1.0952f);
			}
		}
		#endregion

		#region DayAreaFeatureBase
		/// <summary>
		/// Returns the day area background color.
		/// </summary>
		public Color DayBackColor
		{
			get
			{
				return Color.White;
			}
		}

		/// <summary>
		/// Returns the background color of selected dates in the month view single mode.
		/// </summary>
		public Color SelectedDayBackColorMonthViewSingle
		{
			get
			{
				// This colour is also returned for non working hour slots and working hour minute
				// borders, so those three stay the same colour.
				return this.ColorFromBaseColor(1.3333f);
			}
		}

		/// <summary>
		/// Returns the background color of selected dates in the month view multiple mode.
		/// </summary>
		public Color SelectedDayBackColorMonthViewMulti
		{
			get
			{
				return Color.FromArgb(251, 200, 79);
			}
		}
		#endregion

		#region DayHeaderOwnerBackgroundUIElement

        /// <summary>
        /// Returns the forecolor of an owner's name displayed in the day/week header.
        /// </summary>
        public Color OwnerForeColor
		{
			get
			{
                return Color.Black;
			}
		}


		/// <summary>
		/// Returns the stroke color used for mid month day header when the calendar is in month view multi mode.
		/// </summary>
		public Color DayOfWeekHeaderBorderColorMonthViewMulti
		{
			get
			{

				// Saturation is doubled here, so colours with low saturation change only a little.
				// A grey base stays grey because its saturation is zero.
				return this.ColorFromBaseColor(2f, 1.1429f);
			}
		}
		#endregion

		#region DayHeaderPrimaryBackgroundUIElement, WeekHeaderPrimaryBackgroundUIElement
		/// <summary>
		/// Returns the primary background color to use to display dates and weeks when they are not highlighted.
		/// </summary>
		public Color HeaderBackColor
		{
			get
			{
				return this.ColorFromBaseColor(1.2024f);
			}
		}

		/// <summary>
		/// Returns the primary background color to use to display dates and weeks when they are not highlighted.
		/// </summary>
		public Color HeaderBackColor2
		{
			get
			{
				return this.ColorFromBaseColor(1.3274f);
			}
		}
		#endregion

		#region DayHeaderPrimaryHotTrackingBackgroundUIElement, WeekHeaderPrimaryHotTrackingBackgroundUIElement
		
		/// <summary>
		/// Returns the primary background color to use to display dates and weeks when they are highlighted.
		/// </summary>
		public Color HotTrackingHeaderBackColor
		{
			get
			{
				return this.ColorFromBaseColor(1.2679f);
			}
		}

		/// <summary>
		/// Returns the secondary background color to use to display dates and weeks when they are highlighted.
		/// </summary>
		public Color HotTrackingHeaderBackColor2
		{
			get
			{
				return this.ColorFromBaseColor(1.3512f);
			}
		}
		#endregion

		#region WeekHeaderArea

		/// <summary>
		/// Returns the forecolor of week header text.
		/// </summary>
		public Color WeekHeaderForeColor
		{
			get
			{
				return Color.Black;
			}
		}

		/// <summary>
		/// Returns the border color to use to draw the border around a week.
		/// </summary>
		public Color WeekHeaderBorderColor
		{
			get
			{
				return this.DayBorderColor;
			}
		}
		#endregion

		#region MonthHeaderAreaFeature

		/// <summary>
		/// Returns the background color of the month header (the month and year labels and arrows).
		/// </summary>
		public Color MonthHeaderBackColor
		{
			get
			{
				// Doubling saturation can push it past 1.0 for saturated bases. The result then
				// depends on how ColorFromHLS handles values out of range.
				return this.ColorFromBaseColor(2f, 1.25f);
			}
		}

		/// <summary>
		/// Returns the forecolor of the month scroll buttons in the month header.
		/// </summary>
		public Color MonthHeaderScrollButtonForeColor
		{
			get
			{
                    // This is the only place where saturation is scaled by a factor other than 1
                    // or 2.
                    return this.ColorFromBaseColor( 1.1667f, 0.9167f );

			}
		}
		#endregion

		#region DayAreaPrimaryBackgroundUIElement

		/// <summary>
		/// Returns the background color to use to display working hours in day and week views.
		/// </summary>
		public Color WorkingHourTimeSlotBackColor
		{
			get
			{
				return this.DayBackColor;
			}
		}

		/// <summary>
		/// Returns the back color to use to display non working hours in day and week views.
		/// </summary>
		public Color NonWorkingHourTimeSlotBackColor
		{
			get
			{
				return this.SelectedDayBackColorMonthViewSingle;
			}
		}

		/// <summary>
		/// Returns the back color to use to display selected cells in day and week views.
		/// </summary>
		public Color SelectedTimeSlotBackColor
		{
			get
			{
				// Factor 0.4583 roughly halves the brightness, giving a dark selection colour.
				// Selected all day space reuses this value.
				return this.ColorFromBaseColor(0.4583f);
			}
		}
		#endregion

		#region TimeSlotPrimaryAreaFeatureBase

		/// <summary>
		/// Returns the border color to use to draw time slots in day and week views.
		/// </summary>
		public Color TimeSlotHourBorderColor
		{
			get
			{
				return this.AlternateMonthDayBackColor;
			}
		}

		/// <summary>
		/// Returns the border color to use to draw minutes of working hours in day and week views.
		/// </summary>
		public Color WorkingHourTimeSlotMinuteBorderColor
		{
			get
			{
				return this.SelectedDayBackColorMonthViewSingle;
			}
		}

		/// <summary>
		/// Returns the border color to use to draw minutes of non working hours day and week views.
		/// </summary>
		public Color NonWorkingHourTimeSlotMinuteBorderColor
		{
			get
			{
				return this.ColorFromBaseColor(1.2738f);
			}
		}
		#endregion

		#region AllDayEventAreaFeatureBase
		/// <summary>
		/// Returns the background color of the empty space in owner's all day event area.
		/// </summary>
		public Color AllDayEventAreaBackColor
		{
			get
			{
				return this.AlternateMonthDayBackColor;
			}
		}
		#endregion

		#region AllDayEventAreaSelectedItemsUIElement
		/// <summary>
		/// Returns the background color to use to draw the selected empty space in owner's all day event area.
		/// </summary>
		public Color SelectedAllDayEventAreaBackColor
		{
			get
			{
				return this.SelectedTimeSlotBackColor;
			}
		}
		#endregion

		#region OwnerHeaderPrimaryBackgroundUIElement
		/// <summary>
		/// Returns the primary background color to use to display the header of an <see cref="Owner"/>.
		/// </summary>
		public Color OwnerHeaderBackColor
		{
			get
			{
				return this.ColorFromBaseColor(1.1786f);
			}
		}

		/// <summary>
		/// Returns the secondary background color to use to display the header of an <see cref="Owner"/>.
		/// </summary>
		public Color OwnerHeaderBackColor2
		{
			get
			{
				// The secondary owner header colour is the raw base colour, with no HLS change, so
				// it matches DayHeaderBorderColor.
				return this.BaseColor;
			}
		}
		#endregion

		#region AppointmentAreaBackgroundFeature

		/// <summary>
		/// Returns the primary background color to use to display an appointment in day and week views.
		/// </summary>
		public Color AppointmentBackColor
		{
			get
			{
				return Color.White;
			}
		}

		/// <summary>
		/// Returns the secondary background color to use to display an appointment in day and week views.
		/// </summary>
		public Color AppointmentBackColor2
		{
			get
			{
				return this.ColorFromBaseColor(1.1845f);
			}
		}
		#endregion

		#region AppointmentAreaBackgroundFeature, AllDayEventAreaFeatureBase
		
		/// <summary>
		/// Returns the border color to use to draw the border around an appointment.
		/// </summary>
		public Color AppointmentBorderColor
		{
			get
			{
				return this.DayBorderColor;
			}
		}
		#endregion

		#region DayHeaderBorderFeatureBase, DayAreaFeatureBase(<see cref="CalendarLook.AlphaBlendMode"/> is <see cref="AlphaBlendMode.Disabled"/>)

		/// <summary>
		/// Returns the background color to use to draw current time indicator.
		/// </summary>
		public Color CurrentTimeIndicatorBackColor
		{
			get
			{
				return System.Drawing.Color.FromArgb( 247, 202, 95 );
			}
		}

		/// <summary>
		/// Returns the border color to use to draw current time indicator.
		/// </summary>
		public Color CurrentTimeIndicatorBorderColor
		{
			get
			{
				// Reuses the month view multi border, so in high contrast mode the time indicator
				// border also becomes ControlText.
				return CurrentDayBorderColorMonthViewMulti;
			}
		}
		#endregion

		#region DayHeaderBorderFeatureBase,  DayAreaFeatureBase(<see cref="CalendarLook.AlphaBlendMode"/> is <see cref="AlphaBlendMode.Disabled"/>),
					//WeekHeaderPrimaryBackgroundUIElement, DayHeaderHolidayBackgroundUIElement
		/// <summary>
		/// Returns the holiday background color
		/// </summary>
		/// <see href="CalendarLook.HolidayView"/>
		public Color HolidayBackColor
		{
			get
			{
				return Color.FromArgb( 255, 246, 206 );
			}
		}

		/// <summary>
		/// Returns the holiday secondary background color
		/// </summary>
		/// <see href="CalendarLook.HolidayView"/>
		public Color HolidayBackColor2
		{
			get
			{
				return Color.FromArgb( 250, 205, 110 );
			}
		}

		/// <summary>
		/// Returns the color used to draw the holiday borders
		/// </summary>
		/// <see href="CalendarLook.HolidayView"/>
		public Color HolidayBorderColor
		{
			get
			{
				return Color.FromArgb( 180, 128, 2 );
			}
		}
		#endregion

		/// <summary>
		/// Returns the color of the "<font face="Microsoft Sans Serif" size="+1.5">c</font>" symbol displayed in day/appointment areas.
		/// </summary>
		public Color ClickToAddIndicatorForeColor
		{
			get
			{
				return this.ColorFromBaseColor(0.9107f);
			}
		}

		#endregion
		#region Private Methods
		/// <summary>
		/// Shortcut for changing brightness only. Saturation factor 1 keeps the base saturation.
		/// </summary>
		private Color ColorFromBaseColor( float luminosityFactor )
		{
			return this.ColorFromBaseColor( 1f, luminosityFactor );
		}

		/// <summary>
		/// Every scheme colour derived from the base comes from here: take HLS from the base
		/// colour, scale saturation and brightness, and keep the hue. Example: brightness 0.70
		/// times 1.2024 gives about 0.84. Nothing here limits the products to 0..1, so ColorFromHLS
		/// receives them as they are.
		/// </summary>
		private Color ColorFromBaseColor( float saturationFactor, float luminosityFactor )
		{
			Color baseColor = this.BaseColor;
			float baseHue		= baseColor.GetHue();
			float baseSaturation = baseColor.GetSaturation();
			float baseBrightness	= baseColor.GetBrightness();

			baseSaturation *= saturationFactor;
            baseBrightness *= luminosityFactor;
            
			Color color = XPItemColor.ColorFromHLS( (float)baseHue, (float)baseBrightness, (float)baseSaturation );

			return color;
		}
		#endregion

		#region Private Members
		/// <summary>
		/// BaseColor is set only in the constructors and nothing changes it afterwards, so each
		/// generated property depends only on this value and its factor.
		/// </summary>
		private Color		baseColor = Color.Empty;
        private bool        isBlackOrSilverScheme = false;
		#endregion
	}

	/// <summary>
	/// A collection of <see cref="Outlook2007ColorScheme"/> objects.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// Each item in this collection contains a full color scheme generated using a base color. Only one scheme can be used
	/// to display an appointment at a time.
	/// </para>
	/// <para class="body">
	/// If any item in this collection is set to be available for auto assignment (See <see cref="AllowAutoAssignment"/>), it will
	/// be used (along with the color scheme <see cref="Outlook2007ColorScheme.Owner"/>) to generate one for each <see cref="Owner"/>.
	/// </para>
	/// </remarks>
	public class Outlook2007ColorSchemeCollection : CollectionBase
	{	
		#region Fields
		/// <summary>
		/// The order matters. An index into this array also indexes the cached schemes, the auto
		/// assignment flags and the round robin assignment order, and the blue and black constants
		/// point into it. Inserting or reordering entries changes which scheme each index refers
		/// to.
		/// </summary>
		internal static Color[]							baseColors = new Color[]{ Color.FromArgb( 141, 174, 217 ),	// baseColor0
																							Color.FromArgb( 156, 191, 139 ),	// baseColor1
																							Color.FromArgb( 209, 149, 170 ),   // baseColor2
																							Color.FromArgb( 176, 182, 190 ),   // baseColor3
																							Color.FromArgb( 140, 191, 192 ),   // baseColor4
																							Color.FromArgb( 140, 140, 215 ),   // baseColor5
																							Color.FromArgb( 141, 193, 157 ),   // baseColor6
																							Color.FromArgb( 211, 150, 150 ),   // baseColor7
																							Color.FromArgb( 186, 186, 137 ),   // baseColor8
																							Color.FromArgb( 174, 153, 216 ),   // baseColor9
																							Color.FromArgb( 195, 176, 141 ),   // baseColor10	
																							Color.FromArgb( 139, 191, 174 ),   // baseColor11	
																							Color.FromArgb( 144, 182, 200 ),   // baseColor12	
																							Color.FromArgb( 255, 223, 134 ),   // baseColor13	
																							Color.FromArgb( 150, 169, 209 )	// baseColor14
																							};

		// remember schemes if they are generated implicitly just because they are accessed 
		// through the indexer.
		private static Outlook2007ColorScheme[]	schemes = new Outlook2007ColorScheme[ baseColors.Length ];

		/// <summary>
		/// Index of the base colour used for the fallback DefaultColorScheme and returned by
		/// BaseColorBlue.
		/// </summary>
		private const int baseColorIndexBlue = 0;
		/// <summary>
		/// BaseColorBlack and BaseColorSilver both read this index, so they return the same colour.
		/// </summary>
		private const int baseColorIndexBlack = 3;
		private UltraCalendarLook			calendarLook = null;		
		private static Outlook2007ColorScheme defaultColorScheme = null;

		/// <summary>
		/// One flag per base colour, in the same order as baseColors. It is set per collection, so
		/// each calendar look has its own flags.
		/// </summary>
		private bool[]						availableSchemes = new bool[ Outlook2007ColorSchemeCollection.baseColors.Length ];
#endregion //Fields
		#region Constructors/Destructor
		internal Outlook2007ColorSchemeCollection( UltraCalendarLook calendarLook )
		{
			this.calendarLook = calendarLook;
			this.calendarLook.Disposed += new EventHandler( this.OnCalendarLookDisposed );

			// Every scheme starts out allowed for auto assignment.
			for ( int i = 0; i < this.availableSchemes.Length; i++ )
			{
				this.availableSchemes[i] = true;
			}
		}
		#endregion //Constructors/Destructor

		#region Event Handlers
		private void OnCalendarLookDisposed(object sender, EventArgs e)
		{

			// Only unhooks the handler. calendarLook is still referenced afterwards.
			this.calendarLook.Disposed -= new EventHandler( this.OnCalendarLookDisposed );
		}
		#endregion //Event Handlers

		#region Public Properties

		#region DefaultScheme

		/// <summary>
		/// Returns the default scheme (the blue one), which the views use where no owner gives a scheme.
		/// <seealso cref="BaseColorBlue"/></seealso>
		/// </summary>
		public Outlook2007ColorScheme DefaultScheme
		{
			get
			{
				return Outlook2007ColorSchemeCollection.DefaultColorScheme;
			}
		}
		#endregion //DefaultScheme

		#region SupportedColors

		/// <summary>
		/// Returns a <see cref="System.Drawing.Color"/> array of all the 14 supported base colors.
		/// </summary>
		public Color[] SupportedColors
		{
			get
			{
				// Returns the shared static array itself, so writing to an element changes the
				// base colours for every collection and the manager.
				return Outlook2007ColorSchemeCollection.baseColors;
			}
		}
		#endregion //SupportedColors		
	
		#region BaseColorBlue

		/// <summary>
		/// Returns the blue base color.
		/// </summary>
		public Color BaseColorBlue
		{
			get
			{
				return Outlook2007ColorSchemeCollection.baseColors[ Outlook2007ColorSchemeCollection.baseColorIndexBlue ];
			}
		}
		#endregion //BaseColorBlue

		#region BaseColorBlack
		/// <summary>
		/// Returns the black base color.
		/// </summary>
		public Color BaseColorBlack
		{
			get
			{
				return Outlook2007ColorSchemeCollection.baseColors[ Outlook2007ColorSchemeCollection.baseColorIndexBlack ];
			}
		}
		#endregion //BaseColorBlack

		#region BaseColorSilver
		/// <summary>
		/// Returns the silver base color.
		/// </summary>
		public Color BaseColorSilver
		{
			get
			{
                    // Uses the black index, so the scheme treated as silver in the indexer is the
                    // same one as black.
                    return Outlook2007ColorSchemeCollection.baseColors[baseColorIndexBlack];
			}
		}
		#endregion //BaseColorSilver

		#region Indexer

		/// <summary>
		/// Returns a <see cref="Outlook2007ColorScheme"/> for the specified base color.
		/// </summary>
		/// <param name="baseColor">The base color.</param>
		/// <returns>
		/// Return a <see cref="Outlook2007ColorScheme"/> if the base color is supported; otherwise null.
		/// </returns>
		public Outlook2007ColorScheme this[ Color baseColor ]
		{
			get
			{
				// Lookup uses Color.Equals, which also compares the known colour and name state,
				// so an ARGB equal colour created another way may not match and gives null.
				int index = this.IndexOf( baseColor );

				if ( index < 0 )
					return null;

				// The cache is static, so all collections share one scheme object for each base
				// colour. The first caller creates it.
				Outlook2007ColorScheme[] schemes = Outlook2007ColorSchemeCollection.schemes;

				if ( schemes[index] == null )
					schemes[index] = new Outlook2007ColorScheme( baseColor, this.IndexOf(this.BaseColorSilver) == index );

				// just return the scheme
				return schemes[index];
			}
		}
		#endregion //Indexer

		#endregion //Public Properties

		#region Public Methods
		/// <summary>
		/// Removes all the <see cref="Outlook2007ColorScheme"/> elements from the collection.
		/// <remarks> This method is not supported.</remarks>
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// This method is not supported.
		/// </para>
		/// </remarks>
		/// <exception cref="NotSupportedException">This method is not supported.</exception>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		new public void Clear()
		{
			// cannot clear it, because it always returns a scheme..
			throw new NotSupportedException();
		}
		
		/// <summary>
		/// Gets the number of items in the collection.
		/// </summary>
		/// <remarks>This collection returns the total number of supported base colors.</remarks>
		new public int Count
		{
			get
			{
				// Reports the fixed number of base colours, not the CollectionBase list, which is
				// never filled.
				return Outlook2007ColorSchemeCollection.baseColors.Length;
			}
		}

		/// <summary>
		/// Returns the index of the specified scheme.
		/// </summary>
		/// <param name="baseColor">The base color used to generate a full color scheme.</param>
		/// <returns>Non-negative if the scheme was found, -1 if the scheme is not part of this collection</returns>
		public int IndexOf( Color baseColor )
		{
			Color[] supportedColors = Outlook2007ColorSchemeCollection.baseColors;

			for ( int i = 0; i < supportedColors.Length; i++ )
			{
				// The first match wins. The array holds no duplicate colours, so each colour has
				// exactly one index.
				if ( supportedColors[i].Equals( baseColor ) )					
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Determines whether the specified color scheme is part of this collection.
		/// </summary>
		/// <param name="baseColor">The base color to look for. </param>
		/// <returns>true if the color scheme is part of this collection; otherwise,false.</returns>
		public bool Exists( Color baseColor )
		{
			return this.IndexOf( baseColor ) >= 0;
		}

		/// <summary>
		/// Allows auto assignment of the specified color scheme.
		/// </summary>
		/// <param name="baseColor">The base color used to generate a full color scheme.</param>
		/// <exception cref="ArgumentOutOfRangeException"> if <paramref name="baseColor"/> is not part of collection.</exception>
		/// <remarks>
		/// <para class="body">
		/// Only one color scheme can be used to display an appointment. If any color scheme is allowed for auto assignment, 
		/// it will be used (along with the color scheme <see cref="Owner.Outlook2007ColorScheme"/>) to generate one for every owner. 
		/// Previously set setting can be overridden by using <see cref="DisallowAutoAssignment"/> method.
		/// </para>
		/// </remarks>
		public void AllowAutoAssignment( Color baseColor )
		{
			this.AllowAutoAssignmentHelper( baseColor, true );
		}


		/// <summary>
		/// Do not allow auto assignment of the specified color scheme
		/// </summary>
		/// <param name="baseColor">The base color used to generate a full color scheme.</param>
		/// <exception cref="ArgumentOutOfRangeException"> if <paramref name="baseColor"/> is not part of collection.</exception>
		public void DisallowAutoAssignment( Color baseColor )
		{
			this.AllowAutoAssignmentHelper( baseColor, false );
		}

		private void AllowAutoAssignmentHelper( Color baseColor, bool allow )
		{
			int index = this.IndexOf( baseColor );

			if ( index == -1 )
				throw new ArgumentOutOfRangeException( "baseColor", SR.GetString("Outlook2007COlorSchemeCollection_BaseColorNotFound", baseColor.Name ) );

			// Refresh runs only when the flag really changes, so repeating the same call does not
			// raise OnOutlook2007ColorSchemeCollectionChange.
			bool isRefreshRequired = this.availableSchemes[index] == allow ? false : true;

			if ( isRefreshRequired )
			{
				this.availableSchemes[index] = allow;
				// Notified after the flag is updated, so handlers that read
				// IsAvailableForAutoAssignment see the new value.
				this.calendarLook.OnOutlook2007ColorSchemeCollectionChange();
			}
		}

		/// <summary>
		/// Determines whether the specified color scheme is available for auto assignment.
		/// </summary>
		/// <param name="baseColor">The base color.</param>
		/// <returns>true if yes, false otherwise.</returns>
		/// <exception cref="ArgumentOutOfRangeException"> if <paramref name="baseColor"/> is not part of collection.</exception>
		public bool IsAvailableForAutoAssignment( Color baseColor )
		{
			int index = this.IndexOf( baseColor );

			if ( index == -1 )
				throw new ArgumentOutOfRangeException( "baseColor", SR.GetString("Outlook2007COlorSchemeCollection_BaseColorNotFound", baseColor.Name ) );

			return this.availableSchemes[index];
		}
		#endregion //Public Methods

		#region Internal Properties For Last Resort

		internal static Outlook2007ColorScheme DefaultColorScheme
		{
			get
			{
				// Built from the blue base without the cached array, so it is a separate instance
				// from this[BaseColorBlue].
				if ( Outlook2007ColorSchemeCollection.defaultColorScheme == null )
					Outlook2007ColorSchemeCollection.defaultColorScheme = new Outlook2007ColorScheme( Outlook2007ColorSchemeCollection.baseColors[ Outlook2007ColorSchemeCollection.baseColorIndexBlue ] );

				return Outlook2007ColorSchemeCollection.defaultColorScheme;
			}
		}
	
		#endregion //Internal Properties For Last Resort

	}
}
