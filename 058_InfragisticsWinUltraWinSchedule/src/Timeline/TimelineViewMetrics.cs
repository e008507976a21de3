/*
 * Computes and caches the layout sizes of the timeline view. These include the client area, the
 * owner header strip along the left, the owner row width, scroll bar space, and the height and
 * text sizes of activities. Sizes are measured lazily from resolved appearances and kept in
 * nullable fields or a per-owner dictionary. OnPropertyChanged reads the chain of property change
 * notifications and maps it to one DirtyMetricsContext. Dirty then clears the matching caches and
 * tells the scroll manager and the column metrics table to refresh. Owner header sizes run along
 * the horizontal axis, so properties named height often give widths.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TimelineView;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

using DirtyMetricsContext = Infragistics.Win.UltraWinSchedule.Timeline.TimelineMetricsBase.DirtyMetricsContext;
using Infragistics.Win;
using Infragistics.Win.Touch;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
    internal class TimelineViewMetrics : TimelineMetricsBase
    {
        #region Member Variables

        /// <summary>
        /// The same object passed to the base constructor, kept with its concrete type for the
        /// timeline-specific members.
        /// </summary>
        private UltraTimelineView control = null;

        /// <summary>
        /// Null means "recompute on next read". Dirty sets these back to null by context.
        /// </summary>
        private int? cachedOwnerHeaderHeight = null;
        private int? cachedActivityHeight = null;
        private Size? cachedActivityDateSize = null;
        private Size? cachedActivityTimeSizeSingle = null;
        private Size? cachedActivityTimeSizeRange = null;

        /// <summary>
        /// A cache of text sizes per owner. An entry holding Size.Empty counts as not measured.
        /// </summary>
        private Dictionary<Owner, Size> cachedOwnerHeaderTextSizes = null;

        #endregion // Member Variables

        #region Constructor

        internal TimelineViewMetrics(UltraTimelineView control)
            : base(control)
        {
            this.control = control;
            this.Initialize();
        }

        #endregion // Constructor

        #region Methods

        /// <summary>
        /// Takes the main UI element before any dirtying, so its children are invalidated at the
        /// end even if dirtying changes the control's element.
        /// </summary>
        internal override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UIElement oldMainElement = this.control.UIElement;

            DirtyMetricsContext dirtyContext = DirtyMetricsContext.None;

            // Follows the Trigger links from the outermost notification inward, collecting every
            // change in the chain.
            List<PropChangeInfo> propChanges = new List<PropChangeInfo>(5);
            PropChangeInfo change = e.ChangeInfo;
            while (change != null)
            {
                propChanges.Add(change);
                change = change.Trigger;			
            }

            Dictionary<TimelineViewPropertyIds, object> changes_TimelineView = null;
            Dictionary<PropertyIds, object> changes_UltraTimelineView = null;
            Dictionary<AppearancePropFlags, object> changes_Appearance = null;
            Dictionary<SubObjectBase.NotifyId, object> changes_TouchAreas = null;

            // Sorts each change by the type of its property id into one of four dictionaries. Only
            // the first occurrence of each id is kept. The TouchAreas group is collected but not
            // read below.
            foreach (PropChangeInfo propInfo in propChanges)
            {
                if (propInfo.PropId is PropertyIds)
                {
                    if (changes_UltraTimelineView == null)
                        changes_UltraTimelineView = new Dictionary<PropertyIds, object>();

                    // when a property is dirtied, all of the dependents are
                    // also notified so we only need the first notification
                    if (!changes_UltraTimelineView.ContainsKey((PropertyIds)propInfo.PropId))
                        changes_UltraTimelineView.Add((PropertyIds)propInfo.PropId, propInfo.Trigger);
                }
                else if (propInfo.PropId is TimelineViewPropertyIds)
                {
                    if (changes_TimelineView == null)
                        changes_TimelineView = new Dictionary<TimelineViewPropertyIds, object>();

                    // when a property is dirtied, all of the dependents are
                    // also notified so we only need the first notification
                    if (!changes_TimelineView.ContainsKey((TimelineViewPropertyIds)propInfo.PropId))
                        changes_TimelineView.Add((TimelineViewPropertyIds)propInfo.PropId, propInfo.Trigger);
                }
                else if (propInfo.PropId is AppearancePropFlags)
                {
                    if (changes_Appearance == null)
                        changes_Appearance = new Dictionary<AppearancePropFlags, object>();

                    // when a property is dirtied, all of the dependents are
                    // also notified so we only need the first notification
                    if (!changes_Appearance.ContainsKey((AppearancePropFlags)propInfo.PropId))
                        changes_Appearance.Add((AppearancePropFlags)propInfo.PropId, propInfo.Trigger);
                }
                else if (propInfo.PropId is SubObjectBase.NotifyId)
                {
                    if (changes_TouchAreas == null)
                        changes_TouchAreas = new Dictionary<SubObjectBase.NotifyId, object>();

                    // when a property is dirtied, all of the dependents are
                    // also notified so we only need the first notification
                    if (!changes_TouchAreas.ContainsKey((SubObjectBase.NotifyId)propInfo.PropId))
                        changes_TouchAreas.Add((SubObjectBase.NotifyId)propInfo.PropId, propInfo.Trigger);
                }
            }

            // Each matching check below overwrites dirtyContext, so when several groups match, the
            // last one in this method is passed to Dirty. For example, a change to both
            // MaximumOwnersInView and ViewStyle ends as All.
            if (changes_TimelineView != null)
            {
                if (changes_TimelineView.ContainsKey(TimelineViewPropertyIds.MaximumOwnersInView) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.OwnerGroupingStyle))
                {
                    dirtyContext = DirtyMetricsContext.OwnerScrollBar;
                }

                if (changes_TimelineView.ContainsKey(TimelineViewPropertyIds.HeaderTextOrientation) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.ColumnHeaderImageSize) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.ColumnHeaderImageVisible) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.HeaderTextFormat) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.HeaderTextFormatStyle))
                {
                    dirtyContext = DirtyMetricsContext.ColumnHeader;
                }

                if (changes_TimelineView.ContainsKey(TimelineViewPropertyIds.OwnerHeaderTextOrientation) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.OwnerHeaderImageSize) ||
                    // OwnerHeaderImageVisible impacts row height
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.OwnerHeaderImageVisible))
                {
                    dirtyContext = DirtyMetricsContext.AllOwnerMetrics;
                }

                // Note the Visible property impacts the visible intervals.
                // We'll just overload the use of the intervals collection since
                // we don't get specific change notification.
                if (changes_TimelineView.ContainsKey(TimelineViewPropertyIds.PrimaryInterval) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.AdditionalIntervals) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.Visible) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.DateTimeInterval_InitializeFrom))
                {
                    // The visible intervals are rebuilt before Dirty(All), so the column metrics
                    // that follow are for the new interval set.
                    this.control.ResetVisibleIntervals();

                    dirtyContext = DirtyMetricsContext.All;
                }

                if (changes_TimelineView.ContainsKey(TimelineViewPropertyIds.AppointmentDisplaySettings) ||
                    changes_TimelineView.ContainsKey(TimelineViewPropertyIds.AlignActivityWithPrimaryInterval))
                    dirtyContext = DirtyMetricsContext.Activity;

                // Horizontal scroll settings only dirty the scroll manager's horizontal metrics;
                // they do not change dirtyContext.
                if (changes_TimelineView.ContainsKey(TimelineViewPropertyIds.HorizontalScrollSettings))
                    this.control.ScrollManager.DirtyHorizontalMetrics();
            }

            if (changes_UltraTimelineView != null)
            {
                if (changes_UltraTimelineView.ContainsKey(PropertyIds.ViewStyle))
                    dirtyContext = DirtyMetricsContext.All;

                if (changes_UltraTimelineView.ContainsKey(PropertyIds.Owners) ||
                    changes_UltraTimelineView.ContainsKey(PropertyIds.VisibleOwners))
                {
                    dirtyContext = DirtyMetricsContext.AllOwnerMetrics;
                }

                if (changes_UltraTimelineView.ContainsKey(PropertyIds.LogicalDayOffset) ||
                    changes_UltraTimelineView.ContainsKey(PropertyIds.LogicalDayDuration))
                {
			        dirtyContext = DirtyMetricsContext.LogicalDay;
                }

                // An active day change only matters when the view synchronizes with the active
                // day. It then scrolls that date into view and dirties the control element
                // directly, without changing dirtyContext.
                if (changes_UltraTimelineView.ContainsKey(PropertyIds.ActiveDay) &&
                    this.control.SynchronizeWithActiveDayResolved)
                {
                    Day day = this.control.CalendarInfo.ActiveDay;
                    if (null != day)
                    {
                        control.ScrollManager.EnsureDateTimeVisible(day.Date, true);
                        this.DirtyControlElement(true);
                    }
                }
            }

            // Any appearance change dirties everything, and since this check comes last, it
            // overrides the context chosen above.
            if (changes_Appearance != null)
            {
                dirtyContext = DirtyMetricsContext.All;
            }

            if (DirtyMetricsContext.None != dirtyContext)
                this.Dirty(dirtyContext);

            if (null != oldMainElement)
                oldMainElement.DirtyChildElements(true);
        }

        /// <summary>
        /// Collects the resolved name of each visible owner and measures them all together, so the
        /// header fits the largest name. Returns Size.Empty when there is no control.
        /// </summary>
        private static Size GetOwnerHeaderSize(
            UltraTimelineView control,
            VisibleOwnersCollection visibleOwners,
            Size textPadding,
            Size imageSize,
            Size imagePadding,
            TextOrientationInfo textOrientation,
            AppearanceData resolvedAppearance,
            UIElementBorderStyle borderStyle)
        {
            if (control == null)
                return Size.Empty;

            List<string> strings = new List<string>(visibleOwners.Count);

            OwnersCollection.OwnerEnumerator e = visibleOwners.GetEnumerator();

            // Always dispose the enumerator, even if the first call to MoveNext returns false.
            try
            {
                while (e.MoveNext())
                {
                    Owner owner = e.Current;
                    strings.Add(owner.NameResolved);
                }
            }
            finally
            {
                IDisposable disposable = e as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

            return GetHeaderSizeHelper(control, strings, textPadding, imageSize, imagePadding, textOrientation, resolvedAppearance, borderStyle);
        }

        /// <summary>
        /// Measures each string and keeps the largest width and the largest height separately, then
        /// adds text padding on both sides. An image, if any, gets its own padding. It is added
        /// beside or above the text unless it is centered on that axis, in which case only the
        /// larger of text and image counts. Borders are added last. Example: text 60x14 with
        /// padding 3x2 gives 66x18. A 16x16 image with padding 2x2 becomes 20x20. With a
        /// left-aligned, middle-aligned image the size is 86 wide by 20 high, and one-pixel borders
        /// make it 88x22.
        /// </summary>
        internal static Size GetHeaderSizeHelper(
            UltraTimelineView control,
            List<string> strings,
            Size textPadding,
            Size imageSize,
            Size imagePadding,
            TextOrientationInfo textOrientation,
            AppearanceData resolvedAppearance,
            UIElementBorderStyle borderStyle)
        {
            if (control == null)
                return Size.Empty;

            Size headerTextSize = Size.Empty;
            foreach (string str in strings)
            {
                Size stringSizeVert = control.MeasureString(str, resolvedAppearance, true, textOrientation);
                headerTextSize.Width = Math.Max(headerTextSize.Width, stringSizeVert.Width);
                headerTextSize.Height = Math.Max(headerTextSize.Height, stringSizeVert.Height);
            }
            headerTextSize.Width += textPadding.Width * 2;
            headerTextSize.Height += textPadding.Height * 2;

            Size headerSize = headerTextSize;
            // An empty image size means no image, and the text size is used as is.
            if (!imageSize.IsEmpty)
            {
                imageSize.Width += imagePadding.Width * 2;
                imageSize.Height += imagePadding.Height * 2;

                HAlign hAlignImage = resolvedAppearance.ImageHAlign;
                VAlign vAlignImage = resolvedAppearance.ImageVAlign;

                if (hAlignImage != HAlign.Center)
                    headerSize.Width += imageSize.Width;
                else
                    headerSize.Width = Math.Max(headerSize.Width, imageSize.Width);

                if (vAlignImage != VAlign.Middle)
                    headerSize.Height += imageSize.Height;
                else
                    headerSize.Height = Math.Max(headerSize.Height, imageSize.Height);
            }

            // Account for the borders.
            //
            UIElementBorderWidths borderWidths = DrawUtility.CalculateBorderWidths(borderStyle);
            headerSize.Width += borderWidths.Left + borderWidths.Right;
            headerSize.Height += borderWidths.Top + borderWidths.Bottom;

            return headerSize;
        }

        /// <summary>
        /// The height of one activity bar. It is the appointment editor's size for a shared
        /// measurement context, adjusted for touch mode, plus padding above and below, plus the
        /// border on both sides unless the style is None. Returns 0 when there is no control.
        /// </summary>
        private static int GetActivityHeight(
            UltraTimelineView control,
            Size padding,
            AppearanceData resolvedAppearance,
            UIElementBorderStyle borderStyle)
        {
            if (control == null)
                return 0;

            EmbeddableEditorBase appointmentEditorResolved = control.AppointmentEditorResolved;
            
	        // When calculating the size, we need to ensure the height
	        // will be sufficient.
            //
            Size appointmentEditorSize = appointmentEditorResolved.GetSize((EmbeddableEditorOwnerBase)control.EmbeddableEditorOwner,
                UltraTimelineView.AppointmentMeasurementContext.GetInstance(),
                false,
                true,
                false);

            appointmentEditorSize.Height = control.AdjustForTouchMode(appointmentEditorSize.Height);

            appointmentEditorSize.Height += padding.Height * 2;

            if (borderStyle != UIElementBorderStyle.None)
            {
                int borderWidth = GetBorderThickness(borderStyle);
                appointmentEditorSize.Height += borderWidth * 2;
            }

            return appointmentEditorSize.Height;
        }
        /// <summary>
        /// Clears caches by context. All includes every branch, and AllOwnerMetrics covers both the
        /// owner header and the owner scroll bar. ColumnHeader also dirties each column's metrics,
        /// but only if the table already exists, so dirtying never creates it.
        /// </summary>
        public override void Dirty(DirtyMetricsContext context)
        {
            bool shouldDirtyAll = DirtyMetricsContext.All == context;

            if (shouldDirtyAll ||
                DirtyMetricsContext.AllOwnerMetrics == context ||
                DirtyMetricsContext.OwnerHeader == context)
            {
                this.cachedOwnerHeaderHeight = null;

                this.cachedOwnerHeaderTextSizes = null;
            }

            if (shouldDirtyAll ||
                DirtyMetricsContext.AllOwnerMetrics == context ||
                DirtyMetricsContext.OwnerScrollBar == context)
            {
                this.control.ScrollManager.DirtyVerticalMetrics();
            }

            if (shouldDirtyAll || DirtyMetricsContext.ColumnHeader == context)
            {
                this.control.ScrollManager.DirtyHorizontalMetrics();

                if (this.HasColumnMetricsTableBeenCreated)
                    this.ColumnMetrics.DirtyMetrics();
            }

            // Logical day changes first let the scroll manager check itself against the new
            // logical day, then dirty its horizontal metrics.
            if (shouldDirtyAll || DirtyMetricsContext.LogicalDay == context)
            {
                control.ScrollManager.VerifyForLogicalDay();
                control.ScrollManager.DirtyHorizontalMetrics();
            }

            if (shouldDirtyAll || DirtyMetricsContext.Activity == context)
            {
                this.cachedActivityHeight = null;
                this.cachedActivityDateSize = null;
                this.cachedActivityTimeSizeSingle = null;
                this.cachedActivityTimeSizeRange = null;
            }
        }      
        #endregion // Methods

        #region Properties

        #region ClientArea

        /// <summary>
        /// The control size without borders and without the space taken by the owner and column
        /// scroll bars, placed inside the left and top borders. Example: 500x300 with one-pixel
        /// borders and 17-pixel scroll bars gives a rectangle at (1,1) of size 481x281.
        /// </summary>
        public Rectangle ClientArea
        {
            get
            {
                UIElementBorderWidths borderWidths;
                Size sizeWithoutBorder = this.GetControlSize(true, out borderWidths);
                sizeWithoutBorder.Width -= borderWidths.Left + borderWidths.Right;
                sizeWithoutBorder.Height -= borderWidths.Top + borderWidths.Bottom;

                int ownerScrollbarWidth = this.OwnerScrollBarWidth;
                int columnScrollbarHeight = this.ColumnScrollBarHeight;

                sizeWithoutBorder.Width -= ownerScrollbarWidth;
                sizeWithoutBorder.Height -= columnScrollbarHeight;

                Point clientOrigin = new Point(borderWidths.Left, borderWidths.Top);
                Rectangle clientRectangle = new Rectangle(clientOrigin, sizeWithoutBorder);

                return clientRectangle;
            }
        }

        #endregion // ClientArea

        #region TimeSlotAreaWidth

        /// <summary>
        /// The client width left after the owner header strip, which takes the owner header
        /// "height" as its width.
        /// </summary>
        public override int TimeSlotAreaWidth
        {
            get
            {
                Size client = this.ClientArea.Size;
                int result = client.Width;
                result -= this.OwnerHeaderHeight;
                return result;
            }
        }

        #endregion // TimeSlotAreaWidth

        #region OwnerHeaderHeight

        /// <summary>
        /// Returns 0 when owner headers are hidden. Otherwise the widest measured owner name sets
        /// the cached value, and the result is the larger of it and the widest column label. For
        /// example, 80 and 95 give 95. The label part is read from the column metrics on every
        /// call, so it is not held in this cache.
        /// </summary>
        public override int OwnerHeaderHeight
        {
            get
            {
                if (!this.control.OwnerHeadersVisibleResolved)
                    return 0;
                
                if (!this.cachedOwnerHeaderHeight.HasValue)
                {
                    AppearanceData ownerHeaderAppearance = new AppearanceData();
                    AppearancePropFlags flags = MeasurementProps;
                    this.control.AppearanceManager.ResolveOwnerHeaderAppearance(null, 
                        ref ownerHeaderAppearance, 
                        ref flags, 
                        RoleState.Normal, 
                        true);

                    Size ownerHeaderSize = GetOwnerHeaderSize(control,
                        control.CalendarInfo.VisibleOwners,
                        UltraTimelineView.OwnerHeaderTextPadding,
                        control.OwnerHeaderImageSizeResolved,
                        UltraTimelineView.HeaderImagePadding,
                        control.OwnerHeaderTextOrientationResolved,
                        ownerHeaderAppearance,
                        UIElementBorderStyle.TwoColor);

                    this.cachedOwnerHeaderHeight = ownerHeaderSize.Width; // yes width - the width is the height
                }

                int columnWidth = this.ColumnMetrics.LargestLabelWidth;
                return Math.Max(this.cachedOwnerHeaderHeight.Value, columnWidth);
            }
        }

        #endregion // OwnerHeaderHeight

        #region GetOwnerHeaderTextSize
        /// <summary>
        /// Measures the owner's ToString text in the resolved owner header orientation and adds the
        /// padding once in each direction. The result is cached per owner. Returns Size.Empty for a
        /// null owner.
        /// </summary>
        public Size GetOwnerHeaderTextSize(Owner owner)
        {
            if (owner == null)
                return Size.Empty;

            if (this.cachedOwnerHeaderTextSizes == null)
                this.cachedOwnerHeaderTextSizes = new Dictionary<Owner, Size>(this.control.CalendarInfo.VisibleOwners.Count);

            Size size = Size.Empty;
            this.cachedOwnerHeaderTextSizes.TryGetValue(owner, out size);

            if (size.IsEmpty)
            {
                AppearanceData ownerHeaderAppearance = new AppearanceData();
                AppearancePropFlags flags = MeasurementProps;
                this.control.AppearanceManager.ResolveOwnerHeaderAppearance(null,
                    ref ownerHeaderAppearance,
                    ref flags,
                    RoleState.Normal,
                    true);

                size = this.control.MeasureString(owner.ToString(), ownerHeaderAppearance, true, this.control.OwnerHeaderTextOrientationResolved);

                Size padding = UltraTimelineView.OwnerHeaderTextPadding;				
                size.Width += padding.Width;
                size.Height += padding.Height;

                // An entry reset to Size.Empty by DirtyOwnerHeaderTextSize is still in the
                // dictionary, so it is removed before the new size is added.
                if (this.cachedOwnerHeaderTextSizes.ContainsKey(owner))
                    this.cachedOwnerHeaderTextSizes.Remove(owner);

                this.cachedOwnerHeaderTextSizes.Add(owner, size);
            }

            return size;
        }

        /// <summary>
        /// Marks one owner's cached text size as unmeasured instead of removing it. It does nothing
        /// when the cache or the entry does not exist.
        /// </summary>
        private void DirtyOwnerHeaderTextSize(Owner owner)
        {
            if (this.cachedOwnerHeaderTextSizes != null && this.cachedOwnerHeaderTextSizes.ContainsKey(owner))
                this.cachedOwnerHeaderTextSizes[owner] = Size.Empty;
        }
        #endregion // GetOwnerHeaderTextSize

        #region GetOwnerWidth
        public int GetOwnerWidth()
        {
            Rectangle ownerAreaBounds = Rectangle.Empty;
            int ownersInView = 0;

            return GetOwnerWidth(out ownerAreaBounds, out ownersInView);
        }
        /// <summary>
        /// The height left in the client area below the column header area is shared evenly among
        /// the owners in view, and the result is truncated. For example, a client height of 400, a
        /// header of 40 and 4 owners give 90. With scaleElements, the header height and the client
        /// rectangle are first zoomed by the control's ZoomFactor.
        /// </summary>
        public int GetOwnerWidth(out Rectangle ownerAreaBounds, out int ownersInView, bool scaleElements = false)
        {
            int columnHeaderAreaHeight = this.ColumnHeaderAreaHeight;

            if (scaleElements)
            {
                columnHeaderAreaHeight = Utilities.GetZoomedValue(columnHeaderAreaHeight, this.control.ZoomFactor, false);
            }

            ownerAreaBounds = this.ClientArea;

            if (scaleElements)
            {
                ownerAreaBounds = Utilities.GetRectangleForZoomFactor(ownerAreaBounds, this.control.ZoomFactor, false);
            }

            ownerAreaBounds.Y += columnHeaderAreaHeight;
            ownerAreaBounds.Height -= columnHeaderAreaHeight;

            ownersInView = this.control.OwnersInView;

            int ownerWidth = (int)((double)ownerAreaBounds.Height / ownersInView);

            return ownerWidth;
        }
        #endregion //GetOwnerWidth

        #region HasNonVisibleOwners

        /// <summary>
        /// True when more owners are visible than fit in view at once, meaning vertical scrolling
        /// would have something to do.
        /// </summary>
        public override bool HasNonVisibleOwners
        {
            get
            {
                VisibleOwnersCollection allOwners = this.control.CalendarInfo.VisibleOwners;
                return allOwners.Count > control.OwnersInView;
            }
        }

        #endregion // HasNonVisibleOwners

        #region HasHorizontalScrollBar

        public override bool HasHorizontalScrollBar
        {
            get 
            {
                // Having an option to disable the scroll bar explicity isn't the same as 
                // determining whether the column area can scroll horizontally.
                return this.control.ColumnScrollBarVisibility != TimelineViewColumnScrollBarVisibility.Hide;
            }
        }

        #endregion // HasHorizontalScrollBar

        #region HasVerticalScrollBar

        /// <summary>
        /// With merged owner grouping, there is no scroll bar and enabled is false. Otherwise
        /// enabled reports whether any owners lie outside the view. The returned value is true
        /// exactly when the owner scroll bar visibility is ShowAlways.
        /// </summary>
        public override bool HasVerticalScrollBar(out bool enabled)
        {
            enabled = false;

            if (control.OwnerGroupingStyleResolved == TimelineViewOwnerGroupingStyle.Merged )
                return false;
  
            enabled = this.HasNonVisibleOwners;

            TimelineViewOwnerScrollBarVisibility ownerScrollBarVisibility = control.OwnerScrollBarVisibility;

            return (enabled && ownerScrollBarVisibility == TimelineViewOwnerScrollBarVisibility.ShowAlways) ||
                ownerScrollBarVisibility == TimelineViewOwnerScrollBarVisibility.ShowAlways;
        }

        #endregion // HasVerticalScrollBar

        #region OwnerScrollBarWidth

        /// <summary>
        /// Zero unless a vertical scroll bar is shown. Otherwise it is the resolved vertical scroll
        /// bar width for the control's scroll bar look and component role.
        /// </summary>
        public override int OwnerScrollBarWidth
        {
            get 
            { 
                if (this.control != null && this.HasVerticalScrollBar())
                {
                    Infragistics.Win.UltraWinScrollBar.ScrollBarLook look = this.control.CalendarLook.GetScrollBarLookIfAllocated();
                    return Infragistics.Win.UltraWinScrollBar.ScrollBarLook.GetVerticalScrollBarWidthResolved(
                        look,
                        this.control.ComponentRole);                    
                }

                return 0;
            }
        }

        #endregion // OwnerScrollBarWidth

        #region LabelAreaSize

        /// <summary>
        /// The corner area where the owner header strip and the column header area meet. Its width
        /// is the owner header extent and its height is the column header area height.
        /// </summary>
        public override Size LabelAreaSize
        {
            get 
            { 
                int columnHeaderHeight = this.ColumnHeaderAreaHeight;
                int ownerHeaderWidth = this.OwnerHeaderHeight;
                return new Size(ownerHeaderWidth, columnHeaderHeight);
            }
        }

        #endregion // LabelAreaSize

        #region ActivityHeight

        /// <summary>
        /// A positive ActivityHeight set on the control wins and is never cached. Otherwise the
        /// height is computed once. It starts from the appointment editor height with no padding
        /// and a Rounded4Thick border. The bar color indicator height is added if that indicator is
        /// shown. Then the height is raised to the height of each shown continuation, reminder and
        /// recurrence indicator. Example: editor 18 and bar 4 give 22, and a 16-high reminder
        /// indicator leaves it at 22.
        /// </summary>
        public int ActivityHeight
        {
            get
            {
                int resolvedHeight = this.control.ActivityHeight;
                if (resolvedHeight > 0)
                    return resolvedHeight;

                if (!this.cachedActivityHeight.HasValue)
                {
                    AppearanceData appointmentAppearance = new AppearanceData();
                    AppearancePropFlags flags = MeasurementProps;
                    control.AppearanceManager.ResolveAppointmentAppearance((Appointment)null, RoleState.Normal, ref appointmentAppearance, ref flags, true);

                    this.cachedActivityHeight = GetActivityHeight(this.control, Size.Empty, appointmentAppearance, UIElementBorderStyle.Rounded4Thick);

                    AppointmentDisplaySettings settings = this.control.AppointmentDisplaySettings;

                    if (settings.BarColorIndicatorVisibility != TimelineViewBarColorIndicatorVisibility.Hide)
                        this.cachedActivityHeight = this.cachedActivityHeight + this.BarColorIndicatorHeight;

                    if (settings.DateTimeContinuationIndicatorVisibility != TimelineViewDateTimeContinuationIndicatorVisibility.None)
                        this.cachedActivityHeight = Math.Max(this.cachedActivityHeight.Value, AppointmentDisplaySettings.DateTimeContinuationIndicatorSize.Height);
                    
                    if (settings.ReminderIndicatorVisibility != TimelineViewReminderIndicatorVisibility.None)
                        this.cachedActivityHeight = Math.Max(this.cachedActivityHeight.Value, AppointmentDisplaySettings.ReminderIndicatorSize.Height);

                    if (settings.RecurrenceIndicatorVisibility != TimelineViewRecurrenceIndicatorVisibility.None)
                        this.cachedActivityHeight = Math.Max(this.cachedActivityHeight.Value, AppointmentDisplaySettings.RecurrenceIndicatorSize.Height);
                }

                return this.cachedActivityHeight.Value;
            }
        }
        #endregion // ActivityHeight

        #region ActivityPadding

        public int ActivityPadding
        {
            get { return 1; }
        }

        #endregion // ActivityPadding

        #region ActivityHeightWithPadding

        public int ActivityHeightWithPadding
        {
            get { return this.ActivityHeight + this.ActivityPadding; }
        }

        #endregion //ActivityHeightWithPadding

        #region ActivityDateSize

        public Size ActivityDateSize
        {
            get
            {
                if (!this.cachedActivityDateSize.HasValue)
                    this.cachedActivityDateSize = GetActivityDateSizeHelper(this.control);

                return this.cachedActivityDateSize.Value;
            }
        }

        /// <summary>
        /// Measures the short date form of a sample date with every digit replaced by '0', using
        /// the resolved normal appointment appearance.
        /// </summary>
        private static Size GetActivityDateSizeHelper(UltraTimelineView control)
        {
            AppearanceData appointmentAppearance = new AppearanceData();
            AppearancePropFlags flags1 = MeasurementProps;
            control.AppearanceManager.ResolveAppointmentAppearance((Appointment)null, RoleState.Normal, ref appointmentAppearance, ref flags1, true);

            // The expression accounts for cultures using '.' as the separator.
            //
            string pattern = @"\d";

            // Use a date like 12/31 so that longest length day and month are present.
            DateTime sampleDateTime = new DateTime(2008, 12, 31, 23, 59, 59);
            string activityDateText = sampleDateTime.ToShortDateString();
            string sampleText = System.Text.RegularExpressions.Regex.Replace(activityDateText, pattern, "0");

            Size sampleSize = MeasureString(control, sampleText, appointmentAppearance, true);

            return sampleSize;
        }

        public Size ActivityTimeSizeSingle
        {
            get
            {
                if (!this.cachedActivityTimeSizeSingle.HasValue)
                    this.cachedActivityTimeSizeSingle = GetActivityTimeSizeHelper(this.control, true);

                return this.cachedActivityTimeSizeSingle.Value;
            }
        }
        public Size ActivityTimeSizeRange
        {
            get
            {
                if (!this.cachedActivityTimeSizeRange.HasValue)
                    this.cachedActivityTimeSizeRange = GetActivityTimeSizeHelper(this.control, false);

                return this.cachedActivityTimeSizeRange.Value;
            }
        }

        /// <summary>
        /// Measures a sample activity time, with digits replaced by '0', either alone or formatted
        /// as a range from that time to itself. The range form is measured separately from the
        /// single form because its text is longer.
        /// </summary>
        private static Size GetActivityTimeSizeHelper(UltraTimelineView control, bool single)
        {
            AppearanceData appointmentAppearance = new AppearanceData();
            AppearancePropFlags flags1 = MeasurementProps;
            control.AppearanceManager.ResolveAppointmentAppearance((Appointment)null, RoleState.Normal, ref appointmentAppearance, ref flags1, true);

            // The expression accounts for cultures using '.' as the separator.
            //
            string pattern = @"\d";

            DateTime sampleDateTime = new DateTime(2008, 12, 31, 23, 59, 59);
            string textWithNumbers = UltraScheduleControlBase.GetFormattedActivityTime(sampleDateTime);
            string firstHalfTime = System.Text.RegularExpressions.Regex.Replace(textWithNumbers, pattern, "0");
            string activityTimeText = single ? firstHalfTime : ElementUtilities.FormatActivityTimeRange(firstHalfTime, firstHalfTime);

            Size sampleSize = MeasureString(control, activityTimeText, appointmentAppearance, true);
            return sampleSize;
        }

        #endregion // ActivityDateSize And ActivityTimeSize

        #region BarColorIndicatorHeight

        /// <summary>
        /// Zero when the indicator is hidden. Otherwise it is the resolved indicator height, capped
        /// at the control's resolved activity height.
        /// </summary>
        public int BarColorIndicatorHeight
        {
            get
            { 
                AppointmentDisplaySettings settings = this.control.AppointmentDisplaySettings;

                if (settings.BarColorIndicatorVisibility == TimelineViewBarColorIndicatorVisibility.Hide)
                    return 0;

                int result = settings.BarColorIndicatorHeightResolved;
                result = Math.Min(result, this.control.ActivityHeightResolved);
                return result;
            }
        }

        #endregion // BarColorIndicatorHeight

        #region ActivityGrabHandleWidth

        public int ActivityGrabHandleWidth
        {
            get
            {
                // Only the Office2007 view style has a grab handle width, which is 5; every other
                // style gives 0.
                if (this.control.ViewStyleResolved == ViewStyle.Office2007)
                    return 5;

                return 0;
            }
        }


        #endregion // ActivityGrabHandleWidth

        #region SpaceBetweenActivities

        public int SpaceBetweenActivities
        {
            get
            {
                // In Office2007 the gap equals the grab handle width, which is 5; other styles use
                // a fixed gap of 1.
                return control.ViewStyleResolved == ViewStyle.Office2007 ? this.ActivityGrabHandleWidth : 1;
            }
        }

        #endregion // SpaceBetweenActivities
        #region SpaceBetweenActivitiesShort
        public int SpaceBetweenActivitiesShort
        {
            get
            {
                return 1;
            }
        }
        #endregion //SpaceBetweenActivitiesShort

        #region TimelineColumnHeaderResizeArea
        public override Rectangle TimelineColumnHeaderResizeArea
        {
            get 
            { 
                // this is the space in which the header can be resized which in this case
                // is the full client area.
                return this.ClientArea;
            }
        }
        #endregion //TimelineColumnHeaderResizeArea

        #endregion // Properties
    }
}
