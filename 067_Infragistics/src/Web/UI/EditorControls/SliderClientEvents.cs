using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;

namespace Infragistics.Web.UI.EditorControls
{
    public class SliderClientEvents : ClientEventsBase
    {
		/// <summary>
		/// Each name's position in this list must match its ID constant below, offset by the first
		/// local ID. ButtonMouseDown is first and pairs with ID 3, and Loaded is 21st and pairs
		/// with ID 23. Reordering or inserting a name without shifting the constants the same way
		/// maps a handler to the wrong client event.
		/// </summary>
		private static string[] _namesLocal = new string[]
			{
				"ButtonMouseDown",
				"ButtonMouseOut",
				"ButtonMouseOver",
				"ThumbMouseDown",
				"ThumbMouseOut",
				"ThumbMouseOver",
				"ValueChanging",
				"ValueChanged",
				"TrackMouseDown",
				"TrackDoubleClick",
				"MarginMouseDown",
				"MarginDoubleClick",
				"TickmarkMouseDown",
				"TickmarkDoubleClick",
				"TickmarkLabelMouseDown",
				"TickmarkLabelDoubleClick",
				"Focus",
				"Blur",
				"KeyDown",
				"FormatValueLabel",
				"Loaded"
			};

        // The following constants increment by 1, starting from the last constant of ClientEventsBase (which finishes with the id 2)
        private const int ButtonMouseDownID = 3;
        /// <summary>
        /// Each ID is the previous one plus one, so the IDs stay contiguous and follow the order of
        /// the name list. A new event must be added at the same position both here and in the list,
        /// and every later ID then moves up by one.
        /// </summary>
        private const int ButtonMouseOutID = ButtonMouseDownID + 1;
        private const int ButtonMouseOverID = ButtonMouseOutID + 1;
        private const int ThumbMouseDownID = ButtonMouseOverID + 1;
        private const int ThumbMouseOutID = ThumbMouseDownID + 1;
        private const int ThumbMouseOverID = ThumbMouseOutID + 1;
        private const int ValueChangingID = ThumbMouseOverID + 1;
        private const int ValueChangedID = ValueChangingID + 1;
        private const int TrackMouseDownID = ValueChangedID + 1;
        private const int TrackDoubleClickID = TrackMouseDownID + 1;
        private const int MarginMouseDownID = TrackDoubleClickID + 1;
        private const int MarginDoubleClickID = MarginMouseDownID + 1;
        private const int TickmarkMouseDownID = MarginDoubleClickID + 1;
        private const int TickmarkDoubleClickID = TickmarkMouseDownID + 1;
        private const int TickmarkLabelMouseDownID = TickmarkDoubleClickID + 1;
        private const int TickmarkLabelDoubleClickID = TickmarkLabelMouseDownID + 1;
        private const int FocusID = TickmarkLabelDoubleClickID + 1;
        private const int BlurID = FocusID + 1;
        private const int KeyDownID = BlurID + 1;
        private const int FormatValueLabelID = KeyDownID + 1;
		private const int LoadedID = FormatValueLabelID + 1;
		/// <summary>
		/// This counts the local IDs from the first one after the inherited block through LoadedID.
		/// If the inherited count is 3 (IDs 0 to 2), this gives 23 - 3 + 1 = 21, one slot per entry
		/// in the name list. If the inherited count changes without moving ButtonMouseDownID, this
		/// count no longer matches the list.
		/// </summary>
		private const int NumberOfPropertiesLocal = LoadedID - ClientEventsBase.NumberOfProperties + 1;

		/// <summary>
		/// The number of non-inherited properties used by this object
		/// </summary>
		protected new const int NumberOfProperties = ClientEventsBase.NumberOfProperties + NumberOfPropertiesLocal;

        /// <summary>
        /// The owner must be a WebSlider, because PostBackAction casts Owner to that type when it
        /// reads the postback flags.
        /// </summary>
        protected internal SliderClientEvents(WebSlider owner, bool trackViewState) : base(owner, trackViewState)
        {
			// The local names are appended after the inherited ones, so the name index and the
			// property IDs stay aligned.
			AddNames(_namesLocal);
        }

