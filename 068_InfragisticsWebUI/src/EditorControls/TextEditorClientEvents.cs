using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
	/// Contains the configurable client-side events available for the text editor.
	/// </summary>
	public class TextEditorClientEvents : ClientEventsBase
	{
		#region Private Fields
		/// <summary>
		/// Event IDs for this class start at 3 and run to 17 in the same order as _namesLocal.
		/// ValueChanging is 3, the first name, and CustomButtonClick is 17, the fifteenth.
		/// Inserting or reordering an ID without changing the names array to match breaks that
		/// correspondence.
		/// </summary>
		private const int ValueChangingID = 3;
		private const int ValueChangedID = 4;
		private const int TextChangedID = 5;
		private const int KeyDownID = 6;
		private const int KeyPressID = 7;
		private const int KeyUpID = 8;
		private const int MouseDownID = 9;
		private const int MouseUpID = 10;
		private const int MouseMoveID = 11;
		private const int MouseOutID = 12;
		private const int FocusID = 13;
		private const int BlurID = 14;
		private const int SpinID = 15;
		private const int InvalidValueID = 16;
		private const int CustomButtonClickID = 17;

		/// <summary>
		/// This equals the length of _namesLocal, which runs from ID 3 through ID 17.
		/// </summary>
		private const int NumberOfPropertiesLocal = 15;
		/// <summary>
		/// The total number of client-side events.
		/// </summary>
		protected const int NumberOfProperties = 18;//client events only + ems names

		private static string[] _namesLocal = new string[]{ 
					"ValueChanging",
					"ValueChanged",
					"TextChanged",
					"KeyDown",
					"KeyPress",
					"KeyUp",
					"MouseDown",
					"MouseUp",
					"MouseMove",
					"MouseOut",
					"Focus",
					"Blur",
					"Spin",
					"InvalidValue",
					"CustomButtonClick"};

		#endregion //Private Fields

		#region Constructor
		/// <summary>
		/// Constructor for the class.
		/// </summary>
		/// <param name="owner">The associated WebTextEditor control.</param>
		/// <param name="trackViewState">Whether tracking the ViewState is on or off.</param>
		protected internal TextEditorClientEvents( WebTextEditor owner, bool trackViewState ) : base( owner, trackViewState )
		{
			// The local names are added after whatever names the base constructor has already
			// registered. That ordering is what lines them up with IDs 3 and above.
			this.AddNames(_namesLocal);
		}
		#endregion //Constructor

		#region Public Properties

		#region ValueChanging

		/// <summary>
		/// The client-side event that fires when the value of the control is about to be changed. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Raised even if the value is not changed. The value of the control is about to be changed regardless of programmatic or user changes.
		/// </p>
		/// </remarks>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs","Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TextEditorClientEvents_ValueChanging")]
		public string ValueChanging
		{
			get
			{
				return this.GetProperty( ValueChangingID );
			}
			set
			{
				this.SetProperty( ValueChangingID, value );
			}
		}

		#endregion //ValueChanging

		#region ValueChanged
		/// <summary>
		/// The client-side event that fires when the value of the control changes. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// In the event that you need to refer to the new value, which is also the value of the control, but in some other format you need to perform the 
		/// conversion yourself and not attempt to get the value from the control as this event is raised early. 
		/// Here's an example of how you can improve performance in this case:
		/// <code><![CDATA[
		/// function WebTextEditor1_onValueChanged( sender, args)
		/// {
		/// 	var value = sender.getValue(true);
		/// 	var v = args.get_newValue();
		/// 	// do your stuff here
		/// }
		/// ]]>
		/// </code>
		/// </p>
		/// </remarks>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.TextEditorValueChangedEventArgs")]
		[LocalizedDescription("LD_TextEditorClientEvents_ValueChanged")]
		public string ValueChanged
		{
			get
			{
				return this.GetProperty( ValueChangedID );
			}
			set
			{
				this.SetProperty( ValueChangedID, value );
			}
		}

		#endregion //ValueChanged

		#region TextChanged
		/// <summary>
		/// The client-side event that will fire when text was changed.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// When in display mode (the control doesn't have focus) this event fires whenever the text in the editor was changed. 
		/// If the control has focus and the text inside is modified then this event fires before it looses focus when its value
		/// is validated. This event fires only when the text changed.
		/// </p>
		/// </remarks>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.TextEditorTextChangedEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_TextEditorClientEvents_TextChanged")]
		public string TextChanged
		{
			get
			{
				return this.GetProperty( TextChangedID );
			}
			set
			{
				this.SetProperty( TextChangedID, value );
			}
		}

		#endregion //TextChanged

		#region KeyDown
		/// <summary>
		/// The client-side event that will fire when a key is pressed down in the input element.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TextEditorClientEvents_KeyDown")]
		public string KeyDown
		{
			get
			{
				return this.GetProperty( KeyDownID );
			}
			set
			{
				this.SetProperty( KeyDownID, value );
			}
		}

		#endregion //KeyDown

		#region KeyPress
		/// <summary>
		/// The client-side event that will fire when a key is pressed in the input element.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.TextEditorKeyPressEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TextEditorClientEvents_KeyPress")]
		public string KeyPress
		{
			get
			{
				return this.GetProperty( KeyPressID );
			}
			set
			{
				this.SetProperty( KeyPressID, value );
			}
		}

		#endregion //KeyPress

		#region KeyUp
		/// <summary>
		/// The client-side event that will fire when a key is released in the input element.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
		[LocalizedDescription("LD_TextEditorClientEvents_KeyUp")]
		public string KeyUp
		{
			get
			{
				return this.GetProperty( KeyUpID );
			}
			set
			{
				this.SetProperty( KeyUpID, value );
			}
		}

		#endregion //KeyUp

		#region Focus
		/// <summary>
		/// The client-side event that fires when the control gets input focus. 
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TextEditorClientEvents_Focus")]
		public string Focus
		{
			get
			{
				return this.GetProperty( FocusID );
			}
			set
			{
				this.SetProperty( FocusID, value );
			}
		}

		#endregion //Focus

		#region Blur
		/// <summary>
		/// The client-side event that fires when the control loses input focus. 
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.EventArgs")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TextEditorClientEvents_Blur")]
		public string Blur
		{
			get
			{
				return this.GetProperty( BlurID );
			}
			set
			{
				this.SetProperty( BlurID, value );
			}
		}

		#endregion //Blur

		#region Spin
		/// <summary>
		/// The client-side event that fires when a spin event is triggered.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Raised when the spinner buttons are pressed or the down/up arrow is used for non WebDateTimeEditor controls. 
		/// If a WebDateTimeEditor has no actual value then upon spinning its CurrentDateTime value is used for change propagation.
		/// </p>
		/// </remarks>
		[DefaultValue("")]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.TextEditorSpinEventArgs")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_TextEditorClientEvents_Spin")]
		public string Spin
		{
			get
			{
				return this.GetProperty( SpinID );
			}
			set
			{
				this.SetProperty( SpinID, value );
			}
		}

		#endregion //Spin

		#region InvalidValueEntered
		/// <summary>
		/// The client-side event that will fire when an invalid value is entered.
		/// </summary>
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.EventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TextEditorClientEvents_InvalidValue")]
		public string InvalidValueEntered
		{
			get
			{
				return this.GetProperty( InvalidValueID );
			}
			set
			{
				this.SetProperty( InvalidValueID, value );
			}
		}

		#endregion //InvalidValueEntered

		#region MouseDown
		/// <summary>
		/// The client-side event that fires when the mouse is down on the control. 
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[LocalizedDescription("LD_TextEditorClientEvents_MouseDown")]
		public string MouseDown
		{
			get
			{
				return this.GetProperty( MouseDownID );
			}
			set
			{
				this.SetProperty( MouseDownID, value );
			}
		}

		#endregion //MouseDown

		#region MouseUp
		/// <summary>
		/// The client-side event that fires when the mouse button is released over the control. 
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.EventArgs")]
		[DefaultValue("")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TextEditorClientEvents_MouseUp")]
		[NotifyParentProperty(true)]
		public string MouseUp
		{
			get
			{
				return this.GetProperty( MouseUpID );
			}
			set
			{
				this.SetProperty( MouseUpID, value );
			}
		}
		#endregion //MouseUp

		#region MouseMove

		/// <summary>
		/// The client-side event that fires when the mouse is moved. 
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.EventArgs")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TextEditorClientEvents_MouseMove")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string MouseMove
		{
			get
			{
				return this.GetProperty( MouseMoveID );
			}
			set
			{
				this.SetProperty( MouseMoveID, value );
			}
		}

		#endregion //MouseMove

		#region MouseOut

		/// <summary>
		/// The client-side event that fires when mouse rolls out of the control. 
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.EventArgs")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedDescription("LD_TextEditorClientEvents_MouseOut")]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		public string MouseOut
		{
			get
			{
				return this.GetProperty( MouseOutID );
			}
			set
			{
				this.SetProperty( MouseOutID, value );
			}
		}

		#endregion //MouseOut

		#region CustomButtonClick

		/// <summary>
		/// The client-side event that fires when a custom button is clicked. 
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", 
			"eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.1, Version=12.1.20121.2236, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[Infragistics.Web.UI.Framework.SwitchToDesignView(true)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TextEditorClientEvents_CustomButton")]
		public string CustomButtonClick
		{
			get
			{
				return this.GetProperty( CustomButtonClickID );
			}
			set
			{
				this.SetProperty( CustomButtonClickID, value );
			}
		}

		#endregion //CustomButtonClick

		#endregion //Public Properties

		#region Base Class Overrides

		#region PostBackAction

		/// <summary>
		/// Returns the postback action for the event
		/// </summary>
		/// <param name="indexOfClientEventName">The index of the event</param>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			// Only ValueChanged and CustomButtonClick can cause a server postback, and each is
			// governed by its own flag on the owner. Every other event returns Off.
			switch (indexOfClientEventName)
			{
				// When the ValueChanged client event occurs,
				// check the AutoPostBackFlags.ValueChanged to see whether
				// this should trigger a server postback
				case TextEditorClientEvents.ValueChangedID:
					// This cast assumes the owner is a WebTextEditor. The constructor only takes
					// that type, or a subclass of it through DatePickerClientEvents.
					return ((WebTextEditor)this.Owner).AutoPostBackFlags.ValueChanged;
				case TextEditorClientEvents.CustomButtonClickID:
					return ((WebTextEditor)this.Owner).AutoPostBackFlags.CustomButtonClick;
				default:
					break;
			}

			return AutoPostBackFlag.Off;

		}
		#endregion //PostBackAction

		#endregion //Base Class Overrides
	}
}
