/*
 * Lays out the corner cell above the time slot descriptors, using the same appearance as those
 * descriptors. It first places the appearance image, if there is one, inside a 2-pixel inset,
 * aligned as the appearance asks. It then places one or two time zone captions. With an additional
 * time zone visible, that caption fills the left half and the current zone's caption the right
 * half. Otherwise the current caption stands alone near the left edge. Caption elements from the
 * previous layout are reused when present, and the cell draws no background image or border of its
 * own.
 */
using System.Drawing;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// Element displayed in the top-left corner of the day view, above the time slot descriptors.
    /// </summary>
    public class TopLeftAreaUIElement : UIElement
    {
        public TopLeftAreaUIElement(UIElement parent) : base(parent)
        {
        }

        /// <summary>
        /// Left empty, so no background image is painted. The appearance image is shown through the
        /// child image element built in PositionChildElements instead.
        /// </summary>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
        }

        /// <summary>
        /// Left empty, so the corner draws no border.
        /// </summary>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // Resolving through the time slot descriptor appearance gives the corner the same
            // colours, image and alignment as the descriptors.
            this.DayView.ResolveTimeSlotDescriptorAppearance(ref appearance, ref requestedProps);
        }

        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }

        protected override void PositionChildElements()
        {
            UltraDayView dayView = this.DayView;
            // The old children are set aside and the collection is cleared, so ChildElements is
            // rebuilt from scratch. Labels pulled from oldElements are reused, and anything not
            // re-added is dropped.
            UIElementsCollection oldElements = this.childElementsCollection;
            this.childElementsCollection = null;

            AppearanceData appearance = new AppearanceData();
            // Only the image and alignment properties are requested, because they are all the
            // layout below reads.
            AppearancePropFlags requestedProps = AppearancePropFlags.Image
                | AppearancePropFlags.ImageHAlign
                | AppearancePropFlags.ImageVAlign
                | AppearancePropFlags.TextHAlign
                | AppearancePropFlags.TextVAlign
                | AppearancePropFlags.ImageAlpha;
            this.InitAppearance(ref appearance, ref requestedProps);

            // Position the image, if any
            Image image = appearance.Image as Image;
            if (image != null)
            {
                ImageUIElement imageElement = new ImageUIElement(this, image);
                // An unset alignment becomes centred horizontally and middle vertically.
                HAlign hAlign = appearance.ImageHAlign == HAlign.Default ? HAlign.Center : appearance.ImageHAlign;
                VAlign vAlign = appearance.ImageVAlign == VAlign.Default ? VAlign.Middle : appearance.ImageVAlign;

                Rectangle imageRect = this.RectInsideBorders;
                // Shrinks the image area by 2 pixels on every side.
                imageRect.X += 2;
                imageRect.Width -= 4;
                imageRect.Y += 2;
                imageRect.Height -= 4;

                switch (hAlign)
                {
                    case HAlign.Default:
                    case HAlign.Left:
                        // If the image is as wide as the area or wider, the rect keeps the full
                        // inset width instead of being positioned.
                        if (image.Width < imageRect.Width)
                            imageRect.Width = image.Width;
                        break;
                    case HAlign.Center:
                        if (image.Width < imageRect.Width)
                        {
                            // Example: an inner rect 40 wide gives an inset width of 36. A 16-wide
                            // image moves right by (36-16)/2 = 10 and gets width 16.
                            imageRect.X += (imageRect.Width - image.Width) / 2;
                            imageRect.Width = image.Width;
                        }
                        break;
                    case HAlign.Right:
                        if (image.Width < imageRect.Width)
                        {
                            // Anchors the image's width against the inset right edge.
                            imageRect.X = imageRect.Right - image.Width;
                            imageRect.Width = image.Width;
                        }
                        break;
                }

                switch (vAlign)
                {
                    case VAlign.Top:
                        if (image.Height < imageRect.Height)
                            imageRect.Height = image.Height;
                        break;
                    case VAlign.Default:
                    case VAlign.Middle:
                        if (image.Height < imageRect.Height)
                        {
                            // Example: an inner rect 30 high gives an inset height of 26. A
                            // 16-high image moves down by (26-16)/2 = 5.
                            imageRect.Y += (imageRect.Height - image.Height) / 2;
                            imageRect.Height = image.Height;
                        }
                        break;
                    case VAlign.Bottom:
                        if (image.Height < imageRect.Height)
                        {
                            // Anchors the image against the inset bottom edge, keeping its natural
                            // height.
                            imageRect.Y = imageRect.Bottom - image.Height;
                            imageRect.Height = image.Height;
                        }
                        break;
                }

                imageElement.Rect = imageRect;
                this.ChildElements.Add(imageElement);
            }

            // Position the time zone labels
            string currentTimeZoneLabel = dayView.CurrentTimeZoneLabel;
            Rectangle rectInsideBorders = this.RectInsideBorders;
            int padding = 2;
            Rectangle labelRect;

            // The additional zone's caption is placed first, in the left half. For a 100-pixel
            // inner width it starts at x+2 and is 50 wide.
            if (dayView.AdditionalTimeZoneVisible)
            {
                string additionalTimeZoneLabel = dayView.AdditionalTimeZoneLabel;
                // A null or empty caption creates no element, even though the current caption
                // still moves to the right half.
                if (additionalTimeZoneLabel != null && additionalTimeZoneLabel.Length > 0)
                {
                    // ExtractExistingElement takes the next remaining TimeZoneLabelUIElement from
                    // the old children. This label reuses one old label and the current-zone label
                    // below reuses the next. On reuse only the text is updated.
                    TimeZoneLabelUIElement additionalLabelElement = UIElement.ExtractExistingElement(oldElements, typeof(TimeZoneLabelUIElement), true) as TimeZoneLabelUIElement;
                    if (additionalLabelElement == null)
                        additionalLabelElement = new TimeZoneLabelUIElement(this, additionalTimeZoneLabel);
                    else
                        additionalLabelElement.Text = additionalTimeZoneLabel;

                    // Copying the full inner rect keeps the label's top and height equal to the
                    // corner's.
                    labelRect = rectInsideBorders;
                    labelRect.X = rectInsideBorders.X + padding;
                    labelRect.Width = rectInsideBorders.Width / 2;
                    additionalLabelElement.Rect = labelRect;
                    this.ChildElements.Add(additionalLabelElement);
                }
            }

            // A null or empty current caption produces no label.
            if (currentTimeZoneLabel != null && currentTimeZoneLabel.Length > 0)
            {
                TimeZoneLabelUIElement currentLabelElement = UIElement.ExtractExistingElement(oldElements, typeof(TimeZoneLabelUIElement), true) as TimeZoneLabelUIElement;
                if (currentLabelElement == null)
                    currentLabelElement = new TimeZoneLabelUIElement(this, currentTimeZoneLabel);
                else
                    currentLabelElement.Text = currentTimeZoneLabel;

                labelRect = rectInsideBorders;
                // Next to an additional caption, the current caption takes the right half with no
                // padding: for a width of 100 it starts at x+50 and is 50 wide. Alone, it keeps
                // the full width and only its start moves right by the 2-pixel padding.
                if (dayView.AdditionalTimeZoneVisible)
                {
                    labelRect.X = rectInsideBorders.X + rectInsideBorders.Width / 2;
                    labelRect.Width = rectInsideBorders.Width / 2;
                }
                else
                    labelRect.X = rectInsideBorders.X + padding;

                currentLabelElement.Rect = labelRect;
                this.ChildElements.Add(currentLabelElement);
            }
        }
    }
}
