namespace Infragistics.WebUI.WebDialog
{
    using System.ComponentModel;
    using System.Drawing.Design;
	using Infragistics.WebUI.WebControls;

	/// <summary>
	/// Class defining the client-side events for the <b>WebDialogActivator</b>
	/// </summary>
	/// <seealso cref="WebDialogActivator.ClientEvents"/>
	public class WebDialogActivatorClientEvents : SmartClientEvents
    {
        /// <summary>
        /// WebDialogActivatorClientEvents constructor.
        /// </summary>
        internal WebDialogActivatorClientEvents( object owner, bool trackViewState )
			: base( owner, trackViewState )
        {
        }

		#region Client-side events

		/// <summary>
		/// Properties map to these names by index, so the order must not change; new events go at
		/// the end.
		/// </summary>
		private static readonly string[ ] clientNames = new string[ ]
			{		
				"DialogLoading", 
				"DialogLoaded", 
				"DialogValidating", 
				"DialogValidated", 
				"DialogClosing", 
				"DialogClosed"
			};
		/// <summary>
		/// This event occurs when the dialog is loading.
		/// </summary>
        [ LocalizedDescriptionAttribute( "LC_WebDialogActivator_P_DialogLoading" ) ]
        [ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
        public string DialogLoading
        {
			// An unset handler comes back as an empty string.
			get	{ return this.GetValue( clientNames[ 0 ], string.Empty ); }
			set { this.SetValue( clientNames[ 0 ], value ); }
        }

		/// <summary>
		/// This event occurs when the dialog has finished loading.
		/// </summary>
        [ LocalizedDescriptionAttribute( "LC_WebDialogActivator_P_DialogLoaded" ) ]
        [ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
        public string DialogLoaded
        {
			get	{ return this.GetValue( clientNames[ 1 ], string.Empty ); }
			set { this.SetValue( clientNames[ 1 ], value ); }
        }

		/// <summary>
		/// This event occurs when the dialog is being validated
		/// </summary>
        [ LocalizedDescriptionAttribute( "LC_WebDialogActivator_P_DialogValidating" ) ]
        [ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
        public string DialogValidating
        {
			get	{ return this.GetValue( clientNames[ 2 ], string.Empty ); }
			set { this.SetValue( clientNames[ 2 ], value ); }
        }
        
		/// <summary>
		/// This event occurs when the dialog has been validated
		/// </summary>
        [ LocalizedDescriptionAttribute( "LC_WebDialogActivator_P_DialogValidated" ) ]
        [ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
        public string DialogValidated
        {
			get	{ return this.GetValue( clientNames[ 3 ], string.Empty ); }
			set { this.SetValue( clientNames[ 3 ], value ); }
        }
        
		/// <summary>
		/// This event occurs right before the dialog closes
		/// </summary>
        [ LocalizedDescriptionAttribute( "LC_WebDialogActivator_P_DialogClosing" ) ]
        [ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
        public string DialogClosing
        {
			get	{ return this.GetValue( clientNames[ 4 ], string.Empty ); }
			set { this.SetValue( clientNames[ 4 ], value ); }
        }

		/// <summary>
		/// This event occurs when the dialog has finished closing.
		/// </summary>
        [ LocalizedDescriptionAttribute( "LC_WebDialogActivator_P_DialogClosed" ) ]
        [ DefaultValue( "" ) ]
        [ NotifyParentProperty( true ) ]
        public string DialogClosed
        {
            // Index 5 is the last entry.
            get { return this.GetValue( clientNames[ 5 ], string.Empty ); }
			set	{ this.SetValue( clientNames[ 5 ], value ); }
        }
        #endregion // Client-side events

		#region Base Class Overrides
		
		/// <summary>
		/// the names of the events which supports modifying via client script.
		/// </summary>
		protected override string [] GetClientEventNameList()
		{
			// The shared array is returned, not a copy.
			return clientNames;
		}

		#endregion // Base Class Overrides

	}
}
