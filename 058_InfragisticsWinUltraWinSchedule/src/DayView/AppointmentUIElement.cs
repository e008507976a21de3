/*
 * Lays out, paints and handles input for one appointment block in the day view. Layout splits on
 * the resolved view style: the Office 2007 path places an image, reminder or recurrence symbols,
 * the editor element that shows the subject and a location text element, while the other path
 * places symbols, an image and the editor element after a left color margin. Region,
 * RectInsideBorders, BorderSides and DrawBorders all use GetRoundedCornerInfo and the same
 * irregular-region geometry, so an appointment shorter than one time slot is clipped, inset and
 * outlined the same way everywhere. OnMouseDown decides whether a resize starts, and
 * SelectableItem then turns that press into a time-slot selection instead of the appointment. The
 * editor element placed by the non-2007 layout is kept so that text fitting for tooltips is
 * measured lazily against the latest layout.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    #region AppointmentUIElement Class

    /// <summary>
    /// UIElement for Appointment.  
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// <see cref="AppointmentUIElement"/> is an element associated with an <see cref="Appointment"/> and is responsible
    /// for drawing the Appointment and children in the <see cref="UltraDayView"/>.
    /// </para>
    /// </remarks>
    /// <seealso cref="UltraDayView"/>
    /// <seealso cref="Appointment"/>
    /// <seealso cref="AppointmentUIElement.Appointment"/>
    /// <seealso cref="UIElement"/>
    /// <seealso cref="UltraDayView.UIElement"/>
    /// 
    public class AppointmentUIElement : UIElement
	{
		#region Private Members
		
		/// <summary>
		/// Area passed to the tooltip when the text does not fit; MeasureAppointmentText sets it
		/// only in that case, and OnMouseEnter reads it.
		/// </summary>
		private Rectangle appointmentTextRect;
		/// <summary>
		/// Result of the last text measurement, read through AppointmentTextFits, which measures
		/// again whenever a new layout has reset wasTextMeasured.
		/// </summary>
		private bool appointmentTextFits = false;
		/// <summary>
		/// Button from the most recent OnMouseDown; a double click opens the appointment dialog
		/// only when this was Left, unless the caller skips that check.
		/// </summary>
		private MouseButtons lastMouseDownButton = MouseButtons.None;
		/// <summary>
		/// Set in OnMouseDown when the press lands in a resize band and the beginning resize event
		/// is not cancelled; SelectableItem reads it to return a time slot instead of the
		/// appointment.
		/// </summary>
		private bool operationIsResize = false;
		/// <summary>
		/// True when the press was in the lower band; it selects AdjustEndDateTime over
		/// AdjustStartDateTime and decides which edge SelectableItem probes for the nearest time
		/// slot.
		/// </summary>
		private bool resizingFromBottom = false;
        /// <summary>
        /// Editor element placed by the non-2007 layout, which is the source of the display text
        /// and the rectangle used for fitting; after an Office 2007 layout it stays null.
        /// </summary>
        private EmbeddableUIElementBase lastApptTextElement = null;


        /// <summary>
        /// Cached accessibility wrapper whose name and description are built from the appointment;
        /// Initialize clears it so that a reused element rebuilds them for its new appointment.
        /// </summary>
        private AppointmentUIElementAccessibleObject accessibleInstance = null;

		#endregion			// Private Members

		#region Constants

		/// <summary>
		/// Default font settings for appointment text, exposed to other day view code.
		/// </summary>
		internal static readonly string FONT_NAME = "Tahoma";
		internal static readonly int FONT_SIZE = 8;
		internal static readonly DefaultableBoolean FONT_BOLD = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_ITALIC = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_UNDERLINE = DefaultableBoolean.False;
		internal static readonly DefaultableBoolean FONT_STRIKEOUT = DefaultableBoolean.False;
		/// <summary>
		/// Width of the color bar plus one pixel; body text starts after it, and PointInColorBar
		/// and PointInBodyArea split the inner rectangle at this width.
		/// </summary>
		internal static readonly int LEFT_MARGIN = TimeSlotUIElement.COLOR_BAR_WIDTH + 1;

		#endregion			// Constants

        #region Constructor
		/// <summary>
		/// Constructor for AppointmentUIElement object.
		/// </summary>
		/// <param name="parent">UIElement parent for this AppointmentUIElement</param>
		/// <param name="appointment">Appointment being drawn by this.</param>
        public AppointmentUIElement(UIElement parent, Appointment appointment) : base(parent)
		{
			// The appointment is stored as the primary context; the Appointment property reads it
			// back from there, and GetDescendant matches against it.
			PrimaryContext = appointment;
		}
		#endregion		// Constructor

		#region Initialize
		/// <summary>
		/// Initializes the element with the specified appointment.
		/// </summary>
		/// <param name="appointment">Appointment being drawn by this.</param>
		public void Initialize(Appointment appointment)
		{
            // Dropping the cached accessible object makes its name and description get rebuilt for
            // the new appointment.
            this.accessibleInstance = null;
			Appointment = appointment;
		}
		#endregion		// Initialize

		#region PositionChildElements

		/// <summary>
		/// Positions child elements for this UIElement
		/// </summary>
		protected override void PositionChildElements()
		{
			Rect.ToString();

            // Resetting the flag forces AppointmentTextFits to measure against the new layout
            // instead of returning a stale result, and clearing the cached element means an Office
            // 2007 layout leaves it null.
            this.wasTextMeasured = false;
            this.lastApptTextElement = null;

			// The old children are captured before the collection is dropped, so matching elements
			// can be extracted from them and reused instead of being created again.
			UIElementsCollection oldElements = this.ChildElements;
			
			// Only the elements added below become children; any old element that is not extracted
			// is left out of the new collection.
			this.childElementsCollection = null;

			UltraDayView dayView = this.DayView;
			Appointment appt = this.Appointment;
            // The view style is resolved once, and Office 2007 takes a separate layout path that
            // returns right away.
            bool is2007 = this.DayView.ViewStyleResolved == ViewStyle.Office2007;

            if (is2007)
            {
                this.PositionChildElementsOffice2007(oldElements);
                return;
            }

			// The parent supplies the date being drawn as its DateTime context, and it is recorded
			// on the view while the children are built; the cast throws if the parent has no such
			// context.
			dayView.childElementsPositioningDate = ((DateTime)Parent.GetContext(typeof(DateTime)));

			Rectangle textRect = new Rectangle(0, 0, 0, 0);
			// Layout starts from the inner rectangle and is narrowed step by step for the symbols
			// and the image before the text gets what is left.
			Rectangle totalRect = this.RectInsideBorders;

            // During printing the area is intersected with the clip rectangle so children never
            // extend past the visible part of the parent.
            if (dayView.IsPrint)
                //Clip to make sure we aren't overflowing the parent.
                totalRect.Intersect(ClipRect);


            // The symbol element is measured against the full inner height; an empty size means
            // there is nothing to show, and the element is discarded.
            SymbolCharactersUIElement symbolElem = new SymbolCharactersUIElement(this, appt);
			Size symbolSize = symbolElem.GetSize(totalRect.Height);
            if (symbolSize != Size.Empty)
			{
                // Symbols sit just past the color margin, four pixels below the top edge.
                symbolElem.Rect = new Rectangle(totalRect.Left + AppointmentUIElement.LEFT_MARGIN, totalRect.Top + 4,
                                                  symbolSize.Width, symbolSize.Height);
                this.ChildElements.Add(symbolElem);
            }
            else
                symbolElem = null;

            IEditableActivity editableActivity = appt;
            // The editor comes from the view's provider for this appointment, and an element of
            // the editor's embeddable type tied to this appointment is pulled from the old
            // children for reuse.
            EmbeddableEditorBase editor = dayView.EditorInfoProvider.GetEditor(editableActivity);
            EmbeddableUIElementBase oldEditElement =
                UIElement.ExtractExistingElement(oldElements, editor.GetEmbeddableElementType(), true, appt) as EmbeddableUIElementBase;
            // The view decides whether editing parts are included, and that choice is passed on
            // when the embeddable element is built.
            bool includeEditElements = dayView.ShouldIncludeEditElements(editableActivity);
            EmbeddableUIElementBase editElement = dayView.EditorInfoProvider.GetEditor(editableActivity).GetEmbeddableElement(this, dayView.EmbeddableEditorOwner, appt, includeEditElements, false, false, false, oldEditElement);


            // A negative adjustment pulls the text upward and makes it taller: with -2, Y moves up
            // 2 pixels and Height grows by 2.
            int adjustment = -2;

            // With the padding option from the application's global GUI configuration turned on,
            // an appointment with an empty subject gets -12, so its text area starts 12 pixels
            // higher and is 12 pixels taller.
            if (((Velneto.RISr2.Configuration.SystemConfiguration)Velneto.RISr2.r2Common.Utils.GUIConfiguration.getInstance()).AppointmentsPaddingFix)
            {
                if (appt.Subject == String.Empty)
                {
                    adjustment -= 10;
                }
            }

            // The text area starts from the full inner rectangle and then skips the color margin
            // on the left.
            textRect = totalRect;
			textRect.X += AppointmentUIElement.LEFT_MARGIN;
			textRect.Width -= AppointmentUIElement.LEFT_MARGIN;

            if (!is2007)
            {
                textRect.Y += adjustment;
                textRect.Height -= adjustment;
            }


            // The text moves past the symbols, less the adjustment: a 16-pixel symbol with
            // adjustment -2 moves the text 14 pixels right and narrows it by 14.
            if (symbolElem != null)
            {
                textRect.X += (symbolElem.Rect.Width + adjustment);
                textRect.Width -= (symbolElem.Rect.Width + adjustment);
            }

            // Only the image and its alignments are requested, because nothing else from the
            // appearance affects this layout.
            AppearanceData appData = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.Image | AppearancePropFlags.ImageHAlign | AppearancePropFlags.ImageVAlign;

            InitAppearance(ref appData, ref requestedProps);

            if (appData.Image != null && appData.Image is Image)
            {
                Image image = (Image)appData.Image;

                ImageUIElement imageElement = new ImageUIElement(this, image);
                // The image is shown no larger than the text area in either dimension: a 32x32
                // image in a 100x20 area gets 32x20.
                Size preferredSize = new Size(
                    Math.Min(image.Width, textRect.Width),
                    Math.Min(image.Height, textRect.Height));

				// The capped image size is aligned inside the text area by the combined horizontal
				// and vertical alignment.
				Rectangle aligned = UltraMonthViewSingleBase.GetAlignedRectangle(
                    preferredSize,
                    AppearanceData.ContentAlignmentFromHVAlign( appData.ImageHAlign, appData.ImageVAlign ),
                    textRect);

				// Right or bottom aligned images are pushed out by the negative adjustment, so
				// with -2 they move 2 pixels right or down.
				if (appData.ImageHAlign == HAlign.Right)
					aligned.X -= adjustment;

				if (appData.ImageVAlign == VAlign.Bottom)
					aligned.Y -= adjustment;
             
				imageElement.Rect = aligned;
              
				// Unless the image is centered, the text area loses the image width; for Left or
				// Default the text also starts after the image, and for Right it simply ends
				// before the image. A centered image shares space with the text.
				if (appData.ImageHAlign != HAlign.Center)
                {
                    textRect.Width -= aligned.Width;
                    if (appData.ImageHAlign == HAlign.Left || appData.ImageHAlign == HAlign.Default)
                        textRect.X += aligned.Width;
                }

                this.ChildElements.Add(imageElement);
            }

            // The editor element gets whatever area remains after the color margin, symbols and
            // image.
            this.ChildElements.Add(editElement);
			
			((UIElement)editElement).Rect = textRect;
			
			// This element is kept for GetAppointmentDisplayText and GetAppointmentTextRect, which
			// feed the lazy fitting test.
			this.lastApptTextElement = editElement;
		}

		#endregion // PositionChildElements

		#region PositionChildElementsOffice2007

		/// <summary>
		/// Office 2007 layout: an image is placed first and takes width or height, symbols are
		/// placed at the right, and the subject editor and location text share the rest, either
		/// stacked in two lines or side by side.
		/// </summary>
		private void PositionChildElementsOffice2007( UIElementsCollection oldElements )
		{
			UltraDayView dayView = this.DayView;
            Rectangle rectInsideBorders = this.RectInsideBorders;
			Appointment appointment = this.Appointment;
            // Symbols are shown only when the appointment has a reminder or belongs to a
            // recurrence.
            bool hasReminder = appointment.GetHasReminder(true);
            bool isRecurringAppointment = ( null != appointment.RecurringAppointmentRoot );
            bool includeSpecialElements = hasReminder || isRecurringAppointment;
            // When the view reports that location and subject fit vertically, the location goes
            // below the subject; otherwise both go on one line.
            bool canFitLocationAndSubjectVertically = dayView.CanLocationAndSubjectFitVertically( appointment );

			IEmbeddableEditorOwner owner = dayView;
			// The appointment counts as editing when the owner says so or when the view is just
			// entering edit mode for it; in that case the image, symbols and location are skipped
			// and the editor fills the area.
			bool isInEditMode = owner.IsActivityInEditMode( appointment ) || dayView.activityEnteringEditMode == appointment;


            Rectangle imageRect = Rectangle.Empty;
            Rectangle totalRect = rectInsideBorders;

            // resolve the appereance of the appointment so we can size and position the appointment image and text
            AppearanceData appData = new AppearanceData();
            // All render properties are requested because both the image and the text alignment
            // are used below.
            AppearancePropFlags requestedProps = AppearancePropFlags.AllRenderAndCursor;
            this.InitAppearance(ref appData, ref requestedProps);

            Image image = appData.Image as Image;

            if (!isInEditMode && null != image)
            {
                imageRect = totalRect;

                // The image is capped at the inner height minus 2 in both dimensions: with a
                // height of 14, a 16x16 image becomes 12x12 and is marked as scaled further down.
                imageRect.Size = new Size(
					Math.Min(totalRect.Height - 2, image.Width),
					Math.Min(totalRect.Height - 2, image.Height));

                int appointmentSubjectLocationHeight = dayView.GetAppointmentSubjectLocationHeight( appointment );
				// True when the subject and location height plus the image height fit inside the
				// area, which matters only for a horizontally centered image.
				bool locationAndSubjectFitVertically	= appointmentSubjectLocationHeight + imageRect.Height <= totalRect.Height;

				// adjust x coords
				if ( appData.ImageHAlign == HAlign.Right )
					imageRect.X = totalRect.Right - imageRect.Size.Width - 1;
				else if ( appData.ImageHAlign == HAlign.Center )
					imageRect.X = rectInsideBorders.Left + totalRect.Width / 2 - imageRect.Width / 2;

				// A left or right aligned image takes its width away from the space left for the
				// text and symbols; the remaining area only moves right when the image is on the
				// left.
				if ( appData.ImageHAlign == HAlign.Left || appData.ImageHAlign == HAlign.Right )
				{
					if ( appData.ImageHAlign == HAlign.Left )
						totalRect.X += imageRect.Width;
					totalRect.Width -= imageRect.Width;
				}

				// if the location and subject do not fit vertically, center the image vertically
				if ( !canFitLocationAndSubjectVertically || !locationAndSubjectFitVertically && appData.ImageHAlign == HAlign.Center )
					appData.ImageVAlign = VAlign.Middle;

				// adjust y coords
				if ( appData.ImageVAlign == VAlign.Middle )
					imageRect.Y = totalRect.Top + totalRect.Height / 2 - imageRect.Height / 2;
                else if ( appData.ImageVAlign == VAlign.Bottom )
                    imageRect.Y = totalRect.Bottom - imageRect.Height - 1; 
				
				// Vertical space is reserved only for a horizontally centered image, because a
				// side-aligned one already gave up width.
				if ( appData.ImageVAlign == VAlign.Top || appData.ImageVAlign == VAlign.Bottom )
				{
					if ( appData.ImageHAlign == HAlign.Center )
					{
						if ( appData.ImageVAlign == VAlign.Top )
							totalRect.Y += imageRect.Height;

						totalRect.Height -= imageRect.Height;
					}
				}

				// An existing image element is reused with the new image, or a new one is created.
				ImageUIElement imageElement = UIElement.ExtractExistingElement( oldElements, typeof( ImageUIElement ), true ) as ImageUIElement;

				if ( null == imageElement )
					imageElement = new ImageUIElement( this, image );
				else
					imageElement.Image = image;

				// The element is told it is scaled whenever the capped rectangle is smaller than
				// the image in either dimension.
				imageElement.Scaled = imageRect.Width < image.Width || imageRect.Height < image.Height;
				imageElement.Rect = imageRect;
				this.ChildElements.Add( imageElement );
			}

            // Symbols are added only outside edit mode, when some width is left and when there is
            // a reminder or a recurrence.
            bool hasValidSize = ( totalRect.Width > 0 );
            if ( !isInEditMode && hasValidSize && includeSpecialElements )
            {
                SymbolCharactersUIElement symbolElem = UIElement.ExtractExistingElement( oldElements, typeof( SymbolCharactersUIElement ), true ) as SymbolCharactersUIElement;
				if ( null == symbolElem )
                    symbolElem = new SymbolCharactersUIElement( this, appointment );
				else
                    symbolElem.Initialize(appointment, null);
                        
				// Symbols are measured against the full inner height, not the possibly reduced
				// text area.
				Size symbolSize = symbolElem.GetSize(rectInsideBorders.Height);
				Rectangle symbolRect = totalRect;
				// Symbols sit 1 pixel in from the right edge, at the bottom for two-line layouts
				// and centered vertically otherwise; the text area then loses their width.
				symbolRect.X = totalRect.Right - symbolSize.Width - 1;
				symbolRect.Width = symbolSize.Width;
				symbolRect.Height = symbolSize.Height;
                if ( canFitLocationAndSubjectVertically )
                    symbolRect.Y = totalRect.Bottom - symbolSize.Height - 1;
                else
					symbolRect.Y = totalRect.Top + totalRect.Height / 2 - symbolSize.Height / 2;
				
				symbolElem.Rect = symbolRect;
                this.ChildElements.Add(symbolElem);
				totalRect.Width -= symbolSize.Width;
			}

			// No location is shown while editing, so an empty string disables it.
			string locationText = isInEditMode ? String.Empty : appointment.Location;
			bool hasLocationText = null != locationText && locationText.Length > 0;
			// The location is measured with the resolved appointment appearance, and its size
			// drives both layouts below.
			Size locationSize = hasLocationText ? this.DayView.MeasureString(appData, null, locationText) : Size.Empty;

			AppointmentLocationTextUIElement locationTextElement	= null;
			Rectangle locationRect									= Rectangle.Empty;
			
			// A single-line subject in the stacked layout is measured with the full width as its
			// preferred width.
			bool subjectFitsInJustOneLine = canFitLocationAndSubjectVertically;
			
			if ( hasLocationText )
			{
				String apptText;
				apptText = locationText;

				// An existing location element is reused with the new text, or a new one is
				// created.
				locationTextElement = UIElement.ExtractExistingElement( oldElements, typeof( AppointmentLocationTextUIElement ), true ) as AppointmentLocationTextUIElement;
				
				if ( null == locationTextElement )
					locationTextElement = new AppointmentLocationTextUIElement( this, apptText );
				else
					locationTextElement.Text = apptText;

				locationTextElement.TextHAlign	= HAlign.Left;
				locationTextElement.TextVAlign	= VAlign.Middle;
			}

			IEditableActivity editableActivity = appointment;
			// The editor element is built like in the other layout, reusing an element of the
			// editor's embeddable type from the old children when one exists.
			EmbeddableEditorBase editor = dayView.EditorInfoProvider.GetEditor( editableActivity );
			EmbeddableUIElementBase oldEditElement	= UIElement.ExtractExistingElement( oldElements, editor.GetEmbeddableElementType(), true ) as EmbeddableUIElementBase;
			bool includeEditElements				= dayView.ShouldIncludeEditElements( editableActivity );
    		EmbeddableEditorOwnerBase editorOwner	= dayView.EmbeddableEditorOwner;
            EmbeddableUIElementBase editElement     = editor.GetEmbeddableElement( this, editorOwner, appointment, includeEditElements, false, false, false, oldEditElement );


			// In edit mode the editor takes the whole remaining area and nothing else is added.
			if ( isInEditMode )
			{
				editElement.Rect = totalRect;
				this.ChildElements.Add( editElement );
				return;
			}

			// The stacked layout passes the full width to the editor as the preferred width; the
			// single-line layout passes 0.
			int preferredWidth		= subjectFitsInJustOneLine ? totalRect.Width : 0;
			// The subject is measured as drawn by the editor only when no editing parts are
			// included.
			bool shouldDrawSubject	= includeEditElements == false;

			// Two sizes are taken: one for the subject, and one with all flags off whose height
			// acts as a minimum for the subject height.
			Size subjectSize = editor.GetSize( editorOwner, appointment, shouldDrawSubject, true, false, preferredWidth );
			Size locationOnlySize = editor.GetSize( editorOwner, appointment, false, false, false, preferredWidth );
			
			// make sure we are at least 4 pixels wide
			subjectSize.Width = Math.Max( subjectSize.Width, 4 );
			subjectSize.Height = Math.Max( subjectSize.Height, locationOnlySize.Height );
			subjectSize.Height = Math.Min( subjectSize.Height, totalRect.Height );
			Rectangle subjectRect = totalRect;

            if (canFitLocationAndSubjectVertically)
			{
				if ( hasLocationText )
				{
					// If the space below the subject cannot hold the location, the subject shrinks
					// to make room: area 40, subject 30, location 14 gives 10 available, so the
					// subject becomes 26. Otherwise the location wraps and is capped at the
					// available height.
					int availableHeight		= subjectRect.Height - subjectSize.Height;

					// if there is no room left for the location, take the needed
					// height away from the subject
					if ( availableHeight <= locationSize.Height )
						subjectSize.Height = subjectRect.Height - locationSize.Height;
					else
					{
						locationTextElement.WrapText= true;

                        locationSize.Height = Math.Min(locationSize.Height, availableHeight);
                    }

                    // The location is never wider than the inner rectangle.
                    locationSize.Width = Math.Min(locationSize.Width, rectInsideBorders.Width);

					// The location starts 2 pixels in from the left edge, directly under the
					// subject.
					locationRect = totalRect;
					locationRect.X += 2;
					locationRect.Y += subjectSize.Height;
					
					locationRect.Size = locationSize;
					locationTextElement.Rect = locationRect;
					this.ChildElements.Add( locationTextElement );
				}

				// The subject keeps its measured size at the top-left of the area.
				subjectRect = new Rectangle(
					totalRect.Location,
					subjectSize);

				editElement.Rect = subjectRect;
				this.ChildElements.Add( editElement );
			}
			else
			{
				// In the single-line layout the subject is clipped to the area width, and the
				// location gets whatever width remains to its right; if no width remains, the
				// location is dropped.
				int newWidth	= Math.Min( subjectSize.Width, totalRect.Width );

				subjectRect.Width = newWidth;

				// there is no room left for the location
				if ( newWidth >= totalRect.Width )
					locationTextElement = null;
				else
				{
					// move the location rect over to the right of where we drew the subject
					locationRect		= totalRect;
					locationRect.X	+= newWidth;
					locationRect.Width	= totalRect.Width - newWidth;
				}

				// The combined width of the elements that remain decides how much free space is
				// left for alignment.
				int totalElementWidth	= 0;

				totalElementWidth += ( null != editElement ? subjectRect.Width : 0 );
				totalElementWidth += ( null != locationTextElement ? locationRect.Width : 0 );

				int horizOffset = 0;
				// Free space is shared out by the text alignment: with an area of 100 and elements
				// of 60, Center offsets them by 20 and Right by 39, while Left and Default keep 0.
				if ( totalElementWidth < totalRect.Width )
				{
					int remaining = totalRect.Width - totalElementWidth;
				
					switch( appData.TextHAlign )
					{
						case HAlign.Center:
							horizOffset = remaining / 2;
							break;

						case HAlign.Right:
							horizOffset = remaining - 1;
							break;
					}
				}

				if ( null != editElement )
				{
					subjectRect.Offset( horizOffset, 0 );
					editElement.Rect = subjectRect;
					this.ChildElements.Add( editElement );
				}


				if ( null != locationTextElement )
				{
					locationRect.Offset( horizOffset, 0 );
					locationTextElement.Rect = locationRect;
					this.ChildElements.Add( locationTextElement );
				}
			}
		}
		#endregion PositionChildElementsOffice2007

		#region GetDescendant

		/// <summary>
		/// Returns the descendant of this element, and if none exists, one will be created. The actual element
		/// that is created depends on both the <see cref="UltraCalendarInfo"/> that is associated with the UIElement's
		/// <see cref="UltraDayView"/> control, and also the value that is returned from
		/// <see cref="UltraCalendarInfo.GetActivityType"/> for the given contexts.
		/// </summary>
		/// <param name="type">The type of element to return. If this is null, any type of UIElement will be returned</param>
		/// <param name="contexts">An array of objects for which the descendant 
		/// element will be associated.</param>
		/// <returns>A descendant element of this element.</returns>
		/// <remarks>
		/// <para>This method is called for every mouse move, click, and paint. Performance is important in this
		/// method, so only use this overriden version if absolutely necessary.</para>
		/// <para>If the type criteria is not met, the base implementation is called.</para>
		/// </remarks>
		public override UIElement GetDescendant(System.Type type, object[] contexts)
		{
			// Only requests for this element type, or for any type, are answered here; everything
			// else goes to the base search.
			if (type == null || type == typeof(AppointmentUIElement))
			{
				if (contexts != null)
				{
					Appointment appt = this.Appointment;

					foreach (object context in contexts)
					{
						Appointment contextAppt = context as Appointment;
						if (contextAppt == null)
							continue;

						// If the contexts match, we have the right one. otherwise we have to check to see if the one
						// that we have is the same appointment as the one that we're looking for and return this element if so
						if (appt == contextAppt || appt.IsSameAppointment(contextAppt))
							return this;
					}
				}
			}
			
			return base.GetDescendant(type, contexts);
		}
		#endregion		// GetDescendant

		#region ClipChildren

		/// <summary>
		/// Returns true if element's children should be clipped. This is on
		/// by default.
		/// </summary>
		protected override bool ClipChildren
        {
            get
            {
                return true;
            }
        }
		#endregion		// ClipChildren

		#region Region

        /// <summary>
        /// Gets the region of the element.
        /// </summary>
        public override Region Region
        {
            get
            {
                UltraDayView dayView = this.DayView;

                // Only Office 2007 uses a custom shape; other styles keep the base region.
                if (dayView.ViewStyleResolved == ViewStyle.Office2007)
                {
                    // A short appointment that is wider than twice the indentation gets the
                    // notched irregular shape; otherwise the region is a rectangle with rounded
                    // corners of radius 4, scaled by the zoom factor.
                    if (DurationSpansLessThanOneTimeSlot && Rect.Width > IrregularRegionIndentation * 2)
                        return this.GetIrregularRegion(this.DurationRatio);

                    Rectangle rectInsideBorders = this.Rect;

                    rectInsideBorders = Utilities.GetRectangleForZoomFactor(rectInsideBorders, dayView.ZoomFactor, returnIntegralResult: false);

                    Corners corners = Corners.BottomLeft | Corners.BottomRight | Corners.TopRight | Corners.TopLeft;

                    bool roundTopLeftTopRight = true;
                    bool roundBottomLeftBottomRight = true;

                    // check if the appt top left top right or bottom left bottom right should be rounded.
                    this.GetRoundedCornerInfo(out roundTopLeftTopRight, out roundBottomLeftBottomRight);

                    // Corners on a side where the appointment continues to another day stay
                    // square.
                    if (!roundTopLeftTopRight)
                        corners &= ~(Corners.TopLeft | Corners.TopRight);

                    if (!roundBottomLeftBottomRight)
                        corners &= ~(Corners.BottomLeft | Corners.BottomRight);

                    return DrawUtility.CreateRoundedRegion(rectInsideBorders, 4, corners);
                }

                return base.Region;
            }
        }

		/// <summary>
		/// Adjusts region according to current ZoomFactor
		/// </summary>
		/// <param name="rgn">Current region (clipped to the element if ClipSelf is true)</param>
		/// <param name="zoomFactor">Zoom factor</param>
		public override void AdjustRegionToZoomFactor(Region rgn, float zoomFactor)
        {

        }

        /// <summary>
        /// Uses the date of the enclosing day element; without one both flags stay true.
        /// </summary>
        private void GetRoundedCornerInfo(out bool top, out bool bottom)
        {
            top = true;
            bottom = true;

            DayUIElement dayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;

            if (dayElement != null)
                AppointmentUIElement.GetRoundedCornerInfo(this.Appointment, dayElement.Date, out top, out bottom);
        }

        /// <summary>
        /// Top is false when the appointment started on an earlier date, and bottom is false when
        /// it ends on a later date. One second is taken off the end, so an end exactly at the next
        /// midnight still counts as this day: an end at 00:00 becomes 23:59:59 on the same date.
        /// </summary>
        internal static void GetRoundedCornerInfo(Appointment appointment, DateTime date, out bool top, out bool bottom)
        {
            top = true;
            bottom = true;

            if (null == appointment)
                return;

            DateTime earliestTime = UltraCalendarInfo.ForceEarliestTimeOfDay(date);
            DateTime latestTime = UltraCalendarInfo.ForceLatestTimeOfDay(date);

            UltraCalendarInfo calInfo = appointment.CalendarInfo;
            if (calInfo != null)
                calInfo.GetLogicalDayExtent(date, out earliestTime, out latestTime);


            if (appointment.StartDateTime.Date < date)
                top = false;

            DateTime apptEndDateTime = appointment.EndDateTime.Subtract(new TimeSpan(0, 0, 1));

            if (apptEndDateTime.Date > date)
                bottom = false;
        }


        /// <summary>
        /// The shape is built from the main rectangle with only its right corners rounded, joined
        /// with the narrow strip at the top left, the arc rectangle below it and the ellipse that
        /// rounds the notch.
        /// </summary>
        private Region GetIrregularRegion(float durationRatio)
        {
            Rectangle mainRegionRect = Rectangle.Empty;
            Rectangle partialRegionRect = Rectangle.Empty;
            Rectangle arcRegionRect = Rectangle.Empty;
            Rectangle arcEllipseRect = Rectangle.Empty;

            this.GetIrregularRegionInfo(durationRatio, out mainRegionRect, out partialRegionRect, out arcRegionRect, out arcEllipseRect);

            Corners corners = Corners.BottomRight | Corners.BottomLeft | Corners.TopRight | Corners.TopLeft;
            corners &= ~(Corners.TopLeft | Corners.BottomLeft);
            Region fullRegion = DrawUtility.CreateRoundedRegion(mainRegionRect, 4, corners);

            fullRegion.Union(partialRegionRect);
            fullRegion.Union(arcRegionRect);

            using (GraphicsPath p = new GraphicsPath())
            {
                p.AddEllipse(arcEllipseRect);
                fullRegion.Union(p);
            }

            return fullRegion;
        }

        /// <summary>
        /// Geometry for the notched shape in logical units, scaled by the zoom factor at the end.
        /// With height 40, ratio 0.5 and indentation 4, the main rectangle starts 8 pixels in, the
        /// strip is 8x20, the arc rectangle is 4x16 below it at x+4, and the ellipse is 8x8 with
        /// its bottom at the arc bottom.
        /// </summary>
        private void GetIrregularRegionInfo(float durationRatio, out Rectangle mainRegionRect, out Rectangle partialRegionRect, out Rectangle arcRegionRect, out Rectangle arcEllipseRect)
        {
            int indentation = IrregularRegionIndentation;

            Rectangle rectInsideBorders = this.Rect;

            mainRegionRect = rectInsideBorders;
            mainRegionRect.X += indentation * 2;
            mainRegionRect.Width -= indentation * 2;



            partialRegionRect = rectInsideBorders;
            partialRegionRect.Width = indentation * 2;

            // The strip is at least 4 pixels tall, however short the appointment is.
            int partialRegionHeight = Math.Max(4, (int)(rectInsideBorders.Height * durationRatio));
            partialRegionRect.Height = partialRegionHeight;

            int remainingHeight = Math.Max(1, rectInsideBorders.Height - partialRegionHeight);

            arcRegionRect = Rectangle.Empty;
            arcEllipseRect = Rectangle.Empty;

            // When the remaining height is no more than the indentation, the arc rectangle gets no
            // height, the ellipse radius shrinks to the remaining height, and the ellipse is moved
            // 1 pixel right.
            int arcUpperRectHeight = (remainingHeight > indentation) ? remainingHeight - indentation : remainingHeight;

            arcRegionRect = new Rectangle(partialRegionRect.Left + indentation,
                partialRegionRect.Bottom,
                indentation,
                remainingHeight > indentation ? arcUpperRectHeight : 0);

            int arcEllipseRadius = Math.Min(indentation, remainingHeight);
            int extraPixelOffset = arcEllipseRadius < indentation ? 1 : 0;

            arcEllipseRect = new Rectangle(arcRegionRect.Left + extraPixelOffset, arcRegionRect.Bottom - arcEllipseRadius, arcEllipseRadius * 2, arcEllipseRadius * 2);

            UltraDayView dayView = this.DayView;

            mainRegionRect = Utilities.GetRectangleForZoomFactor(mainRegionRect, dayView.ZoomFactor, returnIntegralResult: false);
            partialRegionRect = Utilities.GetRectangleForZoomFactor(partialRegionRect, dayView.ZoomFactor, returnIntegralResult: false);
            arcRegionRect = Utilities.GetRectangleForZoomFactor(arcRegionRect, dayView.ZoomFactor, returnIntegralResult: false);
            arcEllipseRect = Utilities.GetRectangleForZoomFactor(arcEllipseRect, dayView.ZoomFactor, returnIntegralResult: false);

        }


        /// <summary>
        /// The notch depth is the shadow depth, so the same value drives both the region and the
        /// indent in RectInsideBorders.
        /// </summary>
        internal static int IrregularRegionIndentation
        {
            get
            {
                return AppointmentShadowUIElement.SHADOW_DEPTH;
            }
        }





        /// <summary>
        /// Visible appointment minutes divided by slot minutes: a 15-minute appointment in a
        /// 30-minute slot gives 0.5. The divisor is at least one slot interval.
        /// </summary>
        internal float DurationRatio
        {
            get
            {
                int apptMinutes = 0;
                int slotMinutes = 0;

                this.GetVisibleApptAndSlotMinutes(ref slotMinutes, ref apptMinutes);
                float ratio = ((float)apptMinutes / (float)slotMinutes);

                return ratio;
            }
        }



        /// <summary>
        /// False for intervals under 2 minutes. Otherwise true when the appointment lasts less than
        /// one interval: 20 minutes at 30-minute slots is true, unless the appointment continues
        /// past this day, which turns it false.
        /// </summary>
        internal bool DurationSpansLessThanOneTimeSlot
        {
            get
            {
                UltraDayView dayView = this.DayView;
                int timeSlotInterval = (int)dayView.TimeSlotInterval;

                if (timeSlotInterval < 2)
                    return false;

                Appointment appt = this.Appointment;
                TimeSpan timeSpan = appt.EndDateTime.Subtract(appt.StartDateTime);
                int durationInMins = (int)timeSpan.TotalMinutes;

                if (durationInMins < timeSlotInterval)
                {
                    bool roundTopLeftTopRight;
                    bool roundBottomLeftBottomRight;

                    // check if the appt top left top right or bottom left bottom right should be rounded.
                    this.GetRoundedCornerInfo(out roundTopLeftTopRight, out roundBottomLeftBottomRight);

                    if (!roundBottomLeftBottomRight)
                        return false;
                }


                return durationInMins < timeSlotInterval;
            }
        }


        /// <summary>
        /// Gets a value that indicates whether the element should clip its drawing operations.
        /// If this property returns true, the element's OnDraw method will be passed a GDI's
        /// Graphics instance whose normal clipping region will first be modified (intersected)
        /// by the element's <see cref="UIElement.Region"/> property before being passed into OnDraw.
        /// </summary>
        protected override bool ClipSelf
        {
            get
            {
                return this.DayView.ViewStyleResolved == ViewStyle.Office2007;
            }
        }
        #endregion // Region	

		#region BorderStyle

		/// <summary>
		/// Object used to determine the element's border style.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
            get
            {
                // A selected appointment gets the thicker rounded border.
                if (this.DayView.ViewStyleResolved == ViewStyle.Office2007)
                {
                    return this.Appointment.Selected ? UIElementBorderStyle.Rounded4Thick : UIElementBorderStyle.Rounded4;
                }

                return UIElementBorderStyle.Solid;
			}
		}
		#endregion		// BorderStyle

		#region BorderSides

		/// <summary>
		/// Gets or sets which borders to draw.
		/// </summary>
		public override Border3DSide BorderSides
        {
			get
			{
				UltraDayView dayView = this.DayView;

				bool is2007 = null != dayView && dayView.ViewStyleResolved == ViewStyle.Office2007;

				// Non-2007 styles always draw all four sides.
				if (!is2007)
					return Border3DSide.All;

                Border3DSide borderSides = Border3DSide.All;

                // The notched shape drops the left side, which DrawBorders draws itself; sides
                // where the appointment continues to another day are dropped too, and
                // PointInAdjustableArea uses these sides to block resizing there.
                if (DurationSpansLessThanOneTimeSlot && Rect.Width > IrregularRegionIndentation * 2)
                    borderSides &= ~Border3DSide.Left;

                bool top = true;
                bool bottom = true;
                this.GetRoundedCornerInfo(out top, out bottom);

                if (!top)
                    borderSides &= ~Border3DSide.Top;

                if (!bottom)
                    borderSides &= ~Border3DSide.Bottom;

                return borderSides;
			}
		}
		#endregion // BorderSides

		#region InitAppearance

		/// <summary>
		/// Sets up the default appearance for this several elements.
		/// </summary>
		/// <param name="appearance">A new AppearanceData object</param>
		/// <param name="requestedProps">Appearance object that is set to the properties to initialize</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// The view resolves the appointment's own appearance first, and the base call fills in
			// whatever is still unset.
			this.DayView.ResolveAppointmentAppearance( this.Appointment, ref appearance, ref requestedProps );

			base.InitAppearance( ref appearance, ref requestedProps );
		}
		#endregion		// InitAppearance

        #region Rect

        /// <summary>
        /// Returns or sets the logical rectangle occupied by the element (in pixel units).
        /// </summary>
        public override Rectangle Rect
        {
            get
            {
                return base.Rect;
            }
            set
            {
                base.Rect = value;
            }
        }

        #endregion Rect

        #region DrawForeground

        /// <summary>
        /// Draws the foreground of the element.
        /// </summary>
        /// <param name="drawParams">Current UIElementDrawParams</param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            // Draws the color bar at the left: first the idle color over the whole bar, then the
            // bar color over the part of the slot the appointment covers.
            UltraDayView dayView = this.DayView;

            Rectangle colorRect = this.Rect;

            drawParams.AdjustForDrawing(ref colorRect);
            colorRect = Utilities.AdjustRectangleForBorders(this, colorRect);

            Pen borderPen = drawParams.GetPen(DrawCache.PenType.ColorPen, drawParams.AppearanceData.BorderColor);

            // The bar width is the zoomed color bar width minus 2.
            int borderWidth = Utilities.GetZoomedValue(TimeSlotUIElement.COLOR_BAR_WIDTH, dayView.ZoomFactor, returnIntegralResult: false) - 2;

            // Only draw the left border if the barcolor and bg color are different
            if (this.Appointment.BGColor != this.Appointment.BarColor)
            {
                Point top = new Point(colorRect.Left + borderWidth, colorRect.Top);
                Point bottom = new Point(colorRect.Left + borderWidth, colorRect.Bottom);
                drawParams.Graphics.DrawLine(borderPen, top, bottom);
            }

            Rectangle apptColorRect = colorRect;
            apptColorRect.Width = borderWidth;

            // The idle fill starts one pixel lower and is one pixel shorter than the bar area.
            Rectangle transparencyColorRect = apptColorRect;
            transparencyColorRect.Y++;
            transparencyColorRect.Height--;

            using (SolidBrush brush = drawParams.CreateSolidBrush(dayView.IdleTimeBarColor))
            {
                drawParams.Graphics.FillRectangle(brush, transparencyColorRect);
            }

            int apptMinutes = 0;
            int slotMinutes = 0;

            this.GetVisibleApptAndSlotMinutes(ref slotMinutes, ref apptMinutes);

            // A zero-length appointment has no bar to fill, so a small triangle, 6 zoomed pixels
            // tall, marks its start at the top of the bar instead.
            if (apptMinutes == 0)
            {
                int triHeight = Utilities.GetZoomedValue(6, dayView.ZoomFactor, false);
                Point[] triPoints = new Point[3]{new Point(apptColorRect.X - 1, apptColorRect.Y),
                                                             new Point(apptColorRect.Right, apptColorRect.Y),
                                                             new Point(apptColorRect.Right, apptColorRect.Y + triHeight)};

                using (SolidBrush apptColorBrush = drawParams.CreateSolidBrush(this.Appointment.BarColor))
                {
                    Pen triBorderPen = SystemPens.ControlDarkDark;

                    drawParams.Graphics.FillPolygon(apptColorBrush, triPoints);
                    drawParams.Graphics.DrawPolygon(triBorderPen, triPoints);
                }
            }
            else
            {
                // When the appointment does not fill its slots exactly, the bar is shortened and
                // moved down by the start's offset into its slot; the ratio is capped at 1.
                if (slotMinutes != apptMinutes)
                {
                    float durationRatio = 0f;

                    if (apptMinutes > slotMinutes)
                        durationRatio = 1f;
                    else
                        durationRatio = ((float)apptMinutes / (float)slotMinutes);


                    int offset = Utilities.GetZoomedValue(this.GetPixelOffsetIntoTimeSlot(), this.DayView.ZoomFactor, false);
                    apptColorRect.Y += offset;

                    // Slot height times slot count: at 30-minute slots, 60 slot minutes and a
                    // 20-pixel slot height give 40, and 45 appointment minutes give a ratio of
                    // 0.75 and a 30-pixel bar.
                    int heightOfSlot = (slotMinutes / (int)dayView.TimeSlotInterval) * Utilities.GetZoomedValue(dayView.Metrics.TimeSlotHeight, this.DayView.ZoomFactor, false);
                    int adjustedHeight = Convert.ToInt32(heightOfSlot * durationRatio);
                    apptColorRect.Height = Math.Min(colorRect.Height, adjustedHeight);

                    // The bar is trimmed so its offset start never pushes it past the bottom of
                    // the color area.
                    int bottom = apptColorRect.Y + apptColorRect.Height;
                    if (bottom > colorRect.Bottom)
                        apptColorRect.Height -= (bottom - colorRect.Bottom);
                }

                using (SolidBrush apptColorBrush = drawParams.CreateSolidBrush(this.Appointment.BarColor))
                {
                    drawParams.Graphics.FillRectangle(apptColorBrush, apptColorRect);
                }
            }
        }
        #endregion DrawForeground

        #region OnMouseEnter / OnMouseLeave / OnMouseHover

        /// <summary>
		/// Called by OnMouseEnter to allow derived elements to perform default processing
		/// </summary>
		protected override void OnMouseEnter()
		{
			base.OnMouseEnter();

			UltraDayView dayView = this.DayView;

			// Office 2007 shows its tooltip on hover instead, so entering does nothing there.
			if (dayView.ViewStyleResolved == ViewStyle.Office2007)
				return;

			// No tooltip is shown while an appointment is being resized.
			if (!dayView.AppointmentResizeData.Resizing )
			{
                Rectangle toolTipRect = this.appointmentTextRect;
                Rectangle clipRect = this.ClipRect;

                // If the stored text area is not wholly visible, the tooltip uses the clip
                // rectangle instead.
                if (!clipRect.Contains(toolTipRect))
                    toolTipRect = clipRect;

                dayView.DisplayAppointmentToolTip(this.Appointment, toolTipRect);
            }
		}

		/// <summary>
		/// Called by OnMouseLeave to allow derived elements to perform default processing
		/// </summary>
		protected override void OnMouseLeave()
		{
			base.OnMouseLeave();

            // Leaving hides the tooltip in every view style.
            this.DayView.HideAppointmentToolTip();
		}

        /// <summary>
        /// Called when the mouse has hovered over the element.
        /// </summary>
        protected override void OnMouseHover()
        {
            base.OnMouseHover();

            UltraDayView dayView = this.DayView;

            // Only show the activity tooltip if they have the Office 2007 style
            if (dayView.ViewStyleResolved != ViewStyle.Office2007)
                return;

            Appointment appointment = this.Appointment;

            // The tooltip is anchored one cursor height below the mouse position in client
            // coordinates.
            Rectangle cursorRect = new Rectangle(dayView.PointToClient(Control.MousePosition), Size.Empty);
            cursorRect.Offset(0, SystemInformation.CursorSize.Height);

            AppearanceData appData = new AppearanceData();
            AppearancePropFlags requestedProps = AppearancePropFlags.FontData | AppearancePropFlags.ForeColor;

            // Font and fore color come from the control-level appearance, and the text builder may
            // change the anchor rectangle through its ref parameter.
            dayView.ResolveControlAppearanceHelper(ref appData, ref requestedProps, dayView.ComponentRole as UltraDayViewRole);

            string activityToolTipText = dayView.GetActivityToolTipTextOffice2007(appointment, ref appData, ref cursorRect);

            dayView.DisplayAppointmentToolTip(appointment, activityToolTipText, cursorRect);
        }

        /// <summary>
        /// Returns true if the element is interested in having its <see cref="UIElement.OnMouseHover"/>
        /// method called. By default <see cref="UIElement.OnMouseHover"/> will not be called
        /// </summary>
        protected override bool WantsMouseHoverNotification
        {
            get
            {
                // Hover notifications are requested only for Office 2007, matching the check in
                // OnMouseHover.
                return this.DayView.ViewStyleResolved == ViewStyle.Office2007;
            }
        }

        #endregion // OnMouseEnter / OnMouseLeave / OnMouseHover

        #region OnDoubleClick

        /// <summary>
		/// Called when the element is double clicked.
		/// </summary>
		/// <param name="adjustableArea">True if the double click occurred within the adjustable area</param>
		protected override void OnDoubleClick( bool adjustableArea )
		{
            // A real double click opens the dialog only if the left button was the last one
            // pressed.
            this.OnDoubleClickHelper(adjustableArea, true);
        }
        
        // When called internally, the last mouse button clicked doesn't need to be checked.
        internal void OnDoubleClickHelper(bool adjustableArea, bool verifyLastMouseButtonDown)
        {
            // Runs the base handling, then may open the appointment dialog; the accessibility
            // default action calls this with the button check turned off.
            base.OnDoubleClick(adjustableArea);

            UltraDayView dayView = this.DayView;
			if ( dayView.AutoAppointmentDialog && 
                (lastMouseDownButton == MouseButtons.Left || !verifyLastMouseButtonDown) )
			{
                // Any in-place edit is ended first; if editing still goes on afterwards, or the
                // appointment is the view's click-to-add placeholder, no dialog is shown.
                dayView.InPlaceApptEditManager.EndCurrentEdit( false, true );

				// Check if we are still in edit mode for some reason
				if ( dayView.InPlaceApptEditManager.EditInProgress )
					return;

				if ( this.Appointment == dayView.clickToAddAppointment )
					return;

				dayView.CalendarInfo.DisplayAppointmentDialog( this.Appointment );
			}
		}

        #endregion // OnDoubleClick

		#region OnMouseDown

		/// <summary>
		/// Called by method of the same name to allow derived elements to perform default processing
		/// </summary>
		/// <param name="e">Action info</param>
		/// <param name="adjustableArea">True if the mouse is inside the adjustable area of the element</param>
		/// <param name="captureMouseForElement">Output parameter that can be set to cause the passed in element to capture the mouse</param>
		/// <returns>True if the base class should skip (not call) the <see cref="UIElement.Selectable"/> member</returns>
		protected override bool OnMouseDown(System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			Appointment appt = this.Appointment;

			// Records whether this press hit an already selected appointment, or null when it did
			// not.
			if (appt.Selected)
				this.DayView.LastSelectedActivityToReceiveMouseDown = appt;
			else
				this.DayView.LastSelectedActivityToReceiveMouseDown = null;

			// determine if we are doing a resize
			operationIsResize = this.PointInAdjustableArea(new Point(e.X, e.Y), ref this.resizingFromBottom);


			UltraDayView dayView = this.DayView;

			// A press in a resize band fires the beginning resize event with the edge being
			// dragged as both old and new time.
			if (operationIsResize && dayView != null)
			{
				// fire the beginning AppointmentResizing event so the Appointment can be marked selected
				AppointmentResizeType resizeType = this.resizingFromBottom ? AppointmentResizeType.AdjustEndDateTime : AppointmentResizeType.AdjustStartDateTime;
				SelectedAppointmentsCollection selectedAppointments = dayView.CalendarInfo.SelectedAppointments;

				DateTime begin = resizeType == AppointmentResizeType.AdjustStartDateTime ? appt.StartDateTime : appt.EndDateTime;

				AppointmentResizingEventArgs resizeArgs = new AppointmentResizingEventArgs(
					AppointmentResizePhase.Beginning, appt, resizeType, begin, begin);

				// Set the default selection action. A listener
				// can change it
				resizeArgs.SelectionAction = AppointmentResizeSelectionAction.ClearExistingSelection;

				((ControlWithActivityBase)dayView).FireEvent(ControlWithActivityBaseEventIds.AppointmentResizing, resizeArgs);

				// A cancelled resize returns true, skipping the base handling and leaving the last
				// button unchanged.
				if (resizeArgs.Cancel)
				{
					operationIsResize = false;
					return true;
				}

				// The chosen selection action is applied before the base mouse handling runs.
				dayView.SelectOnAppointmentResizingHelper(appt, resizeArgs.SelectionAction);
			}

			bool returnVal = base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);

			// The button is recorded after the base handling, for the double-click check.
			lastMouseDownButton = e.Button;

			return returnVal;
		}
		#endregion		// OnMouseDown

        #region DrawBorders

        /// <summary>
        /// Draws the borders of the element.
        /// </summary>
        /// <param name="drawParams">Current UIElementDrawParams</param>
        protected override void DrawBorders( ref UIElementDrawParams drawParams )
        {
            // The appointment background is painted under the border before the base border is
            // drawn.
            using (SolidBrush backColorBrush = new SolidBrush(this.Appointment.BGColor))
            {
                drawParams.Graphics.FillRectangle(backColorBrush, this.rectValue);
            }

			base.DrawBorders( ref drawParams );

			// Only Office 2007 needs the extra outline for the notch.
			if ( this.DayView.ViewStyleResolved != ViewStyle.Office2007 )
				return;

            // The notched shape has no left border side, so its outline is drawn here using the
            // same geometry as the region.
            if (DurationSpansLessThanOneTimeSlot && Rect.Width > IrregularRegionIndentation * 2)
            {
                float durationRatio = this.DurationRatio;
                Rectangle mainRegionRect = Rectangle.Empty;
                Rectangle partialRegionRect = Rectangle.Empty;
                Rectangle arcRegionRect = Rectangle.Empty;
                Rectangle arcEllipseRect = Rectangle.Empty;

                AppearancePropFlags requestedProps = AppearancePropFlags.BorderColor | AppearancePropFlags.BorderAlpha | AppearancePropFlags.AlphaLevel;

                AppearanceData appearance = new AppearanceData();

                this.InitAppearance(ref appearance, ref requestedProps);

                // A transparent border draws nothing. Opaque uses 255; otherwise the alpha level
                // is used when it is positive and 255 when it is not.
                if (appearance.BorderAlpha != Alpha.Transparent)
                {
                    short resolvedAlphaLevel = appearance.BorderAlpha == Alpha.Opaque ?
                        (short)255 : appearance.AlphaLevel > 0 ? appearance.AlphaLevel : (short)255;

                    Color color = DrawUtility.GetAlphaBlendColor(appearance.BorderColor, resolvedAlphaLevel);

                    this.GetIrregularRegionInfo(durationRatio, out mainRegionRect, out partialRegionRect, out arcRegionRect, out arcEllipseRect);

                    Graphics g = drawParams.Graphics;
                    Point start = Point.Empty;
                    Point end = Point.Empty;
                    // A selected appointment gets a 2-pixel outline, matching the thicker border
                    // style.
                    float penWidth = this.Appointment.Selected ? 2 : 1;

                    Rectangle topRect = this.Rect;

                    drawParams.AdjustForDrawing(ref topRect);

                    using (Pen pen = new Pen(color, penWidth))
                    {
                        // left edge of the partial region
                        start = new Point(partialRegionRect.Left, topRect.Top);
                        end = start;
                        end.Offset(0, partialRegionRect.Height);
                        g.DrawLine(pen, end, start);

                        // bottom edge of the partial region
                        start = new Point(partialRegionRect.Left, partialRegionRect.Bottom - 1);
                        end = start;
                        end.Offset(Utilities.GetZoomedValue(IrregularRegionIndentation, drawParams.ZoomFactor, false), 0);
                        g.DrawLine(pen, start, end);

                        // left edge of the arc region
                        start = new Point(arcRegionRect.Left, arcRegionRect.Top);
                        end = start;
                        end.Offset(0, arcRegionRect.Height);
                        g.DrawLine(pen, end, start);

                        // The arc from 90 to 180 degrees is the bottom-left quarter of the
                        // ellipse; when the ellipse is too small a straight line closes the notch
                        // instead.
                        if (arcEllipseRect.Height > 1)
                        {
                            // The smoothing mode is restored in finally so later drawing on this
                            // Graphics is not affected.
                            SmoothingMode oldMode = g.SmoothingMode;

                            try
                            {
                                g.SmoothingMode = SmoothingMode.AntiAlias;
                                g.DrawArc(pen, arcEllipseRect, 90f, 90f);
                            }
                            finally
                            {
                                g.SmoothingMode = oldMode;
                            }
                        }
                        else
                        {
                            start = new Point(arcRegionRect.Left, arcRegionRect.Bottom - 1);
                            end = start;
                            end.Offset(arcRegionRect.Width, 0);
                            g.DrawLine(pen, end, start);
                        }
                    }
                }
            }
        }
        #endregion // DrawBorders

		#region Cursor

		/// <summary>
		/// Returns the cursor for the element.
		/// </summary>
		public override System.Windows.Forms.Cursor Cursor
		{
			get
			{
				UltraDayView dayView = this.DayView;

				// Locked appointments never show resize or move cursors.
				if ( this.Appointment.LockedResolved )
					return base.Cursor;

				bool pointInLowerAdjustableArea = false;
				// figure out which cursor to return - SizeNS, SizeAll or none
				Point mousePos = dayView.PointToClient( System.Windows.Forms.Cursor.Position );
				// The resize cursor shows only when the view allows resizing; the move cursor
				// shows over the color bar in non-2007 styles.
				if ( this.PointInAdjustableArea( mousePos, ref pointInLowerAdjustableArea ) &&
					dayView.AllowAppointmentResizing )
				{
				    return System.Windows.Forms.Cursors.SizeNS;
				}
				else if ( this.PointInColorBar( mousePos ) &&
					!( dayView.ViewStyleResolved == ViewStyle.Office2007 ) )
					return System.Windows.Forms.Cursors.SizeAll;

				return base.Cursor;
			}
		}
		#endregion		// Cursor

		#region SelectableItem

		/// <summary>
		/// Object to be used when communicating the selection to the user
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				// During a resize the selection is the time slot under the edge being dragged,
				// probed 3 pixels inside that edge, not the appointment.
				if ( operationIsResize )
				{
					TimeSlotUIElement nearestElement = null;
					UltraDayView dayView = this.DayView;

					Rectangle rectInsideBorders = this.RectInsideBorders;

					if ( this.resizingFromBottom )
						nearestElement = dayView.TimeSlotNearestPoint( new Point( rectInsideBorders.X + 3, rectInsideBorders.Bottom - 3), true);
					else
						nearestElement = dayView.TimeSlotNearestPoint( new Point( rectInsideBorders.X + 3, rectInsideBorders.Y + 3), true);

					// we shouldn't get null back because we should be on top of a timeslot
					if ( null == nearestElement )
						return null;
					
					// Tell the view that we are resizing an appt
					//
					dayView.AppointmentResizeData.StartResize( this.resizingFromBottom, this.Appointment, nearestElement.OverallPosition );

					DayUIElement dayUIElement = (DayUIElement)this.GetAncestor(typeof(DayUIElement));
					VisibleDay visibleDay = dayUIElement == null ? null : dayUIElement.VisibleDay;

					// The slot carries the appointment's owner and the visible day from the
					// enclosing day element, or null without one.
					return new SelectableTimeSlot( dayView, nearestElement.StartDateTime, nearestElement.EndDateTime, SelectableTimeSlotType.AppointmentResizing,
						nearestElement.OverallPosition, this.Appointment.Owner, visibleDay );
				}

				return (ISelectableItem)this.Appointment;
			}
		}
		#endregion		// SelectableItem

		#region GetVisibleApptAndSlotMinutes

		/// <summary>
		/// Slot minutes cover every slot the appointment touches on the context day, and
		/// appointment minutes cover only its visible part that day. Slots 4 through 5 at 30
		/// minutes give 60; 10:10 to 10:50 gives 40.
		/// </summary>
		private void GetVisibleApptAndSlotMinutes(ref int slotMinutes, ref int apptMinutes)
		{
			UltraDayView view = this.DayView;
			Appointment appt = this.Appointment;
			DateTime context = ((DateTime)Parent.GetContext(typeof(DateTime)));
			int startingSlotIndex = view.GetStartingTimeSlotIndexForAppointmentOnDate(appt, context);
			int endingSlotIndex = view.GetEndingTimeSlotIndexForAppointmentOnDate(appt, context);
			DateTime apptStart = view.GetStartingDateTimeForAppointmentOnDay(appt, context);
			DateTime apptEnd = view.GetEndingDateTimeForAppointmentOnDay(appt, context);
			TimeSpan visibleApptDuration = apptEnd - apptStart;
			apptMinutes = Convert.ToInt32(visibleApptDuration.TotalMinutes);
			slotMinutes = ((endingSlotIndex - startingSlotIndex) + 1) * (int)view.TimeSlotInterval;

            // An appointment no longer than one interval is compared against a single slot, so a
            // 10-minute appointment at 30-minute slots gives 10 over 30.
            if (apptMinutes <= (int)view.TimeSlotInterval)
                slotMinutes = (int)view.TimeSlotInterval;
        }
		#endregion // GetVisibleApptAndSlotMinutes

		#region GetPixelOffsetIntoTimeSlot

		/// <summary>
		/// Pixels from the top of the start's slot to the appointment start: 10:10 in a 10:00 slot
		/// at 30 minutes and a 20-pixel slot height gives 10/30 × 20, rounded to 7.
		/// </summary>
		private int GetPixelOffsetIntoTimeSlot()
		{
			TimeSpan offsetIntoTimeslot = new TimeSpan(0);
			UltraDayView view = this.DayView;
			Appointment appt = this.Appointment;
			int currentIndex = view.TimeSlots.GetTimeSlotFromTime(appt.StartDateTime);
			DateTime slotTimeSlotStart = new DateTime(appt.StartDateTime.Year, appt.StartDateTime.Month, appt.StartDateTime.Day,
				 view.TimeSlots[currentIndex].StartTime.Hour, view.TimeSlots[currentIndex].StartTime.Minute, 0);

			// The offset applies only on the start date; on later days the appointment starts at
			// the top of its slot.
			if (appt.StartDateTime.Date == ((DateTime)Parent.GetContext(typeof(DateTime))))
				offsetIntoTimeslot = appt.StartDateTime - slotTimeSlotStart;
			
			float amount = (float)offsetIntoTimeslot.TotalMinutes / (int)view.TimeSlotInterval;
			return Convert.ToInt32(amount * view.Metrics.TimeSlotHeight);
		}
		#endregion		// GetPixelOffsetIntoTimeSlot

		#region MeasureAppointmentText

        /// <summary>
        /// Decides whether the text fits the given area and, if not, stores a wider rectangle for
        /// the tooltip.
        /// </summary>
        private void MeasureAppointmentText( string apptText, Rectangle availableRect )
		{
            wasTextMeasured = true;

            SizeF textSize = new SizeF();

            AppearanceData appearance = new AppearanceData();
			AppearancePropFlags requestedProps = AppearancePropFlags.AllRenderAndCursor;

            bool disposeFont;
            Font f;

		    UltraDayView dayView = this.DayView;
			Appointment appt = this.Appointment;
			Graphics graphics = dayView.GetCachedGraphics();

			// Because we may embed an image in an appt we need to get the appearance settings.
			//
			dayView.ResolveAppointmentAppearance( appt, ref appearance, ref requestedProps );						

			// A font created from the appearance is disposed at the end; the control's own font is
			// used otherwise and is not disposed.
			f = appearance.CreateFont(dayView.Font);

			if (f == null)
            {
                disposeFont = false;
				f = dayView.Font;
            }
			else
            {
                disposeFont = true;
            }

            textSize = DrawUtility.MeasureString(graphics, apptText, f, availableRect.Width,
                DrawUtility.GetGdiDrawStringFlags(this));

			// The text is measured wrapped to the available width, and it fits when the rounded
			// height is not over the available height.
			this.appointmentTextFits = Convert.ToInt32(textSize.Height) <= availableRect.Height;

            // the text does not fit if a single character is wider than the available width
            if (this.appointmentTextFits)
            {
                // Even when the height fits, a width narrower than "W" triggers a per-character
                // check, and any single character wider than the area means the text does not fit.
                if (String.IsNullOrEmpty(apptText) == false)                
        			if (Size.Ceiling(DrawUtility.MeasureString(graphics, "W", f)).Width > availableRect.Width)                
        				for (int i = 0; i < apptText.Length; i++)
                        {
                            string text = apptText[i].ToString();
                            if (Size.Ceiling(DrawUtility.MeasureString(graphics, text, f)).Width > availableRect.Width)
                            {
                                this.appointmentTextFits = false;
                                break;
                            }
                        }                

            }

			if (!this.AppointmentTextFits)
			{
				DayUIElement dayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;

				if (dayElement != null)
				{
					// Use the width of the day element rather than the width of this element
					// so the tooltip is wide enough for the appointment's text.
					//
					int tooltipTextWidth = Math.Max( dayElement.Rect.Width + TimeSlotUIElement.COLOR_BAR_WIDTH - 1, Infragistics.Win.UltraWinSchedule.UltraScheduleControlBase.MINIMUM_ACTIVITY_TOOLTIP_WIDTH );
					textSize = DrawUtility.MeasureString(graphics, apptText, f, tooltipTextWidth,
                        DrawUtility.GetGdiDrawStringFlags(this));
					appointmentTextRect = new Rectangle( new Point( dayElement.Rect.Left + TimeSlotUIElement.COLOR_BAR_WIDTH, Rect.Top ),
						new Size( tooltipTextWidth, (int)Math.Ceiling(textSize.Height )));
				}
				else
					Debug.Assert(false, "Could not get the parent DayUIElement in AppointmentUIElement.MeasureAppointmentText - that should never happen.");
			}

			// The cached Graphics is handed back before the font is disposed.
			dayView.ReleaseCachedGraphics(graphics);
            if (disposeFont)
                f.Dispose();
		}
		#endregion		// MeasureAppointmentText

        #region PointInAdjustableArea

        /// <summary>
		/// Determines if the point is in the adjustable area of the element
		/// </summary>
		/// <param name="point">Point to test in control coordinates</param>
		/// <returns>True if the point is in the adjustable area of the element</returns>
		/// <remarks>
		/// <para class="body">This routine determines if the point, in control coordinates, is within 4 pixels of the top or bottom of this appointment.  If so, it will
		/// return true so that the caller will know that the point is an adjustable area that can be used to resize the appointment.  Only call this routine if
		/// AllowAppointmentResizing is true.</para>
		/// </remarks>
		public override bool PointInAdjustableArea(Point point)
		{
			// Public form that drops which band was hit.
			bool pointInLowerAdjustableArea = false;
			return PointInAdjustableArea(point, ref pointInLowerAdjustableArea);
		}

		private bool PointInAdjustableArea(Point mouseLoc, ref bool pointInLowerAdjustableArea)
		{
			// Null or locked appointments have no resize bands.
			if (this.Appointment == null || this.Appointment.LockedResolved)
				return false;

			UltraDayView dayView = this.DayView;

			bool is2007 = null != dayView && dayView.ViewStyleResolved == ViewStyle.Office2007;

            // Convert the mouse location to logical space before testing
            float zoomFactor = null != dayView ? dayView.ZoomFactor : 1f;
            // The mouse location is passed through the zoom conversion so it can be compared with
            // the element's logical rectangles.
            mouseLoc.X = Utilities.GetZoomedValue(mouseLoc.X, zoomFactor, returnIntegralResult: true);
            mouseLoc.Y = Utilities.GetZoomedValue(mouseLoc.Y, zoomFactor, returnIntegralResult: true);

			Rectangle insideBorders = this.RectInsideBorders;
			
			// Each band is 8 pixels tall, centered on its edge, and leaves out the color bar and 2
			// more pixels on the right. With top 100 and height 40, the upper band covers 96 to
			// 104 and the lower covers 136 to 144.
			Rectangle upperAdjustableArea = insideBorders;

			upperAdjustableArea.X += TimeSlotUIElement.COLOR_BAR_WIDTH;
			upperAdjustableArea.Width -= 2;
			upperAdjustableArea.Width -= TimeSlotUIElement.COLOR_BAR_WIDTH;
			upperAdjustableArea.Offset(0, -4);
			upperAdjustableArea.Height = 8;

			Rectangle lowerAdjustableArea = insideBorders;

			lowerAdjustableArea.X += TimeSlotUIElement.COLOR_BAR_WIDTH;
			lowerAdjustableArea.Width -= 2;
			lowerAdjustableArea.Width -= TimeSlotUIElement.COLOR_BAR_WIDTH;
			lowerAdjustableArea.Offset(0, lowerAdjustableArea.Height - 4);
			lowerAdjustableArea.Height = 8;

            pointInLowerAdjustableArea = lowerAdjustableArea.Contains( mouseLoc );

            // In Office 2007 a band counts only if its border side is drawn, so edges that
            // continue onto another day cannot be resized.
            if (is2007)
            {
                Border3DSide borderSides = this.BorderSides;

                bool top = upperAdjustableArea.Contains(mouseLoc) && (borderSides & Border3DSide.Top) == Border3DSide.Top;
                bool bottom = lowerAdjustableArea.Contains(mouseLoc) && (borderSides & Border3DSide.Bottom) == Border3DSide.Bottom;

                pointInLowerAdjustableArea = bottom;

                return top | bottom;
            }

            // Non-2007 styles accept both bands without checking the border sides.
            return upperAdjustableArea.Contains(mouseLoc) | pointInLowerAdjustableArea;
		}
		#endregion		// PointInAdjustableArea

        #region GetAppointmentDisplayText

        /// <summary>
        /// Gets the text shown by the cached editor element, through the editor's data filter when
        /// one is set and through its own conversion otherwise; the result is empty before any
        /// layout has cached an element.
        /// </summary>
        private string GetAppointmentDisplayText()
        {
            EmbeddableUIElementBase apptTextElem = this.lastApptTextElement;

            // If we don't have text element yet return empty string
            if (apptTextElem == null)
                return string.Empty;

            // Get the resolved value for that element
            object value = apptTextElem.Owner.GetValue(apptTextElem.OwnerContext);
            string apptText = string.Empty;

            // Get the appropriate text for the given value
            if (apptTextElem.Editor.DataFilter != null)
            {
                object destValue =
                    apptTextElem.Editor.GetDataFilteredDestinationValue(value, ConversionDirection.EditorToDisplay, apptTextElem.Owner, apptTextElem.OwnerContext);
                apptText = Convert.ToString(destValue);
            }
            else
            {
                apptText = apptTextElem.Editor.DataValueToText(value, apptTextElem.Owner, apptTextElem.OwnerContext);
            }

            return apptText;
        }
        #endregion  // GetAppointmentDisplayText

        #region GetAppointmentTextRect

        /// <summary>
        /// The area given to the cached editor element, or empty before one exists.
        /// </summary>
        private Rectangle GetAppointmentTextRect()
        {
            if (this.lastApptTextElement != null)
                return this.lastApptTextElement.Rect;

            return Rectangle.Empty;
        }
        #endregion // GetAppointmentTextRect

		#region PointInColorBar
		/// <summary>
		/// The color bar is the left part of the inner rectangle, LEFT_MARGIN wide.
		/// </summary>
		internal bool PointInColorBar(Point point)
		{
			Rectangle colorRect = RectInsideBorders;
			colorRect.Width = LEFT_MARGIN;
			
			return colorRect.Contains(point);
		}
		#endregion		// PointInColorBar

		#region PointInBodyArea
		/// <summary>
		/// The body is the rest of the inner rectangle after the color bar.
		/// </summary>
		internal bool PointInBodyArea(Point point)
		{
			Rectangle bodyRect = RectInsideBorders;
			bodyRect.X += LEFT_MARGIN;
			bodyRect.Width -= LEFT_MARGIN;

			return bodyRect.Contains(point);
		}
		#endregion		// PointInBodyArea

		/// <summary>
		/// Retruns the DayView that owns the UIElement
		/// </summary>		
		internal UltraDayView DayView { get { return (UltraDayView)Control; } }

		#region Appointment
		/// <summary>
		/// Gets the <see cref="Appointment"/> associated with this element
		/// </summary>
		public Appointment Appointment
		{
			get { return PrimaryContext as Appointment; }
			internal set { PrimaryContext = value; }
		}
		#endregion		// Appointment

		#region AppointmentTextFits
		/// <summary>
		/// The first read after each layout measures the text; later reads return the stored
		/// result.
		/// </summary>
		internal bool AppointmentTextFits 
        { 
			get 
			{ 
				if (!wasTextMeasured)
                    this.MeasureAppointmentText( this.GetAppointmentDisplayText(), this.GetAppointmentTextRect() ); 
				
				return this.appointmentTextFits; 
			} 
		}

        /// <summary>
        /// Reset by each layout, so the next AppointmentTextFits read measures again.
        /// </summary>
        private bool wasTextMeasured = false;

		#endregion		// AppointmentTextFits

		#region InPlaceEditorLocation

		internal Rectangle InPlaceEditorBounds
		{
			get
			{
				// Combines the location and size below into the in-place editor's bounds.
				Point p = InPlaceEditorLocation;
				Size s = InPlaceEditorSize;

				return new Rectangle( p.X, p.Y, s.Width, s.Height );
			}
		}

		internal Point InPlaceEditorLocation
		{
			get
			{
				Rectangle r = this.RectInsideBorders;

				// The editor starts 2 pixels past the color bar and 1 pixel below the inner top.
				return new Point( r.Left + TimeSlotUIElement.COLOR_BAR_WIDTH + 2, r.Y + 1 );
			}
		}
		#endregion		// InPlaceEditorLocation

		#region InPlaceEditorSize
		internal Size InPlaceEditorSize
		{
			get
			{
				Rectangle r = this.RectInsideBorders;

				// The editor is 4 pixels narrower and 1 pixel shorter than the inner rectangle.
				return new Size( r.Width - 4, r.Height - 1 );
			}
		}
		#endregion		// InPlaceEditorSize

		#region UIRole
		/// <summary>
		/// Returns the resolved instance of UIRole assigned for this element. If no role is set,
		/// this will return the parent element's role. If it's parentless, it will default to a
		/// hard-coded UIRole for this element type.
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
                // The appointment role is taken from the owning schedule control's role object.
                UltraScheduleControlBase owner = this.Control as UltraScheduleControlBase;

				UltraScheduleControlRoleBase role = owner != null ? owner.ScheduleControlRole : null;

                ScheduleControlBaseApplicationStylingRole internalRole = ScheduleControlBaseApplicationStylingRole.ScheduleAppointment;

				return role.GetRole(internalRole);
			}
		}
		#endregion // UIRole

		#region RectInsideBorders

		/// <summary>
		/// Returns the rectangle inside the element's borders. (in pixel units)
		/// </summary>
		public override System.Drawing.Rectangle RectInsideBorders
		{
			get
			{
                UltraDayView dayView = this.DayView;
                bool is2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;

                if (is2007)
                {
                    // Office 2007 pads the rectangle for the rounded corners, trims 2 pixels from
                    // both the top and the bottom for stacked layouts, and indents by the notch
                    // depth when the appointment fits in one slot and covers only part of it.
                    Rectangle rectInsideBorders = this.Rect;

                    rectInsideBorders.Inflate(ScheduleDrawUtility.OFFICE2007_ROUNDED_CORNER_PADDING);

                    bool spansMultipleTimeSlots = UltraDayView.SpansMultipleTimeSlots(this.Appointment, dayView.TimeSlotInterval, is2007);
                    bool drawWithFixedHeight = dayView.CanLocationAndSubjectFitVertically(this.Appointment);

                    if (drawWithFixedHeight)
                        rectInsideBorders.Inflate(0, -2);

                    if (!spansMultipleTimeSlots)
                    {
                        if (this.DurationRatio < 1f)
                        {
                            int indentation = AppointmentUIElement.IrregularRegionIndentation;
                            rectInsideBorders.X += indentation;
                            rectInsideBorders.Width -= indentation;
                        }
                    }

                    return rectInsideBorders;
                }
                else
                    return base.RectInsideBorders;
			}
        }
		#endregion // RectInsideBorders

        #region DrawBar

        /// <summary>
        /// Office 2007 only: paints the bar color into the part of the region left of the indented
        /// rectangle, then draws a left border line down that rectangle.
        /// </summary>
        private void DrawBar(ref UIElementDrawParams drawParams)
        {
            UltraDayView dayView = this.DayView;
            bool is2007 = null != dayView && dayView.ViewStyleResolved == ViewStyle.Office2007;

            if (!is2007)
                return;

            Appointment appt = this.Appointment;

            if (null == appt)
                return;

            Color barColor = appt.GetResolvedBarColor(ViewStyle.Office2007);

            // A transparent bar color or a missing region means nothing is drawn.
            if (barColor == Color.Transparent)
                return;

            Region region = this.Region;

            if (null == region)
                return;

            drawParams.AdjustForDrawing(region);

            Graphics graphics = drawParams.Graphics;

            Rectangle rect = this.Rect;

            drawParams.AdjustForDrawing(ref rect);

            int indentation = Utilities.GetZoomedValue(IrregularRegionIndentation, dayView.ZoomFactor, false);

            rect.X += indentation;
            rect.Width -= indentation;

            // A copy of the region is used so the exclusive-or does not change the region returned
            // by the property; it keeps the region's area left of the indent plus any part of the
            // rectangle outside the region.
            using (Region copy = region.Clone())
            {
                copy.Xor(rect);

                using (SolidBrush brush = new SolidBrush(barColor))
                {
                    graphics.FillRegion(brush, copy);
                }
            }

            AppearanceData appData = new AppearanceData();
            AppearancePropFlags propFlags = AppearancePropFlags.BorderColor;

            dayView.ResolveAppointmentAppearance(appt, ref appData, ref propFlags, false, false);

            Color borderColor = appData.BorderColor;

            if (!borderColor.IsEmpty)
            {
                // For short appointments the border line is cut to the duration ratio: a 40-pixel
                // rectangle at ratio 0.5 gets a 20-pixel line.
                int resizedHeight = this.DurationSpansLessThanOneTimeSlot 
                    ? (int)(rect.Height * this.DurationRatio)
                    : rect.Height;

                Point topMost = rect.Location;
                Point bottomMost = topMost;
                bottomMost.Offset(0, resizedHeight);

                using (Pen pen = new Pen(borderColor))
                {
                    graphics.DrawLine(pen, topMost, bottomMost);
                }
            }
        }
        #endregion // DrawBar

        #region AccessibilityInstance

        /// <summary>
        /// Returns the <see cref="AccessibleObject"/> for the element.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This method is called whenever the control's AccessibilityObject is retrieved
        /// and constructs or caches the accessibility info for the control as well as any
        /// child elements. May return null if no AccessibleObject is to be associated
        /// with the element.
        /// </para>
        /// </remarks>
        public override AccessibleObject AccessibilityInstance
        {
            get
            {
                // The accessible object is built once per appointment and reused until Initialize
                // clears it.
                if (this.accessibleInstance == null)
                {
                    AccessibleRole accRole = UltraDayView.DayViewAccessibleObject.AccessibleRole_AppointmentUIElement;

                    Appointment appt = this.Appointment;
                    Owner owner = appt.Owner;
                    // The owner's resolved name is added in brackets when there is an owner.
                    string ownerString = owner != null ? string.Format(" [{0}]", owner.NameResolved) : string.Empty;

                    string subjectString = appt.Subject;
                    // Subjects over 64 characters are cut to 64 and followed by "...".
                    if (subjectString.Length > 64)
                        subjectString = string.Format("{0}...", subjectString.Substring(0, 64));

                    DateTime startTime = appt.StartDateTime;
                    DateTime endTime = appt.EndDateTime;
                    // The short date pattern is added to the time format only when start and end
                    // fall on different dates.
                    string timeFormatString = startTime.Date != endTime.Date
                        ? string.Format("{0} {1}", CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, AppointmentDialog.TimeFormatString)
                        : AppointmentDialog.TimeFormatString;

                    string elementName = SR.GetString("AppointmentUIElementAccessibleObject_DisplayName");

                    // The description holds the subject, the time range and the owner; the name
                    // holds only the subject.
                    string elemDesc = string.Format("{0} '{1}': ({2} - {3}) {4}",
                        elementName,
                        subjectString,
                        appt.StartDateTime.ToString(timeFormatString),
                        appt.EndDateTime.ToString(timeFormatString),
                        ownerString);

                    string elemName = string.Format("{0} '{1}'",
                        elementName,
                        subjectString);

                    this.accessibleInstance = new AppointmentUIElementAccessibleObject(this, accRole, elemName, elemDesc);
                }

                return this.accessibleInstance.AccessibleObject;
            }
        }

        /// <summary>
        /// Returns true if the element should return a non-null value through <see cref="AccessibilityInstance"/>
        /// </summary>
        public override bool IsAccessibleElement
        {
            get
            {
                return true;
            }
        }


        internal class AppointmentUIElementAccessibleObject : UIElementAccessibleObject
        {
            /// <summary>
            /// The element this object describes; the constructor rejects null.
            /// </summary>
            private AppointmentUIElement appointmentElement = null;

            public AppointmentUIElementAccessibleObject(AppointmentUIElement appointmentElement, AccessibleRole role, string name, string description)
                : base(appointmentElement, role, name, description)
            {
                if (appointmentElement == null)
                    throw new ArgumentNullException("appointmentElement");

                this.appointmentElement = appointmentElement;
            }

            /// <summary>
            /// No accessible children exist, matching the child count of zero.
            /// </summary>
            public override AccessibleObject GetChild(int index)
            {
                return null;
            }

            // Day view elements don't create child elements for their contents,
            // they just draw them.
            public override int GetChildCount()
            {
                return 0;
            }

            /// <summary>
            /// Returns this object only when State reports it as focused.
            /// </summary>
            public override AccessibleObject GetFocused()
            {
                return (this.State & AccessibleStates.Focused) == AccessibleStates.Focused ? base.AccessibleObject : null;
            }

            /// <summary>
            /// Returns this object only when State reports it as selected.
            /// </summary>
            public override AccessibleObject GetSelected()
            {
                return (State & AccessibleStates.Selected) == AccessibleStates.Selected ? this.AccessibleObject : null;
            }

            public override AccessibleObject Parent
            {
                get
                {
                    // The parent of this object is the day element where it was drawn.
                    DayUIElement dayElement = appointmentElement.GetAncestor(typeof(DayUIElement)) as DayUIElement;

                    if (null != dayElement && null != dayElement.AccessibilityInstance)
                        return dayElement.AccessibilityInstance;

                    return null;
                }
            }

            public override void Select(AccessibleSelection flags)
            {
                UltraDayView dayView = this.appointmentElement.DayView;

                if (dayView == null)
                    return;

                // Selection is handed to the day view's accessible object with this appointment
                // and the requested flags.
                UltraDayView.DayViewAccessibleObject.ProcessSelection(dayView, this.appointmentElement.Appointment, flags);
            }

            public override AccessibleStates State
            {
                get
                {
                    // Every appointment is selectable and focusable; locked ones are read-only and
                    // the others sizeable. Invisible, selected, focused and offscreen flags follow
                    // the appointment and the view's focused item.
                    AccessibleStates states = AccessibleStates.None;

                    UltraDayView dayView = appointmentElement.DayView;

                    if (dayView == null)
                        return states;

                    Appointment appt = appointmentElement.Appointment;

                    bool isReadOnly = appt.LockedResolved;

                    states |= AccessibleStates.Selectable;
                    states |= AccessibleStates.Focusable;

                    if (isReadOnly)
                        states |= AccessibleStates.ReadOnly;
                    else
                        states |= AccessibleStates.Sizeable;

                    if (!appt.VisibleResolved)
                        states |= AccessibleStates.Invisible;

                    if (appt.Selected)
                        states |= AccessibleStates.Selected;

                    Appointment focusedAppt = dayView.GetFocusableItem(DayViewFocusableItem.Appointment) as Appointment;

                    if (focusedAppt != null && focusedAppt == appointmentElement.Appointment)
                        states |= AccessibleStates.Focused;

                    if (this.Bounds.IsEmpty)
                        states |= AccessibleStates.Offscreen;

                    return states;
                }
            }

            public override AccessibleObject Navigate(AccessibleNavigation navdir)
            {
                UltraDayView dayView = appointmentElement.DayView;

                if (dayView == null || dayView.UIElement == null)
                    return null;

                // Navigation works over every appointment element under the enclosing day area, in
                // the order the helper collects them.
                UIElement dayAreaUIElement = (UIElement)this.appointmentElement.GetAncestor(typeof(DayAreaUIElement));
                ArrayList visibleAppts = new ArrayList();
                UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(dayAreaUIElement, typeof(AppointmentUIElement), ref visibleAppts, true);
                UIElement returnVal = null;
                int index = -1;

                switch (navdir)
                {
                    case AccessibleNavigation.FirstChild:
                    case AccessibleNavigation.LastChild:
                        {
                            if (visibleAppts != null)
                            {
                                // First and last child pick the ends of that list.
                                index = (navdir == AccessibleNavigation.FirstChild) ? 0 : visibleAppts.Count - 1;
                                returnVal = visibleAppts[index] as AppointmentUIElement;
                            }

                            break;
                        }
                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Left:
                    case AccessibleNavigation.Right:
                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:
                        {
                            if (dayAreaUIElement != null)
                            {                                
                                int currIndex = visibleAppts.IndexOf(this.appointmentElement);
                                // Left, Up and Previous move one back and the other directions
                                // move one forward; stepping past either end returns null.
                                bool wantsPrevious = navdir == AccessibleNavigation.Left || navdir == AccessibleNavigation.Up ||
                                                     navdir == AccessibleNavigation.Previous;
                                bool wantsRowNavigation = navdir == AccessibleNavigation.Up || navdir == AccessibleNavigation.Down;
                                index = wantsPrevious ? currIndex - 1 : currIndex + 1;
                                
                                if ( index >= 0 && index < visibleAppts.Count )
                                    returnVal = visibleAppts[index] as AppointmentUIElement;
                            }

                            break;
                        }
                }

                return (returnVal != null) ? ((AppointmentUIElement)returnVal).AccessibilityInstance : null;
            }

            public override string DefaultAction
            {
                get
                {
                    UltraDayView dayView = this.appointmentElement.DayView;

                    // With the automatic dialog enabled, the default action is described as a
                    // double click.
                    if (dayView != null && dayView.AutoAppointmentDialog)
                    {
                        string defAction = SR.GetString("WinScheduleAccessibleObject_DefaultAction_DoubleClick");
                        return defAction;
                    }
                    else
                        return base.DefaultAction;
                }
            }

            public override void DoDefaultAction()
            {
                UltraDayView dayView = this.appointmentElement.DayView;

                // With the automatic dialog enabled, the default action selects and focuses the
                // appointment, then runs the double-click path without the mouse button check.
                if (dayView != null && dayView.AutoAppointmentDialog)
                {
                    this.Select(AccessibleSelection.TakeSelection | AccessibleSelection.TakeFocus);
                    
                    this.appointmentElement.OnDoubleClickHelper(false, false);
                }
            }
        }
        #endregion // AccessibilityInstance	
    }
		#endregion		// AppointmentUIElement Class
}
