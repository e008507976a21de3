using System.Drawing;
using System.Drawing.Drawing2D;

using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.DayView;


namespace Infragistics.Win.UltraWinSchedule.DayView
{
    #region AppointmentShadowUIElement
    /// <summary>
    /// UIElement for appointment shadows
    /// </summary>
    public class AppointmentShadowUIElement : UIElement
	{
		#region Member Variables
		private UIElementShadowPosition position;

        /// <summary>
        /// Depth in pixels at zoom 1; the combined shadow scales it with the zoom factor, while the
        /// single-edge shadows use it unscaled.
        /// </summary>
        internal static readonly int SHADOW_DEPTH = 5;
        /// <summary>
        /// Alpha of the non-Office2007 shadow colour, out of 255.
        /// </summary>
        internal static readonly int SHADOW_OPACITY = 72;

		#endregion Member Variables

		#region Constructor
		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="parent">parent element that will be displayed within this element</param>
		/// <param name="appointment">appointment the shadow belongs to</param>
		/// <param name="position">position the shadow should reside in the overall rectangle</param>
        public AppointmentShadowUIElement( UIElement parent, Appointment appointment, UIElementShadowPosition position )
			: base( parent )
		{
            this.Initialize( appointment, position );
		}

		#endregion //Constructor

        #region Base Overrides

        #region InitAppearance

        /// <summary>
		/// Initializes the appearance for the specified block.
		/// </summary>
        /// <param name="appearance">The resolved appearance object</param>
        /// <param name="requestedProps">A bitwise flag of which proeprties need to be resolved.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
        }

        #endregion InitAppearance

        #region DrawBackColor

