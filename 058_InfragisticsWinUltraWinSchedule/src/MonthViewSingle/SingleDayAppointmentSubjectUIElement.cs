using Infragistics.Win.UltraWinSchedule.MonthViewSingle;

using System.Windows.Forms;
using System.Drawing;

using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A class that represents the UI element containing the Appointment's subject.
	/// </summary>
	public class SingleDayAppointmentSubjectUIElement : UIElement
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent"></param>
		public SingleDayAppointmentSubjectUIElement( UIElement parent ) : base( parent )
		{
		}

		/// <summary>
		/// Draws the element's back color.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
		}

		/// <summary>
		/// Specifies what this element's default border will be.
		/// </summary>
        public override UIElementBorderStyle BorderStyle
		{
			get 
			{
				return UIElementBorderStyle.None; 
			}
		}

		/// <summary>
		/// Returns true so that overlapping child elements are clipped.
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Sets the rects of which is to be used.
		/// </summary>
		protected override void PositionChildElements()
		{
			// The old collection is kept so existing children, above all the editor's embeddable
			// element, can be pulled out and reused while the new collection is built.
			UIElementsCollection oldElements = this.ChildElements;

			// Detach our child elements collection. This allows us
			// to reuse the collection itself. Otherwise, a new one gets
			// lazy created in the ChildElements property get
			//
			if ( null != this.childElementsCollection )
				this.childElementsCollection = null;

			// After the field is set to null, ChildElements creates a fresh collection, so every
			// child added below lands in a new list while oldElements still holds the previous
			// ones.
			this.AddChildUIElements( oldElements );
		}

		#region OnMouseEnter

		/// <summary>
		/// Override OnMouseEnter to set proper tip text on tooltip
		/// </summary>
		protected override void OnMouseEnter( )
		{
            // Assumes this element always sits under a SingleDayAppointmentUIElement; myParent is
            // used without a null check.
            SingleDayAppointmentUIElement myParent = this.GetAncestor(typeof(SingleDayAppointmentUIElement)) as SingleDayAppointmentUIElement;
            if (myParent.ShouldDisplayTooltip)
            {
                UltraMonthViewSingleBase schedControl = this.Control as UltraMonthViewSingleBase;
                // In the Office2007 view style no tooltip is set or shown here.
                if (schedControl.ViewStyleResolved != ViewStyle.Office2007)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
                    
                    // Passing true forces the end time into the tooltip even when the end time is
                    // hidden in the cell.
                    sb.Append(myParent.GetTimeRangeDisplayString(true));
                    sb.Append(" ");
                    sb.Append(UltraScheduleControlBase.GetAppointmentToolTipText(myParent.Appointment, false));

                    schedControl.toolTip.ToolTipText = sb.ToString();

                    Rectangle boundsRect = myParent.Rect;
                    Point topLeftScreenCoords = schedControl.PointToScreen(new Point(boundsRect.X, boundsRect.Y));
                    // The tooltip is anchored at the appointment's top-left corner in screen
                    // coordinates, and its width is set to the minimum activity tooltip width.
                    boundsRect.Width = UltraScheduleControlBase.MINIMUM_ACTIVITY_TOOLTIP_WIDTH;
                    boundsRect.X = topLeftScreenCoords.X;
                    boundsRect.Y = topLeftScreenCoords.Y;

                    schedControl.toolTip.Show(boundsRect);
                }
            }

			// The base handler runs after the tooltip is shown.
			base.OnMouseEnter();
		}

		#endregion OnMouseEnter
		#region OnMouseLeave

		/// <summary>
		/// Override OnMouseLeave to close and end tooltip if needed
		/// </summary>
		protected override void OnMouseLeave(  )
		{
            // The tooltip is hidden whenever the mouse leaves, whether or not it was shown by
            // OnMouseEnter.
            UltraMonthViewSingleBase scheduleControl = this.Control as UltraMonthViewSingleBase;
            if ( null != scheduleControl && null != scheduleControl.toolTip )
			    scheduleControl.toolTip.Hide( );

			base.OnMouseLeave();
		}

		#endregion OnMouseLeave

		#region AddChildUIElements

		/// <summary>
		/// Adds child UI elements in the correct order for display.
		/// </summary>
		private void AddChildUIElements( UIElementsCollection oldElements )
		{
			UltraMonthViewSingleBase ultraMonthViewSingleBase = (UltraMonthViewSingleBase)this.Control;
			SingleDayAppointmentUIElement parent = (SingleDayAppointmentUIElement)this.Parent;

			// The location is appended in parentheses only when it is not empty. Only the first
			// line of the subject and of the location is used, so a subject "Lunch" with location
			// "Cafe" gives "Lunch (Cafe)".
			string locationString = "";
			if ( parent.Appointment.Location.Length > 0 )
				locationString = " (" + UltraScheduleControlBase.GetFirstLineOfString( parent.Appointment.Location ) + ")";

			string displayString = UltraScheduleControlBase.GetFirstLineOfString( parent.Appointment.Subject ) + locationString;

			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = 0;
			requestedProps = (AppearancePropFlags)65012168L;
            ultraMonthViewSingleBase.ResolveAppointmentAppearance( parent.Appointment, ref appearance, ref requestedProps );

			ImageUIElement imageElement = null;
			// The image child is added and aligned before the text rectangle is computed, because
			// the text width below is reduced by the image width.
			if ( appearance.HasPropertyBeenSet( AppearancePropFlags.Image ) )
			{
				Image image = (Image)appearance.Image;
				if ( null != image )
					imageElement = new ImageUIElement( this, image );

				if ( null != imageElement )
					this.ChildElements.Add( imageElement );

				// Align image and reduce the elementRect by image Rect
				//
				if ( null != imageElement )
					ultraMonthViewSingleBase.AlignImageUIElement( imageElement, ultraMonthViewSingleBase.ConvertHAlignVAlignToContentAlignment( appearance.ImageHAlign, appearance.ImageVAlign ) );
			}

			Font activityFont = ultraMonthViewSingleBase.Font;
			Font resolvedCaptionFont = null;
			if ( appearance.HasFontData )
			{
				// The font created here belongs to this method and is disposed at the end. The
				// base control font is never disposed.
				resolvedCaptionFont = appearance.CreateFont( activityFont );
				if ( null != resolvedCaptionFont )
					activityFont = resolvedCaptionFont;
			}

			Appointment appointment = parent.Appointment;
			IEditableActivity activity = appointment;

			EmbeddableEditorBase editor = ultraMonthViewSingleBase.EditorInfoProvider.GetEditor( activity );

			// Try to extract an existing embeddableelement we can reuse for the new one.
			// 
			EmbeddableUIElementBase existingEmbeddableElement = (EmbeddableUIElementBase)UIElement.ExtractExistingElement( oldElements, editor.GetEmbeddableElementType(), true );

			bool includeEditElementsResolved = ultraMonthViewSingleBase.ShouldIncludeEditElements( appointment );
			EmbeddableUIElementBase textElement = ultraMonthViewSingleBase.EditorInfoProvider.GetEditor( appointment ).GetEmbeddableElement( this, ultraMonthViewSingleBase.EmbeddableEditorOwner,
				appointment, includeEditElementsResolved, false, false, false, existingEmbeddableElement );

			Rectangle elementRect = this.RectInsideBorders;

			// With a left-aligned image the text starts after the image. With a right-aligned
			// image only the width shrinks. Any other alignment leaves the text over the full
			// rectangle.
			if ( null == imageElement )
				textElement.Rect = elementRect;
			else
			{
				int leftPos = elementRect.Left;
				int topPos = elementRect.Top;
				int elementWidth = elementRect.Width;
				int elementHeight = elementRect.Height;
				if ( appearance.ImageHAlign == HAlign.Left )
				{
					leftPos += imageElement.Rect.Width;
					elementWidth -= imageElement.Rect.Width;
				}
				else if ( appearance.ImageHAlign == HAlign.Right )
					elementWidth -= imageElement.Rect.Width;

				textElement.Rect = new Rectangle( leftPos, topPos, elementWidth, elementHeight );
			}

			// Keep the top and bottom insets from getting cut off.
			// 
			textElement.Rect = new Rectangle( textElement.Rect.Left,
				textElement.Rect.Top + 1, textElement.Rect.Width, textElement.Rect.Height - 2 );

			// The editor element is dirtied and re-verified so its own children are laid out for
			// the rectangle just assigned.
			textElement.DirtyChildElements( true );
			textElement.VerifyChildElements( true );

			this.ChildElements.Add( textElement );

			// Symbols sit at the left edge of the element, centered vertically. For example, a
			// rectangle 20 high at top 0 with a symbol 10 high gives a symbol top of 5.
			if ( ultraMonthViewSingleBase.ShowSymbolCharacters )
			{
				SymbolCharactersUIElement symbolCharactersUIElement = new SymbolCharactersUIElement( this, appointment );
				Size symbolCharacterElementSize = symbolCharactersUIElement.GetSize( );
				if ( ! symbolCharacterElementSize.IsEmpty )
				{
					int symbolCharactersLeft = textElement.Rect.Left;
					// The symbol y position takes the location of the element rect into account.
					// 
					int symbolCharactersTop = elementRect.Top + elementRect.Height / 2 - symbolCharacterElementSize.Height / 2;
					symbolCharactersUIElement.Rect = new Rectangle( elementRect.Left,
						symbolCharactersTop,
						symbolCharacterElementSize.Width, symbolCharacterElementSize.Height );

					this.ChildElements.Add( symbolCharactersUIElement );
				}

				// Leave horizontal space between the text of the appointment and the symbols.
				// 
				textElement.Rect = new Rectangle( textElement.Rect.Left + symbolCharacterElementSize.Width, 
					textElement.Rect.Top, textElement.Rect.Width - symbolCharacterElementSize.Width, textElement.Rect.Height );
			}

			// The resolved font is disposed only after all the children that use it have been
			// created and positioned.
			if ( null != resolvedCaptionFont )
				resolvedCaptionFont.Dispose( );
		}

		#endregion AddChildUIElements
	}
}
