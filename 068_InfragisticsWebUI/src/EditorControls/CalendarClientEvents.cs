using System;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Persistence;
using System.Drawing.Design;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// A class which defines the client events for the WebMonthCalendar control.
    /// </summary>
    public class CalendarClientEvents : ClientEventsBase
    {
        #region Constructor
        /// <summary>
        /// The constructor overloaded
        /// </summary>
        /// <param name="owner">The owner of the collection</param>
        /// <param name="trackViewState">The ViewState tracking flag.</param>
        protected internal CalendarClientEvents(WebMonthCalendar owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            // Each name's position in _namesLocal is its ID minus 3, so KeyDown at index 8 is
            // KeyDownID 11. Reordering the array or the ID constants makes a property read or
            // write another event's handler name.
            this.AddNames(_namesLocal);
        }
        #endregion

        #region Private data members

        /// <summary>
        /// The order here must match the ID constants below, VisibleMonthChangingID 3 through
        /// ListAnimationStoppedID 18. A new event needs its name added at the matching position.
        /// </summary>
        private static string[] _namesLocal = new string[] { "VisibleMonthChanging", "VisibleMonthChanged", "SelectionChanging", "SelectionChanged", "RenderDay", "MouseDown", "MouseOver", "MouseOut", "KeyDown", "Focus", "Blur", "ListOpening", "ListOpened", "ListClosing", "ListClosed", "ListAnimationStopped" };
        /// <summary>
        /// Must equal the length of _namesLocal and the number of ID constants from 3 to 18, which
        /// is 16.
        /// </summary>
        private const int NumberOfPropertiesLocal = 16;
        /// <summary>
        /// Local IDs start at 3 and run without gaps, so each one lines up with its name's position
        /// in _namesLocal plus 3.
        /// </summary>
        private const int VisibleMonthChangingID = 3;
        private const int VisibleMonthChangedID = 4;
        private const int SelectionChangingID = 5;
        private const int SelectionChangedID = 6;
        private const int RenderDayID = 7;
        private const int MouseDownID = 8;
        private const int MouseOverID = 9;
        private const int MouseOutID = 10;
        private const int KeyDownID = 11;
        private const int FocusID = 12;
        private const int BlurID = 13;
        private const int ListOpeningID = 14;
        private const int ListOpenedID = 15;
        private const int ListClosingID = 16;
        private const int ListClosedID = 17;
        private const int ListAnimationStoppedID = 18;
        /// <summary>
        /// The number of properties.
        /// </summary>
        protected const int NumberOfProperties = 19;

        #endregion

		#region Properties

		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called before the visible month is changed on client.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangingEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanging")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string VisibleMonthChanging
		{
			get
			{
				// An unset handler is expected to read as the empty string, which matches
				// DefaultValue("") so the designer leaves it out of the markup.
				return GetProperty(VisibleMonthChangingID);
			}
			set
			{
                // The value is stored by ID rather than by name, so the ID constant, not the
                // property name, decides which client event it drives.
                SetProperty(VisibleMonthChangingID, value);
			}
		}		

		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called after the visible month has been changed on client.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangedEventArgs")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanged")]
		public string VisibleMonthChanged
		{
			get
			{
				return GetProperty(VisibleMonthChangedID);
			}
			set
			{
                SetProperty(VisibleMonthChangedID, value);
			}
		}		

		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called before the selection has been changed on client.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangingEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanging")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string SelectionChanging
		{
			get
			{
				return GetProperty(SelectionChangingID);
			}
			set
			{
                SetProperty(SelectionChangingID, value);
			}
		}		

		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called after the selection has been changed on client.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangedEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanged")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string SelectionChanged
		{
			get
			{
				return GetProperty(SelectionChangedID);
			}
			set
			{
                SetProperty(SelectionChangedID, value);
			}
		}		
		
		/// <summary>
		/// A named string which represents the fully qualified name of a function 
		/// that will be called during day rendering.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarRenderDayEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_RenderDay")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string RenderDay
		{
			get
			{
				return GetProperty(RenderDayID);
			}
			set
			{
                SetProperty(RenderDayID, value);
			}
		}		

		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called after the calendar has gained focus.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_Focus")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string Focus
		{
			get
			{
				return GetProperty(FocusID);
			}
			set
			{
                SetProperty(FocusID, value);
			}
		}		
		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called after the calendar has lost focus.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_Blur")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string Blur
		{
			get
			{
				return GetProperty(BlurID);
			}
			set
			{
                SetProperty(BlurID, value);
			}
		}		

		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called when a key has been pressed on client.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_KeyDown")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string KeyDown
		{
			get
			{
				return GetProperty(KeyDownID);
			}
			set
			{
                SetProperty(KeyDownID, value);
			}
		}		

		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called when the client object has been mousedown.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_MouseDown")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string MouseDown
		{
			get
			{
				return GetProperty(MouseDownID);
			}
			set
			{
                SetProperty(MouseDownID, value);
			}
		}		

		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called after the mouse has entered the client object.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_MouseOver")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string MouseOver
		{
			get
			{
				return GetProperty(MouseOverID);
			}
			set
			{
                SetProperty(MouseOverID, value);
			}
		}		
		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called after the mouse has left the client object.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_MouseOut")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string MouseOut
		{
			get
			{
				return GetProperty(MouseOutID);
			}
			set
			{
                SetProperty(MouseOutID, value);
			}
		}
		
		/// <summary>
		/// A named string which represents the name of a custom client-side function  
		/// raised invoked before a menu is about to expand.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpeningEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_ListOpening")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string ListOpening
		{
			get
			{
				return GetProperty(ListOpeningID);
			}
			set
			{
                SetProperty(ListOpeningID, value);
			}
		}		
		
		/// <summary>
		/// A named string which represents the name of a custom client-side function  
		/// raised invoked after a menu has expanded.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpenedEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_ListOpened")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string ListOpened
		{
			get
			{
				return GetProperty(ListOpenedID);
			}
			set
			{
                SetProperty(ListOpenedID, value);
			}
		}		
		
		/// <summary>
		/// A named string which represents the name of a custom client-side function  
		/// raised invoked before a menu is about to be hidden.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_ListClosing")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string ListClosing
		{
			get
			{
				return GetProperty(ListClosingID);
			}
			set
			{
                SetProperty(ListClosingID, value);
			}
		}		
		
		/// <summary>
		/// A named string which represents the name of a custom client-side function  
		/// raised invoked after a menu has hidden.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_ListClosed")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string ListClosed
		{
			get
			{
				return GetProperty(ListClosedID);
			}
			set
			{
                SetProperty(ListClosedID, value);
			}
		}		
		
		/// <summary>
		/// A named string which represents the fully qualified name of a function that will be called after the expand/collapse animation ends on client.
		/// </summary>
		[Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListAnimationStoppedEventArgs")]
		[Framework.SwitchToDesignView( true )]
		[LocalizedDescription("LD_CalendarClientEvents_ListAnimationStopped")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, "
				+ "Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string ListAnimationStopped
		{
			get
			{
				return GetProperty(ListAnimationStoppedID);
			}
			set
			{
                SetProperty(ListAnimationStoppedID, value);
			}
		}		
		
		#endregion //Properties
        
        #region Properties overriden

		/// <summary>
		/// Determines the associated auto postback flag to this client event. 
		/// One client event might be associated to one auto postback flag.
		/// Override this property to set the proper associated auto postback flag.
		/// <seealso cref="ClientEventsBase.PostBackAction"/>
		/// <seealso cref="Infragistics.Web.UI.Framework.AutoPostBackFlag"/>
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only the two "changed" events can trigger an automatic postback. Every other event,
			// including the cancellable "changing" ones, always returns Off whatever flags the
			// owner sets.
			switch( indexOfClientEventName )
			{
				// The case labels are the ID constants, so indexOfClientEventName is compared
				// against the same numbering as _namesLocal plus 3.
				case SelectionChangedID:
					// The cast relies on the owner being a WebMonthCalendar. The constructor
					// accepts only that type.
					return ((WebMonthCalendar)Owner).AutoPostBackFlags.SelectionChanged;
				case VisibleMonthChangedID:
					return ((WebMonthCalendar)Owner).AutoPostBackFlags.VisibleMonthChanged;
				// Events with no flag of their own, such as SelectionChanging or MouseDown, run
				// only on the client.
				default:
					return AutoPostBackFlag.Off;
			}
		}

		#endregion		
    }
}
