using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework;
using System.Drawing.Design;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// This class defines a collection of WebSlider client side events
	/// </summary>
	public class SliderClientEvents : ClientEventsBase
	{
		#region Globals

		/// <summary>
		/// IDs start at 3 because the base class uses the slots before this one. NumberOfProperties
		/// (24) minus NumberOfPropertiesLocal (21) leaves 3. Each ID N here pairs with
		/// _namesLocal[N - 3]; for example, ButtonMouseDownID 3 maps to "ButtonMouseDown" at index
		/// 0.
		/// </summary>
		private const int ButtonMouseDownID = 3;

        private const int ButtonMouseOutID = 4;

        private const int ButtonMouseOverID = 5;

        private const int ThumbMouseDownID = 6;

        private const int ThumbMouseOutID = 7;

        private const int ThumbMouseOverID = 8;
        
        /// <summary>
        /// The IDs must stay consecutive and in the same order as the strings in _namesLocal.
        /// Reordering either one alone makes a property read or write another event's handler name,
        /// and it also moves which ID PostBackAction checks.
        /// </summary>
        private const int ValueChangingID = 9;
        
        /// <summary>
        /// This is the only ID that PostBackAction treats specially. Renumbering it changes which
        /// event can trigger a postback.
        /// </summary>
        private const int ValueChangedID = 10;
        
        private const int TrackMouseDownID = 11;

        private const int TrackDoubleClickID = 12;

        private const int MarginMouseDownID = 13;

        private const int MarginDoubleClickID = 14;

        private const int TickmarkMouseDownID = 15;

        private const int TickmarkDoubleClickID = 16;

        private const int TickmarkLabelMouseDownID = 17;

        private const int TickmarkLabelDoubleClickID = 18;

        /// <summary>
        /// Focus and Blur come before KeyDown in the ID order, even though their properties are
        /// declared after KeyDown. The ID order, not the declaration order, is what has to match
        /// _namesLocal.
        /// </summary>
        private const int FocusID = 19;

        private const int BlurID = 20;

        private const int KeyDownID = 21;

        /// <summary>
        /// FormatValueLabel sits between KeyDown and Loaded both here and in _namesLocal. Keep the
        /// two orders identical if either one is edited.
        /// </summary>
        private const int FormatValueLabelID = 22;

        /// <summary>
        /// The highest ID, 23, equals NumberOfProperties - 1, so the combined array of 24 slots
        /// ends here. A new event would take ID 24 and require NumberOfProperties to become 25.
        /// </summary>
        private const int LoadedID = 23;

		/// <summary>
		/// Count of events declared here. It must equal both the number of ID constants above and
		/// the length of _namesLocal; today that is 21 in each. Adding an event means raising this
		/// value, NumberOfProperties, the name list and a new ID together.
		/// </summary>
		private new const int NumberOfPropertiesLocal = 21;

		// this class' number of properties and the number 
		// of properties from the parent class. We need 
		// to know where to end the overall array.
		protected new const int NumberOfProperties = 24;

		// PERF: string array instead of collection of StateBags
		private static string[] _namesLocal = new string[] {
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

		#endregion 

		#region Constructor

		/// <summary>
		/// Constructs a new SliderClientEvents object.
		/// </summary>
		/// <param name="owner">
		/// The WebSlider that instantiated this object
		/// </param>
		/// <param name="trackViewState">
		/// A boolean indicating whether ViewState of the 
		/// WebSlider's SliderClientEvents should be tracked.
		/// </param>
		protected internal SliderClientEvents( WebSlider owner, bool trackViewState )
			: base( owner, trackViewState )
		{
			// Registers the 21 local event names after those already added by the base
			// constructor. This is why their positions line up with IDs 3 through 23. It runs once
			// per instance, and the names come from the shared static array, not a copy made per
			// slider.
			AddNames( _namesLocal );
		}

		#endregion

		#region Properties

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the user has clicked the mouse down on a button.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderButtonMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ButtonMouseDown {
            get {
                // Each getter reads the slot for its own ID. If no handler has been assigned, the
                // designer treats "" as the default, so an unset event and an empty name look the
                // same to the designer.
                return GetProperty(ButtonMouseDownID);
            }
            set {
                // Storing the name by ID goes through the base class's state handling. That
                // handling is set up from the trackViewState argument given to the constructor, so
                // the stored value follows whatever view-state tracking the owner requested.
                SetProperty(ButtonMouseDownID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the mouse leaves a button. The first argument passed to the method
        /// is a reference to the WebSlider. 
        /// The second argument passed to the event handler is a
        /// <see cref="SliderButtonMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ButtonMouseOut {
            get {
                return GetProperty(ButtonMouseOutID);
            }
            set {
                SetProperty(ButtonMouseOutID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the mouse moves over a button.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderButtonMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ButtonMouseOver {
            get {
                return GetProperty(ButtonMouseOverID);
            }
            set {
                SetProperty(ButtonMouseOverID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the user clicks the mouse down on a thumb. The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderThumbMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ThumbMouseDown {
            get {
                return GetProperty(ThumbMouseDownID);
            }
            set {
                SetProperty(ThumbMouseDownID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the mouse leaves a thumb. The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderThumbMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ThumbMouseOut {
            get {
                return GetProperty(ThumbMouseOutID);
            }
            set {
                SetProperty(ThumbMouseOutID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the mouse moves over a thumb. The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderThumbMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ThumbMouseOver {
            get {
                return GetProperty(ThumbMouseOverID);
            }
            set {
                SetProperty(ThumbMouseOverID, value);
            }
        }


        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked when the value is changing.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="Infragistics.Web.UI.EditorControls.SliderValueChangingEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ValueChanging
        {
            get
            {
                // The handler named here runs while the value is still moving. Because
                // PostBackAction returns Off for this ID, it never posts back on its own.
                return GetProperty(ValueChangingID);
            }
            set
            {
                SetProperty(ValueChangingID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the value changes.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="Infragistics.Web.UI.EditorControls.SliderValueChangedEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string ValueChanged
        {
            get
            {
                // The handler named here is the one tied to AutoPostBackFlags.ValueChanged in
                // PostBackAction. Naming a handler does not by itself turn postback on or off; the
                // owner's flag decides that.
                return GetProperty(ValueChangedID);
            }
            set
            {
                SetProperty(ValueChangedID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the user clicks the mouse down on the track of the slider
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderTrackMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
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
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the user double clicks on the track of the slider
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderTrackMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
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
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the user clicks the mouse down on the Margin of the slider
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderButtonMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string MarginMouseDown
        {
            get
            {
                // MarginMouseDown declares SliderButtonMouseEventArgs as its argument type, the
                // same type the button events use. The designer's event editor reads that
                // attribute, so changing it changes the signature the editor generates.
                return GetProperty(MarginMouseDownID);
            }
            set
            {
                SetProperty(MarginMouseDownID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the user double clicks on the Margin of the slider
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderButtonMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string MarginDoubleClick
        {
            get
            {
                // As with MarginMouseDown, the declared argument type is the button mouse type.
                // Keep this attribute in step with the client-side event arguments the slider
                // actually sends.
                return GetProperty(MarginDoubleClickID);
            }
            set
            {
                SetProperty(MarginDoubleClickID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the user clicks the mouse down on a tickmark.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderTickmarkMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TickmarkMouseDown {
            get {
                return GetProperty(TickmarkMouseDownID);
            }
            set {
                SetProperty(TickmarkMouseDownID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked when the user double clicks on a tickmark.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderTickmarkMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TickmarkDoubleClick {
            get {
                return GetProperty(TickmarkDoubleClickID);
            }
            set {
                SetProperty(TickmarkDoubleClickID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler
        /// that is invoked when the user clicks the mouse down
        /// on the label of a <see cref="Infragistics.Web.UI.EditorControls.SliderTickMarkDefinition"/>.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderTickmarkMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TickmarkLabelMouseDown {
            get {
                return GetProperty(TickmarkLabelMouseDownID);
            }
            set {
                SetProperty(TickmarkLabelMouseDownID, value);
            }
        }
        
        /// <summary>
        /// Gets/sets the name of the client-side event handler
        /// that is invoked when the user double clicks on the label of a 
        /// <see cref="Infragistics.Web.UI.EditorControls.SliderTickMarkDefinition"/>.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderTickmarkMouseEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string TickmarkLabelDoubleClick {
            get {
                return GetProperty(TickmarkLabelDoubleClickID);
            }
            set {
                SetProperty(TickmarkLabelDoubleClickID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that is
        /// invoked after the slider control receives a keyDown event.
		/// The first argument passed to the method
		/// is a reference to the WebSlider.
		/// The second argument passed to the event handler is an
		/// <see cref="EventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string KeyDown
        {
            get
            {
                // KeyDown, Focus, Blur and Loaded all declare the plain
                // Infragistics.Web.UI.EventArgs type in their ClientSideEventArguments attribute.
                // The editor therefore offers no slider-specific data for these events.
                return GetProperty(KeyDownID);
            }
            set
            {
                SetProperty(KeyDownID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that 
        /// is invoked after the control receives focus.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is an
        /// <see cref="EventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_Focus")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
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
        /// Gets/sets the name of the client-side event handler that 
        /// is invoked after the control loses focus. 
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="EventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_Blur")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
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
        /// Gets/sets the name of the client-side event handler that 
        /// is invoked when the value label is formatted.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is a
        /// <see cref="SliderFormatValueLabelEventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string FormatValueLabel
        {
            get
            {
                // The handler is given a SliderFormatValueLabelEventArgs object. This event sits
                // outside the mouse and focus groups, but it shares the same ID and name layout
                // rules as every other event here.
                return GetProperty(FormatValueLabelID);
            }
            set
            {
                SetProperty(FormatValueLabelID, value);
            }
        }

        /// <summary>
        /// Gets/sets the name of the client-side event handler that 
        ///	is invoked after the control finishes its loading on the client.
        /// The first argument passed to the method
        /// is a reference to the WebSlider.
        /// The second argument passed to the event handler is an
        /// <see cref="EventArgs"/> object.
        /// </summary>
        [LocalizedDescription("LD_SliderClientEvents_P_Loaded")]
        [DefaultValue(""), NotifyParentProperty(true)]
        [EditorAttribute("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [Infragistics.Web.UI.Framework.ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs" })]
        [Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
        public string Loaded
        {
            get
            {
                // Loaded uses the last slot, ID 23 and _namesLocal[20]. Anything appended after it
                // must extend both the constant list and the string array, not be inserted before
                // it.
                return GetProperty(LoadedID);
            }
            set
            {
                SetProperty(LoadedID, value);
            }
        }

		#endregion 

        #region Overrides

        /// <summary>
        /// Decides, for each client event this class holds, whether firing it in the browser posts
        /// the page back. The argument is compared against the property IDs below, so it must use
        /// the same numbering as GetProperty and SetProperty.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // ValueChanged is the only event whose postback behaviour can be configured, through
            // the owning WebSlider's AutoPostBackFlags. The cast assumes Owner is always a
            // WebSlider, which holds because the only constructor takes a WebSlider.
            if (indexOfClientEventName == ValueChangedID)
                return ((WebSlider)Owner).AutoPostBackFlags.ValueChanged;

            // Every other event never posts back, whatever handler name is set. That includes
            // ValueChanging, which fires repeatedly while the value moves. To let another event
            // post back, add a branch above this line and a matching flag on the owner.
            return AutoPostBackFlag.Off;
        }

        #endregion
    }
}
