using System;
using System.ComponentModel;

namespace Infragistics.Win.UIActionNotification
{
	// The event arguments of the notifications that the schedule views (058) raise for what the user did.

	/// <summary>Event arguments that carry the action which led to the event.</summary>
	public class UIActionEventArgs : EventArgs, IUIActionEventArgs
	{
		private readonly UIAction action;

		public UIActionEventArgs(UIAction action)
		{
			this.action = action;
		}

		/// <summary>The action that led to the event.</summary>
		public UIAction Action
		{
			get { return this.action; }
		}
	}

	/// <summary>Event arguments, cancelable by a handler, that carry the action which led to the event.</summary>
	public class UIActionCancelableEventArgs : CancelEventArgs, IUIActionEventArgs
	{
		private readonly UIAction action;

		public UIActionCancelableEventArgs(UIAction action)
		{
			this.action = action;
		}

		/// <summary>The action that led to the event.</summary>
		public UIAction Action
		{
			get { return this.action; }
		}
	}
}