        /// <summary>
        /// Paints the element's background if requested to do so (<see cref="Border3DSide"/>). This results in filling
        /// the element rectangle with the element's background color (the current color is determined by the element's current state).Note
        /// that this method does not paint scroll buttons as a scroll buttons always return Width and Height of 0.
        /// </summary>
        /// <param name="drawParams">Element draw params that are used for drawing the ui elements.</param>
        protected override void DrawBackColor( ref UIElementDrawParams drawParams )
        {
            UltraDayView dayView = this.DayView;

            bool office2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;
            // Outside Office2007 the shadow fades out to fully transparent.
            Color shadowStartLight = office2007 ? Color.FromArgb(ScheduleDrawUtility.OFFICE2007_SHADOW_OPACITY_LIGHT, Color.Black) : Color.Transparent;
			Color shadowColor      = office2007 ? Color.FromArgb(ScheduleDrawUtility.OFFICE2007_SHADOW_OPACITY_DARK, Color.Black) : Color.FromArgb(SHADOW_OPACITY, Color.Black);
			Rectangle rect = this.Rect;
            // don't let the elements borders shift the shadow, as it's contained within the rect, not outside it
            drawParams.AdjustForDrawing( ref rect );
            
			// The rectangle is shrunk by the element's own borders so the shadow stays inside its
			// bounds.
			rect = Utilities.AdjustRectangleForBorders((UIElement)this, rect);

			// E.g. at a zoom factor of 2 the 5-pixel depth becomes about 10 pixels.
			int offset = Utilities.GetZoomedValue(SHADOW_DEPTH, dayView.ZoomFactor, false);
			
            switch ( this.position )
			{
                case UIElementShadowPosition.BottomAndRightEdge:
				{
					bool squareTopLeft = true;
					bool squareTopRight = true;
					Appointment appt = this.Appointment;
					DayUIElement parentDay = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;
					if (parentDay != null)
						AppointmentUIElement.GetRoundedCornerInfo(appt, parentDay.Date, out squareTopLeft, out squareTopRight);
					
                    // rounded
                    // 4 corners and 2 lines
                    SmoothingMode smoothMode = drawParams.Graphics.SmoothingMode;

					try
					{
                        // horizontal line 
                        Rectangle gradientRect		    = rect;
                        Rectangle tempRect              = gradientRect;
                        // move it in to finish the drop off
                        gradientRect.X				   += offset;
                        gradientRect.Y				    = rect.Bottom - offset;
                        gradientRect.Height				= offset;
                        // With offset 5 and a width of 100, the bar starts at X+5 and first loses
                        // 11 pixels of width, then 4 more, leaving 85, so the corners are not
                        // overdrawn.
                        gradientRect.Width			   -= ( offset * 2) + 1;
                        // if the appoinment isn't square, we need to also clip the bottom right corner
                        gradientRect.Width			   -= offset - 1;
                        
                        // Too small to shade; break leaves the switch, and the finally block
                        // restores the smoothing mode.
                        if ( gradientRect.Width <= 0 || gradientRect.Height <= 0 )
                            break;
                        
                        using ( LinearGradientBrush lightBrush	= new LinearGradientBrush( gradientRect, shadowColor, shadowStartLight, LinearGradientMode.Vertical ) )
							drawParams.Graphics.FillRectangle(lightBrush, gradientRect);

                        // vertical line
                        // give it a new set of rectangles so we don't try to gradient the same physical space.
                        // fixes it glitching out if more than 1 appoint in day, and appoint is > its min height
                        gradientRect                    = rect;
                        gradientRect.Y                 += (squareTopLeft ? offset : 0);
                        gradientRect.X					= rect.Right - offset - 1;
                        gradientRect.Width				= offset + 1;
                        gradientRect.Height			   -= 2 * offset;
                        // The top is lowered only when the appointment's top-left corner is
                        // square, and that amount is taken back off the height.
                        gradientRect.Height             -= (squareTopLeft ? offset : 0);

                        if ( gradientRect.Width <= 0 || gradientRect.Height <= 0 )
                            break;
                        
                        using ( LinearGradientBrush lightBrush			= new LinearGradientBrush( gradientRect, shadowColor, shadowStartLight, LinearGradientMode.Horizontal ) )    
							drawParams.Graphics.FillRectangle(lightBrush, gradientRect);

                        // bottom left corner
                        gradientRect.X				    = rect.Left;
                        gradientRect.Y					= rect.Bottom - offset;
				        int cornerHeight = gradientRect.Width = gradientRect.Height = offset;

                        
                        using ( GraphicsPath path		= new GraphicsPath( ) )
                        {
                            tempRect					= gradientRect;
							
							tempRect.Y					-= offset;
					        // The ellipse spans 2*offset+1 pixels and is centred on the square's
					        // top-left corner, so only one quadrant of the radial fade fills the
					        // corner square.
					        tempRect.Height				= cornerHeight = 2 * offset + 1;
							tempRect.Width				= cornerHeight;

                            // The bottom-left corner is only shaded when the top-left corner is
                            // square; a rounded corner leaves it empty.
                            if ( squareTopLeft )
                            {
                                path.AddEllipse( tempRect );
                            
                                using ( PathGradientBrush pathBrush		= new PathGradientBrush( path ) )
                                {
							        pathBrush.CenterColor		= shadowColor;
							        pathBrush.SurroundColors		= new Color[] { shadowStartLight };
							        pathBrush.CenterPoint			= new Point( gradientRect.Left, gradientRect.Top);
                                    drawParams.Graphics.FillRectangle( pathBrush, gradientRect );
                                }
						    }
						}
						
						// top right corner
						gradientRect.X				= rect.Right - offset - 1;
						gradientRect.Y				= rect.Top;
						gradientRect.Height			= cornerHeight = gradientRect.Width = gradientRect.Height = offset;
                        
                        using ( GraphicsPath path		= new GraphicsPath( ) )
                        {
                            tempRect					= gradientRect;
	
							tempRect.X					-= offset;

							tempRect.Height				= cornerHeight = 2 * offset + 1;
							tempRect.Width				= cornerHeight;

					        path.AddEllipse( tempRect );
							using ( PathGradientBrush pathBrush		= new PathGradientBrush( path ) )
                            {
						        pathBrush.CenterColor		= shadowColor;
						        pathBrush.SurroundColors		= new Color[] { shadowStartLight };
						        pathBrush.CenterPoint			= new Point( gradientRect.Left, gradientRect.Top );
                                drawParams.Graphics.FillRectangle( pathBrush, gradientRect );
                            }
						}

                        // bottom right corner

                        int cornerDepth				    = offset * 2;
                        // The bottom-right corner is twice as deep as the other corners, since the
                        // horizontal bar stops short of it.
                        gradientRect.X					= rect.Right - cornerDepth;
                        gradientRect.Y					= rect.Bottom - cornerDepth;
                        gradientRect.Height				= cornerDepth;
                        gradientRect.Width				= cornerDepth;

                        using ( GraphicsPath path		= new GraphicsPath( ) )
						{
                            tempRect					= gradientRect;
    
                            // circle
							tempRect.X				-= cornerDepth - 1;
							tempRect.Y				-= cornerDepth; 
							tempRect.Height			= cornerHeight = cornerDepth * 2;
							tempRect.Width			= cornerHeight; 
                            path.AddEllipse( tempRect );
                            
                            using ( PathGradientBrush pathBrush		= new PathGradientBrush( path ) )
                            {
                                // This corner uses the darkest Office2007 opacity in every view
                                // style.
                                Color shadowColor1 = Color.FromArgb(ScheduleDrawUtility.OFFICE2007_SHADOW_OPACITY_DARKDARK, Color.Black);
                                
						        pathBrush.CenterColor		= shadowColor1; 
								pathBrush.SurroundColors	= new Color[] { shadowStartLight };

								pathBrush.CenterPoint		= new Point( gradientRect.Left, gradientRect.Top );
                                drawParams.Graphics.FillRectangle( pathBrush, gradientRect );
                            }
						}
					}
					finally
					{
						drawParams.Graphics.SmoothingMode = smoothMode;
					}
					drawParams.Graphics.SmoothingMode = smoothMode;
					break;
				}

				case UIElementShadowPosition.BottomEdge:
				{
					Rectangle gradientRect = rect;
					// The bottom strip stops SHADOW_DEPTH short of the right so the corner square
					// drawn next can fill the rest.
					gradientRect.Width		-= SHADOW_DEPTH;

					// Returning skips the corner too; nothing else would be drawn anyway.
					if ( gradientRect.Width <= 0 )
						return;
                    
					LinearGradientBrush brush			= new LinearGradientBrush( gradientRect, shadowColor, shadowStartLight, LinearGradientMode.Vertical );

					drawParams.Graphics.FillRectangle( brush, gradientRect );

					brush.Dispose();

					// draw the bottom-right corner with a GradientPathBrush
					gradientRect.X	= rect.Right - SHADOW_DEPTH;
					gradientRect.Y	= rect.Y;
					gradientRect.Width = SHADOW_DEPTH;
					gradientRect.Height = SHADOW_DEPTH;

					GraphicsPath gPath			      = new GraphicsPath();
					Rectangle gradientRectEllipse	  = gradientRect;

					// The ellipse is centred one pixel up and left of the corner square's
					// top-left, so the fade spreads evenly.
					gradientRectEllipse.X			 -= SHADOW_DEPTH + 1; // 1 is correction for symmetry
					gradientRectEllipse.Y			 -= SHADOW_DEPTH + 1;
					gradientRectEllipse.Width		  = 2 * SHADOW_DEPTH + 1;
					gradientRectEllipse.Height		  = 2 * SHADOW_DEPTH + 1;

					gPath.AddEllipse( gradientRectEllipse );

					PathGradientBrush gPathBrush = new PathGradientBrush( gPath );

					gPathBrush.CenterColor			= shadowColor;
					gPathBrush.SurroundColors		= new Color[] { shadowStartLight };
					gPathBrush.CenterPoint			= new Point( gradientRect.Left - 1, gradientRect.Top - 1); // correction for symmetry 

					drawParams.Graphics.FillRectangle( gPathBrush, gradientRect );
					gPathBrush.Dispose();
					gPath.Dispose();

					break;
				}

				case UIElementShadowPosition.RightEdge:
				{
					Rectangle gradientRect		  = rect;
					gradientRect.Height		     -= SHADOW_DEPTH;
					// The vertical strip starts SHADOW_DEPTH down and leaves the top square for
					// the rounded corner.
					gradientRect.Y				 += SHADOW_DEPTH;

					if ( gradientRect.Height <= 0 )
						return;

					LinearGradientBrush brush	= new LinearGradientBrush( gradientRect, shadowColor, shadowStartLight, LinearGradientMode.Horizontal );
					drawParams.Graphics.FillRectangle( brush, gradientRect );
					brush.Dispose();

					// draw the bottom-right corner with a GradientPathBrush
					gradientRect				= rect;	
					gradientRect.Height			= SHADOW_DEPTH;
					gradientRect.Width			= SHADOW_DEPTH;

					GraphicsPath gPath			= new GraphicsPath( );
					Rectangle gradientRectEllipse = gradientRect;
					
					gradientRectEllipse.X		 -= SHADOW_DEPTH + 1; // 1 is correction for symmetry
					gradientRectEllipse.Width	  = 2 * SHADOW_DEPTH  + 1;
					gradientRectEllipse.Height	  = 2 * SHADOW_DEPTH  + 1;

					gPath.AddEllipse(gradientRectEllipse);

					PathGradientBrush gPathBrush  = new PathGradientBrush( gPath );

					gPathBrush.CenterColor		= shadowColor;
					gPathBrush.SurroundColors	= new Color[] { shadowStartLight };
					// The gradient centre is the square's bottom-left corner, so the fade spreads
					// up and to the right.
					gPathBrush.CenterPoint		= new Point(gradientRect.Left, gradientRect.Top + SHADOW_DEPTH);

					drawParams.Graphics.FillRectangle( gPathBrush, gradientRect );

					gPathBrush.Dispose();
					gPath.Dispose();

					break;
				}

			}
        }

