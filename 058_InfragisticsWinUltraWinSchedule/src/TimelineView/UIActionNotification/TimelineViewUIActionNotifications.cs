using System;
using Infragistics;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline.UIActionNotification;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
    #region ColumnResizingEventArgs

    /// <summary>
    /// Arguments for the <see cref="UltraTimelineView.ColumnResizing"/> event.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class ColumnResizingEventArgs : UIActionCancelableEventArgs
    {
        /// <summary>
        /// The element is typed as AdjustableUIElement, but it is exposed through the broader
        /// UIElement type.
        /// </summary>
        private AdjustableUIElement element = null;
        private int newColumnWidth = 0;
        /// <summary>
        /// Phase starts at None and is overwritten by the constructor. Handlers can use it to tell
        /// the stages of one drag apart, because this event is raised repeatedly during the drag.
        /// </summary>
        private TimelineViewAdjustableElementResizingPhase phase = TimelineViewAdjustableElementResizingPhase.None;

        /// <summary>
        /// Internal constructor, so only the control can build these args. The base type is
        /// cancelable, which lets a handler veto the proposed width.
        /// </summary>
        internal ColumnResizingEventArgs(UIAction action, AdjustableUIElement element, TimelineViewAdjustableElementResizingPhase phase, int newColumnWidth)
            : base(action)
        {
            this.element = element;
            // The width stored here is the proposed value for this step of the drag, not
            // necessarily the width that is finally applied.
            this.newColumnWidth = newColumnWidth;
            this.phase = phase;
        }

        /// <summary>
        /// The element being resized.
        /// </summary>
        public UIElement Element { get { return this.element; } }

        /// <summary>
        /// New column width of the element.
        /// </summary>
        public int NewColumnWidth { get { return this.newColumnWidth; } }

        /// <summary>
        /// The resizing phase.
        /// </summary>
        public TimelineViewAdjustableElementResizingPhase Phase { get { return this.phase; } }
    }

    #endregion // ColumnResizingEventArgs

    #region ColumnResizedEventArgs

    /// <summary>
    /// Arguments for the <see cref="UltraTimelineView.ColumnResized"/> event.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class ColumnResizedEventArgs : UIActionEventArgs
    {
        /// <summary>
        /// Not cancelable: this event reports a resize that has already been applied.
        /// </summary>
        private AdjustableUIElement element = null;
        private int columnWidth = 0;

        /// <summary>
        /// columnWidth holds the width after the resize finished.
        /// </summary>
        internal ColumnResizedEventArgs(UIAction action, AdjustableUIElement element, int columnWidth)
            : base(action)
        {
            this.element = element;
            this.columnWidth = columnWidth;
        }

        /// <summary>
        /// The element that was resized.
        /// </summary>
        public UIElement Element { get { return this.element; } }

        /// <summary>
        /// Represents the new column width.
        /// </summary>
        public int ColumnWidth { get { return this.columnWidth; } }
    }

    #endregion // ColumnResizedEventArgs

    #region ColumnAutoSizingEventArgs

    /// <summary>
    /// Arguments for the <see cref="UltraTimelineView.ColumnAutoSizing"/> event.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class ColumnAutoSizingEventArgs : UIActionCancelableEventArgs
    {
        /// <summary>
        /// Unlike the drag-resize args, autosizing is tied specifically to a column header element.
        /// </summary>
        private ColumnHeaderUIElement element = null;
        private int newColumnWidth = 0;

        /// <summary>
        /// The autosizing args carry no phase, because autosizing is a single step rather than a
        /// drag.
        /// </summary>
        internal ColumnAutoSizingEventArgs(UIAction action, ColumnHeaderUIElement element, int newColumnWidth)
            : base(action)
        {
            this.element = element;
            this.newColumnWidth = newColumnWidth;
        }

        /// <summary>
        /// The element being resized.
        /// </summary>
        public ColumnHeaderUIElement Element { get { return this.element; } }

        /// <summary>
        /// New column width of the element.
        /// </summary>
        public int NewColumnWidth { get { return this.newColumnWidth; } }
    }

    #endregion // ColumnAutoSizingEventArgs

    #region ColumnAutoSizedEventArgs

    /// <summary>
    /// Arguments for the <see cref="UltraTimelineView.ColumnAutoSized"/> event.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class ColumnAutoSizedEventArgs : UIActionEventArgs
    {
        private ColumnHeaderUIElement element = null;
        private int columnWidth = 0;

        /// <summary>
        /// The finished counterpart of ColumnAutoSizingEventArgs, with the same element and the
        /// resulting width.
        /// </summary>
        internal ColumnAutoSizedEventArgs(UIAction action, ColumnHeaderUIElement element, int columnWidth)
            : base(action)
        {
            this.element = element;
            this.columnWidth = columnWidth;
        }

        /// <summary>
        /// The element that was resized.
        /// </summary>
        public ColumnHeaderUIElement Element { get { return this.element; } }

        /// <summary>
        /// Represents the new column width.
        /// </summary>
        public int ColumnWidth { get { return this.columnWidth; } }
    }

    #endregion // ColumnAutoSizedEventArgs

    #region KeyActionPerformedEventArgs

    /// <summary>
    /// Provides information about actions triggered by keypresses from within the control.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class KeyActionPerformedEventArgs : UIActionEventArgs
    {
        #region Member Variables
        /// <summary>
        /// Defaults to NoOp until the constructor assigns the action that was actually performed.
        /// </summary>
        private UltraTimelineViewAction actionCode = UltraTimelineViewAction.NoOp;
        #endregion // Member Variables

        #region Constructor
        /// <summary>
        /// Raised after the mapped action ran, so there is nothing left to cancel and the base type
        /// is not cancelable.
        /// </summary>
        internal KeyActionPerformedEventArgs(UIAction action, UltraTimelineViewAction
            actionCode )
            : base(action)
        {
            this.actionCode = actionCode;
        }
        #endregion // Constructor

        #region ActionCode
        /// <summary>
        /// Indicates the action that was performed.
        /// </summary>
        public UltraTimelineViewAction ActionCode
        {
            get { return this.actionCode; }
        }
        #endregion // ActionCode
    }
    #endregion // KeyActionPerformedEventArgs

    #region KeyActionPerformingEventArgs

    /// <summary>
    /// EventArgs for the KeyActionPerforming event.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class KeyActionPerformingEventArgs : UIActionCancelableEventArgs
    {
        #region Member Variables
        private UltraTimelineViewAction actionCode = UltraTimelineViewAction.NoOp;
        #endregion // Member Variables

        #region Constructor
        /// <summary>
        /// Cancelable, so a handler can stop the mapped action before it runs.
        /// </summary>
        internal KeyActionPerformingEventArgs(UIAction action, UltraTimelineViewAction
            actionCode )
            : base(action)
        {
            this.actionCode = actionCode;
        }
        #endregion // Constructor

        #region ActionCode
        /// <summary>
        /// Indicates the action that will be performed.
        /// </summary>
        public UltraTimelineViewAction ActionCode
        {
            get { return this.actionCode; }
        }
        #endregion // ActionCode
    }
    #endregion // KeyActionPerformingEventArgs

    #region RowResizingEventArgs

    /// <summary>
    /// Event arguments for RowResizing.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class RowResizingEventArgs : UIActionCancelableEventArgs
    {
        private AdjustableUIElement element = null;
        /// <summary>
        /// Row resizing is measured as the maximum number of owners in view, not in pixels.
        /// </summary>
        private int newMaximumOwnersInView = 0;
        private TimelineViewAdjustableElementResizingPhase phase = TimelineViewAdjustableElementResizingPhase.None;

        /// <summary>
        /// The constructor receives phase and newMaximumOwnersInView in the opposite order to the
        /// fields. Callers must pass the phase before the count.
        /// </summary>
        internal RowResizingEventArgs(UIAction action, AdjustableUIElement element, TimelineViewAdjustableElementResizingPhase phase, int newMaximumOwnersInView)
            : base(action)
        {
            this.element = element;
            this.newMaximumOwnersInView = newMaximumOwnersInView;
            this.phase = phase;
        }

        /// <summary>
        /// The element being resized.
        /// </summary>
        public UIElement Element { get { return this.element; } }

        /// <summary>
        /// The new maximum number of owners in view during resizing.
        /// </summary>
        public int NewMaximumOwnersInView { get { return this.newMaximumOwnersInView; } }

        /// <summary>
        /// The resizing phase.
        /// </summary>
        public TimelineViewAdjustableElementResizingPhase Phase { get { return this.phase; } }
    }

    #endregion // RowResizingEventArgs

    #region RowResizedEventArgs

    /// <summary>
    /// Event arguments for RowResized.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class RowResizedEventArgs : UIActionEventArgs
    {
        private AdjustableUIElement element = null;
        private int maximumOwnersInView = 0;

        /// <summary>
        /// maximumOwnersInView holds the value in force once the row resize completed.
        /// </summary>
        internal RowResizedEventArgs(UIAction action, AdjustableUIElement element, int maximumOwnersInView)
            : base(action)
        {
            this.element = element;
            this.maximumOwnersInView = maximumOwnersInView;
        }

        /// <summary>
        /// The element that was resized.
        /// </summary>
        public UIElement Element { get { return this.element; } }

        /// <summary>
        /// Represents the new maximum number of owners in view.
        /// </summary>
        public int MaximumOwnersInView { get { return this.maximumOwnersInView; } }
    }

    #endregion // RowResizedEventArgs

    #region ScrollEventArgs

    /// <summary>
    /// Provides information about the scroll event from Timelineview childelements
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class ScrollEventArgs : UIActionEventArgs
    {
        /// <summary>
        /// Both fields are assigned only in the constructor, so the args are read-only to handlers.
        /// </summary>
        private Orientation orientation;
        private ScrollEventType scrollEventType;

        /// <summary>
        /// ScrollEventType here is the Windows Forms enum, while this class shadows the Windows
        /// Forms ScrollEventArgs name within its own namespace.
        /// </summary>
        internal ScrollEventArgs(UIAction action, Orientation orientation, ScrollEventType scrollEventType)
            : base(action)
        {
            this.orientation = orientation;
            this.scrollEventType = scrollEventType;
        }

        /// <summary>
        /// Indicates the type of scroll event from Timelineview elements.
        /// </summary>
        public ScrollEventType ScrollEventType
        {
            get { return this.scrollEventType; }
        }

        /// <summary>
        /// Indicates the Orientation of scroll event
        /// </summary>
        public Orientation Orientation
        {
            get { return this.orientation; }
        }
    }

    #endregion // ScrollEventArgs
}
