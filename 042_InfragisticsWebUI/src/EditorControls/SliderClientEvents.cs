using System;

using System.Web.UI;
using System.Web;

using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Infragistics.Web.Resources;

using Infragistics.Web.Services;
using Infragistics.Shared;


namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Defines the client events for a <see cref="WebSlider"/> control.
	/// </summary>
	public class SliderClientEvents : ClientEventsBase
	{
		#region Constants

		/// <summary>
		/// IDs run without gaps from 3 to 23, in the same order as the entries of _namesLocal.
		/// ButtonMouseDown is the first name and has the lowest ID. Reordering either list without
		/// the other would pair a property with the wrong event name.
		/// </summary>
		private const int ButtonMouseDownID         = 3;
		private const int ButtonMouseOutID          = 4;
		private const int ButtonMouseOverID         = 5;
		private const int ThumbMouseDownID          = 6;
		private const int ThumbMouseOutID           = 7;
		private const int ThumbMouseOverID          = 8;
		private const int ValueChangingID           = 9;
		private const int ValueChangedID            = 10;
		private const int TrackMouseDownID          = 11;
		private const int TrackDoubleClickID        = 12;
		private const int MarginMouseDownID         = 13;
		private const int MarginDoubleClickID       = 14;
		private const int TickmarkMouseDownID       = 15;
		private const int TickmarkDoubleClickID     = 16;
		private const int TickmarkLabelMouseDownID  = 17;
		private const int TickmarkLabelDoubleClickID= 18;
		private const int FocusID                   = 19;
		private const int BlurID                    = 20;
		private const int KeyDownID                 = 21;
		private const int FormatValueLabelID        = 22;
        private const int LoadedID                  = 23;
 
		/// <summary>
		/// Equals the count of IDs 3 through 23 (23 - 3 + 1 = 21) and the length of _namesLocal.
		/// Adding an event means raising this, the ID list and the names array together.
		/// </summary>
		private const int NumberOfPropertiesLocal   = 21;
		/// <summary>
		/// One past the highest ID here (LoadedID 23 + 1 = 24). A derived class can number its own
		/// events from this value without colliding with the slider's IDs. It must grow whenever a
		/// new ID is added above 23.
		/// </summary>
		protected const int NumberOfProperties      = 24;
 
		#endregion Constants	

		#region Fields

		/// <summary>
		/// Exactly 21 entries, matching NumberOfPropertiesLocal, one per ID constant and in ID
		/// order. Static, so every SliderClientEvents instance shares the same array.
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

		#endregion //Fields

		#region Constructor

		/// <summary>
		/// Creates an instance of SliderClientEvents.  Called only by internal framework processes, not user code.
		/// </summary>
		protected internal SliderClientEvents(WebSlider owner, bool trackViewState) : base(owner, trackViewState) 
		{
         // Registers the slider's event names with the base class. The order must stay aligned
         // with the ID constants.
         AddNames(_namesLocal);
		}

		#endregion //Constructor

  #region Properties

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse is pressed down on the button. 
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseDown")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
  public string ButtonMouseDown
  {
   // Every accessor goes through the base property store by ID, so an empty string is the declared
   // default for each event.
   get { return GetProperty(ButtonMouseDownID); }
   set { SetProperty(ButtonMouseDownID, value); }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse moves out from the button.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOut")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
  public string ButtonMouseOut
  {
   get { return GetProperty(ButtonMouseOutID); }
   set { SetProperty(ButtonMouseOutID, value); }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse moves over the button.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_ButtonMouseOver")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
  public string ButtonMouseOver
  {
   get { return GetProperty(ButtonMouseOverID); }
   set { SetProperty(ButtonMouseOverID, value); }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse is pressed down on the thumb.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseDown")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
  public string ThumbMouseDown
  {
   get { return GetProperty(ThumbMouseDownID); }
   set { SetProperty(ThumbMouseDownID, value); }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse moves out from the thumb.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOut")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
  public string ThumbMouseOut
  {
   get { return GetProperty(ThumbMouseOutID); }
   set { SetProperty(ThumbMouseOutID, value); }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse moves over the thumb.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_ThumbMouseOver")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderThumbMouseEventArgs")]
  public string ThumbMouseOver
  {
   get { return GetProperty(ThumbMouseOverID); }
   set { SetProperty(ThumbMouseOverID, value); }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the value of the slider is changing.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_ValueChanging")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangingEventArgs")]
  public string ValueChanging
  {
   get
   {
    // Called repeatedly while the value moves. The handler receives SliderValueChangingEventArgs,
    // unlike ValueChanged.
    return GetProperty(ValueChangingID);
   }

   set
   {
    SetProperty(ValueChangingID, value);
   }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called after the value of the slider has changed.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_ValueChanged")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderValueChangedEventArgs")]
  public string ValueChanged
  {
   get
   {
    // This is the one event whose ID PostBackAction checks, so a handler here can be followed by a
    // postback when the slider's AutoPostBackFlags allow it.
    return GetProperty(ValueChangedID);
   }

   set
   {
    SetProperty(ValueChangedID, value);
   }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse is pressed down on the track of the slider; 
  /// see SliderTrackMouseEventArgs .
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_TrackMouseDown")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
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
  /// Gets/sets the name of the JavaScript function called when the track of the slider is double-clicked; 
  /// see SliderTrackMouseEventArgs .
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_TrackDoubleClick")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTrackMouseEventArgs")]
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
  /// Gets/sets the name of the JavaScript function called when the mouse is pressed down on the margin area
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_MarginMouseDown")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
  public string MarginMouseDown
  {
   get
   {
    // The margin events declare SliderButtonMouseEventArgs, not a margin-specific type. Client
    // handlers receive the button argument shape.
    return GetProperty(MarginMouseDownID);
   }

   set
   {
    SetProperty(MarginMouseDownID, value);
   }
  }


  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse is double-clicked on the margin area
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_MarginDoubleClick")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderButtonMouseEventArgs")]
  public string MarginDoubleClick
  {
   get
   {
    // Same argument type as MarginMouseDown.
    return GetProperty(MarginDoubleClickID);
   }

   set
   {
    SetProperty(MarginDoubleClickID, value);
   }
  }


  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse is pressed down on a tickmark
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_TickmarkMouseDown")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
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
  /// Gets/sets the name of the JavaScript function called when the mouse is double-clicked on a tickmark
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_TickmarkDoubleClick")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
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
  /// Gets/sets the name of the JavaScript function called when the mouse is pressed down on a tickmark's label
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelMouseDown")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
  public string TickmarkLabelMouseDown
  {
   get
   {
    // The tickmark label events share SliderTickmarkMouseEventArgs with the tickmark events
    // themselves.
    return GetProperty(TickmarkLabelMouseDownID);
   }

   set
   {
    SetProperty(TickmarkLabelMouseDownID, value);
   }
  }



  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the mouse is double-clicked on a tickmark's label
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_TickmarkLabelDoubleClick")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderTickmarkMouseEventArgs")]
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
  /// Gets/sets the name of the JavaScript function called when the key is down.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_KeyDown")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]

  public string KeyDown
  {
   // Receives the generic Infragistics.Web.UI.EventArgs, with no slider-specific fields.
   get { return GetProperty(KeyDownID); }
   set { SetProperty(KeyDownID, value); }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the slider gets focus.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_Focus")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
  public string Focus
  {
   get { return GetProperty(FocusID); }
   set { SetProperty(FocusID, value); }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when the slider loses focus.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_Blur")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
  public string Blur
  {
   get { return GetProperty(BlurID); }
   set { SetProperty(BlurID, value); }
  }

  /// <summary>
  /// Gets/sets the name of the JavaScript function called when you need to format value label.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_FormatValueLabel")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.SliderFormatValueLabelEventArgs")]
  public string FormatValueLabel
  {
   // Its handler receives SliderFormatValueLabelEventArgs to format the displayed value label.
   get { return GetProperty(FormatValueLabelID); }
   set { SetProperty(FormatValueLabelID, value); }
  }
  /// <summary>
  /// Gets/sets the name of the JavaScript function called after the slider widget loads initially.
  /// </summary>
  [SwitchToDesignView(true), LocalizedDescription("LD_SliderClientEvents_P_Loaded")]
  [DefaultValue("")]
  [NotifyParentProperty(true)]
  [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v" + AssemblyVersion.Version + ", Version=" + AssemblyVersion.FullVersion + ", Culture=neutral, PublicKeyToken=" + AssemblyVersion.PublicKeyToken, typeof(System.Drawing.Design.UITypeEditor))]
  [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebSlider", "eventArgs", "Infragistics.Web.UI.EventArgs")]
  public string Loaded
  {
   // LoadedID is the highest ID in this class; NumberOfProperties is derived from it.
   get { return GetProperty(LoadedID); }
   set { SetProperty(LoadedID, value); }
  }
  #endregion //Properties

  #region Methods - Virtual (Protected)

  #region PostBackActionImpl
  /// <summary>
  /// Gets the value, that specifies which post back the client event handler will trigger.
  /// </summary>
  /// <param name="indexOfClientEventName">Internal id of the client event in the <see cref="PropertyValues"/> collection.</param>
  protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
  {

   // Only the ValueChanged handler can send the page back to the server. The cast holds because
   // the constructor only accepts a WebSlider as owner. Each request reads the owner's current
   // AutoPostBackFlags.ValueChanged setting, so changing that flag changes the postback behaviour
   // without touching this class.
   if (indexOfClientEventName == ValueChangedID)
    return ((WebSlider)Owner).AutoPostBackFlags.ValueChanged;


   // otherwise
   return AutoPostBackFlag.Off;

  }
  #endregion //PostBackActionImpl

  #endregion //Methods - Virtual (Protected)

 }
}
