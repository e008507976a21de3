using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// Element that displays the current time indicator within the time slot descriptor area.
    /// </summary>
    public class CurrentTimeIndicatorUIElement : UIElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="CurrentTimeIndicatorUIElement"/>
        /// </summary>
        /// <param name="parent">The parent element</param>
        public CurrentTimeIndicatorUIElement( UIElement parent ) : base( parent )
        {
        }

        #endregion //Constructor		

        #region Base class overrides

        #region InitAppearance

        /// <summary>
        /// Initializes an appearance based on the element related to this object instance.
        /// </summary>
        /// <param name="appearance">The appearance object that will be initialized.</param>
        /// <param name="requestedProps">The properties being resolved by this call.</param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {		
            UltraDayView dayView = this.DayView;
            UltraCalendarLook look = dayView.CalendarLook;

            ViewStyle viewStyle = dayView.ViewStyleResolved;

            bool isOffice11 = viewStyle == ViewStyle.Office2003 && dayView.ThemesActive;
            bool isVisualStudio2005 = viewStyle == ViewStyle.VisualStudio2005 && dayView.ThemesActive;
            bool isOffice2007 = viewStyle == ViewStyle.Office2007;
            bool isStandard = viewStyle == ViewStyle.Standard;

            Outlook2007ColorSchemeCollection schemes = isOffice2007 ? look.Outlook2007ColorSchemes : null;

            #region Standard

            // The Standard style uses the base appearance only and skips every default below.
            if (isStandard)
            {
                base.InitAppearance(ref appearance, ref requestedProps);

                return;
            }

            #endregion //Standard

            // initialize BackColorAlpha for performance
            if ((requestedProps & AppearancePropFlags.BackAlpha) ==
                AppearancePropFlags.BackAlpha)
            {
                // Opaque alpha and a vertical gradient are set before the day view resolves the
                // appearance, and the flags are cleared so nothing overrides them.
                appearance.BackColorAlpha = Alpha.Opaque;
                requestedProps &= ~AppearancePropFlags.BackAlpha;
            }

			if ((requestedProps & AppearancePropFlags.BackGradientStyle) ==
				AppearancePropFlags.BackGradientStyle)
			{
				appearance.BackGradientStyle = GradientStyle.Vertical;
				requestedProps &= ~AppearancePropFlags.BackGradientStyle;
			}

            // get the base appearance and resolve it
            //
            dayView.ResolveTimeSlotDescriptorAppearance( ref appearance, ref requestedProps );
			
            // feed in the defaults
            //
            if ((requestedProps & AppearancePropFlags.BackColor) ==
                AppearancePropFlags.BackColor)
            {
                // in the 2007 view style, the main color should not be drawn so we can still
                // see the selected slots behind this element.
                if (isOffice2007)
                {
                    // In Office 2007 the fill is transparent so the selected slots behind the
                    // marker still show.
                    appearance.BackColor = Color.Transparent;
                    requestedProps &= ~AppearancePropFlags.BackColor;
                }
            }

            // ... and add in the second color in the gredient case
            //
            if ((requestedProps & AppearancePropFlags.BackColor2) ==
                AppearancePropFlags.BackColor2)
            {
                if (isVisualStudio2005)
                    appearance.BackColor2 = VisualStudio2005ColorTable.Colors.HighlightNotPressedGradientLight;

                else if (isOffice2007)
                    appearance.BackColor2 = schemes.DefaultScheme.CurrentTimeIndicatorBackColor;
                else
                {
                    // The second gradient color is derived from whatever first color was resolved
                    // above.
                    appearance.BackColor2 = Outlook2003Colors.GetTodayHeaderBackColor2(appearance.BackColor);
                }
                requestedProps &= ~AppearancePropFlags.BackColor2;
            }
            
        } 


        #endregion //InitAppearance

        #region DrawForeground

        /// <summary>
        /// Draws the foreground of the element.
        /// </summary>
        /// <param name="drawParams"><see cref="UIElementDrawParams"/></param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            Rectangle    rect     = this.RectInsideBorders;

            UltraDayView dayView = this.DayView;
            UltraCalendarLook look = dayView.CalendarLook;

            ViewStyle viewStyle = dayView.ViewStyleResolved;

            bool isOffice11 = viewStyle == ViewStyle.Office2003 && dayView.ThemesActive;
            bool isVisualStudio2005 = viewStyle == ViewStyle.VisualStudio2005 && dayView.ThemesActive;
            bool isOffice2007 = viewStyle == ViewStyle.Office2007;
            bool isStandard = viewStyle == ViewStyle.Standard;

            Outlook2007ColorSchemeCollection schemes = isOffice2007 ? look.Outlook2007ColorSchemes : null;

            // Office 2003 with themes uses its today border color, Office 2007 uses its scheme,
            // and every other case uses the Visual Studio 2005 border color.
            Pen          pen      = isOffice11
                ? Utilities.CreatePen(Outlook2003Colors.GetTodayBorderColor(isOffice11))
                : isOffice2007
                ? Utilities.CreatePen(schemes.DefaultScheme.CurrentTimeIndicatorBorderColor)
                : Utilities.CreatePen(VisualStudio2005ColorTable.Colors.ToolBorder);

            // With themes the line is drawn on the bottom row of the rectangle; without themes it
            // is drawn on the top row.
            int          rectOffset = dayView.ThemesActive ? rect.Bottom - 1 : rect.Top;

            drawParams.Graphics.DrawLine( pen,  new Point(rect.Left, rectOffset),  new Point(rect.Right-1, rectOffset) );

            // Each draw creates a new pen, so it is disposed here.
            pen.Dispose();
        }


        #endregion //DrawForeground

        #region DrawBackColor


        /// <summary>
        /// Overridden. Draws the back color and associated fill effect- this method can be overridden to customize the drawing of an element's background color.
        /// </summary>
        /// <param name="drawParams"></param>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {            

            UltraDayView dayView = this.DayView;
            ViewStyle viewStyle = dayView.ViewStyleResolved;
            bool isStandard = dayView.ViewStyleResolved == ViewStyle.Standard;

            // The Standard style draws no fill, which matches its plain appearance.
            if (isStandard == false)
                base.DrawBackColor(ref drawParams);
        }
        #endregion //DrawBackColor

        #region BorderStyle
        /// <summary>
        /// Returns the border style for the element.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.None;
            }
        }
        #endregion //BorderStyle

        #endregion //Base class overrides

        #region Public Methods

        /// <summary>
        /// Convenience method to get access to the associated DayView.
        /// </summary>
        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }

        internal bool IsViewStyleOffice2003 
		{
			get 
			{
                UltraDayView dayView = this.DayView;
                ViewStyle viewStyle = dayView.ViewStyleResolved;
                return viewStyle == ViewStyle.Office2003 && dayView.ThemesActive;
			}
		}

        internal bool IsViewStyleVisualStudio2005 
        {
            get 
            {
                UltraDayView dayView = this.DayView;
                ViewStyle viewStyle = dayView.ViewStyleResolved;
                return viewStyle == ViewStyle.VisualStudio2005 && dayView.ThemesActive;
            }
        }		

        internal bool IsViewStyleOffice2007 
        {
            get 
            {
                UltraDayView dayView = this.DayView;
                ViewStyle viewStyle = dayView.ViewStyleResolved;
                return viewStyle == ViewStyle.Office2007;
            }
        }

        #endregion //Public Methods	

    }
}
