using System;
using System.Linq;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Collections;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// This class defines the client event strings delegated to correspond to every event on the attached <see cref="WebSlider"/>
	/// </summary>
	public class SliderClientEvents : ClientEventsBase
	{
		#region Private members

		/// <summary>
		/// Each ID is the slot a handler string is stored under. The values run without gaps from 3
		/// through 23, one per entry of _namesLocal and in the same order. Entry i of that array
		/// belongs to ID i + 3, so ButtonMouseDown (entry 0) is 3 and Loaded (entry 20) is 23.
		/// Inserting, removing or reordering an event means changing both lists together and
		/// shifting every later ID, or handlers end up stored under the wrong event name.
		/// </summary>
		private const int
			ButtonMouseDownID = 3,
			ButtonMouseOutID = 4,
			ButtonMouseOverID = 5,
			ThumbMouseDownID = 6,
			ThumbMouseOutID = 7,
			ThumbMouseOverID = 8,
			ValueChangingID = 9,
			ValueChangedID = 10,
			TrackMouseDownID = 11,
			TrackDoubleClickID = 12,
			MarginMouseDownID = 13,
			MarginDoubleClickID = 14,
			TickmarkMouseDownID = 15,
			TickmarkDoubleClickID = 16,
			TickmarkLabelMouseDownID = 17,
			TickmarkLabelDoubleClickID = 18,
			FocusID = 19,
			BlurID = 20,
			KeyDownID = 21,
			FormatValueLabelID = 22,
			LoadedID = 23;
		/// <summary>
		/// Count of the events this class adds. It must equal the length of _namesLocal and the
		/// number of IDs above: 21 entries, 3 through 23.
		/// </summary>
		private const int NumberOfPropertiesLocal = 21;
		/// <summary>
		/// One more than the highest ID, so that IDs 0 through 23 each have a slot: 3 + 21 = 24. A
		/// derived class that adds its own events would number them from this value upward. Growing
		/// the local list means raising this by the same amount.
		/// </summary>
		protected const int NumberOfProperties = 24;

		/// <summary>
		/// Names are matched to IDs by position only. The order here must follow the ID constants
		/// exactly, and the spelling is the event name exposed to page script.
		/// </summary>
		private static string[] _namesLocal = new string[]{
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
		#endregion //Private members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SliderClientEvents"/> class.
		/// </summary>
		/// <param name="owner">The owner.</param>
		/// <param name="trackViewState">if set to <c>true</c> [track view state].</param>
		protected internal SliderClientEvents(WebSlider owner, bool trackViewState)
			: base(owner, trackViewState)
		{
			// Appends this control's event names after the base set. Doing this in the constructor
			// means every instance has the full name list before any handler is read or set.
			this.AddNames(_namesLocal);
		}
		#endregion //Constructor

		#region ButtonMouseDown

		/// <summary>
		/// This client side event is triggered when the mouse button is down on a button element.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ButtonMouseDown
		{
			// Returns the script handler stored for this event, with an empty string as the
			// declared default when none is set.
			get { return this.GetProperty(ButtonMouseDownID); }
			// Stores the handler under this event's ID. The ButtonMouseDown ID is 3, the first
			// slot after those below 3.
			set { this.SetProperty(ButtonMouseDownID, value); }
		}
		#endregion //ButtonMouseDown

		#region ButtonMouseOut

		/// <summary>
		/// This client side event is triggered when the mouse moves away from a button element.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ButtonMouseOut
		{
			get { return this.GetProperty(ButtonMouseOutID); }
			set { this.SetProperty(ButtonMouseOutID, value); }
		}
		#endregion //ButtonMouseOut

		#region ButtonMouseOver

		/// <summary>
		/// This client side event is triggered when the mouse moves over a button element.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ButtonMouseOver
		{
			get { return this.GetProperty(ButtonMouseOverID); }
			set { this.SetProperty(ButtonMouseOverID, value); }
		}
		#endregion //ButtonMouseOver

		#region ThumbMouseDown

		/// <summary>
		/// This client side event is triggered when the mouse button is down on the thumb.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ThumbMouseDown
		{
			get { return this.GetProperty(ThumbMouseDownID); }
			set { this.SetProperty(ThumbMouseDownID, value); }
		}
		#endregion //ThumbMouseDown

		#region ThumbMouseOut

		/// <summary>
		/// This client side event is triggered when the mouse moves away from the thumb.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ThumbMouseOut
		{
			get { return this.GetProperty(ThumbMouseOutID); }
			set { this.SetProperty(ThumbMouseOutID, value); }
		}
		#endregion //ThumbMouseOut

		#region ThumbMouseOver

		/// <summary>
		/// This client side event is triggered when the mouse moves over the thumb.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ThumbMouseOver
		{
			get { return this.GetProperty(ThumbMouseOverID); }
			set { this.SetProperty(ThumbMouseOverID, value); }
		}
		#endregion //ThumbMouseOver

		#region ValueChanging

		/// <summary>
		/// This client side event is triggered when a thumb changes position. 
		/// It will fire with every pixel change on the track - this includes pixels occupied by the thumb itself. 
		/// RESULT is a boolean value indicating whether the change should proceed, e.g. return false if you want to cancel this event.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ValueChanging
		{
			// Read back per change. The handler can cancel the move by returning false, as the
			// summary describes.
			get { return this.GetProperty(ValueChangingID); }
			// This handler runs at high frequency while dragging, so it should stay cheap. It has
			// no postback path of its own.
			set { this.SetProperty(ValueChangingID, value); }
		}
		#endregion //ValueChanging

		#region ValueChanged

		/// <summary>
		/// This client side event is triggered when a thumb changes position.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string ValueChanged
		{
			// This is the one event whose ID is checked in PostBackAction, so setting it alongside
			// ValueChanged in AutoPostBackFlags lets the change reach the server.
			get { return this.GetProperty(ValueChangedID); }
			// Stored under ID 10. Its postback behaviour is keyed on this same ID, so renumbering
			// it must keep the check in PostBackAction in step.
			set { this.SetProperty(ValueChangedID, value); }
		}
		#endregion //ValueChanged

		#region TrackMouseDown

		/// <summary>
		/// This client side event is triggered when the mouse button is down on the track.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TrackMouseDown
		{
			get { return this.GetProperty(TrackMouseDownID); }
			set { this.SetProperty(TrackMouseDownID, value); }
		}
		#endregion //TrackMouseDown

		#region TrackDoubleClick

		/// <summary>
		/// This client side event is triggered when the mouse button is double clicked on the track.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TrackDoubleClick
		{
			get { return this.GetProperty(TrackDoubleClickID); }
			set { this.SetProperty(TrackDoubleClickID, value); }
		}
		#endregion //TrackDoubleClick

		#region MarginMouseDown

		/// <summary>
		/// This client side event is triggered when the mouse button is down on the margin.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string MarginMouseDown
		{
			// Margin events share the button mouse event arguments type, not a margin-specific
			// one.
			get { return this.GetProperty(MarginMouseDownID); }
			set { this.SetProperty(MarginMouseDownID, value); }
		}
		#endregion //MarginMouseDown

		#region MarginDoubleClick

		/// <summary>
		/// This client side event is triggered when the mouse button is double clicked on the margin.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string MarginDoubleClick
		{
			get { return this.GetProperty(MarginDoubleClickID); }
			set { this.SetProperty(MarginDoubleClickID, value); }
		}
		#endregion //MarginDoubleClick

		#region TickmarkMouseDown

		/// <summary>
		/// This client side event is triggered when the mouse button is down on the tickmark.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TickmarkMouseDown
		{
			get { return this.GetProperty(TickmarkMouseDownID); }
			set { this.SetProperty(TickmarkMouseDownID, value); }
		}
		#endregion //TickmarkMouseDown

		#region TickmarkDoubleClick

		/// <summary>
		/// This client side event is triggered when the mouse button is double clicked on the tickmark.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TickmarkDoubleClick
		{
			get { return this.GetProperty(TickmarkDoubleClickID); }
			set { this.SetProperty(TickmarkDoubleClickID, value); }
		}
		#endregion //TickmarkDoubleClick

		#region TickmarkLabelMouseDown

		/// <summary>
		/// This client side event is triggered when the mouse button is down on the tickmark label.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TickmarkLabelMouseDown
		{
			get { return this.GetProperty(TickmarkLabelMouseDownID); }
			set { this.SetProperty(TickmarkLabelMouseDownID, value); }
		}
		#endregion //TickmarkLabelMouseDown

		#region TickmarkLabelDoubleClick

		/// <summary>
		/// This client side event is triggered when the mouse button is double clicked on the tickmark label.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider",
		 "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string TickmarkLabelDoubleClick
		{
			get { return this.GetProperty(TickmarkLabelDoubleClickID); }
			set { this.SetProperty(TickmarkLabelDoubleClickID, value); }
		}
		#endregion //TickmarkLabelDoubleClick

		#region Focus

		/// <summary>
		/// This client side event is triggered when the slider element gets focus.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_Focus")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string Focus
		{
			get { return this.GetProperty(FocusID); }
			set { this.SetProperty(FocusID, value); }
		}
		#endregion //Focus

		#region Blur

		/// <summary>
		/// This client side event is triggered when the slider element loses focus.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_Blur")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string Blur
		{
			get { return this.GetProperty(BlurID); }
			set { this.SetProperty(BlurID, value); }
		}
		#endregion //Blur

		#region KeyDown

		/// <summary>
		/// This client side event is triggered on key down.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string KeyDown
		{
			get { return this.GetProperty(KeyDownID); }
			set { this.SetProperty(KeyDownID, value); }
		}
		#endregion //KeyDown

		#region FormatValueLabel

		/// <summary>
		/// This client side event is triggered on format value label.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string FormatValueLabel
		{
			// The handler here receives SliderFormatValueLabelEventArgs and formats the value
			// label in the browser only. It never triggers a postback.
			get { return this.GetProperty(FormatValueLabelID); }
			set { this.SetProperty(FormatValueLabelID, value); }
		}
		#endregion //FormatValueLabel

		#region Loaded

		/// <summary>
		/// This client side event is triggered after the control has been loaded.
		/// </summary>
		[LocalizedDescription("LD_SliderClientEvents_P_Loaded")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design" + ".v12.2, Version=12.2.20122.2202" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string Loaded
		{
			// Stored under ID 23, the highest slot, which is why NumberOfProperties is 24.
			get { return this.GetProperty(LoadedID); }
			set { this.SetProperty(LoadedID, value); }
		}
		#endregion //Loaded

		#region PostBackAction
		/// <summary>
		/// Returns the postback action for the client event at the given index.
		/// </summary>
		/// <param name="indexOfClientEventName">The index of the client event.</param>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Only a completed value change can post back, and whether it does is read from the
			// owning slider's AutoPostBackFlags each time, not cached here. The cast assumes the
			// owner is always a WebSlider, which the constructor signature enforces.
			if (indexOfClientEventName == ValueChangedID)
				return ((WebSlider)this.Owner).AutoPostBackFlags.ValueChanged;

			// Every other event, including ValueChanging, which fires on each pixel of thumb
			// movement, stays in the browser and never triggers a server round trip.
			return AutoPostBackFlag.Off;
		}
		#endregion //PostBackAction
	}
}
