/*
 * Exposes the client-side event handlers of a WebMonthCalendar as string properties, each kept by
 * the base class under an integer slot from 3 to 18. Every property getter and setter forwards to
 * GetProperty or SetProperty with its own slot constant. The constructor registers the event names
 * from _namesLocal, whose order follows the slots. PostBackAction maps a slot to the calendar's
 * auto-postback setting: it asks the owner only for SelectionChanged and VisibleMonthChanged, and
 * returns Off for every other slot.
 */
#region Using directives

using System;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.ListControls;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.Design;
using System.Drawing.Design;

#endregion // Using directives

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// NumberOfProperties is 19, which is the 16 local slots plus the three indices 0 to 2 that the
    /// local numbering starts after: 3 + 16 = 19.
    /// </summary>
    public class CalendarClientEvents : ClientEventsBase
    {
    #region Members

		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int VisibleMonthChangingID = 3;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int VisibleMonthChangedID = 4;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int SelectionChangingID = 5;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int SelectionChangedID = 6;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int RenderDayID = 7;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int MouseDownID = 8;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int MouseOverID = 9;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int MouseOutID = 10;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int KeyDownID = 11;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int FocusID = 12;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int BlurID = 13;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int ListOpeningID = 14;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int ListOpenedID = 15;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int ListClosingID = 16;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int ListClosedID = 17;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int ListAnimationStoppedID = 18;
		/// <summary>
		/// Local - properties in this class
		/// </summary>
		private const int NumberOfPropertiesLocal = 16;

		/// <summary>
		/// Total number of the properties
		/// </summary>
        protected const int NumberOfProperties = 19;

	#endregion // Members

	#region Constructor

		/// <summary>
		/// PostBackAction later casts Owner back with "as WebMonthCalendar", so the owner passed
		/// here is of the type that cast expects.
		/// </summary>
		protected internal CalendarClientEvents(WebMonthCalendar owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// _namesLocal is static, so its initializer has already run when this instance
			// constructor executes, even though the field is declared at the end of the class.
			// Adding an event means adding a constant, a property and a name at the matching
			// position, and raising both counts.
			AddNames(_namesLocal);
		}

	#endregion // Constructor

	#region Properties

		/// <summary>
		/// Slot 3. The attributes give the designer the client handler signature: sender is the
		/// WebMonthCalendar and eventArgs is VisibleMonthChangingEventArgs. DefaultValue of empty
		/// tells the designer that an empty string counts as unset.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanging")]		
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs","Infragistics.Web.UI.VisibleMonthChangingEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string VisibleMonthChanging
		{
			// Reads whatever string the base class holds for slot 3.
			get
			{					
				return GetProperty(VisibleMonthChangingID);
			}
			set
			{					
				// Stores the handler under slot 3. PostBackAction has no case for 3, so setting
				// this handler never turns on a postback by itself.
				SetProperty(VisibleMonthChangingID, value);
			}
		}



		/// <summary>
		/// Slot 4. Unlike its Changing counterpart, this slot is matched in PostBackAction, which
		/// reads AutoPostBackFlags.VisibleMonthChanged for it.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanged")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangedEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string VisibleMonthChanged
		{
			get
			{					
				return GetProperty(VisibleMonthChangedID);
			}
			set
			{					
				// Setting the handler text here does not change the postback behaviour, which
				// comes only from the owner's flag.
				SetProperty(VisibleMonthChangedID, value);
			}
		}


		/// <summary>
		/// Slot 5, the selection event that precedes SelectionChanged. It carries
		/// CalendarSelectionChangingEventArgs and always gets Off from PostBackAction.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanging")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangingEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 6, the other slot that PostBackAction resolves through the owner, using
		/// AutoPostBackFlags.SelectionChanged.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanged")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangedEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 7, with CalendarRenderDayEventArgs. PostBackAction has no case for it, so it yields
		/// Off.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_RenderDay")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarRenderDayEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 12. It takes the plain EventArgs type, as Blur, MouseOver and MouseOut also do.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_Focus")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 13, which pairs with Focus at slot 12 and has the same plain EventArgs signature.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_Blur")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 11. It declares CancelEventArgs, the same arguments type as MouseDown.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_KeyDown")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 8, the first of the three mouse slots 8 to 10. It is the only one of them declared
		/// with CancelEventArgs.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_MouseDown")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 9, with plain EventArgs.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_MouseOver")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 10, the last mouse slot, which is followed in _namesLocal by KeyDown at slot 11.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_MouseOut")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 14, the first of the five list slots 14 to 18, with CalendarListOpeningEventArgs.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_ListOpening")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs","Infragistics.Web.UI.CalendarListOpeningEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 15, with CalendarListOpenedEventArgs.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_ListOpened")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs","Infragistics.Web.UI.CalendarListOpenedEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 16. It declares CalendarListCloseEventArgs, the same type as ListClosed at slot 17.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_ListClosing")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs","Infragistics.Web.UI.CalendarListCloseEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 17, sharing its arguments type with ListClosing.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_ListClosed")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs","Infragistics.Web.UI.CalendarListCloseEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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
		/// Slot 18, the highest local slot, which pairs with the final entry of _namesLocal.
		/// </summary>
		[LocalizedDescription("LD_CalendarClientEvents_ListAnimationStopped")]
        [Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListAnimationStoppedEventArgs")]
		[Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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

		#endregion // Properties
		#region Methods

        /// <summary>
        /// Takes a slot number and returns the postback setting for that event. For example, 6
        /// returns the owner's SelectionChanged flag, 4 returns its VisibleMonthChanged flag, and 7
        /// (RenderDay) or any other value falls through to Off.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // The case labels are slot constants, so the argument must be a slot number, not a
            // position in _namesLocal. Position 3 in the array is SelectionChanged, but 3 here
            // means VisibleMonthChanging and yields Off.
            switch (indexOfClientEventName)
            {
    
            case SelectionChangedID:
                // The flag is read from the owner on each call, so a later change to
                // AutoPostBackFlags takes effect without touching this object. The "as" cast gives
                // null for an owner of another type, and this member access would then throw.
                return (Owner as WebMonthCalendar).AutoPostBackFlags.SelectionChanged;

            case VisibleMonthChangedID:
                // This works like the selection case, but for the month-changed slot 4.
                return (Owner as WebMonthCalendar).AutoPostBackFlags.VisibleMonthChanged;

            }
            // Every slot without a case gets Off. That covers the Changing slots, RenderDay, and
            // the mouse, keyboard, focus and list slots.
            return AutoPostBackFlag.Off;
        }

        /// <summary>
        /// Sixteen names, which matches NumberOfPropertiesLocal. Entry i pairs with slot i + 3:
        /// entry 0, VisibleMonthChanging, goes with slot 3, and entry 15, ListAnimationStopped,
        /// goes with slot 18.
        /// </summary>
        private static string[] _namesLocal =
        {
			"VisibleMonthChanging", "VisibleMonthChanged", "SelectionChanging", "SelectionChanged", "RenderDay", 
			"MouseDown", "MouseOver", "MouseOut", "KeyDown", "Focus", "Blur", "ListOpening", "ListOpened", 
			"ListClosing", "ListClosed", "ListAnimationStopped"
        };

        #endregion // Methods

		
    }
}
