#region Using directives

using System;
using System.Drawing;

#endregion // Using directives

namespace Infragistics.Win.UltraColorPalette
{
    /// <summary>
    /// A helper class that calculates the positions and sizes of elements of the color picker.
    /// </summary>
    internal class ColorPaletteMetrics
    {
        #region Private Memebers

        private VersionTracker versionTracker = new VersionTracker();

        private UltraColorPalette colorPalette;

        private Size gridPaletteSize;
        /// <summary>
        /// The sizes given initial values here are overwritten by the measured values in the styles
        /// that measure them.
        /// </summary>
        private Size continuousPaletteSelectorSize = new Size( 18, 18 );
        private Size continuousPaletteSize;
        private Size alphaTrackBarSize;
        private Size hueTrackBarSize;
        private int trackbarThickness = 18;
        private int trackBarTrackThickness = 6;
        private Size colorComponentTextBoxSize = new Size( 40, 19 );
        private Size colorComponentLabelSize = new Size( 20, 19 );
        private Size colorComponentAreaSize;
        private Size hexColorLabelSize = new Size( 10, 19 );
        private Size hexColorTextBoxSize = new Size( 100, 19 );
        private Size hexColorEditorAreaSize;
        private Size colorPreviewAreaSize;
        private Size totalRequiredSize;
        private Size optionsButtonButtonSize;
        private Size colorGrabberSize;
        private Size swapButtonSize;
        private Size customPaletteSize;

        /// <summary>
        /// Used as the gap between elements and around the edges in every layout.
        /// </summary>
        public const int Padding = 8;

        #endregion // Private Members

        #region Constructor

        internal ColorPaletteMetrics( UltraColorPalette colorPalette )
        {
            this.colorPalette = colorPalette;
        }

        #endregion // Constructor

        #region public properties

        public GridPaletteMetrics GridPaletteMetrics
        {
            get
            {
                return this.colorPalette.PaletteInfo.Metrics;
            }
        }

        /// <summary>
        /// Reading any property that calls Verify brings every computed size up to date. Properties
        /// that skip Verify return the last computed or initial value.
        /// </summary>
        public Size AlphaTrackBarSize
        {
            get
            {
                this.Verify( );
                return this.alphaTrackBarSize;
            }
        }

        /// <summary>
        /// Size of the text box that the user can use to modify the RGB color components.
        /// </summary>
        public Size ColorComponentTextBoxSize
        {
            get
            {
                return this.colorComponentTextBoxSize;
            }
        }

        public Size ColorComponentLabelSize
        {
            get
            {
                return this.colorComponentLabelSize;
            }
        }

        /// <summary>
        /// Returns the last stored value without calling Verify, so it reflects the most recent
        /// layout pass.
        /// </summary>
        public Size ColorPreviewAreaSize
        {
            get
            {
                return this.colorPreviewAreaSize;
            }
        }
        public Size ContinuousPaletteSize
        {
            get
            {
                this.Verify( );
                return this.continuousPaletteSize;
            }
        }

        // Exposes the ContinuousPaletteSelectorSize.
        public Size ContinuousPaletteSelectorSize
        {
            get
            {
                return this.continuousPaletteSelectorSize;
            }
        }

        public Size ColorComponentAreaSize
        {
            get
            {
                this.Verify( );
                return this.colorComponentAreaSize;
            }
        }

        public Size OptionsButtonSize
        {
            get
            {
                this.Verify( );
                return this.optionsButtonButtonSize;
            }
        }

        public Size CustomPaletteSize
        {
            get
            {
                this.Verify( );
                return this.customPaletteSize;
            }
        }

        public Size ColorGrabberSize
        {
            get
            {
                this.Verify( );
                return this.colorGrabberSize;
            }
        }

        

        public Size GridPaletteSize
        {
            get
            {
                this.Verify( );
                return this.gridPaletteSize;
            }
        }

        public Size HexColorLabelSize
        {
            get
            {
                return this.hexColorLabelSize;
            }
        }

        /// <summary>
        /// Size of the the editor region that the hex color editor text box lives within.
        /// </summary>
        public Size HexColorEditorAreaSize
        {
            get
            {
                this.Verify( );
                return this.hexColorEditorAreaSize;
            }
        }

