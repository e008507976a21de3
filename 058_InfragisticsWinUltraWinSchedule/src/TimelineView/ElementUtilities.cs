/*
 * Lays out the child elements of timeline view headers, appointments and holidays, and also
 * provides helpers for drawing rounded borders, formatting time ranges and checking whether a date
 * range is enabled. Each layout method builds an ordered list of ElementPositioningInfo slots, one
 * per possible child, and passes it to ElementPositioningHelper. That helper carves rectangles out
 * of the parent's inner area in list order, and the caller then reads those rectangles back by
 * slot index. The parent's children are cleared and re-added, reusing supplied or extracted old
 * elements where possible. Because slots are matched by position, the order in which infos are
 * added must stay in step with the indices read afterwards.
 */
namespace Infragistics.Win.UltraWinSchedule.TimelineView {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinSchedule.Timeline;

    /// <summary>
    /// An internal class containing utility functions for <see cref="TimelineViewUIElementBase"/> and its sub-classes.
    /// </summary>
    internal class ElementUtilities {
        /// <summary>
        /// Convenience overload for callers that do not need the leftover area. Its parameter order
        /// puts singleLine before rects, the reverse of the full overload.
        /// </summary>
        private static void ElementPositioningHelper( List<ElementPositioningInfo> infos,
            Rectangle parentRect, bool singleLine, List<Rectangle> rects )
        {
            Rectangle remainder = Rectangle.Empty;
            ElementPositioningHelper( infos, parentRect, rects, singleLine, out remainder );
        }

        /// <summary>
        /// Produces exactly one rectangle per info, appended to rects in the same order, so
        /// rects[i] always belongs to infos[i]. The caller must pass an empty list for those
        /// indices to line up. An empty size, an exhausted remaining area, or a non-shrinkable
        /// element that does not fit yields Rectangle.Empty for that slot. remainder receives
        /// whatever area is left unclaimed after the last slot.
        /// </summary>
        private static void ElementPositioningHelper( List<ElementPositioningInfo> infos,
            Rectangle parentRect, List<Rectangle> rects, bool singleLine, out Rectangle remainder )
        {
            // remainingRect is shrunk as Left/Right and Top/Bottom slots claim space. parentRect
            // is kept unchanged so every result can be clipped to it at the end.
            Rectangle remainingRect = parentRect;

            int i = 0;
            int count = infos.Count;
            while ( i < count ) {
                ElementPositioningInfo info = infos[i];
                // Once the remaining width or height reaches zero, every later slot also gets an
                // empty rectangle without being measured.
                if ( info.size.IsEmpty || remainingRect.Width <= 0 || remainingRect.Height <= 0 ) {
                    rects.Add( Rectangle.Empty );
                } else {
                    Size size = info.size;
                    // The content size is clamped to the remaining space before padding is added.
                    // As a result, a padded rectangle can still exceed the remaining space by
                    // twice the padding.
                    size.Width = Math.Min( size.Width, remainingRect.Width );
                    size.Height = Math.Min( size.Height, remainingRect.Height );

                    Rectangle rect = remainingRect;
                    rect.Size = size;

                    // Padding is added on both sides so the slot reserves room for it. For
                    // example, a 10x10 size with 2x2 padding reserves 14x14.
                    rect.Width += info.padding.Width * 2;
                    rect.Height += info.padding.Height * 2;

                    // Only elements created with allowShrink false are dropped when the padded
                    // size overflows. Other elements are kept and later clipped to parentRect.
                    if ( !info.allowShrink &&
                        ( rect.Width > remainingRect.Width ||
                        rect.Height > remainingRect.Height ) ) {
                        rects.Add( Rectangle.Empty );
                    } else {
                        HAlign hAlign = info.hAlign;
                        VAlign vAlign = info.vAlign;

                        // Left (and Default) claims width from the left edge, and Right claims
                        // width from the right edge. Center claims no width, so later slots can
                        // overlap a centered element. Example: remaining (0,0,100,20) with a
                        // 14-wide Left slot gives rect.X = 0 and leaves (14,0,86,20).
                        switch ( hAlign ) {
                        case HAlign.Default:
                        case HAlign.Left:
                            rect.X = remainingRect.X;
                            remainingRect.X += rect.Width;
                            remainingRect.Width -= rect.Width;
                            break;
                        case HAlign.Right:
                            rect.X = remainingRect.Right - rect.Width;
                            remainingRect.Width -= rect.Width;
                            break;
                        case HAlign.Center:
                            // Centered on the space still remaining, not on the parent. Example:
                            // remaining X=14, Width=86 and rect width 20 gives 14 + 43 - 10 = 47.
                            rect.X = remainingRect.Left + remainingRect.Width / 2 - rect.Width / 2;
                            break;
                        }

                        switch ( vAlign ) {
                        case VAlign.Default:
                        case VAlign.Top:
                            rect.Y = remainingRect.Y;
                            // In single-line mode every part shares one row, so neither Y nor
                            // height changes and later parts keep the same top edge.
                            if ( !singleLine ) {
                                remainingRect.Y += rect.Height;
                                remainingRect.Height -= rect.Height;
                            }
                            break;
                        case VAlign.Bottom:
                            // A Bottom slot shortens the remaining height from below but leaves Y
                            // unchanged.
                            rect.Y = remainingRect.Bottom - rect.Height;
                            if ( !singleLine )
                                remainingRect.Height -= rect.Height;
                            break;
                        case VAlign.Middle:
                            // Middle claims no height. Example: remaining Top=0, Height=20 and a
                            // 14-high rect gives Y = 0 + 10 - 7 = 3.
                            rect.Y = remainingRect.Top + remainingRect.Height / 2 - rect.Height / 2;
                            break;
                        }
                        // Removes the padding again so the returned rectangle covers only the
                        // content, centered inside the reserved space. Example: (0,3,14,14) with
                        // 2x2 padding becomes (2,5,10,10).
                        rect.Inflate( info.padding.Width * -1, info.padding.Height * -1 );
                        // Clipping to the original parent keeps shrinkable elements from spilling
                        // outside it.
                        rect.Intersect( parentRect );

                        rects.Add( rect );
                    }
                }
                i++;
            }
            remainder = remainingRect;
            // Guards the one-rectangle-per-info invariant that all callers rely on when indexing
            // rects.
            if ( !( rects.Count == infos.Count ) )
                Debug.Fail( "ElementPositioningHelper did not populate the Rectangle list correctly." );
        }

