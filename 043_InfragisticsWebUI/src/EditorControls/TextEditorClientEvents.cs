using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Contains the client-side events for the WebTextEditor.
	/// </summary>
	public class TextEditorClientEvents : ClientEventsBase
	{
		#region Private members

		/// <summary>
		/// The IDs start at 3, which points to the base class using the lower indexes. Each ID must
		/// match the position of its name in the base list once _namesLocal is added, so
		/// ValueChanging at 3 lines up with the first local name.
		/// </summary>
		private const int ValueChangingID		=  3;
		private const int ValueChangedID		=  4;
		private const int TextChangedID			=  5;
		private const int KeyDownID				=  6;
		private const int KeyPressID			=  7;
		private const int KeyUpID				=  8;
		private const int MouseDownID			=  9;
		private const int MouseUpID				= 10;
		private const int MouseMoveID			= 11;
		private const int MouseOutID			= 12;
		private const int FocusID				= 13;
		private const int BlurID				= 14;
		private const int SpinID				= 15;
		private const int InvalidValueID		= 16;
		private const int CustomButtonClickID	= 17;

		/// <summary>
		/// The order of these names must follow the ID constants above, ValueChangingID through
		/// CustomButtonClickID. Inserting or reordering a name shifts every later event onto the
		/// wrong handler.
		/// </summary>
		private static string[] _namesLocal = new string[] 
		{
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
			"CustomButtonClick"
		};

		/// <summary>
		/// This must equal the length of _namesLocal, which is 15 entries for IDs 3 through 17.
		/// </summary>
		private const int NumberOfPropertiesLocal = 15;


		/// <summary>
		/// Used only internally
		/// </summary>
		protected const int NumberOfProperties = NumberOfPropertiesLocal 
			+ NumberOfPropertiesBase;
		
		#endregion // Private members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="TextEditorClientEvents"/> class.
		/// </summary>
		/// <remarks>
		/// The constructor is protected so that deserived classes can use the constructor for the initialization
		/// </remarks>
		protected internal TextEditorClientEvents( WebTextEditor owner, bool trackViewState ) : base( owner, trackViewState )
		{
			// Adds the local names after those already registered by the base constructor. That
			// append order is what makes the IDs from 3 upward valid.
			base.AddNames( _namesLocal );
		}
		#endregion // Constructor

		#region Public Methods
		#region ValueChanging

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ValueChanging"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the ValueChanging event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_ValueChanging(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.TextEditorClientEvents.ValueChanged"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_ValueChanging")	,
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs"),
		SwitchToDesignView( true )
		]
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

		#endregion // ValueChanging

		#region ValueChanged

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ValueChanged"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// When the control is within an <see cref="UpdateRegion"/> and or within a page with <see cref="Page.EnableViewState"/> disabled
		/// consider using this event to provide the functionality for updating the value for the control.
		/// </p>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the ValueChanged event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
        ///      function WebTextEditor1_ValueChanged(sender, eventArgs) {
        ///      var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
        ///      + "Height: " + WebTextEditor1.getHeight() + "\n"
        ///      + "Left: " + WebTextEditor1.getLeft() + "\n"
        ///      + "Top: " + WebTextEditor1.getTop()


		///      alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.TextEditorClientEvents.ValueChanging"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_ValueChanged")	,
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangedEventArgs")
		]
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

		#endregion // ValueChanged

		#region TextChanged

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.TextChanged"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the TextChanged event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_TextChanged(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.TextEditorClientEvents.ValueChanged"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_TextChanged")	,
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorTextChangedEventArgs")
		]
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

		#endregion // TextChanged

		#region KeyDown

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.KeyDown"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		///	<p class="note">
		///	<b>Note:</b> When the user presses a key and the <see
		///	cref="WebUIControl.Page"/> checks for control validation, the first actionable key is checked by the 
		///	control with focus; If validation fails on the first stroke, it is not re-validated on the additional strokes.
		/// </p>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the KeyDown event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_KeyDown(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_KeyDown")	,
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")
		]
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

		#endregion // KeyDown

		#region KeyPress

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.KeyPress"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		///	<p class="note">
		///	<b>Note:</b> When the user presses a key and the <see
		///	cref="WebUIControl.Page"/> checks for control validation, the first actionable key is checked by the 
		///	control with focus; If validation fails on the first stroke, it is not re-validated on the additional strokes.
		/// </p>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the KeyPress event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_KeyPress(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_KeyPress")	,
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyPressEventArgs")
		]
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

		#endregion // KeyPress

		#region KeyUp

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.KeyUp"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		///	<p class="note">
		///	<b>Note:</b> When the user presses a key and the <see
		///	cref="WebUIControl.Page"/> checks for control validation, the first actionable key is checked by the 
		///	control with focus; If validation fails on the first stroke, it is not re-validated on the additional strokes.
		/// </p>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the KeyUp event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_KeyUp(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_KeyUp")	,
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")
		]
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

		#endregion // KeyUp

		#region Focus

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.Focus"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the Focus event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_Focus(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_Focus"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")
		]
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

		#endregion // Focus

		#region Blur

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.Blur"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the Blur event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_Blur(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_Blur"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")
		]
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

		#endregion // Blur

		#region Spin

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.Spin"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the Spin event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_Spin(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_Spin"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorSpinEventArgs")
		]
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

		#endregion // Spin

		#region InvalidValueEntered

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.InvalidValueEntered"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the InvalidValueEntered event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_InvalidValueEntered(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_InvalidValue"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")
		]
		public string InvalidValueEntered
		{
			// The property is named InvalidValueEntered, but it is stored under InvalidValueID,
			// whose registered client name is "InvalidValue".
			get
			{
				return this.GetProperty( InvalidValueID );
			}
			set
			{
				this.SetProperty( InvalidValueID, value );
			}
		}

		#endregion // InvalidValueEntered

		#region MouseDown

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.MouseDown"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the MouseDown event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_MouseDown(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_MouseDown"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")
		]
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

		#endregion // MouseDown

		#region MouseUp

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.MouseUp"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the MouseUp event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_MouseUp(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_MouseUp"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")
		]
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

		#endregion // MouseUp

		#region MouseMove

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.MouseMove"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the MouseMove event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_MouseMove(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_MouseMove"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")
		]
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

		#endregion // MouseMove

		#region MouseOut

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.MouseOut"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the MouseOut event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_MouseOut(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_MouseOut"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")
		]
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
		#endregion // MouseOut

		#region CustomButtonClick

		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebTextEditor.CustomButtonClick"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// Use this event to handle various actions for custom buttons. Action must be in a client-side function, in the 
		/// following syntax (replace <b>EventName</b> with a descriptive name):
		/// </p>
		/// <p class="body">
		///	function <b>EventName</b>(sender, eventArgs) {
		///		Actions must go here...
		///	}
		/// </p>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the CustomButtonClick event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_CustomButtonClick(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_TextEditorClientEvents_CustomButton"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")
		]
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
		#endregion // CustomButtonClick
		
		#endregion // Public Methods
		#region Private/Internal Methods

		#region PostBackAction
		/// <summary>
		/// Returns the action to take for a specific postback event.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction( int indexOfClientEventName )
		{
			// Only ValueChanged and CustomButtonClick can post back, and each uses its own flag on
			// the owner. The cast assumes the owner is a WebTextEditor, which the constructor's
			// parameter type enforces.
			if ( indexOfClientEventName == ValueChangedID )
				return ((WebTextEditor)Owner).AutoPostBackFlags.ValueChanged;

			if(indexOfClientEventName == CustomButtonClickID)
				return ((WebTextEditor)Owner).AutoPostBackFlags.CustomButtonClick;
		
			// Every other client event stays on the client.
			return AutoPostBackFlag.Off;
		}
		#endregion // PostBackAction

		#endregion // Private/Internal Methods
	}

	/// <summary>
	/// Contains the client-side events for the WebDatePicker.
	/// </summary>
	public class DatePickerClientEvents : TextEditorClientEvents
	{
		#region Private 
		/// <summary>
		/// These go on from the last text editor ID, CustomButtonClickID at 17. They depend on the
		/// base class having registered exactly those names first.
		/// </summary>
		private const int CalendarOpeningID			=  18;
		private const int CalendarOpenedID			=  19;
		private const int CalendarClosedID			=  20;
		private const int CalendarAnimationStoppedID=  21;

		/// <summary>
		/// The order must match IDs 18 to 21, because these names are appended after the inherited
		/// ones.
		/// </summary>
		private static string[] _namesLocal = new string[] 
		{
			"CalendarOpening",
			"CalendarOpened",
			"CalendarClosed",
			"CalendarAnimationStopped"
		};

		private const int NumberOfPropertiesLocal = 4;


		/// <summary>
		/// The count is 4 local names plus the inherited total, and it hides the base constant of
		/// the same name.
		/// </summary>
		protected new const int NumberOfProperties = NumberOfPropertiesLocal 
			+ TextEditorClientEvents.NumberOfProperties;
		#endregion // Private 

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DatePickerClientEvents"/> class.
		/// </summary>
		/// <param name="owner">Instance of the Editor to which the events class belong.</param>
		/// <param name="trackViewState">Indicates whether the events collection tracks changes to its view state.</param>
		protected internal DatePickerClientEvents( WebDatePicker owner, bool trackViewState ) : base( owner, trackViewState )
		{
			// This runs after the base constructor has added the text editor names, so these four
			// land at indexes 18 to 21.
			base.AddNames( _namesLocal );
		}

		#endregion // Constructor

		#region Public Methods
		
		#region CalendarOpening
		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebDatePicker.CalendarOpening"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebDatePicker.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="note">
		/// <b>Note:</b> This event will fire even if the calendar is already open. In that case, the cancel event args can be set 
		/// so that the calendar does not close.
		/// </p>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the CalendarOpening event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_CalendarOpening(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_DatePickerClientEvents_CalendarOpening"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")
		]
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
		#endregion // CalendarOpening

		#region CalendarOpened
		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebDatePicker.CalendarOpened"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebDatePicker.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the CalendarOpened event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_CalendarOpened(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_DatePickerClientEvents_CalendarOpened"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.EventArgs")
		]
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
		#endregion // CalendarOpened

		#region CalendarClosed
		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebDatePicker.CalendarClosed"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebDatePicker.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler for the CalendarClosed event that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_CalendarClosed(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_DatePickerClientEvents_CalendarClosed"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")
        ]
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
		#endregion // CalendarClosed

		#region CalendarAnimationStopped
		/// <summary>
		/// Gets or sets the name of the client-side function that handles 
		/// the <see cref="Infragistics.Web.UI.EditorControls.WebDatePicker.CalendarAnimationStopped"/> event (an element in the <see
		/// cref="Infragistics.Web.UI.EditorControls.WebDatePicker.ClientEvents"/>
		/// property).
		/// </summary>
		/// <remarks>
		/// <p class="body">
		///	Client-side event handlers for Web form controls must be prepared to take two arguments: (1) 
		///	the object raising the event (<b>sender</b>) and (2) an event arguments object whose properties
		///	hold additional information about the event (<b>eventArgs</b>). For example, here is an event 
		///	handler that displays the with, height, and position of the WebTextEditor
		///	control:
		/// </p>
		/// </remarks>
		/// <example>
		/// 	function WebTextEditor1_CalendarAnimationStopped(sender, eventArgs) {
		///     var Info = "Width: " + WebTextEditor1.getWidth() + "\n"
		///              + "Height: " + WebTextEditor1.getHeight() + "\n"
		///              + "Left: " + WebTextEditor1.getLeft() + "\n"
		///              + "Top: " + WebTextEditor1.getTop()

		///     alert(Info)
        ///      }
		/// </example>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.AutoPostBack"/>
		/// <seealso cref="Infragistics.Web.UI.EditorControls.WebTextEditor.ClientEvents"/>
		[
		LocalizedDescription("LD_DatePickerClientEvents_CalendarAnimationStopped"),
		DefaultValue(""),
		NotifyParentProperty( true ),
		Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v12.2, Version=12.2.20122.2202, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		SwitchToDesignView( true ),
		ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.DatePickerAnimationStoppedEventArgs")
        ]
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
		#endregion // CalendarAnimationStopped
		
		#endregion // Public Methods
	}
}