        /// <summary>
        /// Size of the text box that the user can use to modify the full hex value for the color component (e.g. #FFFF0000).
        /// </summary>
        public Size HexColorTextBoxSize
        {
            get
            {
                return this.hexColorTextBoxSize;
            }
        }

        public Size HueTrackBarSize
        {
            get
            {
                this.Verify( );
                return this.hueTrackBarSize;
            }
        }

        public Size SwapButtonSize
        {
            get
            {
                this.Verify( );
                return this.swapButtonSize;
            }
        }

        /// <summary>
        /// Total area required to render the color picker.
        /// <br />Includes the extent of the client rect and the border.
        /// </summary>
        public Size TotalRequiredSize
        {
            get
            {
                this.Verify( );
                return this.totalRequiredSize;
            }
        }

        /// <summary>
        /// Controls the height of the hue tracker.
        /// </summary>
        public int TrackbarThickness
        {
            get
            {
                return this.trackbarThickness;
            }
        }

        public int TrackBarTrackThickness
        {
            get
            {
                return this.trackBarTrackThickness;
            }
        }

        #endregion //public properties

        #region Methods

        /// <summary>
        /// Invalidates both these metrics and the grid palette metrics they read from. The grid's
        /// ResolvedIdealSize is then recomputed before it is used again.
        /// </summary>
        internal void Dirty( )
        {
            this.versionTracker.Dirty( );
            this.GridPaletteMetrics.Dirty( );
        }

        /// <summary>
        /// Recalculates only while the version tracker is dirty, so repeated property reads cost
        /// nothing until Dirty is called. Each per-style method must assign totalRequiredSize
        /// outright rather than add to it, because the border widths are added on top of that value
        /// here.
        /// </summary>
        internal void Verify( )
        {
            if ( false == this.versionTracker.IsDirty )
                return;

            UltraColorPalette colorPalette = this.colorPalette;
            UltraPaletteInfo paletteInfo = colorPalette.PaletteInfo;

            switch ( paletteInfo.ViewStyle )
            {
                case ColorPaletteViewStyle.Combined:
                    VerifyViewStyleCombined( colorPalette, paletteInfo );
                    break;

                case ColorPaletteViewStyle.GridPalette:
                    VerifyViewStyleGridPalette( colorPalette, paletteInfo );
                    break;

                case ColorPaletteViewStyle.ContinuousPalette:
                    VerifyViewStyleContinuousPalette( colorPalette, paletteInfo );
                    break;

                case ColorPaletteViewStyle.Compact:
                    VerifyViewStyleCompact( colorPalette, paletteInfo );
                    break;

                case ColorPaletteViewStyle.Minimal:
                    VerifyViewStyleMinimal( colorPalette, paletteInfo );
                    break;
            }

            // add the border width on all 4 corners
            UIElementBorderStyle borderStyle = colorPalette.BorderStyleResolved;
            // The border is added after the style-specific layout, so the style methods work
            // purely in client-area terms. For example, a border of 1 on every side grows the
            // total by 2 in each direction.
            UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths( borderStyle );

            this.totalRequiredSize.Width += borderWidths.Left + borderWidths.Right;
            this.totalRequiredSize.Height += borderWidths.Top + borderWidths.Bottom;

            // Marks the metrics clean only after the border has been applied. A later Verify call
            // then returns without adding the border a second time.
            this.versionTracker.Clean( );
        }
        #endregion //Methods

        #region Private Methods

