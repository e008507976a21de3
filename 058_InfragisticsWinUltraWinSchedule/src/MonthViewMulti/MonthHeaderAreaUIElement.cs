namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	using System;
	using Infragistics.Win;
	using System.Drawing;

	/// <summary>
	/// UI element for the ViewHeader section of the view
	/// </summary>
	public class MonthHeaderAreaUIElement : HeaderUIElementBase
	{

		UltraMonthViewMultiBase monthViewMulti = null;


		/// <summary>
		/// Initializes a new <see cref="MonthHeaderAreaUIElement"/> instance
		/// </summary>
		/// <param name="parent">The parent of the element</param>
		public MonthHeaderAreaUIElement(UIElement parent)
			:
			base(parent, false, false)
		{
			this.monthViewMulti = ((UltraMonthViewMultiBase)this.ControlElement.UltraControl);
		}


		/// <summary>
		/// Gets the border style for this element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return this.monthViewMulti.BorderStyleMonthHeaderResolved;
			}
		}

		private VisibleMonth VisibleMonth
		{
			get
			{
				return this.GetContext( typeof(VisibleMonth), true ) as VisibleMonth;
			}
		}

		/// <summary>
		/// Called after element is initialized. Determines whether a particular element supports being rendered by the theme.
		/// </summary>
		/// <param name="drawParams">The object that contains information required for drawing.</param>
		/// <returns>Returns false if element doesn't support drawing by theme or if theme drawing failed because of lack of support for a particular property or value; true if theme drawing succeeded.</returns>
		protected override bool DrawTheme(ref UIElementDrawParams drawParams)
		{
			ViewStyle viewStyle = this.monthViewMulti.ViewStyleResolved;
			// These view styles draw their own header look, so theme drawing is turned off for
			// them.
			if ( viewStyle == ViewStyle.Office2003 || viewStyle == ViewStyle.VisualStudio2005 )
				return false;
			
			return base.DrawTheme( ref drawParams );
		}

		/// <summary>
		/// Overriden.  Resolves the appearance for the element.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.monthViewMulti.ResolveMonthHeaderAppearance( this.VisibleMonth, ref appearance, ref requestedProps, false );
		}

		/// <summary>
		/// Overriden.Positions child elements
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldChildren =  this.ChildElements;
			this.childElementsCollection = null;

			VisibleMonth visibleMonth = this.VisibleMonth;
			if ( null == visibleMonth )
				return;

			Size monthDimensions = monthViewMulti.MonthDimensionsResolved;
			UltraMonthViewMultiBase.MetricInfo metricInfo = this.monthViewMulti.MonthSizeInfo;
			int horizontalPadding = metricInfo.MonthHeaderPadding.Width;
			int verticalPadding = metricInfo.MonthHeaderPadding.Height;

			Rectangle rectInsideBorders = this.RectInsideBorders;
			rectInsideBorders.Inflate( -horizontalPadding, -verticalPadding );

			// Factor in the scroll button sizes
			if ( monthViewMulti.ScrollButtonsVisibleResolved )
			{
				int width = Math.Min( rectInsideBorders.Height, rectInsideBorders.Width );
				Size scrollButtonSize = new Size( width, width );

				// The top-left month reserves a square button on the left, the top-right month one
				// on the right; one month can do both.
				if( visibleMonth.Col == 0 && visibleMonth.Row == 0 )
				{
					rectInsideBorders.Width -= width;
					rectInsideBorders.Offset( width, 0 );
				}

				if ( visibleMonth.Row == 0 && visibleMonth.Col == monthDimensions.Width - 1 )
				{
					rectInsideBorders.Width -= width;
				}
			}

			// Create child elements

			AppearanceData appData = new AppearanceData();
			
			// Requests every appearance property so image and alignments are all resolved.
			AppearancePropFlags flags2 = (AppearancePropFlags)0x1FFFFFFFFFL;
			this.InitAppearance(ref appData, ref flags2);
    
			// image
			if ( appData.Image is System.Drawing.Image && null != appData.Image )
			{
				ImageUIElement imageElement = (ImageUIElement)UIElement.ExtractExistingElement( 
					oldChildren, typeof(ImageUIElement), true );

				System.Drawing.Image image = appData.Image as System.Drawing.Image;

				if (imageElement == null)
					imageElement = new ImageUIElement(this, image);
				else
				{
					imageElement.Image = image;
				}

				GraphicsUnit graphicsUnit = GraphicsUnit.Pixel;
				// Image bounds in pixels are rounded up, then aligned inside the padded header
				// area.
				Rectangle imageRect = Rectangle.Ceiling( image.GetBounds( ref graphicsUnit ) );
				DrawUtility.AdjustHAlign( appData.ImageHAlign, ref imageRect, rectInsideBorders );
				DrawUtility.AdjustVAlign( appData.ImageVAlign, ref imageRect, rectInsideBorders );
				imageElement.Rect = imageRect;

				this.ChildElements.Add( imageElement );
			}



			// text
			string header = this.monthViewMulti.GetMonthCaption( this.monthViewMulti.CalendarInfo.MonthsOfYear[ visibleMonth.Month.MonthNumber ], visibleMonth.Month.Year.YearNumber );
			TextUIElement textElement = (TextUIElement)UIElement.ExtractExistingElement( 
				oldChildren, typeof(TextUIElement), true );

			if (textElement == null)
				textElement = new TextUIElement(this, header);
			else
			{
				textElement.Text = header;
			}
			textElement.TextHAlign = appData.TextHAlign;
			textElement.TextVAlign = appData.TextVAlign;

			textElement.Rect = rectInsideBorders;

			this.ChildElements.Add( textElement );
		}

		#region ADDITIONAL_METHODS
		/// <summary>
		/// Overriden. Called when mouse goes down on the element
		/// </summary>
		/// <param name="e">The arguements describing the mouse</param>
		/// <param name="adjustableArea">Indicates whether this element is part of the adjustable area</param>
		/// <param name="captureMouseForElement">Set to an alternate element to capture on</param>
		/// <returns>Whether the message was handled.</returns>
		protected override bool OnMouseDown(System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			if (this.monthViewMulti.AllowMonthPopup &&
				  ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left))
			{
				Size scrollButtonSize = this.monthViewMulti.MonthSizeInfo.ScrollButtonSize;
				Rectangle borders = this.DrawingRectInsideBorders;

				// Clicks over the scroll-button zones at either edge are left to the buttons and
				// do not open the popup.
				if (e.X > borders.X + scrollButtonSize.Width && 
					e.X < borders.Right - scrollButtonSize.Width)
				{
					this.monthViewMulti.ShowMonthPopup(this.VisibleMonth, this);
					return true;
				}
			}

			return base.OnMouseDown (e, adjustableArea, ref captureMouseForElement);
		}

		/// <summary>
		/// Overriden.  Overcomes the limitation of not having an appearance for ChildElement.DrawChildElements,
		/// but being able to customize drawing based on element in MonthViewMulti.ResolveMonthHeaderFontInfo.
		/// </summary>
		/// <param name="drawParams">Draw params</param>
		protected override void DrawChildElements(ref UIElementDrawParams drawParams)
		{
			if ( monthViewMulti.OverrideFontSettings )
			{
				// Font settings are applied only to the draw params used for children, so the
				// header's own appearance is left as is.
				this.monthViewMulti.ResolveMonthHeaderFontInfo( ref drawParams.AppearanceData );
			}

			base.DrawChildElements( ref drawParams );
		}
		#endregion // ADDITIONAL_METHODS

		/// <summary>
		/// Gets the <see cref="UIRole"/> of this element. This is used to determine the <see cref="UIElement.ResolvedRole"/>
		/// of this element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase ultraScheduleControlBase = UltraMonthViewMultiBase.GetMonthViewMultiBase(Control);
				UltraScheduleControlRoleBase ultraScheduleControlRoleBase = ultraScheduleControlBase != null ? ultraScheduleControlBase.ScheduleControlRole : null;

				ScheduleControlBaseApplicationStylingRole appStylingRole = ScheduleControlBaseApplicationStylingRole.ScheduleMonthHeader;

				return ultraScheduleControlRoleBase.GetRole(appStylingRole);
			}
		}
	}
}
