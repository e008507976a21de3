/*
 * Keeps handlers for four column resize and auto-size notifications and passes each notification
 * to its matching handler. Subscribers attach through the four event accessors, which store
 * delegates in one shared EventHandlerList keyed by private static objects. FireEvent maps a
 * notification id to its key, casts the args to the matching event-args type and calls the handler
 * with the timeline control's Control as sender. Dispose disposes the list.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using Infragistics.Win.UIActionNotification;
using Infragistics.Win.UltraWinSchedule.TimelineView.UIActionNotification;

using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.Timeline.UIActionNotification
{
	internal class TimelineUIActionNotifierBase
	{
		#region Member variables

		private ITimelineControl timelineControl = null;
		/// <summary>
		/// Protected, so derived notifiers can keep handlers for further notifications in this same
		/// list.
		/// </summary>
		protected EventHandlerList events = new EventHandlerList();

		#endregion //Member variables

		internal TimelineUIActionNotifierBase(ITimelineControl timelineControl)
		{
			this.timelineControl = timelineControl;
		}

		#region Events

		/// <summary>
		/// Each key is a distinct object instance, and the list matches handlers by that reference,
		/// so an event's add and remove must use the same key.
		/// </summary>
		private static readonly object EVENTKEY_ColumnResizing = new object();
		private static readonly object EVENTKEY_ColumnResized = new object();

		private static readonly object EVENTKEY_ColumnAutoSizing = new object();
		private static readonly object EVENTKEY_ColumnAutoSized = new object();

		#region Activity Events

		public event ColumnResizingHandler ColumnResizing
		{
			add { this.events.AddHandler(EVENTKEY_ColumnResizing, value); }
			remove { this.events.RemoveHandler(EVENTKEY_ColumnResizing, value); }
		}

		public event ColumnResizedHandler ColumnResized
		{
			add { this.events.AddHandler(EVENTKEY_ColumnResized, value); }
			remove { this.events.RemoveHandler(EVENTKEY_ColumnResized, value); }
		}

		public event ColumnAutoSizingHandler ColumnAutoSizing
		{
			add { this.events.AddHandler(EVENTKEY_ColumnAutoSizing, value); }
			remove { this.events.RemoveHandler(EVENTKEY_ColumnAutoSizing, value); }
		}

		public event ColumnAutoSizedHandler ColumnAutoSized
		{
			add { this.events.AddHandler(EVENTKEY_ColumnAutoSized, value); }
			remove { this.events.RemoveHandler(EVENTKEY_ColumnAutoSized, value); }
		}

		#endregion //Activity Events


		#endregion //Events

		#region FireEvent

		public virtual void FireEvent(TimelineViewUINotification notificationId, EventArgs args)
		{
			// Null args end the call without invoking any handler.
			if (null == args)
			{
				Debug.Fail("UIAction event being fired for no good reason.");
				return;
			}

			switch (notificationId)
			{
				case TimelineViewUINotification.ColumnResizing:
					// The sender object passed into the delegate needs to be the timeline control.
					//
					ColumnResizingHandler handlerCRZ = this.events[EVENTKEY_ColumnResizing] as ColumnResizingHandler;
					if (null != handlerCRZ)
						handlerCRZ(this.timelineControl.Control, args as ColumnResizingEventArgs);
					return;

				case TimelineViewUINotification.ColumnResized:
					ColumnResizedHandler handlerCRD = this.events[EVENTKEY_ColumnResized] as ColumnResizedHandler;
					if (null != handlerCRD)
						handlerCRD(this.timelineControl.Control, args as ColumnResizedEventArgs);

					return;

				case TimelineViewUINotification.ColumnAutoSizing:
					ColumnAutoSizingHandler handlerCAS = this.events[EVENTKEY_ColumnAutoSizing] as ColumnAutoSizingHandler;
					if (null != handlerCAS)
						handlerCAS(this.timelineControl.Control, args as ColumnAutoSizingEventArgs);
					return;

				case TimelineViewUINotification.ColumnAutoSized:
					ColumnAutoSizedHandler handlerCAD = this.events[EVENTKEY_ColumnAutoSized] as ColumnAutoSizedHandler;
					if (null != handlerCAD)
						handlerCAD(this.timelineControl.Control, args as ColumnAutoSizedEventArgs);

					return;
			}

			// Every case returns, so this is reached only for ids with no case here, and no
			// handler is called for them.
			Debug.Fail("Unrecognized TimelineViewUINotification constant");
		}

		#endregion //FireEvent

		#region Dispose
		public void Dispose()
		{
			this.events.Dispose();
		}
		#endregion //Dispose
	}
}
