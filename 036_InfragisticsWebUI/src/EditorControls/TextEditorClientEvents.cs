#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;
using Infragistics.Web.UI.ListControls;
using System.Web.UI.WebControls;


#endregion Using directives

namespace Infragistics.Web.UI.EditorControls
{
    using Infragistics.Web.UI.Framework;

	/// <summary>
	/// Defines the Client-Side events that can be set on WebTextEditor.
	/// </summary>
	public class TextEditorClientEvents : ClientEventsBase
	{
		/// <summary>
		/// Ids start at 3 and run to 17 so they follow the slots used by ClientEventsBase. Their
		/// order must match _namesLocal: id 3 is "ValueChanging" and id 17 is "CustomButtonClick".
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
		/// Equals the 15 entries in _namesLocal, covering ids 3 through 17.
		/// </summary>
		private const int NumberOfPropertiesLocal = 15;
		/// <summary>
		/// 18 is one past the last id, 17. Derived classes such as DatePickerClientEvents add their
		/// own ids from this value onward.
		/// </summary>
		protected const int NumberOfProperties = 18;    


		/// <summary>
		/// Initializes a new instance of the <see cref="TextEditorClientEvents"/> class. 
		/// </summary>
		protected internal TextEditorClientEvents(WebTextEditor owner, bool trackViewState) : base( owner, trackViewState ) 
		{
			// Registers the local names after the base constructor, so their positions follow the
			// base class's names and line up with the ids above.
			AddNames(_namesLocal);
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the ValueChanging client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The ValuedChanging event is fired when the current value of the WebTextEditor
        /// is being changed but before the value is changed within the client-side widget.
		/// </p>
		/// <p class="body">
		/// Eventargs: The ValueChanging event has <see cref="TextEditorValueChangingEventArgs"/> as its EventArgument with the following methods/properties:
		/// </p>
		/// <locTable>
		/// <locTHead>
		///	<locTH>Property/Method</locTH> <locTH>Description</locTH>
		///	</locTHead>
		///	<locTRow>
		///		<locTC><b>GetOldValue()</b></locTC>
		///		<locTC>Value of this method returns the current value.</locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>GetNewValue()</b></locTC>
		///		<locTC>Value of this method returns the new value. This method is for informational puposes and this property should not be set.</locTC>
		///	</locTRow>
		///</locTable>
        /// <p class="note">
        /// <b>NOTE:</b>Use the eventArgs to determine if the value has been changed before processing. 
        /// </p>
		/// </remarks>
		/// <seealso cref="WebTextEditor.ValueChange"/>
		/// <seealso cref="NumericChangeEventArgs"/>
		[LocalizedDescription("LD_TextEditorClientEvents_ValueChanging")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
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

		/// <summary>
		/// Gets or sets the javascript method to handle the ValueChanged client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The ValuedChanged event is fired after the current value of the
		/// WebTextEditor has been changed. 
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The ValueChanged event has the following
		/// eventargs: <see cref="NumericChangedEventArgs"/>
		///  The ValueChanged event has <see cref="TextEditorValueChangedEventArgs"/> as its EventArgument with the following methods/properties:
		/// </p>
		/// <locTable>
		/// <locTHead>
		///  <locTH>Property/Method</locTH> <locTH>Description</locTH>
		///  </locTHead>
		/// <locTRow>
		///		<locTC><b>GetOldValue()</b></locTC>
		///		<locTC>Value of this method returns the prior value.</locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>GetNewValue()</b></locTC>
		///		<locTC>Value of this method returns the new value. Note that this property value cannot be changed and returns the current value of the Numeric Editor.</locTC>
		///	</locTRow>
		///</locTable>
		/// </remarks>
		/// <seealso cref="WebTextEditor.ValueChange"/>
		[LocalizedDescription("LD_TextEditorClientEvents_ValueChanged")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.TextEditorValueChangedEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string ValueChanged
		{
			get
			{
				return this.GetProperty(ValueChangedID);
			}
			set
			{
				this.SetProperty(ValueChangedID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the TextChanged client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The TextValueChanged event is fired after the current text of the
		/// WebTextEditor changes. 
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The TextChanged event has <see cref="TextEditorTextChangedEventArgs"/> as its EventArgument with the following methods/properties:
		/// </p>
		/// <locTable>
		/// <locTHead>
		///  <locTH>Property/Method</locTH> <locTH>Description</locTH>
		///  </locTHead>
		/// <locTRow>
		///		<locTC><b>GetOldValue()</b></locTC>
		///		<locTC>Value of this method returns the prior Text.</locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>GetNewValue()</b></locTC>
		///		<locTC>Value of this method returns the new text. </locTC>
		///	</locTRow>
		///</locTable>
		/// </remarks>
		/// <seealso cref="WebTextEditor.ValueChange"/>
		/// <seealso cref="TextEditorTextChangedEventArgs"/>
		[LocalizedDescription("LD_TextEditorClientEvents_TextChanged")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.TextEditorTextChangedEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string TextChanged
		{
			get
			{
				return this.GetProperty(TextChangedID);
			}
			set
			{
				this.SetProperty(TextChangedID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the KeyDown client event.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The KeyDown event denotes when the user has pressed a key and is still
		/// holding it down on the WebTextEditor object. 
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The KeyDown event has <see cref="TextEditorKeyEventArgs"/> as its EventArgument with the following methods/properties:
		/// </p>
		/// <locTable>
		/// <locTHead>
		///  <locTH>Property/Method</locTH> <locTH>Description</locTH>
		///  </locTHead>
		/// <locTRow>
		///		<locTC><b>altKey</b></locTC>
		///		<locTC>This property indicates whether the alt key was decressed when the key event was fired. </locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>ctrlKey</b></locTC>
		///		<locTC>Value of this property indicates whether the ctrl key was pressed when the key event was fired. </locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>metaKey</b></locTC>
		///		<locTC>Value of this property indicates if the meta key was pressed when the key event was fired</locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>shiftKey</b></locTC>
		///		<locTC>Value of this property indicates whether the shift key was pressed when the key event was fired. </locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>keyCode</b></locTC>
		///		<locTC>Value of this property returns the ASCII code or value of the key pressed.</locTC>
		///	</locTRow>
		///</locTable>
		/// </remarks>
		/// <seealso cref="NumericChange"/>
		/// <seealso cref="TextEditorKeyEventArgs"/>
		[LocalizedDescription("LD_TextEditorClientEvents_KeyDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string KeyDown
		{
			get
			{
				return this.GetProperty(KeyDownID);
			}
			set
			{
				this.SetProperty(KeyDownID, value);
			}
		}


		/// <summary>
		/// Gets or sets the javascript method to handle the KeyPress client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The KeyPress event denotes that the user has initiated a key press. A key press event is considered complete when a down and up is generated,
		/// if the user continues to hold the key down the KeyDown events are thrown repeatedly. 
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The KeyPress event has <see cref="TextEditorKeyPressEventArgs"/> as its EventArgument with the following methods/properties:
		/// </p>
		/// <locTable>
		/// <locTHead>
		///  <locTH>Property/Method</locTH> <locTH>Description</locTH>
		///  </locTHead>
		/// <locTRow>
		///		<locTC><b>keyCode</b></locTC>
		///		<locTC>Value of this property returns the ASCII or key value of the value pressed.</locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>returnValue</b></locTC>
		///		<locTC>This property can be used to cancel the key. Settins its value to false will prevent the editor from handling the key press that was pressed.</locTC>
		///	</locTRow>
		///</locTable>
		/// </remarks>
		/// <seealso cref="NumericChange"/>
		/// <seealso cref="TextEditorKeyPressEventArgs"/>
		[LocalizedDescription("LD_TextEditorClientEvents_KeyPress")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.TextEditorKeyPressEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string KeyPress
		{
			get
			{
				return this.GetProperty(KeyPressID);
			}
			set
			{
				this.SetProperty(KeyPressID, value);
			}
		}



		/// <summary>
		/// Gets or sets the javascript method to handle the KeyUp client event.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The KeyUp event denotes when the user has pressed a key and is no longer
		/// holding it down on the WebTextEditor object. 
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The KeyUp event has <see cref="TextEditorKeyEventArgs"/> as its EventArgument with the following methods/properties:
		/// </p>
		/// <locTable>
		/// <locTHead>
		///  <locTH>Property/Method</locTH> <locTH>Description</locTH>
		///  </locTHead>
		/// <locTRow>
		///		<locTC><b>altKey</b></locTC>
		///		<locTC>This property indicates whether the alt key was decressed when the key event was fired. </locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>ctrlKey</b></locTC>
		///		<locTC>Value of this property indicates whether the ctrl key was pressed when the key event was fired. </locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>metaKey</b></locTC>
		///		<locTC>Value of this property indicates if the meta key was pressed when the key event was fired</locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>shiftKey</b></locTC>
		///		<locTC>Value of this property indicates whether the shift key was pressed when the key event was fired. </locTC>
		///	</locTRow>
		/// <locTRow>
		///		<locTC><b>keyCode</b></locTC>
		///		<locTC>Value of this property returns the ASCII code or value of the key pressed.</locTC>
		///	</locTRow>
		///</locTable>
		/// </remarks>
		/// <seealso cref="NumericChange"/>
		/// <seealso cref="TextEditorKeyEventArgs"/>
		[LocalizedDescription("LD_TextEditorClientEvents_KeyUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string KeyUp
		{
			get
			{
				return this.GetProperty(KeyUpID);
			}
			set
			{
				this.SetProperty(KeyUpID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the Focus client event
		/// </summary>
		/// <remarks>
		/// <p class="body">The Focus event is thrown after the user has given focus to the WebTextEditor.</p>
		/// <p class="body">
		/// <b>Eventargs:</b> The Focus event has the following eventargs: <see cref="EventArgs"/>
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTextEditor.ValueChange"/>
		[LocalizedDescription("LD_TextEditorClientEvents_Focus")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string Focus
		{
			get
			{
				return this.GetProperty(FocusID);
			}
			set
			{
				this.SetProperty(FocusID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the Blur client event
		/// </summary>
		/// <remarks>
		/// <p class="body">The Blur event is thrown after the user has given recalls focus from the WebTextEditor.</p>
		/// <p class="body">
		/// <b>Eventargs:</b> The Blur event has the following eventargs: <see cref="EventArgs"/>
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTextEditor.ValueChange"/>
		[LocalizedDescription("LD_TextEditorClientEvents_Blur")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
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

		/// <summary>
		/// Gets or sets the javascript method to handle the Spin client event
		/// </summary>
		/// <remarks>
		/// <p class="body">The Spin event occurs whenever the user has requested the value to be updated via the spin buttons, by pressing one of the responsible up/down keys or via the mouse wheel. As this event is not thrown for programmatic spins (through the public API) this event behaves similarly to the <see cref="ValueChanging"/>.</p>
		/// <p class="body">
		/// <b>Eventargs:</b> The Spin event has the following eventargs: <see cref="TextEditorSpinEventArgs"/> 
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTextEditor.ValueChange"/>
		[LocalizedDescription("LD_TextEditorClientEvents_Spin")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.TextEditorSpinEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string Spin
		{
			get
			{
				return this.GetProperty(SpinID);
			}
			set
			{
				this.SetProperty(SpinID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the InvalidValueEntered client event
		/// </summary>
		/// <remarks>
		/// <p class="body">The InvalidValueEntered event is thrown when the user has entered invalid data, but this data is not validate on updates (such as on ValueChanging or ValueChanged) since <see cref="ValidateUsingExtremes" /> property is false. The success of this event will determine if the data is valid.</p>
		/// <p class="body">
		/// <b>Eventargs:</b> The InvalidValueEntered event has the following eventargs: <see cref="EventArgs"/>
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_InvalidValue")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string InvalidValueEntered
		{
			get
			{
				return this.GetProperty(InvalidValueID);
			}
			set
			{
				this.SetProperty(InvalidValueID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the MouseDown client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The MouseDown event is thrown when the user clicks the mouse button.
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The MouseDown event has the following eventargs:
		/// <see cref="CancelEventArgs"/>. 
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTextEditor.ValueChange"/>
		/// <seealso cref="TextEditorKeyEventArgs"/>
		[LocalizedDescription("LD_TextEditorClientEvents_MouseDown")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string MouseDown
		{
			get
			{
				return this.GetProperty(MouseDownID);
			}
			set
			{
				this.SetProperty(MouseDownID, value);
			}
		}


		/// <summary>
		/// Gets or sets the javascript method to handle the MouseUp client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The MouseUp event is thrown when the mouse button is depressed while over the
		/// WebTextEditor object. 
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The MouseUp event has the following eventargs:
		/// <see cref="EventArgs"/>. 
		/// </p>
		/// <p class="body">
		/// Note that if the mouse button is released 
		/// while not over the WebTextEditor, the event will not be fired. 
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTextEditor.ValueChange"/>
		/// <seealso cref="TextEditorKeyEventArgs"/>
		[LocalizedDescription("LD_TextEditorClientEvents_MouseUp")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string MouseUp
		{
			get
			{
				return this.GetProperty(MouseUpID);
			}
			set
			{
				this.SetProperty(MouseUpID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the MouseMove client event
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The MouseMove event denotes when the user has moved the mouse while over the
		/// WebTextEditor object. 
		/// </p>
		/// <p class="body">
		/// The parameter passed to the event handler is the WebTextEditor object.
		/// </p>
		/// </remarks>
		/// <seealso cref="WebTextEditor.ValueChange"/>
		/// <seealso cref="TextEditorKeyEventArgs"/>
		[LocalizedDescription("LD_TextEditorClientEvents_MouseMove")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string MouseMove
		{
			get
			{
				return this.GetProperty(MouseMoveID);
			}
			set
			{
				this.SetProperty(MouseMoveID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the MouseOut cleint event. The MouseOut event can only occur after a MouseOver event. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The MouseOut event denotes when the mouse is no longer over the WebTextEditor object. 
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The MouseOut event has the following eventargs:
		/// <see cref="EventArgs"/>. 
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_MouseOut")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.EventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string MouseOut
		{
			get
			{
				return this.GetProperty(MouseOutID);
			}
			set
			{
				this.SetProperty(MouseOutID, value);
			}
		}

		/// <summary>
		/// Gets or sets the javascript method to handle the CustomButtonClick client event. 
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The CustomButtonClick event is fired when the toggle 
		/// is about to be changed.
		/// In this event, <b>args.cancel</b> can be set to <b>true</b> if 
		/// the change on the value should not occur.
		/// The <b>args.button</b> property represents the 
		/// custom button that was clicked. 
		/// Its <b>key</b> property can be used for identifying the custom 
		/// button that was clicked.
		/// </p>
		/// <p class="body">
		/// <b>Eventargs:</b> The CustomButtonClick event has the following eventargs:
		/// <see cref="CancelEventArgs"/>. 
		/// </p>
		/// </remarks>
		[LocalizedDescription("LD_TextEditorClientEvents_CustomButton")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", TextEditorAssemblyRef.TextEditorTypeName, "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
		[SwitchToDesignView(true)]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + Utilities.InfragisticsDesignAssembly, typeof(UITypeEditor))]
		public string CustomButtonClick
		{
			get
			{
				return this.GetProperty(CustomButtonClickID);
			}
			set
			{
				this.SetProperty(CustomButtonClickID, value);
			}
		}


		/// <summary>
		/// Only ValueChanged and CustomButtonClick can post back; every other event stays on the
		/// client. The cast assumes the owner is a WebTextEditor, which the constructor requires.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			if (indexOfClientEventName == ValueChangedID)
				return ((WebTextEditor)this.Owner).AutoPostBackFlags.ValueChanged;

			if ( indexOfClientEventName == CustomButtonClickID )
				return ((WebTextEditor)this.Owner).AutoPostBackFlags.CustomButtonClick;

			return AutoPostBackFlag.Off;
		}

		/// <summary>
		/// The order here fixes the mapping to ids. Inserting or reordering an entry shifts every
		/// later event onto the wrong id, so "InvalidValue" must stay in the slot for
		/// InvalidValueID, 16.
		/// </summary>
		private static string[] _namesLocal = new string[] { "ValueChanging", "ValueChanged", "TextChanged", "KeyDown", "KeyPress", "KeyUp", "MouseDown", "MouseUp", "MouseMove", "MouseOut", "Focus", "Blur", "Spin", "InvalidValue", "CustomButtonClick" };
	}
}
