using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline.UIActionNotification;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.Timeline;
namespace Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification
{
    /// <summary>
    /// Provides a mechanism for notifying the developer of events that occur as part of runtime user interactions. 
    /// </summary>
    internal class TimelineViewUIActionNotifier : TimelineUIActionNotifierBase
    {
        #region Defs

        // Fields
        //
        private static readonly object EVENTKEY_KeyActionPerforming = new object();
        /// <summary>
        /// Each static key object identifies one event in the shared events list. The same key is
        /// used by every notifier instance, so the add, remove and FireEvent lookups must all use
        /// the same field.
        /// </summary>
        private static readonly object EVENTKEY_KeyActionPerformed = new object();
        private static readonly object EVENTKEY_RowResizing = new object();
        private static readonly object EVENTKEY_RowResized = new object();
        private static readonly object EVENTKEY_Scroll = new object();

        #endregion // Defs


        #region Member Variables

        /// <summary>
        /// Kept as the derived control type so that handlers receive the UltraTimelineView itself
        /// as their sender.
        /// </summary>
        private UltraTimelineView control = null;

        #endregion // Member Variables


        #region Ctors

        internal TimelineViewUIActionNotifier(UltraTimelineView control)
            : base(control)
        {
            // The constructor stores this reference, and FireEvent passes it as the sender of
            // every event raised in this class.
            this.control = control;
        }

        #endregion // Ctors


        #region Events
        //
        // If you add an event here, you must implement it's raising behavior in FireEvent !!!
        //
        #region KeyActionPerformed

        /// <summary>
        /// Occurs after a key that has been mapped to a control action by a <see cref="InputMapMode"/> is pressed.
        /// </summary>
        /// <seealso cref="InputMapMode"/>
        /// <seealso cref="KeyActionPerformedEventArgs"/>
        /// <seealso cref="KeyActionPerformedHandler"/>
        public event KeyActionPerformedHandler KeyActionPerformed
        {
            // Handlers are stored in the base class's events list under this key, and FireEvent
            // looks them up with the same key.
            add { this.events.AddHandler(EVENTKEY_KeyActionPerformed, value); }
            remove { this.events.RemoveHandler(EVENTKEY_KeyActionPerformed, value); }
        }

        #endregion // KeyActionPerformed

        #region KeyActionPerforming

        /// <summary>
        /// Occurs before a key that has been mapped to a control action by a <see cref="InputMapMode"/> is pressed. This event is cancelable.
        /// </summary>
        /// <seealso cref="InputMapMode"/>
        /// <seealso cref="KeyActionPerformingEventArgs"/>
        /// <seealso cref="KeyActionPerformingHandler"/>
        public event KeyActionPerformingHandler KeyActionPerforming
        {
            add { this.events.AddHandler(EVENTKEY_KeyActionPerforming, value); }
            remove { this.events.RemoveHandler(EVENTKEY_KeyActionPerforming, value); }
        }

        #endregion // KeyActionPerforming

        #region RowResizing

        /// <summary>
        /// Occurs when a user is dragging the mouse pointer to resize a UI element (e.g. an owner). This event is called repeatedly while the user is dragging, starting when the dragging begins and stopping when the dragging is finished. This event is cancelable. <seealso cref="RowResizedHandler"/>
        /// </summary>
        /// <seealso cref="RowResizingEventArgs"/>
        /// <seealso cref="RowResizingHandler"/>
        public event RowResizingHandler RowResizing
        {
            add { this.events.AddHandler(EVENTKEY_RowResizing, value); }
            remove { this.events.RemoveHandler(EVENTKEY_RowResizing, value); }
        }

        #endregion // RowResizing

        #region RowResized

        /// <summary>
        /// Occurs after a user resizes a UI element (e.g. an owner). <seealso cref="RowResizingHandler"/>
        /// </summary>
        /// <seealso cref="RowResizedEventArgs"/>
        /// <seealso cref="RowResizedHandler"/>
        public event RowResizedHandler RowResized
        {
            add { this.events.AddHandler(EVENTKEY_RowResized, value); }
            remove { this.events.RemoveHandler(EVENTKEY_RowResized, value); }
        }

        #endregion // RowResized

        #region Scroll

        /// <summary>
        /// Occurs when user scrolls using the scroll bar in the UltraTimelineView control.
        /// </summary>
        /// <seealso cref="ScrollEventArgs"/>
        /// <seealso cref="ScrollHandler"/>
        public event ScrollHandler Scroll
        {
            add { this.events.AddHandler(EVENTKEY_Scroll, value); }
            remove { this.events.RemoveHandler(EVENTKEY_Scroll, value); }
        }

        #endregion // Scroll

        #endregion // Events


        #region FireEvent

        /// <summary>
        /// Raises the event specified by the UI notification id with the specified arguments.
        /// </summary>
        /// <param name="notificationId">The id of the notification to raise.</param>
        /// <param name="args">The parameters that will be passed to the event.</param>
        public override void FireEvent(TimelineViewUINotification notificationId, EventArgs args)
        {
            // Null arguments never reach a handler. In a debug build they assert; in a release
            // build nothing is raised.
            if (null == args)
            {
                Debug.Fail("UIAction event being fired for no good reason.");
                return;
            }

            switch (notificationId)
            {
                // The column notifications have no handler storage here. They are routed to the
                // base class, which raises them.
                case TimelineViewUINotification.ColumnResizing:
                case TimelineViewUINotification.ColumnResized:
                case TimelineViewUINotification.ColumnAutoSizing:
                case TimelineViewUINotification.ColumnAutoSized:
                    base.FireEvent(notificationId, args);
                    break;
                case TimelineViewUINotification.KeyActionPerforming:
                    {
                        // The handler is read from the list at fire time, so subscribers added or
                        // removed up to this point are honoured. If nobody subscribed, the lookup
                        // yields null and nothing is raised.
                        KeyActionPerformingHandler handler = this.events[EVENTKEY_KeyActionPerforming] as KeyActionPerformingHandler;
                        if (null != handler)
                            handler(this.control, args as KeyActionPerformingEventArgs);
                        break;
                    }
                case TimelineViewUINotification.KeyActionPerformed:
                    {
                        KeyActionPerformedHandler handler = this.events[EVENTKEY_KeyActionPerformed] as KeyActionPerformedHandler;
                        if (null != handler)
                            handler(this.control, args as KeyActionPerformedEventArgs);
                        break;
                    }
                case TimelineViewUINotification.RowResizing:
                    {
                        RowResizingHandler handler = this.events[EVENTKEY_RowResizing] as RowResizingHandler;
                        if (null != handler)
                            handler(this.control, args as RowResizingEventArgs);
                        break;
                    }
                case TimelineViewUINotification.RowResized:
                    {
                        RowResizedHandler handler = this.events[EVENTKEY_RowResized] as RowResizedHandler;
                        if (null != handler)
                            handler(this.control, args as RowResizedEventArgs);
                        break;
                    }
                case TimelineViewUINotification.Scroll:
                    {
                        ScrollHandler handler = this.events[EVENTKEY_Scroll] as ScrollHandler;
                        if (null != handler)
                            handler(this.control, args as ScrollEventArgs);
                        break;
                    }
                // Notification ids not listed above are ignored without raising anything.
                default:
                    break;
            }
        }

        #endregion // FireEvent
    }
}