        /// <summary>
        /// Lays out the Combined style: grid palette on the left, then the continuous palette with
        /// its hue slider (and alpha slider when alpha is allowed), then a middle column with the
        /// hex editor, color preview and component editors. A control panel row sits underneath all
        /// of these.
        /// </summary>
        private void VerifyViewStyleCombined( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {
            // calculate the base grid palette metrics
            GridPaletteMetrics gridPaletteInfo = paletteInfo.Metrics;

            this.gridPaletteSize = gridPaletteInfo.ResolvedIdealSize;

            Size requiredGridSize = this.gridPaletteSize;

            ColorComponent [] components = this.colorPalette.CurrentColorComponents;
            int componentCount = components.Length;

            // get the appearance that is used to draw color component labels and resolve its
            // font.
            AppearanceData appData = new AppearanceData( );
            AppearancePropFlags flags = AppearancePropFlags.FontData;
            colorPalette.ResolveAppearance( ref appData, ref flags );

            Font resolvedFont = colorPalette.Font;

            Font appearanceFont = resolvedFont;
            Font resolvedAppearanceFont = appData.CreateFont( resolvedFont );
            if ( null != resolvedAppearanceFont )
                appearanceFont = resolvedAppearanceFont;

            try
            {
                Graphics cachedGraphics = DrawUtility.GetCachedGraphics( colorPalette );

                // The measured strings set the minimum widths: "WW" for a component label, "0000"
                // for a component value box and "000000000" for the hex box. Size.Ceiling rounds
                // the fractional GDI+ measurement up to whole pixels.
                this.colorComponentLabelSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "WW", appearanceFont ) );
                this.colorComponentTextBoxSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "0000", appearanceFont ) );
                this.hexColorEditorAreaSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "000000000", appearanceFont ) );
            }
            finally
            {
                // Only the font created from the appearance is disposed. When the appearance
                // supplies no font, the control's own Font is measured with, and that font is not
                // ours to dispose.
                if ( null != resolvedAppearanceFont )
                    resolvedAppearanceFont.Dispose( );
            }

            // resize the 'colorComponenetLabelSize' and 'colorComponentSize' based on the 'HexColorEditorAreaSize'.
            int controlWidth = this.colorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;
            // When the hex box measures wider than a label plus a value box, half the surplus goes
            // to each, so the component rows line up with the hex box. For example, a hex width of
            // 70 against 20 + 30 gives an extra of 20, making the label 30 and the box 40. When
            // the surplus is odd, the cast drops the fraction: an extra of 21 gives 10 each.
            float extraWidth = this.hexColorEditorAreaSize.Width - controlWidth;
            if ( extraWidth > 0 )
            {
                this.colorComponentLabelSize.Width += (int)( extraWidth / 2 );
                this.colorComponentTextBoxSize.Width += (int)( extraWidth / 2 );
                controlWidth = this.colorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;
            }
            else
                this.hexColorEditorAreaSize.Width = controlWidth;

            int textBoxHeight = this.ColorComponentTextBoxSize.Height;
            int labelHeight = this.ColorComponentLabelSize.Height;

            int colorEditorRowHeight = Math.Max( textBoxHeight, labelHeight );

            // Stacks one row per color component with Padding between rows but not after the last.
            // For example, 3 components at a row height of 19 give 3 * 19 + 2 * 8 = 73.
            this.colorComponentAreaSize = new Size( controlWidth, colorEditorRowHeight * componentCount + Padding * ( componentCount - 1 ) );

            // The hex editor spans the component area's width and is one text box tall.
            this.hexColorEditorAreaSize = new Size( colorComponentAreaSize.Width, this.colorComponentTextBoxSize.Height );

            // TFS71570: ColorPreviewAreaSize is calculated in the ColorPreviewArea.CalculateMetrics method.  Just initializing it here, so that
            // we don't get any NREs before CalculateMetrics is called for the first time.
            this.colorPreviewAreaSize = new Size( this.colorComponentAreaSize.Width, this.colorComponentAreaSize.Width );

            // calculate the height of the middle row which consists of:
            //  - sample color preview
            //  - component color editor
            //  - hex color editor
            int middleRowheight = Padding +
                this.hexColorEditorAreaSize.Height +
                Padding +
                this.colorPreviewAreaSize.Height +
                Padding +
                this.colorComponentAreaSize.Height +
                Padding;

            Size middleRowRequiredSize = new Size( colorPreviewAreaSize.Width, middleRowheight );

            // calculate the size of the continuous palette control based on the required
            // size of the scolor preview area, the hex color area and the remaining size 
            // of the grid palette.
            int continuousPaletteWidthAndHeight = Math.Max( requiredGridSize.Height - 2 * Padding, middleRowRequiredSize.Height );

            // Reserve space for the alpha track bar when alpha is allowed.
            if (this.colorPalette.AllowAlphaResolved)
                continuousPaletteWidthAndHeight -= (Padding + this.TrackbarThickness);

            this.continuousPaletteSize = new Size( continuousPaletteWidthAndHeight, continuousPaletteWidthAndHeight );
            this.alphaTrackBarSize = new Size( continuousPaletteWidthAndHeight, this.TrackbarThickness );
            // The hue slider stands vertically beside the square and is one pixel shorter than it.
            this.hueTrackBarSize = new Size( this.trackbarThickness, continuousPaletteWidthAndHeight - 1 );            

            // calculate the height of the bottom row which consists of the continuous palette
            // control, its 'hue slider' and the 'alpha slider'.
            int continuousPaletteRowHeight = this.continuousPaletteSize.Height + Padding;

            if (this.colorPalette.AllowAlphaResolved)
                continuousPaletteRowHeight += (this.alphaTrackBarSize.Height + Padding);

            // Row width is the square, the hue slider beside it, and one Padding between them.
            Size continuousPaletteRowSize = new Size( this.continuousPaletteSize.Width + this.hueTrackBarSize.Width + Padding, continuousPaletteRowHeight );

            // add the left and right paddings
            requiredGridSize.Height += Padding;
            middleRowRequiredSize.Height += Padding;
            continuousPaletteRowSize.Height += Padding;

            // get the overall height
            int leftColumnHeight = Math.Max( requiredGridSize.Height, middleRowRequiredSize.Height );
            // get the overall width
            int totalWidth = requiredGridSize.Width + continuousPaletteRowSize.Width + Padding + middleRowRequiredSize.Width + Padding;

            Size occupiedSize = new Size( totalWidth, leftColumnHeight );

            // ok, the space we've occupied so far are:
            //  - grid palette
            //  - sample color area
            //  - component color editor
            //  - continuous palette
            //  - alpha slider
            // now we need to estimate the area required for the control panel.
            // first off get the required portions
            this.colorGrabberSize = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;
            this.optionsButtonButtonSize = colorPalette.GetImage( ColorPickerImage.OptionsButtonNormal ).Size;
            this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormal ).Size;
            this.customPaletteSize.Height = paletteInfo.RowHeight + 2 * Padding;
            // The custom colors strip spans the full width except the preview column and one
            // Padding. Its height is one grid row plus Padding above and below.
            this.customPaletteSize.Width = occupiedSize.Width - this.colorPreviewAreaSize.Width - Padding;

            // now add up the required space of the control panel
            int controlPanelHeight = 0;
            // The grabber and options buttons share one row sized by the taller image plus
            // Padding. When custom colors are shown, the panel takes whichever of the two is
            // taller. With none of the three shown, the panel height is 0.
            if ( this.colorPalette.ShowOptionsButtonResolved || this.colorPalette.ShowColorGrabberResolved )
            {
                controlPanelHeight = Math.Max( colorGrabberSize.Height, optionsButtonButtonSize.Height ) + Padding;
            }
            if ( this.colorPalette.ShowCustomColorsResolved )
            {
                controlPanelHeight = Math.Max( this.customPaletteSize.Height, controlPanelHeight );
            }
            Size controlPanelSize = new Size( occupiedSize.Width, controlPanelHeight );

            // and finaly add up all required pieces to get the total required size
            this.totalRequiredSize = new Size( occupiedSize.Width, occupiedSize.Height + Padding + controlPanelSize.Height );
        }

        /// <summary>
        /// Lays out the ContinuousPalette style: the Combined layout without the grid palette, so
        /// the square is sized from the middle column alone.
        /// </summary>
        private void VerifyViewStyleContinuousPalette( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {
            ColorComponent [] components = this.colorPalette.CurrentColorComponents;
            int componentCount = components.Length;

            // get the appearance that is used to draw color component labels and resolve its
            // font.
            AppearanceData appData = new AppearanceData( );
            AppearancePropFlags flags = AppearancePropFlags.FontData;
            colorPalette.ResolveAppearance( ref appData, ref flags );

            Font resolvedFont = colorPalette.Font;

            Font appearanceFont = resolvedFont;
            Font resolvedAppearanceFont = appData.CreateFont( resolvedFont );
            if ( null != resolvedAppearanceFont )
                appearanceFont = resolvedAppearanceFont;

            try
            {
                Graphics cachedGraphics = DrawUtility.GetCachedGraphics( colorPalette );

                this.colorComponentLabelSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "WW", appearanceFont ) );
                this.colorComponentTextBoxSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "0000", appearanceFont ) );
                this.hexColorEditorAreaSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "000000000", appearanceFont ) );
            }
            finally
            {
                if ( null != resolvedAppearanceFont )
                    resolvedAppearanceFont.Dispose( );
            }

            // resize the 'colorComponenetLabelSize' and 'colorComponentSize' based on the 'HexColorEditorAreaSize'.
            int controlWidth = this.colorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;
            float extraWidth = this.hexColorEditorAreaSize.Width - controlWidth;
            if ( extraWidth > 0 )
            {
                this.colorComponentLabelSize.Width += (int)( extraWidth / 2 );
                this.colorComponentTextBoxSize.Width += (int)( extraWidth / 2 );
                controlWidth = this.colorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;
            }
            else
                this.hexColorEditorAreaSize.Width = controlWidth;

            int textBoxHeight = this.ColorComponentTextBoxSize.Height;
            int labelHeight = this.ColorComponentLabelSize.Height;

            int colorEditorRowHeight = Math.Max( textBoxHeight, labelHeight );

            this.colorComponentAreaSize = new Size( controlWidth, colorEditorRowHeight * componentCount + Padding * ( componentCount - 1 ) );

            this.hexColorEditorAreaSize = new Size( colorComponentAreaSize.Width, this.colorComponentTextBoxSize.Height );

            // The preview is a square as wide as the component area.
            this.colorPreviewAreaSize = new Size( this.colorComponentAreaSize.Width, this.colorComponentAreaSize.Width );

            // calculate the height of the middle row which consists of:
            //  - sample color preview
            //  - component color editor
            //  - hex color editor
            int middleRowheight = Padding +
                this.hexColorEditorAreaSize.Height +
                Padding +
                this.colorPreviewAreaSize.Height +
                Padding +
                this.colorComponentAreaSize.Height +
                Padding;

            Size middleRowRequiredSize = new Size( colorPreviewAreaSize.Width, middleRowheight );


            // calculate the size of the continuous palette control based on the required
            // size of the scolor preview area and the hex color area.
            int continuousPaletteWidthAndHeight = middleRowRequiredSize.Height;

            // Reserve space for the alpha track bar when alpha is allowed.
            if ( this.colorPalette.AllowAlphaResolved)
                continuousPaletteWidthAndHeight -= (Padding + this.TrackbarThickness );

            this.continuousPaletteSize = new Size( continuousPaletteWidthAndHeight, continuousPaletteWidthAndHeight );
            this.alphaTrackBarSize = new Size( continuousPaletteWidthAndHeight, this.TrackbarThickness );
            this.hueTrackBarSize = new Size( this.trackbarThickness, continuousPaletteWidthAndHeight - 1 );

            // calculate the height of the bottom row which consists of the continuous palette
            // control, its 'hue slider' and the 'alpha slider'.
            int continuousPaletteRowHeight = this.continuousPaletteSize.Height + Padding;

            if (this.colorPalette.AllowAlphaResolved)
                continuousPaletteRowHeight += ( this.alphaTrackBarSize.Height + Padding );

            Size continuousPaletteRowSize = new Size( this.continuousPaletteSize.Width + this.hueTrackBarSize.Width + Padding, continuousPaletteRowHeight );


            // add the left and right paddings
            middleRowRequiredSize.Height += Padding;
            continuousPaletteRowSize.Height += Padding;

            // get the overall height
            int leftColumnHeight = middleRowRequiredSize.Height;
            // get the overall width
            int totalWidth = Padding + continuousPaletteRowSize.Width + Padding + middleRowRequiredSize.Width + Padding;

            Size occupiedSize = new Size( totalWidth, leftColumnHeight );

            // ok, the space we've occupied so far are:
            //  - sample color area
            //  - component color editor
            //  - continuous palette
            //  - alpha slider
            // now we need to estimate the area required for the control panel.
            // first off get the required portions
            this.colorGrabberSize = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;
            this.optionsButtonButtonSize = colorPalette.GetImage( ColorPickerImage.OptionsButtonNormal ).Size;
            this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormal ).Size;
            this.customPaletteSize.Height = paletteInfo.RowHeight + 2 * Padding;
            this.customPaletteSize.Width = occupiedSize.Width - this.colorPreviewAreaSize.Width - Padding;

            // now add up the required space of the control panel
            int controlPanelHeight = 0;
            if ( this.colorPalette.ShowOptionsButtonResolved || this.colorPalette.ShowColorGrabberResolved )
            {
                controlPanelHeight = Math.Max( colorGrabberSize.Height, optionsButtonButtonSize.Height ) + Padding;
            }
            if ( this.colorPalette.ShowCustomColorsResolved )
            {
                controlPanelHeight = Math.Max( this.customPaletteSize.Height, controlPanelHeight );
            }
            Size controlPanelSize = new Size( occupiedSize.Width, controlPanelHeight );

            // and finaly add up all required pieces to get the total required size
            this.totalRequiredSize = new Size( occupiedSize.Width, occupiedSize.Height + Padding + controlPanelSize.Height );
        }


        /// <summary>
        /// Lays out the GridPalette style: a row holding the preview, the hex editor and optionally
        /// the color grabber, with the grid palette below it and an optional custom colors strip
        /// below that.
        /// </summary>
        private void VerifyViewStyleGridPalette( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {
            // ok, start with calculating the size requirements of the simplest part, the sample color area
            // as size use twice the estimated cell dimensions of the grid.
            this.colorPreviewAreaSize = new Size(
                (int)Math.Ceiling( paletteInfo.ColumnWidth * 2.0 ),
                (int)Math.Ceiling( paletteInfo.RowHeight * 2.0 ) );

            // get the appearance that is used to draw color component labels and resolve its
            // font.
            AppearanceData appData = new AppearanceData( );
            AppearancePropFlags flags = AppearancePropFlags.FontData;
            colorPalette.ResolveAppearance( ref appData, ref flags );

            Font resolvedFont = colorPalette.Font;

            Font appearanceFont = resolvedFont;
            Font resolvedAppearanceFont = appData.CreateFont( resolvedFont );
            if ( null != resolvedAppearanceFont )
                appearanceFont = resolvedAppearanceFont;

            try
            {
                Graphics cachedGraphics = DrawUtility.GetCachedGraphics( colorPalette );

                this.hexColorEditorAreaSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "000000000", appearanceFont ) );
            }
            finally
            {
                if ( null != resolvedAppearanceFont )
                    resolvedAppearanceFont.Dispose( );
            }

            // get the size of the color grabber and the swap image buttons
            this.colorGrabberSize = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;

            // Use the small swap button.
            this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormalSmall ).Size;

            // assign the calculated sizes
            int restoreDefaultWidth = Padding +
                this.colorPreviewAreaSize.Width +
                Padding +
                this.hexColorEditorAreaSize.Width +
                Padding;

            int restoreDefaultHeight = colorPreviewAreaSize.Height;
            restoreDefaultHeight = Math.Max( restoreDefaultHeight, this.hexColorEditorAreaSize.Height );

            if (colorPalette.ShowColorGrabberResolved)
            {
                restoreDefaultWidth += colorGrabberSize.Width + Padding;
                restoreDefaultHeight = Math.Max( restoreDefaultHeight, colorGrabberSize.Height );
            }

            // now reset the required area with the values of the grid palette.
            this.gridPaletteSize = paletteInfo.Metrics.ResolvedIdealSize;

            // The control is as wide as the wider of the grid and the top row. Its height is the
            // top row, one Padding, then the grid.
            this.totalRequiredSize.Width = Math.Max( gridPaletteSize.Width, restoreDefaultWidth );
            this.totalRequiredSize.Height = restoreDefaultHeight + Padding + gridPaletteSize.Height;

            // minimum "Custom Palette" size
            this.customPaletteSize.Height = 32;
            this.customPaletteSize.Width = this.totalRequiredSize.Width;
            
            if ( this.colorPalette.ShowCustomColorsResolved )
                this.totalRequiredSize.Height += this.customPaletteSize.Height;
        }

        /// <summary>
        /// Lays out the Compact style: the continuous palette square on the left, a column beside
        /// it with the preview, buttons, hex editor and horizontal sliders, then the component
        /// editors on the right.
        /// </summary>
        private void VerifyViewStyleCompact( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {
            ColorComponent [] components = this.colorPalette.CurrentColorComponents;
            int componentCount = components.Length;

            // get the appearance that is used to draw color component labels and resolve its
            // font.
            AppearanceData appData = new AppearanceData( );
            AppearancePropFlags flags = AppearancePropFlags.FontData;
            colorPalette.ResolveAppearance( ref appData, ref flags );

            Font resolvedFont = colorPalette.Font;

            Font appearanceFont = resolvedFont;
            Font resolvedAppearanceFont = appData.CreateFont( resolvedFont );
            if ( null != resolvedAppearanceFont )
                appearanceFont = resolvedAppearanceFont;

            try
            {
                Graphics cachedGraphics = DrawUtility.GetCachedGraphics( colorPalette );

                this.colorComponentLabelSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "WW", appearanceFont ) );
                this.colorComponentTextBoxSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "0000", appearanceFont ) );
                this.hexColorEditorAreaSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "000000000", appearanceFont ) );
            }
            finally
            {
                if ( null != resolvedAppearanceFont )
                    resolvedAppearanceFont.Dispose( );
            }
            // Unlike the Combined style, the label and value box keep their measured widths and
            // are not stretched to the hex box.
            int controlWidth = this.colorComponentLabelSize.Width + this.colorComponentTextBoxSize.Width;

            int textBoxHeight = this.ColorComponentTextBoxSize.Height;
            int labelHeight = this.ColorComponentLabelSize.Height;

            int colorEditorRowHeight = Math.Max( textBoxHeight, labelHeight );

            this.colorComponentAreaSize = new Size( controlWidth, colorEditorRowHeight * componentCount + Padding * ( componentCount - 1 ) );

            // now, we still have a sample area, the hex area and the slider areas to go on
            Size newTotalRequired = Size.Empty;

            colorGrabberSize = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;
            optionsButtonButtonSize = colorPalette.GetImage( ColorPickerImage.OptionsButtonNormal ).Size;

            // Use the small swap button for compact.
            this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormalSmall ).Size;

            // newTotalRequired collects the slider column: the hue slider, the hex editor plus
            // Padding, and the alpha slider plus Padding when alpha is allowed.
            newTotalRequired.Height += this.TrackbarThickness;
            newTotalRequired.Height += this.hexColorEditorAreaSize.Height + Padding;
            // Reserve space for the alpha track bar when alpha is allowed.
            if ( this.colorPalette.AllowAlphaResolved )
                newTotalRequired.Height += this.TrackbarThickness + Padding;

            int buttonsWidth = 0;
            int buttonsHeight = 0;
            // The grabber and options buttons sit side by side, with Padding between them only
            // when both are shown. Their height is the taller of the two.
            if ( this.colorPalette.ShowColorGrabberResolved )
            {
                buttonsHeight += colorGrabberSize.Height;
                buttonsWidth += colorGrabberSize.Width;
            }
            if ( this.colorPalette.ShowOptionsButtonResolved )
            {
                buttonsHeight = Math.Max( buttonsHeight, optionsButtonButtonSize.Height );
                if ( buttonsWidth > 0 )
                    buttonsWidth += Padding;
                buttonsWidth += optionsButtonButtonSize.Width;
            }

            // The preview is a square whose side is the button row, Padding and the hex editor,
            // and never less than two grid rows.
            int sampleRowHeight = buttonsHeight + Padding + this.hexColorEditorAreaSize.Height;
            int minSampleHeight = (int)( Math.Ceiling( paletteInfo.RowHeight * 2.0 ) );
            sampleRowHeight = Math.Max( sampleRowHeight, minSampleHeight );
            colorPreviewAreaSize = new Size( sampleRowHeight, sampleRowHeight );

            newTotalRequired.Width += colorPreviewAreaSize.Width;
            // The column beside the preview is as wide as the wider of the button row and the hex
            // editor.
            newTotalRequired.Width += Math.Max( buttonsWidth, this.hexColorEditorAreaSize.Width );
            newTotalRequired.Width += Padding;

            // Both sliders lie horizontally and span the full column width computed above.
            alphaTrackBarSize = new Size( newTotalRequired.Width, this.trackbarThickness );
            hueTrackBarSize = new Size( newTotalRequired.Width, this.trackbarThickness );

            // The square's side matches the column height: preview, hue slider and the alpha
            // slider when allowed, each separated by Padding.
            int continuousPaletteWidthAndHeight = Padding +
                this.colorPreviewAreaSize.Height +
                Padding +
                this.hueTrackBarSize.Height +
                Padding;

            // Reserve space for the alpha track bar when alpha is allowed.
            if ( this.colorPalette.AllowAlphaResolved )
                continuousPaletteWidthAndHeight += ( Padding + this.alphaTrackBarSize.Height );

            continuousPaletteSize = new Size( continuousPaletteWidthAndHeight, continuousPaletteWidthAndHeight );

            // Left to right: square, Padding, slider column, Padding, component editors, Padding.
            this.totalRequiredSize = Size.Empty;
            this.totalRequiredSize.Width += continuousPaletteSize.Width;
            this.totalRequiredSize.Width += Padding;
            this.totalRequiredSize.Width += hueTrackBarSize.Width;
            this.totalRequiredSize.Width += Padding;
            this.totalRequiredSize.Width += this.colorComponentAreaSize.Width;
            this.totalRequiredSize.Width += Padding;

            // Compact mode doesn't have the "import", "custom" or "restore default" buttons
            // so we don't need to take them into account.
            totalRequiredSize.Height = Math.Max( continuousPaletteSize.Height, colorComponentAreaSize.Height + Padding * 2 );
            totalRequiredSize.Height = Math.Max( totalRequiredSize.Height, newTotalRequired.Height + Padding * 2 );
        }

        /// <summary>
        /// Lays out the Minimal style: the continuous palette square, a vertical hue slider, a
        /// column with the preview, hex editor and optional grabber, then an optional vertical
        /// alpha slider.
        /// </summary>
        private void VerifyViewStyleMinimal( UltraColorPalette colorPalette, UltraPaletteInfo paletteInfo )
        {
            // get the appearance that is used to draw color component labels and resolve its
            // font.
            AppearanceData appData = new AppearanceData( );
            AppearancePropFlags flags = AppearancePropFlags.FontData;
            colorPalette.ResolveAppearance( ref appData, ref flags );

            Font resolvedFont = colorPalette.Font;

            Font appearanceFont = resolvedFont;
            Font resolvedAppearanceFont = appData.CreateFont( resolvedFont );
            if ( null != resolvedAppearanceFont )
                appearanceFont = resolvedAppearanceFont;

            try
            {
                Graphics cachedGraphics = DrawUtility.GetCachedGraphics( colorPalette );

                this.hexColorEditorAreaSize = Size.Ceiling( DrawUtility.MeasureString( cachedGraphics, "000000000", appearanceFont ) );
            }
            finally
            {
                if ( null != resolvedAppearanceFont )
                    resolvedAppearanceFont.Dispose( );
            }

            // get the size of the color grabber and the swap image buttons
            this.colorGrabberSize = colorPalette.GetImage( ColorPickerImage.ColorGrabberNormal ).Size;

            this.swapButtonSize = colorPalette.GetImage( ColorPickerImage.SwapButtonNormal ).Size;

            // ok, first start with the preview area
            int previewArea = this.hexColorEditorAreaSize.Width;
            this.colorPreviewAreaSize = new Size( previewArea, previewArea );

            // now set the size of the picker area
            int pickerArea = Padding +
                this.colorPreviewAreaSize.Height +
                Padding +
                this.hexColorEditorAreaSize.Height +
                Padding;

            if ( this.colorPalette.ShowColorGrabberResolved )
                pickerArea += ( colorGrabberSize.Height + Padding );

            this.continuousPaletteSize = new Size( pickerArea, pickerArea );

            // now calculate the size of the two sliders
            this.alphaTrackBarSize = new Size( this.trackbarThickness, pickerArea );
            this.hueTrackBarSize = new Size( this.trackbarThickness, pickerArea );

            this.totalRequiredSize = Size.Empty;
            this.totalRequiredSize.Width = this.continuousPaletteSize.Width;
            this.totalRequiredSize.Width += Padding;
            this.totalRequiredSize.Width += this.hueTrackBarSize.Width;
            this.totalRequiredSize.Width += Padding;
            this.totalRequiredSize.Width += this.colorPreviewAreaSize.Width;
            this.totalRequiredSize.Width += Padding;

            // The alpha slider and its trailing Padding add width only when alpha is allowed. The
            // total height is always the square's side.
            if ( this.colorPalette.AllowAlphaResolved)
            {
                this.totalRequiredSize.Width += this.alphaTrackBarSize.Width;
                this.totalRequiredSize.Width += Padding;
            }

            this.totalRequiredSize.Height = this.continuousPaletteSize.Height;
        }

        #endregion //Private Methods
    }
}
