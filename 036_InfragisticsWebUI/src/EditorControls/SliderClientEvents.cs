using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Drawing.Design;

#pragma warning disable 1591

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Holds the client-side event handlers of the <see cref="WebSlider"/>.
	/// </summary>
	public class SliderClientEvents : ClientEventsBase
	{
		#region Fields

        /// <summary>
        /// Each name's position in this array plus 3 must equal its ID constant below.
        /// ButtonMouseDown sits at position 0 and so pairs with ID 3, and Loaded sits at position
        /// 20 and pairs with ID 23. Inserting, removing or reordering a name without renumbering
        /// the IDs makes each property read and write another event's handler.
        /// </summary>
        private static string[] _namesLocal =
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

		/// <summary>
		/// The number of client side events that are declared in this object.
		/// </summary>
		private const int NumberOfPropertiesLocal = 21;
		/// <summary>
		/// Local IDs start at 3 because the parent class declares 3 events of its own, which take
		/// IDs 0 to 2. That is why NumberOfProperties is 24 (3 + 21). If the parent's count
		/// changes, this starting value, every ID after it and both counts must move together.
		/// </summary>
		private const int ButtonMouseDownID = 3;
		private const int ButtonMouseOutID = 4;
		private const int ButtonMouseOverID = 5;
		private const int ThumbMouseDownID = 6;
		private const int ThumbMouseOutID = 7;
		private const int ThumbMouseOverID = 8;
		/// <summary>
		/// ValueChanging has no auto post back. PostBackAction only consults the owner's flags for
		/// ValueChanged, so a handler named here runs in the browser alone.
		/// </summary>
		private const int ValueChangingID = 9;
		/// <summary>
		/// This is the only ID that PostBackAction maps to the owner's AutoPostBackFlags.
		/// Renumbering it changes which event can trigger a post back.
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
		private const int FocusID = 19;
		private const int BlurID = 20;
		private const int KeyDownID = 21;
		private const int FormatValueLabelID = 22;
		/// <summary>
		/// This is the highest ID and must be one less than NumberOfProperties (23 = 24 - 1).
		/// Adding an event means appending its name to the array, giving it ID 24 and raising both
		/// counts.
		/// </summary>
		private const int LoadedID = 23;

		/// <summary>
		/// The total number of client side events that are defined in this object including the
		/// ones defined in the parent class.
		/// </summary>
		protected new const int NumberOfProperties = 24;

		#endregion  // Fields

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SliderClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The owner object of the <see cref="SliderClientEvents"/>.</param>
		/// <param name="trackViewState">True if property changes must be tracked through view state; otherwise false.</param>
		protected internal SliderClientEvents(WebSlider owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// This registers the 21 local names after the base constructor has run, so they follow
			// whatever names the base class registered. Calling it again, or with a reordered
			// array, would break the position-to-ID pairing the constants rely on.
			this.AddNames(SliderClientEvents._namesLocal);
		}

		#endregion  // Constructor

		#region Properties

		#region Public Properties

		#region ButtonMouseDown

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the ButtonMouseDown event is fired on the client. E.g.,
		/// 'onButtonMouseDown($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		public string ButtonMouseDown
		{
			get
			{
				// The value is read by ID, not by name, so it depends only on ButtonMouseDownID
				// matching the array position of "ButtonMouseDown".
				return this.GetProperty(ButtonMouseDownID);
			}
			set
			{
				// Storing goes through the base class with the same ID as the getter. Whether the
				// value is tracked in view state follows the trackViewState flag given to the
				// constructor.
				this.SetProperty(ButtonMouseDownID, value);
			}
		}

		#endregion  // ButtonMouseDown

		#region ButtonMouseOut

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the ButtonMouseOut event is fired on the client. E.g.,
		/// 'onButtonMouseOut($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		public string ButtonMouseOut
		{
			get
			{
				return this.GetProperty(ButtonMouseOutID);
			}
			set
			{
				this.SetProperty(ButtonMouseOutID, value);
			}
		}

		#endregion  // ButtonMouseOut

		#region ButtonMouseOver

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the ButtonMouseOver event is fired on the client. E.g.,
		/// 'onButtonMouseOver($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		public string ButtonMouseOver
		{
			get
			{
				return this.GetProperty(ButtonMouseOverID);
			}
			set
			{
				this.SetProperty(ButtonMouseOverID, value);
			}
		}

		#endregion  // ButtonMouseOver

		#region ThumbMouseDown

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the ThumbMouseDown event is fired on the client. E.g.,
		/// 'onThumbMouseDown($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		public string ThumbMouseDown
		{
			get
			{
				// The thumb, button, track, margin and tickmark properties all follow the same
				// pattern. Only the ID differs, so a copy-pasted accessor with the wrong ID
				// silently aliases two events.
				return this.GetProperty(ThumbMouseDownID);
			}
			set
			{
				this.SetProperty(ThumbMouseDownID, value);
			}
		}

		#endregion  // ThumbMouseDown

		#region ThumbMouseOut

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the ThumbMouseOut event is fired on the client. E.g.,
		/// 'onThumbMouseOut($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		public string ThumbMouseOut
		{
			get
			{
				return this.GetProperty(ThumbMouseOutID);
			}
			set
			{
				this.SetProperty(ThumbMouseOutID, value);
			}
		}

		#endregion  // ThumbMouseOut

		#region ThumbMouseOver

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the ThumbMouseOver event is fired on the client. E.g.,
		/// 'onThumbMouseOver($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		public string ThumbMouseOver
		{
			get
			{
				return this.GetProperty(ThumbMouseOverID);
			}
			set
			{
				this.SetProperty(ThumbMouseOverID, value);
			}
		}

		#endregion  // ThumbMouseOver

		#region ValueChanging

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the ValueChanging event is fired on the client. E.g.,
		/// 'onValueChanging($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs")]
		public string ValueChanging
		{
			get
			{
				return this.GetProperty(ValueChangingID);
			}
			set
			{
				this.SetProperty(ValueChangingID, value);
			}
		}

		#endregion  // ValueChanging

		#region ValueChanged

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the ValueChanged event is fired on the client. E.g.,
		/// 'onValueChanged($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs")]
		public string ValueChanged
		{
			get
			{
				// Setting this handler does not by itself cause a post back. PostBackAction
				// decides that separately from the slider's AutoPostBackFlags.ValueChanged.
				return this.GetProperty(ValueChangedID);
			}
			set
			{
				this.SetProperty(ValueChangedID, value);
			}
		}

		#endregion  // ValueChanged

		#region TrackMouseDown

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the TrackMouseDown event is fired on the client. E.g.,
		/// 'onTrackMouseDown($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		public string TrackMouseDown
		{
			get
			{
				return this.GetProperty(TrackMouseDownID);
			}
			set
			{
				this.SetProperty(TrackMouseDownID, value);
			}
		}

		#endregion  // TrackMouseDown

		#region TrackDoubleClick

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the TrackDoubleClick event is fired on the client. E.g.,
		/// 'onTrackDoubleClick($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		public string TrackDoubleClick
		{
			get
			{
				return this.GetProperty(TrackDoubleClickID);
			}
			set
			{
				this.SetProperty(TrackDoubleClickID, value);
			}
		}

		#endregion  // TrackDoubleClick

		#region MarginMouseDown

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the MarginMouseDown event is fired on the client. E.g.,
		/// 'onMarginMouseDown($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		public string MarginMouseDown
		{
			get
			{
				// MarginMouseDown shares its ID-based storage with no other event. It still
				// declares the button mouse argument type for the designer, which affects only the
				// editor's signature, not the stored string.
				return this.GetProperty(MarginMouseDownID);
			}
			set
			{
				this.SetProperty(MarginMouseDownID, value);
			}
		}

		#endregion  // MarginMouseDown

		#region MarginDoubleClick

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the MarginDoubleClick event is fired on the client. E.g.,
		/// 'onMarginDoubleClick($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		public string MarginDoubleClick
		{
			get
			{
				return this.GetProperty(MarginDoubleClickID);
			}
			set
			{
				this.SetProperty(MarginDoubleClickID, value);
			}
		}

		#endregion  // MarginDoubleClick

		#region TickmarkMouseDown

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the TickmarkMouseDown event is fired on the client. E.g.,
		/// 'onTickmarkMouseDown($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		public string TickmarkMouseDown
		{
			get
			{
				return this.GetProperty(TickmarkMouseDownID);
			}
			set
			{
				this.SetProperty(TickmarkMouseDownID, value);
			}
		}

		#endregion  // TickmarkMouseDown

		#region TickmarkDoubleClick

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the TickmarkDoubleClick event is fired on the client. E.g.,
		/// 'onTickmarkDoubleClick($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		public string TickmarkDoubleClick
		{
			get
			{
				return this.GetProperty(TickmarkDoubleClickID);
			}
			set
			{
				this.SetProperty(TickmarkDoubleClickID, value);
			}
		}

		#endregion  // TickmarkDoubleClick

		#region TickmarkLabelMouseDown

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the TickmarkLabelMouseDown event is fired on the client. E.g.,
		/// 'onTickmarkLabelMouseDown($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		public string TickmarkLabelMouseDown
		{
			get
			{
				return this.GetProperty(TickmarkLabelMouseDownID);
			}
			set
			{
				this.SetProperty(TickmarkLabelMouseDownID, value);
			}
		}

		#endregion  // TickmarkLabelMouseDown

		#region TickmarkLabelDoubleClick

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the TickmarkLabelDoubleClick event is fired on the client. E.g.,
		/// 'onTickmarkLabelDoubleClick($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		public string TickmarkLabelDoubleClick
		{
			get
			{
				return this.GetProperty(TickmarkLabelDoubleClickID);
			}
			set
			{
				this.SetProperty(TickmarkLabelDoubleClickID, value);
			}
		}

		#endregion  // TickmarkLabelDoubleClick

		#region KeyDown

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the KeyDown event is fired on the client. E.g.,
		/// 'onKeyDown($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		public string KeyDown
		{
			get
			{
				// KeyDown is declared in the file before Focus and Blur, but its ID (21) is higher
				// than theirs (19 and 20). Storage follows the ID constants and the array order,
				// not the order of the properties in the file.
				return this.GetProperty(KeyDownID);
			}
			set
			{
				this.SetProperty(KeyDownID, value);
			}
		}

		#endregion  // KeyDown

		#region Focus

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the Focus event is fired on the client. E.g.,
		/// 'onFocus($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_Focus")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		public string Focus
		{
			get
			{
				// Focus uses ID 19, which matches its array position 16 plus 3, even though it
				// appears after KeyDown in the file.
				return this.GetProperty(FocusID);
			}
			set
			{
				this.SetProperty(FocusID, value);
			}
		}

		#endregion  // Focus

		#region Blur

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the Blur event is fired on the client. E.g.,
		/// 'onBlur($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_Blur")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		public string Blur
		{
			get
			{
				return this.GetProperty(BlurID);
			}
			set
			{
				this.SetProperty(BlurID, value);
			}
		}

		#endregion  // Blur


		#region FormatValueLabel

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the FormatValueLabel event is fired on the client. E.g.,
		/// 'onFormatValueLabel($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs")]
		public string FormatValueLabel
		{
			get
			{
				return this.GetProperty(FormatValueLabelID);
			}
			set
			{
				this.SetProperty(FormatValueLabelID, value);
			}
		}

		#endregion  // FormatValueLabel

		#region Loaded

		/// <summary>
		/// String that represents the value for the client-side Javascript function to 
		/// be called when the Loaded event is fired on the client. E.g.,
		/// 'onLoaded($EventArgs$)' where $EventArgs$ is the serialized version 
		/// of the client-side event arguments.
		/// </summary>
		[DefaultValue("")] // Don't want the property to be written to the design file twice. Once in control properties and once in client events
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v14.2, Version=14.2.20142.2317, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_SliderClientEvents_P_Loaded")]
		[Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		public string Loaded
		{
			get
			{
				// Loaded is the last entry. Its ID must stay equal to NumberOfProperties - 1 so
				// that the base class's total covers it.
				return this.GetProperty(LoadedID);
			}
			set
			{
				this.SetProperty(LoadedID, value);
			}
		}

		#endregion  // Loaded

		#endregion  // Public Properties

		#endregion  // Properties

		#region Base class overrides

		/// <summary>
		/// Returns whether AutoPostBack should be on for the client event implied by <paramref name="indexOfClientEventName"/>.
		/// </summary>
		/// <param name="indexOfClientEventName"></param>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Index values come from the same ID space as the constants above, which includes the
			// parent's IDs 0 to 2. Parent events fall to the default branch here.
			switch (indexOfClientEventName)
			{
				// Only a value change can post back. This case works only while ValueChangedID
				// still equals the index of "ValueChanged" in the combined name list.
				case ValueChangedID:
					// The cast assumes the owner is a WebSlider, which the constructor signature
					// guarantees for instances it creates. The result mirrors the slider's own
					// setting, so turning auto post back on or off happens on the slider, not
					// here.
					return ((WebSlider)this.Owner).AutoPostBackFlags.ValueChanged;

				// Every other event, including ValueChanging, mouse, key, focus and load events,
				// never posts back on its own, whatever the slider's flags say.
				default:
					return AutoPostBackFlag.Off;
			}
		}

		#endregion  // Base class overrides
	}
}
#pragma warning restore 1591