		//Local Properties

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: ButtonMouseDown).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is pressed while the mouse pointer is located over one of the buttons.
		/// The event returns the slider and its associated event arguments. These arguments give reference to which button is active.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderButtonMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ButtonMouseDown
		{
			get
			{
				// Reads the handler stored under this ID from the base store, not from a field of
				// this class.
				return GetProperty(ButtonMouseDownID);
			}
			set
			{
				// The value is stored by ID, so this setter and its getter must use the same
				// constant.
				SetProperty(ButtonMouseDownID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: ButtonMouseOut).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the mouse pointer moves outside of the element that is above or below the thumb of the slider.
		/// The event returns the slider and its associated event arguments. These arguments give reference to which button is active.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderButtonMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ButtonMouseOut
		{
			get
			{
				// Reads and writes under ButtonMouseOutID, the slot directly after
				// ButtonMouseDown.
				return GetProperty(ButtonMouseOutID);
			}
			set
			{
				SetProperty(ButtonMouseOutID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: ButtonMouseOver).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the mouse pointer moves over the element that is above or below the thumb of the slider.
		/// The event returns the slider and its associated event arguments. These arguments give reference to which button is active.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderButtonMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ButtonMouseOver
		{
			get
			{
				return GetProperty(ButtonMouseOverID);
			}
			set
			{
				SetProperty(ButtonMouseOverID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: ThumbMouseDown).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is pressed while the mouse pointer is located over the thumb elemnt in the slider.
		/// The event returns the slider and its associated event arguments.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderThumbMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ThumbMouseDown
		{
			get
			{
				// Thumb events use their own IDs, separate from the button IDs, so their handlers
				// are stored independently.
				return GetProperty(ThumbMouseDownID);
			}
			set
			{
				SetProperty(ThumbMouseDownID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: ThumbMouseOut).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the mouse pointer moves outside of the element the thumb.
		/// The event returns the slider and its associated event arguments.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderThumbMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ThumbMouseOut
		{
			get
			{
				return GetProperty(ThumbMouseOutID);
			}
			set
			{
				SetProperty(ThumbMouseOutID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: ThumbMouseOver).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the mouse pointer moves over the element element that contains the thumb of the slider.
		/// The event returns the slider and its associated event arguments.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderThumbMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ThumbMouseOver
		{
			get
			{
				return GetProperty(ThumbMouseOverID);
			}
			set
			{
				SetProperty(ThumbMouseOverID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: ValueChanging).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the value of the slider is has changed but has not been commited. This event is fired before the ValueChanged event.
		/// The event returns the slider and its associated event arguments. Cancelling the event will prevent and ValueChanged event being fired 
		/// and will prevent the state of the slider's thumb being updated. Programmatic initiation of the ValueChanging event will result in it being fired.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderValueChangingEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueChanging
		{
			get
			{
				// ValueChanging has its own slot, so setting it never changes the ValueChanged
				// handler or its postback behaviour.
				return GetProperty(ValueChangingID);
			}
			set
			{
				SetProperty(ValueChangingID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: ValueChanged).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the value of the slider has changed but has not been commited.
		/// The event returns the slider and its associated event arguments. Cancelling the event will prevent the state of the slider's thumb from being updated.
		/// Programmatic initiation of the ValueChanged event will result in it being fired.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderValueChangedEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueChanged
		{
			get
			{
				// This is the only event whose ID is matched in PostBackAction, so it is the only
				// one that can lead to a server postback.
				return GetProperty(ValueChangedID);
			}
			set
			{
				SetProperty(ValueChangedID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: TrackMouseDown).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is pressed while the mouse pointer is located over the track element of the slider.
		/// The event returns the slider and its associated event arguments.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderTrackMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TrackMouseDown
		{
			get
			{
				return GetProperty(TrackMouseDownID);
			}
			set
			{
				SetProperty(TrackMouseDownID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: TrackDoubleClick).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is double clicked while the mouse pointer is located over the track element of the slider.
		/// The event returns the slider and its associated event arguments.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderTrackMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TrackDoubleClick
		{
			get
			{
				return GetProperty(TrackDoubleClickID);
			}
			set
			{
				SetProperty(TrackDoubleClickID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: MarginMouseDown).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is pressed while the mouse pointer is located over the margin element of the slider.
		/// The event returns the slider and its associated event arguments.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderButtonMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string MarginMouseDown
		{
			get
			{
				// The margin events reuse the button event argument type in their attributes, but
				// they still have their own IDs and slots.
				return GetProperty(MarginMouseDownID);
			}
			set
			{
				SetProperty(MarginMouseDownID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: MarginDoubleClick).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is double clicked while the mouse pointer is located over the margin element of the slider.
		/// The event returns the slider and its associated event arguments.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderButtonMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string MarginDoubleClick
		{
			get
			{
				return GetProperty(MarginDoubleClickID);
			}
			set
			{
				SetProperty(MarginDoubleClickID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: TickmarkMouseDown).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is pressed while the mouse pointer is located over one of the element the tickmarks in the slider.
		/// The event returns the slider and its associated event arguments. These arguments give reference to which button is active.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderTickmarkMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TickmarkMouseDown
		{
			get
			{
				return GetProperty(TickmarkMouseDownID);
			}
			set
			{
				SetProperty(TickmarkMouseDownID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: TickmarkDoubleClick).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is double clicked while the mouse pointer is located over one of the element the tickmarks in the slider.
		/// The event returns the slider and its associated event arguments. These arguments give reference to which button is active.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderTickmarkMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TickmarkDoubleClick
		{
			get
			{
				return GetProperty(TickmarkDoubleClickID);
			}
			set
			{
				SetProperty(TickmarkDoubleClickID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: TickmarkLabelMouseDown).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is pressed while the mouse pointer is located over one of the elements containing the 
		/// tickmark labels in the slider. The event returns the slider and its associated event arguments. These arguments give reference to 
		/// which wrapper of the label is active.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderTickmarkMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TickmarkLabelMouseDown
		{
			get
			{
				return GetProperty(TickmarkLabelMouseDownID);
			}
			set
			{
				SetProperty(TickmarkLabelMouseDownID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: TickmarkLabelDoubleClick).
		/// </summary>
		/// <value>
		/// <p class="body">
		/// The event is fired when the left mouse button is double clicked while the mouse pointer is located over one of the elements containing the 
		/// tickmark labels in the slider. The event returns the slider and its associated event arguments. These arguments give reference to 
		/// which wrapper of the label is active.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderTickmarkMouseEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string TickmarkLabelDoubleClick
		{
			get
			{
				return GetProperty(TickmarkLabelDoubleClickID);
			}
			set
			{
				SetProperty(TickmarkLabelDoubleClickID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: KeyDown).
		/// </summary>
		/// <value>
		/// The event is fired when the a key is pressed while the mouse pointer is over the slider element (not the thumb). 
		/// The event returns the slider and its associated event arguments.
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.EventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string KeyDown
		{
			get
			{
				// KeyDownID follows BlurID even though this property is declared after the
				// tickmark label events. Storage follows the ID, not the order of declaration.
				return GetProperty(KeyDownID);
			}
			set
			{
				SetProperty(KeyDownID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: Focus).
		/// </summary>
		/// <value>
		/// The event is fired when the slider's thumb gets the focus or one of the buttons gets the focus.
		/// The event returns the slider and its associated event arguments.
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.EventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_Focus")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string Focus
		{
			get
			{
				// FocusID comes before BlurID and KeyDownID, matching the order of Focus, Blur and
				// KeyDown in the name list.
				return GetProperty(FocusID);
			}
			set
			{
				SetProperty(FocusID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: Blur).
		/// </summary>
		/// <value>
		/// The event is fired when the slider's thumb or one of the buttons loses the focus.
		/// The event returns the slider and its associated event arguments.
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.EventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_Blur")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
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
		/// Gets/sets the property that is a string or string type name of a function (Value: FormatValueLabel).
		/// </summary>
		/// <value>(Value: FormatValueLabel)
		/// <p class="body">
		/// The event is fired as part of the process of making a label for the value indicator.
		/// The event returns the slider and its associated event arguments. The event arguments contains the value so that the client developer can
		/// create a label based on the value rather than the value being used as the actual label.
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.SliderFormatValueLabelEventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string FormatValueLabel
		{
			get
			{
				// FormatValueLabelID is the second to last ID, so LoadedID is the only one after
				// it.
				return GetProperty(FormatValueLabelID);
			}
			set
			{
				SetProperty(FormatValueLabelID, value);
			}
		}

		/// <summary>
		/// Gets/sets the property that is a string or string type name of a function (Value: Loaded).
		/// </summary>
		/// <value> Value: Loaded
		/// <p class="body">
		/// This event is fired when the slider has completely initialized its client side.  The event returns the slider and its associated event arguments.
		/// The Slider will be fully initialized at this point and it is safe to perform operations that require access to the Slider's properties etc.  
		/// </p>
		/// </value>
		/// <returns><i>String (Javascript Function)</i></returns>
		/// <seealso cref="T:Infragistics.Web.UI.EventArgs"/>
		[LocalizedDescription("LD_SliderClientEvents_P_Loaded")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		public string Loaded
		{
			get
			{
				// LoadedID is the highest local ID, and NumberOfPropertiesLocal is computed from
				// it. A new event added after Loaded must therefore become the new basis of that
				// count.
				return GetProperty(LoadedID);
			}
			set
			{
				SetProperty(LoadedID, value);
			}
		}

		/// <summary>
		/// Decides, for each client event index, whether a server postback follows. The index is
		/// the same ID used in GetProperty and SetProperty.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only ValueChanged is matched here. Any other index, including inherited ones and
			// unknown values, falls through to Off.
			switch ( indexOfClientEventName )
			{
				case ValueChangedID	:
					// The flag is read from the owning slider's AutoPostBackFlags each time, so
					// changes made there take effect without resetting this object.
					return ( (WebSlider)Owner ).AutoPostBackFlags.ValueChanged;
			}

			// Every event other than ValueChanged never requests a postback from here.
			return AutoPostBackFlag.Off;
		}
    }
}
