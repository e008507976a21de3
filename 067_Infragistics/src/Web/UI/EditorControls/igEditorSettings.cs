using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Resources;
using System.Web.UI.WebControls;

using System.Web;
using System.Web.UI;

using Infragistics.Web.UI.TabControls;
using Infragistics.Web.UI.LayoutControls;
using Infragistics.Shared;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;

using Infragistics.Web.UI.Framework.Providers;

namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// The client-side event object which is passed into all client event handlers for the <see cref="WebTextEditor"/> control.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// This object is the return type for many of the <see cref="Framework.ClientSideEventsBase"/> properties on the <see cref="TextEditorClientEvents"/> object.
    /// </para>
    /// </remarks>
    public class TextEditorClientEvents : ClientEventsBase
    {

        #region Member Variables
        /// <summary>
        /// Each ID is this event's slot in the name list. The IDs start at 3 because
        /// NumberOfProperties below allows three slots ahead of these fifteen, which makes
        /// ValueChanging the first local name.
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
        /// Must equal the length of _namesLocal and the count of IDs above, which run from 3 to 17.
        /// </summary>
        private const int NumberOfPropertiesLocal = 15;
        /// <summary>
        /// The order must follow the ID values: entry k belongs to ID k + 3. Swapping two entries
        /// wires each property to the other event's name. The trailing comma adds no element.
        /// </summary>
        private static string[] _namesLocal = new string[] { "ValueChanging" ,
                                                             "ValueChanged",
                                                             "TextChanged",
                                                             "KeyDown" ,
                                                             "KeyPress" ,
                                                             "KeyUp" ,
                                                             "MouseDown" ,
                                                             "MouseUp", 
                                                             "MouseMove" ,
                                                             "MouseOut" ,
                                                             "Focus" ,
                                                             "Blur" ,
                                                             "Spin",
                                                             "InvalidValue",
                                                             "CustomButtonClick"  ,};

        /// <summary>
        /// 15 + 3 = 18 slots, numbered 0 to 17. DatePickerClientEvents starts its own IDs at 18
        /// from this value.
        /// </summary>
        protected const int NumberOfProperties = NumberOfPropertiesLocal + 3;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for a <see cref="TextEditorClientEvents"/> object.
        /// </summary>
        /// <param name="owner">The owner of the client events.</param>
        /// <param name="trackViewState">Whether to track the view state.</param>
        protected internal  TextEditorClientEvents( WebTextEditor owner, bool trackViewState)
			:base( owner, trackViewState)
		{
			// Appends the local names after the names registered by the base constructor, which
			// gives them indexes 3 to 17.
			this.AddNames(_namesLocal);
		}
        #endregion 

        #region Properties


        #region ValueChanging
        /// <summary>
        /// Specifies the name of the client-side function that will be called when the value of the <see cref="WebTextEditor"/> is chaging. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_ValueChanging(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// Arguments:
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">The client instance of the editor being initialized.</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorValueChangingEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorValueChangingEventArgs</span> and exposes one instance method - getNewValue.
	    /// This method returns the new Value that the WebTextEditor is set to change to. 
        ///     Notice that <span class="fixedFont">WebTextEditor</span> is set with a custom <see cref="ClientSideEventBase.AutoPostBack"/>  flag. 
        /// </p>
        /// <p class="note"><b>Note: </b> At the moment of the <span class="fixedFont">ValueChanging</span> event the WebtextEditor Value has not yet been changed. Call setValue(newValue) method 
        /// on the <span class="fixedFont">WebTextEditor</span> passed to the event handler to set the new Value once more once you are done with the changes introduced by the new value (e.g. recalculate dependent controls if any have been added to the page).</p>
        /// </li>
        /// </ul>
	    /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_TextEditorClientEvents_ValueChanging")]
        public string ValueChanging
        {
            get
            {
                // The stored value is the name of a JavaScript function, not script code.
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
        /// Specifies the name of the client-side function that will be called when the <see cref="WebTextEditor"/> value has changed. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_ValueChanged(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        ///The function arguments are described below:
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">An instance of the <see cref="WebTextEditor"/> for which this function will be called on every value change.</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorValueChangedEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorValueChangedEventsArgs</span> and exposes two instance methods - getOldValue and getNewValue.
	    /// These two methods return respectively the old value of the WebTextEditor and the new one that it is set to change to. 
        ///     Notice that <span class="fixedFont">WebTextEditor</span> is set with a custom <see cref="ClientSideEventBase.AutoPostBack"/>  flag. 
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangedEventArgs")]
        [SwitchToDesignView(true)]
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
        #endregion // ValueChanged

        /// <summary>
        /// Specifies the name of the client-side function that will be called when the <see cref="WebTextEditor"/> textual Value has changed. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_TextChanged(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// This function arguments are described below:
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">An instance of the <see cref="WebTextEditor"/> for which this function will be called on every time its text has changed.</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorTextChangedEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorTextChangedEventsArgs</span> and exposes two instance methods - getOldText and getNewText.
	    /// These two methods return respectively the old yext of the WebTextEditor and the new one that it is set to change to. 
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorTextChangedEventArgs")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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

        #region KeyDown

        /// <summary>
        /// Specifies the name of the client-side function that will be called when a key is pressed and the <see cref="WebTextEditor"/> has input focus. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_KeyDown(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorKeyEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorKeyEventsArgs</span> and exposes one instance method - getKey.
	    /// This method returns the key pressed on the WebTextEditor represented by <see href="http://msdn.microsoft.com/en-us/library/system.windows.input.key.aspx">Key</see> Enum.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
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

        #endregion // KeyDown

        #region KeyPress

        /// <summary>
        /// Specifies the name of the client-side function that will be called when the <see cref="WebTextEditor"/> has input focus and a key is pressed and then released causing character input to occur. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_KeyPress(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorKeyPressEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorKeyPressEventsArgs</span> and exposes one instance method - getCharCode.
	    /// This method returns the char code of the key pressed and one instance property named isCharAllowed which indicates whether the key pressed belongs to a set of allowed characters.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyPressEventArgs")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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

		#endregion // KeyPress

        #region KeyUp

        /// <summary>
        /// Specifies the name of the client-side function that will be called when a key is released and the <see cref="WebTextEditor"/> has input focus. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_KeyUp(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorKeyEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorKeyEventsArgs</span> and exposes one instance method - getKey.
	    /// This method returns the key pressed on the WebTextEditor represented by <see href="http://msdn.microsoft.com/en-us/library/system.windows.input.key.aspx">Key</see> Enum.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorKeyEventArgs")]
        [DefaultValue("")]
        [LocalizedDescription("LD_TextEditorClientEvents_KeyUp")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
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

		#endregion  // KeyUp

        #region Focus

        /// <summary>
        /// Specifies the name of the client-side function that will be called when the <see cref="WebTextEditor"/> receives input focus. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_Focus(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorEventsArgs</span>
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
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

		#endregion  // Focus   
        

        #region Blur

        /// <summary>
        /// Specifies the name of the client-side function that will be called when the <see cref="WebTextEditor"/> loses input focus. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_Blur(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorEventsArgs</span>
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_TextEditorClientEvents_Blur")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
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

		#endregion  // Blur


        #region Spin

        /// <summary>
        ///  Specifies the name of the client-side function that will be called when the a spin operation is performed on the <see cref="WebTextEditor"/>. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_Spin(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorSpinEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorSpinEventsArgs</span> and exposes two instance methods - getSpinDirection (returns <span class="fixedFont">-1</span> when spinning down  or <span class="fixedFont">1</span> when
        /// spinning up) and getMaxItems (returns the <see cref="WebTextEditor.MaxItems"/> value of the <see cref="WebTextEditor"/></p>
        /// </li>
        /// </ul>
	    /// </summary>
        [SwitchToDesignView(true)]
        [DefaultValue("")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.TextEditorSpinEventArgs")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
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

		#endregion  // Spin   

        #region InvalidValueEntered

        /// <summary>
        /// Specifies the name of the client-side function that will be called when an invalid value has been entered in the <see cref="WebTextEditor"/> - e.g. invalid char has been pressed when a masked input has been set, Number is larger than the one specified valued or alike. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_InvalidValue(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorEventsArgs</span>.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_TextEditorClientEvents_InvalidValue")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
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

		#endregion   

        #region MouseDown

        /// <summary>
        /// Specifies the name of the client-side function that will be called when the mouse Down event is raised on the <see cref="WebTextEditor"/>. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_MouseDown(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorCancelEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorCancelEventArgs</span>. This is a cancel-able event and its cancel operation can also be controlled by  
	    /// the setCancel method which accepts a boolean value as parameter to indicate whether the event is being cancelled or not.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_TextEditorClientEvents_MouseDown")]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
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

		#endregion  // MouseDown    

        #region MouseUp

        /// <summary>
        /// Specifies the name of the client-side function that will be called when the mouse Up event is raised on the <see cref="WebTextEditor"/>. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_MouseUp(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorEventArgs</span>.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [DefaultValue("")]
        [LocalizedDescription("LD_TextEditorClientEvents_MouseUp")]
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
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

		#endregion   

        #region MouseMove

        /// <summary>
        /// Specifies the name of the client-side function that will be called when the mouse move event is raised on the <see cref="WebTextEditor"/>. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_MouseMove(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorEventArgs</span>.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_TextEditorClientEvents_MouseMove")]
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

		#endregion   

        #region MouseOut

        /// <summary>
        /// Specifies the name of the client-side function that will be called when the mouse Out event is raised on the <see cref="WebTextEditor"/>. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_MouseOut(editor, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorEventArgs</span>.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_TextEditorClientEvents_MouseOut")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.EventArgs")]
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

		#endregion 
  
        #region CustomButtonClick

        /// <summary>
        /// Specifies the name of the client-side function that will be called when the a customButtonClick event is raised on the <see cref="WebTextEditor"/>. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function editorX_CustomButtonClick(editor, eventArgs)
        ///        {
        ///     }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments: 
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">editor</span>
	    /// <span class="paramType">WebTextEditor</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Instance of the editor the event is raised from</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorCancelEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorCancelEventArgs</span>.</br> This is a cancel-able event and its cancel operation can also be controlled by 
        /// the setCancel method which accepts a boolean value as parameter to indicate whether the event is being cancelled or not.
        /// </p>
        /// <p class="note"><b>Note: </b> Notice that <span class="fixedFont">WebTextEditor</span> is set with a custom <see cref="ClientSideEventBase.AutoPostBack"/>  flag. 
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_TextEditorClientEvents_CustomButton")]
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebTextEditor", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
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

        #endregion


        #endregion //Properties

        /// <exclude/>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Only ValueChanged and CustomButtonClick events support post back
            if (indexOfClientEventName == TextEditorClientEvents.ValueChangedID)
            {
                // The cast succeeds for any owner the constructors accept, because
                // DatePickerClientEvents passes its WebDatePicker through the WebTextEditor-typed
                // base constructor.
                return ((WebTextEditor)this.Owner).AutoPostBackFlags.ValueChanged;
            }
            else if (indexOfClientEventName == CustomButtonClickID)
            {
                return ((WebTextEditor)this.Owner).AutoPostBackFlags.CustomButtonClick;
            }
            else
            {
                // Every other event, including the four calendar events added by
                // DatePickerClientEvents, never posts back.
                return AutoPostBackFlag.Off;
            }
        }
    }

    /// <summary>
    /// The client-side event object which is passed into all client event handlers for the <see cref="WebDatePicker"/> control.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// This object is the return type for many of the <see cref="Framework.ClientSideEventsBase"/> properties on the <see cref="DatePickerClientEvents"/> object.
    /// </para>
    /// </remarks>
    public class DatePickerClientEvents : TextEditorClientEvents
    {

        #region Member Variables
        /// <summary>
        /// Continues the numbering after TextEditorClientEvents, whose IDs end at 17, so the
        /// calendar events take slots 18 to 21.
        /// </summary>
        private const int CalendarOpeningID = 18;
        private const int CalendarOpenedID = 19;
        private const int CalendarClosedID = 20;
        private const int CalendarAnimationStoppedID = 21;

        /// <summary>
        /// Must equal the length of _namesLocal below.
        /// </summary>
        private const int NumberOfPropertiesLocal = 4;
        /// <summary>
        /// The order must follow the IDs: CalendarOpening is 18, CalendarOpened is 19,
        /// CalendarClosed is 20, and CalendarAnimationStopped is 21.
        /// </summary>
        private static string[] _namesLocal = new string[] { "CalendarOpening",
                                                             "CalendarOpened",
                                                             "CalendarClosed",
                                                             "CalendarAnimationStopped"};

        /// <summary>
        /// 4 + 18 = 22 slots, numbered 0 to 21. This hides the base constant rather than changing
        /// it.
        /// </summary>
        protected new const int NumberOfProperties = NumberOfPropertiesLocal + TextEditorClientEvents.NumberOfProperties;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for a <see cref="DatePickerClientEvents"/> object.
        /// </summary>
        /// <param name="owner">The owner of the client events.</param>
        /// <param name="trackViewState">Whether to track the view state.</param>
        protected internal DatePickerClientEvents(WebDatePicker owner, bool trackViewState)
			:base(owner, trackViewState)
        {
			// Runs after the base constructor has added its names, so these four land at indexes
			// 18 to 21.
			this.AddNames(_namesLocal);
        }
        #endregion


        #region Properties
        #region CalendarOpening
        /// <summary>
        /// Specifies the name of the client-side function that will be called when the calendar of the <see cref="WebDatePicker"/> is about to be opened - when the calendar has been invoked by focusing the input element or by pressing the assigned from the <see cref="WebDatePicker.DisplayModeButton"/> button. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function datePickerX_CalendarOpening(datePicker, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments:
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">datePicker</span>
	    /// <span class="paramType">WebDatePicker</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">The client instance of the datePicker.</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorCancelEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorCancelEventArgs</span> and exposes one instance method - getCancel.
	    /// This method is a cancellable event - returns the cancel operation state of the event.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarOpening")]
        public string CalendarOpening
        {
            get
            {
                // No PostBackAction override exists here, so the inherited one answers for this
                // event and returns Off.
                return this.GetProperty( CalendarOpeningID );
            }
            set
            {
                this.SetProperty( CalendarOpeningID, value );
            }
        }
        #endregion //CalendarOpening

        #region CalendarOpened
        /// <summary>
        /// Specifies the name of the client-side function that will be called when the calendar of the <see cref="WebDatePicker"/> has opened - after the calendar has been invoked by focusing the input element, by pressing the assigned from the <see cref="WebDatePicker.DisplayModeButton"/> button or by calling the javascript element with its ID. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function datePickerX_CalendarOpened(datePicker, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments:
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">datePicker</span>
	    /// <span class="paramType">WebDatePicker</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">The client instance of the datePicker.</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorEventArgs</span> - no extra properties exposed.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarOpened")]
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
        /// Specifies the name of the client-side function that will be called when the calendar of the <see cref="WebDatePicker"/> has closed - when the calendar has been invoked by focusing the input element or by pressing the assigned from the <see cref="WebDatePicker.DisplayModeButton"/> button. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function datePickerX_CalendarClosed(datePicker, eventArgs)
        ///        {
        ///     }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments:
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">datePicker</span>
	    /// <span class="paramType">WebDatePicker</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">The client instance of the datePicker.</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorValueChangedEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property. The eventArgs in this case is of type
	    /// <span class="fixedFont">TextEditorValueChangedEventArgs</span> and exposes two instance methods - getOldValue and getNewValue.
	    /// These two methods return respectively the old value of the <see cref="WebDatePicker"/> and the new one that it is set to change to.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [SwitchToDesignView(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarClosed")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.TextEditorValueChangingEventArgs")]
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
        #endregion //CalendarClosed

        #region CalendarAnimationStopped
        /// <summary>
        /// Specifies the name of the client-side function that will be called when the animation of the calendar has stopped - only applicable for animation of the calendar, i.e. <see cref="WebDatePicker.AnimateCalendar"/> has been set to <b>true</b>. 
	    /// Event handler must have the following signature:
        /// <code>
        /// &lt;script type="text/javascript"&gt;
        ///        function datePickerX_CalendarAnimationStopped(datePicker, eventArgs)
        ///        {
        ///        }
	    ///&lt;/script&gt;
	    /// </code>
        /// </br>
        /// Arguments :
        /// <ul class="props">
	    /// <li class="paramHead">
	    /// <span class="paramName">datePicker</span>
	    /// <span class="paramType">WebDatePicker</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">The client instance of the datePicker.</p>
        /// </li>
        /// <li class="paramHead">
	    /// <span class="paramName">eventArgs</span>
	    /// <span class="paramType">TextEditorEventArgs</span>
        /// </li>
        /// <li class="paramBody">
	    /// <p class="body">Additional information on the client-side event described by this property.
        /// </p>
        /// </li>
        /// </ul>
	    /// </summary>
        [NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [SwitchToDesignView(true)]
        [LocalizedDescription("LD_DatePickerClientEvents_CalendarAnimationStopped")]
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDatePicker", "eventArgs", "Infragistics.Web.UI.DatePickerAnimationStoppedEventArgs")]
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
        #endregion //CalendarAnimationStopped

        #endregion //Properties
    }
}
