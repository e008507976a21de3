using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Contains the configurable client events for the DatePicker.
	/// </summary>
	public class DatePickerClientEvents : TextEditorClientEvents
	{
		#region fields

		/// <summary>
		/// These IDs continue right after the text editor's last ID, 17, and must follow the order
		/// of _namesLocal below.
		/// </summary>
		private const int CalendarOpeningID = 18;
		private const int CalendarOpenedID = 19;
		private const int CalendarClosedID = 20;
		private const int CalendarAnimationStoppedID = 21;

		/// <summary>
		/// This equals the length of _namesLocal.
		/// </summary>
		private const int NumberOfPropertiesLocal = 4;
		/// <summary>
		/// The total number of client-side events.
		/// </summary>
		protected new const int NumberOfProperties = 22;//client events only + ems names

		private static string[] _namesLocal = new string[]{ "CalendarOpening",
					"CalendarOpened",
					"CalendarClosed",
					"CalendarAnimationStopped"};

		#endregion //Private Fields

		#region Constructor

		/// <summary>
		/// Constructor for the class.
		/// </summary>
		/// <param name="owner">The associated WebDatePicker control.</param>
		/// <param name="trackViewState">Whether tracking the ViewState is on or off.</param>
		protected internal DatePickerClientEvents(WebDatePicker owner, bool trackViewState) : base(owner, trackViewState)
		{
			// This runs after the base constructor has added its fifteen names, so these four
			// names come next, matching IDs 18 to 21.
			this.AddNames(_namesLocal);
		}
		#endregion //Constructor

		#region Public Properties

		#region CalendarOpening

		/// <summary>
		/// The client-side event that fires when a drop down calendar is about to display.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// This event is cancellable and if canceled will stop the calendar from opening. 
		/// </p>
		/// </remarks>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", 
			"eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarOpening")]
		public string CalendarOpening
		{
			get
			{
				return this.GetProperty( CalendarOpeningID );
			}
			set
			{
				this.SetProperty( CalendarOpeningID, value );
			}
		}

		#endregion //CalendarOpening

		#region CalendarOpened
		/// <summary>
		/// The client-side event that fires after a drop down calendar was displayed and its show animation completed.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// If after this event fires something modifies the position of the drop down calendar the parts of it may become detached and/ or the open effect may malfunction. 
		/// </p>
		/// </remarks>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", 
			"eventArgs", "Infragistics.Web.UI.EventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarOpened")]
		public string CalendarOpened
		{
			get
			{
				return this.GetProperty( CalendarOpenedID );
			}
			set
			{
				this.SetProperty( CalendarOpenedID, value );
			}
		}

		#endregion //CalendarOpened

		#region CalendarClosed
		/// <summary>
		/// The client-side event that fires when a drop down calendar completed closing.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", 
			"eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarClosed")]
		public string CalendarClosed
		{
			get
			{
				return this.GetProperty( CalendarClosedID );
			}
			set
			{
				this.SetProperty( CalendarClosedID, value );
			}
		}
		#endregion //CalendarClosed

		#region CalendarAnimationStopped

		/// <summary>
		/// The client-side event that fires when the animation for showing or hiding of the drop down calendar completed.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", 
			"eventArgs", "Infragistics.Web.UI.DatePickerAnimationStoppedEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_DatePickerClientEvents_CalendarAnimationStopped")]
		public string CalendarAnimationStopped
		{
			get
			{
				return this.GetProperty( CalendarAnimationStoppedID );
			}
			set
			{
				this.SetProperty( CalendarAnimationStoppedID, value );
			}
		}
		#endregion //CalendarAnimationStopped

		#endregion //Public Properties
	}
}
