/*
 * Measures and caches the header and label sizes of one timeline column, where a column is one
 * DateTimeInterval. HeaderSize and LabelSize each resolve an appearance from the control's
 * AppearanceManager, measure sample or label text, and keep the result until Dirty clears both
 * caches. The public HeaderHeight, IdealHeaderWidth and LabelWidth read those cached sizes.
 * LabelSize also reads HeaderHeight, so a label takes the header's height and not its own measured
 * height. ColumnMetricsTable creates these objects, one per interval, and calls Dirty on them.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.AppStyling;
using System.Drawing;
using System.Text.RegularExpressions;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
    /// <summary>
    /// Holds the control and the interval it measures for its whole life; only the two cached sizes
    /// ever change.
    /// </summary>
    internal class ColumnMetrics
    {
        #region Member Variables

        private ITimelineControl timelineControl = null;
        private DateTimeInterval interval = null;

        /// <summary>
        /// Size.Empty means "not measured yet". A measurement that comes out as 0x0 is therefore
        /// measured again on every read.
        /// </summary>
        private Size cachedHeaderSize = Size.Empty;
        private Size cachedLabelSize = Size.Empty;

        #endregion // Member Variables

        #region Constructor

        internal ColumnMetrics(ITimelineControl timelineControl, DateTimeInterval interval)
        {
            this.timelineControl = timelineControl;
            this.interval = interval;
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// Clears both caches, so the next read of HeaderSize or LabelSize resolves appearance and
        /// measures again. Call it after anything that affects fonts, header text format or the
        /// label text changes.
        /// </summary>
        public void Dirty()
        {
            this.cachedHeaderSize = Size.Empty;
            this.cachedLabelSize = Size.Empty;
        }

        #endregion // Methods

        #region Properties

        #region HeaderHeight

        /// <summary>
        /// Only the height goes through the touch adjustment. IdealHeaderWidth and the label width
        /// use the raw cached size. The adjustment runs on every read, so switching touch metrics
        /// needs no Dirty call.
        /// </summary>
        public int HeaderHeight
        {
            get 
            { 
                return Infragistics.Win.Touch.TouchUtilities.AdjustForTouchMode( this.timelineControl.AreTouchMetricsEnabled, this.HeaderSize.Height, true, 0 );
            }
        }

        #endregion // HeaderHeight

        #region LabelWidth

        public int LabelWidth
        {
            get { return this.LabelSize.Width; }
        }

        #endregion // LabelWidth

        #region IdealHeaderWidth

        /// <summary>
        /// The width a header would need to show its widest sample text, image and borders without
        /// clipping.
        /// </summary>
        public int IdealHeaderWidth
        {
            get
            {
                return this.HeaderSize.Width;
            }
        }

        #endregion // IdealHeaderWidth

        #region HeaderSize

        /// <summary>
        /// Resolves the normal-state column header appearance for this interval, limited to the
        /// MeasurementProps flags, then measures the formatted sample date. The result stays cached
        /// until Dirty.
        /// </summary>
        private Size HeaderSize
        {
            get
            {
                if (this.cachedHeaderSize.IsEmpty)
                {
                    AppearanceData headerAppearance = new AppearanceData();
                    AppearancePropFlags flags = TimelineMetricsBase.MeasurementProps;
                    this.timelineControl.AppearanceManager.ResolveColumnHeaderAppearance(
                        this.interval, 
                        ref headerAppearance, 
                        ref flags, 
                        RoleState.Normal, 
                        true);

                    this.cachedHeaderSize = GetColumnHeaderSize(timelineControl,
                        interval,
                        timelineControl.ColumnHeaderTextPadding,
                        timelineControl.ColumnHeaderImageSizeResolved,
                        timelineControl.HeaderImagePadding,
                        interval.HeaderTextOrientation, 
                        headerAppearance,
                        UIElementBorderStyle.TwoColor);
                }
                return this.cachedHeaderSize;
            }
        }

        #endregion // HeaderSize

        #region GetHeaderTextSize
        /// <summary>
        /// Not cached: appearance is resolved and the text measured on every call. Padding is added
        /// on both sides of the width only. For example, a 40-pixel-wide string with a horizontal
        /// padding of 3 gives a width of 46, and the height stays as measured.
        /// </summary>
        internal Size GetHeaderTextSize(string text)
        {
            AppearanceData headerAppearance = new AppearanceData();
            AppearancePropFlags flags = TimelineMetricsBase.MeasurementProps;
            this.timelineControl.AppearanceManager.ResolveColumnHeaderAppearance(
                this.interval, 
                ref headerAppearance, 
                ref flags, 
                RoleState.Normal, 
                true);

            Size padding = UltraTimelineView.ColumnHeaderTextPadding;
            Size result = TimelineMetricsBase.MeasureString(timelineControl.Control,
                text,
                headerAppearance, false, interval.HeaderTextOrientation);

            result.Width += padding.Width * 2;
            return result;
        }
        #endregion // GetHeaderTextSize

        /// <summary>
        /// Returns Size.Empty when there is no control. Otherwise it builds a single sample string
        /// from the interval's own date-range format and hands it to the shared header helper,
        /// together with padding, image size, orientation and border style.
        /// </summary>
        private static Size GetColumnHeaderSize(ITimelineControl timelineControl,
            DateTimeInterval interval,
            Size textPadding,
            Size imageSize,
            Size imagePadding,
            TextOrientationInfo textOrientation,
            AppearanceData resolvedAppearance,
            UIElementBorderStyle borderStyle)
        {
            if (timelineControl == null)
                return Size.Empty;

            // The expression accounts for cultures using '.' as the separator.
            //
            string pattern = @"\d";

            // Use a canonical date for measuring the size so that the longest
            // month and day are present.
            DateTime sampleDateTime = new DateTime(2008, 12, 31, 23, 59, 59);
            // Start and end are the same instant, so the sample shows how the interval formats one
            // point in time.
            string headerText = interval.FormatDateRange(sampleDateTime, sampleDateTime);
            // Every digit becomes '0', so the measured width no longer depends on which digits the
            // sample date happens to contain.
            string sampleText = System.Text.RegularExpressions.Regex.Replace(headerText, pattern, "0");

            List<string> strings = new List<string>(1);
            strings.Add( sampleText );

            return TimelineMetricsBase.GetHeaderSizeHelper(timelineControl,
                strings,
                textPadding,
                imageSize,
                imagePadding,
                textOrientation,
                resolvedAppearance,
                borderStyle);
        }

        #region LabelSize

        /// <summary>
        /// Returns Size.Empty when the control does not support interval labels. It returns a zero
        /// width with the header height when the label text is null or empty; such columns add
        /// nothing to the table's largest label width. Otherwise the label text is measured and
        /// cached.
        /// </summary>
        private Size LabelSize
        {
            get
            { 
                if ( this.timelineControl.SupportsDateTimeIntervalLabels == false )
                    return Size.Empty;

                if (string.IsNullOrEmpty(this.interval.LabelText))
                    return new Size(0, this.HeaderHeight);

                if (this.cachedLabelSize.IsEmpty)
                {
                    AppearanceData appearance = new AppearanceData();
                    // Only the font and alignment properties are resolved, because only they
                    // affect the measured label.
                    AppearancePropFlags flags = (AppearancePropFlags.FontData | AppearancePropFlags.FontSizeDelta |
                        AppearancePropFlags.TextHAlign | AppearancePropFlags.TextVAlign | AppearancePropFlags.ImageHAlign |
                        AppearancePropFlags.ImageVAlign);

                    timelineControl.AppearanceManager.ResolveDateTimeIntervalLabelAppearance(this.interval, ref appearance, ref flags);
        
                    this.cachedLabelSize = GetColumnLabelSize(timelineControl.Control, 
                        interval,
                        interval.LabelText,
                        UltraTimelineView.ColumnHeaderTextPadding,
                        appearance,
                        UIElementBorderStyle.Solid);

                    // The measured text height is thrown away in favour of the header height.
                    // Because this value is cached, Dirty must clear the label as well as the
                    // header size, and it does.
                    this.cachedLabelSize.Height = this.HeaderHeight;
                }

                return this.cachedLabelSize;
            }
        }

        #endregion // LabelSize

        /// <summary>
        /// Pads the measured text on both sides in both directions. For example, text of 50x13 with
        /// padding 3x2 gives 56x17. Returns Size.Empty when there is no control.
        /// </summary>
        private static Size GetColumnLabelSize(UltraScheduleControlBase control,
            DateTimeInterval interval,
            string text,
            Size textPadding,
            AppearanceData resolvedAppearance,
            UIElementBorderStyle borderStyle)
        {
            if (control == null)
                return Size.Empty;

            Size columnHeaderTextSize = TimelineMetricsBase.MeasureString(control, text, resolvedAppearance, false);
            columnHeaderTextSize.Width += textPadding.Width * 2;
            columnHeaderTextSize.Height += textPadding.Height * 2;
            return columnHeaderTextSize;
        }

        #endregion // Properties
    }
}