        /// <summary>
        /// Places up to four children in a header: a backward button, a forward button, an image
        /// and the text. It positions them with ElementPositioningHelper in multi-line mode and
        /// then rebuilds the header's child collection. Recycled text, image and button elements
        /// from info are reused before new ones are created.
        /// </summary>
        public static void HeaderElementPositioningHelper( UIElement headerElement,
            HeaderElementPositioningInfo info ) {
            Rectangle clientRect = headerElement.RectInsideBorders;
            Rectangle leftButtonRect = Rectangle.Empty;
            Rectangle rightButtonRect = Rectangle.Empty;

            // The appearance image is cast with as, so a value that is not an Image counts as no
            // image.
            Image resolvedImage = info.resolvedAppearance.Image as Image;
            bool showText = !string.IsNullOrEmpty( info.headerText );
            bool showImage = resolvedImage != null;

            NavigationButtonInfo navInfo = info.navigationButtonInfo;

            // An image is shown only if one was resolved and a non-empty size was supplied for it.
            Size imageSize = showImage ? info.imageSize : Size.Empty;
            if ( imageSize.IsEmpty ) showImage = false;

            // These indices must match the order in which infos are added below.
            const int leftArrowIndex = 0;
            const int rightArrowIndex = 1;
            const int imageIndex = 2;
            const int textIndex = 3;
            var infos = new List<ElementPositioningInfo>( 2 );

            // A button that is not requested gets an empty size, so ElementPositioningHelper gives
            // its slot an empty rectangle.
            Size leftButtonSize = navInfo.hasLeftButton ? navInfo.size : Size.Empty;
            Size rightButtonSize = navInfo.hasRightButton ? navInfo.size : Size.Empty;

            // Widths include padding on both sides, matching what ElementPositioningHelper
            // reserves for each button.
            int leftWidth = leftButtonSize.IsEmpty ? 0 : leftButtonSize.Width + navInfo.padding.Width * 2;
            int rightWidth = rightButtonSize.IsEmpty ? 0 : rightButtonSize.Width + navInfo.padding.Width * 2;

            //first check if a vertically centered image that is not horizontally centered
            //still fits beside the buttons and the text.
            if ( showImage &&
                info.resolvedAppearance.ImageVAlign == VAlign.Middle &&
                info.resolvedAppearance.ImageHAlign != HAlign.Center ) {
                // Example: client width 100, buttons 14 each and text 50 wide with 2 padding (54)
                // leave 100 - 28 - 54 = 18. An image 20 wide is then dropped.
                int textWidth = showText ? info.textSize.Width + info.textPadding.Width * 2 : 0;
                int availableWidth = clientRect.Width - leftWidth - rightWidth - textWidth;
                if ( availableWidth < imageSize.Width ) {
                    showImage = false;
                    imageSize = Size.Empty;
                }
            }

            // The header's DateTimeInterval context, if any, determines whether navigation buttons
            // appear on every header.
            var context = headerElement.GetContext( typeof( DateTimeInterval ) ) as DateTimeInterval;
            bool dateNavButtonsOnAllHeaders =
                ( context != null &&
                context.DateNavigationButtonVisibilityResolved == TimelineViewDateNavigationButtonVisibility.ShowOnAllHeaders );

            //check if we have enough space to fit the arrows at all
            if ( dateNavButtonsOnAllHeaders ) {
                // When buttons are shown on all headers and both do not fit, their sizes are
                // emptied. The hasLeftButton and hasRightButton flags stay set, so the button
                // elements are still created below but get empty rectangles.
                if ( clientRect.Width < ( leftWidth + rightWidth ) ) {
                    leftButtonSize = Size.Empty;
                    rightButtonSize = Size.Empty;
                }
            }

            infos.Add( new ElementPositioningInfo( leftButtonSize, navInfo.padding, HAlign.Left, VAlign.Middle ) );
            infos.Add( new ElementPositioningInfo( rightButtonSize, navInfo.padding, HAlign.Right, VAlign.Middle ) );
            // The image slot is the only one created with allowShrink false, so an image that does
            // not fit with its padding is dropped rather than squeezed.
            infos.Add( new ElementPositioningInfo( imageSize, info.imagePadding,
                info.resolvedAppearance.ImageHAlign, info.resolvedAppearance.ImageVAlign, false ) );
            infos.Add( new ElementPositioningInfo( info.textSize, info.textPadding,
                info.resolvedAppearance.TextHAlign, info.resolvedAppearance.TextVAlign ) );

            var rects = new List<Rectangle>();
            // Multi-line mode is used, so a Top- or Bottom-aligned image or text also consumes
            // height from the remaining area for the slots after it.
            ElementPositioningHelper( infos, clientRect, false, rects );
            // The collection is cleared first because every child that is shown, recycled or new,
            // is added back below.
            headerElement.ChildElements.Clear();


            // A recycled text element is used as is. Its rectangle, orientation and text are all
            // reassigned further down.
            TextUIElement textElement = showText ?
                ( info.recycledTextElement != null ? info.recycledTextElement : new TextUIElement( headerElement, info.headerText ) ) : null;
            ImageUIElement imageElement = showImage ?
                ( info.recycledImageElement != null ? info.recycledImageElement : new ImageUIElement( headerElement, resolvedImage ) ) : null;
            DateNavigationButtonUIElement leftButtonElement = null;
            DateNavigationButtonUIElement rightButtonElement = null;
            if ( navInfo.hasLeftButton ) {
                // Spare button elements are taken from the front of the shared list and removed
                // from it. The left button takes the first one and the right button the next. Each
                // is re-initialized with the direction it now represents.
                if ( navInfo.buttonElements != null &&
                    navInfo.buttonElements.Count > 0 && navInfo.buttonElements[0] != null ) {
                    leftButtonElement = navInfo.buttonElements[0];
                    leftButtonElement.Initialize( DateNavigationDirection.Backward );
                    // Removing the element modifies the caller's list, since the struct holds a
                    // reference to it. Repeated calls consume the list.
                    navInfo.buttonElements.RemoveAt( 0 );
                } else
                    leftButtonElement = new DateNavigationButtonUIElement( headerElement, DateNavigationDirection.Backward );
            }
            if ( navInfo.hasRightButton ) {
                if ( navInfo.buttonElements != null &&
                    navInfo.buttonElements.Count > 0 && navInfo.buttonElements[0] != null ) {
                    rightButtonElement = navInfo.buttonElements[0];
                    rightButtonElement.Initialize( DateNavigationDirection.Forward );
                    navInfo.buttonElements.RemoveAt( 0 );
                } else
                    rightButtonElement = new DateNavigationButtonUIElement( headerElement, DateNavigationDirection.Forward );
            }

            // Rectangles are read back by the fixed slot indices defined above.
            if ( textElement != null && showText ) {
                textElement.Rect = rects[textIndex];
                textElement.TextOrientation = info.textOrientation;
                textElement.Text = info.headerText;
            }
            if ( imageElement != null && showImage ) {
                Rectangle imageRect = rects[imageIndex];
                imageElement.Rect = imageRect;
                imageElement.Image = resolvedImage;
                imageElement.CenterImage = true;
                imageElement.Scaled = resolvedImage.Width > rightButtonRect.Width || resolvedImage.Height > rightButtonRect.Height;
            }
            if ( navInfo.hasLeftButton ) {
                leftButtonElement.Rect = rects[leftArrowIndex];
            }
            if ( navInfo.hasRightButton ) {
                rightButtonElement.Rect = rects[rightArrowIndex];
            }

            // Only elements that are actually shown are added as children. Recycled elements that
            // were not needed are left out.
            if ( imageElement != null && showImage )
                headerElement.ChildElements.Add( imageElement );
            if ( textElement != null && showText )
                headerElement.ChildElements.Add( textElement );
            if ( leftButtonElement != null && navInfo.hasLeftButton )
                headerElement.ChildElements.Add( leftButtonElement );
            if ( rightButtonElement != null && navInfo.hasRightButton )
                headerElement.ChildElements.Add( rightButtonElement );
        }

