/*
 * Lays out and coordinates the child elements of a color palette control. The root element creates
 * each child lazily through a private property, places them with pixel arithmetic for one of five
 * view styles, and numbers them for keyboard navigation. A layout pass resets the tab counter,
 * calls SetTabIndex in placement order, and then marks the tab-order version dirty. The next read
 * of ChildElementsInTabOrder rebuilds a focusable list from all descendants and sorts it by
 * resolved tab index. Tab and Shift+Tab walk that list with wraparound and hand the result to
 * ElementWithFocus, which repaints the old and new focus and moves embedded editors in and out of
 * edit mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraColorPalette.Editors;
using System.Collections.Generic;

namespace Infragistics.Win.UltraColorPalette.UIElements
{
    /// <summary>
    /// Representation of a <see cref="UltraColorPalette"/>.
    /// </summary>
    public class UltraColorPaletteUIElement : ControlUIElementBase
    {
        #region Member Variables

        // Role Caching
        private Infragistics.Win.AppStyling.UIRoleCache roleCache;

        /// <summary>
        /// Cached child elements. Each is created on first use by the matching private property
        /// below and reused by later layout passes. Which of them end up in ChildElements depends
        /// on the view style and the Show/Allow flags of the control. OnDispose disposes and nulls
        /// each one.
        /// </summary>
        private GridPaletteUIElement gridPaletteUIElement;
        private ContinuousPaletteUIElement continuousPaletteUIElement;
        private HueSliderUIElement hueSliderUIElement;
        private AlphaSliderUIElement alphaSliderUIElement;
        private ColorPreviewAreaUIElement colorPreviewAreaElement;
        private ColorComponentAreaUIElement colorComponentAreaElement;
        private HexColorEditorAreaUIElement hexColorEditorAreaUIElement;
        private ColorGrabberUIElement colorGrabberUIElement;
        private OptionsButtonUIElement optionsButtonUIElement;
        private CustomPaletteUIElement customPaletteUIElement;

        // elementWithFocus on ColorPalette UIElement
        private UIElement elementWithFocus = null;

        // ChildElement collection that supports focus (sorted based on tabindex)
        private List<UIElement> childElementsInTabOrder = null;

        // version tracking of collection
        private VersionTracker tabOrderVersion = new VersionTracker();

        // current tabIndex
        private int currentTabIndex;

        #endregion

        #region Constructor
        /// <summary>
        /// No children are built here; the element properties create them when a layout pass first
        /// asks for them.
        /// </summary>
        public UltraColorPaletteUIElement(Control control, IUltraControl ultraControl)
            : base(control, ultraControl)
        {
        }
        #endregion

        #region UltraColorPalette UIElement implementation

        #region BorderStyle

        /// <summary>
        /// The border style always comes from the control's resolved setting, so the element itself
        /// holds no border state.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return this.ColorPalette.BorderStyleResolved;
            }

            set
            {
                // Assigning a border style on this element is rejected; the getter only ever
                // reports the control's resolved value.
                throw new NotSupportedException();
            }
        }

        #endregion

        #region InitAppearance
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The control resolves its appearance into the shared data and flags first; the base
            // class then receives the same data and flags.
            this.ColorPalette.ResolveAppearance(ref appearance, ref requestedProps);

            // not sure if base.InitAppearance is necessary, but we will involve 
            // it, just in case
            base.InitAppearance(ref appearance, ref requestedProps);
        }
        #endregion

        #region OnDispose
        protected override void OnDispose()
        {
            // Each cached child is disposed and its field nulled. A later access through the lazy
            // property then builds a fresh element instead of returning a disposed one.
            if (this.gridPaletteUIElement != null)
            {
                this.gridPaletteUIElement.Dispose();
                this.gridPaletteUIElement = null;
            }

            if (this.continuousPaletteUIElement != null)
            {
                this.continuousPaletteUIElement.Dispose();
                this.continuousPaletteUIElement = null;
            }

            if (this.hueSliderUIElement != null)
            {
                this.hueSliderUIElement.Dispose();
                this.hueSliderUIElement = null;
            }

            if (this.alphaSliderUIElement != null)
            {
                this.alphaSliderUIElement.Dispose();
                this.alphaSliderUIElement = null;
            }

            if (this.colorComponentAreaElement != null)
            {
                this.colorComponentAreaElement.Dispose();
                this.colorComponentAreaElement = null;
            }

            if (this.colorPreviewAreaElement != null)
            {
                this.colorPreviewAreaElement.Dispose();
                this.colorPreviewAreaElement = null;
            }

            if (this.hexColorEditorAreaUIElement != null)
            {
                this.hexColorEditorAreaUIElement.Dispose();
                this.hexColorEditorAreaUIElement = null;
            }

            if (this.colorGrabberUIElement != null)
            {
                this.colorGrabberUIElement.Dispose();
                this.colorGrabberUIElement = null;
            }

            if (this.optionsButtonUIElement != null)
            {
                this.optionsButtonUIElement.Dispose();
                this.optionsButtonUIElement = null;
            }

            if (this.customPaletteUIElement != null)
            {
                this.customPaletteUIElement.Dispose();
                this.customPaletteUIElement = null;
            }

            // The base cleanup runs only after every child this element caches has been released.
            base.OnDispose();
        }
        #endregion

        #region PositionChildElements

        /// <summary>
        /// Provides access to the ChildElements collection so that descendant elements
        /// can be created and initialize at the point in time to place them. This method
        /// is only called when the ChildElements collection has been reset.
        /// </summary>
        protected override void PositionChildElements()
        {
            // Discards the collection from the previous pass. The view-style method below then
            // fills ChildElements with only the elements the current style and flags call for.
            this.childElementsCollection = null;

            Rectangle tmpRect;
            UltraColorPalette colorPalette = this.ColorPalette;
            UltraPaletteInfo paletteInfo = colorPalette.PaletteInfo;
            // Every element's size comes from the metrics object; the layout methods here compute
            // only locations and the offsets derived from those sizes.
            ColorPaletteMetrics metrics = colorPalette.Metrics;

            // get the rectangle insider the borders 
            Rectangle rectInsideBorders = this.RectInsideBorders;

            // In CropeManager, when calculating the preferred size of the control
            // the Rectangle is Infragistics.Win.Size.Empty ... although the width and
            // height are positive, the X,Y values are negative.
            if (rectInsideBorders.IsEmpty)
            {
                // Fallback for an empty inner rectangle: the control's own bounds are used,
                // shifted to the origin and shrunk for the borders. If the bounds are empty too,
                // layout proceeds with the empty rectangle.
                tmpRect = colorPalette.Bounds;
                if (!tmpRect.IsEmpty)
                {
                    rectInsideBorders = colorPalette.Bounds;
                    rectInsideBorders.Location = Point.Empty;
                    rectInsideBorders = Utilities.AdjustRectangleForBorders(this, rectInsideBorders);
                }
            }

            // Fixed gap in pixels used between and around elements by every view style. The layout
            // methods also use multiples of it, such as 2 × 8 = 16 for the top margin of the
            // right-hand column.
            int padding = 8;

            // Tab numbering restarts at zero on each layout. Indices therefore follow the order in
            // which the chosen view-style method calls SetTabIndex, not the order in which
            // children are added.
            this.StartTabIndexing();

            // Only the five listed styles produce children; any other ViewStyle value leaves the
            // collection empty. In every case the tab-order version is marked dirty after the
            // switch, so the next read of ChildElementsInTabOrder rebuilds and re-sorts the focus
            // list against the new children.
            switch (paletteInfo.ViewStyle)
            {
                // default view style
                case ColorPaletteViewStyle.Combined:
                    PositionChildElementsViewStyleCombined(
                        colorPalette, metrics, rectInsideBorders, padding);
                    break;
                // view style grid palette
                case ColorPaletteViewStyle.GridPalette:
                    PositionChildElementsViewStyleGridPalette(
                        colorPalette, metrics, rectInsideBorders, padding);
                    break;
                // view style continuous palette
                case ColorPaletteViewStyle.ContinuousPalette:
                    PositionChildElementsViewStyleContinuousPalette(
                        colorPalette, metrics, rectInsideBorders, padding);
                    break;
                // view style compact
                case ColorPaletteViewStyle.Compact:
                    PositionChildElementsViewStyleCompact(
                        colorPalette, metrics, rectInsideBorders, padding);
                    break;
                // view style minimal
                case ColorPaletteViewStyle.Minimal:
                    PositionChildElementsViewStyleMinimal(
                        colorPalette, metrics, rectInsideBorders, padding);
                    break;
            }

            // dirty version
            this.tabOrderVersion.Dirty();
        }

        /// <summary>
        /// Combined style: the grid palette sits at the top left, and the continuous palette is to
        /// its right with the optional alpha slider under it and the hue slider beside it. Further
        /// right is a column of preview, hex editor and component area, and a bottom row holds
        /// custom colors, options button and grabber. Example with the inner rectangle at X = 0 and
        /// padding 8: a 200-wide grid puts the continuous palette at X = 200, and a 180-wide
        /// palette puts the hue slider at 388.
        /// </summary>
        private void PositionChildElementsViewStyleCombined(UltraColorPalette colorPalette, 
            ColorPaletteMetrics metrics, Rectangle rectInsideBorders,
            int padding)
        {
            // local rect to calculate the rectangle of the element
            Rectangle rect = rectInsideBorders;

            // GridPaletteElement
            rect.Y += padding;
            // The property creates the grid element on the first layout and returns the same
            // instance afterwards.
            GridPaletteUIElement gridPaletteElement = this.GridPaletteUIElement;
            Rectangle tmpRect = rect;
            tmpRect.Size = metrics.GridPaletteSize;
            // The remaining area starts at the grid's right edge and loses the grid's width, so
            // the continuous palette sits flush against the grid with no gap.
            rect.X = tmpRect.Right;
            rect.Width -= tmpRect.Width;
            gridPaletteElement.Rect = tmpRect;
            this.ChildElements.Add(gridPaletteElement);
            // SetTabIndex follows most Adds, and the call order is the keyboard order: grid,
            // continuous, alpha, hue, hex, components, custom, options, grabber.
            SetTabIndex(this.gridPaletteUIElement);

            // ContinuousPaletteElement
            tmpRect = rect;
            // Only the location comes from rect; the size comes from the metrics, so rect's width
            // and height do not constrain the palette.
            tmpRect.Size = colorPalette.Metrics.ContinuousPaletteSize;
            ContinuousPaletteUIElement continuousPaletteElement = this.ContinuousPaletteUIElement;
            // The cached element is given the control's current hue on every layout, not only when
            // it is first constructed.
            continuousPaletteElement.Initialize(this.GetHue());
            continuousPaletteElement.Rect = tmpRect;
            this.ChildElements.Add(continuousPaletteElement);
            SetTabIndex(this.continuousPaletteUIElement);

            // check if AlphaTrackBar is allowed and add element respectively
            if (colorPalette.AllowAlphaResolved)
            {
                // AlphaTrackBarElement
                Rectangle rectAlphaTrackBar = new Rectangle(tmpRect.X, tmpRect.Bottom + padding,
                    metrics.AlphaTrackBarSize.Width, metrics.AlphaTrackBarSize.Height);
                // The alpha slider is placed one padding below the continuous palette with
                // matching left edges. It is numbered before the hue slider, so it comes earlier
                // in the tab order.
                AlphaSliderUIElement uiElementAlphaTrackBar = this.AlphaSliderUIElement;
                uiElementAlphaTrackBar.Rect = rectAlphaTrackBar;
                this.ChildElements.Add(uiElementAlphaTrackBar);
                SetTabIndex(this.alphaSliderUIElement);
            }

            // HueTrackBarElement
            Rectangle hueTrackBarRect = new Rectangle(tmpRect.Right + padding,
                tmpRect.Top, metrics.HueTrackBarSize.Width,
                metrics.HueTrackBarSize.Height);
            // The hue slider is top-aligned with the continuous palette and starts one padding
            // past its right edge.
            HueSliderUIElement uiElementHueTrackBar = this.HueSliderUIElement;
            uiElementHueTrackBar.Rect = hueTrackBarRect;
            this.ChildElements.Add(uiElementHueTrackBar);
            SetTabIndex(this.hueSliderUIElement);

            // Add a padding between HueTrackBar and ColorPreviewArea/HexColorEditorArea/ColorComponentArea.
            rect = rectInsideBorders;
            // The right-hand column starts two paddings below the inner top (16 pixels with
            // padding 8), while its height is reduced by only one padding.
            rect.Y += padding * 2;
            rect.Height -= padding;

            // Horizontal offset of the column: the hue slider's right edge plus one padding. With
            // the hue slider at 388 and 20 wide, its right edge is 408, so the column starts at X
            // = 416 when the inner rectangle begins at 0.
            int widthHueTrackBar = hueTrackBarRect.Right + padding;
            rect.X += widthHueTrackBar;
            rect.Width -= widthHueTrackBar;

            // ColorPreviewAreaUIElement
            tmpRect = rect;
            tmpRect.Size = metrics.ColorPreviewAreaSize;
            // The preview area is placed and added but receives no SetTabIndex call in this pass.
            ColorPreviewAreaUIElement uiElementColorPreviewArea = this.ColorPreviewAreaElement;
            uiElementColorPreviewArea.Rect = tmpRect;
            this.ChildElements.Add(uiElementColorPreviewArea);

            // Each stacked element pushes the remaining area down by its height plus one padding.
            // For example, a 40-high preview at Y = 16 moves the hex editor to Y = 64.
            rect.Y += tmpRect.Height + padding;
            rect.Height -= tmpRect.Height + padding;

            // HexColorEditorAreaUIElement
            tmpRect = rect;
            tmpRect.Size = metrics.HexColorEditorAreaSize;
            HexColorEditorAreaUIElement uiElementHexEditor = this.HexColorEditorAreaElement;
            uiElementHexEditor.Rect = tmpRect;
            this.ChildElements.Add(uiElementHexEditor);

            rect.Y += tmpRect.Height + padding;
            rect.Height -= tmpRect.Height + padding;
            // For the hex editor, SetTabIndex numbers its editor owner rather than the element
            // itself.
            SetTabIndex(uiElementHexEditor);

            // ColorComponentAreaUIElement
            tmpRect = rect;
            tmpRect.Size = metrics.ColorComponentAreaSize;
            // Reading this property can dispose and replace the cached component area when the
            // control's color components have changed since the last layout.
            ColorComponentAreaUIElement uiElementColorComponentArea = this.ColorComponentAreaElement;
            uiElementColorComponentArea.Rect = tmpRect;
            this.ChildElements.Add(uiElementColorComponentArea);

            rect.Y += tmpRect.Height + padding;
            rect.Height -= tmpRect.Height + padding;
            SetTabIndex(uiElementColorComponentArea);

            // BEGIN LAST SECTION
            tmpRect = rectInsideBorders;
            // The bottom row is as tall as the custom palette, anchored to the inner rectangle's
            // bottom edge and spanning its full width. It is computed whether or not custom colors
            // are shown, because the buttons use it too.
            tmpRect.Height = metrics.CustomPaletteSize.Height;
            tmpRect.Y = rectInsideBorders.Bottom - tmpRect.Height;

            // Custom Palette
            if (colorPalette.ShowCustomColorsResolved)
            {
                // CustomPaletteUIElement is the last element
                Rectangle rectCustomPalette = tmpRect;
                // Custom colors occupy the left end of the bottom row at their metric size.
                rectCustomPalette.Size = metrics.CustomPaletteSize;
                UIElement uiElementCustomPalette = this.CustomPaletteUIElement;
                uiElementCustomPalette.Rect = rectCustomPalette;
                this.ChildElements.Add(uiElementCustomPalette);
                SetTabIndex(uiElementCustomPalette);
            }

            // update tmpRect width with padding
            tmpRect.Width -= padding;

            // Before this, the row loses one padding on the right. The options button is then
            // right-aligned and vertically centered in the row, and the row shrinks by the button
            // width plus padding so the grabber lands to its left. Example: a 500-wide row becomes
            // 492, a 24-wide button occupies 468 to 492, and the grabber area ends at 460.
            if (colorPalette.ShowOptionsButtonResolved)
            {
                // OptionsButtonUIElement
                Rectangle rectOptions = tmpRect;
                rectOptions.Size = metrics.OptionsButtonSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref rectOptions, tmpRect);
                DrawUtility.AdjustVAlign(VAlign.Middle, ref rectOptions, tmpRect);
                UIElement uiElementOptions = this.OptionsButtonUIElement;
                uiElementOptions.Rect = rectOptions;
                this.ChildElements.Add(uiElementOptions);

                // update tmpRect width with rectOptions width and padding
                tmpRect.Width -= rectOptions.Width + padding;
                SetTabIndex(uiElementOptions);
            }

            // The grabber is right-aligned and centered in what remains of the row. With the
            // options button hidden, it takes the rightmost slot, one padding in from the row's
            // right edge.
            if (colorPalette.ShowColorGrabberResolved)
            {
                // ColorGrabberUIElement
                Rectangle rectGrabber = tmpRect;
                rectGrabber.Size = metrics.ColorGrabberSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref rectGrabber, tmpRect);
                DrawUtility.AdjustVAlign(VAlign.Middle, ref rectGrabber, tmpRect);
                UIElement uiElementGrabber = this.ColorGrabberUIElement;
                uiElementGrabber.Rect = rectGrabber;
                this.ChildElements.Add(uiElementGrabber);
                SetTabIndex(uiElementGrabber);
            }
            // END LAST SECTION
        }

        /// <summary>
        /// ContinuousPalette style: the same arrangement as Combined without the grid palette. The
        /// continuous palette starts one padding in from the left and top, followed by alpha, hue,
        /// the right-hand column and the bottom row, laid out as in Combined.
        /// </summary>
        private void PositionChildElementsViewStyleContinuousPalette(UltraColorPalette colorPalette, 
            ColorPaletteMetrics metrics, Rectangle rectInsideBorders,
            int padding)
        {
            // local rect to calculate the rectangle of the element
            Rectangle rect = rectInsideBorders;
            // Unlike Combined, the continuous palette here is inset on both axes by one padding.
            rect.X += padding;
            rect.Y += padding;

            // ContinuousPaletteElement
            Rectangle tmpRect = rect;
            tmpRect.Size = colorPalette.Metrics.ContinuousPaletteSize;
            ContinuousPaletteUIElement continuousPaletteElement = this.ContinuousPaletteUIElement;
            // The current hue is pushed into the cached palette on every layout, as in the other
            // styles that show it.
            continuousPaletteElement.Initialize(this.GetHue());
            continuousPaletteElement.Rect = tmpRect;
            this.ChildElements.Add(continuousPaletteElement);
            SetTabIndex(this.continuousPaletteUIElement);

            // check if AlphaTrackBar is allowed and add element respectively
            if (colorPalette.AllowAlphaResolved)
            {
                // AlphaTrackBarElement
                Rectangle rectAlphaTrackBar = new Rectangle(tmpRect.X, tmpRect.Bottom + padding,
                    metrics.AlphaTrackBarSize.Width, metrics.AlphaTrackBarSize.Height);
                AlphaSliderUIElement uiElementAlphaTrackBar = this.AlphaSliderUIElement;
                uiElementAlphaTrackBar.Rect = rectAlphaTrackBar;
                this.ChildElements.Add(uiElementAlphaTrackBar);
                SetTabIndex(this.alphaSliderUIElement);
            }

            // HueTrackBarElement
            Rectangle hueTrackBarRect = new Rectangle(tmpRect.Right + padding,
                tmpRect.Top, metrics.HueTrackBarSize.Width,
                metrics.HueTrackBarSize.Height);
            HueSliderUIElement uiElementHueTrackBar = this.HueSliderUIElement;
            uiElementHueTrackBar.Rect = hueTrackBarRect;
            this.ChildElements.Add(uiElementHueTrackBar);
            SetTabIndex(this.hueSliderUIElement);

            // Add a padding between HueTrackBar and ColorPreviewArea/HexColorEditorArea/ColorComponentArea.
            rect = rectInsideBorders;
            // The column's vertical offsets match Combined; horizontally it still follows the hue
            // slider's right edge plus one padding.
            rect.Y += padding * 2;
            rect.Height -= padding;

            // Example: a 180-wide palette at X = 8 puts the hue slider at 196; at 20 wide its
            // right edge is 216, so the column starts at X = 224 for an inner rectangle at 0.
            int widthHueTrackBar = hueTrackBarRect.Right + padding;
            rect.X += widthHueTrackBar;
            rect.Width -= widthHueTrackBar;

            // ColorPreviewAreaUIElement
            tmpRect = rect;
            tmpRect.Size = metrics.ColorPreviewAreaSize;
            ColorPreviewAreaUIElement uiElementColorPreviewArea = this.ColorPreviewAreaElement;
            uiElementColorPreviewArea.Rect = tmpRect;
            this.ChildElements.Add(uiElementColorPreviewArea);

            rect.Y += tmpRect.Height + padding;
            rect.Height -= tmpRect.Height + padding;

            // HexColorEditorAreaUIElement
            tmpRect = rect;
            tmpRect.Size = metrics.HexColorEditorAreaSize;
            HexColorEditorAreaUIElement uiElementHexEditor = this.HexColorEditorAreaElement;
            uiElementHexEditor.Rect = tmpRect;
            this.ChildElements.Add(uiElementHexEditor);

            rect.Y += tmpRect.Height + padding;
            rect.Height -= tmpRect.Height + padding;
            // As in Combined, the preview area is not numbered, so the hex editor's owner is the
            // first column item in the tab order.
            SetTabIndex(uiElementHexEditor);

            // ColorComponentAreaUIElement
            tmpRect = rect;
            tmpRect.Size = metrics.ColorComponentAreaSize;
            ColorComponentAreaUIElement uiElementColorComponentArea = this.ColorComponentAreaElement;
            uiElementColorComponentArea.Rect = tmpRect;
            this.ChildElements.Add(uiElementColorComponentArea);

            rect.Y += tmpRect.Height + padding;
            rect.Height -= tmpRect.Height + padding;
            SetTabIndex(uiElementColorComponentArea);

            // BEGIN LAST SECTION
            Rectangle rectLastSection = rectInsideBorders;
            // The bottom row is anchored to the inner rectangle's bottom and is as tall as the
            // custom palette, whether or not custom colors are shown.
            rectLastSection.Height = metrics.CustomPaletteSize.Height;
            rectLastSection.Y = rectInsideBorders.Bottom - rectLastSection.Height;

            // Custom Palette
            if (colorPalette.ShowCustomColorsResolved)
            {
                // CustomPaletteUIElement is the last element
                Rectangle rectCustomPalette = rectLastSection;
                rectCustomPalette.Size = metrics.CustomPaletteSize;
                UIElement uiElementCustomPalette = this.CustomPaletteUIElement;
                uiElementCustomPalette.Rect = rectCustomPalette;
                this.ChildElements.Add(uiElementCustomPalette);
                SetTabIndex(uiElementCustomPalette);
            }

            // update rectLastSection width with padding
            rectLastSection.Width -= padding;

            // The options button is right-aligned one padding short of the row end, and the row
            // narrows past it so the grabber sits to its left.
            if (colorPalette.ShowOptionsButtonResolved)
            {
                // OptionsButtonUIElement
                Rectangle rectOptions = rectLastSection;
                rectOptions.Size = metrics.OptionsButtonSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref rectOptions, rectLastSection);
                DrawUtility.AdjustVAlign(VAlign.Middle, ref rectOptions, rectLastSection);
                UIElement uiElementOptions = this.OptionsButtonUIElement;
                uiElementOptions.Rect = rectOptions;
                this.ChildElements.Add(uiElementOptions);

                // update rectLastSection width with rectOptions width and padding
                rectLastSection.Width -= rectOptions.Width + padding;
                SetTabIndex(uiElementOptions);
            }

            // The grabber takes the rightmost slot left in the row, which is next to the options
            // button or at the row end when the button is hidden.
            if (colorPalette.ShowColorGrabberResolved)
            {
                // ColorGrabberUIElement
                Rectangle rectGrabber = rectLastSection;
                rectGrabber.Size = metrics.ColorGrabberSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref rectGrabber, rectLastSection);
                DrawUtility.AdjustVAlign(VAlign.Middle, ref rectGrabber, rectLastSection);
                UIElement uiElementGrabber = this.ColorGrabberUIElement;
                uiElementGrabber.Rect = rectGrabber;
                this.ChildElements.Add(uiElementGrabber);
                SetTabIndex(uiElementGrabber);
            }
            // END LAST SECTION
        }

        /// <summary>
        /// GridPalette style: a top strip holds the preview area, hex editor and optional grabber,
        /// the grid palette sits below it, and custom colors are at the bottom left. This style has
        /// no continuous palette, sliders, component area or options button. maxHeight tracks the
        /// strip's height so the grid starts just beneath its tallest element.
        /// </summary>
        private void PositionChildElementsViewStyleGridPalette(UltraColorPalette colorPalette, 
            ColorPaletteMetrics metrics, Rectangle rectInsideBorders,
            int padding)
        {
            Rectangle tmpRect;
            Rectangle rect;

            // Height of the top strip measured from the inner top. The preview contributes its
            // height plus one padding; the hex editor and grabber contribute only their own
            // heights.
            int maxHeight = 0;

            // local rect to calculate the rectangle of the element
            rect = rectInsideBorders;

            // Adding padding
            rect.Y += padding;
            rect.Height -= padding;

            // Color Preview Area
            tmpRect = rect;
            // The preview is inset one padding from the left as well as from the top.
            tmpRect.X += padding;
            tmpRect.Size = metrics.ColorPreviewAreaSize;

            // ColorPreviewAreaUIElement
            ColorPreviewAreaUIElement colorPreviewAreaElement = this.ColorPreviewAreaElement;
            colorPreviewAreaElement.Rect = tmpRect;
            this.ChildElements.Add(colorPreviewAreaElement);

            // shrink rect
            rect.X += tmpRect.Width + (padding * 2);
            // The rest of the strip begins two paddings right of rect's start. Example: with a
            // 60-wide preview at X = 8 (ending at 68), the hex editor starts at X = 76, one
            // padding past the preview.
            rect.Width -= tmpRect.Width + (padding * 2);

            // Example: a 40-high preview gives maxHeight 48; a 22-high hex editor or 24-high
            // grabber would not raise it.
            maxHeight = Math.Max(maxHeight, tmpRect.Height + padding);

            // Hex Color Editor
            tmpRect = rect;
            tmpRect.Size = metrics.HexColorEditorAreaSize;

            // HexColorEditorAreaUIElement
            HexColorEditorAreaUIElement hexColorEditorAreaElement = this.HexColorEditorAreaElement;
            hexColorEditorAreaElement.Rect = tmpRect;
            this.ChildElements.Add(hexColorEditorAreaElement);

            // shrink rect
            rect.X += tmpRect.Width + padding;
            rect.Width -= tmpRect.Width + padding;

            maxHeight = Math.Max(maxHeight, tmpRect.Height);
            SetTabIndex(hexColorEditorAreaElement);

            // Color Grabber
            if (colorPalette.ShowColorGrabberResolved)
            {
                tmpRect = rect;
                tmpRect.Size = metrics.ColorGrabberSize;
                // The grabber is pinned one padding in from the right edge of the remaining strip
                // rather than placed right after the hex editor.
                tmpRect.X = rect.Right - (tmpRect.Width + padding);

                UIElement colorGrabberElement = this.ColorGrabberUIElement;
                colorGrabberElement.Rect = tmpRect;
                this.ChildElements.Add(colorGrabberElement);

                maxHeight = Math.Max(maxHeight, tmpRect.Height);
                SetTabIndex(colorGrabberElement);
            }

            // shrink rect by the maximum height
            rect = rectInsideBorders;
            // The grid starts maxHeight below the inner top. When the preview is tallest, this is
            // flush with the preview's bottom edge, because maxHeight already includes the strip's
            // top padding.
            rect.Y += maxHeight;
            rect.Height -= maxHeight;

            // GridPaletteElement
            GridPaletteUIElement gridPaletteElement = this.GridPaletteUIElement;
            tmpRect = rect;
            tmpRect.Size = metrics.GridPaletteSize;
            gridPaletteElement.Rect = tmpRect;            
            this.ChildElements.Add(gridPaletteElement);

            // adjust rect
            rect.Y = tmpRect.Bottom;
            rect.Height -= rectInsideBorders.Bottom - tmpRect.Bottom;

            // The grid is numbered after the hex editor and grabber, so keyboard order runs across
            // the strip first.
            SetTabIndex(this.gridPaletteUIElement);

            // Custom Colors
            if (colorPalette.ShowCustomColorsResolved)
            {
                // Custom Colors
                rect = rectInsideBorders;
                tmpRect = rect;
                tmpRect.Size = metrics.CustomPaletteSize;
                // Custom colors are aligned to the bottom-left corner of the full inner rectangle,
                // independent of where the grid ended.
                DrawUtility.AdjustHAlign(HAlign.Left, ref tmpRect, rect);
                DrawUtility.AdjustVAlign(VAlign.Bottom, ref tmpRect, rect);

                UIElement customColorsElement = this.CustomPaletteUIElement;
                customColorsElement.Rect = tmpRect;
                this.ChildElements.Add(customColorsElement);
                SetTabIndex(customColorsElement);
            }
        }

        /// <summary>
        /// Compact style: the continuous palette sits at the inner top-left with no margin. A
        /// column to its right holds the preview area, a strip as wide as the hue slider with the
        /// options button and grabber right-aligned at its top, the hex editor below that strip,
        /// the hue slider below the preview and the optional alpha slider below it. The component
        /// area goes right of the hue slider. Tab order: continuous, options, grabber, hex, hue,
        /// alpha, components.
        /// </summary>
        private void PositionChildElementsViewStyleCompact(UltraColorPalette colorPalette, 
            ColorPaletteMetrics metrics, Rectangle rectInsideBorders,
            int padding)
        {
            // local rect to calculate the rectangle of the element
            Rectangle rect = rectInsideBorders;

            // ContinuousPaletteElement
            Rectangle tmpRect = rect;
            tmpRect.Size = colorPalette.Metrics.ContinuousPaletteSize;
            ContinuousPaletteUIElement continuousPaletteElement = this.ContinuousPaletteUIElement;
            // The cached palette receives the current hue before being placed, as in the other
            // styles.
            continuousPaletteElement.Initialize(this.GetHue());
            continuousPaletteElement.Rect = tmpRect;
            this.ChildElements.Add(continuousPaletteElement);
            SetTabIndex(this.continuousPaletteUIElement);

            // The column starts one padding right of the continuous palette and, below, one
            // padding down from the inner top.
            rect.X += tmpRect.Width + padding;
            rect.Width -= tmpRect.Width + padding;

            // Add a padding between HueTrackBar and ColorPreviewArea/HexColorEditorArea/ColorComponentArea.
            rect.Y += padding;
            rect.Height -= padding;

            // ColorPreviewAreaUIElement
            tmpRect = rect;
            tmpRect.Size = metrics.ColorPreviewAreaSize;
            ColorPreviewAreaUIElement uiElementColorPreviewArea = this.ColorPreviewAreaElement;
            uiElementColorPreviewArea.Rect = tmpRect;
            this.ChildElements.Add(uiElementColorPreviewArea);

            // OptionsButton and ColorGrabber

            // local rect to keep track of the element size
            Rectangle rectTop = rect;
            // The button strip uses the hue slider's width, so right-aligned buttons line up with
            // the slider's right edge.
            rectTop.Width = metrics.HueTrackBarSize.Width;
            Rectangle tmpRectTop = rectTop;

            // biggest height of element on top edge
            int topHeight = tmpRectTop.Top;

            // OptionsPanel
            if (colorPalette.ShowOptionsButtonResolved)
            {
                // The options button takes the top-right corner of the strip.
                Rectangle rectOptionsPanel = tmpRectTop;
                rectOptionsPanel.Size = metrics.OptionsButtonSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref rectOptionsPanel, tmpRectTop);
                DrawUtility.AdjustVAlign(VAlign.Top, ref rectOptionsPanel, tmpRectTop);
                UIElement optionsPanelUIElement = this.OptionsButtonUIElement;
                optionsPanelUIElement.Rect = rectOptionsPanel;
                this.ChildElements.Add(optionsPanelUIElement);
                SetTabIndex(optionsPanelUIElement);

                // topHeight holds the lowest inclusive bottom edge (hence −1) of the top buttons.
                // It starts at the strip's top, so with no buttons the hex editor sits one padding
                // below it. Example: a strip top of 8 and a 24-high button give bottom 32,
                // topHeight 31 and hex Y = 39.
                topHeight = Math.Max(topHeight, rectOptionsPanel.Bottom - 1);
                // The strip narrows by the button width plus padding, so the grabber lands to the
                // left of the options button.
                tmpRectTop.Width -= rectOptionsPanel.Width + padding;
            }

            if (colorPalette.ShowColorGrabberResolved)
            {
                Rectangle tmpRectColorGrabber = tmpRectTop;
                tmpRectColorGrabber.Size = metrics.ColorGrabberSize;
                DrawUtility.AdjustHAlign(HAlign.Right, ref tmpRectColorGrabber, tmpRectTop);
                DrawUtility.AdjustVAlign(VAlign.Top, ref tmpRectColorGrabber, tmpRectTop);
                UIElement uiElementColorGrabber = this.ColorGrabberUIElement;
                uiElementColorGrabber.Rect = tmpRectColorGrabber;
                this.ChildElements.Add(uiElementColorGrabber);
                SetTabIndex(uiElementColorGrabber);

                // A taller grabber pushes topHeight, and with it the hex editor, further down.
                topHeight = Math.Max(topHeight, tmpRectColorGrabber.Bottom - 1);
            }

            // HexColorEditorAreaUIElement
            Rectangle tmpRectHexArea = rectTop;
            tmpRectHexArea.Size = metrics.HexColorEditorAreaSize;
            DrawUtility.AdjustHAlign(HAlign.Right, ref tmpRectHexArea, rectTop);
            // The hex editor is right-aligned in the strip, and its Y comes from the buttons above
            // it, not from the preview area.
            tmpRectHexArea.Y = topHeight + padding;
            HexColorEditorAreaUIElement uiElementHexEditor = this.HexColorEditorAreaElement;
            uiElementHexEditor.Rect = tmpRectHexArea;
            this.ChildElements.Add(uiElementHexEditor);
            SetTabIndex(uiElementHexEditor);

            // Position the HueSliderElement of the right side of the color preview area.
            // Offset rect by preview area height plus padding.
            rectTop.Y += tmpRect.Height + padding;
            rectTop.Height -= tmpRect.Height + padding;

            // Position the HueSliderElement of the right side of the rectangle.
            Rectangle hueTrackBarRect = rectTop;
            hueTrackBarRect.Size = metrics.HueTrackBarSize;

            HueSliderUIElement hueTrackBarUIElement = this.HueSliderUIElement;
            hueTrackBarUIElement.Rect = hueTrackBarRect;
            this.ChildElements.Add(hueTrackBarUIElement);
            SetTabIndex(this.hueSliderUIElement);

            // The next row starts one padding below the hue slider's inclusive bottom. With the
            // slider at Y = 56 and 20 high, Bottom − 1 is 75 and the alpha slider goes to Y = 83.
            rectTop.Y = hueTrackBarRect.Bottom - 1 + padding;

            // AlphaTrackBar
            if (colorPalette.AllowAlphaResolved)
            {
                // Position the AlphaTrackBar below the HueTrackBar
                // The AlphaTrackBarElement will be placed below the HueBarElement with the size of the HueTrackBar
                Rectangle rectAlphaTrackBar = rectTop;
                rectAlphaTrackBar.Size = metrics.AlphaTrackBarSize;

                AlphaSliderUIElement uiElementAlphaTrackBar = this.AlphaSliderUIElement;
                uiElementAlphaTrackBar.Rect = rectAlphaTrackBar;
                this.ChildElements.Add(uiElementAlphaTrackBar);
                SetTabIndex(uiElementAlphaTrackBar);
            }

            // ColorComponentAreaUIElement
            Rectangle tmpRectArea = this.RectInsideBorders;
            // The component area is measured from this.RectInsideBorders again rather than the
            // rectInsideBorders argument, so the fallback computed in PositionChildElements does
            // not apply to it. It sits one padding below the top and one padding right of the hue
            // slider.
            tmpRectArea.Size = metrics.ColorComponentAreaSize;
            tmpRectArea.Y += padding;
            tmpRectArea.X = hueTrackBarRect.Right + padding;
            ColorComponentAreaUIElement uiElementColorComponentArea = this.ColorComponentAreaElement;
            uiElementColorComponentArea.Rect = tmpRectArea;
            // The tab index is assigned before the Add here. SetTabIndex looks only at the
            // element's type, so the order of the two calls does not change the result.
            SetTabIndex(uiElementColorComponentArea);
            this.ChildElements.Add(uiElementColorComponentArea);
        }

        /// <summary>
        /// Minimal style: a single row holds the continuous palette, hue slider and optional alpha
        /// slider, each one padding apart. A column follows with the preview area, hex editor and
        /// an optional grabber at its bottom right. The inner rectangle first loses one padding on
        /// the right and bottom, which bounds where the grabber can land.
        /// </summary>
        private void PositionChildElementsViewStyleMinimal(UltraColorPalette colorPalette, 
            ColorPaletteMetrics metrics, Rectangle rectInsideBorders,
            int padding)
        {
            // local rect to calculate the rectangle of the element
            Rectangle rect = rectInsideBorders;
            rect.Height -= padding;
            rect.Width -= padding;

            // ContinuousPaletteElementUI
            Rectangle tmpRect = rect;
            tmpRect.Size = colorPalette.Metrics.ContinuousPaletteSize;
            ContinuousPaletteUIElement continuousPaletteElement = this.ContinuousPaletteUIElement;
            // The current hue is pushed into the cached palette on each layout.
            continuousPaletteElement.Initialize(this.GetHue());
            continuousPaletteElement.Rect = tmpRect;
            this.ChildElements.Add(continuousPaletteElement);
            SetTabIndex(this.continuousPaletteUIElement);

            // Example: a 180-wide palette at X = 0 puts the hue slider at X = 188.
            rect.X += tmpRect.Width + padding;
            rect.Width -= tmpRect.Width + padding;

            // HueTrackBarUIElement
            Rectangle hueTrackBarRect = rect;
            hueTrackBarRect.Size = metrics.HueTrackBarSize;
            HueSliderUIElement uiElementHueTrackBar = this.HueSliderUIElement;
            uiElementHueTrackBar.Rect = hueTrackBarRect;
            this.ChildElements.Add(uiElementHueTrackBar);
            SetTabIndex(this.hueSliderUIElement);

            // A 20-wide hue slider at 188 moves the next slot to 216.
            rect.X += hueTrackBarRect.Width + padding;
            rect.Width -= hueTrackBarRect.Width + padding;

            // AlphaTrackbar
            if (colorPalette.AllowAlphaResolved)
            {
                Rectangle alphaTrackBarRect = rect;
                alphaTrackBarRect.Size = metrics.AlphaTrackBarSize;
                AlphaSliderUIElement uiElementAlphaTrackBar = this.AlphaSliderUIElement;
                uiElementAlphaTrackBar.Rect = alphaTrackBarRect;
                this.ChildElements.Add(uiElementAlphaTrackBar);
                SetTabIndex(this.alphaSliderUIElement);

                // The column moves past the alpha slider only when that slider is shown; otherwise
                // the preview takes its place.
                rect.X += alphaTrackBarRect.Width + padding;
                rect.Width -= alphaTrackBarRect.Width + padding;
            }

            // Add a padding between HueTrackBar and ColorPreviewArea/HexColorEditorArea.
            rect.Y += padding;
            // The column is one padding lower than the row of palette and sliders.
            rect.Height -= padding;

            // ColorPreviewAreaUIElement
            tmpRect = rect;
            tmpRect.Size = metrics.ColorPreviewAreaSize;
            ColorPreviewAreaUIElement uiElementColorPreviewArea = this.ColorPreviewAreaElement;
            uiElementColorPreviewArea.Rect = tmpRect;
            this.ChildElements.Add(uiElementColorPreviewArea);

            // Stacking repeats the pattern: height plus one padding per element.
            rect.Y += tmpRect.Height + padding;
            rect.Height -= tmpRect.Height + padding;

            // HexColorEditorAreaUIElement
            tmpRect = rect;
            tmpRect.Size = metrics.HexColorEditorAreaSize;
            HexColorEditorAreaUIElement uiElementHexEditor = this.HexColorEditorAreaElement;
            uiElementHexEditor.Rect = tmpRect;
            this.ChildElements.Add(uiElementHexEditor);
            SetTabIndex(uiElementHexEditor);

            rect.Y += tmpRect.Height + padding;
            rect.Height -= tmpRect.Height + padding;

            // ColorGrabberUIElement
            if (colorPalette.ShowColorGrabberResolved)
            {
                // ColorGrabberUIElement
                Rectangle rectGrabber = rect;
                rectGrabber.Size = metrics.ColorGrabberSize;
                // The grabber fills the bottom-right corner of what is left, which ends one
                // padding short of the inner right and bottom edges.
                DrawUtility.AdjustHAlign(HAlign.Right, ref rectGrabber, rect);
                DrawUtility.AdjustVAlign(VAlign.Bottom, ref rectGrabber, rect);
                UIElement uiElementGrabber = this.ColorGrabberUIElement;
                uiElementGrabber.Rect = rectGrabber;
                this.ChildElements.Add(uiElementGrabber);
                SetTabIndex(uiElementGrabber);
            }
        }
        #endregion

        #region ProcessKeyDown (IKeyUpDown override)
        /// <summary>
        /// Processes the KeyDown message. If the Tab key was pressed then
        /// focus is moved to the next focusable uielement. Otherwise is is
        /// simply passed on to the containing form.
        /// </summary>
        public override void ProcessKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // The base class processes the key first. Tab handling applies only while a child
            // element holds focus; with no focused child, the key is left to the base behavior.
            base.ProcessKeyDown(e);

            if (this.elementWithFocus != null && e.KeyCode == Keys.Tab)
            {
                // get next element in the tab order.
                bool moveForward = !e.Shift;
                // Reading ChildElementsInTabOrder rebuilds the list if the last layout dirtied it.
                // If the focused element is missing from the list, IndexOf returns −1, so Tab goes
                // to index 0 and Shift+Tab computes −2, which wraps to the last element.
                int index = this.ChildElementsInTabOrder.IndexOf(this.elementWithFocus);

                int currentIndex;
                if (moveForward)
                {
                    // Forward movement wraps past the end: in a five-element list, Tab from index
                    // 4 goes to 0.
                    currentIndex = index + 1;
                    if (currentIndex >= this.ChildElementsInTabOrder.Count)
                    {
                        currentIndex = 0;
                    }
                }
                else
                {
                    // Backward movement wraps before the start: Shift+Tab from index 0 goes to 4
                    // in a five-element list.
                    currentIndex = index - 1;
                    if (currentIndex < 0)
                    {
                        currentIndex = this.ChildElementsInTabOrder.Count - 1;
                    }
                }

                UIElement nextElement = this.ChildElementsInTabOrder[currentIndex];

                // set the element with focus
                this.ElementWithFocus = nextElement;

                // The key is marked handled only when this element moved the focus; other keys
                // keep whatever state the base left.
                e.Handled = true;
            }
        }
        #endregion

        #region TerminateCaptureOnLostFocus

        internal override bool TerminateCaptureOnLostFocus
        {
            get
            {
                // While the grabber holds mouse capture, losing focus does not end the capture;
                // every other element gets the base behavior.
                if (this.ElementWithMouseCapture is ColorGrabberUIElement)
                    return false;

                return base.TerminateCaptureOnLostFocus;
            }
        }

        #endregion

        #region TerminateCaptureOnMouseUp

        internal override bool TerminateCaptureOnMouseUp
        {
            get
            {
                // Likewise, a mouse-up does not end capture while the grabber holds it.
                if (this.ElementWithMouseCapture is ColorGrabberUIElement)
                    return false;

                return base.TerminateCaptureOnMouseUp;
            }
        }

        #endregion

        #region TextRenderingMode
        internal override TextRenderingMode TextRenderingMode
        {
            get
            {
                // Only the Default setting is replaced with GDI; an explicit mode from the base is
                // returned unchanged.
                TextRenderingMode textRenderingMode = base.TextRenderingMode;

                // Return GDI regardless of what the global setting was since
                // this looks much better with this Font.
                if (textRenderingMode == TextRenderingMode.Default)
                    return TextRenderingMode.GDI;

                return textRenderingMode;
            }
        }
        #endregion

        #region UIRole

        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                // The role cache is created on first access, bound to this element and the role
                // name shown; later reads reuse it.
                if (this.roleCache.IsEmpty)
                {
                    this.roleCache = new UIRoleCache(this, "UltraColorPalette");
                }

                return roleCache.Role;
            }
        }

        #endregion

        #endregion

        #region Element Properties

        #region AlphaSliderUIElement
        private AlphaSliderUIElement AlphaSliderUIElement
        {
            get
            {
                // The alpha slider is created on first request, even if a later layout never shows
                // it.
                if (this.alphaSliderUIElement == null)
                {
                    this.alphaSliderUIElement 
                        = new AlphaSliderUIElement(this);
                }

                return this.alphaSliderUIElement;
            }
        }
        #endregion

        #region ColorComponentAreaUIElement
        private ColorComponentAreaUIElement ColorComponentAreaElement
        {
            get
            {
                // The component set is read on every access. If the cached area was built for a
                // different set, it is disposed and replaced, so layout always receives an element
                // matching CurrentColorComponents. If the set is the same, the existing element is
                // kept.
                ColorComponent[] colorComponents = this.ColorPalette.CurrentColorComponents;

                if (this.colorComponentAreaElement ==  null)
                {
                    this.colorComponentAreaElement = new ColorComponentAreaUIElement(this, colorComponents);
                }
                else if (!this.colorComponentAreaElement.AreSameColorComponents(colorComponents))
                {
                    // Get rid of the old
                    this.colorComponentAreaElement.Dispose();
                    // Create new with new structure
                    this.colorComponentAreaElement = new ColorComponentAreaUIElement(this, colorComponents);
                }
                return this.colorComponentAreaElement;
            }
        }
        #endregion

        #region ColorPreviewAreaUIElement
        private ColorPreviewAreaUIElement ColorPreviewAreaElement
        {
            get
            {
                // The preview area is created once and reused across layouts.
                if (this.colorPreviewAreaElement == null)
                {
                    this.colorPreviewAreaElement = new ColorPreviewAreaUIElement(this);
                }

                return this.colorPreviewAreaElement;
            }
        }
        #endregion

        #region ContinuousPaletteUIElement
        private ContinuousPaletteUIElement ContinuousPaletteUIElement
        {
            get
            {
                if (this.continuousPaletteUIElement == null)
                {
                    // The hue passed here applies only at creation; each layout also calls
                    // Initialize with the current hue.
                    this.continuousPaletteUIElement =
                        new ContinuousPaletteUIElement(this, this.GetHue());
                }

                return this.continuousPaletteUIElement;
            }
        }
        #endregion

        #region ChildElementsInTabOrder
        private List<UIElement> ChildElementsInTabOrder
        {
            get
            {
                // Initialize the collection
                if (this.childElementsInTabOrder == null)
                {
                    // On first use the list is created with a capacity equal to the current
                    // direct-child count. Whenever layout has dirtied the version, the list is
                    // cleared, refilled from all focusable descendants, sorted by tab index and
                    // then marked clean, so later reads reuse it until the next layout.
                    this.childElementsInTabOrder =
                        new List<UIElement>(this.ChildElements.Count);
                }

                // if collection is dirty
                if (this.tabOrderVersion.IsDirty)
                {
                    // clear old items
                    this.childElementsInTabOrder.Clear();

                    // add new items
                    UltraColorPaletteUIElement.GetAllFocusableDescendantElements(
                        this.childElementsInTabOrder, this);

                    // sort the new elements
                    this.childElementsInTabOrder.Sort(
                        new Comparison<UIElement>(this.ChildElementTabOrderComparison));

                    // clean version
                    this.tabOrderVersion.Clean();
                }

                return this.childElementsInTabOrder;
            }
        }

        // sorters
        private int ChildElementTabOrderComparison(UIElement element1, UIElement element2)
        {
            // Elements are ordered by GetTabIndex, which for an embedded editor element returns
            // its enclosing palette element's index. List.Sort is not stable, so elements with
            // equal indices may come out in either order.
            decimal firstTabIndex = UltraColorPaletteUIElement.GetTabIndex(element1);
            decimal secondTabIndex = UltraColorPaletteUIElement.GetTabIndex(element2);
            return firstTabIndex.CompareTo(secondTabIndex);
        }

        #endregion

        #region OptionsButtonUIElement

        private UIElement OptionsButtonUIElement
        {
            get
            {
                // Created on first request and kept until disposal.
                if (this.optionsButtonUIElement == null)
                {
                    this.optionsButtonUIElement =
                        new OptionsButtonUIElement(this);
                }

                return this.optionsButtonUIElement;
            }
        }

        #endregion

        #region CustomPaletteUIElement
        private UIElement CustomPaletteUIElement
        {
            get
            {
                // Created on first request, even if custom colors are later hidden.
                if (this.customPaletteUIElement == null)
                {
                    this.customPaletteUIElement =new CustomPaletteUIElement(this);
                }

                return this.customPaletteUIElement;
            }
        }
        #endregion

        #region ColorGrabberUIElement
        private UIElement ColorGrabberUIElement
        {
            get
            {
                // Created on first request; the capture overrides above recognise it by type.
                if (this.colorGrabberUIElement == null)
                {
                    this.colorGrabberUIElement = new ColorGrabberUIElement(this);
                }

                return this.colorGrabberUIElement;
            }
        }
        #endregion

        #region GetAllFocusableDescendantElements (static method)

        /// <summary>
        /// Returns all the descendants of the specified element that can potentially receive focus.
        /// </summary>
        /// <param name="parentElement">UIElement whose descendants need to be looked for.</param>
        /// <param name="elementsList">Collection to add that is populated with the descendant elements</param>
        private static void GetAllFocusableDescendantElements(List<UIElement> elementsList, UIElement parentElement)
        {
            // Walks the whole subtree depth-first, so nested focusable elements such as the hex
            // editor's embedded element are found. Each child is tested, and then its own children
            // are visited whether or not it qualified.
            foreach (UIElement element in parentElement.ChildElements)
            {
                // An element whose tab index is −1 is skipped. Otherwise it qualifies if it is a
                // palette element or button element whose CanTakeFocus is true, or if it is any
                // embeddable element.
                if (-1 != UltraColorPaletteUIElement.GetTabIndex(element))
                {
                    ColorPaletteUIElementBase colorPaletteElement
                        = element as ColorPaletteUIElementBase;
                    ColorPaletteButtonUIElementBase buttonUIElement
                        = element as ColorPaletteButtonUIElementBase;
                    // get the ColorPaletteElement
                    if (colorPaletteElement != null && colorPaletteElement.CanTakeFocus)
                    {
                        elementsList.Add(element);
                    }
                    else if (buttonUIElement != null && buttonUIElement.CanTakeFocus)
                    {
                        elementsList.Add(element);
                    }
                    // HexColorEditorArea is the Embaddable
                    else if (element is EmbeddableUIElementBase)
                    {
                        elementsList.Add(element);
                    }
                }

                UltraColorPaletteUIElement.GetAllFocusableDescendantElements(elementsList, element);
            }
        }

        #endregion

        #region GridPaletteUIElement

        internal GridPaletteUIElement GridPaletteUIElement
        {
            get
            {
                if (this.gridPaletteUIElement == null)
                {
                    // Internal, unlike most of the other element properties, so code outside this
                    // class can reach the grid element.
                    this.gridPaletteUIElement = new GridPaletteUIElement(this);
                }

                return this.gridPaletteUIElement;
            }
        }
        #endregion

        #region HexColorEditorAreaUIElement
        private HexColorEditorAreaUIElement HexColorEditorAreaElement
        {
            get
            {
                if (this.hexColorEditorAreaUIElement == null)
                {
                    // Created once and reused; its embedded editor is what ElementWithFocus puts
                    // into edit mode.
                    this.hexColorEditorAreaUIElement = new HexColorEditorAreaUIElement(this);
                }

                return this.hexColorEditorAreaUIElement;
            }
        }

        #endregion

        #region HueSliderUIElement
        private HueSliderUIElement HueSliderUIElement
        {
            get
            {
                if (this.hueSliderUIElement == null)
                {
                    // Created once and reused; every view style except GridPalette places it.
                    this.hueSliderUIElement = new HueSliderUIElement(this);
                }

                return this.hueSliderUIElement;
            }
        }
        #endregion

        #region ColorPalette
        internal UltraColorPalette ColorPalette
        {
            get
            {
                // The as-cast yields null when the hosting control is of another type.
                return this.Control as UltraColorPalette;
            }
        }
        #endregion

        #region ElementWithFocus
        internal UIElement ElementWithFocus
        {
            get
            {
                return this.elementWithFocus;
            }

            set
            {
                // Reassigning the current element does nothing, so no repaint or edit-mode change
                // occurs.
                if (value == this.elementWithFocus)
                {
                    return;
                }

                if (null != this.elementWithFocus)
                {
                    EmbeddableUIElementBase prev_embeddableEditorUiElement = this.elementWithFocus as EmbeddableUIElementBase;
                    if (null != prev_embeddableEditorUiElement)
                    {
                        EmbeddableEditorBase prevfocusedEditor = prev_embeddableEditorUiElement.Editor;

                        // The previous element's editor leaves edit mode only if it is not a
                        // TrackBarEditor and is currently editing.
                        if (!(prevfocusedEditor is TrackBarEditor) && prevfocusedEditor.IsInEditMode)
                            prevfocusedEditor.ExitEditMode(true, true);
                    }

                    // The old element is invalidated so it repaints without focus.
                    this.elementWithFocus.Invalidate();
                }

                this.elementWithFocus = value;

                if (this.elementWithFocus != null)
                {
                    // The new element is repainted, and an embeddable one has its editor put into
                    // edit mode on it. Assigning null only releases and repaints the old element.
                    this.elementWithFocus.Invalidate();

                    EmbeddableUIElementBase embeddableEditorUiElement = this.elementWithFocus as EmbeddableUIElementBase;
                    if (null != embeddableEditorUiElement)
                        embeddableEditorUiElement.Editor.EnterEditMode(embeddableEditorUiElement);
                }
            }
        }
        #endregion

        #endregion

        #region Private Methods

        #region GetHue

        private short GetHue()
        {
            UltraColorPalette colorPalette = this.ColorPalette;
            float hue = colorPalette.GetHue();
            // The control's hue is rounded up to a whole number before being narrowed to short:
            // 12.2 becomes 13, and 12.0 stays 12.
            return (short)Math.Ceiling(hue);
        }
        #endregion

        #region GetTabIndex

        private static decimal GetTabIndex(UIElement element)
        {
            // Trace the ancestors and if we come accross a ChildColorPalette 
            // then uses its TabIndex
            // 
            EmbeddableUIElementBase embeddableEditorUiElement = element as EmbeddableUIElementBase;
            // An embedded editor element owned by a palette editor owner is replaced by its
            // nearest ColorPaletteUIElementBase ancestor. If no such ancestor exists, the as-cast
            // below yields null and −1 is returned.
            if (null != embeddableEditorUiElement && embeddableEditorUiElement.Owner is ColorPaletteEditorOwnerBase)
                element = element.GetAncestor(typeof(ColorPaletteUIElementBase));

            ColorPaletteUIElementBase colorPaletteElement = element as ColorPaletteUIElementBase;
            // A return of −1 marks the element as not focusable; GetAllFocusableDescendantElements
            // skips such elements.
            if (colorPaletteElement != null)
                return colorPaletteElement.TabIndexResolved;
            else
                return -1;
        }
        #endregion

        #region StartTabIndexing

        private void StartTabIndexing()
        {
            // Resets the counter that SetTabIndex hands out; the layout entry point calls it
            // before any element is numbered.
            this.currentTabIndex = 0;
        }
        #endregion

        #region SetTabIndex

        /// <summary>
        /// Gives the element the next number from currentTabIndex and advances the counter. Exact
        /// type matches for the seven listed palette element types set their own TabIndex. Any
        /// other type except HexColorEditorAreaUIElement is cast to
        /// ColorPaletteButtonUIElementBase. Because the match is exact, a subclass of a listed type
        /// takes that button branch.
        /// </summary>
        private void SetTabIndex(UIElement element)
        {
            // Check explicitly for the subclasses of the element
            // rather than only for the presence of the base class.
            //
            if (element.GetType() == typeof(GridPaletteUIElement) ||
                element.GetType() == typeof(ContinuousPaletteUIElement) ||
                element.GetType() == typeof(ColorGrabberUIElement) ||
                element.GetType() == typeof(CustomPaletteUIElement) ||
                element.GetType() == typeof(ColorComponentAreaUIElement) ||
                element.GetType() == typeof (AlphaSliderUIElement) ||
                element.GetType() == typeof(HueSliderUIElement))
            {
                ((ColorPaletteUIElementBase)element).TabIndex = this.currentTabIndex++;
            }
            // Covers all the button elements, i.e. all except HexColorEditorAreaUIElement.
            // 
            else if ( element.GetType()!= typeof(HexColorEditorAreaUIElement) )
            {
                ((ColorPaletteButtonUIElementBase)element).TabIndex = this.currentTabIndex++;
            }

                // this is a special case where the HexColorEditorArea
                // uses the EmbeddableUIEditor to display the text area
            else if (element is EmbeddableUIElementBase)
            {
                ColorPaletteEditorOwnerBase embeddableOwner = ((EmbeddableUIElementBase)element).Owner as ColorPaletteEditorOwnerBase;
                // For the hex editor area, only an owner of type ColorPaletteEditorOwnerBase
                // receives the number. With any other owner, or a non-embeddable element, the
                // counter does not advance.
                if (embeddableOwner != null)
                {
                    embeddableOwner.TabIndex = this.currentTabIndex++;
                }
            }
        }
        #endregion

        #endregion
    }
}