        #endregion DrawBackColor

        #region DrawForeground
        /// <summary>
        /// determines what items are painted and when
        /// </summary>
        ///<param name="drawParams">structure detailing status and positions for child element</param>
        protected override void DrawForeground( ref UIElementDrawParams drawParams )
        {
            // do nothing
        }
        #endregion
        
        #region DrawImageBackground
        /// <summary>
        /// This prevents base class from changing the background color
        /// </summary>
        protected override void DrawImageBackground( ref UIElementDrawParams drawParams )
        {
            // do nothing;
        }

        #endregion DrawImageBackground

        #region BorderStyle

        /// <summary>
        /// Returns the border style for this element type
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get { return UIElementBorderStyle.None; }
        }

        #endregion BorderStyle

        #region Contains

        /// <summary>
        /// Shadows don't do anything, so they should ignore any mouse events.
        /// </summary>
        /// <param name="point"></param>
        /// <param name="ignoreClipping"></param>
        /// <returns></returns>
        public override bool Contains( Point point, bool ignoreClipping ) 
        {
            // Always false, so clicks go through the shadow to whatever lies under it.
            return false;
        }

        #endregion Contains

        #endregion // Base Overrides

        #region Properties

        #region DayView

        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }

        #endregion // DayView

        #region Appointment

        /// <summary>
        /// The appointment this shadow belongs to
        /// </summary>
        public Appointment Appointment
        {
            get { return this.PrimaryContext as Appointment; }
        }

        #endregion Appointment

        #endregion Properties

        #region Methods

        #region Initialize

        /// <summary>
        /// Initializes the shadow ui element
        /// </summary>
        /// <param name="appointment">appointment that the element belongs to</param>
        /// <param name="position">position within the total rect that the shadow belongs in</param>
        internal void Initialize( Appointment appointment, UIElementShadowPosition position )
        {
            this.PrimaryContext = appointment;
            this.position = position;
        }
        #endregion

        #region GetRect

        internal static Rectangle GetRect(AppointmentUIElement elementToShadow, UIElementShadowPosition position)
        {
            switch (position)
            {
                case UIElementShadowPosition.BottomEdge:
                    // The bottom strip sits just below the appointment, starts after the colour
                    // bar, and runs SHADOW_DEPTH-2 pixels beyond its right edge.
                    return new Rectangle(elementToShadow.Rect.Left + TimeSlotUIElement.COLOR_BAR_WIDTH, elementToShadow.Rect.Bottom, elementToShadow.Rect.Width - 2 + SHADOW_DEPTH, SHADOW_DEPTH);
                case UIElementShadowPosition.RightEdge:
                    // The right strip overlaps the appointment's last pixel column and is
                    // SHADOW_DEPTH+1 wide.
                    return new Rectangle(elementToShadow.Rect.Right - 1, elementToShadow.Rect.Top, SHADOW_DEPTH + 1, elementToShadow.Rect.Height);
                case UIElementShadowPosition.BottomAndRightEdge:
                    {
                        int offset = SHADOW_DEPTH;
                        // Short appointments drawn with an irregular outline have an indented left
                        // side; the shadow skips that indent.
                        int irregularAppointmentOffset = elementToShadow.DurationSpansLessThanOneTimeSlot ? AppointmentUIElement.IrregularRegionIndentation : 0;
                        // E.g. an appointment at (10,20,100x40) with no indent gets a shadow at
                        // (15,25,100x40), one offset down and to the right, the same size.
                        return new Rectangle(
                            elementToShadow.Rect.Left + offset + irregularAppointmentOffset,
                            elementToShadow.Rect.Top + offset,
                            elementToShadow.Rect.Width - irregularAppointmentOffset,
                            elementToShadow.Rect.Height);
                    }
                default:
                    System.Diagnostics.Debug.Fail("Unknown UIElementShadowPosition constant specified in AppointmentShadowUIElement.GetRect.");
                    return Rectangle.Empty;
            }
        }

        #endregion // GetRect

        #endregion // Methods

    }
	#endregion AppointmentShadowUIElement
}