        /// <summary>
        /// Lays out one appointment as nine fixed slots on a single line. The slots are:
        /// from-arrow, to-arrow, start time, end time, recurrence, reminder, image, subject/editor
        /// and location. The appointment's children are then rebuilt, reusing matching elements
        /// extracted from oldElements where possible. While the appointment is in edit mode, only
        /// the editor slot is filled.
        /// </summary>
        public static void AppointmentElementPositioningHelper( UltraTimelineView control,
            UIElementsCollection oldElements,
            AppointmentUIElement appointmentElement, bool startTimeVisible, bool endTimeVisible,
            EmbeddableEditorBase appointmentEditor, EmbeddableEditorOwnerBase appointmentEditorOwner,
            AppointmentElementInfo info, ref AppearanceData resolvedAppearance ) {
            var settings = control.AppointmentDisplaySettings;
            Appointment appt = appointmentElement.Appointment;

            Rectangle clientRect = appointmentElement.RectInsideBorders;
            Rectangle remainingRect = clientRect;

            // In edit mode, the arrows, times, indicators, image and location are suppressed. The
            // layout is left to the editor alone.
            bool showEditor = control.EmbeddableEditorManager.IsInEditMode( appt );
            TimelineViewAppointmentTimeVisibility timeVisibility = settings.TimeVisibility;

            // Whether each part shows depends on a non-empty measured size in info. Sizing is
            // decided before this method runs.
            bool showImage = !info.ImageSize.IsEmpty;
            Image resolvedImage = showImage ? resolvedAppearance.Image as Image : null;
            bool showSubject = !info.SubjectSize.IsEmpty;
            bool showLocation = !info.LocationSize.IsEmpty;

            string appointmentSubject = showSubject ? appt.Subject : String.Empty;
            string appointmentLocation = showLocation ? appt.Location : String.Empty;

            bool showFromArrow = !info.FromArrowSize.IsEmpty;
            bool showToArrow = !info.ToArrowSize.IsEmpty;
            bool showReminder = !info.ReminderSize.IsEmpty;
            bool showRecurrence = !info.RecurrenceSize.IsEmpty;
            bool showVariance = appt.IsVariance;
            bool showStartTime = !info.StartTimeSize.IsEmpty;
            bool showEndTime = !info.EndTimeSize.IsEmpty;
            bool showBothTimes = !info.StartAndEndTimeSize.IsEmpty;
            // True when the start time, or the combined time, should go on the left. This decides
            // the alignment of the combined time text further below.
            bool showStartAndEndTimes = ( showStartTime || showBothTimes ) &&
                ( timeVisibility == TimelineViewAppointmentTimeVisibility.StartDateTime ||
                timeVisibility == TimelineViewAppointmentTimeVisibility.BothSeparate ||
                timeVisibility == TimelineViewAppointmentTimeVisibility.BothOnLeft );
            bool showEndOnly = ( showEndTime || showBothTimes ) &&
                ( timeVisibility == TimelineViewAppointmentTimeVisibility.EndDateTime ||
                timeVisibility == TimelineViewAppointmentTimeVisibility.BothSeparate ||
                timeVisibility == TimelineViewAppointmentTimeVisibility.BothOnRight );

            // Exactly one entry is added per slot, even when a part is hidden, so the list always
            // holds nine entries. The switch below identifies each part by its index.
            var rectInfos = new List<ElementPositioningInfo>( 9 );

            if ( showFromArrow && !showEditor ) {
                rectInfos.Add( new ElementPositioningInfo( info.FromArrowSize,
                    ActivityIndicatorUIElementBase.ElementPadding, HAlign.Left, VAlign.Middle ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            if ( showToArrow && !showEditor ) {
                rectInfos.Add( new ElementPositioningInfo( info.ToArrowSize,
                    ActivityIndicatorUIElementBase.ElementPadding, HAlign.Right, VAlign.Middle ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            if ( !showEditor &&
                ( showBothTimes || showStartTime || showEndTime ) ) {
                // The combined time occupies slot 2 and slot 3 is left empty. The combined time is
                // right-aligned when the visibility setting puts times on the right only. For
                // example, BothOnRight with a non-empty combined size gives HAlign.Right.
                if ( showBothTimes ) {
                    rectInfos.Add( new ElementPositioningInfo( info.StartAndEndTimeSize,
                        ActivityIndicatorUIElementBase.ElementPadding,
                        showStartAndEndTimes ? HAlign.Left : HAlign.Right,
                        VAlign.Middle ) );
                    rectInfos.Add( ElementPositioningInfo.Empty );
                } else {
                    // Each branch adds two entries in total, so start always sits at index 2 and
                    // end at index 3 whether one or both times show.
                    if ( showStartTime ) {
                        rectInfos.Add( new ElementPositioningInfo( info.StartTimeSize,
                            ActivityIndicatorUIElementBase.ElementPadding, HAlign.Left, VAlign.Middle ) );
                        if ( !showEndTime )
                            rectInfos.Add( ElementPositioningInfo.Empty );
                    }
                    if ( showEndTime ) {
                        if ( !showStartTime )
                            rectInfos.Add( ElementPositioningInfo.Empty );
                        rectInfos.Add( new ElementPositioningInfo( info.EndTimeSize,
                            ActivityIndicatorUIElementBase.ElementPadding, HAlign.Right, VAlign.Middle ) );
                    }
                }
            } else {
                rectInfos.Add( ElementPositioningInfo.Empty );
                rectInfos.Add( ElementPositioningInfo.Empty );
            }

            // Recurrence and reminder always reserve their element's default size, regardless of
            // the measured sizes in info.
            if ( showRecurrence && !showEditor ) {
                // different indicator sizes are either the min size + missing pixels gap
                // for a child element or a resizable indicator but the space is always
                // reserved. The actual layout is taken care of by the indicator during
                // the layout event handling and drawing.
                rectInfos.Add( new ElementPositioningInfo( RecurrenceIndicatorUIElement.ElementDefaultSize,
                    ActivityIndicatorUIElementBase.ElementPadding, info.RecurrenceAlignment, VAlign.Middle ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            if ( showReminder && !showEditor ) {
                rectInfos.Add( new ElementPositioningInfo( ReminderIndicatorUIElement.ElementDefaultSize,
                    ActivityIndicatorUIElementBase.ElementPadding, info.ReminderAlignment, VAlign.Middle ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            if ( showImage && !showEditor ) {
                rectInfos.Add( new ElementPositioningInfo( info.ImageSize, ActivityIndicatorUIElementBase.ElementPadding,
                    resolvedAppearance.ImageHAlign, resolvedAppearance.ImageVAlign ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            if ( showSubject ) {
                // When both subject and location show and the text is centered, the subject is
                // forced to the left so the location can follow it on the same line.
                HAlign subjectHAlign = showLocation &&
                    resolvedAppearance.TextHAlign == HAlign.Center ? HAlign.Left : resolvedAppearance.TextHAlign;
                rectInfos.Add( new ElementPositioningInfo( info.SubjectSize, Size.Empty,
                    subjectHAlign, resolvedAppearance.TextVAlign ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            // Location is given the whole client size. ElementPositioningHelper clamps that to
            // whatever remains, so the location fills the space left after the other slots.
            if ( showLocation && clientRect.Width > 0 && !showEditor ) {
                HAlign locationHAlign = showSubject &&
                    resolvedAppearance.TextHAlign == HAlign.Center ? HAlign.Left : resolvedAppearance.TextHAlign;
                rectInfos.Add( new ElementPositioningInfo( clientRect.Size, ActivityIndicatorUIElementBase.ElementPadding,
                    locationHAlign, resolvedAppearance.TextVAlign ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            var rects = new List<Rectangle>();

            Rectangle barRect = clientRect;
            int barHeight = control.Metrics.BarColorIndicatorHeight;

            bool showBarOnTop = settings.BarColorIndicatorVisibility ==
                TimelineViewBarColorIndicatorVisibility.ShowOnTop;

            // With the bar color indicator on top, the layout area starts below the bar. For
            // example, a 4-pixel bar turns (0,0,100,20) into (0,4,100,16).
            if ( showBarOnTop ) {
                barRect.Height -= barHeight;
                barRect.Y += barHeight;
            }

            // don't need the remainder, but we have to pass it in to use this method...
            Rectangle remainder = Rectangle.Empty;
            // Single-line mode keeps every slot on the same row, so vertical alignment positions
            // each element but never consumes height.
            ElementPositioningHelper( rectInfos, barRect, rects, true, out remainder );

            appointmentElement.ChildElements.Clear();

            for ( int i = 0; i < rectInfos.Count; ++i ) {
                ElementPositioningInfo rectInfo = rectInfos[i];

                // An empty slot creates no child. The editor slot is always built from the subject
                // entry, so with an empty subject size no editor element is created either.
                if ( rectInfo.size.IsEmpty )
                    continue;

                // Index 7 is the subject slot, which the embeddable editor occupies. In edit mode,
                // everything else is skipped.
                if ( showEditor && i != 7 )
                    continue;

                switch ( i ) {
                case 0:
                case 1:
                    bool isLeft = i == 0;
                    // Each part asks ExtractElement for an existing element of its type in
                    // oldElements. A new element is created only if nothing comes back, and a
                    // reused one is re-initialized for its new role.
                    var continueArrow = ActivityUIElementBase.ExtractElement( oldElements,
                        typeof( DateTimeContinuationUIElement ) ) as DateTimeContinuationUIElement;
                    if ( continueArrow == null )
                        continueArrow = new DateTimeContinuationUIElement( appointmentElement, isLeft );
                    else
                        continueArrow.Initialize( isLeft );
                    // The zoom factor is copied onto the arrow and indicator children on every
                    // layout pass.
                    continueArrow.ZoomFactor = control.ZoomFactor;
                    continueArrow.Rect = rects[i];
                    appointmentElement.ChildElements.Add( continueArrow );
                    break;
                case 2:
                case 3:
                    bool isStartTime = i == 2;
                    // determine what string gets passed to the parameter. If we're showing both times,
                    // then pass true to both parameters.
                    bool showStart = isStartTime || showBothTimes;
                    // For slot 2, showStart is true. For slot 3, showEnd is true. With the
                    // combined time, both are true and the combined text is used.
                    bool showEnd = !isStartTime || showBothTimes;
                    string showTimeText = showBothTimes ?
                        info.StartAndEndTimeText : isStartTime ? info.StartTimeText : info.EndTimeText;
                    var apptTimeUIReuse = ActivityUIElementBase.ExtractElement( oldElements,
                        typeof( AppointmentTimeUIElement ) ) as AppointmentTimeUIElement;
                    if ( apptTimeUIReuse == null )
                        apptTimeUIReuse = new AppointmentTimeUIElement( appointmentElement,
                            showTimeText, showStart, showEnd );
                    else
                        apptTimeUIReuse.Initialize( showTimeText, showStart, showEnd );
                    apptTimeUIReuse.Rect = rects[i];
                    appointmentElement.ChildElements.Add( apptTimeUIReuse );
                    break;
                case 5:
                    var reminderUIReuse = ActivityUIElementBase.ExtractElement( oldElements, typeof( ReminderIndicatorUIElement ) )
                        as ReminderIndicatorUIElement;
                    if ( reminderUIReuse == null )
                        reminderUIReuse = new ReminderIndicatorUIElement( appointmentElement );
                    else
                        reminderUIReuse.Initialize();
                    reminderUIReuse.ZoomFactor = control.ZoomFactor;
                    reminderUIReuse.Rect = rects[i];
                    appointmentElement.ChildElements.Add( reminderUIReuse );
                    break;
                case 4:
                    var recurUIReuse = ActivityUIElementBase.ExtractElement( oldElements, typeof( RecurrenceIndicatorUIElement ) )
                        as RecurrenceIndicatorUIElement;
                    if ( recurUIReuse == null )
                        recurUIReuse = new RecurrenceIndicatorUIElement( appointmentElement, showVariance );
                    else
                        recurUIReuse.Initialize( showVariance );
                    recurUIReuse.ZoomFactor = control.ZoomFactor;
                    recurUIReuse.Rect = rects[i];
                    appointmentElement.ChildElements.Add( recurUIReuse );
                    break;
                case 6:
                    ImageUIElement imageUIReuse =
                        ActivityUIElementBase.ExtractElement( oldElements, typeof( ImageUIElement ) ) as ImageUIElement;
                    if ( imageUIReuse == null )
                        imageUIReuse = new ImageUIElement( appointmentElement, resolvedImage );
                    else
                        imageUIReuse.Image = resolvedImage;
                    // Centering and scaling are applied only when there is an image to draw.
                    if ( resolvedImage != null ) {
                        imageUIReuse.CenterImage = true;
                        imageUIReuse.Scaled = resolvedImage.Width > imageUIReuse.Rect.Width ||
                            resolvedImage.Height > imageUIReuse.Rect.Height;
                    }
                    imageUIReuse.Rect = rects[i];
                    appointmentElement.ChildElements.Add( imageUIReuse );
                    break;
                case 7:
                    // The editor's element serves the subject slot whether or not edit mode is on.
                    // An element of the editor's type from oldElements is offered to
                    // GetEmbeddableElement for reuse.
                    EmbeddableUIElementBase editorUIReuse = ActivityUIElementBase.ExtractElement( oldElements,
                        appointmentEditor.GetEmbeddableElementType() ) as EmbeddableUIElementBase;
                    EmbeddableUIElementBase editorUI = appointmentEditor.GetEmbeddableElement( appointmentElement,
                        appointmentEditorOwner, appt, editorUIReuse );
                    editorUI.Rect = rects[i];
                    appointmentElement.ChildElements.Add( editorUI );
                    break;
                case 8:
                    // Make sure we have parenthesis around the location.
                    AppointmentLocationUIElement locationUIReuse =
                        ActivityUIElementBase.ExtractElement( oldElements, typeof( AppointmentLocationUIElement ) ) as AppointmentLocationUIElement;
                    // For example, a location of "Room 1" is displayed as "(Room 1)".
                    string locationText = string.Format( "({0})", appointmentLocation );
                    if ( locationUIReuse == null ) {
                        locationUIReuse = new AppointmentLocationUIElement( appointmentElement, locationText );
                    } else {
                        locationUIReuse.Text = locationText;
                    }
                    locationUIReuse.Rect = rects[i];
                    appointmentElement.ChildElements.Add( locationUIReuse );
                    break;
                }
            }
        }

        /// <summary>
        /// Lays out a holiday on a single line as six slots: start and end continuation arrows,
        /// start and end dates, image and name. The name is measured here rather than taken from a
        /// precomputed size. The date slots are included only when the remaining width leaves room
        /// for both dates.
        /// </summary>
        public static void HolidayElementPositioningHelper( UltraTimelineView control, UIElementsCollection oldElements,
            HolidayUIElement holidayElement, bool startTimeVisible, bool endTimeVisible, ref AppearanceData resolvedAppearance ) {
            TimelineViewMetrics metrics = control.Metrics;
            Rectangle clientRect = holidayElement.RectInsideBorders;

            Holiday holiday = holidayElement.Holiday;
            // Without a holiday, the name falls back to an empty string for measuring and display.
            string holidayName = holiday != null ? holiday.Name : String.Empty;

            Image resolvedImage = resolvedAppearance.Image as Image;
            bool showImage = resolvedImage != null;
            // A continuation arrow is shown on a side exactly when that side's time is not
            // visible.
            bool showStartTime = !startTimeVisible;
            bool showEndTime = !endTimeVisible;

            Size measuredHolidayName = TimelineMetricsBase.MeasureString( control, holidayName,
                resolvedAppearance, true );
            Size holidayDateSize = metrics.ActivityDateSize;

            var rectInfos = new List<ElementPositioningInfo>( 9 );

            if ( showStartTime ) {
                rectInfos.Add( new ElementPositioningInfo( DateTimeContinuationUIElement.ElementDefaultSize,
                    ActivityIndicatorUIElementBase.ElementPadding, HAlign.Left, VAlign.Middle ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            if ( showEndTime ) {
                rectInfos.Add( new ElementPositioningInfo( DateTimeContinuationUIElement.ElementDefaultSize,
                    ActivityIndicatorUIElementBase.ElementPadding, HAlign.Right, VAlign.Middle ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            // Width left after the name and any arrows, each arrow counted with padding on both
            // sides. Example: client 200, name 80, two arrows of 10 plus 2x2 padding (14 each)
            // give 200 - 80 - 28 = 92.
            int availableWidth = clientRect.Width - measuredHolidayName.Width;
            if ( showStartTime )
                availableWidth -= DateTimeContinuationUIElement.ElementDefaultSize.Width +
                    ActivityIndicatorUIElementBase.ElementPadding.Width * 2;
            if ( showEndTime )
                availableWidth -= DateTimeContinuationUIElement.ElementDefaultSize.Width +
                    ActivityIndicatorUIElementBase.ElementPadding.Width * 2;

            // Both dates appear or neither does. With a date width of 40, the 92 pixels in the
            // example above suffice, since 92 >= 80.
            bool showDates = availableWidth >= holidayDateSize.Width * 2;

            if ( showDates ) {
                rectInfos.Add( new ElementPositioningInfo( holidayDateSize, Size.Empty, HAlign.Left, VAlign.Middle ) );
                rectInfos.Add( new ElementPositioningInfo( holidayDateSize, Size.Empty, HAlign.Right, VAlign.Middle ) );
            } else {
                rectInfos.Add( ElementPositioningInfo.Empty );
                rectInfos.Add( ElementPositioningInfo.Empty );
            }

            if ( showImage ) {
                rectInfos.Add( new ElementPositioningInfo( AppointmentDisplaySettings.AppearanceImageSize,
                    ActivityIndicatorUIElementBase.ElementPadding,
                    resolvedAppearance.ImageHAlign, resolvedAppearance.ImageVAlign ) );
            } else
                rectInfos.Add( ElementPositioningInfo.Empty );

            // The name slot is always added, but an empty measured size still gives it an empty
            // rectangle, and the loop below then skips it.
            rectInfos.Add( new ElementPositioningInfo( measuredHolidayName, Size.Empty,
                resolvedAppearance.TextHAlign, resolvedAppearance.TextVAlign ) );

            var rects = new List<Rectangle>();
            Rectangle remainder = Rectangle.Empty;
            // Single-line mode, as for appointments, so all parts share one row.
            ElementPositioningHelper( rectInfos, clientRect, rects, true, out remainder );

            holidayElement.ChildElements.Clear();

            // Slot indices here follow the six-entry order built above, which differs from the
            // appointment layout.
            for ( int i = 0; i < rectInfos.Count; ++i ) {
                ElementPositioningInfo rectInfo = rectInfos[i];

                if ( rectInfo.size.IsEmpty )
                    continue;

                switch ( i ) {
                case 0:
                case 1:
                    bool isLeft = i == 0;
                    var continueArrow = ActivityUIElementBase.ExtractElement( oldElements,
                        typeof( DateTimeContinuationUIElement ) ) as DateTimeContinuationUIElement;
                    if ( continueArrow == null )
                        continueArrow = new DateTimeContinuationUIElement( holidayElement, isLeft );
                    else
                        continueArrow.Initialize( isLeft );
                    continueArrow.Rect = rects[i];
                    holidayElement.ChildElements.Add( continueArrow );
                    break;
                case 2:
                case 3:
                    bool isStart = i == 2;
                    bool isEnd = !isStart;
                    DateTime start = holiday.StartDate;
                    DateTime end = holiday.End;
                    // Slot 2 shows the start date and slot 3 the end date, each in the current
                    // culture's short date format.
                    string startText = isStart ? start.ToShortDateString() : end.ToShortDateString();

                    HolidayDateUIElement dateUIReuse = ActivityUIElementBase.ExtractElement( oldElements,
                        typeof( HolidayDateUIElement ) ) as HolidayDateUIElement;
                    if ( dateUIReuse == null )
                        dateUIReuse = new HolidayDateUIElement( holidayElement, startText, isStart );
                    else
                        dateUIReuse.Initialize( startText, isStart );
                    dateUIReuse.Rect = rects[i];
                    holidayElement.ChildElements.Add( dateUIReuse );
                    break;
                case 4:
                    ImageUIElement imageUIReuse =
                        ActivityUIElementBase.ExtractElement( oldElements, typeof( ImageUIElement ) ) as ImageUIElement;
                    if ( imageUIReuse == null )
                        imageUIReuse = new ImageUIElement( holidayElement, resolvedImage );
                    else
                        imageUIReuse.Image = resolvedImage;
                    imageUIReuse.Rect = rects[i];
                    holidayElement.ChildElements.Add( imageUIReuse );
                    break;
                case 5:
                    HolidayNameUIElement nameUIReuse =
                        ActivityUIElementBase.ExtractElement( oldElements, typeof( HolidayNameUIElement ) ) as HolidayNameUIElement;
                    if ( nameUIReuse == null )
                        nameUIReuse = new HolidayNameUIElement( holidayElement, holidayName );
                    else
                        nameUIReuse.Initialize( holidayName );
                    nameUIReuse.Rect = rects[i];
                    holidayElement.ChildElements.Add( nameUIReuse );
                    break;
                }
            }
        }

        #region DrawRoundedBorders

        /// <summary>
        /// Draws a border whose corners are softened with partially transparent pixels. The top and
        /// bottom lines are always drawn, while the left and right lines and their corners depend
        /// on sides. An optional second color draws an inner line one pixel inside the outer one.
        /// </summary>
        internal static void DrawRoundedBorders(Graphics gr, Rectangle rect, Color borderColor, Color borderColor2, System.Windows.Forms.Border3DSide sides)
        {
            Point from = Point.Empty;
            Point to = Point.Empty;

            // Just small variables to make the drawing code readable
            int left = rect.Left;
            int top = rect.Top;
            // Right and bottom are the last pixel inside rect, because Rectangle.Right and Bottom
            // lie one past the edge.
            int right = rect.Right - 1;
            int bottom = rect.Bottom - 1;

            // The ratios used to draw the rounded borders
            float zr = 0f;
            float fr = 0.25f;
            float hr = 0.5f;
            float qr = 0.75f;

            // Calculate the sizes of each of the sides
            bool drawLeft = (sides & System.Windows.Forms.Border3DSide.Left) == System.Windows.Forms.Border3DSide.Left;
            bool drawRight = (sides & System.Windows.Forms.Border3DSide.Right) == System.Windows.Forms.Border3DSide.Right;

            // Define the avaialble arcs for drawing
            float[] arcs0 = new[] { zr, hr, qr, hr, qr, fr, qr, fr, zr };
            float[] arcs1 = new[] { qr, hr, zr, fr, qr, hr, zr, fr, qr };
            float[] arcs2 = new[] { qr, fr, zr, hr, qr, fr, zr, hr, qr };
            float[] arcs3 = new[] { zr, fr, qr, fr, qr, hr, qr, hr, zr };

            int leftOffset, rightOffset;

            //now draw the outer lines
            using (Pen pen = new Pen(borderColor))
            {
                // Lines are offset from the corners so they don't overlap.
                leftOffset = drawLeft ? 3 : 0;
                rightOffset = drawRight ? 3 : 0;

                for (int side = 1; side <= 4; side++)
                {
                    if (side == 1 && drawLeft == false || side == 3 && drawRight == false) continue;

                    switch (side)
                    {
                        case 1: // left
                            // The vertical lines are always inset 3 pixels at both ends, leaving
                            // room for the corners.
                            from = new Point(left, top + 3);
                            to = new Point(left, bottom - 3);
                            break;
                        case 2: // top
                            from = new Point(left + leftOffset, top);
                            to = new Point(right - rightOffset, top);
                            break;
                        case 3: // right
                            from = new Point(right, top + 3);
                            to = new Point(right, bottom - 3);
                            break;
                        case 4: // bottom
                            from = new Point(left + leftOffset, bottom);
                            to = new Point(right - rightOffset, bottom);
                            break;
                    }

                    gr.DrawLine(pen, from, to);
                }
            }

            //now draw the inner lines
            if (!borderColor2.IsEmpty)
            {
                // The inner line sits one pixel inside the outer one, so its corner offsets shrink
                // from 3 to 2.
                left = rect.Left + 1;
                top = rect.Top + 1;
                right = rect.Right - 2;
                bottom = rect.Bottom - 2;

                using (var pen = new Pen(borderColor2))
                {
                    // Lines are offset from the corners so they don't overlap.
                    leftOffset = drawLeft ? 2 : 0;
                    rightOffset = drawRight ? 2 : 0;

                    for (int side = 1; side <= 4; side++)
                    {
                        if (side == 1 && drawLeft == false || side == 3 && drawRight == false) continue;

                        switch (side)
                        {
                            case 1: // left
                                from = new Point(left, top + 2);
                                to = new Point(left, bottom - 2);
                                break;
                            case 2: // top
                                from = new Point(left + leftOffset, top);
                                to = new Point(right - rightOffset, top);
                                break;
                            case 3: // right
                                from = new Point(right, top + 2);
                                to = new Point(right, bottom - 2);
                                break;
                            case 4: // bottom
                                from = new Point(left + leftOffset, bottom);
                                to = new Point(right - rightOffset, bottom);
                                break;
                        }

                        gr.DrawLine(pen, from, to);
                    }
                }
            }

            //draw the corners
            left = rect.Left;
            top = rect.Top;
            right = rect.Right;
            bottom = rect.Bottom;

            for (int i = 1; i <= 4; i++)
            {
                // Corners 1 and 3 are the left pair and 2 and 4 the right pair. Each pair is drawn
                // only when its side is.
                if (!drawLeft && (i == 1 || i == 3)) //left side is missing
                    continue;
                if (!drawRight && (i == 2 || i == 4))
                    continue;
                float[] curArcs = i == 1 ? arcs0 : i == 2 ? arcs1 : i == 3 ? arcs2 : arcs3;
                var location = i == 1 ? new Point(left, top) : i == 2 ? new Point(right - 3, top) : i == 3 ? new Point(left, bottom - 3) : new Point(right - 3, bottom - 3);

                using (var bmp = new Bitmap(3, 3))
                {
                    for (int j = 0; j < curArcs.Length; j++)
                    {
                        int x = j % 3;
                        int y = j / 3;
                        // Every corner pixel uses the outer border color, with its alpha scaled by
                        // the ratio. Example: alpha 255 with ratio 0.75 gives (int)191.25 = 191,
                        // and ratio 0 gives a transparent pixel.
                        var color = Color.FromArgb((int)(borderColor.A * curArcs[j]), borderColor);
                        bmp.SetPixel(x, y, color);
                    }

                    gr.DrawImageUnscaled(bmp, location);
                }
            }
        }

        #endregion DrawRoundedBorders


        #region FormatActivityTimeRange

        /// <summary>
        /// Both times use the same format string, then are joined with the string overload below.
        /// </summary>
        public static string FormatActivityTimeRange(DateTime start, DateTime end, string format)
        {
            string startText = start.ToString(format);
            string endText = end.ToString(format);

            return ElementUtilities.FormatActivityTimeRange(startText, endText);
        }

        public static string FormatActivityTimeRange(string startText, string endText)
        {
            // Joins the two texts with " - ". For example, "9:00" and "10:00" give "9:00 - 10:00".
            return String.Format("{0}{1}{2}", startText, " - ", endText);
        }

        #endregion // FormatActivityTimeRange

        #region EnabledStateFromDateRange

        /// <summary>
        /// Overload for callers that do not need the nearest valid date. It forwards to the full
        /// version and discards that value.
        /// </summary>
        public static bool EnabledStateFromDateRange(UltraScheduleControlBase control, DateTime start, DateTime end, bool checkDisabled)
        {
            DateTime closestValidDate = start;
            return EnabledStateFromDateRange(control, start, end, checkDisabled, out closestValidDate);
        }

        /// <summary>
        /// A range is enabled when it lies within the control's minimum and maximum dates, and
        /// optionally when its start date is enabled in the calendar. closestValidDate starts as
        /// start and is moved only when start itself lies outside the limits.
        /// </summary>
        public static bool EnabledStateFromDateRange(UltraScheduleControlBase control, DateTime start, DateTime end, bool checkDisabled, out DateTime closestValidDate)
        {
            closestValidDate = start;

            // Without a control, the calendar's default limits are used, and the disabled-date
            // check is skipped below.
            DateTime minDate = control != null ? control.MinDate : UltraCalendarInfo.minDateDefault;
            DateTime maxDate = control != null ? control.MaxDate : UltraCalendarInfo.maxDateDefault;

            // Get the initial enabledState based solely on min/max dates
            bool enabled = start >= minDate && end <= maxDate;

            if (enabled == false)
            {
                // Only the start date drives closestValidDate. If start is in range but end is
                // past maxDate, the range is disabled and closestValidDate stays equal to start.
                if (start < minDate)
                    closestValidDate = minDate;
                else if (start > maxDate)
                    closestValidDate = maxDate;
            }

            // If still enabled, check to see if the date is disabled
            // Just checking start date because we don't have an override which checks a range
            if (enabled && checkDisabled)
            {
                // It is using what the calendar says
                UltraCalendarInfo calendarInfo = control != null ? control.CalendarInfo : null;
                if (calendarInfo != null)
                    enabled = calendarInfo.IsDateEnabled(start.Date);
            }

            return enabled;
        }

        #endregion EnabledStateFromDateRange

        /// <summary>
        /// One slot for ElementPositioningHelper: the content size, padding added on each side,
        /// alignment within the remaining area, and whether the slot may be clipped rather than
        /// dropped when it does not fit.
        /// </summary>
        public struct ElementPositioningInfo
        {
            /// <summary>
            /// Placeholder for a hidden part. Its empty size makes ElementPositioningHelper emit
            /// Rectangle.Empty while keeping the slot's position in the list.
            /// </summary>
            public static ElementPositioningInfo Empty =
                new ElementPositioningInfo( Size.Empty, Size.Empty, HAlign.Left, VAlign.Middle );

            public Size size;
            public Size padding;
            public HAlign hAlign;
            public VAlign vAlign;
            public bool allowShrink;

            /// <summary>
            /// Defaults allowShrink to true, so the element is clipped rather than dropped when
            /// space runs short.
            /// </summary>
            public ElementPositioningInfo( Size size, Size padding, HAlign hAlign, VAlign vAlign )
                : this( size, padding, hAlign, vAlign, true ) { }

            public ElementPositioningInfo( Size size, Size padding,
                HAlign hAlign, VAlign vAlign, bool allowShrink ) {
                this.size = size;
                this.padding = padding;
                this.hAlign = hAlign;
                this.vAlign = vAlign;
                this.allowShrink = allowShrink;
            }
        }

        /// <summary>
        /// Navigation button request for a header. The flags say which buttons to show, size and
        /// padding apply to both, and buttonElements holds spare elements for
        /// HeaderElementPositioningHelper to consume from the front.
        /// </summary>
        public struct NavigationButtonInfo
        {
            public bool hasLeftButton;
            public bool hasRightButton;
            public List<DateNavigationButtonUIElement> buttonElements;
            public Size size;
            public Size padding;

            public NavigationButtonInfo( List<DateNavigationButtonUIElement> buttonElements,
                bool hasLeftButton, bool hasRightButton,
                Size size, Size padding ) {
                this.size = size;
                this.padding = padding;
                this.buttonElements = buttonElements;
                this.hasLeftButton = hasLeftButton;
                this.hasRightButton = hasRightButton;
            }
        }

        /// <summary>
        /// Everything HeaderElementPositioningHelper needs to lay out one header: recycled
        /// elements, text, appearance, orientation, and the measured sizes and paddings of text and
        /// image.
        /// </summary>
        internal struct HeaderElementPositioningInfo
        {
            public TextUIElement recycledTextElement;
            public ImageUIElement recycledImageElement;
            public string headerText;
            public AppearanceData resolvedAppearance;
            public TextOrientationInfo textOrientation;
            public Size textSize;
            public Size textPadding;
            public Size imageSize;
            public Size imagePadding;
            public NavigationButtonInfo navigationButtonInfo;

            /// <summary>
            /// Uses a default NavigationButtonInfo, whose flags are false and size empty, so the
            /// header gets no navigation buttons.
            /// </summary>
            public HeaderElementPositioningInfo( TextUIElement recycledTextElement, ImageUIElement recycledImageElement,
                string headerText, AppearanceData resolvedAppearance, TextOrientationInfo textOrientation,
                Size textSize, Size textPadding, Size imageSize, Size imagePadding ) :
                this( recycledTextElement, recycledImageElement, headerText, resolvedAppearance,
                textOrientation, textSize, textPadding, imageSize, imagePadding, new NavigationButtonInfo( ) ) { }

            public HeaderElementPositioningInfo( TextUIElement recycledTextElement, ImageUIElement recycledImageElement,
                string headerText, AppearanceData resolvedAppearance, TextOrientationInfo textOrientation,
                Size textSize, Size textPadding, Size imageSize, Size imagePadding,
                NavigationButtonInfo navigationButtonInfo ) {
                this.recycledTextElement = recycledTextElement;
                this.recycledImageElement = recycledImageElement;
                this.headerText = headerText;
                this.resolvedAppearance = resolvedAppearance;
                this.textOrientation = textOrientation;
                this.textSize = textSize;
                this.textPadding = textPadding;
                this.imageSize = imageSize;
                this.imagePadding = imagePadding;
                this.navigationButtonInfo = navigationButtonInfo;
            }
        }
    }
}
